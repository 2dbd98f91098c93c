/*
 * Lets the user export an insulation test report as a PDF file. The caller first passes the report
 * data through InitReportParam; the confirm button then asks for a file path and calls CreatePdf.
 * CreatePdf writes four pages, one per insulation type. For each page, GetImagePdf has a hidden
 * curve form save a JPEG, GetImageTable loads that JPEG into a table, and GetEnding builds the
 * signature block. MergeMult stacks these tables into one element before it is added to the
 * document.
 */
using Elite.galnoFen.App.Forms;
using Elite.galnoFen.Business;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Elite.galnoFen.App.SI
{
    public partial class SIExportForm : FormBase
    {
        /// <summary>
        /// Both stay null until InitReportParam runs, and CreatePdf writes nothing while either one
        /// is null.
        /// </summary>
        InsulationBaseInfo m_insulationBaseInfo = null;
        InsulationReportInfo m_insulationResult = null;

        /// <summary>
        /// Hides the FormBase minimize and maximize boxes and preselects PDF, because the designer
        /// hides rbExcel.
        /// </summary>
        public SIExportForm()
        {
            InitializeComponent();
            this.pbMin.Visible = false;
            this.pbMax.Visible = false;
            this.rbPdf.Checked = true;
        }

        /// <summary>
        /// If the save dialog is cancelled, nothing happens. A false return or an exception shows a
        /// failure message and leaves the form open so the user can retry; only a successful export
        /// closes it.
        /// </summary>
        private void btnSure_Click(object sender, EventArgs e)
        {
            SaveFileDialog _fileDialog = new SaveFileDialog();
            var StartCaptureDirectory = Application.StartupPath + System.IO.Directory.GetCurrentDirectory();
            _fileDialog.InitialDirectory = StartCaptureDirectory;
            if (rbPdf.Checked)
            {
                _fileDialog.Filter = "导出报告(*.pdf)|*.pdf";

                if (_fileDialog.ShowDialog() == DialogResult.OK)
                {
                    string FileName = _fileDialog.FileName;
                    try
                    {
                        // A false return means only that the report data was never set. File and
                        // PDF errors arrive as exceptions and are caught below.
                        if (!CreatePdf(FileName))
                        {
                            MessageForm.Show("导出报告失败！", false);
                            return;
                        }
                        MessageForm.Show("导出报告成功！", false);
                        this.Close();
                    }
                    catch (Exception ex)
                    {
                        MessageForm.Show("导出报告失败(" + ex.Message + ")！", false);
                    }
                }
            }
            else if(rbExcel.Checked)
            {
                MessageForm.Show("功能未实现！", false);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the four types in the fixed order D, Dn, Dnt, R. Each page is one merged table of
        /// title, curve image and signature block, followed by NewPage.
        /// </summary>
        private bool CreatePdf(string filename)
        {
            if (m_insulationBaseInfo == null || m_insulationResult == null)
            {
                return false;
            }
            string FileName = filename;
            // doc.Close finishes the PDF output through the writer bound to fs; fs.Close
            // afterwards releases the file handle.
            FileStream fs = new FileStream(FileName, FileMode.Create);
            Document doc = new Document();
            PdfWriter.GetInstance(doc, fs);

            doc.Open();
            EnumInsulationType dtype = EnumInsulationType.D;
            List<PdfPTable> list = new List<PdfPTable>();
            List<string> listp1 = new List<string>() { "声压级差", "两室之间空气声隔声的现场测量，依据GB/T 19889.4-2005" };
            // The title table is built by SIProcess from the heading and subtitle strings in
            // listp1.
            list.Add(SIProcess.Instance.GetTitleTable(listp1));
            // GetImagePdf blocks on a hidden modal form for each type, so each curve image is
            // rendered and saved before it is read.
            list.Add(GetImagePdf(dtype));
            list.Add(GetEnding());
            PdfPTable pdftab1 = MergeMult(list);
            doc.Add(pdftab1);
            doc.NewPage();

            dtype = EnumInsulationType.Dn;
            list.Clear();
            listp1.Clear();
            listp1 = new List<string>() { "规范化声压级差", "两室之间空气声隔声的现场测量，依据GB/T 19889.4-2005" };
            list.Add(SIProcess.Instance.GetTitleTable(listp1));
            list.Add(GetImagePdf(dtype));
            list.Add(GetEnding());
            pdftab1 = MergeMult(list);
            doc.Add(pdftab1);
            doc.NewPage();

            dtype = EnumInsulationType.Dnt;
            list.Clear();
            listp1.Clear();
            listp1 = new List<string>() { "标准化声压级差", "两室之间空气声隔声的现场测量，依据GB/T 19889.4-2005" };
            list.Add(SIProcess.Instance.GetTitleTable(listp1));
            list.Add(GetImagePdf(dtype));
            list.Add(GetEnding());
            pdftab1 = MergeMult(list);
            doc.Add(pdftab1);
            doc.NewPage();

            dtype = EnumInsulationType.R;
            list.Clear();
            listp1.Clear();
            listp1 = new List<string>() { "表观隔声量", "两室之间空气声隔声的现场测量，依据GB/T 19889.4-2005" };
            list.Add(SIProcess.Instance.GetTitleTable(listp1));
            list.Add(GetImagePdf(dtype));
            list.Add(GetEnding());
            pdftab1 = MergeMult(list);
            doc.Add(pdftab1);
            doc.NewPage();

            doc.Close();
            fs.Close();
            return true;
            
        }

        /// <summary>
        /// 合并PdfPTable表格
        /// </summary>
        /// <param name="pdfList"></param>
        /// <returns></returns>
        private PdfPTable MergeMult(List<PdfPTable> pdfList)
        {
            // Each input table becomes one cell of a one-column table, so the blocks stack
            // vertically and go into the document as a single element. SplitLate false together
            // with SplitRows true lets a tall row break across pages instead of being pushed whole
            // onto the next page.
            PdfPTable table = new PdfPTable(1);
            table.SplitLate = false;
            table.SplitRows = true;
            foreach (PdfPTable tb2 in pdfList)
            {
                PdfPCell cellTetle = new PdfPCell(tb2);
                table.AddCell(cellTetle);
            }
            return table;
        }
        /// <summary>
        /// 合并PdfPTable表格
        /// </summary>
        /// <param name="pdfList"></param>
        /// <returns></returns>
        private PdfPTable MergeMult2(List<PdfPTable> pdfList)
        {
            // Works like MergeMult, but each cell gets 30pt of padding above and below and has no
            // borders.
            PdfPTable table = new PdfPTable(1);
            table.SplitLate = false;
            table.SplitRows = true;
            foreach (PdfPTable tb2 in pdfList)
            {
                PdfPCell cellTetle = new PdfPCell(tb2);
                cellTetle.PaddingTop = 30f;//设置内容离单元格上边边距为30
                cellTetle.PaddingBottom = 30f;//设置内容离单元格下边边距为30
                cellTetle.DisableBorderSide(Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER
                | Rectangle.LEFT_BORDER | Rectangle.RIGHT_BORDER);
                table.AddCell(cellTetle);
            }
            return table;
        }
        /// <summary>
        /// Maps the type to its image file under CapturePath/SI; any value not listed falls back to
        /// D.jpg.
        /// </summary>
        private PdfPTable GetImagePdf(EnumInsulationType type)
        {
            FormSIImage ui = new FormSIImage();
            string img = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "D.jpg");
            switch (type)
            {
                case EnumInsulationType.D:
                    img = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "D.jpg");
                    break;
                case EnumInsulationType.Dn:
                    img = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "Dn.jpg");
                    break;
                case EnumInsulationType.Dnt:
                    img = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "Dnt.jpg");
                    break;
                case EnumInsulationType.R:
                    img = Path.Combine(GlobalConfig.instance.CapturePath, "SI", "R.jpg");
                    break;
            }
            // The hidden form receives the target path and the curve data. ShowDialog blocks until
            // that form closes, and the file at img is read right after, so the file must exist by
            // then.
            ui.InitImage(img);
            ui.ShowInsulationCurve(m_insulationBaseInfo, type, m_insulationResult);
            // An opacity of 0 keeps the form invisible while its modal loop runs.
            ui.Opacity = 0;
            ui.ShowDialog();
            PdfPTable table = GetImageTable(img);
            return table;
        }
        //将jpg显示到PDF中
        private PdfPTable GetImageTable(string jpgfile)
        {
            // Loads jpgfile into a one-cell table, shrinking it to fit inside A4 minus 25pt in
            // each direction.
            PdfPTable table = new PdfPTable(1);
            // FileShare.ReadWrite lets the file be opened even while another handle still holds it
            // open for writing.
            using (FileStream fs = new FileStream(jpgfile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(fs);
                // A4 is 595 x 842 points, so the limits are 570 x 817. For example, a 1000 x 800
                // image passes the height test but fails the width test; ScaleToFit keeps its
                // aspect ratio and gives 570 x 456. An image within both limits keeps its natural
                // size.
                if (image.Height > iTextSharp.text.PageSize.A4.Height - 25)
                {
                    image.ScaleToFit(iTextSharp.text.PageSize.A4.Width - 25, iTextSharp.text.PageSize.A4.Height - 25);
                }
                else if (image.Width > iTextSharp.text.PageSize.A4.Width - 25)
                {
                    image.ScaleToFit(iTextSharp.text.PageSize.A4.Width - 25, iTextSharp.text.PageSize.A4.Height - 25);
                }
                image.Alignment = Element.ALIGN_MIDDLE;
                image.DisableBorderSide(Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER
                | Rectangle.LEFT_BORDER | Rectangle.RIGHT_BORDER);
                table.AddCell(image);
            }
            return table;
        }

        /// <summary>
        /// 界面初始化
        /// </summary>
        /// <param name="info"></param>
        /// <param name="result"></param>
        public void InitReportParam(InsulationBaseInfo info, InsulationReportInfo result)
        {
            // Must be called before the user confirms. It only stores the references that
            // CreatePdf, GetImagePdf and GetEnding read later.
            m_insulationBaseInfo = info;
            m_insulationResult = result;
        }

        /// <summary>
        /// 获取报告结尾
        /// </summary>
        /// <returns></returns>
        private PdfPTable GetEnding()
        {
            // The four label strings go into a borderless two-column table and come out as two
            // rows: report number beside agency, then date beside signature. m_insulationBaseInfo
            // is read without a null check, which relies on the guard in CreatePdf.
            Font font = SetFontSizeColor(8, BaseColor.Black);
            List<string> list = new List<string>();
            list.Add("测试报告编号:" + m_insulationBaseInfo.reportID);
            list.Add("测试机构名称:" + m_insulationBaseInfo.testingAgency);
            list.Add("日期:" + m_insulationBaseInfo.date);
            list.Add("签字:" + m_insulationBaseInfo.tester);
            PdfPCell cell = null;
            PdfPTable table2 = new PdfPTable(2);
            for (int j = 0; j < list.Count; j++)
            {
                cell = new PdfPCell(new Phrase(list[j], font));
                cell.PaddingTop = 2f;
                cell.PaddingBottom = 2f;
                cell.DisableBorderSide(Rectangle.TOP_BORDER | Rectangle.BOTTOM_BORDER
                                | Rectangle.LEFT_BORDER | Rectangle.RIGHT_BORDER);
                table2.AddCell(cell);
            }
            return table2;
        }

        private static Font SetFontSizeColor(int size,BaseColor color)
        {
            // IDENTITY_H encoding maps text through the font's Unicode glyphs, which the Chinese
            // labels need; the false argument leaves the font unembedded. A new BaseFont is
            // created on every call.
            BaseFont baseFont = BaseFont.CreateFont(GlobalConfig.instance.ReportFontPath, BaseFont.IDENTITY_H, false);
            iTextSharp.text.Font font = new iTextSharp.text.Font(baseFont, size, iTextSharp.text.Font.NORMAL, color);
            return font;
        }
    }
}
