namespace Elite.galnoFen.Business
{
    /// <summary>
    /// The transfer-function engine: captures the reference and measured channels through the
    /// WaveInProcess capture path and computes through the acoustics library.
    /// </summary>
    public class TFProcess : WaveInProcess
    {
    }
}
