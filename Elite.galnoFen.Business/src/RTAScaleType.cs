/*
 * Scale choices with explicit values 0 to 2, so reordering the members keeps their numbers.
 */
namespace Elite.galnoFen.Business
{
    public enum RTAScaleType
    {
        Decade = 0,
        Octave = 1,
        Lin = 2
    }
}
