// Replacement for the MessagingToolkit QR code library's encoder, which NuGet does not serve here:
// only what LabelPrinter calls. The encoding is handed on to the QRCoder package.
using System.Drawing;
using QRCoder;

namespace MessagingToolkit.QRCode.Codec
{
    public class QRCodeEncoder
    {
        private const int PixelsPerModule = 4;

        /// <summary>
        /// A black on white QR code of the text, with its quiet zone.
        /// </summary>
        public Bitmap Encode(string content)
        {
            using (var generator = new QRCodeGenerator())
            using (QRCodeData data = generator.CreateQrCode(content, QRCodeGenerator.ECCLevel.M))
            using (var code = new QRCoder.QRCode(data))
            {
                return code.GetGraphic(PixelsPerModule);
            }
        }
    }
}
