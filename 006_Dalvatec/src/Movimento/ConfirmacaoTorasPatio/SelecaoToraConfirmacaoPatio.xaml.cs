/*
 * Dialog that lets the user type a log number and links that log to a new confirmation item. The
 * log must be registered for the logged-in company, have status "P" and sit in the same stock yard
 * as the current confirmation. Pressing Enter on the confirm button runs these checks only to
 * preview the log's measures. Clicking it repeats them, updates the log through the caller's
 * context, raises SelecaoSucesso and closes, and the caller then reads ItemConfirmacaoTora.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio
{
    public partial class SelecaoToraConfirmacao
    {
        /// <summary>
        /// Items already in the confirmation, read only to compute the totals shown on load.
        /// </summary>
        private readonly List<dalvatec_confirmacao_tora_patio_item> ItensConfirmacao;
        private readonly object ConfirmacaoAtual;
        private readonly DalvatecEntidades Contexto;

        /// <summary>
        /// Starts as a new empty item bound as DataContext; on success its dalvatec_cadastro_tora
        /// holds the chosen log.
        /// </summary>
        public dalvatec_confirmacao_tora_patio_item ItemConfirmacaoTora { get; set; }

        public event EventHandler SelecaoSucesso;

        public bool ItemValido = true;

        public SelecaoToraConfirmacao
            (Window owner, List<dalvatec_confirmacao_tora_patio_item> itensConfirmacao, object confirmacaoAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            // Dims the owner window behind the dialog.
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;

            ItensConfirmacao = itensConfirmacao;
            ConfirmacaoAtual = confirmacaoAtual as dalvatec_confirmacao_tora_patio;
            Contexto = contexto;
            ItemConfirmacaoTora = new dalvatec_confirmacao_tora_patio_item();
            DataContext = ItemConfirmacaoTora;

            InitializeComponent();
        }

        /// <summary>
        /// Counts the items and sums both volumes of their linked logs, e.g. 3 items of 1.25 each
        /// show 3 and 3.7500, with separators following the current culture.
        /// </summary>
        private void atualizaTotaisConfirmacao()
        {
            var qtdTora = ItensConfirmacao.Count();
            var qtdMCubAritmetico = ItensConfirmacao.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_aritmetico);
            var qtdMCubGeometrico = ItensConfirmacao.Sum(p => p.dalvatec_cadastro_tora.metr_cubico_geometrico);

            totalToraTextBox.Text = $"{qtdTora:n0}";
            totalMCubAritTextBox.Text = $"{qtdMCubAritmetico:n4}";
            totalMCubGeomTextBox.Text = $"{qtdMCubGeometrico:n4}";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // OrdemCor picks one of four gradient backgrounds; any other value keeps the XAML
            // default.
            switch (GridDetalheConfirmacaoTorasPatio.OrdemCor)
            {
                case 0: painelGeral.Background = Resources["FundoAzul"] as LinearGradientBrush; break;
                case 1: painelGeral.Background = Resources["FundoVerde"] as LinearGradientBrush; break;
                case 2: painelGeral.Background = Resources["FundoVermelho"] as LinearGradientBrush; break;
                case 3: painelGeral.Background = Resources["FundoLaranja"] as LinearGradientBrush; break;
            }

            // With no items the total boxes are left as they are.
            if (ItensConfirmacao.Any()) { atualizaTotaisConfirmacao(); }

            numeroToraTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled keeps Escape from reaching the controls before the dialog
            // closes.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Only direct children of painelGeral are checked for binding validation errors.
            if (painelGeral.Children.Cast<UIElement>().Any(System.Windows.Controls.Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.", CorFundo.Erro);
                numeroToraTextBox.Focus();
            }
            else
            {
                // When focus left the box, numeroTora_LostFocus rewrote its text as an integer, so
                // unparseable input arrives here as 0 and is rejected below.
                var numeroTora = int.Parse(numeroToraTextBox.Text);

                // Accepts 1 to 999999999; a typed minus sign was already turned into a space by
                // LostFocus.
                if (numeroTora == 0 || numeroTora > 999999999)
                {
                    MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Invalido);
                    numeroToraTextBox.Focus();
                }
                else if (toraNoPatio(numeroTora))
                {
                    // Reloaded from the caller's Contexto rather than the separate context used in
                    // toraNoPatio, so the link and confirmation code set below are made on an
                    // entity tracked by the caller's context.
                    var tora = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                    ItemConfirmacaoTora.dalvatec_cadastro_tora = tora;
                    // Marks the log as belonging to the current confirmation.
                    tora.codi_confirmacao_tora_patio = (ConfirmacaoAtual as dalvatec_confirmacao_tora_patio)
                        .codi_confirmacao_tora_patio;

                    // Notifies the owner with null sender and args; the owner reads
                    // ItemConfirmacaoTora.
                    SelecaoSucesso.Invoke(null, null); Close();
                }
                else { numeroToraTextBox.Focus(); }
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Checks through its own new context, so nothing loaded here is tracked by Contexto.
        /// Returns false with a message for an unknown number, a status other than P, or a yard
        /// that differs from the current confirmation's; on success it fills the preview boxes and
        /// species combo from the log.
        /// </summary>
        private bool toraNoPatio(int numeroTora)
        {
            var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            if (contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                var tora = contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                // Only status P passes; M, N and B get specific messages and any other status gets
                // the generic one.
                if (tora.stat_tora != "P")
                {
                    if (tora.stat_tora == "M") MensagemAlerta.Exibe("Opa ! Esta Tora AINDA está 'no Mato' !", CorFundo.Invalido);
                    if (tora.stat_tora == "N") MensagemAlerta.Exibe("Opa ! Esta Tora AINDA está em 'Trânsito' !", CorFundo.Invalido);
                    if (tora.stat_tora == "B") MensagemAlerta.Exibe("Opa ! Esta Tora JÁ FOI 'Baixada' !", CorFundo.Invalido);
                    if (!"MNB".Contains(tora.stat_tora)) MensagemAlerta.Exibe("Opa ! Esta Tora NÃO ESTÁ 'no Pátio' !", CorFundo.Invalido);
                    return false;
                }

                if (tora.codi_patio_estoque_tora !=
                    (ConfirmacaoAtual as dalvatec_confirmacao_tora_patio).codi_patio_estoque_tora)
                {
                    MensagemAlerta.Exibe("Opa ! Esta Tora NÃO ESTÁ 'no Pátio' informado.", CorFundo.Invalido);
                    return false;
                }

                numeroArvoreTextBox.Text = tora.nume_arvore;
                alturaToraTextBox.Text = tora.altu_tora_metro.ToString();
                larguraToraTextBox.Text = tora.larg_tora_metro.ToString();
                comprimentoToraTextBox.Text = tora.comp_tora_metro.ToString();
                raioToraTextBox.Text = tora.raio_tora_metro.ToString();
                mCubAritTextBox.Text = tora.metr_cubico_aritmetico.ToString();
                mCubGeomTextBox.Text = tora.metr_cubico_geometrico.ToString();
                especieMadeiraBrutaComboBox.SelectedValue = tora.codi_especie_madeira;

                return true;
            }

            MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada !", CorFundo.Invalido);

            return false;
        }

        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            // Dots become commas and minus signs spaces before integer parsing: "-42" becomes "
            // 42" and yields 42, while "12.5" becomes "12,5", fails and yields 0.
            int.TryParse(numeroToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var number);
            numeroToraTextBox.Text = number.ToString();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
        }

        /// <summary>
        /// Enter only previews: toraNoPatio fills the fields, but nothing is linked and the dialog
        /// stays open until the button is clicked.
        /// </summary>
        private void confirmaButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var numeroTora = int.Parse(numeroToraTextBox.Text);
                if (numeroTora == 0 || numeroTora > 999999999)
                {
                    MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Invalido);
                    numeroToraTextBox.Focus();
                }
                else if (!toraNoPatio(numeroTora)) numeroToraTextBox.Focus();
            }
        }
    }
}
