/*
 * Lets the user pick the fuel-movement report, a date range and a fuel pump, then builds the
 * report rows in memory and hands them to the report viewer. The constructor seeds the date boxes
 * and pump combo from static values on SelecaoFiltroFichaMovimentoEstoqueCombustivel and selects
 * the only report entry. F9 and the generate button both run gerarRelatorioButton_Click. It checks
 * the period and loads entries, refuelings, other exits and sales up to the final date. It then
 * runs a moving average cost balance over them in date order and folds everything before the
 * initial date into one opening-balance row. Escape and the exit button only hide the window, so
 * its fields keep their values when it is shown again.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Items bound to selecaoRelatorioListBox; the generate handler reads the selected one back
        /// as a RelatorioBase and writes its parameters.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            // The report instance is created once per window and reused on every generation,
            // receiving a fresh data source each time.
            var classe = new FichaMovimentoEstoqueCombustivel();
            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Ficha Movimento de Combustíveis", "Lista entradas, abastecimento e outras saídas de combustível da Bomba.", classe));
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Dates and pump are taken from static "current" values, so the window opens with the
            // filter held there rather than with empty fields.
            dataInicialTextBox.Text = SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroFichaMovimentoEstoqueCombustivel.DataFinalAtual.ToShortDateString();

            // The predicate keeps only pumps with a positive code; a selected value of 0 is read
            // later as "all pumps".
            bombaCombustivelComboBox.ItemsSource = new BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "").ListaItens;
            bombaCombustivelComboBox.SelectedValue = SelecaoFiltroFichaMovimentoEstoqueCombustivel.BombaCombustivelAtual;
            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Only index 0 has a case; it shows naoFiltrosLabel, and any other index leaves visibility
        /// as it was.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            int guidSelecionado = selecaoRelatorioListBox.SelectedIndex;

            switch (guidSelecionado)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    return;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide rather than Close keeps the instance and its control values alive for
                // reuse.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The handler never reads sender or e, so passing nulls from the keyboard shortcut
                // is enough.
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
                e.Handled = true;
                // Enter is swallowed and a Tab key press is simulated, moving focus from the list
                // to the next control instead of acting on the list.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Validates the selection and period, builds the movement list with running stock and
        /// cost, and opens the report; alerts and returns early on bad input or no rows.
        /// </summary>
        private void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var guidSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var relatorio = guidSelecionado?.ClasseRelatorio;
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            // Parameters from a previous generation are cleared before new ones are defined.
            guidSelecionado.Parametros.Clear();
            // With nothing selected the pump filter becomes 0, which every query below treats as
            // "all pumps".
            int bombaCombustivelSelecionada = bombaCombustivelComboBox.SelectedIndex < 0 ? 0 : int.Parse(bombaCombustivelComboBox.SelectedValue.ToString());
            DateTime dataInicial;
            DateTime dataFinal;
            // Short-circuit evaluation means dataFinal is only parsed when dataInicial parsed
            // successfully.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido");
                dataInicialTextBox.Focus();
            }

            else if (dataInicial > dataFinal)
            {
                // Equal dates pass, so a single-day period is allowed.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final");
                dataInicialTextBox.Focus();
            }
            else
            {
                // The loading image stays visible until the report opens or the empty-list branch
                // hides it.
                carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

                var frotaEntidades = new FrotaEntidades(Login.ConexaoStringFrota);
                if (relatorio is FichaMovimentoEstoqueCombustivel)
                {
                    List<ItemEstoqueCombustivel> listaMovimento = new List<ItemEstoqueCombustivel>();
                    // Only an upper date bound is applied: movements before dataInicial are needed
                    // to compute the opening stock and average cost.
                    var entradas = frotaEntidades.frota_entrada_combustivel.Where(p =>
                        p.data_entrada_combustivel <= dataFinal && (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel)).ToList();
                    foreach (var entrada in entradas)
                    {
                        // Entries are typed "E" and fill only the entry columns; their litre,
                        // price and total values are cast to decimal.
                        ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                        {
                            codigoBombaCombustivel = entrada.codi_bomba_combustivel.Value,
                            nomeBombaCombustivel = entrada.frota_bomba_combustivel.nome_bomba_combustivel,
                            dataLancamento = entrada.data_entrada_combustivel.Value,
                            tipoLancamento = "E",
                            descricaoLancamento = "ENTRADA nº " + entrada.codi_entrada_combustivel + " - " + entrada.geral_relacionamento?.nome_razao_social + " " + entrada.obse_entrada_combustivel,
                            numeroDocumento = entrada.nume_documento,
                            qtdeLitrosEntrada = (decimal)entrada.qtde_entrada_combustivel,
                            precoUnitarioEntrada = (decimal)entrada.prec_unitario,
                            valorTotalEntrada = (decimal)entrada.valo_total_entrada
                        };
                        listaMovimento.Add(item);
                    }

                    // Refuelings, other exits and sales are all typed "S" and fill only the exit
                    // columns.
                    var abastecimentos = frotaEntidades.frota_abastecimento_veiculo_maquina.Where(p =>
                        p.data_abastecimento <= dataFinal && (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel)).ToList();
                    foreach (var abastecimento in abastecimentos)
                    {
                        ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                        {
                            codigoBombaCombustivel = abastecimento.codi_bomba_combustivel.Value,
                            nomeBombaCombustivel = abastecimento.frota_bomba_combustivel.nome_bomba_combustivel,
                            dataLancamento = abastecimento.data_abastecimento.Value,
                            tipoLancamento = "S",
                            descricaoLancamento = "ABASTECIMENTO Nº " + abastecimento.codi_abastecimento_veiculo_maquina
                        };
                        // The vehicle or machine description is appended only when one is linked;
                        // the observation is appended in either case.
                        if (abastecimento.geral_veiculo_maquina != null)
                            item.descricaoLancamento += " - " + abastecimento.geral_veiculo_maquina.desc_veiculo_maquina + " ";
                        item.descricaoLancamento += abastecimento.obse_abastecimento;
                        item.numeroDocumento = abastecimento.nume_documento;
                        // Missing litres or costs become 0; a zero unit price is replaced by the
                        // average cost in the balance loop below.
                        item.qtdeLitrosSaida = abastecimento.qtde_litros ?? 0;
                        item.precoUnitarioSaida = abastecimento.cust_unitario ?? 0;
                        item.valorTotalSaida = abastecimento.cust_total ?? 0;
                        listaMovimento.Add(item);
                    }
                    var outraSaidas = frotaEntidades.frota_outra_saida_combustivel.Where(p =>
                        p.data_outra_saida_combustivel <= dataFinal && (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel)).ToList();
                    foreach (var outraSaida in outraSaidas)
                    {
                        ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                        {
                            codigoBombaCombustivel = outraSaida.codi_bomba_combustivel.Value,
                            nomeBombaCombustivel = outraSaida.frota_bomba_combustivel.nome_bomba_combustivel,
                            dataLancamento = outraSaida.data_outra_saida_combustivel.Value,
                            tipoLancamento = "S",
                            descricaoLancamento = "OUTRAS SAÍDAS nº " + outraSaida.codi_outra_saida_combustivel + " - " + outraSaida.frota_destinacao_outra_saida.nome_destinacao_outra_saida + " " + outraSaida.obse_outra_saida_combustivel,
                            numeroDocumento = outraSaida.nume_documento,
                            qtdeLitrosSaida = outraSaida.qtde_litros.Value,
                            precoUnitarioSaida = outraSaida.cust_unitario ?? 0,
                            valorTotalSaida = outraSaida.cust_total ?? 0
                        };
                        listaMovimento.Add(item);
                    }
                    // When the sale has no linked client, the placeholder text is used and the
                    // observation is left out.
                    var vendas = frotaEntidades.frota_venda_combustivel.Where(p =>
                        p.data_venda_combustivel <= dataFinal && (bombaCombustivelSelecionada == 0 || bombaCombustivelSelecionada == p.codi_bomba_combustivel)).ToList();
                    foreach (var venda in vendas)
                    {
                        ItemEstoqueCombustivel item = new ItemEstoqueCombustivel
                        {
                            codigoBombaCombustivel = venda.codi_bomba_combustivel.Value,
                            nomeBombaCombustivel = venda.frota_bomba_combustivel.nome_bomba_combustivel,
                            dataLancamento = venda.data_venda_combustivel.Value,
                            tipoLancamento = "S",
                            descricaoLancamento = "VENDA nº " + venda.codi_venda_combustivel + " - " + (venda.geral_relacionamento == null ? "CLIENTE NÃO IDENTIFICADO" : venda.geral_relacionamento.nome_razao_social + " " + venda.obse_venda_combustivel),
                            numeroDocumento = venda.nume_documento,
                            qtdeLitrosSaida = venda.qtde_venda_combustivel.Value,
                            precoUnitarioSaida = venda.cust_unitario.HasValue ? venda.cust_unitario.Value : 0,
                            valorTotalSaida = venda.cust_total.HasValue ? venda.cust_total.Value : 0
                        };
                        listaMovimento.Add(item);
                    }

                    // Running balance shared across all loaded rows; when every pump is included,
                    // all pumps feed one combined stock and cost.
                    decimal estoque = 0;
                    decimal custoMedio = 0;
                    decimal custoEstoque = 0;

                    ItemEstoqueCombustivel itemAnterior = new ItemEstoqueCombustivel();
                    // OrderBy buffers the list before yielding, so removing rows from
                    // listaMovimento inside this loop does not disturb the enumeration.
                    foreach (var item in listaMovimento.OrderBy(p => p.dataLancamento))
                    {
                        // Stock after this row: previous stock plus entry litres minus exit litres
                        // (one of the two is zero for each row).
                        item.estoqueLitros = estoque + item.qtdeLitrosEntrada - item.qtdeLitrosSaida;
                        estoque = item.estoqueLitros;
                        // Example: entry of 100 L costing 500 gives stock 100, custoEstoque 500,
                        // custoMedio 5.000; a later entry of 50 L costing 300 on 70 L stock gives
                        // custoEstoque 650 and custoMedio round(650/120, 3) = 5.417.
                        if (item.tipoLancamento == "E")
                        {
                            if (item.estoqueLitros > 0)
                            {
                                custoEstoque = custoEstoque + item.valorTotalEntrada;
                                custoMedio = Math.Round(custoEstoque / item.estoqueLitros, 3);
                            }
                        }

                        // Example: exiting 30 L from 100 L at average 5.000 leaves stock 70 and
                        // removes round(30 × 5, 2) = 150 from custoEstoque, leaving 350.
                        if (item.tipoLancamento != "E")
                            if (item.estoqueLitros > 0)
                                custoEstoque = custoEstoque - Math.Round(item.qtdeLitrosSaida * custoMedio, 2);
                        // The cost pool is reset to 0 when it goes negative or stock drops to zero
                        // or below, so the next entry starts a new average from its own value.
                        custoEstoque = (custoEstoque < 0 || item.estoqueLitros <= 0) ? 0 : custoEstoque;

                        item.custoMedio = custoMedio;
                        // The reported stock value is recomputed as average cost times litres, not
                        // taken from the running custoEstoque.
                        item.custoEstoque = item.estoqueLitros > 0 ? Math.Round(item.custoMedio * item.estoqueLitros, 2) : 0;
                        // Exits recorded without a unit price are valued at the current average
                        // cost.
                        if (item.tipoLancamento == "S" && item.precoUnitarioSaida == 0)
                        {
                            item.precoUnitarioSaida = custoMedio;
                            item.valorTotalSaida = Math.Round(custoMedio * item.qtdeLitros, 2);
                        }
                        // Rows before the period are overwritten into itemAnterior one after
                        // another, so it ends holding the stock and cost of the last row before
                        // dataInicial.
                        if (item.dataLancamento < dataInicial)
                        {
                            itemAnterior.dataLancamento = item.dataLancamento;
                            itemAnterior.codigoBombaCombustivel = item.codigoBombaCombustivel;
                            itemAnterior.nomeBombaCombustivel = item.nomeBombaCombustivel;
                            itemAnterior.descricaoLancamento = "E S T O Q U E   A N T E R I O R";
                            itemAnterior.estoqueLitros = item.estoqueLitros;
                            itemAnterior.custoMedio = item.custoMedio;
                            itemAnterior.custoEstoque = item.custoEstoque;
                            // The pre-period row is dropped from the list; only its balance
                            // survives, through itemAnterior.
                            listaMovimento.Remove(item);
                        }
                    }

                    // itemAnterior is added only when some pre-period row with a positive pump
                    // code was found.
                    if (itemAnterior != null && itemAnterior.codigoBombaCombustivel > 0)
                        listaMovimento.Add(itemAnterior);
                    // Re-sorting places the opening-balance row, dated at the last pre-period
                    // movement, before every row of the period.
                    listaMovimento = new List<ItemEstoqueCombustivel>(listaMovimento.OrderBy(p => p.dataLancamento));

                    // With no movement at all up to dataFinal there is nothing to print, so the
                    // loading image is hidden and generation stops here.
                    if (!listaMovimento.Any())
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                        return;
                    }

                    ((FichaMovimentoEstoqueCombustivel)relatorio).SetDataSource(listaMovimento);
                }
                guidSelecionado.Parametros.Clear();
                // Example: 01/03/2024 to 31/03/2024 gives "Periodo:01/03/2024 a 31/03/2024"; equal
                // dates give only "Periodo:01/03/2024".
                var filtroAplicado = "Periodo:" + dataInicial.ToShortDateString();
                filtroAplicado += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();

                guidSelecionado.DefineParametro("filtroRelatorio", filtroAplicado);
                // Marks the report as fed by the in-memory list set through SetDataSource instead
                // of its own query.
                guidSelecionado.FonteDeDadosLocal = true;
                new Report(guidSelecionado);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            }
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Every activation, including when the hidden window is shown again, puts focus on the
            // initial date box.
            dataInicialTextBox.Focus();
        }
    }
}
