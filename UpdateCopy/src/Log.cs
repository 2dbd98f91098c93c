/*
 * Appends time-stamped lines to a .log file in the application's base directory, through one
 * shared instance created on first use.
 */
using System;
using System.IO;

namespace UpdateCopy
{
    class Log
    {
        protected static Log _instance;
        public static Log Instance
        {
            get
            {
                // The instance is created on the first read and then reused.
                if (_instance == null)
                {
                    _instance = new Log();
                }
                return _instance;
            }
        }

        public void Save(string info)
        {
            string filepath = System.AppDomain.CurrentDomain.BaseDirectory + "\\日志.log";
            DateTime dt = DateTime.Now;
            // Passing true opens the file for appending and creates it if it is missing.
            StreamWriter write = new StreamWriter(filepath, true);
            // Only hours, minutes and seconds are written, so the entries carry no date.
            write.WriteLine(dt.ToString("HH:mm:ss") + ":" + info);
            write.Close();
        }
    }
}
