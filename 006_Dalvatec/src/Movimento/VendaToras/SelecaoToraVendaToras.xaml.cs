/*
 * Dialog for choosing a log by its number and adding it to a log sale. The constructor dims the
 * owner window, binds a fresh sale item and hides the environmental-control panel unless the
 * company parameter is "S". Confirming checks the form and the number range, then calls
 * toraNoMato, which looks the log up in the shared context, requires status "M" and fills the
 * read-only fields. If the log's forest differs from the sale's forest, the user is asked before
 * going on. The log is then attached to the item, linked to the sale and set to status "N", and
 * SelecaoSucesso is raised before the window closes.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.VendaToras
{
    public partial class SelecaoToraVendaToras
    {
        /// <summary>
        /// Bound as DataContext; after a successful confirm it carries the chosen log, so the
        /// caller reads it from the SelecaoSucesso handler.
        /// </summary>
        public dalvatec_venda_tora_item ItemVendaTora { get; set; }

        /// <summary>
        /// Raised with null sender and args, and only after the log has been linked to the sale.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public event EventHandler SolicitaValidacao;

        public bool ItemValido = true;

        /// <summary>
        /// Items already on the sale; used only to show the running totals.
        /// </summary>
        private List<dalvatec_venda_tora_item> ItensVenda;
        private object VendaAtual;
        /// <summary>
        /// Shared entity context; the status and sale changes made on the log are tracked here, and
        /// this class never calls SaveChanges.
        /// </summary>
        private DalvatecEntidades Contexto;

        public SelecaoToraVendaToras(Window owner, List<dalvatec_venda_tora_item> itensVenda, object entradaAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            // The owner stays dimmed while the dialog is open; Window_Deactivated sets its opacity
            // back to 1.
            Owner.Opacity = 0.7;
            Owner.OpacityMask = Brushes.Black;

            ItensVenda = itensVenda;
            VendaAtual = entradaAtual as dalvatec_venda_tora;
            Contexto = contexto;
            ItemVendaTora = new dalvatec_venda_tora_item();

            DataContext = ItemVendaTora;

            InitializeComponent();

            string isControleAmbiental = 
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN);
            // Any parameter value other than exactly "S" hides the panel.
            if (isControleAmbiental != "S") { controleAmbientalStackPanel.Visibility = Visibility.Collapsed; }
            
        }

        /// <summary>
        /// Each volume is rounded to 4 places before it is added, so two logs of 0.12346 m³ total
        /// 0.2470, not 0.2469.
        /// </summary>
        private void atualizaTotaisVenda()
        {

            var rparam_ntoras = ItensVenda.Count();

            decimal rparam_mcubarit=0;
            decimal rparam_mcubgeom = 0;

            foreach (dalvatec_venda_tora_item item in ItensVenda.ToList())
            {
                rparam_mcubarit += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_aritmetico, 4);
                rparam_mcubgeom += Math.Round(item.dalvatec_cadastro_tora.metr_cubico_geometrico, 4);
            }
            
            totalToraTextBox.Text    = $"{rparam_ntoras:n0}";
            totalMCubAritTextBox.Text = $"{rparam_mcubarit:n4}";
            totalMCubGeomTextBox.Text = $"{rparam_mcubgeom:n4}";


        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // An empty sale leaves the total boxes untouched.
            if (ItensVenda.Any()) atualizaTotaisVenda();
            numeroToraTextBox.Focus();
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //saída do formulário
            if (e.Key != Key.Escape) return;

            e.Handled = true;
            Close();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //se existir algum campo em erro, então dispara o alerta e aborta a procedure
            if (painelGeral.Children.Cast<UIElement>().Any(Validation.GetHasError))
            {
                // Only direct children of painelGeral are checked for binding errors.
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.",
                    CorFundo.Vermelho);
                cortadorExtracaoComboBox.Focus();
                return;
            }

            // By now numeroTora_LostFocus has reduced the text to plain digits.
            var numeroTora = int.Parse(numeroToraTextBox.Text);

            // Zero is what an unparsable entry becomes, so it is refused together with numbers
            // above nine digits.
            if (numeroTora == 0 || numeroTora > 999999999)
            {
                MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Cinza);
                numeroToraTextBox.Focus();
                return;
            }

            // toraNoMato shows its own message on failure and fills the display fields on success.
            if (!toraNoMato(numeroTora))
            {
                numeroToraTextBox.Focus();
                return;
            }
            else
            {
                // Looked up again after toraNoMato; nume_tora is taken as unique per company, so
                // First here is the same row that check approved.
                var r_torasel = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                var r_toramato = r_torasel.codi_mato_extracao;
                // VendaAtual is set with an "as" cast in the constructor, so anything other than a
                // dalvatec_venda_tora passed as entradaAtual gives null here.
                var r_catuaisecorteesso = (VendaAtual as dalvatec_venda_tora).codi_mato_extracao;

                // A log cut in another forest can still be added, but only after the user answers
                // yes.
                if (r_toramato != r_catuaisecorteesso) {
                    if (MensagemAlerta.Pergunta("Opa ! Essa Tora foi Cortada/Extraída no MATO " + r_torasel.dalvatec_mato_extracao.nome_mato_extracao + "\nPosso colocá-la nessa carga ?") == BotaoSelecao.Nao)
                        return;
                }
                
                ItemVendaTora.dalvatec_cadastro_tora = r_torasel;
                r_torasel.codi_venda_tora = (VendaAtual as dalvatec_venda_tora).codi_venda_tora;
                // Status "N" makes toraNoMato refuse this log as already in transit if it is
                // picked again.
                r_torasel.stat_tora = "N";

                SelecaoSucesso.Invoke(null, null);
                Close();
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
   
        /// <summary>
        /// Returns true only for a log of this company with status "M"; every other case shows a
        /// message and returns false.
        /// </summary>
        private bool toraNoMato(int numeroTora)
        {
            var rcad_tora= Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            if (rcad_tora)
            {
                var r_torasel = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                if (r_torasel.stat_tora != "M")
                {
                    // Each known status gets its own message before returning false.
                    if (r_torasel.stat_tora == "P") MensagemAlerta.Exibe("Opa ! Esta Tora Já está 'no Pátio' !", CorFundo.Cinza);
                    if (r_torasel.stat_tora == "N") MensagemAlerta.Exibe("Opa ! Esta Tora Já está em 'Trânsito' !", CorFundo.Cinza);
                    if (r_torasel.stat_tora == "B") MensagemAlerta.Exibe("Opa ! Esta Tora Já está 'Baixada' !", CorFundo.Cinza);
                    // Any status outside "P", "B" and "N" falls to the generic not-in-the-forest
                    // message.
                    if (!("PBN".Contains(r_torasel.stat_tora))) MensagemAlerta.Exibe("Opa ! Esta Tora NÃO ESTÁ 'no MATO' !", CorFundo.Cinza);    
               
                    return false;
                }
                else
                {
                    // Filling these fields lets the user see the log before it is committed;
                    // nothing is linked to the sale here.
                    numeroArvoreTextBox.Text = r_torasel.nume_arvore;
                    alturaToraTextBox.Text = r_torasel.altu_tora_metro.ToString();
                    larguraToraTextBox.Text = r_torasel.larg_tora_metro.ToString();
                    comprimentoToraTextBox.Text = r_torasel.comp_tora_metro.ToString();
                    raioToraTextBox.Text = r_torasel.raio_tora_metro.ToString();
                    mCubAritTextBox.Text = r_torasel.metr_cubico_aritmetico.ToString();
                    mCubGeomTextBox.Text = r_torasel.metr_cubico_geometrico.ToString();

                    // The combos are set by key, so they show the log's species, cutter and lot if
                    // those keys are among their items.
                    especieMadeiraBrutaComboBox.SelectedValue = r_torasel.codi_especie_madeira;
                    cortadorExtracaoComboBox.SelectedValue = r_torasel.codi_cortador_tora;
                    loteExtracaoComboBox.SelectedValue = r_torasel.codi_lote_extracao;

                    return true;
                }

            }
            else
            {
                MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada na Extração !", CorFundo.Cinza);    
                return false;
            }

        }

        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            //aqui é formatado o campo numero da ua diretamente, tirando pontos, traços e virgulas inseridas
            //por acidente ou automaticamente por algum coletor, dessa forma, mantemos o padrao do banco de dados

            int.TryParse(numeroToraTextBox.Text.Replace(".", "").Replace("-", "").Replace(",", ""), out int numeroTora);
            // "12.345-6" becomes "123456"; text that still fails to parse becomes "0", which
            // confirm then refuses.
            numeroToraTextBox.Text = numeroTora.ToString();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Only this dialog's opacity is reset here; the owner is handled on deactivation.
            this.Opacity = 1;
        }

        /// <summary>
        /// Enter on the confirm button runs the range check and the lookup preview only, without
        /// linking the log or closing.
        /// </summary>
        private void confirmaButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var r_numerotora = int.Parse(numeroToraTextBox.Text);

                if (r_numerotora == 0 || r_numerotora > 999999999)
                {
                    MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Cinza);            
                    numeroToraTextBox.Focus();
                } else
                { if (!toraNoMato(r_numerotora)) numeroToraTextBox.Focus(); }
            }
        }
    }
}
