/*
 * Report-selection window for almoxarifado sales. The window opens with the period and buyer held
 * in the static SelecaoFiltroVendasAlmoxarifado state. On generate (button or F9), it checks the
 * selection, buyer and dates. It then loads the current almoxarifado's sales in the period and
 * flattens each sale's items into ItemVendasAlmoxarifado rows. It gives these rows to the report
 * with a title parameter that describes the filter. A loading image stays visible from the start
 * of the query until the report object has been built, or until an empty result has been reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;


using Titanium;
using Titanium.Controles;
using Titanium.Movimento;

using Titanium.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;


namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindow.xam
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound to the list box. The only entry sits at index 0, which the selection handler and
        /// the constructor both rely on.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Vendas do Almoxarifado", "Lista os Lançamentos de Vendas eventuais de Peças do Almoxarifado.",
                new VendaAlmoxarifado()));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();

            // The period and buyer come from SelecaoFiltroVendasAlmoxarifado, so the window opens
            // with whatever filter is currently held there.
            dataInicialTextBox.Text = SelecaoFiltroVendasAlmoxarifado.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroVendasAlmoxarifado.DataFinalAtual.ToShortDateString();

            clienteComboBox.ItemsSource = SelecaoFiltroVendasAlmoxarifado.ListaCompradoresAtual;
            clienteComboBox.SelectedValue = SelecaoFiltroVendasAlmoxarifado.CompradorAtual;
        }

        /// <summary>
        /// Runs on every activation, so focus moves to the start date and replaces the list-box
        /// focus set in the constructor.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int numeroRelatorio = selecaoRelatorioListBox.SelectedIndex;

            // Selecting the first report resets both date boxes from the shared filter, which
            // discards any dates the user typed.
            if (numeroRelatorio == 0)
            {
                periodoStackPanel.Visibility = Visibility.Visible;
                dataInicialTextBox.Text = SelecaoFiltroVendasAlmoxarifado.DataInicialAtual.ToShortDateString();
                dataFinalTextBox.Text = SelecaoFiltroVendasAlmoxarifado.DataFinalAtual.ToShortDateString();
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorioBase == null) return;
            
        {
            relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var relatorio = relatorioBase.ClasseRelatorio;

            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                                     CorFundo.vermelho);
                selecaoRelatorioListBox.Focus();
                return;
            }

            if (clienteComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cliente/Destinatário NÃO foi selecionado corretamente.",
                                     CorFundo.vermelho);
                clienteComboBox.Focus();
                return;
            }

            relatorioBase.Parametros.Clear();

            // A combo with no selected index maps to 0, and 0 means "all buyers" both in the query
            // and in the title. Otherwise the selected value is parsed as the relacionamento code,
            // so "15" keeps only sales with codi_relacionamento 15.
            int clienteSelecionado = (clienteComboBox.SelectedIndex < 0) ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

            DateTime dataInicial, dataFinal;

            // Both dates are parsed with the current culture, the same format that
            // ToShortDateString uses to fill the boxes. Either parse failing stops the report.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido",
                                     CorFundo.vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates are allowed and select a single day.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final",
                                     CorFundo.vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var fonteSumarizada = new List<ItemVendasAlmoxarifado>();

            // Both ends of the period are inclusive, and the almoxarifado always comes from the
            // shared filter rather than from this window.
            var listaRegistros = ListaVendasAlmoxarifado.Contexto.frota_venda_almoxarifado.Where(p =>

                                            p.codi_almoxarifado == SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual 
                                            &&
                                            p.data_venda_almoxarifado >= dataInicial 
                                            && 
                                            p.data_venda_almoxarifado <= dataFinal
                                            &&
                                            (clienteSelecionado == 0 || p.codi_relacionamento == clienteSelecionado)).ToList();

            // Flattens parent and child records: two sales with three and one items produce four
            // rows, each carrying its sale's header values.
            foreach (var registroPai in listaRegistros)
            {
                var listaRegistroItem = registroPai.frota_venda_almoxarifado_item.ToList();

                foreach (var registroFilho in listaRegistroItem)
                {
                    ItemVendasAlmoxarifado novoItemSumarizado = new ItemVendasAlmoxarifado();
                       
                    // A sale without a relacionamento gives a null recipient name instead of
                    // stopping the loop.
                    novoItemSumarizado.nomeDestinatario = registroPai.geral_relacionamento?.nome_razao_social;
                    novoItemSumarizado.observacaoLancamento = registroPai.obse_venda_almoxarifado;
                    novoItemSumarizado.numeroDocumento = registroPai.nume_documento;
                    novoItemSumarizado.valorTotalVenda = registroPai.valo_venda_almoxarifado.Value;
                    novoItemSumarizado.codigoLancamento = registroPai.codi_venda_almoxarifado;
                    novoItemSumarizado.dataLancamento = registroPai.data_venda_almoxarifado.Value;
                    novoItemSumarizado.quantidadePeca = registroFilho.qtde_peca.Value;
                    novoItemSumarizado.custoUnitario = registroFilho.cust_unitario.Value;
                    novoItemSumarizado.custoTotal = registroFilho.cust_total.Value;
                    novoItemSumarizado.valorUnitario = registroFilho.valo_unitario.Value;
                    novoItemSumarizado.valorTotalPeca = registroFilho.valo_total.Value;
                    novoItemSumarizado.nomePecaReposicao = registroFilho.frota_peca_reposicao.nome_peca_reposicao;

                     fonteSumarizada.Add(novoItemSumarizado);
                }
            }

            // With no rows the report is not built. The loading image is hidden first because this
            // path returns early.
            if (!fonteSumarizada.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                                        CorFundo.vermelho);
                return;
            }

            // The flattened list becomes the report's local data source, in place of a query of
            // the report's own.
            relatorioBase.FonteDeDadosLocal = true;
            relatorio.SetDataSource(fonteSumarizada);
            relatorioBase.Parametros.Clear();

            string titulo = "Almoxarifado: " +
                            ListaVendasAlmoxarifado.Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual).
                                nome_almoxarifado;

            titulo += "  -  Periodo: " + dataInicial.ToShortDateString();
            // The end date is added only when it differs from the start, so a one-day period shows
            // a single date.
            titulo += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

            titulo += clienteSelecionado == 0 ? "\nCliente: TODOS" : 

                                            "\nCliente:" + clienteComboBox.Text;

            // The complete filter description reaches the report as the "tituloFiltro" parameter.
            relatorioBase.DefineParametro("tituloFiltro", titulo);


            new Report(relatorioBase, true, false);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }
    }

    /// <summary>
    /// Escape closes the window and F9 runs the generate handler. Passing null arguments works
    /// because that handler reads neither sender nor e.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                gerarRelatorioButton_Click(null, null);
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Enter on the report list is consumed and turned into a simulated Tab, so focus moves on
        /// to the next field and the list box does not handle the key itself.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
