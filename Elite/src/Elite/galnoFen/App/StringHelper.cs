using System.IO;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// File-name helpers for the capture lists.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// The name without its folder and extension.
        /// </summary>
        public static string GetFileNameNoExt(this string fileName)
        {
            return Path.GetFileNameWithoutExtension(fileName);
        }

        /// <summary>
        /// The extension with its dot, or an empty string.
        /// </summary>
        public static string GetFileExtendName(string fileName)
        {
            return Path.GetExtension(fileName);
        }
    }
}
