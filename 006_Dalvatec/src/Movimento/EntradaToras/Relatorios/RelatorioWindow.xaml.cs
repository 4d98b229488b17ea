/*
 * Lets the user pick a log-entry report, set period and filter options, and print the report from
 * rows read out of the database. The constructor builds the report list, fills the filter combo
 * boxes through limpaFiltrosButton_Click, and then restores the last saved filter choices.
 * gerarRelatorioButton_Click checks each input, runs one filtered query over log entries, and
 * turns each entry into one per-load row (ItemEntradaToras) plus one per-log row (ItemToraDaCarga)
 * for every log in the load. Depending on which report is chosen, one of the two lists becomes the
 * report's data source. The two classes at the end are the flat row shapes the reports bind to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using MensagemStatus = Titanium.Controles.MensagemStatus;
using MouseButtons = MouseKeyboardLibrary.MouseButtons;

namespace Dalvatec.Movimento.EntradaToras.Relatorios
{
  /// <summary>
  /// Interaction logic for RelatorioWindow.xaml
  /// </summary>
  public partial class RelatorioWindow
  {
    /// <summary>
    /// Holds the report choices shown in the list box; items keep their order, so list index 0 is
    /// the first report added here.
    /// </summary>
    public List<RelatorioBase> Relatorios { get; set; }

    public RelatorioWindow()
    {
      InitializeComponent();

      // The four fixed reports always take indexes 0 to 3; the optional environmental report, when
      // enabled, is appended as index 4.
      Relatorios = new List<RelatorioBase>
                   {
                     new RelatorioBase("Entradas de Toras - Por Mato & Caminhão", "Lista os Lançamentos de Entradas de Toras no Pátio agrupados por Mato & Caminhão",
                     new EntradaTorasPorMatoCaminhao()),
                     new RelatorioBase("Entradas de Toras - Por Mato & Espécie", "Lista os Lançamentos de Entradas de Toras no Pátio agrupados por Mato & Espécie",
                    new EntradaTorasPorMatoEspecie()),
                     new RelatorioBase("Entradas de Toras - Por Espécie & Mato", "Lista os Lançamentos de Entradas de Toras no Pátio agrupados por Espécie & Mato",
                    new EntradaTorasPorEspecieMato()),
                     new RelatorioBase("Auditoria das Entradas x Transportes", "Relatório comparativo das Entradas de Cargas com os Transportes",
                    new AuditoriaEntradaxTransporte())

                   };

      // The environmental report is offered only when the company parameter holds exactly "S"; any
      // other value, including an empty one, leaves it out.
      if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) == "S")
        Relatorios.Add(new RelatorioBase("Entradas de Toras - Controle Ambiental", "Lista os Lançamentos de Entradas de Toras no Pátio agrupados por Mato & Espécie p/ Controle SEMA",
      new EntradaTorasPorMatoEspecieAmbiental()));
      


      // The combo boxes must have their ItemsSource before the saved SelectedValue assignments
      // below, or those values would have no matching item to select.
      limpaFiltrosButton_Click(null, null);

      dataInicialTextBox.Text = SelecaoFiltroEntradaToras.DataInicialAtual.ToShortDateString();
      dataFinalTextBox.Text = SelecaoFiltroEntradaToras.DataFinalAtual.ToShortDateString();
      veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroEntradaToras.VeiculoMaquinaAtual;
      fornecedorComboBox.SelectedValue = SelecaoFiltroEntradaToras.FornecedorAtual;
      matoExtracaoComboBox.SelectedValue = SelecaoFiltroEntradaToras.MatoExtracaoAtual;
      patioEstoqueComboBox.SelectedValue = SelecaoFiltroEntradaToras.PatioEstoqueAtual;
      origemEntradaToraComboBox.SelectedValue = SelecaoFiltroEntradaToras.OrigemEntradaToraAtual;

      dataInicialTextBox.Text = SelecaoFiltroEntradaToras.DataInicialAtual.ToShortDateString();
      dataFinalTextBox.Text = SelecaoFiltroEntradaToras.DataFinalAtual.ToShortDateString();


      // Setting SelectedIndex after ItemsSource selects the first report, which raises
      // SelectionChanged and runs its visibility rule.
      selecaoRelatorioListBox.ItemsSource = Relatorios;
      selecaoRelatorioListBox.SelectedIndex = 0;
    }

    /// <summary>
    /// Only indexes 0 and 1 make the period panel visible; no index hides it again, so after it is
    /// shown it stays visible.
    /// </summary>
    private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
      var itemSelecionado = selecaoRelatorioListBox.SelectedIndex;

      switch (itemSelecionado)
      {
        case 0:
        case 1:
          periodoStackPanel.Visibility = Visibility.Visible;
          break;
      }

    }

    /// <summary>
    /// Also called with null arguments from the F9 key handler; neither sender nor e is read here.
    /// </summary>
    public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
    {
      // The same RelatorioBase instance is reused on every run, so its parameters have to be reset
      // later on.
      var itemRelatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

      // This is null when nothing is selected, when the selected entry is not a RelatorioBase, or
      // when it has no report class.
      var classeRelatorio = itemRelatorio == null ? null : itemRelatorio.ClasseRelatorio;

      // Checks run in a fixed order and stop at the first failure, which shows an alert and moves
      // focus to the offending control.
      if (classeRelatorio == null)
      {
        MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado.", CorFundo.Vermelha);
        selecaoRelatorioListBox.Focus();
      }
      else if (veiculoMaquinaComboBox.SelectedIndex < 0)
      {
        MensagemAlerta.Exibe("Opa. Caminhão recusado ! ", CorFundo.Vermelha);
        veiculoMaquinaComboBox.Focus();
      }
      else if (matoExtracaoComboBox.SelectedIndex < 0)
      {
        MensagemAlerta.Exibe("Opa. Mato recusado !", CorFundo.Vermelha);
        matoExtracaoComboBox.Focus();
      }
      else if (fornecedorComboBox.SelectedIndex < 0)
      {
        MensagemAlerta.Exibe("Opa. Fornecedor recusado !", CorFundo.Vermelha);
        fornecedorComboBox.Focus();
      }
      else if (patioEstoqueComboBox.SelectedIndex < 0)
      {
        MensagemAlerta.Exibe("Opa. Pátio/Estoque recusado !", CorFundo.Vermelha);
        patioEstoqueComboBox.Focus();
      }
      else if (origemEntradaToraComboBox.SelectedIndex < 0)
      {
        MensagemAlerta.Exibe("Opa. Origem da Carga recusada !", CorFundo.Vermelha);
        origemEntradaToraComboBox.Focus();
      }
      else
      {
        // Each filter value becomes a wildcard when it equals its "all" entry: 0 for the numeric
        // filters and "T" for the origin.
        DateTime dataInicial, dataFinal;
        int matoExtracaoSelecionado;
        int fornecedorSelecionado;
        int patioEstoqueSelecionado;
        int veiculoMaquinaSelecionado;
        string origemSelecionada;

        // TryParse follows the current culture, so dates in the text boxes must use the same
        // short-date format that ToShortDateString writes.
        if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial)
          || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal)
          )
        {
          MensagemAlerta.Exibe("Período inválido", CorFundo.Vermelha);
          dataInicialTextBox.Focus();
        }
        else if (dataInicial > dataFinal)
        {
          MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Vermelha);
          dataInicialTextBox.Focus();
        }
        else
        {
          MensagemStatus.ExibeStatus("Gerando relatório...", CorFundo.Vermelha);

          veiculoMaquinaSelecionado = int.Parse((veiculoMaquinaComboBox.SelectedValue).ToString());
          matoExtracaoSelecionado = int.Parse((matoExtracaoComboBox.SelectedValue).ToString());
          fornecedorSelecionado = int.Parse((fornecedorComboBox.SelectedValue).ToString());
          patioEstoqueSelecionado = int.Parse((patioEstoqueComboBox.SelectedValue).ToString());
          origemSelecionada = (origemEntradaToraComboBox.SelectedValue).ToString();

          // The loading image is hidden again on both the empty-result path and the report path.
          carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
          // busca os dados do banco de dados
          var itensEntradaToras = new List<ItemEntradaToras>();
          var itensTorasDaCarga = new List<ItemToraDaCarga>();

          // The context is disposed at the end of this block, so every navigation property is read
          // inside it.
          using (var salesDb = new DalvatecEntidades(Login.ConexaoStringDalvatec))
          {



            // ToList pulls all matching entries into memory before the loop, so the per-entry
            // transport lookups below do not run while the main query is still being read. Both
            // date bounds are inclusive.
            foreach (var itemEntradaTora in salesDb.dalvatec_entrada_tora.Where(p =>

              p.data_entrada_tora >= dataInicial
              && p.data_entrada_tora <= dataFinal
              && (matoExtracaoSelecionado == 0 || matoExtracaoSelecionado == p.codi_mato_extracao)
              && (fornecedorSelecionado == 0 || fornecedorSelecionado == p.codi_relacionamento)
              && (patioEstoqueSelecionado == 0 || patioEstoqueSelecionado == p.codi_patio_estoque_tora)
              && (veiculoMaquinaSelecionado == 0 || veiculoMaquinaSelecionado == p.codi_veiculo_maquina)
              && (origemSelecionada == "T" || origemSelecionada == p.tipo_origem_tora)
              ).ToList())
            {
              var item = new ItemEntradaToras();
              item.codigoLancamento = itemEntradaTora.codi_entrada_tora;
              // Date, forest code, log count and both cubic volumes are read with .Value, so each
              // matching entry must have these columns filled.
              item.dataLancamento = itemEntradaTora.data_entrada_tora.Value;
              item.codigoMatoExtracao = itemEntradaTora.codi_mato_extracao.Value;
              item.nomeMatoExtracao = itemEntradaTora.dalvatec_mato_extracao.nome_mato_extracao;
              // A missing supplier gives an empty name, but the forest and vehicle navigations are
              // dereferenced directly and must exist.
              item.nomeFornecedor = itemEntradaTora.geral_relacionamento != null ? (itemEntradaTora.geral_relacionamento).nome_razao_social : "";
              item.veiculoMaquina = itemEntradaTora.geral_veiculo_maquina.desc_veiculo_maquina;
              item.quantidadeToras = itemEntradaTora.qtde_tora_carga.Value;
              item.mCubicoAritmetico = itemEntradaTora.metr_cubico_aritmetico_carga.Value;
              item.mCubicoGeometrico = itemEntradaTora.metr_cubico_geometrico_carga.Value;
              // Freight and price values may be null; GetValueOrDefault turns a null into 0.
              item.freteMetroCubico = itemEntradaTora.fret_por_metro_cubico.GetValueOrDefault();
              item.freteTotal = itemEntradaTora.fret_total.GetValueOrDefault();
              item.precoMetroCubico = itemEntradaTora.prec_por_metro_cubico.GetValueOrDefault();
              item.precoTotal = itemEntradaTora.prec_total.GetValueOrDefault();
              // Only "C" maps to COMPRA; any other code, null included, is shown as EXTRAÇÃO.
              item.origemCarga = itemEntradaTora.tipo_origem_tora == "C" ? "COMPRA" : "EXTRAÇÃO";

              // verifica se existe Transporte
              if (!GerenciadorObjetos.EstaNuloOuZero(itemEntradaTora.codi_transporte_tora))
              {
                // The transport is looked up only for a non-null, non-zero code. If no row
                // matches, every transport field stays 0.
                var transporte = salesDb.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == itemEntradaTora.codi_transporte_tora);

                if (transporte != null)
                {
                  item.codigoTransporte = transporte.codi_transporte_tora;
                  item.quantidadeTorasTransporte = transporte.qtde_tora_carga.GetValueOrDefault();
                  item.mCubicoAritmeticoTransporte = transporte.metr_cubico_aritmetico_carga.GetValueOrDefault();
                  item.mCubicoGeometricoTransporte = transporte.metr_cubico_geometrico_carga.GetValueOrDefault();
                }
              }

              // calcula diferenças
              item.quantidadeTorasDiferenca = item.quantidadeToras - item.quantidadeTorasTransporte;
              // With no transport, each difference equals the entry's own value. For example, 30
              // logs in the entry against 28 in the transport gives 2; with no transport it gives
              // 30.
              item.mCubicoAritmeticoDiferenca = item.mCubicoAritmetico - item.mCubicoAritmeticoTransporte;
              item.mCubicoGeometricoDiferenca = item.mCubicoGeometrico - item.mCubicoGeometricoTransporte;

              // Gera os registros de toras internas da Carga (relatório por tora para dados analíticos)
              var torasInternas = itemEntradaTora.dalvatec_entrada_tora_item.ToList();

              // Per-log rows are built for every report type, even the ones that bind only to the
              // per-load list.
              foreach (var itemTora in torasInternas)
              {
                var toraDaCarga = new ItemToraDaCarga();
                toraDaCarga.codigoLancamento = item.codigoLancamento;
                toraDaCarga.nomeMatoExtracao = item.nomeMatoExtracao;
                toraDaCarga.numeroTora = itemTora.dalvatec_cadastro_tora.nume_tora.Value;
                toraDaCarga.nomeEspecie = itemTora.dalvatec_cadastro_tora.dalvatec_especie_madeira.nome_especie_madeira;

                // The environmental report reads the _amb measurement columns and also fills the
                // base height and width. The arithmetic volume comes from the same column in both
                // branches.
                if (classeRelatorio is EntradaTorasPorMatoEspecieAmbiental)
                {
                  toraDaCarga.alturaBaseTora = itemTora.dalvatec_cadastro_tora.altu_base_tora_metro.GetValueOrDefault();
                  toraDaCarga.larguraBaseTora = itemTora.dalvatec_cadastro_tora.larg_base_tora_metro.GetValueOrDefault();
                  toraDaCarga.alturaTora = itemTora.dalvatec_cadastro_tora.altu_tora_metro_amb.GetValueOrDefault();
                  toraDaCarga.larguraTora = itemTora.dalvatec_cadastro_tora.larg_tora_metro_amb.GetValueOrDefault();
                  toraDaCarga.comprimentoTora = itemTora.dalvatec_cadastro_tora.comp_tora_metro_amb.GetValueOrDefault();
                  toraDaCarga.mCubicoAritmetico = itemTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                  toraDaCarga.mCubicoGeometrico = itemTora.dalvatec_cadastro_tora.metr_cubico_geometrico_amb;
                }
                else
                {
                  toraDaCarga.alturaTora = itemTora.dalvatec_cadastro_tora.altu_tora_metro.GetValueOrDefault();
                  toraDaCarga.larguraTora = itemTora.dalvatec_cadastro_tora.larg_tora_metro.GetValueOrDefault();
                  toraDaCarga.comprimentoTora = itemTora.dalvatec_cadastro_tora.comp_tora_metro.GetValueOrDefault();
                  toraDaCarga.mCubicoAritmetico = itemTora.dalvatec_cadastro_tora.metr_cubico_aritmetico;
                  toraDaCarga.mCubicoGeometrico = itemTora.dalvatec_cadastro_tora.metr_cubico_geometrico;
                }

                itensTorasDaCarga.Add(toraDaCarga);
              }

              // adiciona a lista principal
              itensEntradaToras.Add(item);
            }
          }

          // se tem algo na lista entao gera o relatorio

          if (!itensEntradaToras.Any())
          {
            // Emptiness is checked only on the per-load list, so a species report can still run
            // with an empty per-log list when the matching loads have no logs.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            MensagemAlerta.Exibe("Sem Lançamentos para imprimir.", CorFundo.Vermelha);
          }
          else
          {
            #region Gera e Configura Relatório

            // informa a fonte de dados
            if (classeRelatorio is EntradaTorasPorMatoCaminhao || classeRelatorio is AuditoriaEntradaxTransporte)
              classeRelatorio.SetDataSource(itensEntradaToras);

            // Each report type gets exactly one data source: per-load rows for the truck and audit
            // reports, and per-log rows for the three species reports.
            if (classeRelatorio is EntradaTorasPorMatoEspecie || classeRelatorio is EntradaTorasPorEspecieMato || classeRelatorio is EntradaTorasPorMatoEspecieAmbiental)
              classeRelatorio.SetDataSource(itensTorasDaCarga);

            // Clearing here keeps parameters from an earlier run of the same RelatorioBase from
            // piling up.
            itemRelatorio.Parametros.Clear();

            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();

            // For a single-day period only the start date is shown, and origin and yard are left
            // out. For example, 01/03 to 01/03 gives "Periodo: 01/03/…" followed by the supplier
            // line.
            filtroRelatorio += (dataInicial == dataFinal ? ""
                             : " a " + dataFinal.ToShortDateString() + " - Origem:" + origemEntradaToraComboBox.Text + " - Pátio/Estoque:" + patioEstoqueComboBox.Text);

            filtroRelatorio += "\nFornecedor: " + fornecedorComboBox.Text;

            itemRelatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
            // IsChecked is a nullable bool and is passed on as it is.
            itemRelatorio.DefineParametro("relatorioSintetico", sinteticoRadioButton.IsChecked);
            // Marks the report as fed by the in-memory lists set above rather than by its own
            // query.
            itemRelatorio.FonteDeDadosLocal = true;
            // executa o relatorio
            new Report(itemRelatorio, true, false, "", false);

            // The image is hidden only once the Report constructor returns.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            #endregion
          }
        }
      }
    }

    /// <summary>
    /// Escape hides the window instead of closing it, so the same instance, with its filters and
    /// report list, can be shown again.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        Hide();

        e.Handled = true;
      }

      // F9 runs the same validation and generation as the button.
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

    /// <summary>
    /// Enter is swallowed and a Tab key press is simulated, so pressing Enter on the report list
    /// moves focus to the next control.
    /// </summary>
    private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Return)
      {
        e.Handled = true;
        KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
      }
    }

    /// <summary>
    /// Each time the window becomes active, focus returns to the start date.
    /// </summary>
    private void RelatorioWindow_Actvated(object sender, EventArgs e)
    {
      dataInicialTextBox.Focus();
    }

    /// <summary>
    /// Rebuilds every filter combo box. Also called from the constructor before the saved
    /// selections are restored.
    /// </summary>
    private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
    {
      // This context is used only for the existence checks below.
      var objectSet = new DalvatecEntidades(Login.ConexaoStringDalvatec).dalvatec_entrada_tora;

      #region Carrega filtro veiculo maquina

      // Only candidates with a code above 0 are considered, so 0 stays free to act as the "all"
      // value.
      var veiculoMaquinaDestino = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "");
      var listaVeiculoMaquinaDestino = new List<ItemCaixaCombinacao>();

      foreach (var item in veiculoMaquinaDestino.ListaItens)
      {
        // Runs one existence query per candidate, so only vehicles that appear on at least one log
        // entry are listed.
        if (objectSet.Any(p => p.codi_veiculo_maquina == item.chaveNumerica))
          listaVeiculoMaquinaDestino.Add(item);
      }

      // Index 0 is always the "all" entry with value 0, matching the wildcard test in the query.
      listaVeiculoMaquinaDestino.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
      veiculoMaquinaComboBox.ItemsSource = listaVeiculoMaquinaDestino;

      #endregion

      #region Carrega filtro matoExtracao

      var matoExtracaoDestino = new MatoExtracaoItem(p => p.codi_mato_extracao > 0, "");
      var listaMatoExtracaoDestino = new List<ItemCaixaCombinacao>();

      foreach (var item in matoExtracaoDestino.ListaItens)
      {
        if (objectSet.Any(p => p.codi_mato_extracao == item.chaveNumerica))
          listaMatoExtracaoDestino.Add(item);
      }

      listaMatoExtracaoDestino.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
      matoExtracaoComboBox.ItemsSource = listaMatoExtracaoDestino;

      #endregion
      #region Carrega filtro patioEstoque

      var patioEstoqueDestino = new PatioEstoqueToraItem((p => p.codi_patio_estoque_tora > 0), "");
      var listapatioEstoqueDestino = new List<ItemCaixaCombinacao>();

      foreach (var item in patioEstoqueDestino.ListaItens)
      {
        if (objectSet.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
          listapatioEstoqueDestino.Add(item);
      }

      listapatioEstoqueDestino.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
      patioEstoqueComboBox.ItemsSource = listapatioEstoqueDestino;

      #endregion

      #region Carrega filtro fornecedorDestino

      // Supplier candidates are relationships whose type text contains "F"; they are then narrowed
      // to those used on entries.
      var fornecedorDestino = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "");
      var listaFornecedorDestino = new List<ItemCaixaCombinacao>();

      foreach (var item in fornecedorDestino.ListaItens)
      {
        if (objectSet.Any(p => p.codi_relacionamento == item.chaveNumerica))
          listaFornecedorDestino.Add(item);
      }

      listaFornecedorDestino.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
      fornecedorComboBox.ItemsSource = listaFornecedorDestino;

      var origemtoraitem = new OrigemToraItem();
      var listorigem = origemtoraitem.ListaItens;
      // "T" is the value the report query treats as every origin.
      listorigem.Insert(0, new ItemCaixaCombinacao("T", 0, "TODAS"));
      origemEntradaToraComboBox.ItemsSource = listorigem;
      #endregion
    }
  }

  #region Auxiliar

  /// <summary>
  /// One row per load entry, used by the truck and audit reports. The difference fields hold the
  /// entry value minus the transport value.
  /// </summary>
  public class ItemEntradaToras
  {
    public int codigoLancamento { get; set; }
    public DateTime dataLancamento { get; set; }
    public string nomeMatoExtracao { get; set; }
    /// <summary>
    /// Stored as short, matching the .Value read from the entry's forest code.
    /// </summary>
    public short codigoMatoExtracao { get; set; }

    public string nomeFornecedor { get; set; }
    public string veiculoMaquina { get; set; }

    // dados gerais
    public decimal quantidadeToras { get; set; }
    public decimal mCubicoAritmetico { get; set; }
    public decimal mCubicoGeometrico { get; set; }

    // dados financeiros
    public decimal freteMetroCubico { get; set; }
    public decimal freteTotal { get; set; }
    public decimal precoMetroCubico { get; set; }
    public decimal precoTotal { get; set; }
    public string origemCarga { get; set; }

    // dados de comparação com transportes
    public int codigoTransporte { get; set; }
    /// <summary>
    /// Transport fields keep their defaults when the entry has no transport or the transport row is
    /// not found.
    /// </summary>
    public DateTime dataTransporte { get; set; }
    public decimal quantidadeTorasTransporte { get; set; }
    public decimal mCubicoAritmeticoTransporte { get; set; }
    public decimal mCubicoGeometricoTransporte { get; set; }
    public decimal quantidadeTorasDiferenca { get; set; }
    public decimal mCubicoAritmeticoDiferenca { get; set; }
    public decimal mCubicoGeometricoDiferenca { get; set; }

  }

  /// <summary>
  /// One row per log inside a load, carrying the load's code and forest name so the species reports
  /// can group by forest and species.
  /// </summary>
  public class ItemToraDaCarga
  {
    public int codigoLancamento { get; set; }
    public int numeroTora { get; set; }
    public string nomeMatoExtracao { get; set; }
    public string nomeEspecie { get; set; }
    public decimal comprimentoTora { get; set; }
    public decimal alturaTora { get; set; }
    public decimal larguraTora { get; set; }
    public decimal alturaBaseTora { get; set; }
    public decimal larguraBaseTora { get; set; }
    /// <summary>
    /// The measurement fields come from either the standard or the _amb columns, depending on the
    /// chosen report.
    /// </summary>
    public decimal raioTora { get; set; }
    public decimal mCubicoAritmetico { get; set; }
    public decimal mCubicoGeometrico { get; set; }
  }

  #endregion
}
