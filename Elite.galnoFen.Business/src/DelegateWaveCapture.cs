using NAudio.Wave;

// ReSharper disable once CheckNamespace
namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Called per captured NAudio buffer, with the device number given as a string.
    /// </summary>
    internal delegate void DelegateWaveCapture(string deviceNumber, object sender, WaveInEventArgs args);
}
