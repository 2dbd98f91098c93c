using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Elite.galnoFen.Business
{
    /// <summary>
    /// Small helpers shared by the measurement processes and the screens.
    /// </summary>
    public static class Tools
    {
        private static readonly Random random = new Random();

        /// <summary>
        /// A random, fairly saturated colour for a new curve.
        /// </summary>
        public static Color GetRandomColor()
        {
            lock (random)
                return Color.FromArgb(random.Next(30, 226), random.Next(30, 226), random.Next(30, 226));
        }
    
        /// <summary>
        /// Seconds since 1970-01-01 UTC, as text.
        /// </summary>
        public static string GetTimeStamp()
        {
            return DateTimeOffset.UtcNow.ToUnixTimeSeconds().ToString();
        }

        /// <summary>
        /// The request signature sent with a user's calls: MD5 of phone, timestamp and token, in
        /// upper-case hex.
        /// </summary>
        public static string GetSign(string timestamp, string phone, string token)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(phone + timestamp + token));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }

        /// <summary>
        /// The text's width in single-byte units: a Chinese character counts 2.
        /// </summary>
        public static int GetTextBoxLength(string text)
        {
            int length = 0;
            foreach (char c in text ?? "")
                length += c > 0x7f ? 2 : 1;
            return length;
        }

        /// <summary>
        /// A frequency for a label: 1000 Hz and above in kHz.
        /// </summary>
        public static string FromatFrequency(float frequency)
        {
            return frequency >= 1000 ? $"{frequency / 1000:0.00}kHz" : $"{frequency:0.0}Hz";
        }

        /// <summary>
        /// True when the remote version is newer than the local one (or the local one is unknown).
        /// </summary>
        public static bool CompareVersion(string localVersion, string remoteVersion)
        {
            if (!Version.TryParse(localVersion, out Version local))
                return true;
            return Version.TryParse(remoteVersion, out Version remote) && remote > local;
        }

        /// <summary>
        /// The control's children at every depth.
        /// </summary>
        public static List<Control> GetAllControls(Control control)
        {
            List<Control> list = new List<Control>();
            foreach (Control child in control.Controls)
            {
                list.Add(child);
                list.AddRange(GetAllControls(child));
            }
            return list;
        }

        public static Image ResizeImage(Image image, Size size)
        {
            return new Bitmap(image, size);
        }

        /// <summary>
        /// The number of bands per octave named by a banding choice: "1" is 1, "1/3" is 3.
        /// </summary>
        public static int getBandingValue(string banding)
        {
            int slash = banding.IndexOf('/');
            return slash < 0 ? int.Parse(banding) : int.Parse(banding.Substring(slash + 1));
        }

        /// <summary>
        /// Unpacks a zip file into a folder, replacing files already there when overwrite is set.
        /// The packages carry no password.
        /// </summary>
        public static Task UnZip(string zipFile, string targetPath, bool overwrite, string password)
        {
            return Task.Run(() =>
            {
                using (ZipArchive archive = ZipFile.OpenRead(zipFile))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        string path = Path.Combine(targetPath, entry.FullName);
                        if (entry.Name == "")
                        {
                            Directory.CreateDirectory(path);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        if (overwrite || !File.Exists(path))
                            entry.ExtractToFile(path, true);
                    }
                }
            });
        }
    }
}
