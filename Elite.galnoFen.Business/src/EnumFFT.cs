/*
 * FFT size choices: each member's value is its point count, except emMTW, which is 0.
 */
namespace Elite.galnoFen.Business
{
    public enum EnumFFT
    {
        emMTW = 0,
        em128 = 128,
        em256 = 256,
        em512 = 512,
        em1k = 1024,
        em2k = 2048,
        em4k = 4096,
        em8k = 8192,
        em16k = 16384,
        em32k = 32768,
    }
}
