/*
 * Lets the user enter one log for a sawing list without a log number, working out its arithmetic
 * and geometric volume before handing it back. The constructor dims the owner window and binds the
 * form to a new item. The field LostFocus handler reformats the dimensions, recomputes the volumes
 * and enables the matching fields. The confirm button repeats the same calculation, writes the
 * radius and volumes into ItemSerragemTora, raises SelecaoSucesso and closes. The caller reads the
 * result from that property after the event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Dalvatec.Utilitarios;
using Titanium.Controles;

namespace Dalvatec.Movimento.SerragemToras
{
    public partial class SelecaoToraSemNumeroSerragem
    {
        /// <summary>
        /// List supplied by the caller. It is only read here, for the totals and for the last
        /// species used.
        /// </summary>
        private List<dalvatec_serragem_tora_item> ItensSerragem;
        public dalvatec_serragem_tora_item ItemSerragemTora { get; set; }
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Not read or set by the code in this class.
        /// </summary>
        public bool ItemValido = true;


        public SelecaoToraSemNumeroSerragem(Window owner, List<dalvatec_serragem_tora_item> itensSerragem)
        {
            // The owner is dimmed here and restored to full opacity in Window_Deactivated.
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;
            ItensSerragem = itensSerragem;

            ItemSerragemTora = new dalvatec_serragem_tora_item();
            // The DataContext is set before InitializeComponent, so the XAML bindings attach to
            // this item from the start.
            DataContext = ItemSerragemTora;

            InitializeComponent();


            //Pré-Seleciona a Espécie da Tora mais recentemente utilizada (não faça nada, caso não exista nenhuma tora adicionada).
            if (ItensSerragem.Any()) ItemSerragemTora.codi_especie_madeira = ItensSerragem.Last().codi_especie_madeira;


            //Atualiza Label da Fórmula de Cubicagem Geométrica
            if (GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica != 0)
            {
                // The constant is formatted with four decimals, for example 0.7854 shows as
                // "0,7854" under a comma-decimal culture.
                formulaCubicagemLabel.Content = "² Cálculo Geométrico: Altura x Largura x Comprimento x " + string.Format("{0:n4}", GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica);
            }
        }


        //Atualiza os Totalizadores da Serragem
        private void atualizaTotaisSerragem()
        {
            // These totals cover only the logs already in the list, not the one being entered.
            var totalToras = ItensSerragem.Count();
            var totalMetrosCubicosAritmetico = ItensSerragem.Sum(p => p.metr_cubico_aritmetico);
            var totalMetrosCubicosGeometrico = ItensSerragem.Sum(p => p.metr_cubico_geometrico);

            totalToraTextBox.Text = string.Format("{0:n0}", totalToras);
            totalMCubAritTextBox.Text = string.Format("{0:n4}", totalMetrosCubicosAritmetico);
            totalMCubGeomTextBox.Text = string.Format("{0:n4}", totalMetrosCubicosGeometrico);
        }


        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            //Configura Cor de Fundo do Form
            switch (GridDetalheSerragemToras.OrdemCor)
            {
                // Any OrdemCor outside 0 to 3 keeps the background defined in XAML.
                case 0:
                    painelGeral.Background = (Resources["FundoAzul"] as LinearGradientBrush);
                    break;
                case 1:
                    painelGeral.Background = (Resources["FundoVerde"] as LinearGradientBrush);
                    break;
                case 2:
                    painelGeral.Background = (Resources["FundoVermelho"] as LinearGradientBrush);
                    break;
                case 3:
                    painelGeral.Background = (Resources["FundoLaranja"] as LinearGradientBrush);
                    break;
            }

            //Atualiza os Totalizadores da Serragem
            if (ItensSerragem.Any()) atualizaTotaisSerragem();
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            // Restores the owner dimmed by the constructor whenever this window loses activation,
            // including when it closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled stops Escape from reaching the focused control. Closing
                // here does not raise SelecaoSucesso.
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //Bloco: Validação
            if (painelGeral.Children.Cast<UIElement>().Any(System.Windows.Controls.Validation.GetHasError))
            {
                MensagemAlerta.Exibe(
                    "Por favor, corrija os campos destacados em vermelho.",
                    CorFundo.Erro
                );

                especieMadeiraBrutaComboBox.Focus();
                return;
            }

            //Bloco: Valida Cubicagem (Converte Valores dos Campos Preenchidos com ponto, para virgula. Converte o Hifen em Brancos)
            decimal.TryParse(alturaToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var alturaTora);
            // A failed parse leaves the value at 0, so an empty or unreadable field counts as a
            // zero dimension.
            decimal.TryParse(larguraToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var larguraTora);
            decimal.TryParse(comprimentoToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimentoTora);
            decimal.TryParse(raioToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var raioTora);

            // When both width and height are given, the radius is derived and any typed radius is
            // replaced. Example: width 0,80 and height 0,60 give (1,40 / 2) / 2 = 0,35.
            if (larguraTora > 0 && alturaTora > 0) raioTora = Math.Round((larguraTora + alturaTora) / 2 / 2, 4);

            //Cubagem Aritmética
            var cubagemAritimetica = Utilitarios.Calculos.cubicarToraAritmetico
            (
                alturaTora,
                larguraTora,
                comprimentoTora
            );

            //Cubagem Geométrica
            var cubagemGeometrica = Utilitarios.Calculos.cubicarToraGeometrico
            (
                alturaTora,
                larguraTora,
                raioTora,
                comprimentoTora,
                GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica,
                0,
                0
            );

            // Only the geometric volume is checked. A zero or negative arithmetic volume does not
            // block confirmation.
            if (cubagemGeometrica <= 0)
            {
                MensagemAlerta.Exibe("Opa! Cubicagem da Tora Recusada !", CorFundo.Aviso);
                alturaToraTextBox.Focus();
                return;
            }

            //Atribuições
            ItemSerragemTora.raio_tora_metro = raioTora;
            // Only the radius and the two volumes are written here. Any other item fields come
            // from the form's bindings.
            ItemSerragemTora.metr_cubico_aritmetico = cubagemAritimetica;
            ItemSerragemTora.metr_cubico_geometrico = cubagemGeometrica;

            //Retorno de Valor
            SelecaoSucesso.Invoke(null, null);

            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
            especieMadeiraBrutaComboBox.Focus();
        }

        public void cubicarTora_LostFocus(object sender, RoutedEventArgs e)
        {
            // Re-enabled on every focus loss. Nothing in this class disables the button.
            confirmarButton.IsEnabled = true;

            //Bloco: Valida Cubicagem (Converte Valores dos Campos Preenchidos com ponto, para virgula. Converte o Hifen em Brancos)
            decimal.TryParse(alturaToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var alturaTora);
            decimal.TryParse(larguraToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var larguraTora);
            decimal.TryParse(comprimentoToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimentoTora);
            decimal.TryParse(raioToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var raioTora);

            // Uses the same width and height rule as the confirm button, so the radius shown
            // matches the one that will be saved.
            if (larguraTora > 0 && alturaTora > 0) raioTora = Math.Round((larguraTora + alturaTora) / 2 / 2, 4);

            //Cubagem Aritmética
            raioToraTextBox.IsEnabled = larguraTora > 0 && alturaTora > 0 ? false : true;

            var cubagemAritimetica = Utilitarios.Calculos.cubicarToraAritmetico
            (
                alturaTora,
                larguraTora,
                comprimentoTora
            );

            //Cubagem Geométrica
            var cubagemGeometrica = Utilitarios.Calculos.cubicarToraGeometrico
            (
                alturaTora,
                larguraTora,
                raioTora,
                comprimentoTora,
                GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica,
                0,
                0
            );

            // A volume box is editable only when a dimension its formula needs is zero, so the
            // user can type that volume directly.
            mCubAritTextBox.IsEnabled = comprimentoTora == 0 || larguraTora == 0 || alturaTora == 0;
            mCubGeomTextBox.IsEnabled = comprimentoTora == 0 || raioTora == 0;

            // Disabled volume boxes also become non-focusable so that tabbing skips them.
            mCubAritTextBox.Focusable = mCubAritTextBox.IsEnabled;
            mCubGeomTextBox.Focusable = mCubGeomTextBox.IsEnabled;


            //Atualiza Campos Front end
            alturaToraTextBox.Text = string.Format("{0:n2}", alturaTora);
            // Writing the text back normalises the field, for example "1.2" becomes "1,20" under a
            // comma-decimal culture.
            larguraToraTextBox.Text = string.Format("{0:n2}", larguraTora);
            comprimentoToraTextBox.Text = string.Format("{0:n2}", comprimentoTora);
            // The radius keeps four decimals to match the rounding in the derivation above.
            raioToraTextBox.Text = string.Format("{0:n4}", raioTora);
            mCubAritTextBox.Text = string.Format("{0:n4}", cubagemAritimetica);
            mCubGeomTextBox.Text = string.Format("{0:n4}", cubagemGeometrica);

            //Bloco: Valida Tamanhos Fora do Padrão
            var nomeCampo = sender.GetType().GetProperties().First(p => p.Name == "NomeCampo").GetValue(sender, null).ToString();

            // The sender must expose a NomeCampo property. Otherwise First throws. decimal(145, 0,
            // 0, false, 2) is 1.45.
            if (nomeCampo == "Altura" && alturaTora > new decimal(145, 0, 0, false, 2))
            {
                MensagemAlerta.Exibe(
                    "Altura da Tora fora do Padrão (até 1,45m).",
                    CorFundo.Erro
                );

                // Sends an Up key press through the keyboard simulator after the alert.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress
                (
                    System.Windows.Forms.Keys.Up
                );
            }

            if (nomeCampo == "Largura" && larguraTora > new decimal(145, 0, 0, false, 2))
            {
                MensagemAlerta.Exibe(
                    "Largura da TORA fora do padrão (até 1,45m).",
                    CorFundo.Erro
                );

                MouseKeyboardLibrary.KeyboardSimulator.KeyPress
                (
                    System.Windows.Forms.Keys.Up
                );
            }

            // The length range check is skipped when the width exceeds 1.45 m.
            if (nomeCampo == "Comprimento" && (comprimentoTora > 18 || comprimentoTora < new decimal(5, 0, 0, false, 1)) && larguraTora <= new decimal(145, 0, 0, false, 2))
            {
                MensagemAlerta.Exibe(
                    "Comprimento da TORA fora do padrão (0,5m até 18 m).",
                    CorFundo.Erro
                );

                MouseKeyboardLibrary.KeyboardSimulator.KeyPress
                (
                    System.Windows.Forms.Keys.Up
                );
            }

            //Confirmar Windows com : Raio + Comprimento || Com Raio
            if (nomeCampo == "Comprimento" && raioTora > 0 && larguraTora <= new decimal(145, 0, 0, false, 2)) confirmarButton.Focus();
            // After a radius is entered, focus jumps straight to confirm, since width and height
            // are not needed.
            if (nomeCampo == "Raio" && raioTora > 0) confirmarButton.Focus();
        }
    }
}
