/*
 * Lists the logged-in company's archived electronic invoices (fiscal_nfe_arquivo) in a ListaBase
 * grid. Rows are limited to one entry/exit type, to the static model unless it is null, and to the
 * date range held in SelecaoFiltroNotaFiscal. The constructor shapes columns, search fields,
 * filter labels and footer labels by type, then wires three events: a successful compound search
 * sets Filtro and reloads the list, every reload rewrites the filter and footer labels, and the
 * delete command removes a note with its items and payment rows. Colecao returns nothing until
 * Filtro has been set, and AplicaPesquisa matches free text per row.
 */
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
  public sealed class ListaNotasFiscaisArquivoMorto : UserControl, ILista
  {
    /// <summary>
    /// The context and the type and model are static, so every instance of this list shares them.
    /// Creating a new instance replaces the static context and type, so each list queries and
    /// deletes through its own copies of them, taken when it is created.
    /// </summary>
    public static RalritorEntidades Contexto;
    /// <summary>
    /// Defaults to "S" (exit), but every constructor call overwrites it with its own argument.
    /// </summary>
    public static string TipoNotaFiscal = "S";
    private readonly RalritorEntidades contextoLista;
    private readonly string tipoNotaFiscalLista;
    /// <summary>
    /// Read by every query in Colecao and by the constructor's title; a null value turns off the
    /// model condition in those queries.
    /// </summary>
    public static string ModeloNotaFiscal = "55";
    /// <summary>
    /// Built up by the constructor from the type and model, with " [ARQUIVO MORTO] " always added
    /// at the end.
    /// </summary>
    private readonly string Titulo = "";

    public Enum PermissaoTela
    {
      get => Permissoes.Ralritor_Movimento_NotaFiscalTL;
    }

    public ListaBase ListaBaseTela { get; private set; }

    public IEnumerable<object> Colecao
    {
      get
      {
        // Filtro is only assigned by the SelecaoSucesso handler, so the grid stays empty until the
        // compound search window reports success.
        if (this.Filtro == null)
          return new List<fiscal_nfe_arquivo>();
        // Same company, same type of this instance, model when set, and output date between the
        // shared start and end dates; the list is ordered by note number, highest first.
        List<fiscal_nfe_arquivo> list = this.contextoLista.fiscal_nfe_arquivo.Where<fiscal_nfe_arquivo>((p => p.tipo_nfe_entrada_saida == this.tipoNotaFiscalLista && (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == null || p.ide_mod == ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal) && p.codi_empresa == (int) Login.EmpresaRegistrada.codi_empresa && p.ide_dSaiEnt >= SelecaoFiltroNotaFiscal.DataInicialAtual && p.ide_dSaiEnt <= SelecaoFiltroNotaFiscal.DataFinalAtual)).OrderByDescending<fiscal_nfe_arquivo, int?>(p => p.ide_nNF).ToList<fiscal_nfe_arquivo>();
        // Fallback for when the chosen range is empty but the company still has archived notes of
        // this type and model outside it.
        if (!list.Any<fiscal_nfe_arquivo>() && this.contextoLista.fiscal_nfe_arquivo.Any<fiscal_nfe_arquivo>((p => p.codi_empresa == (int) Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == this.tipoNotaFiscalLista && (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == null || p.ide_mod == ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal))))
        {
          IQueryable<fiscal_nfe_arquivo> source = this.contextoLista.fiscal_nfe_arquivo.Where<fiscal_nfe_arquivo>((p => p.codi_empresa == (int) Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == this.tipoNotaFiscalLista && (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == null || p.ide_mod == ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal)));
          // Max over a nullable date is null when every matching row has no ide_dSaiEnt, and the
          // next line then falls back to today.
          DateTime? dataMaisRecente = source.Max<fiscal_nfe_arquivo, DateTime?>(p => p.ide_dSaiEnt);
          // This writes the shared static start date, so the search window and the filter label
          // shown afterwards see the moved date. For example, if the most recent note is weeks
          // older than the chosen range, the start jumps back to that note's date while the end
          // date stays as it was.
          SelecaoFiltroNotaFiscal.DataInicialAtual = dataMaisRecente.HasValue ? dataMaisRecente.GetValueOrDefault() : DateTime.Today;
          // Runs the same conditions as the first query again, now with the moved start date.
          list = this.contextoLista.fiscal_nfe_arquivo.Where<fiscal_nfe_arquivo>((p => p.ide_dSaiEnt >= SelecaoFiltroNotaFiscal.DataInicialAtual && p.ide_dSaiEnt <= SelecaoFiltroNotaFiscal.DataFinalAtual && (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == null || p.ide_mod == ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal) && p.tipo_nfe_entrada_saida == this.tipoNotaFiscalLista && p.codi_empresa == (int) Login.EmpresaRegistrada.codi_empresa)).OrderByDescending<fiscal_nfe_arquivo, int?>(p => p.ide_nNF).ToList<fiscal_nfe_arquivo>();
        }
        return list;
      }
    }

    public Func<object, bool> Filtro { get; set; }

    public ListaNotasFiscaisArquivoMorto(string tipoNotaFiscal)
    {
      // The static copy feeds the title, column and label choices below, while the instance copy
      // is the one used later by Colecao and atualizaTotaisRodape.
      ListaNotasFiscaisArquivoMorto.TipoNotaFiscal = this.tipoNotaFiscalLista = tipoNotaFiscal;
      // "S" gives the exit title, "T" gives third-party entry, and any other value is titled as
      // the company's own entry.
      this.Titulo = ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S" ? "Notas Fiscais de Saída" : "Notas Fiscais de Entrada - " + (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "T" ? "Emitida por Terceiros" : "Emissão Própria");
      if (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S")
      {
        // The NF-e or NFC-e suffix is added only for exit lists and depends on the static model at
        // the moment of construction.
        if (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == "55")
          this.Titulo += " (NF-e)";
        else if (ListaNotasFiscaisArquivoMorto.ModeloNotaFiscal == "65")
          this.Titulo += " (NFC-e)";
      }
      this.Titulo += " [ARQUIVO MORTO] ";
      // CommandTimeout on an Entity Framework ObjectContext is in seconds, so queries may run up
      // to 480 seconds.
      ListaNotasFiscaisArquivoMorto.Contexto = this.contextoLista = new RalritorEntidades(Login.ConexaoStringRalritor)
      {
        CommandTimeout = new int?(480)
      };
      bool utilizaSpedContribuicoes = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S";
      // Index order matters for the RemoveAt calls below: Remetente is index 6 and Destinatário is
      // index 7.
      List<DataGridColumn> list = new List<DataGridColumn>()
      {
        new ColunaTexto("Número", new Binding("ide_nNF"), 0.08, AlinhamentoColuna.Central),
        new ColunaTexto("Modelo", new Binding("ide_mod")
        {
          Converter = new ConversorModeloNotaFiscal()
        }, 0.09, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Série", new Binding("ide_serie"), 0.05, AlinhamentoColuna.Central),
        new ColunaTexto("Emissão", new Binding("ide_dEmi")
        {
          StringFormat = "{0:d}"
        }, 0.13, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Saída/Entrada", new Binding("ide_dSaiEnt")
        {
          StringFormat = "{0:d}"
        }, 0.13, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Hora", new Binding("ide_hSaiEnt"), 0.07, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Remetente", new Binding("ide_emit_xNome"), 0.5, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Destinatário", new Binding("ide_dest_xNome"), 0.5, AlinhamentoColuna.Esquerda),
        new ColunaTexto("Valor Líquido", new Binding("total_ICMSTot_vNF")
        {
          StringFormat = "{0:###,###,##0.00}"
        }, 0.12, AlinhamentoColuna.Central),
        new ColunaTexto("Situação da Nota", new Binding("situ_nfe"), 0.15, AlinhamentoColuna.Central)
      };
      // string.Contains is a substring test, so types "S" and "E" both drop the Remetente column.
      if ("SE".Contains(ListaNotasFiscaisArquivoMorto.TipoNotaFiscal))
        list.RemoveAt(6);
      else if (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "T")
      {
        // Manifestação is appended at the end first, so index 7 still points at Destinatário when
        // it is removed next.
        list.Add(new ColunaTexto("Manifestação", new Binding("protNFe_infProt_chNFe")
        {
          Converter = new ConversorManifestacaoNFeSimNao()
        }, 0.1, AlinhamentoColuna.Direita));
        list.RemoveAt(7);
      }
      // Colecao is read here while Filtro is still null, so the list starts empty, and
      // AbrePrimeiroJanelaPesquisaComposta has the search window shown first.
      this.ListaBaseTela = new ListaBase(this.Titulo, ListaNotasFiscaisArquivoMorto.Contexto, this.Colecao, list)
      {
        TipoTelaDetalhe = typeof (DetalheNotaFiscalArquivoMorto),
        JanelaPesquisaComposta = new SelecaoFiltroNotaFiscal("ARQUIVO-MORTO"),
        TipoJanelaRelatorio = typeof (Relatorios.RelatorioWindowAsync),
        AbrePrimeiroJanelaPesquisaComposta = true
      };
      IPesquisaComposta janelaPesquisaComposta = this.ListaBaseTela.JanelaPesquisaComposta;
      EventHandler eventHandler1;
      eventHandler1 = (p0, p1) =>
      {
        // Takes the window's predicate, which makes Colecao non-empty from then on; AtualizaLista
        // then reloads the grid.
        this.Filtro = this.ListaBaseTela.JanelaPesquisaComposta.Filtro;
        this.ListaBaseTela.AtualizaLista(false);
      };
      janelaPesquisaComposta.SelecaoSucesso += eventHandler1;
      // WPF DataGrid reuses row containers when virtualizing, so every branch sets both brushes;
      // otherwise a recycled row could keep another note's colours.
      this.ListaBaseTela.GridPesquisa.LoadingRow += (EventHandler<DataGridRowEventArgs>) ((o, args) =>
      {
        if (args == null)
          return;
        fiscal_nfe_arquivo dataContext = args.Row.DataContext as fiscal_nfe_arquivo;
        if (dataContext != null && dataContext.situ_nfe == "EM CONTINGÊNCIA")
        {
          // Notes in contingency stand out as white text on red, and cancelled notes are shown in
          // grey.
          args.Row.Background = Brushes.Red;
          args.Row.Foreground = Brushes.White;
        }
        else if (dataContext != null && dataContext.situ_nfe == "CANCELADA")
        {
          args.Row.Background = Brushes.White;
          args.Row.Foreground = Brushes.DarkGray;
        }
        else
        {
          args.Row.Background = Brushes.White;
          args.Row.Foreground = Brushes.Black;
        }
      });
      this.ListaBaseTela.OcultaBotaoIncluir = true;
      this.ListaBaseTela.AdicionaParametroPesquisa("Nº NF", "ide_nNF", "D");
      this.ListaBaseTela.AdicionaParametroPesquisa("Chave ", "protNFe_infProt_chNFe", "A");
      this.ListaBaseTela.AdicionaParametroPesquisa("Data de Emissão", "ide_dEmi");
      if ("ET".Contains(ListaNotasFiscaisArquivoMorto.TipoNotaFiscal))
      {
        this.ListaBaseTela.AdicionaParametroPesquisa("Data Entrada", "ide_dSaiEnt");
        this.ListaBaseTela.AdicionaParametroPesquisa("Emitente", "ide_emit_xNome");
      }
      else
      {
        this.ListaBaseTela.AdicionaParametroPesquisa("Data Saída", "ide_dSaiEnt");
        this.ListaBaseTela.AdicionaParametroPesquisa("Destinatário", "ide_dest_xNome");
      }
      // Filter labels 0 to 3 are label/value pairs: index 1 gets the date range and index 3 gets
      // the situation, both filled in by exibeFiltrosAtivos.
      this.ListaBaseTela.AdicionaNovoTituloFiltro("Data de " + (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S" ? "SAÍDA:" : "ENTRADA:"), null, Brushes.Black);
      this.ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
      this.ListaBaseTela.AdicionaNovoTituloFiltro("Situação:", null, Brushes.Black);
      this.ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
      if (ListaNotasFiscaisArquivoMorto.TipoNotaFiscal == "S")
        this.ListaBaseTela.AdicionaNovoTituloFiltro("DESTINATÁRIO: TODOS", null, Brushes.Green);
      else if ("ET".Contains(ListaNotasFiscaisArquivoMorto.TipoNotaFiscal))
        this.ListaBaseTela.AdicionaNovoTituloFiltro("REMETENTE: TODOS", null, Brushes.Green);
      // Footer labels 0, 1 and 2 are later overwritten by atualizaTotaisRodape with the total,
      // deductions and net lines.
      this.ListaBaseTela.AdicionaNovoTituloRodape("Total NF");
      this.ListaBaseTela.AdicionaNovoTituloRodape("ET".Contains(ListaNotasFiscaisArquivoMorto.TipoNotaFiscal) ? "(-)Devoluções" : "(-)Canceladas");
      this.ListaBaseTela.AdicionaNovoTituloRodape(" = ");
      ListaBase listaBaseTela2 = this.ListaBaseTela;
      EventHandler eventHandler2;
      // Runs after every list reload, including the one that follows a deletion, so the labels and
      // totals follow the rows on screen.
      eventHandler2 = (p0, p1) =>
      {
        this.exibeFiltrosAtivos();
        this.atualizaTotaisRodape();
      };
      listaBaseTela2.ListaAtualizada += eventHandler2;
      // The delete command is handled locally in ListaBaseExcluiSelecionado.
      this.ListaBaseTela.ExcluiSelecionado += new EventHandler(this.ListaBaseExcluiSelecionado);
      this.AddChild(this.ListaBaseTela);
    }

    private void exibeFiltrosAtivos()
    {
      // Shows one date when start and end are equal, otherwise "start a end" using short date
      // formats.
      this.ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroNotaFiscal.DataInicialAtual.ToShortDateString();
      Label tituloFiltro = this.ListaBaseTela.ObterTituloFiltro(1);
      tituloFiltro.Content = string.Concat(tituloFiltro.Content) + (SelecaoFiltroNotaFiscal.DataInicialAtual == SelecaoFiltroNotaFiscal.DataFinalAtual ? "" : " a " + SelecaoFiltroNotaFiscal.DataFinalAtual.ToShortDateString());
      // Situation is not filtered here, so the label is always "TODAS".
      this.ListaBaseTela.ObterTituloFiltro(3).Content = "TODAS";
    }

    /// <summary>
    /// Works on the rows in GridPesquisa.Items, not on Colecao. Sum over nullable decimals skips
    /// nulls and gives 0 for an empty grid, so .Value is 0 in that case. Example: 10 notes worth
    /// 5,000.00, of which 2 cancelled or denied worth 800.00, give a net line of 8 notes worth
    /// 4,200.00.
    /// </summary>
    public void atualizaTotaisRodape()
    {
      int quantidadeNotas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Count<fiscal_nfe_arquivo>();
      decimal valorNotas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Sum<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, Decimal?>) (p => p.total_ICMSTot_vNF)).Value;
      // "Total Filtrado" is used once Filtro is set, "Total Geral" before that.
      string rodapeTotal = (this.Filtro == null ? "Total Geral      :" : "Total Filtrado   :") + "       " + string.Format("{0:n0}", quantidadeNotas) + " Notas Fiscais";
      rodapeTotal = rodapeTotal + "      = Valor R$: " + string.Format("{0:n2}", valorNotas);
      string rodapeLiquido = "Total NF Vendas  : ";
      string rodapeDeducoes;
      int quantidadeCanceladas;
      decimal valorCanceladas;
      // Both branches count cancelled and denied notes the same way; they differ only in the
      // wording of the deduction and net lines.
      if ("ET".Contains(this.tipoNotaFiscalLista))
      {
        quantidadeCanceladas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Count<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, bool>) (p => p.situ_nfe == "CANCELADA" || p.situ_nfe == "DENEGADA"));
        valorCanceladas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Where<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, bool>) (p => p.situ_nfe == "CANCELADA" || p.situ_nfe == "DENEGADA")).Sum<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, Decimal?>) (p => p.total_ICMSTot_vNF)).Value;
        rodapeDeducoes = "(-) " + string.Format("{0:n0}", quantidadeCanceladas) + " Cancelamentos/Devoluções";
        rodapeDeducoes = rodapeDeducoes + "      = Valor R$: " + string.Format("{0:n2}", valorCanceladas);
        rodapeLiquido = "Total NF Compras: ";
      }
      else
      {
        quantidadeCanceladas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Count<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, bool>) (p => p.situ_nfe == "CANCELADA" || p.situ_nfe == "DENEGADA"));
        valorCanceladas = this.ListaBaseTela.GridPesquisa.Items.Cast<fiscal_nfe_arquivo>().Where<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, bool>) (p => p.situ_nfe == "CANCELADA" || p.situ_nfe == "DENEGADA")).Sum<fiscal_nfe_arquivo>((Func<fiscal_nfe_arquivo, Decimal?>) (p => p.total_ICMSTot_vNF)).Value;
        rodapeDeducoes = "(-) " + string.Format("{0:n0}", quantidadeCanceladas) + " Canceladas";
        rodapeDeducoes = rodapeDeducoes + "      = Valor R$: " + string.Format("{0:n2}", valorCanceladas);
      }
      rodapeLiquido = rodapeLiquido + "       " + string.Format("{0:n0}", quantidadeNotas - quantidadeCanceladas) + " Notas Fiscais";
      rodapeLiquido = rodapeLiquido + "      = Valor R$: " + string.Format("{0:n2}", valorNotas - valorCanceladas);
      this.ListaBaseTela.ObterTituloRodape(0).Content = rodapeTotal;
      this.ListaBaseTela.ObterTituloRodape(1).Content = rodapeDeducoes;
      this.ListaBaseTela.ObterTituloRodape(2).Content = rodapeLiquido;
    }

    private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
    {
      fiscal_nfe_arquivo notaFiscal = (fiscal_nfe_arquivo) this.ListaBaseTela.GridPesquisa.SelectedItem;
      // A substring test against this joined list, so a status such as "CANCELADA" or
      // "TRANSMITIDA" blocks deletion and the user gets a red alert instead.
      if ("TRANSMITIDA_CANCELADA_INUTILIZADA_DENEGADA".Contains(notaFiscal.situ_nfe))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Nota Fiscal já foi " + notaFiscal.situ_nfe + " portanto, não pode ser excluída.", CorFundo.Vermelho);
      }
      else
      {
        if (!MensagemAlerta.ConfirmaExclusao("a Nota Fiscal Nº " + notaFiscal.ide_nNF))
          return;
        // ToList takes a snapshot first, because deleting an entity also removes it from the
        // note's item collection, and that collection cannot change while it is being enumerated
        // directly.
        foreach (fiscal_nfe_item_arquivo item in notaFiscal.fiscal_nfe_item_arquivo.ToList<fiscal_nfe_item_arquivo>())
        {
          // Each item is fetched again through contextoLista by codi_nfe_item and marked for
          // deletion there.
          this.contextoLista.fiscal_nfe_item_arquivo.DeleteObject(this.contextoLista.fiscal_nfe_item_arquivo.Where<fiscal_nfe_item_arquivo>((p => p.codi_nfe_item == item.codi_nfe_item)).First<fiscal_nfe_item_arquivo>());
        }
        // Payment rows are found through the archive table by codi_nfe and deleted from that
        // same archive table.
        using (List<fiscal_nfe_modalidade_pagamento_arquivo>.Enumerator enumerator = this.contextoLista.fiscal_nfe_modalidade_pagamento_arquivo.Where<fiscal_nfe_modalidade_pagamento_arquivo>(p => p.codi_nfe == notaFiscal.codi_nfe).ToList<fiscal_nfe_modalidade_pagamento_arquivo>().GetEnumerator())
        {
          while (enumerator.MoveNext())
          {
            this.contextoLista.fiscal_nfe_modalidade_pagamento_arquivo.DeleteObject(enumerator.Current);
          }
        }
        // Items and payment rows are marked before the note itself, and a single SaveChanges
        // writes all the deletions together.
        this.contextoLista.fiscal_nfe_arquivo.DeleteObject(notaFiscal);
        this.contextoLista.SaveChanges();
        // The reload raises ListaAtualizada, which refreshes the filter labels and totals.
        this.ListaBaseTela.AtualizaLista(false);
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nota Fiscal excluída com sucesso");
      }
    }

    public bool AplicaPesquisa(object o)
    {
      // An empty search box matches every row.
      if (string.IsNullOrEmpty(this.ListaBaseTela.TextoPesquisa))
        return true;
      string textoPesquisa = TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa, null);
      fiscal_nfe_arquivo fiscalNfeArquivo = o as fiscal_nfe_arquivo;
      // Number, sender, recipient, value and access key are joined into one string. The search
      // text and this string have accents removed and this string is upper-cased before the
      // substring match.
      string input = fiscalNfeArquivo.ide_nNF.ToString();
      if (fiscalNfeArquivo.ide_emit_xNome != null)
        input += fiscalNfeArquivo.ide_emit_xNome;
      if (fiscalNfeArquivo.ide_dest_xNome != null)
        input += fiscalNfeArquivo.ide_dest_xNome;
      string textoComValor = input + "_" + fiscalNfeArquivo.total_ICMSTot_vNF.ToString();
      string textoCompleto = textoComValor + "_" + fiscalNfeArquivo.protNFe_infProt_chNFe;
      return TrataString.RemoveAcentos(textoCompleto, null).ToUpper().Contains(textoPesquisa);
    }
  }
}
