/*
 * Signal kinds with implicit values 0 to 2, so reordering the members changes their numbers.
 */
namespace Elite.galnoFen.Business
{

    public enum EnumSignalType
    {
        Sine,
        PinkNoise,
        PinkSweep,
    }
}
