/*
 * Plain holder: a ten-element float array and an integer count, both zeroed.
 */
namespace Elite.galnoFen.Business
{
    public class HowlInfo
    {
        public float[] fre = new float[10];
        public int num = 0;
    }
}
