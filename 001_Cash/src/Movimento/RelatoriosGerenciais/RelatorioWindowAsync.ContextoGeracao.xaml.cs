/*
 * Runs report generation on a background worker, then shows the outcome. ProcessarGeracao is the
 * work step: it forwards progress from the generator window and marks the window busy. It then
 * calls CarregaDadosRelatorio with the filters held in ContextoGeracaoRelatorio and turns the
 * reply into args.Result. FinalizarGeracao is the completion step: it hides the progress panel and
 * closes the generator. Depending on the result's type, it then fills the report parameters and
 * builds the report, shows an alert, or shows an error. The static helpers are small selectors and
 * predicates over accounts, receivables, payables, sales and BDRItem rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Runtime.Serialization.Json;
using NReco.PdfGenerator;
using System.Windows.Annotations.Storage;
using System.Windows.Controls.Primitives;
using Gma.QrCodeNet.Encoding.DataEncodation;
//Relatórios base para os relatorios gerenciais
namespace Cash.Movimento.RelatoriosGerenciais {
  public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged {
    /// <summary>
    /// Static, so the filter text is shared by every window and persists between runs;
    /// FinalizarGeracao appends TextoInconsistencia to it before passing it as a report parameter.
    /// </summary>
    public static string TextoFiltro = "";
    public static string TextoInconsistencia = "";

    /// <summary>
    /// One apportionment line of a posting, grouped by codigoLancamento in TotalRateioPorLancamento
    /// and read by date through DataMovimentoLancto.
    /// </summary>
    public class LanctosRateio {
      public int codigoLancamento { get; set; }
      public short codigoContaOperacional { get; set; }
      public DateTime dataMovimento { get; set; }
      public decimal valorRateio { get; set; }
      public string historicoLancamento { get; set; }
    }

    /// <summary>
    /// .Value throws InvalidOperationException when valo_liquido is null, so rows passed here need
    /// a value; the same holds for valo_aberto below.
    /// </summary>
    private static decimal ValorLiquidoContaReceber(cash_conta_receber q) => q.valo_liquido.Value;
    private static decimal ValorAbertoContaReceber(cash_conta_receber q) => q.valo_aberto.Value;
    /// <summary>
    /// True only when nume_modalidade has the value 1; a null modality gives 0 from
    /// GetValueOrDefault and false from HasValue, so it never matches.
    /// </summary>
    private static bool ParcelaModalidade1(ralritor_venda_parcela p) {
      var c = p.nume_modalidade;
      return c.GetValueOrDefault() == 1 && c.HasValue;
    }
    private static bool RecebimentoModalidade1(cash_conta_receber_recebimento p) {
      var c = p.nume_modalidade;
      return c.GetValueOrDefault() == 1 && c.HasValue;
    }
    /// <summary>
    /// Same test as RecebimentoModalidade1, but for modality 13.
    /// </summary>
    private static bool RecebimentoModalidade13(cash_conta_receber_recebimento p) {
      var c = p.nume_modalidade;
      return c.GetValueOrDefault() == 13 && c.HasValue;
    }
    private static bool PagamentoTipoD(cash_conta_pagar_pagamento p) => p.tipo_pagamento == "D";
    /// <summary>
    /// Tests whether tipo_pagamento is a substring of "CH": "C", "H", "CH" and an empty string
    /// match, while "D" does not; a null tipo_pagamento makes string.Contains throw
    /// ArgumentNullException.
    /// </summary>
    private static bool PagamentoTipoCH(cash_conta_pagar_pagamento p) => "CH".Contains(p.tipo_pagamento);
    private static decimal? DescontoVendaItem(ralritor_venda_item p) => p.valo_desconto;
    private static string BalancoDreItem(BDRItem p) => p.balancoDre;
    private static string AtivoPassivoItem(BDRItem p) => p.ativoPassivo;
    private static short GrupoItem(BDRItem p) => p.grupo;
    private static short SubGrupoItem(BDRItem p) => p.subGrupo;
    private static string TituloItem(BDRItem p) => p.titulo;
    private static string DescricaoItem(BDRItem p) => p.descricaoItem;
    private static cash_conta_operacional ContaOperacionalRateioCorrente(cash_conta_corrente_rateio p) => p.cash_conta_operacional;
    /// <summary>
    /// Sums valo_rateio per operating account, throwing on .Value if any entry is null; a group
    /// holding 10.00 and 5.50 totals 15.50.
    /// </summary>
    private static TotalPorConta<cash_conta_operacional, decimal> TotalRateioCorrentePorConta(IGrouping<cash_conta_operacional, cash_conta_corrente_rateio> y) => new TotalPorConta<cash_conta_operacional, decimal>(y.Key, y.Sum(n => n.valo_rateio.Value));
    /// <summary>
    /// Matches a first-level-1 account whose second level is null or zero per EstaNuloOuZero, the
    /// root total of group 1.
    /// </summary>
    private static bool TotalNivel1Raiz(KeyValuePair<cash_conta_operacional, decimal> p) {
      var c = p.Key.nume_nivel_primeiro;
      return c.GetValueOrDefault() == 1 && c.HasValue && p.Key.nume_nivel_segundo.EstaNuloOuZero();
    }
    /// <summary>
    /// The int? copies only carry over whether nume_nivel_segundo has a value. The result is true
    /// when that value exists, zero included, and nume_nivel_primeiro is 1. So an account with
    /// levels 1 and 0 passes here and also counts as a root in TotalNivel1Raiz.
    /// </summary>
    private static bool ContaNivel1ComSubnivel(cash_conta_operacional p) {
      var c = p.nume_nivel_segundo;
      int? e, n;
      if (!c.HasValue) {
        e = new int?();
        n = e;
      } else n = c.GetValueOrDefault();
      e = n;
      bool o;
      if (e.HasValue) {
        c = p.nume_nivel_primeiro;
        o = c.GetValueOrDefault() == 1 && c.HasValue;
      } else o = false;
      return o;
    }
    private static string CodigoExtendido(cash_conta_operacional p) => p.nume_codigo_extendido;
    /// <summary>
    /// Same as TotalNivel1Raiz, for first level 2.
    /// </summary>
    private static bool TotalNivel2Raiz(KeyValuePair<cash_conta_operacional, decimal> p) {
      var c = p.Key.nume_nivel_primeiro;
      return c.GetValueOrDefault() == 2 && c.HasValue && p.Key.nume_nivel_segundo.EstaNuloOuZero();
    }
    /// <summary>
    /// Same as ContaNivel1ComSubnivel, for first level 2.
    /// </summary>
    private static bool ContaNivel2ComSubnivel(cash_conta_operacional p) {
      var c = p.nume_nivel_segundo;
      int? e, n;
      if (!c.HasValue) {
        e = new int?();
        n = e;
      } else n = c.GetValueOrDefault();
      e = n;
      bool o;
      if (e.HasValue) {
        c = p.nume_nivel_primeiro;
        o = c.GetValueOrDefault() == 2 && c.HasValue;
      } else o = false;
      return o;
    }
    private static decimal? ValorRateioCaixa(cash_caixa_diario_rateio p) => p.valo_rateio;
    private static decimal? ValorRateioCorrente(cash_conta_corrente_rateio p) => p.valo_rateio;
    private static DateTime DataMovimentoLancto(LanctosRateio P) => P.dataMovimento;
    private static decimal? ValorMovimentoCaixa(cash_caixa_diario p) => p.valo_movimento;
    private static decimal? ValorLiquidoVenda(ralritor_venda p) => p.valo_liquido;
    private static cash_conta_operacional ContaOperacionalRateioPagar(cash_conta_pagar_rateio p) => p.cash_conta_operacional;
    private static TotalPorConta<cash_conta_operacional, decimal> TotalRateioPagarPorConta(IGrouping<cash_conta_operacional, cash_conta_pagar_rateio> y) => new TotalPorConta<cash_conta_operacional, decimal>(y.Key, y.Sum(n => n.valo_rateio.Value));
    private static int CodigoLancamentoRateio(LanctosRateio q) => q.codigoLancamento;
    /// <summary>
    /// Sums valorRateio per posting code; two lines of one posting with 30 and 70 give 100 for that
    /// code.
    /// </summary>
    private static TotalPorLancamento<int, decimal> TotalRateioPorLancamento(IGrouping<int, LanctosRateio> y) => new TotalPorLancamento<int, decimal>(y.Key, y.Sum(n => n.valorRateio));
    private static decimal? ValorRateioPagar(cash_conta_pagar_rateio p) => p.valo_rateio;

    private sealed partial class ContextoGeracaoRelatorio
    {
      /// <summary>
      /// Filter values set on the context before the run; ProcessarGeracao passes them to
      /// CarregaDadosRelatorio and FinalizarGeracao uses both dates for the period text.
      /// </summary>
      public System.DateTime dataInicial;
      public System.DateTime dataFinal;
      public short          codigoContaOperacional;
      public short          codigoCentroDeCustos;
      public short          codigoSafra;
      public short          codigoMaquina;
      public bool           relatorioAnalitico;
      public bool           receitasDetalhadas;
      public bool           despesasDetalhadas;
      public bool           clientesVendasDetalhadas;
      public bool           produtosDetalhadosPorDepartamento;
      /// <summary>
      /// geradorRelatorio loads the data and is closed on completion; janela owns the progress
      /// panel, the busy flag and safraSelecaoComboBox.
      /// </summary>
      public RelatorioWindowAsync        geradorRelatorio;
      public RelatorioWindowAsync        janela;
  
  
        /// <summary>
        /// DoWork handler on the worker thread; the subscription lets generator progress reach the
        /// worker through NotificadorProgresso, which holds this context and args.
        /// </summary>
        public void ProcessarGeracao(object o
                                                                  , DoWorkEventArgs   args) {
      Object resposta                                                      = null;
      var tarefa = new NotificadorProgresso();
      tarefa.contexto = this;
      tarefa.args = args;
      geradorRelatorio.TarefaAtualModificada += tarefa.RepassaProgresso;
      janela.GeracaoRptEmAndamento              =  true;

      resposta = geradorRelatorio.CarregaDadosRelatorio(relatorio, relatorioAnalitico, dataInicial, dataFinal,
                                                        codigoContaOperacional,
                                                        codigoCentroDeCustos
                                                      , codigoSafra
                                                      , codigoMaquina
                                                      , receitasDetalhadas, despesasDetalhadas
                                                      , clientesVendasDetalhadas
                                                      , produtosDetalhadosPorDepartamento);

      // Success is detected by reference identity with the "Sucesso" literal and yields true. Any
      // other reply becomes the result, with ErroOcorrido preferred when set, and the generator's
      // busy flag is cleared.
      if (ReferenceEquals(resposta, "Sucesso"))
        args.Result = true;
      else {
        args.Result                            = geradorRelatorio.ErroOcorrido ?? resposta;
        geradorRelatorio.GeracaoRptEmAndamento = false;
      }
    }

        /// <summary>
        /// Completion handler; the UI reset and closing the generator come first so they happen on
        /// every outcome, including cancel and error.
        /// </summary>
        public void FinalizarGeracao(object o, RunWorkerCompletedEventArgs args) {
      janela.progressoStackPanel.Visibility = Visibility.Hidden;
      janela.GeracaoRptEmAndamento          = false;
      geradorRelatorio.Close();

      if (args.Cancelled) return;
      if (args.Error != null) {
        ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, args.Error);
        return;
      }
      // An InvalidOperationException result resets OperacaoAsyncCancelada; being neither bool nor
      // string, it then reaches the final branch and is shown as an error.
      if (args.Result is InvalidOperationException)
        OperacaoAsyncCancelada = false;
      // A bool result means success; parameters are cleared first so values from an earlier run
      // don't carry over.
      if (args.Result is bool) {
        relatorio.Parametros.Clear();
        TextoFiltro += TextoInconsistencia;
        // For these two report classes TextoFiltro is replaced by the period, so the text appended
        // just above is not used. With equal dates it reads "Data: " plus one date, otherwise
        // "Período " with both dates, each as dd/MM/yyyy.
        if (relatorio.ClasseRelatorio is MapaFinanceiro || relatorio.ClasseRelatorio is BalancoFinanceiro) {
          TextoFiltro = dataFinal == dataInicial ? "Data: " + dataInicial.ToString("dd/MM/yyyy") : "Período " + dataInicial.ToString("dd/MM/yyyy") + " a " + dataFinal.ToString("dd/MM/yyyy");
          relatorio.DefineParametro("periodoRelatorio",
                                    TextoFiltro);
          relatorio.DefineParametro("dataFinal",
                                    dataFinal);
        } else {
          // The safra suffix is added only when the system name, with hyphens removed and
          // uppercased, equals the literal tested here; otherwise nomeSafra is empty.
          var nomeSafra = Titanium.Login.NomeSistema.Replace("-", "").ToUpper() == "FARMS" ? " - Safra:" + janela.safraSelecaoComboBox.Text : "";
          relatorio.DefineParametro("textoFiltro",
                                    TextoFiltro);
          relatorio.DefineParametro("codigoSafra",
                                    janela.safraSelecaoComboBox.SelectedValue);
          relatorio.DefineParametro("nomeSafra",
                                    nomeSafra);
        }
        // Marks the data as already loaded before the report object is built from it; the
        // constructed Report is not kept.
        relatorio.FonteDeDadosLocal = true;
        _               = new Titanium.Controles.Report(relatorio,
                                                        true,
                                                        false);
      } else if (args.Result is string) {
        // A string result is a message from the generator, shown as a red alert.
        MensagemAlerta.Exibe(args.Result.ToString(),
                             Titanium.Controles.CorFundo.Vermelho, 0);
      } else {
          // Any other result is cast to Exception for the error dialog.
          switch (args.Result) {
            default:
                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar o Relatório.", null, (Exception)args.Result);
              break;
          }
        }
      }
    }
  }
}
