/*
 * Lets the user choose which document to produce for the current pre-sale, then builds it.
 * Choosing a list entry and confirming it by double-click, the confirm button or Enter runs
 * ExecutaAcao. ExecutaAcao switches on that entry's control name to fill and show a report or
 * print a ticket. Escape and F9 close the window. Enter also closes it while the close button has
 * focus, a state kept in BotaoEscSelecionado by that button's focus handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Movimento.PreVenda.Relatorios;
using Titanium.Controles;

namespace Ralritor.Movimento.PreVenda
{
    /// <summary>
    /// Interaction logic for SelecaoDocumentoPreVenda.xaml
    /// </summary>
    public partial class SelecaoDocumentoPreVenda
    {
        /// <summary>
        /// The pre-sale whose header and items feed every document built here.
        /// </summary>
        public ralritor_prevenda PreVendaAtual;
        public RalritorEntidades Contexto;

        /// <summary>
        /// True only while the close button has focus, so that Enter closes the window instead of
        /// running the selected action.
        /// </summary>
        private bool BotaoEscSelecionado;
        public SelecaoDocumentoPreVenda(ralritor_prevenda preVendaAtual, RalritorEntidades contexto)
        {
            this.PreVendaAtual = preVendaAtual;
            this.Contexto = contexto;
            // Must run before the first list entry is focused below, because the list items only
            // exist once the XAML has been loaded.
            InitializeComponent();
            (this.tipoOperacaoVendaOrcamentoListBox.Items[0] as System.Windows.Controls.ListBoxItem).Focus();
            
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.ExecutaAcao();
        }

        private void ExecutaAcao()
        {
            this.carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            // Keys on the selected ListBoxItem's Name. With nothing selected, the ?. yields null
            // and no case matches, so only the loading image is shown and then hidden.
            switch ((this.tipoOperacaoVendaOrcamentoListBox.SelectedItem as System.Windows.Controls.ListBoxItem)?.Name)
            {
                case "espelhoListBoxItem":
                    // A null ticket layout on the access point counts as 0. Layout 0 builds the
                    // report-based mirror, 1 prints the ticket, and any other value produces
                    // nothing.
                    var layoutTicket = Titanium.Login.PontoDeAcesso.layo_ticket ?? 0;
                    if (layoutTicket == 0)
                    {
                        Titanium.Controles.RelatorioBase relatorioEspelho = new Titanium.Controles.RelatorioBase("Espelho de Pré-Venda", "", new EspelhoPreVenda(),false){FonteDeDadosLocal=true};
                        List<TicketPreVenda> dadosCrystalVenda = new List<TicketPreVenda>{ new TicketPreVenda(PreVendaAtual) };

                        // Table 0 takes the pre-sale header as a one-element list and table 1
                        // takes its items, both from the same TicketPreVenda.
                        relatorioEspelho.ClasseRelatorio.Database.Tables[0].SetDataSource(dadosCrystalVenda);
                        relatorioEspelho.ClasseRelatorio.Database.Tables[1].SetDataSource(dadosCrystalVenda[0].EspelhoPreVendaItemLista);

                        var totalItens = PreVendaAtual.ralritor_prevenda_item.Count;
                        // Items with no quantity count as zero, so quantities 2, null and 1.5 sum
                        // to 3.5.
                        var totalUnidades = PreVendaAtual.ralritor_prevenda_item.Sum(p => p.qtde_produto ?? 0);
                        var descUnidadeEspelho = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
                        // Falls back to "Unidades" when the company parameter is missing or empty.
                        if (string.IsNullOrEmpty(descUnidadeEspelho)) descUnidadeEspelho = "Unidades";

                        relatorioEspelho.DefineParametro("totalItens", totalItens.ToString());
                        relatorioEspelho.DefineParametro("totalUnidades", Titanium.Utilitarios.TrataString.FormataDecimais(totalUnidades, 9, 9));
                        relatorioEspelho.DefineParametro("descUnidade", descUnidadeEspelho);
                        relatorioEspelho.DefineParametro("UtilizaReferencia", GridDetalhePreVenda.UtilizaBuscaPorReferencia);
                        relatorioEspelho.DefineParametro("msgRodape", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
                        // Only the exact value "S" hides the maker's brand; any other value,
                        // including null, leaves it shown.
                        relatorioEspelho.DefineParametro("OcultaMarcaFabricante", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_OCULTA_MARCA_FABRICANTE_NO_ESPELHO_DE_VENDA_E_PREVENDA_SN) == "S");
                        new Report(relatorioEspelho, true,false,"",false,"",1);
                    }
                    else if (layoutTicket == 1)
                    {
                        //Ticket Ralritor
                        GeradorTicketPreVenda geradorTicket = new GeradorTicketPreVenda(PreVendaAtual, this.Contexto);
                        geradorTicket.ImprimeTicket(1);
                    }
                    break;
                case "ordemDeEntregaListBoxItem":
                    Titanium.Controles.RelatorioBase relatorioOrdemEntregaPreVenda = new Titanium.Controles.RelatorioBase("Ordem de Entrada de Pré-Venda", "", new OrdemDeEntregaPreVenda(), false) { FonteDeDadosLocal = true };
                    List<TicketPreVenda> dadosCrystalOeV = new List<TicketPreVenda> { new TicketPreVenda(PreVendaAtual) };

                    relatorioOrdemEntregaPreVenda.ClasseRelatorio.Database.Tables[0].SetDataSource(dadosCrystalOeV);
                    // Fed the same way as the mirror, but this report receives only the footer
                    // message parameter.
                    relatorioOrdemEntregaPreVenda.ClasseRelatorio.Database.Tables[1].SetDataSource(dadosCrystalOeV[0].EspelhoPreVendaItemLista);

                    relatorioOrdemEntregaPreVenda.DefineParametro("msgRodape", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada,
                        Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));


                    new Titanium.Controles.Report(relatorioOrdemEntregaPreVenda, true, false, "", false, "", 1);
                    
                    break;
            }
            // Hidden again after either case finishes, or right away when no case matches.
            this.carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void SelecaoDocumentoPreVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            Titanium.Utilitarios.GerenciadorMemoria.LimpaLixo();
        }

        private void SelecaoDocumentoPreVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Handled is set so the key goes no further once the window has acted on it.
            if (e.Key == Key.Escape || e.Key == Key.F9)
            {
                e.Handled = true;
                this.Close();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter on the focused close button closes the window, as a click on it would,
                // instead of running the list action.
                if (this.BotaoEscSelecionado)
                    this.Close();
                else
                {
                    this.ExecutaAcao();
                }
            }
        }

        private void SelecaoDocumentoPreVenda_OnActivated(object sender, EventArgs e)
        {
            this.Opacity = 1;
        }

        private void SelecaoDocumentoPreVenda_OnDeactivated(object sender, EventArgs e)
        {
            Titanium.Utilitarios.GerenciadorMemoria.LimpaLixo();
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.ExecutaAcao();
        }

        private void fecharButton_GotFocus(object sender, RoutedEventArgs e)
        {
            // Read by the Enter handling in the preview key handler.
            this.BotaoEscSelecionado = true;
        }

        private void fecharButton_LostFocus(object sender, RoutedEventArgs e)
        {
            this.BotaoEscSelecionado = false;
        }
    }
}
