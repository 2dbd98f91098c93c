/*
 * Two curve kinds, TF and THD, which take the implicit values 0 and 1.
 */
namespace Elite.galnoFen.Business
{
    public enum CurveType
    {
        TF,
        THD
    }
}
