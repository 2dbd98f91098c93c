/*
 * Finds and validates calibration files stored as plain text. GetListLoadFile scans a Calibration
 * folder for .txt files and passes each one to CheckCalFile. CheckCalFile splits every line into
 * numbers with GetNumberFromString and accepts a file only when at least three lines yield two or
 * more numbers. Accepted files are returned as a table of file name to full path. The class is
 * reached through a single lazily created instance.
 */
using Elite.galnoFen.Business;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Elite.galnoFen.App.Setting
{
    /// <summary>
    /// Holds one parsed line of a calibration file: f takes the line's first number and value its
    /// second.
    /// </summary>
    class MicCalibrationInfo
    {
        public float f = 0.0f;
        public float value = 0.0f;
    }

    /// <summary>
    /// 校准文件处理逻辑类
    /// </summary>
    class CalibrationProcess
    {
        /// <summary>
        /// 单例模式
        /// </summary>
        protected static CalibrationProcess _instance;
        /// <summary>
        /// Created on the first read of Instance and reused after that; the class keeps no other
        /// state between calls.
        /// </summary>
        public static CalibrationProcess Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new CalibrationProcess();
                return _instance;
            }
        }

        public Hashtable GetListLoadFile()
        {
            Hashtable hashtable = new Hashtable();

            // Files are looked for in a Calibration subfolder of the configured capture path; it
            // is created if absent, so a first run returns an empty table rather than throwing.
            string outpath = GlobalConfig.instance.CapturePath + "\\Calibration";

            if (!Directory.Exists(outpath))
            {
                Directory.CreateDirectory(outpath);
            }

            string[] files = Directory.GetFiles(outpath);

            for (int i = 0; i < files.Length; i++)
            {
                string fileName = Path.GetExtension(files[i]);

                // The comparison is case-sensitive, so a file ending in ".TXT" is skipped.
                if (fileName == ".txt")
                {
                    string retInfo = null;
                    var ispassed = CheckCalFile(files[i], out retInfo);
                    if (ispassed)
                    {
                        string name = Path.GetFileNameWithoutExtension(files[i]);
                        // Keys are file names without extension and values are full paths; a file
                        // that fails CheckCalFile is left out and its message is discarded.
                        hashtable.Add(name, files[i]);
                    }
                }
            }
            return hashtable;
        }

        /// <summary>
        /// Splits a line into numbers, treating any character other than digits, '.' and '-' as a
        /// separator. For example, "20 1.5 dB" gives [20, 1.5], while a token such as "1-2" fails
        /// float.TryParse and is dropped.
        /// </summary>
        private float[] GetNumberFromString(string input)
        {
            // The added separator makes the loop flush the last token; without it a number at the
            // very end of the line would be lost.
            input = input + " ";//尾部添加空格分隔符
            List<float> datas = new List<float>();
            StringBuilder sb = new StringBuilder();
            int spaceCount = 0;
            foreach (var chr in input)
            {
                if (char.IsDigit(chr) || chr == '.' || chr == '-')
                {
                    sb.Append(chr);
                    spaceCount = 0;
                }
                else
                {
                    spaceCount++;//如果连续出现很多(>4个)空格就跳出
                    if (sb.Length > 0)
                    {
                        float sbNum = 0;
                        if (float.TryParse(sb.ToString(), out sbNum))
                        {
                            datas.Add(sbNum);
                        }

                        sb.Clear();
                    }

                    // Scanning stops after five separator characters in a row, so in "20 1.5"
                    // followed by six spaces and "3", the 3 is never read.
                    if (spaceCount >= 5)
                        break;
                }
            }
            return datas.ToArray();
        }

        /// <summary>
        /// 测试校准文件格式
        /// </summary>
        /// <param name="file">文件路径</param>
        /// <param name="retInfo">返回信息</param>
        /// <returns></returns>
        public bool CheckCalFile(string file, out string retInfo)
        {
            if (!File.Exists(file))
            {
                retInfo = "文件不存在";
                return false;
            }

            string[] allLines = File.ReadAllLines(file, Encoding.Default);
            int numLines = allLines.Length;
            if (numLines == 0)
            {
                retInfo = "导入失败，该校准文件内容为空，请检查校准文件";
                return false;
            }
            List<MicCalibrationInfo> info = new List<MicCalibrationInfo>();
            float sr = GlobalConfig.instance.SampleRate;
            float maxF = 0;//校准文件中的最大频率
            int passCounter1 = 0;//第一次解析成功计数
            int passCounter2 = 0;//第二次解析成功计数
            // Each line is classed by how many numbers it yields: a single number adds 1 to
            // passCounter1, two or more add 3 to it and 1 to passCounter2, and lines with no
            // numbers are ignored.
            for (int i = 0; i < numLines; i++)
            {
                float[] datas = GetNumberFromString(allLines[i]);
                if (datas.Length == 1)
                {
                    passCounter1 += 1;
                }
                else if (datas.Length >= 2)
                {
                    try
                    {
                        int count = 3;

                        passCounter1 += count;
                        passCounter2++;

                        MicCalibrationInfo curinfo = new MicCalibrationInfo();
                        // Only the first two numbers are used; any further columns on the line are
                        // ignored.
                        curinfo.f = datas[0];
                        try
                        {
                            curinfo.value = datas[1];
                            info.Add(curinfo);
                        }
                        catch
                        {
                            curinfo.value = 0.0f;
                            info.Add(curinfo);
                        }
                        if (maxF < curinfo.f)
                        {
                            maxF = curinfo.f;
                        }
                        if (sr > curinfo.f)//不再限制校准文件中的最小频率
                        {
                            sr = curinfo.f;
                        }
                    }
                    catch
                    {
                        continue;
                    }
                }
            }

            // Fails only when no line held two numbers and at most two lines held one, for example
            // a file made of two single-number lines.
            if (!(passCounter1 >= 3))//第一次解析的数字不少于3个
            {
                retInfo = "导入失败，该校准文件格式不支持，请查看校准文件导入要求说明";
                return false;
            }

            // Requires at least three lines with two or more numbers; any such file has already
            // passed the check above, because each of those lines adds 3 to passCounter1.
            if (!(passCounter2 >= 3))//第二次解析的频率数据不少于3个
            {
                retInfo = "导入失败，该校准文件有效频率数据小于3个";
                return false;
            }
            retInfo = String.Format("校准文件导入成功，该校准文件有效频率数据{0}个", passCounter2);
            return true;
        }
    }
}
