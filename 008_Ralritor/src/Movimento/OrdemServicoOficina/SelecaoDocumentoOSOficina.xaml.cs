/*
 * Lets the user pick a document from a list and prints it for the order and context given to the
 * constructor. Double-click, the confirm button and Enter all run ExecutaAcao, which switches on
 * the Name of the selected list item. Escape, F9, the close button, and Enter while the close
 * button has focus only close the window. Focus events on the close button keep a flag that the
 * key handler reads to choose between confirming and closing. The order and context are public
 * fields read at print time, so replacing them after construction changes what is printed.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Movimento.OrdemServicoOficina.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    /// <summary>
    /// Janela que permite ao operador escolher o documento da ordem de serviço a imprimir.
    /// Ao confirmar (duplo-clique, Enter ou botão), imprime o documento correspondente.
    /// </summary>
    public partial class SelecaoDocumentoOSOficina : Window
    {
        /// <summary>Cabeçalho da OS de oficina que será impressa.</summary>
        public ralritor_o_s_oficina OrdemServicoOficinaAtual;

        /// <summary>Contexto usado na geração do ticket.</summary>
        public RalritorEntidades Contexto;

        // ---------------------------------------------------------
        // Estado interno
        // ---------------------------------------------------------

        /// <summary>Indica se o foco está no botão Fechar (para tratar ENTER corretamente).</summary>
        private bool BotaoEscSelecionado;

        /// <summary>
        /// Stores the order and context first; neither is used until a print is requested.
        /// </summary>
        public SelecaoDocumentoOSOficina(
            ralritor_o_s_oficina ordemServicoAtual,
            RalritorEntidades contexto)
        {
            OrdemServicoOficinaAtual = ordemServicoAtual;
            Contexto = contexto;

            // This must run before the focus call that follows, because the list box and its items
            // exist only after the XAML is loaded. That call also needs the first entry to be a
            // ListBoxItem, otherwise the as cast yields null.
            InitializeComponent();

            // Foco sempre começa no primeiro item da lista (Espelho)
            (tipoOperacaoVendaOrcamentoListBox.Items[0] as ListBoxItem).Focus();
        }

        // ---------------------------------------------------------
        // Eventos de janela e navegação
        // ---------------------------------------------------------

        
        #region Worker

        private void fecharButton_OnClick(object sender, RoutedEventArgs e) => Close();

        /// <summary>
        /// Acts on whichever item is selected at the moment of the double-click, exactly like Enter
        /// and the confirm button.
        /// </summary>
        private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExecutaAcao();
        }

        /// <summary>
        /// Executa a impressão do documento selecionado.
        /// </summary>
        private void ExecutaAcao()
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // The case is chosen by the item's XAML Name, so renaming an item in the XAML changes
            // which case matches. A ListBoxItem must be selected here, because otherwise the as
            // cast yields null and reading Name throws NullReferenceException.
            string itemSelecionado = (tipoOperacaoVendaOrcamentoListBox.SelectedItem as ListBoxItem).Name;

            switch (itemSelecionado)
            {
                // -------------------------------------------------------
                case "espelhoListBoxItem":
                    // Espelho de Ordem de Serviço via Crystal Reports
                    int formatoTicket = Login.PontoDeAcesso.layo_ticket ?? 0;

                    // The ?? above turns a null layo_ticket into 0, so an access point without a
                    // layout takes the report path. A value of 1 takes the ticket generator, and
                    // any other value prints nothing.
                    if (formatoTicket == 0)
                    {
                        RelatorioBase relatorio =
                            new RelatorioBase("Espelho de Ordem de Serviço", "",
                                new EspelhoOsOficina(), false)
                            {
                                FonteDeDadosLocal = true
                            };

                        // The first table takes a collection, so the single ticket built from the
                        // current order is wrapped in a one-element list. The second table gets
                        // that same ticket's item list, so header and lines come from one object.
                        List<TicketOrdemServicoOficina> dados = new List<TicketOrdemServicoOficina>
                        {
                            new TicketOrdemServicoOficina(OrdemServicoOficinaAtual, "")
                        };

                        // Tables are addressed by position: index 0 takes the header list and
                        // index 1 the items, so the order of tables inside the report must match.
                        relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(dados);
                        relatorio.ClasseRelatorio.Database.Tables[1]
                            .SetDataSource(dados[0].EspelhoOrdemServicoOficinaItemLista);

                        string titulo = "Ordem de Serviço";
                        // The title keeps its default unless the parameter returns exactly "S".
                        // Any other value, including lowercase "s" or null, leaves "Ordem de
                        // Serviço".
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                Ralritor.Parametros
                                    .E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S")
                            titulo = "Controle Interno";

                        relatorio.DefineParametro("tituloOrdemServico", titulo);
                        // The footer text is passed through unchanged from the company parameter.
                        relatorio.DefineParametro("msgRodape",
                            GerenciadorParametros.ObterParametro(
                                Login.EmpresaRegistrada,
                                Ralritor.Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));

                        // The new Report object is not assigned anywhere; everything it needs goes
                        // through its constructor arguments.
                        new Report(relatorio, true, false, "", false, "", 1);
                    }
                    else if (formatoTicket == 1)
                    {
                        GeradorTicketOrdemServicoOficina geradorTicketOS =
                            new GeradorTicketOrdemServicoOficina(OrdemServicoOficinaAtual, Contexto);
                        // This path skips the report setup above entirely and hands the order and
                        // context to the generator.
                        geradorTicketOS.ImprimeTicket(1);
                    }
                    break;

                // -------------------------------------------------------
                case "ticketListBoxItem":
                    break;
            }

            // Hiding the image here ends the bracket opened at the start of the method, after
            // whichever branch ran.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        #region Aparencia da tela

        /// <summary>
        /// GerenciadorMemoria.LimpaLixo runs when the window loads and again each time it is
        /// deactivated.
        /// </summary>
        private void SelecaoDocumentoOSOficina_OnLoaded(object sender, RoutedEventArgs e)
            => GerenciadorMemoria.LimpaLixo();

        /// <summary>
        /// Trata F9 / ESC (fecha sem ação) e ENTER (confirma ou fecha,
        /// conforme o botão em foco).
        /// </summary>
        private void SelecaoDocumentoOSOficina_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled in this preview handler stops the key before the focused control
            // sees it. Escape, F9 and Enter are therefore handled once here, not also by the list
            // box or a focused button.
            if (e.Key == Key.Escape || e.Key == Key.F9)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // The flag is true only between the close button's GotFocus and LostFocus, so
                // Enter confirms from the list or the confirm button but closes while the close
                // button has focus.
                if (BotaoEscSelecionado)
                    Close();           // Enter com foco no botão Fechar = fecha
                else
                    ExecutaAcao();     // Enter normal = confirma impressão
            }
        }

        /// <summary>
        /// Each activation sets full opacity again, undoing any lower opacity set on the window
        /// before.
        /// </summary>
        private void SelecaoDocumentoOSOficina_OnActivated(object sender, EventArgs e)
            => Opacity = 1;

        private void SelecaoDocumentoOSOficina_OnDeactivated(object sender, EventArgs e)
            => GerenciadorMemoria.LimpaLixo();

        #endregion
        #endregion

        // ---------------------------------------------------------
        // Botão Confirmar na toolbar (mouse)
        // ---------------------------------------------------------

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e) => ExecutaAcao();

        // ---------------------------------------------------------
        // Controle de foco para Enter/Esc
        // ---------------------------------------------------------

        private void fecharButton_GotFocus(object sender, RoutedEventArgs e)  => BotaoEscSelecionado = true;
        /// <summary>
        /// The flag starts false and is cleared when the close button loses focus, so moving focus
        /// away by Tab or mouse makes Enter confirm again.
        /// </summary>
        private void fecharButton_LostFocus(object sender, RoutedEventArgs e) => BotaoEscSelecionado = false;
    }
}
