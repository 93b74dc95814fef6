/*
 * Draws text as a QR code image with QRCoder at medium error correction, black on white, with an
 * optional quiet-zone border.
 */
using System.Drawing;
using QRCoder;

namespace SolraTro.Tool
{
    /// <summary>
    /// 生成二维码图片
    /// </summary>
    public class CreteTMCode
    {
        /// <summary>
        /// 生成文本的二维码，quietZone 为 true 时留出四周空白
        /// </summary>
        public Image CreateQuickMark(string text, bool quietZone)
        {
            QRCodeGenerator generator = new QRCodeGenerator();
            QRCodeData data = generator.CreateQrCode(text, QRCodeGenerator.ECCLevel.M);
            QRCode code = new QRCode(data);
            // Each module is 5 pixels wide, so longer text needs more modules and gives a larger
            // image.
            return code.GetGraphic(5, Color.Black, Color.White, quietZone);
        }
    }
}
