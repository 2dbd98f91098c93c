namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// How a directivity curve is drawn: a full circle, or the left or right half.
    /// </summary>
    public enum CurveType
    {
        TYPE_CYCLE,
        TYPE_LEFT,
        TYPE_RIGHT
    }
}
