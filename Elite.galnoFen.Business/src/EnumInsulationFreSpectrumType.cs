/*
 * Frequency-spectrum choices whose four members take the implicit values 0 through 3.
 */
namespace Elite.galnoFen.Business
{
    public enum EnumInsulationFreSpectrumType
    {
        FS100_3150,
        FS100_5000,
        FS50_3150,
        FS50_5000
    }
}
