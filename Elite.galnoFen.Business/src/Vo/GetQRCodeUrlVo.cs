/*
 * QR code reply holding a code URL, a State string and another URL.
 */
namespace Elite.galnoFen.Business.Vo
{
    public class GetQRCodeUrlVo
    {
        public string CodeUrl { get; set; }

        public string State { get; set; }

        public string Url { get; set; }
    }
}
