/*
 * Plain holder pairing a float array with a maximum value and an index.
 */
namespace Elite.galnoFen.Business
{
    public class CaptureDataInfo
    {
        public float MaxValue;
        public int MaxIndex;
        public float[] Values;
    }
}
