/*
 * Windowing choices, each with an explicit value from 0 to 4.
 */
namespace Elite.galnoFen.Business
{
    //加窗类型
    public enum EnumDataWindow
    {
        WINDOW_NONE = 0,
        WINDOW_HAMMING = 1,
        WINDOW_HANNING = 2,
        WINDOW_RECTANGLE = 3,
        WINDOW_BLACKMAN = 4
    }
}
