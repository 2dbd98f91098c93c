namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Holds no state or behaviour; only a parameterless constructor.
    /// </summary>
    class FirProcess
    {
        public FirProcess() { }
    }
}
