using System;
using System.IO;

namespace Elite.galnoFen.Common
{
    /// <summary>
    /// Identifies this computer for the sign-in's device binding and the usage log.
    /// </summary>
    public class ComputerInfoQuery
    {
        /// <summary>
        /// The machine id where the system keeps one, else the computer name.
        /// </summary>
        public string GetComputerSerialNo()
        {
            const string machineId = "/etc/machine-id";
            return File.Exists(machineId) ? File.ReadAllText(machineId).Trim() : Environment.MachineName;
        }
    }
}
