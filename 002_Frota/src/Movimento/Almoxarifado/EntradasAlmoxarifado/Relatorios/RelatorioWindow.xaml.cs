/*
 * A report window for stock-room entries, with a single report, "Entradas no Almoxarifado". It
 * opens with the date range, supplier list and supplier taken from the static values in
 * SelecaoFiltroEntradasAlmoxarifado. On the generate button or F9, it checks the selected report,
 * the supplier and the dates. It then queries the entries of the current stock room from
 * ListaEntradasAlmoxarifado.Contexto and maps them to ItemEntradasAlmoxarifado rows. It builds a
 * filter caption and hands the report to Titanium.Controles.Report. Escape and the exit button
 * hide the window rather than closing it, so the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Titanium.Controles;
using static Titanium.Login;
using Key = System.Windows.Input.Key;

namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        #region .: Membros :.

        /// <summary>
        /// Reports offered in the list box; each entry holds a title, a description and the report
        /// class that receives the data.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        #endregion

        #region .: Construtor :.

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Entradas no Almoxarifado", "Lista as entradas no Almoxarifado.", new EntradaAlmoxarifado(), false));

            // The filters start from the values held in SelecaoFiltroEntradasAlmoxarifado, so the
            // window opens with that period and supplier already filled in.
            dataInicialTextBox.Text = SelecaoFiltroEntradasAlmoxarifado.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroEntradasAlmoxarifado.DataFinalAtual.ToShortDateString();
            fornecedorComboBox.ItemsSource = SelecaoFiltroEntradasAlmoxarifado.ListaFornecedoresAtual;
            fornecedorComboBox.SelectedValue = SelecaoFiltroEntradasAlmoxarifado.FornecedorAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselecting the first report lets F9 or the button work without the user choosing
            // one.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        #endregion

        #region .: Eventos Controles :.

        #region .: Janela :.

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The handler ignores sender and event args, so passing null for both is enough.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        #endregion

        #region .: Botões de Ação :.

        /// <summary>
        /// The checks run in order: report, then supplier, then period, then date order. Each
        /// failed check shows an alert and returns before the loading image is made visible.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase _relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var rel = _relatorioSelecionado?.ClasseRelatorio;
            // This is null when nothing is selected or the selected item has no report class.
            if (rel == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                return;
            }

            if (fornecedorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Fornecedor recusado !", CorFundo.Vermelho);
                fornecedorComboBox.Focus();
                return;
            }

            // A supplier value of 0 means all suppliers: the query skips the supplier test and the
            // caption leaves the supplier name out.
            int fornecedorSelecionado = int.Parse(fornecedorComboBox.SelectedValue.ToString());
            DateTime dataInicial;
            DateTime dataFinal;
            // Both dates must parse; because of short-circuiting, the final date is only parsed
            // once the initial one has succeeded.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe o Período corretamente.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates pass, giving a one-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            string almoxarifado = ListaEntradasAlmoxarifado.Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroEntradasAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;
            if (rel is EntradaAlmoxarifado)
            {
                List<ItemEntradasAlmoxarifado> listaItens = new List<ItemEntradasAlmoxarifado>();

                // Both date bounds are inclusive, and the results are materialised with ToList
                // before mapping.
                foreach (var it in ListaEntradasAlmoxarifado.Contexto.frota_entrada_peca_reposicao.Where(p => p.data_entrada >= dataInicial
                    && p.data_entrada <= dataFinal && p.codi_almoxarifado == SelecaoFiltroEntradasAlmoxarifado.AlmoxarifadoAtual
                    && (fornecedorSelecionado == 0 || fornecedorSelecionado == p.codi_relacionamento)).ToList())
                {
                    ItemEntradasAlmoxarifado item = new ItemEntradasAlmoxarifado();
                    item.codigoLancamento = it.codi_entrada_peca_reposicao;
                    item.dataLancamento = it.data_entrada.Value;
                    // An entry without a linked supplier shows "Não informado", and null monetary
                    // values become 0.
                    item.nomeFornecedor = it.geral_relacionamento != null ? it.geral_relacionamento.nome_razao_social : "Não informado";
                    item.numeroDocumento = it.nume_documento;
                    item.valorProduto = it.valo_total_produto ?? 0;
                    item.valorFrete = it.valo_total_frete ?? 0;
                    item.valorTotal = it.valo_liquido ?? 0;
                    listaItens.Add(item);
                }
                // With no rows, the loading image is hidden and no report is opened.
                if (!listaItens.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Vermelho);
                    return;
                }
                rel.SetDataSource(listaItens);
            }

            // The same RelatorioBase instance is used on every run, so its parameters are cleared
            // first to drop the ones from the previous run.
            _relatorioSelecionado.Parametros.Clear();
            var filtroRelatorio = almoxarifado + " -  Periodo: " + dataInicial.ToShortDateString();
            // The caption is the stock room name, then the period. Equal dates print a single
            // date, otherwise " a " and the final date follow; a non-zero supplier appends the
            // combo box's display text.
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            filtroRelatorio += fornecedorSelecionado == 0 ? "" : "  -  " + fornecedorComboBox.Text;
            _relatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);
            _relatorioSelecionado.FonteDeDadosLocal = true;

            new Titanium.Controles.Report(_relatorioSelecionado, true, false, "", false, "", 1);
            // The loading image is hidden once the Report call returns.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        #endregion

        #region .: Outros Controles :.

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Enter in the report list is turned into a simulated Tab key, so focus moves to
                // the next control instead of the list consuming the key.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        #endregion

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, focus returns to the start date box.
            dataInicialTextBox.Focus();
        }
        #endregion
    }

    /// <summary>
    /// One row per stock-room entry, used as the report's data source.
    /// </summary>
    public class ItemEntradasAlmoxarifado
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codigoPecaReposicao { get; set; }
        public string nomePecaReposicao { get; set; }
        public string nomeFornecedor { get; set; }
        public string numeroDocumento { get; set; }
        public decimal valorProduto { get; set; }
        public decimal valorFrete { get; set; }
        public decimal valorTotal { get; set; }
    }
}
