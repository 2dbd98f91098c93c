/*
 * Three external program kinds, numbered explicitly from 1 rather than 0.
 */
namespace Elite.galnoFen.Business.Dto
{
    public enum ExternalProgramType
    {
        DtApp = 1,
        SpaceMeasureApp = 2,
        MaterialMeasureApp = 3
    }
}
