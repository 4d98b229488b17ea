/*
 * Sets up and runs a report window for outgoing defensive and fertilizer stock entries. The
 * constructor registers one report entry, fills the date boxes from filter values kept on
 * SelecaoFiltroSaidaDefensivoFertilizante, and fills the destination combo box.
 * gerarRelatorioButton_Click runs from the button or from F9. It checks the chosen report and the
 * dates, queries entries in the period, and turns each entry item into one ItemSaidaAlmoxarifado
 * row. It then gives those rows and a filter title to the report and passes the entry to Report.
 * Keyboard handlers hide the window on Escape and turn Enter and window load into simulated Tab
 * presses.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// The list box shows this list and, in the constructor, selects index 0.
        /// gerarRelatorioButton_Click only builds rows when that index is selected.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Saídas de Defensivos e Fertilizantes",
                "Lista lançamentos por Destinação dos Defensivos e Fertilizantes.",
                new RelatorioSaidaDefensivoFertilizante()));

            dataInicialTextBox.Text = SelecaoFiltroSaidaDefensivoFertilizante.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroSaidaDefensivoFertilizante.DataFinalAtual.ToShortDateString();
            destinacaoSaidasComboBox.SelectedValue = SelecaoFiltroSaidaDefensivoFertilizante.DestinacaoAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Destinations with a code of zero or less are dropped here, so code 0 stays free for
            // the "TODAS" entry added below.
            var itensSaida = new Utilitarios.DestinacaoOutrasSaidasItem(p => p.codi_destinacao_outra_saida > 0).ListaItens;

            using (var contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                var lista = new List<ItemCaixaCombinacao>();
                var selecionados =
                    contexto.frota_saida_defensivo_fertilizante.Select(p => p.codi_destinacao_saida).Distinct();

                // Only destinations used by at least one recorded entry are added, so the combo
                // box never offers a filter that matches nothing.
                foreach (var item in itensSaida)
                {
                    if (selecionados.Any(p => p == item.chaveNumerica))
                        lista.Add(item);
                }

                // The value 0 on this entry means "no destination filter". The query in
                // gerarRelatorioButton_Click keeps every row when destinacaoSelecionada is 0.
                lista.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
                destinacaoSaidasComboBox.ItemsSource = lista;
                destinacaoSaidasComboBox.SelectedIndex = 0;
            }

            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Index 0 is the only report, and for it the label is made visible. Other indexes leave
        /// the label as it is.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The selected item may be null or not a RelatorioBase. Either case gives a null
            // report and the alert below.
            var relatorioLocal = (selecaoRelatorioListBox.SelectedItem as RelatorioBase);
            var relatorio = relatorioLocal?.ClasseRelatorio;

            if (relatorio == null)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelha);
                return;
            }

            // With no combo item selected, SelectedValue is set to the short 0 of the "TODAS"
            // entry, so the cast on the next line has a value to unbox.
            if (destinacaoSaidasComboBox.SelectedIndex < 0)
                destinacaoSaidasComboBox.SelectedValue = (short) 0;

            var destinacaoSelecionada = (short) destinacaoSaidasComboBox.SelectedValue;
            var dataInicialSelecionada = new DateTime(1901, 1, 1);
            var dataFinalSelecionada = new DateTime(1901, 1, 1);
            // TryParse writes DateTime.MinValue to its out value on failure, replacing the 1901
            // starting value. That is why the check below compares against MinValue.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);

            if (dataInicialSelecionada == DateTime.MinValue || dataFinalSelecionada == DateTime.MinValue)
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, Período Inválido.",
                    CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            var listaRetorno = new List<ItemSaidaAlmoxarifado>();
            using (var contexto = new FrotaEntidades(Login.ConexaoStringFrota))
            {
                if (selecaoRelatorioListBox.SelectedIndex == 0)
                {
                    // Both ends of the date range are inclusive. When destinacaoSelecionada is 0,
                    // the second condition is always true.
                    var lancamentos =
                        contexto.frota_saida_defensivo_fertilizante.Where(
                            p => (p.data_saida >= dataInicialSelecionada && p.data_saida <= dataFinalSelecionada) &&
                                 (destinacaoSelecionada == 0 || destinacaoSelecionada == p.codi_destinacao_saida))
                            .ToList();

                    foreach (var lancamento in lancamentos)
                    {
                        // Each entry is flattened into one row per item, and the entry's number,
                        // date, destination and document are repeated on each row.
                        var itens = lancamento.frota_saida_defensivo_fertilizante_item.ToList();
                        foreach (var item in itens)
                        {
                            var registroArtigo = new ItemSaidaAlmoxarifado();
                            registroArtigo.numeroLancamento = lancamento.codi_saida_defensivo_fertilizante;
                            registroArtigo.dataSaidaPeca = lancamento.data_saida.Value;
                            registroArtigo.nomeDestinacao = lancamento.frota_destinacao_outra_saida.nome_destinacao_outra_saida;
                            registroArtigo.numeDocumento = lancamento.nume_documento;
                            // A null quantity or cost becomes 0 rather than failing the row.
                            registroArtigo.quantidadePeca = item.qtde_saida ?? 0M;
                            registroArtigo.custoUnitario = item.cust_unitario ?? 0M;
                            registroArtigo.custoTotal = item.cust_total ?? 0M;
                            registroArtigo.nomePecaReposicao = item.frota_defensivo_fertilizante.nome_defensivo_fertilizante;
                            listaRetorno.Add(registroArtigo);
                        }
                    }
                }
            }

            // If there are no rows, because no entries fall in range or the entries have no items,
            // an alert is shown and no report is set up.
            if (!listaRetorno.Any())
            {
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, sem Lançamentos para imprimir.",
                    CorFundo.Vermelha);
                return;
            }

            // The data source is set and old parameters are cleared before the filter title is
            // defined again. This keeps values from an earlier run from staying on the entry.
            relatorioLocal.FonteDeDadosLocal = true;
            relatorio.SetDataSource(listaRetorno);
            relatorioLocal.Parametros.Clear();

            // When both dates are equal, only one date is shown. Otherwise the title reads
            // "Período:start a end", followed by the destination name shown in the combo box.
            var periodo = "Período:" + dataInicialSelecionada.ToShortDateString();
            periodo += dataInicialSelecionada == dataFinalSelecionada
                ? ""
                : " a " + dataFinalSelecionada.ToShortDateString();

            periodo += " Destinação:" + destinacaoSaidasComboBox.Text;

            relatorioLocal.DefineParametro("tituloFiltro", periodo);
            new Report(relatorioLocal);
        }

        /// <summary>
        /// F9 calls the click handler with null sender and args, which it never reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // The window is hidden, not closed, and the key is marked handled so it goes no
                // further.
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

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Sends a simulated Tab key press once the window has loaded, moving keyboard focus on
            // by one control.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the report list is swallowed and replaced by a simulated Tab, so it moves
            // focus instead of acting on the list.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }

    /// <summary>
    /// A flat row used as the report's data source: one instance per entry item, with nullable
    /// amounts already turned into zero.
    /// </summary>
    public class ItemSaidaAlmoxarifado
    {
        public Int32 numeroLancamento { get; set; }
        public DateTime dataSaidaPeca { get; set; }
        public string nomeDestinacao { get; set; }
        public string nomePecaReposicao { get; set; }
        public string numeDocumento { get; set; }
        public decimal quantidadePeca { get; set; }
        public decimal custoUnitario { get; set; }
        public decimal custoTotal { get; set; }
    }
}
