/*
 * Shows a WPF window for the report on other fuel outflows, filtered by period, destination and
 * pump. The constructor registers the one available report and fills the combo boxes, taking
 * preselected values from the shared SelecaoFiltroOutraSaidaCombustivel state. Generating the
 * report, by button or F9, checks the dates and queries the matching records. It maps each record
 * to an ItemOutraSaidaCombustivel, sets the report's data source and a filter caption parameter,
 * and then opens Report. Escape and the exit button hide the window rather than close it.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Keys = System.Windows.Forms.Keys;
using System.Windows.Input;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel.Relatorios
{
    /// <summary>
    ///     Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound to the list box, so a report's position in this list is the index that the
        /// SelectionChanged switch handles.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            // Index 0 is the only entry, which pairs a title and a description with the report
            // class instance used for generation.
            Relatorios = new List<RelatorioBase> { new RelatorioBase("Outra Saída de Combustível", "Lista os Lançamentos de outras saída de combustível agrupados por destinação .", new OutraSaidaCombustivel(), false) };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Selecting the only report up front lets the user generate without choosing one
            // first.
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();

            // The predicate keeps only destinations with a code above zero; the preselected value
            // comes from the shared filter state.
            destinacaoCombustivelComboBox.ItemsSource = new DestinacaoOutrasSaidasItem(o => o.codi_destinacao_outra_saida > 0, "TODAS").ListaItens;
            destinacaoCombustivelComboBox.SelectedValue = SelecaoFiltroOutraSaidaCombustivel.DestinacaoCombustivelAtual;
            bombaCombustivelComboBox.ItemsSource = new BombaCombustivelItem(o => o.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            bombaCombustivelComboBox.SelectedValue = SelecaoFiltroOutraSaidaCombustivel.BombaCombustivelAtual;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Collapsed;
            // Only index 0 has a case: it shows the period panel and copies the stored period into
            // the date boxes, and any other index just hides the no-filters label.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroOutraSaidaCombustivel.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroOutraSaidaCombustivel.DataFinalAtual.ToShortDateString();
                    break;
            }

        }

        /// <summary>
        /// Reads the filters, validates the period, builds the item list for the selected report
        /// and opens the viewer; every failed check shows a message naming the logged-in user and
        /// returns without opening a report.
        /// </summary>
        public  void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var reportClass = relatorioBase?.ClasseRelatorio;
            if (reportClass == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }
            // Clears any parameters left from an earlier generation before new ones are defined.
            relatorioBase.Parametros.Clear();

            // With no selection the value is 0, which the query treats as "all"; otherwise
            // SelectedValue is parsed, so a value of 3 keeps only rows whose
            // codi_destinacao_outra_saida is 3.
            var destinacaoCombustivelSelecionado = destinacaoCombustivelComboBox.SelectedIndex < 0 ? 0 : int.Parse(destinacaoCombustivelComboBox.SelectedValue.ToString());
            var bombaCombustivelSelecionada = bombaCombustivelComboBox.SelectedIndex < 0 ? 0 : int.Parse(bombaCombustivelComboBox.SelectedValue.ToString());

            DateTime dataInicial, dataFinal;
            // Both texts must parse as dates, and this check runs before the loading image is
            // shown.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido");
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates are accepted and select a single day, because the query compares with >=
            // and <=.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
                return;
            }
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

                //Monta o relatório conforme os filtros ativos
                var dataBase = new FrotaEntidades(Login.ConexaoStringFrota);
                if (reportClass is OutraSaidaCombustivel)
                {
                var lista = new List<ItemOutraSaidaCombustivel>();
                ObjectSet<frota_outra_saida_combustivel> frota_outra_saida_combustivel = dataBase.frota_outra_saida_combustivel;
                    // A filter value of 0 disables that condition; ToList loads the results before
                    // the loop reads the pump and destination navigation properties.
                    foreach (var p in frota_outra_saida_combustivel.Where(p => 
                                                                      p.data_outra_saida_combustivel >= dataInicial && 
                                                                      p.data_outra_saida_combustivel <= dataFinal && 
                                                                      (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel) &&
                                                                      (destinacaoCombustivelSelecionado == 0 || destinacaoCombustivelSelecionado == p.codi_destinacao_outra_saida)).ToList())
                    {
                    var item = new ItemOutraSaidaCombustivel();
                    item.codigoLancamento = p.codi_outra_saida_combustivel;
                    // The nullable columns are unwrapped with Value, so each matched row is
                    // expected to have them filled.
                    item.dataLancamento = p.data_outra_saida_combustivel.Value;
                    item.codigoBombaCombustivel = p.codi_bomba_combustivel.Value;
                    item.nomeBombaCombustivel = p.frota_bomba_combustivel.nome_bomba_combustivel;
                    item.destinacaoCombustivel = p.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                    item.numeroDocumento = p.nume_documento;
                    item.quantidadeLitros = p.qtde_litros.Value;
                    item.registradoLitros = p.qtde_registrador_bomba.Value;
                    item.precoUnitario = p.cust_unitario.Value;
                    item.valorTotal = p.cust_total.Value;                                                  
                    lista.Add(item);
                    }
                    // When no rows match, the loading image is hidden and the user is warned,
                    // without opening the report.
                    if (!lista.Any())
                    {

                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                        return;
                    }
                    reportClass.SetDataSource(lista);
                }
                
                relatorioBase.Parametros.Clear();
                // Equal dates give "Periodo: " followed by that one date, while different dates
                // add " a " and the final date. A nonzero destination appends its combo text after
                // a dash, and the pump choice is not part of the caption.
                var filtro = "Periodo: " + dataInicial.ToShortDateString();
                filtro += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
                filtro += destinacaoCombustivelSelecionado == 0 ? "" : "  -  " + destinacaoCombustivelComboBox.Text;
                relatorioBase.DefineParametro("filtroRelatorio", filtro);

                // Constructing Report with the prepared RelatorioBase is what displays it; the
                // instance is not kept.
                new Report(relatorioBase);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
            

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape hides the window instead of closing it, and F9 runs generation with null
            // arguments, which the click handler never reads.
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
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
            // Enter in the list box is swallowed and replaced by a simulated Tab, so focus moves
            // to the next control.
            if (e.Key != Key.Return) return;
            e.Handled = true;
            KeyboardSimulator.KeyDown(Keys.Tab);
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Every activation puts focus back on the start date, including when the hidden window
            // is shown again.
            dataInicialTextBox.Focus();
        }
    }

    /// <summary>
    /// One row of the report data source, filled from a frota_outra_saida_combustivel record plus
    /// the names of its pump and destination.
    /// </summary>
    public class ItemOutraSaidaCombustivel
    {
        public int                              codigoLancamento    { get; set; }
        public DateTime                         dataLancamento      { get; set; }
        /// <summary>
        /// Declared as short to match the type of the unwrapped pump code it receives.
        /// </summary>
        public short                            codigoBombaCombustivel { get; set; }
        public string                           nomeBombaCombustivel { get; set; }
        public string                           destinacaoCombustivel { get; set; }
        public string                           numeroDocumento     { get; set; }
        public decimal                          quantidadeLitros    { get; set; }
        public decimal                          registradoLitros    { get; set; }
        public decimal                          precoUnitario       { get; set; }
        public decimal                          valorTotal          { get; set; }

    }
}
