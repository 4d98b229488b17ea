/*
 * A window for the tyre-control report: the user picks the report from a list, narrows the tyres
 * by status, manufacturer brand and tyre type, and generates it. The constructor first fills the
 * three filter combo boxes through limpaFiltrosButton_Click, then applies the selections kept in
 * SelecaoFiltroPneus. Generating queries frota_pneu with the chosen filters, maps each row to an
 * ItemControlePneus, hands that list to the report class and passes the report to a new Report.
 * Escape hides the window, F9 generates the report, and Enter in the report list sends a simulated
 * Tab.
 */
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.Pneus.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// The position of each entry in this list is the SelectedIndex that the switch statements
        /// below test, so entry 0 is handled by case 0.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Controle de Pneu", "Agrupado por status do pneu.", new RelatorioPneu(), false)
            };

            // This has to run before the saved selections are applied, because SelectedValue can
            // only match an item once the combo boxes have their ItemsSource.
            limpaFiltrosButton_Click(null, null);

            //Carrega os filtros
            statusPneuComboBox.SelectedValue = SelecaoFiltroPneus.StatusAtual;
            // If the saved value is not among the items, no item is selected and SelectedIndex
            // becomes -1; generating then treats the brand or type as 0, which means no filter.
            marcaFabricanteComboBox.SelectedValue = SelecaoFiltroPneus.MarcaFabricanteAtual;
            tipoPneuComboBox.SelectedValue = SelecaoFiltroPneus.TipoPneuAtual;

            //Carrega a lista de relatórios.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Setting index 0 raises SelectionChanged, so the report is selected as soon as the
            // window opens.
            selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The label is collapsed for every selection; the switch below does nothing for the
            // single report.
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // SelectedItem is null when nothing is selected, and a report without a class cannot
            // receive data, so both cases stop here.
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Laranja, 0);
                return;
            }

            // Parameters from an earlier run on the same RelatorioBase instance are removed before
            // new ones are set.
            relatorio.Parametros.Clear();

            string statusPneusSelecionado = statusPneuComboBox.SelectedValue as string;
            // A SelectedIndex below 0 gives 0, which turns the brand condition off in the query;
            // otherwise the selected value's text is parsed, so a value of 12 keeps only tyres of
            // brand 12.
            int marcaFabricanteSelecionada = marcaFabricanteComboBox.SelectedIndex < 0 ? 0 : int.Parse(marcaFabricanteComboBox.SelectedValue.ToString());
            int tipoPneuSelecionado = tipoPneuComboBox.SelectedIndex < 0 ? 0 : int.Parse(tipoPneuComboBox.SelectedValue.ToString());
            relatorio.Parametros.Clear();

            // A new context is created on every click, so each run reads the current data.
            var dataBase = new FrotaEntidades(Login.ConexaoStringFrota);

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    // The loading image is shown here and hidden on both exits of this case.
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
                    // The tyres that pass all three conditions are loaded completely by ToList
                    // before the loop reads each row's brand and type.
                    var itensPneus = new List<ItemControlePneus>();

                    //Consulta SQL
                    foreach (frota_pneu p in dataBase.frota_pneu
                        .Where(p =>
                            (statusPneusSelecionado == "T" || statusPneusSelecionado == p.stat_pneu)
                            &&
                            (marcaFabricanteSelecionada == 0 || (marcaFabricanteSelecionada == p.codi_marca_fabricante))
                            &&
                            (tipoPneuSelecionado == 0 || (tipoPneuSelecionado == p.codi_tipo_pneu))
                        ).ToList())
                    {
                        // The brand and type names come from each tyre's related
                        // geral_marca_fabricante and frota_tipo_pneu records.
                        var itemPneu = new ItemControlePneus
                        {
                            codigoLancamento = p.codi_pneu,
                            codigoMarcaFabricante = p.geral_marca_fabricante.codi_marca_fabricante,
                            nomeMarcaFabricante = p.geral_marca_fabricante.nome_marca_fabricante,
                            nomeModeloPneu = p.mode_pneu,
                            codigoTipoPneu = p.frota_tipo_pneu.codi_tipo_pneu,
                            nomeTipoPneu = p.frota_tipo_pneu.desc_tipo_pneu,
                            statusPneu = p.stat_pneu,
                            numeroPneu = p.nume_pneu,
                        };
                        itensPneus.Add(itemPneu);
                    }
                    

                    // When no tyre passes the filters, the window shows a warning and returns
                    // without creating a Report.
                    if (!itensPneus.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Laranja, 0);
                        return;
                    }

                    relatorio.ClasseRelatorio.SetDataSource(itensPneus);

                    // For the "T" (all) status the title suffix is empty; for any other status it
                    // is "  -  " followed by the combo box's visible text.
                    string filtroRelatorio = statusPneusSelecionado == "T" ? "" : "  -  " + statusPneuComboBox.Text;
                    relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);

                    break;
            }

            relatorio.FonteDeDadosLocal = true;
            // The Report is built only after the data source and parameters are in place, and it
            // is given the local-data flag set just above.
            new Report(relatorio, true);

            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the window instead of closing it, so the instance and its filter state
            // remain and the window can be shown again.
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // The handler does not use its arguments, so calling it with nulls runs the same
                // generation as the button.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Marking the key as handled stops the list box from acting on Return; the
                // simulated Tab then moves focus to the next control.
                e.Handled = true;

                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // This context is used only for the existence checks below, one Any query per brand
            // and per type.
            var dataBase = new FrotaEntidades(Login.ConexaoStringFrota);

            //Marca do fabricante -------------------------------------------------
            List<ItemCaixaCombinacao> marcasFabricantesItensComDados = new MarcasFabricantesItem(p => (p.codi_marca_fabricante > 0), "").ListaItens;

            // Only brands that appear on at least one tyre are offered in the combo box.
            List<ItemCaixaCombinacao> marcasFabricantesItensComLancamentos = new List<ItemCaixaCombinacao>();

            foreach (ItemCaixaCombinacao item in marcasFabricantesItensComDados)
            {
                if (dataBase.frota_pneu.Any(p => p.codi_marca_fabricante == item.chaveNumerica))
                    marcasFabricantesItensComLancamentos.Add(item);
            }
            
            marcasFabricantesItensComLancamentos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            marcaFabricanteComboBox.ItemsSource = marcasFabricantesItensComLancamentos;
            marcaFabricanteComboBox.SelectedIndex = 0;
            //Tipos de pneus -------------------------------------------------

            List<ItemCaixaCombinacao> tiposPneusItensComDados = new TipoPneusItem
                (p => (p.codi_tipo_pneu > 0), "").ListaItens;
                
            // As with brands, only tyre types that appear on at least one tyre are kept.
            List<ItemCaixaCombinacao> tiposPneusItensComLancamentos = new List<ItemCaixaCombinacao>();
            
            foreach (ItemCaixaCombinacao item in tiposPneusItensComDados)
            {
                if (dataBase.frota_pneu.Any(p => p.codi_tipo_pneu == item.chaveNumerica))
                    tiposPneusItensComLancamentos.Add(item);
            }
            
            
            tiposPneusItensComLancamentos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            tipoPneuComboBox.ItemsSource = tiposPneusItensComLancamentos;
            tipoPneuComboBox.SelectedIndex = 0;

            //Status do pneu -------------------------------------------------
            List<ItemCaixaCombinacao> statusItensComDados = new StatusPneuItem().ListaItens;

            // For status, "T" is the key that the generate handler compares against to skip the
            // status condition.
            statusItensComDados.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));

            statusPneuComboBox.ItemsSource = statusItensComDados;
            statusPneuComboBox.SelectedIndex = 0;

            // Focus goes back to the first filter after the reset.
            statusPneuComboBox.Focus();
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Each time the window is activated, including after being shown again, keyboard focus
            // goes to the report list.
            selecaoRelatorioListBox.Focus();
        }

    }

    /// <summary>
    /// One row of the tyre-control report, filled by the generate handler and passed to
    /// SetDataSource as a list.
    /// </summary>
    public class ItemControlePneus
    {
        private int _codigoLancamento;
        private short _codigoMarcaFabricante;
        private string _nomeMarcaFabricante;
        private short _codigoModeloPneu;
        private string _nomeModeloPneu;
        private string _nomeTipoPneu;
        private short _codigoTipoPneu;
        private string _numeroPneu;
        private string _statusPneu;

        public int codigoLancamento { get => _codigoLancamento; set { _codigoLancamento = value; } }
        public short codigoMarcaFabricante { get => _codigoMarcaFabricante; set { _codigoMarcaFabricante = value; } }

        public string nomeMarcaFabricante { get => _nomeMarcaFabricante; set { _nomeMarcaFabricante = value; } }

        public short codigoModeloPneu { get => _codigoModeloPneu; set { _codigoModeloPneu = value; } }

        public string nomeModeloPneu { get => _nomeModeloPneu; set { _nomeModeloPneu = value; } }

        public string nomeTipoPneu { get => _nomeTipoPneu; set { _nomeTipoPneu = value; } }

        public short codigoTipoPneu { get => _codigoTipoPneu; set { _codigoTipoPneu = value; } }

        public string numeroPneu { get => _numeroPneu; set { _numeroPneu = value; } }

        public string statusPneu { get => _statusPneu; set { _statusPneu = value; } }
    }
}
