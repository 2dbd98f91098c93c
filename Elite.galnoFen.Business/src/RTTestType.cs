/*
 * Two test kinds: Pulse is 0 and Sweep is 1, following declaration order.
 */
namespace Elite.galnoFen.Business
{
    public enum RTTestType
    {
        Pulse, //脉冲
        Sweep //扫频
    }
}
