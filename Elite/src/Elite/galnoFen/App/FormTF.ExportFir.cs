/*
 * Exports an FIR filter built from the saved transfer function of the channel selected in the
 * capture list, and disposes the form's designer components. The click handler confirms the
 * channel's saved file exists and asks for a .wav destination. It then deserializes the file into
 * a TFSaveFileInfo and copies its arrays into a TFComputeInfo, which is smoothed. After
 * FormFirInfo collects the filter settings, the smoothed FrequencyArray is passed to
 * TFProcess.Instance.FirProcess and the outcome is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.App.TF;
using Elite.galnoFen.App.UCControl;
using Elite.galnoFen.Business;

namespace Elite.galnoFen.App
{
    /// <summary>
    /// 传递函数
    /// </summary>
    public partial class FormTF : Form
    {

        /// <summary>
        /// 导出FIR滤波器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void miExportFIR_Click(object sender, EventArgs e)
        {
            var uc = muCaptureList.SourceControl as UCTFCaptureListNew;
            // The saved file is named after the channel number, inside the TF folder under the
            // configured capture path.
            string tFsavefileName = GlobalConfig.instance.CapturePath + "\\TF\\" + uc.ChannelNo;   

            if (!File.Exists(tFsavefileName))
            {
                // Shows a two-second tip and returns early, so Recover at the end is not called on
                // this path.
                ShowInfoTip("文件" + uc.ChannelNo + "不存在！", 2000, true);
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            string path = Application.StartupPath + Directory.GetCurrentDirectory();
            saveFileDialog.InitialDirectory = path;
            saveFileDialog.Filter = "导出FIR滤波器(*.wav)|*.wav";
            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                // The saved file is opened only after the user confirms a destination.
                FileStream fileStream = new FileStream(tFsavefileName, FileMode.Open, FileAccess.Read);
                IFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                // The custom binder decides which types the serialized type names resolve to
                // during deserialization.
                formatter.Binder = new TFSaveFileBinder();
                TFSaveFileInfo TFSaveFileInfos = formatter.Deserialize(fileStream) as TFSaveFileInfo;
                TFSaveFileInfos.Filename = uc.ChannelNo;
                TFComputeInfo firComputeInfo = new TFComputeInfo();
                // When FFTPoint matches the phase length, TFArray holds FFT bin frequencies, i
                // times SampleRate divided by FFTPoint, rounded to six decimals. For example, a
                // SampleRate of 48000 and an FFTPoint of 1024 give 46.875 for i = 1. Otherwise the
                // saved Fre array is copied.
                if (TFSaveFileInfos.FFTPoint == TFSaveFileInfos.Phase.Length)
                {
                    firComputeInfo.TFArray = new float[TFSaveFileInfos.FFTPoint];
                    for (int i = 0; i < TFSaveFileInfos.FFTPoint; i++)
                    {
                        firComputeInfo.TFArray[i] = (float)(Math.Round(i * 1.0 * TFSaveFileInfos.SampleRate / TFSaveFileInfos.FFTPoint, 6, MidpointRounding.AwayFromZero));
                    }
                }
                else
                {
                    firComputeInfo.TFArray = new float[TFSaveFileInfos.Fre.Length];
                    Array.Copy(TFSaveFileInfos.Fre, firComputeInfo.TFArray, TFSaveFileInfos.Fre.Length);
                }
                firComputeInfo.FrequencyArray = new float[TFSaveFileInfos.Frequency.Length];
                firComputeInfo.PhaseArray = new float[TFSaveFileInfos.Phase.Length];
                firComputeInfo.CoherenceArray = new float[TFSaveFileInfos.Coherence.Length];
                Array.Copy(TFSaveFileInfos.Frequency, firComputeInfo.FrequencyArray, TFSaveFileInfos.Frequency.Length);
                Array.Copy(TFSaveFileInfos.Phase, firComputeInfo.PhaseArray,  TFSaveFileInfos.Phase.Length);
                Array.Copy(TFSaveFileInfos.Coherence, firComputeInfo.CoherenceArray,  TFSaveFileInfos.Coherence.Length);
                // The smoothing result replaces the compute object, so later code uses the
                // smoothed arrays.
                firComputeInfo = SmoothProcessed(firComputeInfo); // 平滑处理
                fileStream.Flush();
                fileStream.Close();
                fileStream.Dispose();
                TF.FormFirInfo frmFirInfo = new TF.FormFirInfo();
                frmFirInfo.ShowDialog();
                // Exporting depends on the dialog's IsAccessible flag, not on the value ShowDialog
                // returns.
                if(frmFirInfo.IsAccessible)
                {
                    // 导出
                    string fileName = saveFileDialog.FileName;
                    FirInfo firInfo1 = frmFirInfo.firInfo;
                    // FirProcess returns false when the export fails, and the matching message is
                    // shown.
                    if (TFProcess.Instance.FirProcess(firComputeInfo.FrequencyArray, firInfo1, fileName) == false)
                    {
                        MessageForm.Show("导出FIR滤波器失败！", false);
                    }
                    else
                    {
                        MessageForm.Show("导出FIR滤波器成功！", false);
                    }
                }
            }
            // Runs after both a confirmed and a cancelled save dialog.
            uc.Recover(true);

        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer components only on explicit disposal, not when called from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


    }
}
