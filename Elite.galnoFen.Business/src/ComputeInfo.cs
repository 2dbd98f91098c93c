namespace Elite.galnoFen.Business
{
    /// <summary>
    /// One RTA frame: the level of each band (frame) at its centre frequency (fre).
    /// </summary>
    public class ComputeInfo
    {
        public float[] frame;
        public float[] fre;
        public int length;
    }
}
