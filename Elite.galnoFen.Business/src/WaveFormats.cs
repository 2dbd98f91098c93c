namespace Elite.galnoFen.Business
{
    /// <summary>
    /// RIFF Wave编码
    /// </summary>
    public enum WaveFormats
    {
        /// <summary>
        /// These match the RIFF wave format tag, 1 for integer PCM and 3 for IEEE float.
        /// </summary>
        Pcm = 1,
        Float = 3
    }
}
