using System;
using System.IO;

namespace Elite.galnoFen.Common
{
    /// <summary>
    /// Keeps each user's usage-time log as a JSON file named after the phone number, in the
    /// ActionLog folder of the program.
    /// </summary>
    public static class ActionLogHelper
    {
        private static string GetPath(string phone) =>
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ActionLog", phone + ".json");

        /// <summary>
        /// The file's text, or an empty string when there is none yet.
        /// </summary>
        public static string GetJsonFile(string phone)
        {
            string path = GetPath(phone);
            return File.Exists(path) ? File.ReadAllText(path) : "";
        }

        public static void SaveJson(string phone, string json)
        {
            string path = GetPath(phone);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, json);
        }
    }
}
