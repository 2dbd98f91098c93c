using System.Collections.Generic;

namespace AutoUpdate
{
    /// <summary>
    /// An update offered by the update server, saved in sysupdate\UpdateInfo.dat with its
    /// download and install state.
    /// </summary>
    public class UpdateInfo
    {
        public int code { get; set; }
        public string message { get; set; }
        public string version { get; set; }
        /// <summary>1 when the update must be installed.</summary>
        public int force { get; set; }
        public string updateAddr { get; set; }
        /// <summary>Size of the package in MB.</summary>
        public int fileSize { get; set; }
        /// <summary>MD5 of the package, in lower-case hex.</summary>
        public string checkSumOfFile { get; set; }
        public List<string> remark { get; set; } = new List<string>();
        /// <summary>1 once sysupdate\update.zip is downloaded and checked.</summary>
        public int IsDownloadOk { get; set; }
        /// <summary>1 once the update has been handed to UpdateCopy.</summary>
        public int IsUpdateFinish { get; set; }
    }
}
