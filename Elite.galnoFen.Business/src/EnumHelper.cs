/*
 * Converts FFT-size selections between EnumFFT, display text and raw point counts. GetFFText(int)
 * casts the number to EnumFFT and defers to the enum overload. GetFFTType maps power-of-two counts
 * from 128 to 32768 onto the enum. Both directions fall back to the MTW option when nothing
 * matches.
 */
using Elite.galnoFen.Common;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// EnumBase 静态帮助类。
    /// </summary>
    public class EnumHelper
    {
        /// <summary>
        /// Fft长度
        /// </summary>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public static string GetFFText(int nValue)
        {
            // The cast does not check that the number is a defined member. An undefined value
            // matches no case below and comes back as "MTW".
            EnumFFT em = (EnumFFT)nValue;
            return GetFFText(em);
        }
        public static string GetFFText(EnumFFT em)
        {
            switch (em)
            {
                case EnumFFT.emMTW:
                    return "MTW";
                case EnumFFT.em128:
                    return "128";
                case EnumFFT.em256:
                    return "256";
                case EnumFFT.em512:
                    return "512";
                case EnumFFT.em1k:
                    return "1k";
                case EnumFFT.em2k:
                    return "2k";
                case EnumFFT.em4k:
                    return "4k";
                case EnumFFT.em8k:
                    return "8k";
                case EnumFFT.em16k:
                    return "16k";
                case EnumFFT.em32k:
                    return "32k";
            }
            return "MTW";
        }
        public static EnumFFT GetFFTType(int value)
        {
            // Only exact powers of two from 128 to 32768 match. For example, 4096 gives em4k,
            // while 4000 or 65536 fall to the default, emMTW.
            switch (value)
            {
                case 32768:
                    return EnumFFT.em32k;
                case 16384:
                    return EnumFFT.em16k;
                case 8192:
                    return EnumFFT.em8k;
                case 4096:
                    return EnumFFT.em4k;
                case 2048:
                    return EnumFFT.em2k;
                case 1024:
                    return EnumFFT.em1k;
                case 512:
                    return EnumFFT.em512;
                case 256:
                    return EnumFFT.em256;
                case 128:
                    return EnumFFT.em128;
                default:
                    return EnumFFT.emMTW;
            }
        }
    }
}
