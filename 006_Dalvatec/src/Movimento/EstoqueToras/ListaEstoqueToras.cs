/*
 * Shows the log stock as a grid screen built on ListaBase, with a composite filter window, a
 * free-text search and footer totals. The company parameter read in the constructor decides
 * whether log numbering is used, which changes the grid columns, the footer rows and the default
 * status filter. Colecao reads the static filter state of SelecaoFiltroEstoqueToras. When the
 * filter window succeeds, the handler stores its predicate, redraws the filter labels, refreshes
 * the list and recomputes the totals. AplicaPesquisa matches the search text against a string
 * built from each log's fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.EstoqueToras
{
  public sealed class ListaEstoqueToras : UserControl, ILista
  {
    const string Titulo = "Estoque de Toras";

    public DalvatecEntidades Contexto;

    /// <summary>
    /// Static, so it is shared by every instance and rewritten by each constructor. Colecao and the
    /// footer code read it.
    /// </summary>
    public static bool UtilizaNumeracaoDeToras;


    public System.Enum PermissaoTela
    {
      get { return Permissoes.Dalvatec_Movimento_EstoqueTorasTL; }
    }

    public Titanium.Controles.ListaBase ListaBaseTela
    {
      get;
      private set;
    }

    public IEnumerable<object> Colecao
    {
      get
      {
        if (Filtro == null)
        {
          // With no filter applied, the static status filter is reset on every read. It becomes
          // "P" only when numbering is on and dalvatec_entrada_tora has rows; otherwise it is "T".
          // This mutates state that exibeFiltrosAtivos also displays.
          SelecaoFiltroEstoqueToras.StatusAtual = UtilizaNumeracaoDeToras && Contexto.dalvatec_entrada_tora.Any() ? "P" : "T";
        }
        // A status of "T" matches every log. Any other value keeps only the logs whose stat_tora
        // equals it. Results are ordered by nume_tora, highest first.
        var baseLista = Contexto.dalvatec_cadastro_tora.Where(p => SelecaoFiltroEstoqueToras.StatusAtual == "T" ||
                                                                p.stat_tora == SelecaoFiltroEstoqueToras.StatusAtual).OrderByDescending(p => p.nume_tora);

        // Without a filter the query is materialized into a list. With one, the Func<object,bool>
        // predicate is applied in memory and lazily, so the query runs again each time the result
        // is enumerated.
        return Filtro == null ? baseLista.ToList() : baseLista.Where(Filtro);
      }
    }

    public Func<Object, bool> Filtro
    {
      get;
      set;
    }


    public ListaEstoqueToras()
    {
      // Sets the static flag before Colecao is first read at the ListaBase construction below.
      UtilizaNumeracaoDeToras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";
      // Contexto must exist before ListaBase is built, because Colecao queries it at that point.
      Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

      // Cria as colunas do grid
      var colunasGrid = new List<DataGridColumn>
                          {
                             new ColunaTexto("   Nº Tora",new Binding("nume_tora"),0.15,AlinhamentoColuna.Direita),
                             new ColunaTexto("Data Cadastro",new Binding("data_cadastro_tora") {StringFormat = "{0:d}"},0.2),
                             new ColunaTexto("Mato",new Binding("dalvatec_mato_extracao.nome_mato_extracao"),0.2),
                             new ColunaTexto("Espécie",new Binding("dalvatec_especie_madeira.nome_especie_madeira"),0.3),
                             new ColunaTexto("Altura",new Binding("altu_tora_metro") {StringFormat = "{0:n}"},0.1,AlinhamentoColuna.Direita),
                             new ColunaTexto("Largura",new Binding("larg_tora_metro") {StringFormat = "{0:n}"},0.1,AlinhamentoColuna.Direita),
                             new ColunaTexto("Raio",new Binding("raio_tora_metro") {StringFormat = "{0:n4}"},0.1,AlinhamentoColuna.Direita),
                             new ColunaTexto("Comprimento",new Binding("comp_tora_metro") {StringFormat = "{0:n}"},0.1,AlinhamentoColuna.Direita),
                             new ColunaTexto("m³ Arit(-10)",new Binding("metr_cubico_aritmetico") {StringFormat = "{0:n4}"},0.15,AlinhamentoColuna.Direita),
                             new ColunaTexto("m³ Geom",new Binding("metr_cubico_geometrico") {StringFormat = "{0:n4}"},0.15,AlinhamentoColuna.Direita),
                             new ColunaTexto("Status",new Binding("stat_tora") {Converter = new ConversorStatusTora()},0.2),
                           };
      if (!UtilizaNumeracaoDeToras)
      {
        // Removes the "Nº Tora" column, which shifts the remaining ten columns down by one.
        colunasGrid.RemoveAt(0);
        // After the shift, index 9 is the original index 10, "Status". So 11 columns become 9,
        // dropping both number and status.
        colunasGrid.RemoveAt(9);
      }
      // Colecao is read here with Filtro still null, so the status default is applied before the
      // first display.
      ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasGrid)
      {
        TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
        TipoTelaDetalhe = typeof(DetalheEstoqueToras),
        JanelaPesquisaComposta = new SelecaoFiltroEstoqueToras()
      };
      ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
      {
        // Filtro must be set before AtualizaLista and atualizaTotaisFiltro. The totals read
        // Colecao, which applies it.
        Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
        exibeFiltrosAtivos();

        ListaBaseTela.AtualizaLista();
        atualizaTotaisFiltro();
      };
      ListaBaseTela.incluirButton.Visibility = Visibility.Collapsed;
      ListaBaseTela.excluirButton.Visibility = Visibility.Collapsed;

      // Adiciona os parametros da pesquisa orginizando-os
      ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "nume_tora");
      // The order of these calls fixes the combo box indices. "Lançto Nº" is index 1, which
      // AplicaPesquisa uses to append codi_tora.
      ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_tora");
      ListaBaseTela.AdicionaParametroPesquisa("Data Cadastro", "data_cadastro_tora");
      ListaBaseTela.AdicionaParametroPesquisa("Mato Origem", "dalvatec_mato_extracao.nome_mato_extracao");
      ListaBaseTela.AdicionaParametroPesquisa("Espécie", "dalvatec_especie_madeira.nome_especie_madeira");
      ListaBaseTela.AdicionaParametroPesquisa("Status", "stat_tora");

      // Adiciona Titulos Filtros
      ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
      // Filter titles come in label/value pairs. The empty, coloured entries at odd indices 1, 3,
      // 5, 7, 9 and 11 are the slots exibeFiltrosAtivos fills.
      ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
      ListaBaseTela.AdicionaNovoTituloFiltro("Mato:");
      ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
      ListaBaseTela.AdicionaNovoTituloFiltro("Espécie:");
      ListaBaseTela.AdicionaNovoTituloFiltro("", null,Brushes.Green);
      ListaBaseTela.AdicionaNovoTituloFiltro("Status:");
      ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
      ListaBaseTela.AdicionaNovoTituloFiltro("Origem:");
      ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
      ListaBaseTela.AdicionaNovoTituloFiltro("Tipo Baixa:");
      ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

      // Adiciona titulos rodape
      for (int i = 0; i < 2; i++)
        ListaBaseTela.AdicionaNovoTituloRodape("",Brushes.LimeGreen);

      if (UtilizaNumeracaoDeToras){
        // Slots 2 to 5 are created only with numbering on. This matches the early return in
        // atualizaTotaisFiltro, which writes them only in that case.
        for (int i = 0; i < 2; i++)
          ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.DeepSkyBlue);
        for (int i = 0; i < 2; i++)
          ListaBaseTela.AdicionaNovoTituloRodape("", Brushes.Yellow);
      }
      

      if (!UtilizaNumeracaoDeToras)
        ListaBaseTela.Titulo = "Toras Cadastradas / Movimentadas ";

      AddChild(ListaBaseTela);

      // Fills the labels and totals once for the unfiltered initial state.
      exibeFiltrosAtivos();
      atualizaTotaisFiltro();
    }

    void exibeFiltrosAtivos()
    {
      ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroEstoqueToras.DataInicialAtual.ToShortDateString();
      // A single date is shown when start and end are equal. Otherwise the text reads like
      // "01/03/2024 a 31/03/2024".
      ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroEstoqueToras.DataInicialAtual == SelecaoFiltroEstoqueToras.DataFinalAtual ? "" : " a " + SelecaoFiltroEstoqueToras.DataFinalAtual.ToShortDateString();

      // A value of 0 means all forests. Any other code must exist in dalvatec_mato_extracao, or First
      // throws.
      ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroEstoqueToras.MatoAtual == 0 ? "TODOS" : Contexto.dalvatec_mato_extracao.First(p => p.codi_mato_extracao == SelecaoFiltroEstoqueToras.MatoAtual).nome_mato_extracao;
      ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroEstoqueToras.MatoAtual == 0 ? Brushes.DarkGray : Brushes.Green;

      // As with the forest, 0 means all species, and any other code must exist or First throws.
      ListaBaseTela.ObterTituloFiltro(5).Content = SelecaoFiltroEstoqueToras.EspecieAtual == 0 ? "TODAS" : Contexto.dalvatec_especie_madeira.First(p => p.codi_especie_madeira == SelecaoFiltroEstoqueToras.EspecieAtual).nome_especie_madeira;
      ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroEstoqueToras.EspecieAtual == 0 ? Brushes.DarkGray : Brushes.Green;

      ListaBaseTela.ObterTituloFiltro(7).Content = SelecaoFiltroEstoqueToras.StatusAtual == "T" ? "TODOS" : new ConversorStatusTora().Convert(SelecaoFiltroEstoqueToras.StatusAtual, null, null, null);
      ListaBaseTela.ObterTituloFiltro(7).Foreground = SelecaoFiltroEstoqueToras.StatusAtual == "T" ? Brushes.DarkGray : Brushes.Green;

      ListaBaseTela.ObterTituloFiltro(9).Content = SelecaoFiltroEstoqueToras.OrigemAtual == "T" ? "TODOS" : new ConversorOrigemTora().Convert(SelecaoFiltroEstoqueToras.OrigemAtual, null, null, null);
      ListaBaseTela.ObterTituloFiltro(9).Foreground = SelecaoFiltroEstoqueToras.OrigemAtual == "T" ? Brushes.DarkGray : Brushes.Green;

      ListaBaseTela.ObterTituloFiltro(11).Content = SelecaoFiltroEstoqueToras.TipoBaixaAtual == "T" ? "TODOS" : new ConversorTipoBaixaTora().Convert(SelecaoFiltroEstoqueToras.TipoBaixaAtual, null, null, null);
      ListaBaseTela.ObterTituloFiltro(11).Foreground = SelecaoFiltroEstoqueToras.TipoBaixaAtual == "T" ? Brushes.DarkGray : Brushes.Green;

    }

    void atualizaTotaisFiltro()
    {
      // Reads Colecao again, so the totals cover exactly the rows the current filter yields. With
      // no filter this also resets the status default.
      var totaisFiltro = Colecao.Cast<dalvatec_cadastro_tora>().ToList();
      var qtdTotalFiltro = totaisFiltro.Count();
      var mcubArit = totaisFiltro.Sum(p => p.metr_cubico_aritmetico);
      var mcubGeom = totaisFiltro.Sum(p => p.metr_cubico_geometrico);


      // The label tells the user whether the figures are for all rows or only for the filtered
      // ones.
      var textoTotais = Filtro == null ? "       Total: " : "   Total Filtrado: ";
      textoTotais += "       " + $"{qtdTotalFiltro:n0}" + " Toras";
      textoTotais += "      = Cálculo Aritmético:" + $"{mcubArit:n4}" + " m³";
      ListaBaseTela.ObterTituloRodape(0).Content = textoTotais;
      ListaBaseTela.ObterTituloRodape(1).Content = "= Cálculo Geométrico:" + $"{mcubGeom:n4}" + " m³";

      // Without numbering only slots 0 and 1 exist, so the per-status breakdown is skipped.
      if (!UtilizaNumeracaoDeToras) return;

      // Each status letter is counted and summed separately: "M" in the forest, "N" in transit,
      // "P" in the yard and "B" already written off.
      var qtdNoMat = totaisFiltro.Count(p => p.stat_tora == "M");
      var mcubAritNoMat = totaisFiltro.Where(p => p.stat_tora == "M").Sum(p => p.metr_cubico_aritmetico);
      var mcubGeomNoMat = totaisFiltro.Where(p => p.stat_tora == "M").Sum(p => p.metr_cubico_geometrico);

      var qtdTransito = totaisFiltro.Count(p => p.stat_tora == "N");
      var mcubAritTransito = totaisFiltro.Where(p => p.stat_tora == "N").Sum(p => p.metr_cubico_aritmetico);
      var mcubGeomTransito = totaisFiltro.Where(p => p.stat_tora == "N").Sum(p => p.metr_cubico_geometrico);

      var qtdPatio = totaisFiltro.Count(p => p.stat_tora == "P");
      var mcubAritPatio = totaisFiltro.Where(p => p.stat_tora == "P").Sum(p => p.metr_cubico_aritmetico);
      var mcubGeomPatio = totaisFiltro.Where(p => p.stat_tora == "P").Sum(p => p.metr_cubico_geometrico);

      var qtdJaBaixado = totaisFiltro.Count(p => p.stat_tora == "B");
      var mcubAritJaBaixado = totaisFiltro.Where(p => p.stat_tora == "B").Sum(p => p.metr_cubico_aritmetico);
      var mcubGeomJaBaixado = totaisFiltro.Where(p => p.stat_tora == "B").Sum(p => p.metr_cubico_geometrico);

      var textoTotalNoMato = "no Mato: " + $"{qtdNoMat:n0}" + " Toras";
      textoTotalNoMato += " = Cálc.Arit.:" + $"{mcubAritNoMat:n4}" + " m³";
      textoTotalNoMato += " = Cálc.Geom.:" + $"{mcubGeomNoMat:n4}" + " m³";

      var textoTotalPatio = "no Pátio: " + $"{qtdPatio:n0}" + " Toras";
      textoTotalPatio += " = Cálc.Arit.:" + $"{mcubAritPatio:n4}" + " m³";
      textoTotalPatio += " = Cálc.Geom.:" + $"{mcubGeomPatio:n4}" + " m³";

      var textoTotalTransito = "em Trânsito: " + $"{qtdTransito:n0}" + " Toras";
      textoTotalTransito += " = Cálc.Arit.:" + $"{mcubAritTransito:n4}" + " m³";
      textoTotalTransito += " = Cálc.Geom.:" + $"{mcubGeomTransito:n4}" + " m³";

      var textoTotalJaBaixado = "já Baixado: " + $"{qtdJaBaixado:n0}" + " Toras";
      textoTotalJaBaixado += " = Cálc.Arit.:" + $"{mcubAritJaBaixado:n4}" + " m³";
      textoTotalJaBaixado += " = Cálc.Geom.:" + $"{mcubGeomJaBaixado:n4}" + " m³";

      // The slot order is yard, forest, written off, transit. This is not the order in which the
      // values are computed above.
      ListaBaseTela.ObterTituloRodape(2).Content = textoTotalPatio;
      ListaBaseTela.ObterTituloRodape(3).Content = textoTotalNoMato;
      ListaBaseTela.ObterTituloRodape(4).Content = textoTotalJaBaixado;
      ListaBaseTela.ObterTituloRodape(5).Content = textoTotalTransito;
    }

    public bool AplicaPesquisa(object o)
    {
      // An empty or blank search accepts every row.
      if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

      // Compara o texto da pesquisa com os parametros e campos
      var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
      // Assumes every item is a dalvatec_cadastro_tora; any other type leaves cadastro null and the
      // next line throws.
      var cadastro = o as dalvatec_cadastro_tora;

      // Builds one searchable string from the fields joined with "_", for example
      // "12_Ipê_<date>_<forest>_<STATUS>". Missing species or forest names are simply left out.
      var parametros = cadastro.nume_tora.ToString();
      if (cadastro.dalvatec_especie_madeira != null) parametros += "_" + cadastro.dalvatec_especie_madeira.nome_especie_madeira;
      parametros += "_" + cadastro.data_cadastro_tora;
      if (cadastro.dalvatec_mato_extracao != null) parametros += "_" + cadastro.dalvatec_mato_extracao.nome_mato_extracao;
      // The status text is uppercased, while the match below is case-sensitive Contains. Both
      // sides have their accents removed.
      parametros += "_" + new ConversorStatusTora().Convert(cadastro.stat_tora, null, null, null).ToString().ToUpper();

      // Only index 1 ("Lançto Nº") adds a field, appending codi_tora. The other indices search the
      // same base string.
      switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
      {
        case 0: break;
        case 1: parametros += cadastro.codi_tora; break;
        case 2: break;
        case 3: break;
        case 4: break;
        case 5: break;
      }
      return TrataString.RemoveAcentos(parametros).Contains(pesquisa);
    }
  }
}
