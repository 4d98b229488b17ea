// Stand-in for BarcodeLib's linear barcode (BarcodeLib.Barcode.Linear): the bars are worked out by ZXing.Net's Code 128
// writer (which always carries the check character) and drawn here to an image file with the widths, height and
// margins that the code sets.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using ZXing;
using ZXing.OneD;

namespace BarcodeLib.Barcode
{
    public enum BarcodeType
    {
        CODE128 = 0,
        CODE128B = 1
    }

    public enum UnitOfMeasure
    {
        PIXEL = 0
    }

    public class Linear
    {
        public BarcodeType Type { get; set; } = BarcodeType.CODE128;
        public string Data { get; set; }
        public bool AddCheckSum { get; set; }
        public UnitOfMeasure UOM { get; set; } = UnitOfMeasure.PIXEL;
        public float BarWidth { get; set; } = 1;
        public float BarHeight { get; set; } = 80;
        public float LeftMargin { get; set; }
        public float RightMargin { get; set; }
        public ImageFormat ImageFormat { get; set; } = ImageFormat.Png;
        public bool ShowText { get; set; } = true;

        /// <summary>Writes the barcode of Data to the file, in ImageFormat.</summary>
        public void drawBarcode(string arquivo)
        {
            using (var imagem = Desenha())
                imagem.Save(arquivo, ImageFormat);
        }

        private Bitmap Desenha()
        {
            var dicas = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            if (Type == BarcodeType.CODE128B) dicas[EncodeHintType.CODE128_FORCE_CODESET_B] = true;
            var matriz = new Code128Writer().encode(Data ?? "", BarcodeFormat.CODE_128, 0, 1, dicas);

            var largura = Math.Max(1, (int)Math.Round(BarWidth));
            var alturaBarras = Math.Max(1, (int)Math.Round(BarHeight));
            var alturaTexto = ShowText ? 14 : 0;
            var esquerda = (int)Math.Round(LeftMargin);
            var imagem = new Bitmap(esquerda + matriz.Width * largura + (int)Math.Round(RightMargin), alturaBarras + alturaTexto);
            using (var grafico = Graphics.FromImage(imagem))
            {
                grafico.Clear(Color.White);
                for (var x = 0; x < matriz.Width; x++)
                    if (matriz[x, 0])
                        grafico.FillRectangle(Brushes.Black, esquerda + x * largura, 0, largura, alturaBarras);
                if (ShowText)
                    using (var fonte = new Font(FontFamily.GenericSansSerif, 9))
                    using (var formato = new StringFormat { Alignment = StringAlignment.Center })
                        grafico.DrawString(Data ?? "", fonte, Brushes.Black, new RectangleF(0, alturaBarras, imagem.Width, alturaTexto), formato);
            }
            return imagem;
        }
    }
}

// Named by usings in the code; nothing in it is called.
namespace BarcodeLib.Barcode.WinForms
{
    internal static class NamespaceMarker { }
}
