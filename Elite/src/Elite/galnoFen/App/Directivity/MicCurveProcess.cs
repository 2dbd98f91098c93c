using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Serilog;

namespace Elite.galnoFen.App.Directivity
{
    /// <summary>
    /// 读取各角度的曲线文件（每行：频率 幅度(dB)，其余列和表头忽略），生成指向性数据
    /// </summary>
    class MicCurveProcess
    {
        /// <summary>
        /// The 1/3-octave centres the directivity form offers, as the same float values.
        /// </summary>
        private static readonly float[] m_frequency = new float[]
        {
            25.0f, 31.5f, 40.0f, 50.0f, 63.0f, 80.0f, 100.0f, 125.0f, 160.0f, 200.0f, 250.0f, 315.0f, 400.0f,
            500.0f, 630.0f, 800.0f, 1000.0f, 1250.0f, 1600.0f, 2000.0f, 2500.0f, 3150.0f, 4000.0f, 5000.0f,
            6300.0f, 8000.0f, 10000.0f, 12500.0f, 16000.0f, 20000.0f
        };

        /// <summary>
        /// 读取所有角度的曲线，返回每个角度在各1/3倍频程中心频率上的幅度
        /// </summary>
        /// <param name="listFile">angle → MicCurveFileInfo</param>
        /// <returns>null when there is no file or a file cannot be read or holds no curve</returns>
        public DirectivityInfo GetDirectivityInfo(Hashtable listFile)
        {
            if (listFile == null || listFile.Count == 0)
            {
                return null;
            }
            DirectivityInfo info = new DirectivityInfo(m_frequency.Length);
            Array.Copy(m_frequency, info.frequency, m_frequency.Length);
            int count = 0;
            foreach (MicCurveFileInfo fileInfo in listFile.Values)
            {
                MicCurveInfo curve = ReadCurve(fileInfo);
                if (curve == null)
                {
                    return null;
                }
                // Angles are kept as 0..359, so -90 and 270 (or 0 and 360) are one direction.
                int angle = ((curve.angle % 360) + 360) % 360;
                info.listResponse[angle] = GetBandResponse(curve);
                count++;
                if (FormPercent.Instance != null)
                {
                    FormPercent.Instance.ShowPercent(count * 99 / listFile.Count);
                }
            }

            // Only 0..180 measured: the left half; 0 with 180..359: the right half; else a full circle.
            bool left = true, right = info.listResponse.Contains(0);
            foreach (int angle in info.listResponse.Keys)
            {
                left &= angle <= 180;
                right &= angle == 0 || angle >= 180;
            }
            info.curveType = left ? CurveType.TYPE_LEFT : right ? CurveType.TYPE_RIGHT : CurveType.TYPE_CYCLE;
            return info;
        }

        /// <summary>
        /// 读取曲线文件
        /// </summary>
        private MicCurveInfo ReadCurve(MicCurveFileInfo fileInfo)
        {
            List<float> frequency = new List<float>();
            List<float> response = new List<float>();
            try
            {
                foreach (string line in File.ReadAllLines(fileInfo.file))
                {
                    string[] data = line.Split(new char[] { '\t', ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
                    float f, r;
                    if (data.Length >= 2 && float.TryParse(data[0], NumberStyles.Float, CultureInfo.InvariantCulture, out f)
                        && float.TryParse(data[1], NumberStyles.Float, CultureInfo.InvariantCulture, out r) && f > 0)
                    {
                        frequency.Add(f);
                        response.Add(r);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("MicCurveProcess.cs/ReadCurve() Exception:{0}{1}", Environment.NewLine, ex));
                return null;
            }
            if (frequency.Count == 0)
            {
                return null;
            }
            MicCurveInfo curve = new MicCurveInfo(frequency.Count);
            curve.angle = fileInfo.angle;
            curve.index = fileInfo.index;
            frequency.CopyTo(curve.frequency);
            response.CopyTo(curve.response);
            Array.Sort(curve.frequency, curve.response);
            return curve;
        }

        /// <summary>
        /// Level of each 1/3-octave band: the power mean of the curve's points inside the band, or,
        /// with no point inside, the curve interpolated on a log-frequency axis at the band centre
        /// (held flat beyond the curve's ends).
        /// </summary>
        private float[] GetBandResponse(MicCurveInfo curve)
        {
            float[] result = new float[m_frequency.Length];
            double edge = Math.Pow(2, 1.0 / 6);
            for (int k = 0; k < m_frequency.Length; k++)
            {
                double power = 0;
                int n = 0;
                for (int i = 0; i < curve.frequency.Length; i++)
                {
                    if (curve.frequency[i] >= m_frequency[k] / edge && curve.frequency[i] < m_frequency[k] * edge)
                    {
                        power += Math.Pow(10, curve.response[i] / 10.0);
                        n++;
                    }
                }
                result[k] = n > 0 ? (float)(10 * Math.Log10(power / n)) : Interpolate(curve, m_frequency[k]);
            }
            return result;
        }

        private float Interpolate(MicCurveInfo curve, float f)
        {
            int last = curve.frequency.Length - 1;
            if (f <= curve.frequency[0]) return curve.response[0];
            if (f >= curve.frequency[last]) return curve.response[last];
            int i = 0;
            while (curve.frequency[i + 1] < f) i++;
            double t = Math.Log(f / curve.frequency[i]) / Math.Log(curve.frequency[i + 1] / curve.frequency[i]);
            return (float)(curve.response[i] + t * (curve.response[i + 1] - curve.response[i]));
        }
    }
}
