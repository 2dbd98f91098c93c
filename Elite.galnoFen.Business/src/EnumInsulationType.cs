/*
 * Insulation kinds whose four members take the implicit values 0 through 3.
 */
namespace Elite.galnoFen.Business
{
    public enum EnumInsulationType
    {
        D,
        Dn,
        Dnt,
        R
    }
}
