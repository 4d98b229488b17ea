/*
 * Shows a status message in a window: the constructor restores the normal cursor, loads the XAML,
 * puts the text in the label, sizes the panel and gives it a gradient background chosen by the
 * CorFundo value. Each color is looked up by key in the window's own resources.
 */
using System.Windows.Input;

namespace Titanium.Controles
{
    public partial class MensagemStatusWindow : System.Windows.Window, System.Windows.Markup.IComponentConnector
    {

        public MensagemStatusWindow(string textoMensagem, CorFundo corFundoJanela)
        {
            // Clearing the override returns the mouse to its normal cursor across the application.
            Mouse.OverrideCursor = null;
            InitializeComponent();
            MensagemLabel.Content = textoMensagem;
            // Text under 300 characters caps the panel at 550 wide; a longer text leaves MaxWidth
            // as it was.
            if (textoMensagem.Length < 300)
                mensagemStackPanel.MaxWidth = 550;
            // The chained assignment gives both the panel and the label a minimum height of 25.
            mensagemStackPanel.MinHeight = MensagemLabel.MinHeight = 25;
            Margin = new System.Windows.Thickness(40);

            // A CorFundo value with no case leaves the background untouched; the as cast yields
            // null if a resource is not a LinearGradientBrush.
            switch (corFundoJanela)
            {
                case CorFundo.AMARELO:
                    mensagemStackPanel.Background = Resources[@"FundoAmarelo"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.AZUL:
                    mensagemStackPanel.Background = Resources[@"FundoAzul"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.BORDO:
                    mensagemStackPanel.Background = Resources[@"FundoBordo"] as System.Windows.Media.LinearGradientBrush;
                    // This is the only case that also changes the text color; the others keep the
                    // label's foreground.
                    MensagemLabel.Foreground = System.Windows.Media.Brushes.White;
                    break;
                case CorFundo.ROXO:
                    mensagemStackPanel.Background = Resources[@"FundoVioleta"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.VERDE:
                    mensagemStackPanel.Background = Resources[@"FundoVerde"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.CINZA:
                    mensagemStackPanel.Background = Resources[@"FundoCinza"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.CINZACLARO:
                    mensagemStackPanel.Background = Resources[@"FundoCinzaClaro"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.LARANJA:
                    mensagemStackPanel.Background = Resources[@"FundoLaranja"] as System.Windows.Media.LinearGradientBrush;
                    break;
                case CorFundo.VERMELHO:
                    mensagemStackPanel.Background = Resources[@"FundoVermelho"] as System.Windows.Media.LinearGradientBrush;
                    break;
            }
        }
    }
}
