/*
 * Lets the user pick which document to print for one budget, either a printable mirror report or a
 * ticket, from a list box. The choice runs on double-click, on the confirm button or on Enter. The
 * constructor stores the budget and entity context that ExecutaAcao later hands to the report or
 * the ticket generator. Focus events on the close button keep a flag that tells the key handler
 * whether Enter should close the window instead of printing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Interop;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using MessageBox = System.Windows.MessageBox;

namespace Ralritor.Movimento.Orcamento
{
    /// <summary>
    /// Interação lógica para SelecaoDocumentoOrcamento.xaml
    /// </summary>
    public partial class SelecaoDocumentoOrcamento : Window
    {
        /// <summary>
        /// Budget whose document is printed; both branches of ExecutaAcao read it.
        /// </summary>
        public ralritor_orcamento OrcamentoAtual;

        /// <summary>
        /// Entity context passed to the ticket generator together with the budget.
        /// </summary>
        public RalritorEntidades Contexto;

        public SelecaoDocumentoOrcamento(ralritor_orcamento orcamentoAtual, RalritorEntidades contexto)
        {
            OrcamentoAtual = orcamentoAtual;

            Contexto = contexto;

            InitializeComponent();

            // When the access point has no ticket layout (null or 0), the ticket option is taken
            // out of the list and the mirror item is selected in its place.
            if ((Login.PontoDeAcesso.layo_ticket ?? 0) == 0)
            {
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(ticketListBoxItem);
                espelhoListBoxItem.IsSelected = true;
            }

            (tipoOperacaoVendaOrcamentoListBox.Items[0] as ListBoxItem).Focus();
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExecutaAcao();
        }

        private void ExecutaAcao()
        {
            // The busy indicator stays visible while the chosen document is produced and is hidden
            // again after either branch finishes.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // The action is identified by the selected ListBoxItem's Name, which must equal one of
            // the case labels below; any other name prints nothing.
            string tipoRelatorio = (tipoOperacaoVendaOrcamentoListBox.SelectedItem as ListBoxItem).Name;

            switch (tipoRelatorio)
            {
                case "espelhoListBoxItem":

                    //CONFIGURACAO PARA EXIBIR O PRECO UNITARIO NO ORCAMENTO
                    bool ocultarPrecoUnitario = false;

                    // The unit-price question is asked only when the company parameter is "S";
                    // otherwise unit prices are always printed. Any answer other than Sim hides
                    // them.
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORCAMENTO_SEM_PRECO_UNITARIO_SN) == "S")
                        ocultarPrecoUnitario = MensagemAlerta.Pergunta("Deseja imprir o Preço Unitário dos Itens ?") != BotaoSelecao.Sim;

                    //INSTANCIA O RELATORIO COM O ARQUIVO DO ESPELHO
                    var espelho = new RelatorioBase("Espelho do Orçamento", "",
                            new Ralritor.Movimento.Orcamento.Relatorios.EspelhoDeOrcamento())
                    { FonteDeDadosLocal = true };

                    //CARREGA LISTA DO ESPELHO DO ORCAMENTO
                    var espelhoOrcamento = new System.Collections.Generic.List<Ralritor.Movimento.Orcamento.Relatorios.EspelhoOrcamento>
                    {
                        new Movimento.Orcamento.Relatorios.EspelhoOrcamento(OrcamentoAtual)
                    };

                    // Both totals stay 0 unless the service/labour parameter is "S" and the budget
                    // has no non-catalogued items. For example, items of type "S" totalling 50 and
                    // other items totalling 30 give valorServicos 50 and valorPecas 30; a null
                    // valo_total counts as 0.
                    decimal valorPecas = 0;
                    decimal valorServicos = 0;

                    //SEPARA VALOR TOTALS POR TIPO PRODUTO PARA EXIBE-LOS SEPARADAMENTE
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_SERVICO_MAO_DE_OBRA_SN) == "S"
                        && !OrcamentoAtual.ralritor_orcamento_item_nao_cad.Any())
                    {
                        valorPecas = OrcamentoAtual.ralritor_orcamento_item
                            .Where(p => p.ralritor_produto.tipo_produto != "S").Sum(q => q.valo_total ?? 0);

                        valorServicos = OrcamentoAtual.ralritor_orcamento_item
                            .Where(p => p.ralritor_produto.tipo_produto == "S").Sum(q => q.valo_total ?? 0);
                    }

                    //INFORMA ORIGEM DE DADOS DOS RELATORIO
                    espelho.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoOrcamento);
                    // Table 0 gets the single header record and table 1 gets that same record's
                    // item list, so both report tables come from one EspelhoOrcamento built from
                    // OrcamentoAtual.
                    espelho.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhoOrcamento[0].EspelhoOrcamentoItemLista);

                    //CARREGA O RODAPE PERSONALIZADO DO ESPELHO DO ORCAMENTO
                    var rodapeOrcamento = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA);

                    //CARREGA PARAMETROS DO RELATORO DO ESPELHO
                    espelho.DefineParametro("msgRodape", rodapeOrcamento);
                    espelho.DefineParametro("ocultarPrecoUnitario", ocultarPrecoUnitario);
                    espelho.DefineParametro("valorPecas", valorPecas);
                    espelho.DefineParametro("valorServicos", valorServicos);

                    //IMPRIME ESPELHO DO ORCAMENTO
                    new Report(espelho);

                    break;

                // Ticket printing is left entirely to GeradorTicketOrcamento, which receives the
                // same budget and context.
                case "ticketListBoxItem":
                    var gerador = new Relatorios.GeradorTicketOrcamento(OrcamentoAtual, Contexto);
                    gerador.ImprimeTicket();
                    break;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void SelecaoDocumentoPreVenda_OnLoaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Escape and F9 both close the window without printing; e.Handled keeps the key from
        /// reaching the focused control.
        /// </summary>
        private void SelecaoDocumentoPreVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            //APERTOY DE TECLAS
            if (e.Key == Key.Escape || e.Key == Key.F9)
            {
                e.Handled = true;
                Close();
                return;
            }

            //SELECIONA TIPO DE RELATORIO E CONFIRMA EXIBICAO
            if (e.Key == Key.Return)
            {
                e.Handled = true;

                // Enter pressed while the close button has focus closes the window, as that button
                // would, instead of printing the selected document.
                if (BotaoEscSelecionado) Close();
                else
                {
                    ExecutaAcao();
                }
                return;
            }
        }

        private void SelecaoDocumentoPreVenda_OnActivated(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        private void SelecaoDocumentoPreVenda_OnDeactivated(object sender, EventArgs e)
        {
            //LIMPA MEMORIA RAM LIVRE
            GerenciadorMemoria.LimpaLixo();
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        /// <summary>
        /// True only while the close button holds keyboard focus. Its GotFocus/LostFocus handlers
        /// keep it current, and the Enter branch of the key handler reads it.
        /// </summary>
        bool BotaoEscSelecionado = false;
        private void fecharButton_LostFocus(object sender, RoutedEventArgs e)
        {
            BotaoEscSelecionado = false;
        }

        private void fecharButton_GotFocus(object sender, RoutedEventArgs e)
        {
            BotaoEscSelecionado = true;
        }
    }
}
