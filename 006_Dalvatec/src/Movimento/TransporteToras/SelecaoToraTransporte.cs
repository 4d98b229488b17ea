/*
 * A WPF dialog that picks a log by number for the logged-in company and adds it to the current
 * transport load. The owner window is dimmed while the dialog is open, and running totals for the
 * items already on the load are shown. Typing a number and pressing Enter, or confirming, calls
 * toraNoMato. That method accepts only logs with status "M" and fills the read-only fields from
 * the record. On confirm, the log record is linked to the transport, its status is set to "N",
 * SelecaoSucesso is raised and the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.TransporteToras
{
    public partial class SelecaoToraTransporte
    {
        /// <summary>
        /// Serves as the DataContext. On confirm it gets the chosen log record.
        /// </summary>
        public dalvatec_transporte_tora_item ItemTransporteTora { get; set; }
        /// <summary>
        /// Raised with null sender and null args after the log record has been changed, just before
        /// the dialog closes.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        public event EventHandler SolicitaValidacao;
        public bool ItemValido = true;
        private List<dalvatec_transporte_tora_item> ItensTransporte;
        private object TransporteAtual;
        private DalvatecEntidades Contexto;

        /// <summary>
        /// Dims the owner window while this dialog is open. entradaAtual is expected to be a
        /// dalvatec_transporte_tora, because confirmation reads its lot and load codes.
        /// </summary>
        public SelecaoToraTransporte(Window owner, List<dalvatec_transporte_tora_item> itensTransporte, object entradaAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;

            ItensTransporte = itensTransporte;
            TransporteAtual = entradaAtual as dalvatec_transporte_tora;
            Contexto = contexto; 
            
            
            // The DataContext is set before InitializeComponent, so XAML bindings resolve against
            // this new item from the first layout.
            ItemTransporteTora = new dalvatec_transporte_tora_item();
            DataContext = ItemTransporteTora;
            InitializeComponent();

            // The environmental panel stays visible only when the company parameter is exactly
            // "S". Any other value hides it.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) != "S")
                controleAmbientalStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Each volume is rounded to four decimals before it is added, so the totals match the
        /// per-log figures. For example, 1.23456 + 2.00004 becomes 1.2346 + 2.0000 = 3.2346.
        /// </summary>
        private void atualizaTotaisTransporte()
        {
            int totalToras = ItensTransporte.Count();
            decimal mCubAritTotal = 0;
            decimal mCubGeomTotal = 0;

            foreach (dalvatec_transporte_tora_item item in ItensTransporte.ToList())
            {
                mCubAritTotal += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                mCubGeomTotal += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
            }

            totalToraTextBox.Text = $"{totalToras:n0}";
            totalMCubAritTextBox.Text = $"{mCubAritTotal:n4}";
            totalMCubGeomTextBox.Text = $"{mCubGeomTotal:n4}";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // With an empty list the totals are not computed, and the text boxes keep their XAML
            // contents.
            if (ItensTransporte.Any())
                atualizaTotaisTransporte();

            numeroToraTextBox.Focus();
        }

        /// <summary>
        /// Restores the owner's opacity whenever this dialog loses activation, and that includes
        /// closing it.
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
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
            int numeroTora;

            // Only the direct children of painelGeral are checked for validation errors.
            if (painelGeral.Children.Cast<UIElement>().Any(Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.", CorFundo.Amarelo);
                cortadorExtracaoComboBox.Focus();

                return;
            }

            // Relies on numeroTora_LostFocus having already rewritten the text as a plain integer.
            numeroTora = int.Parse(numeroToraTextBox.Text);

            #region Verifica se a tora está no MATO

            // The accepted range is 1 to 999999999. Zero is also what a failed parse in
            // numeroTora_LostFocus leaves behind.
            if ((numeroTora == 0) || (numeroTora > 999999999))
            {
                MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                numeroToraTextBox.Focus();

                return;
            }

            if (!toraNoMato(numeroTora))
            {
                numeroToraTextBox.Focus();
                return;
            }

            // toraNoMato has just confirmed a record of this company exists, so First does not
            // throw here. It picks the same match that toraNoMato checked.
            dalvatec_cadastro_tora entrada = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

            // A log from another extraction site can still be added if the user agrees. Answering
            // No returns with nothing changed, and the dialog stays open.
            if (entrada.codi_mato_extracao != (TransporteAtual as dalvatec_transporte_tora).codi_mato_extracao)
            {
                if (MensagemAlerta.Pergunta($"Opa ! Essa Tora foi Cortada/Extraída no MATO {entrada.dalvatec_mato_extracao.nome_mato_extracao}\nPosso colocá-la nessa carga ?") == BotaoSelecao.Nao)
                    return;
            }
            #endregion

            // These changes are made on entities tracked by Contexto. Nothing here saves them.
            ItemTransporteTora.dalvatec_cadastro_tora = entrada;
            entrada.codi_transporte_tora = (TransporteAtual as dalvatec_transporte_tora).codi_transporte_tora;
            entrada.stat_tora = "N";
            SelecaoSucesso(null, null);
            Close();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Runs Any and then First with the same company-scoped predicate. Only status "M" is
        /// accepted. P, N and B each get their own message, and any other status gets the generic
        /// "not in the forest" message. On success the display fields and combo boxes are filled
        /// from the record as a side effect.
        /// </summary>
        private bool toraNoMato(int numeroTora)
        {
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                dalvatec_cadastro_tora entrada = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                if (entrada.stat_tora != "M")
                {
                    if (entrada.stat_tora == "P")
                        MensagemAlerta.Exibe("Opa ! Esta Tora Já está 'no Pátio' !", CorFundo.Vermelho);
                    if (entrada.stat_tora == "N")
                        MensagemAlerta.Exibe("Opa ! Esta Tora Já está em 'Trânsito' !", CorFundo.Vermelho);
                    if (entrada.stat_tora == "B")
                        MensagemAlerta.Exibe("Opa ! Esta Tora Já está 'Baixada' !", CorFundo.Vermelho);
                    if (!"PBN".Contains(entrada.stat_tora))
                        MensagemAlerta.Exibe("Opa ! Esta Tora NÃO ESTÁ 'no MATO' !", CorFundo.Vermelho);

                    return false;
                }

                numeroArvoreTextBox.Text = entrada.nume_arvore;
                alturaToraTextBox.Text = entrada.altu_tora_metro.ToString();
                larguraToraTextBox.Text = entrada.larg_tora_metro.ToString();
                comprimentoToraTextBox.Text = entrada.comp_tora_metro.ToString();
                raioToraTextBox.Text = entrada.raio_tora_metro.ToString();
                mCubAritTextBox.Text = entrada.metr_cubico_aritmetico.ToString();
                mCubGeomTextBox.Text = entrada.metr_cubico_geometrico.ToString();

                especieMadeiraBrutaComboBox.SelectedValue = entrada.codi_especie_madeira;

                cortadorExtracaoComboBox.SelectedValue = entrada.codi_cortador_tora;
                loteExtracaoComboBox.SelectedValue = entrada.codi_lote_extracao;

                return true;
            }

            MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada na Extração !", CorFundo.Vermelho);
            return false;
        }

        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            // A failed parse leaves 0, which the range check then rejects. A '.' becomes ',',
            // which integer parsing does not accept, so "12.5" becomes "0". A '-' becomes a space,
            // and leading spaces are allowed, so "-42" becomes 42.
            Int32.TryParse(numeroToraTextBox.Text.Replace('.',',').Replace('-',' '), out var numeroT);
            numeroToraTextBox.Text = $"{numeroT}";
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            // Makes this dialog fully opaque each time it is activated.
            this.Opacity = 1; 
        }

        private void confirmaButton_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter runs the same range check and lookup as confirm, which fills the fields. It
            // does not change the record or close the dialog.
            if (e.Key == Key.Enter)
            {
                int numeroTora = int.Parse(numeroToraTextBox.Text);
                if ((numeroTora == 0) || (numeroTora > 999999999))
                {
                    MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                    numeroToraTextBox.Focus();
                    return;
                }
                if (!toraNoMato(numeroTora))
                    numeroToraTextBox.Focus();
            }
        }
    }
}
