/*
 * Lets the user enter the measurements of one log without a number, derives its radius and its
 * arithmetic and geometric cubic volumes, and hands the result back to the window that opened it.
 * The constructor dims the owner, keeps the caller's item list and binds a fresh item as the data
 * context. The load handler picks a background and shows totals for the existing list. The field
 * lost-focus handler re-parses and reformats the inputs, recomputes both volumes and checks size
 * limits. Confirming repeats the calculation, stores it on the bound item, raises SelecaoSucesso
 * and closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasSaidasToras
{
    /// <summary>
    /// Interação lógica para SelecaoToraSemNumeroOutrasSaidas.xaml
    /// </summary>
    public partial class SelecaoToraSemNumeroOutrasSaidas : Window
    {
        /// <summary>
        /// Raised with a null sender and null arguments only after a positive geometric volume has
        /// been written to ItemOutraSaidaTora; the subscriber reads the result from that property.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        private List<dalvatec_outra_saida_tora_item> ItensOutraSaida; 
        private object OutraSaidaAtual;
        public dalvatec_outra_saida_tora_item ItemOutraSaidaTora { get; set; }
        public bool ItemValido = true;

        public SelecaoToraSemNumeroOutrasSaidas(Window owner, List<dalvatec_outra_saida_tora_item> itensOutraSaida, object outraSaida)
        {
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;
            ItensOutraSaida = itensOutraSaida;
            // Anything other than a dalvatec_outra_saida_tora becomes null here.
            OutraSaidaAtual = outraSaida as dalvatec_outra_saida_tora;
            // The new item is both the public result and the DataContext, so fields bound in the
            // XAML are written to it before confirmation adds the radius and volumes.
            ItemOutraSaidaTora = new dalvatec_outra_saida_tora_item();
            DataContext = ItemOutraSaidaTora;
            InitializeComponent();
            
            // When the shared constant is zero, the label keeps whatever text the XAML gives it.
            if (GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica != 0)
            {
                formulaCubicagemLabel.Content = String.Format("" + "² Cálculo Geométrico: Altura x Largura x Comprimento x " + "{0:n4}", GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica);
            }
            
        }

        /// <summary>
        /// Totals cover only the list passed to the constructor, so the log being entered is not
        /// yet included; with one item of 0.5 and one of 0.25 arithmetic m³, the box shows 2 and
        /// 0,7500.
        /// </summary>
        private void atualizaTotaisOutraSaida()
        {
            int item = ItensOutraSaida.Count();
            decimal aritmetica = ItensOutraSaida.Sum(p => p.metr_cubico_aritmetico);
            decimal geometrica = ItensOutraSaida.Sum(p => p.metr_cubico_geometrico);

            totalToraTextBox.Text = String.Format("{0:n0}", item);
            totalMCubAritTextBox.Text = String.Format("{0:n4}", aritmetica);
            totalMCubGeomTextBox.Text = String.Format("{0:n4}", geometrica);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Values of OrdemCor outside 0 to 3 leave the background defined in the XAML.
            switch (GridDetalheOutrasSaidasToras.OrdemCor)
            {
                case 0: painelGeral.Background = Resources["FundoAzul"] as LinearGradientBrush; break;
                case 1: painelGeral.Background = Resources["FundoVerde"] as LinearGradientBrush; break;
                case 2: painelGeral.Background = Resources["FundoVermelho"] as LinearGradientBrush; break;
                case 3: painelGeral.Background = Resources["FundoLaranja"] as LinearGradientBrush; break;
            }
            // An empty list skips the totals, so the total boxes keep their initial text.
            if (ItensOutraSaida.Any()) atualizaTotaisOutraSaida();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only direct children of painelGeral are checked for binding validation errors;
            // controls nested deeper are not inspected.
            if (painelGeral.Children.Cast<UIElement>().Any(System.Windows.Controls.Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.", CorFundo.Amarelo);
                especieMadeiraBrutaComboBox.Focus();
            }
            else
            {
                decimal altura, largura, comprimento, raioTora;
                // Dots become commas and minus signs become spaces, so "-1.20" parses as 1,20 and
                // a negative value can't be entered; text that still fails to parse leaves the
                // value at 0.
                decimal.TryParse(alturaToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out altura);
                decimal.TryParse(larguraToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out largura);
                decimal.TryParse(comprimentoToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimento);
                decimal.TryParse(raioToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out raioTora);

                // A typed radius is overridden whenever both width and height are positive: height
                // 0,80 and width 1,00 give (1,80) / 4 = 0,45.
                if (largura > 0 && altura > 0) raioTora = Math.Round((largura + altura) / 4, 4);

                var cubicagemAritmetica = Calculos.cubicarToraAritmetico(altura, largura, comprimento);
                var cubicagemGeometrica = Calculos.cubicarToraGeometrico(altura, largura,  raioTora, comprimento, GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica);

                // Only the geometric volume decides acceptance; the arithmetic volume may be zero
                // and still be stored.
                if (cubicagemGeometrica <= 0)
                {
                    MensagemAlerta.Exibe("Opa! Cubicagem da Tora Recusada !", CorFundo.Laranja);
                    alturaToraTextBox.Focus();
                }
                else
                {
                    ItemOutraSaidaTora.raio_tora_metro = raioTora;
                    ItemOutraSaidaTora.metr_cubico_aritmetico = cubicagemAritmetica;
                    ItemOutraSaidaTora.metr_cubico_geometrico = cubicagemGeometrica;
                    SelecaoSucesso.Invoke(null, null);
                    Close();
                }
            }
        }

        /// <summary>
        /// Runs when a measurement field loses focus: it rewrites all fields in their display
        /// format, so typed text is normalized before the next field is edited.
        /// </summary>
        public void cubicarTora_LostFocus(object sender, RoutedEventArgs e)
        {
            confirmarButton.IsEnabled = true;
            decimal alturaTora;
            decimal larguraTora;
            decimal comprimentoTora;
            decimal raioTora;

            decimal.TryParse(alturaToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out alturaTora);
            decimal.TryParse(larguraToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out larguraTora);
            decimal.TryParse(comprimentoToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out comprimentoTora);
            decimal.TryParse(raioToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out raioTora);

            if (larguraTora > 0 && alturaTora > 0) raioTora = Math.Round((larguraTora + alturaTora) / 4, 4);

            // The radius box is editable only while width or height is missing, because otherwise
            // the radius is derived from them.
            raioToraTextBox.IsEnabled = larguraTora > 0 && alturaTora > 0 ? false : true;

            decimal mCubicoAritmetico = Calculos.cubicarToraAritmetico(alturaTora, larguraTora, comprimentoTora);
            decimal mCubicoGeometrico = Calculos.cubicarToraGeometrico(alturaTora, larguraTora, raioTora, comprimentoTora, GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica);

            // A volume box becomes editable and focusable only when an input its formula needs is
            // zero, so a computed volume can't be overwritten.
            mCubAritTextBox.IsEnabled = comprimentoTora == 0 || larguraTora == 0 || alturaTora == 0;
            mCubGeomTextBox.IsEnabled = comprimentoTora == 0 || raioTora == 0;

            mCubAritTextBox.Focusable = mCubAritTextBox.IsEnabled;
            mCubGeomTextBox.Focusable = mCubGeomTextBox.IsEnabled;

            alturaToraTextBox.Text = String.Format("{0:n2}", alturaTora);
            larguraToraTextBox.Text = String.Format("{0:n2}", larguraTora);
            comprimentoToraTextBox.Text = String.Format("{0:n2}", comprimentoTora);
            raioToraTextBox.Text = String.Format("{0:n4}", raioTora);
            mCubAritTextBox.Text = String.Format("{0:n4}", mCubicoAritmetico);
            mCubGeomTextBox.Text = String.Format("{0:n4}", mCubicoGeometrico);

            // The sender must expose a public property named NomeCampo; First throws
            // InvalidOperationException if it does not, and a null value would fail at ToString.
            PropertyInfo propertyInfo = sender.GetType().GetProperties().First(p => p.Name == "NomeCampo");
            string nomeCampo = propertyInfo.GetValue(sender, null).ToString();

            // Only the field that just lost focus is checked, and at most one warning appears;
            // each warning sends an Up key press through KeyboardSimulator.
            if (nomeCampo == "Altura" && (alturaTora > 1.45M))
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Amarelo);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else
            if (nomeCampo == "Largura" && (larguraTora > 1.45M))
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Amarelo);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else
            if (nomeCampo == "Comprimento" && (comprimentoTora < 0.5M || comprimentoTora > 18M) && larguraTora <= 1.45M)
            {
                MensagemAlerta.Exibe("Comprimento da TORA fora do padrão (0,5m até 18 m).", CorFundo.Amarelo);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            // These focus moves run even after a warning, so a valid radius with an out-of-range
            // length still moves focus to the confirm button.
            if (nomeCampo == "Comprimento" && raioTora > 0 && larguraTora <= 1.45M) confirmarButton.Focus();
            if (nomeCampo == "Raio" && raioTora > 0) confirmarButton.Focus();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
        }

        /// <summary>
        /// Restores the owner's opacity that the constructor lowered to 0.7.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }
    }
};
