/*
 * Wraps native acoustics routines for sound insulation and averaging, and builds PDF title tables
 * with iTextSharp. GetInsulation, GetSIAverage and GetSINoiseAverage each follow the same path:
 * copy managed float arrays into unmanaged buffers, call an AudioCompute entry point, copy the
 * results back, then free the buffers. GetFrequency filters a fixed table of band centre
 * frequencies. The shared Instance and its CurrentOctaveBand hold the banding setting.
 */
using Elite.galnoFen.Common;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Newtonsoft.Json;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace Elite.galnoFen.Business
{
    public class SIProcess
    {
        /// <summary>
        /// Backing field for Instance; it stays null until the first read of that property.
        /// </summary>
        protected static SIProcess _instance;

        public const int MaxFrequency = 5000;
        public const int MinFrequency = 50;
        /// <summary>
        /// Creates the shared object on first access and returns the same one after that. The
        /// constructor is public, so callers can also create separate instances.
        /// </summary>
        public static SIProcess Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new SIProcess();
                return _instance;
            }
        }
        /// <summary>
        /// Ascending one-third-octave centre frequencies in Hz, 33 values from 12.5 to 20000.
        /// GetFrequency keeps this order in its output.
        /// </summary>
        private float[] Octave = new float[] { 12.5f, 16, 20, 25, 31.5f, 40, 50, 63, 80, 100, 125, 160, 200, 250, 315, 400, 500,
                                                        630, 800, 1000, 1250, 1600, 2000, 2500, 3150, 4000, 5000, 6300, 8000, 10000,
                                                        12500, 16000, 20000 };
        /// <summary>
        /// CurrentOctaveBand must be created before Banding is set, because the Banding setter
        /// calls into it. In the other order the setter would throw a NullReferenceException.
        /// </summary>
        public SIProcess()
        {
            CurrentOctaveBand = new OctaveBand();
            Banding = 3;
        }

        public int Banding
        {
            get { return CurrentOctaveBand.BandWidth; }
            // SetBandWidth runs before BandWidth is assigned, so the object receives the new width
            // through both members.
            set
            {
                CurrentOctaveBand.SetBandWidth(value);
                CurrentOctaveBand.BandWidth = value;
            }
        }

        public OctaveBand CurrentOctaveBand { get; set; }

        /// <summary>
        /// Returns null when the native call reports a nonzero code. Otherwise it returns every
        /// result array trimmed to the length the native side reports. The four input buffers are
        /// freed on both paths.
        /// </summary>
        public InsulationResult GetInsulation(InsulationIn insulationIn)
        {
            int len = 0;
            // Each measurement array is expected to have as many values as reverb. Each flat
            // buffer holds count times that length, and Array.Copy throws if the volumes add up to
            // more.
            int StandardLen = insulationIn.reverb.Length;
            float[] Lr = new float[insulationIn.Lr_count * StandardLen];
            for (int i = 0; i < insulationIn.Lr_count; i++)
            {
                Array.Copy(insulationIn.Lr[i].volume, 0, Lr, len, insulationIn.Lr[i].volume.Length);
                len += insulationIn.Lr[i].volume.Length;
            }
            // len counts the floats actually copied, and each float takes 4 bytes. For example,
            // Lr_count 2 with 21-value volumes gives len 42 and a 168-byte buffer.
            IntPtr Lr_intptr = Marshal.AllocHGlobal(len * 4);
            Marshal.Copy(Lr, 0, Lr_intptr, len);

            float[] Lrb = new float[insulationIn.Lrb_count * StandardLen];
            len = 0;
            for (int i = 0; i < insulationIn.Lrb_count; i++)
            {
                Array.Copy(insulationIn.Lrb[i].volume, 0, Lrb, len, insulationIn.Lrb[i].volume.Length);
                len += insulationIn.Lrb[i].volume.Length;
            }
            IntPtr Lrb_intptr = Marshal.AllocHGlobal(len * 4);
            Marshal.Copy(Lrb, 0, Lrb_intptr, len);

            float[] Ls = new float[insulationIn.Ls_count * StandardLen];
            len = 0;
            for (int i = 0; i < insulationIn.Ls_count; i++)
            {
                Array.Copy(insulationIn.Ls[i].volume, 0, Ls, len, insulationIn.Ls[i].volume.Length);
                len += insulationIn.Ls[i].volume.Length;
            }
            IntPtr Ls_intptr = Marshal.AllocHGlobal(len * 4);
            Marshal.Copy(Ls, 0, Ls_intptr, len);

            // The reverb buffer is sized from its own length, because it is passed as a single
            // array rather than flattened from several.
            IntPtr reverb_intptr = Marshal.AllocHGlobal(insulationIn.reverb.Length * 4);
            Marshal.Copy(insulationIn.reverb, 0, reverb_intptr, insulationIn.reverb.Length);

            AudioCompute.ISIn isInfo = new AudioCompute.ISIn
            {
                Lr = Lr_intptr,
                Lrb = Lrb_intptr,
                Ls = Ls_intptr,
                Lr_count = insulationIn.Lr_count,
                Lrb_count = insulationIn.Lrb_count,
                Ls_count = insulationIn.Ls_count,
                reverb = reverb_intptr,
                RevRoomV = insulationIn.RevRoomV,
                wallArea = insulationIn.wallArea,
                point = insulationIn.point,
                inType = (int)insulationIn.type
            };
            AudioCompute.ISResult isInfoRet = new AudioCompute.ISResult();
            // The native routine reads the input pointers and fills isInfoRet with its own
            // pointers and a length. Zero means success.
            int nRet = AudioCompute.acoustics_SoundInsulation(isInfo, ref isInfoRet);
            if (nRet == 0)
            {
                // Every returned array is copied with this single length, so each native pointer
                // must hold at least mLen floats.
                int mLen = isInfoRet.len;
                InsulationResult result = new InsulationResult();
                result.Lr = new float[mLen];
                result.Lrb = new float[mLen];
                result.Ls = new float[mLen];
                result.D = new float[mLen];
                result.Dn = new float[mLen];
                result.Dnt = new float[mLen];
                result.R = new float[mLen];
                result.DStandard = new float[mLen];
                result.DnStandard = new float[mLen];
                result.DntStandard = new float[mLen];
                result.RStandard = new float[mLen];
                Marshal.Copy(isInfoRet.Lr, result.Lr, 0, mLen);
                Marshal.Copy(isInfoRet.Lrb, result.Lrb, 0, mLen);
                Marshal.Copy(isInfoRet.Ls, result.Ls, 0, mLen);
                Marshal.Copy(isInfoRet.D, result.D, 0, mLen);
                Marshal.Copy(isInfoRet.Dn, result.Dn, 0, mLen);
                Marshal.Copy(isInfoRet.Dnt, result.Dnt, 0, mLen);
                Marshal.Copy(isInfoRet.R, result.R, 0, mLen);
                Marshal.Copy(isInfoRet.DStandard, result.DStandard, 0, mLen);
                Marshal.Copy(isInfoRet.DnStandard, result.DnStandard, 0, mLen);
                Marshal.Copy(isInfoRet.DntStandard, result.DntStandard, 0, mLen);
                Marshal.Copy(isInfoRet.RStandard, result.RStandard, 0, mLen);
                // The input buffers are freed only after the native call has finished with them.
                // The output pointers in isInfoRet are read but not freed here.
                Marshal.FreeHGlobal(Lr_intptr);
                Marshal.FreeHGlobal(Lrb_intptr);
                Marshal.FreeHGlobal(Ls_intptr);
                Marshal.FreeHGlobal(reverb_intptr);
                result.Dw = isInfoRet.Dw;
                result.Rw = isInfoRet.Rw;
                result.Dnw = isInfoRet.Dnw;
                result.DnTw = isInfoRet.DnTw;

                // The four spectrum groups are copied field by field from the native struct into
                // new managed objects, so the result holds no reference to native memory.
                result.FS100_3150 = new InsulationFreSpectrum();
                result.FS100_3150.Dw_C = isInfoRet.FS100_3150.Dw_C;
                result.FS100_3150.Dw_Ctr = isInfoRet.FS100_3150.Dw_Ctr;
                result.FS100_3150.Dnw_C = isInfoRet.FS100_3150.Dnw_C;
                result.FS100_3150.Dnw_Ctr = isInfoRet.FS100_3150.Dnw_Ctr;
                result.FS100_3150.DnTw_C = isInfoRet.FS100_3150.DnTw_C;
                result.FS100_3150.DnTw_Ctr = isInfoRet.FS100_3150.DnTw_Ctr;
                result.FS100_3150.Rw_C = isInfoRet.FS100_3150.Rw_C;
                result.FS100_3150.Rw_Ctr = isInfoRet.FS100_3150.Rw_Ctr;

                result.FS100_5000 = new InsulationFreSpectrum();
                result.FS100_5000.Dw_C = isInfoRet.FS100_5000.Dw_C;
                result.FS100_5000.Dw_Ctr = isInfoRet.FS100_5000.Dw_Ctr;
                result.FS100_5000.Dnw_C = isInfoRet.FS100_5000.Dnw_C;
                result.FS100_5000.Dnw_Ctr = isInfoRet.FS100_5000.Dnw_Ctr;
                result.FS100_5000.DnTw_C = isInfoRet.FS100_5000.DnTw_C;
                result.FS100_5000.DnTw_Ctr = isInfoRet.FS100_5000.DnTw_Ctr;
                result.FS100_5000.Rw_C = isInfoRet.FS100_5000.Rw_C;
                result.FS100_5000.Rw_Ctr = isInfoRet.FS100_5000.Rw_Ctr;

                result.FS50_3150 = new InsulationFreSpectrum();
                result.FS50_3150.Dw_C = isInfoRet.FS50_3150.Dw_C;
                result.FS50_3150.Dw_Ctr = isInfoRet.FS50_3150.Dw_Ctr;
                result.FS50_3150.Dnw_C = isInfoRet.FS50_3150.Dnw_C;
                result.FS50_3150.Dnw_Ctr = isInfoRet.FS50_3150.Dnw_Ctr;
                result.FS50_3150.DnTw_C = isInfoRet.FS50_3150.DnTw_C;
                result.FS50_3150.DnTw_Ctr = isInfoRet.FS50_3150.DnTw_Ctr;
                result.FS50_3150.Rw_C = isInfoRet.FS50_3150.Rw_C;
                result.FS50_3150.Rw_Ctr = isInfoRet.FS50_3150.Rw_Ctr;

                result.FS50_5000 = new InsulationFreSpectrum();
                result.FS50_5000.Dw_C = isInfoRet.FS50_5000.Dw_C;
                result.FS50_5000.Dw_Ctr = isInfoRet.FS50_5000.Dw_Ctr;
                result.FS50_5000.Dnw_C = isInfoRet.FS50_5000.Dnw_C;
                result.FS50_5000.Dnw_Ctr = isInfoRet.FS50_5000.Dnw_Ctr;
                result.FS50_5000.DnTw_C = isInfoRet.FS50_5000.DnTw_C;
                result.FS50_5000.DnTw_Ctr = isInfoRet.FS50_5000.DnTw_Ctr;
                result.FS50_5000.Rw_C = isInfoRet.FS50_5000.Rw_C;
                result.FS50_5000.Rw_Ctr = isInfoRet.FS50_5000.Rw_Ctr;

                result.Level = isInfoRet.Level;
                result.len = isInfoRet.len;
                return result;
            }
            // Failure path: the same four buffers are freed here because the success branch
            // returns before reaching these lines.
            Marshal.FreeHGlobal(Lr_intptr);
            Marshal.FreeHGlobal(Lrb_intptr);
            Marshal.FreeHGlobal(Ls_intptr);
            Marshal.FreeHGlobal(reverb_intptr);
            return null;
        }

        /// <summary>
        /// Bounds are inclusive. For example, minF 100 and maxF 3150 return the 16 values from 100
        /// to 3150. If minF is greater than maxF, the result is an empty array.
        /// </summary>
        public float[] GetFrequency(float minF, float maxF)
        {
            int Len = Octave.Length;
            // This scratch array is sized for the worst case where every band matches. The second
            // loop trims it to realCount.
            float[] IR_F = new float[Len];

            int realCount = 0;
            for (int k = 0; k < Len; k++)
            {
                if (Octave[k] >= minF && Octave[k] <= maxF)
                {
                    IR_F[realCount] = Octave[k];
                    realCount = realCount + 1;
                }
            }

            float[] IR_ret = new float[realCount];
            for (int k = 0; k < realCount; k++)
            {
                IR_ret[k] = IR_F[k];
            }

            return IR_ret;
        }

        /// <summary>
        /// The native routine receives one pointer per measurement, the count and the length, and
        /// writes into retVolume. Returns null when the routine returns a negative code.
        /// </summary>
        public float[] GetSIAverage(InsulationInVolume[] info) 
        {
            int infoCount = info.Length;
            // The length comes from the first entry, so an empty array throws here. Each later
            // entry must hold at least this many values, or Marshal.Copy throws.
            int nLen = info[0].volume.Length;
            IntPtr[] pData = new IntPtr[infoCount];
            for (int i = 0; i < infoCount; i++)
            {               
                pData[i] = Marshal.AllocHGlobal(nLen * 4);
                Marshal.Copy(info[i].volume, 0, pData[i], nLen);
            }
            float[] retVolume = new float[nLen];
            int nRet = AudioCompute.acoustics_SIAverage(pData, infoCount, nLen, retVolume);
            // The buffers are freed before the result code is checked, so they are released
            // whether the call succeeds or fails.
            for (int i = 0; i < infoCount; i++)
            {
                Marshal.FreeHGlobal(pData[i]);
            }
            if (nRet < 0)
            {
                return null;
            }
            return retVolume;
        }

        /// <summary>
        /// Follows the same marshalling, freeing and null-on-negative steps as GetSIAverage, but
        /// calls acoustics_SINoiseAverage instead.
        /// </summary>
        public float[] GetSINoiseAverage(InsulationInVolume[] info)
        {
            int infoCount = info.Length;
            // As in GetSIAverage, an empty array throws here, and shorter later entries make
            // Marshal.Copy throw.
            int nLen = info[0].volume.Length;
            IntPtr[] pData = new IntPtr[infoCount];
            for (int i = 0; i < infoCount; i++)
            {
                pData[i] = Marshal.AllocHGlobal(nLen * 4);
                Marshal.Copy(info[i].volume, 0, pData[i], nLen);
            }
            float[] retVolume = new float[nLen];
            int nRet = AudioCompute.acoustics_SINoiseAverage(pData, infoCount, nLen, retVolume);
            for (int i = 0; i < infoCount; i++)
            {
                Marshal.FreeHGlobal(pData[i]);
            }
            if (nRet < 0)
            {
                return null;
            }
            return retVolume;
        }

        public void SavePdf(EnumInsulationType type, InsulationResult result, InsulationIn insulationIn)
        {
        }

        private void SaveDPdf(InsulationResult result, InsulationIn insulationIn)
        {
        }

        /// <summary>
        /// Builds a one-column table with one centred, borderless cell for each non-null string, in
        /// list order.
        /// </summary>
        public iTextSharp.text.pdf.PdfPTable GetTitleTable(List<string> title)
        {
            var titleTable = new PdfPTable(1);
            // With SplitLate false and SplitRows true, a row that does not fit can be split on the
            // current page instead of being moved whole to the next page.
            titleTable.SplitLate = false;
            titleTable.SplitRows = true;

            // One 8-point black font is created for the whole table, not once per cell.
            var phaseNumCellFont = SetFontSizeColor(8, BaseColor.Black);
            PdfPCell phaseNumCell;
            int titleCount = title.Count;
            for (var i = 0; i < titleCount; i++)
            {
                // Null entries are skipped, but the index still advances. If title[0] is null, no
                // cell gets the top padding, and every later entry still gets the bottom padding.
                if (title[i] != null)
                {
                    phaseNumCell = new PdfPCell(new Phrase(title[i], phaseNumCellFont));
                    // Only the first entry gets 5 points of top padding. Every other entry gets 10
                    // points of bottom padding, which spaces out the lines below the first.
                    if (i == 0)
                    {
                        phaseNumCell.PaddingTop = 5f;
                    }
                    else
                    {
                        phaseNumCell.PaddingBottom = 10f;
                    }
                    phaseNumCell.HorizontalAlignment = Element.ALIGN_CENTER;
                    // All four sides are disabled, so the table shows only text without cell
                    // outlines.
                    phaseNumCell.DisableBorderSide(Rectangle.LEFT_BORDER | Rectangle.TOP_BORDER | Rectangle.RIGHT_BORDER | Rectangle.BOTTOM_BORDER);
                    titleTable.AddCell(phaseNumCell);
                }
            }
            return titleTable;
        }

        private iTextSharp.text.Font SetFontSizeColor(int size, BaseColor color)
        {
            // The font is loaded from the ReportFontPath setting with Identity-H encoding and is
            // not embedded. CreateFont throws if the file is absent, and this runs on every call.
            var bfSize = iTextSharp.text.pdf.BaseFont.CreateFont(GlobalConfig.instance.ReportFontPath, "Identity-H", false);
            // Builds a normal-weight font at the requested size and colour on the loaded base
            // font.
            iTextSharp.text.Font font = new iTextSharp.text.Font(bfSize, size, iTextSharp.text.Font.NORMAL, color);

            return font;
        }
    }
}
