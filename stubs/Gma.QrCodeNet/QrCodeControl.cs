// Stand-in for Gma.QrCodeNet's QrCodeControl: a Windows Forms control that draws the QR code of its Text (error
// correction M, four pixels a module, a quiet zone of four modules). The encoding is handed on to ZXing.Net; the code
// sizes it with AutoSize and takes its picture with DrawToBitmap.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace Gma.QrCodeNet.Encoding.Windows.Controls
{
    public class QrCodeControl : Control
    {
        private const int TamanhoModulo = 4;
        private const int ZonaSilenciosa = 4;
        private BitMatrix matriz;

        public QrCodeControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            matriz = string.IsNullOrEmpty(Text) ? null : new QRCodeWriter().encode(Text, BarcodeFormat.QR_CODE, 0, 0,
                new Dictionary<EncodeHintType, object> { { EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.M }, { EncodeHintType.MARGIN, 0 } });
            AjustaTamanho();
            Invalidate();
            base.OnTextChanged(e);
        }

        protected override void OnAutoSizeChanged(System.EventArgs e)
        {
            AjustaTamanho();
            base.OnAutoSizeChanged(e);
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var lado = ((matriz?.Width ?? 21) + 2 * ZonaSilenciosa) * TamanhoModulo;
            return new Size(lado, lado);
        }

        private void AjustaTamanho()
        {
            if (AutoSize) Size = GetPreferredSize(Size.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            if (matriz == null) return;
            var modulo = System.Math.Max(1, System.Math.Min(Width, Height) / (matriz.Width + 2 * ZonaSilenciosa));
            using (var pincel = new SolidBrush(ForeColor == SystemColors.ControlText ? Color.Black : ForeColor))
                for (var y = 0; y < matriz.Height; y++)
                    for (var x = 0; x < matriz.Width; x++)
                        if (matriz[x, y])
                            e.Graphics.FillRectangle(pincel, (x + ZonaSilenciosa) * modulo, (y + ZonaSilenciosa) * modulo, modulo, modulo);
        }
    }
}

// Named by usings in the code; nothing in them is called.
namespace Gma.QrCodeNet.Encoding.Windows.Render
{
    internal static class NamespaceMarker { }
}

namespace Gma.QrCodeNet.Encoding.DataEncodation
{
    internal static class NamespaceMarker { }
}
