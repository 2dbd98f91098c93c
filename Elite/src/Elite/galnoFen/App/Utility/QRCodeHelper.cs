/*
 * Encodes text as a QR code bitmap and shows it scaled in a PictureBox, disposing the image it
 * replaces.
 */
using QRCoder;
using System.Windows.Forms;

namespace Elite.galnoFen.App.Utility
{
    public class QRCodeHelper
    {
        public static void GenerateQRCode(PictureBox pbQRCode, string strCode)
        {
            QRCodeGenerator qrGenerator = new QRCodeGenerator();
            // Error-correction level Q lets a reader recover roughly a quarter of damaged
            // codewords.
            QRCodeData qrCodeData = qrGenerator.CreateQrCode(strCode, QRCodeGenerator.ECCLevel.Q);
            QRCode qrCode = new QRCode(qrCodeData);
            // Each module is 30 pixels. Dark modules are drawn in RGB(58,174,137) on a black
            // background, with no quiet zone.
            System.Drawing.Bitmap qrCodeImage = qrCode.GetGraphic(30, System.Drawing.Color.FromArgb(58, 174, 137), System.Drawing.Color.Black, false);
            pbQRCode.SizeMode = PictureBoxSizeMode.Zoom;

            if (pbQRCode.Image != null)
            {
                // The old bitmap is disposed to free its GDI resources before the new one takes
                // its place.
                pbQRCode.Image.Dispose();
                pbQRCode.Image = null;
            }
            pbQRCode.Image = qrCodeImage;
        }
    }
}
