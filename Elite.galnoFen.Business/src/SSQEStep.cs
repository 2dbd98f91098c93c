/*
 * Steps numbered 0 to 5, where only the first value is set explicitly.
 */
namespace Elite.galnoFen.Business
{
    public enum SSQEStep
    {
        Step_NP = 0,
        Step_EP,
        Step_SP,
        Step_LG,
        Step_EE,
        Step_DS
    }
}
