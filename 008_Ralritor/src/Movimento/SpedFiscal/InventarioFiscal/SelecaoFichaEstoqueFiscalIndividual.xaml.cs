/*
 * Builds a per-product fiscal stock card from invoice items on a background worker. The
 * constructor finds the company's last inventory date before the chosen end date, falling back to
 * the company start date, shows the period, and starts a static BackgroundWorker. That worker
 * loads the product's non-cancelled invoice items from the active and archive tables.
 * CarregaColecaoAsync turns those items into entries in
 * ListaFichaEstoqueProdutos.ListaLancamentos, adds an opening balance and walks the entries in
 * date order to compute running stock, average cost and stock value. Progress flows through
 * TarefaAtual: each assignment raises TarefaAtualModificada, which the worker's handler turns into
 * ReportProgress and a cancellation check. All run state is static, so a new run is refused while
 * one is busy.
 */
using Cash;
using Gourmet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Estoque.FichaIndividualEstoqueProduto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    public partial class SelecaoFichaEstoqueFiscalIndividual : Window, INotifyPropertyChanged, IPesquisaComposta
    {
      /// <summary>
      /// Set from the looked-up product's fractional-unit flag in CarregaColecaoAsync; being
      /// static, it reflects the last product loaded.
      /// </summary>
      public static bool ProdutoFracionavel;
      /// <summary>
      /// One worker shared by every instance; the constructor refuses to start a new run while it
      /// is busy.
      /// </summary>
      public static BackgroundWorker CarregaListaWorker;
      /// <summary>
      /// Active-table invoice items for the product and period, ordered by codi_nfe; filled in
      /// DoWork before CarregaColecaoAsync reads them.
      /// </summary>
      public static List<fiscal_nfe_item> ListaItensNf;
      /// <summary>
      /// Same as ListaItensNf but for archived invoices, kept apart because the entity type
      /// differs.
      /// </summary>
      public static List<fiscal_nfe_item_arquivo> ListaItensNfArquivo;
      /// <summary>
      /// Set by the progress handler when cancellation is pending; each loop in CarregaColecaoAsync
      /// checks it before every item and returns early, leaving the entry list partly built.
      /// </summary>
      public static bool OperacaoAsyncCancelada;
      /// <summary>
      /// Exception caught in CarregaColecaoAsync; DoWork returns it as Result so the completed
      /// handler can show it. Reset to null before each run.
      /// </summary>
      public static Exception ErroOcorrido;
      /// <summary>
      /// Percentage sent with the next progress report, computed per item as round(count / total *
      /// 100).
      /// </summary>
      public static int PercentualProgresso;
      /// <summary>
      /// Start of the current run, used to format the elapsed time in status text.
      /// </summary>
      public static DateTime HoraInicio;
      /// <summary>
      /// Backing field of TarefaAtual; writing it directly sends no progress report.
      /// </summary>
      public static string tarefaAtual;

      /// <summary>
      /// Status text shaped as "status|rest": ProgressChanged shows the part before '|' as status
      /// and the part after as elapsed time, so every assigned value must contain a '|' or its [1]
      /// index fails.
      /// </summary>
      public static string TarefaAtual
      {
         get => tarefaAtual;
         set
         {
            tarefaAtual = value;
            // Raised with null sender and args on every set, on the setting thread; during a run
            // the worker's handler reacts to it.
            TarefaAtualModificada?.Invoke(null, null);
         }
      }

      public static event EventHandler TarefaAtualModificada;

      /// <summary>
      /// Filter exposed to callers; it accepts every object.
      /// </summary>
      public Func<object, bool> Filtro => p => true;
      bool _selecionadoComSucesso;

      /// <summary>
      /// Set true when the worker finishes without cancellation, including when an error was then
      /// shown.
      /// </summary>
      public bool SelecionadoComSucesso { get => _selecionadoComSucesso; private set => _selecionadoComSucesso = value; }

      public event PropertyChangedEventHandler PropertyChanged;
      event EventHandler _selecaoSucesso;

      /// <summary>
      /// Forwards subscriptions to the private _selecaoSucesso delegate.
      /// </summary>
      public event EventHandler SelecaoSucesso
      {
         add => _selecaoSucesso += value;
         remove => _selecaoSucesso -= value;
      }

      /// <summary>
      /// Static context; CarregaColecaoAsync uses it for the previous-inventory lookup, while its
      /// own local context serves the product lookup.
      /// </summary>
      public static RalritorEntidades Contexto;

      /// <summary>
      /// Opens for one product and an inclusive end date, derives the period start and immediately
      /// starts loading on the background worker.
      /// </summary>
      public SelecaoFichaEstoqueFiscalIndividual(RalritorEntidades contexto, int codigoProduto, DateTime dataFinal)
      {
         Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
         // Clears any cursor override so the normal cursor shows while the window is open.
         Mouse.OverrideCursor = null;
         InitializeComponent();
         DataContext = this;
         // Uses the caller's context when given, otherwise opens one with the login connection
         // string.
         Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

         // Latest inventory date before dataFinal for the company across all products; Max over
         // nullable dates gives null when no row matches, which becomes MinValue.
         DateTime dataInventarioAnterior = Contexto.fiscal_inventario
                .Where(p => p.data_inventario < dataFinal && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                .Max(q => q.data_inventario) ?? DateTime.MinValue;

         // Without a previous inventory, the company start date minus one day is used so the
         // exclusive lower bound lands on the start date itself; with no start date either, the
         // lower bound is MinValue.
         if (GerenciadorObjetos.EstaNullOuMinValue(dataInventarioAnterior))
            dataInventarioAnterior = GerenciadorObjetos.EstaNullOuMinValue(Login.EmpresaRegistrada.data_inicio) ? DateTime.MinValue : (Login.EmpresaRegistrada.data_inicio.Value).AddDays(-1);

         /*--------------------------------------------------------------------------------------------------------*/

         progressoStackPanel.Visibility = Visibility.Collapsed;
         // Shows the day after the previous inventory, matching the exclusive > filter in the
         // queries.
         dataInicialTextBox.Text = dataInventarioAnterior.AddDays(1).ToShortDateString();
         dataFinalTextBox.Text = dataFinal.ToShortDateString();

         /*--------------------------------------------------------------------------------------------------------*/

         if (CarregaListaWorker != null && CarregaListaWorker.IsBusy)
         {
            // Starts nothing while another run is busy; the window stays open with the progress
            // panel hidden.
            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, já existe um processo em andamento.", CorFundo.Vermelho);
            return;
         }

         // Clears flags left by an earlier cancelled or failed run.
         OperacaoAsyncCancelada = false;
         ErroOcorrido = null;
         progressoStackPanel.Visibility = Visibility.Visible;
         HoraInicio = DateTime.Now;

         // A new worker with progress and cancellation replaces the static reference.
         CarregaListaWorker = new BackgroundWorker
         {
            WorkerReportsProgress = true,
            WorkerSupportsCancellation = true
         };

         // Runs off the UI thread: loads both item lists, builds the entries and returns
         // ErroOcorrido as Result.
         CarregaListaWorker.DoWork += (o, args) =>
         {
            // Turns every TarefaAtual assignment into a progress report and is the only place
            // pending cancellation is seen; args.Cancel makes RunWorkerCompleted see Cancelled,
            // and OperacaoAsyncCancelada stops the loops.
            TarefaAtualModificada += (o, e) =>
            {
               CarregaListaWorker.ReportProgress(PercentualProgresso, TarefaAtual);
               if (CarregaListaWorker.CancellationPending)
               {
                  args.Cancel = true;
                  OperacaoAsyncCancelada = true;
               }
            };

            /*--------------------------------------------------------------------------------------------------------*/

            TarefaAtual = $"Filtrando as Notas Fiscais do período ativo ({dataInventarioAnterior.AddDays(1).ToShortDateString()} a {dataFinal.ToShortDateString()})...|";
            // Items of the product issued in (dataInventarioAnterior, dataFinal], excluding
            // cancelled invoices and other companies; read without change tracking.
            ListaItensNf = Contexto.fiscal_nfe_item
               .Where(p => p.codi_produto == codigoProduto
                        && p.fiscal_nfe.ide_dEmi > dataInventarioAnterior
                        && p.fiscal_nfe.ide_dEmi <= dataFinal
                        && p.fiscal_nfe != null
                        && p.fiscal_nfe.situ_nfe != "CANCELADA"
                        && p.fiscal_nfe.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
               .OrderBy(q => q.codi_nfe)
               .AsNoTracking()
               .ToList();

            /*--------------------------------------------------------------------------------------------------------*/

            TarefaAtual = $"Filtrando as Notas Fiscais do arquivo morto ({dataInventarioAnterior.AddDays(1).ToShortDateString()} a {dataFinal.ToShortDateString()})...|";
            // Same filter applied to archived invoices.
            ListaItensNfArquivo = Contexto.fiscal_nfe_item_arquivo
               .Where(p => p.codi_produto == codigoProduto
                        && p.fiscal_nfe_arquivo.ide_dEmi > dataInventarioAnterior
                        && p.fiscal_nfe_arquivo.ide_dEmi <= dataFinal
                        && p.fiscal_nfe_arquivo != null
                        && p.fiscal_nfe_arquivo.situ_nfe != "CANCELADA"
                        && p.fiscal_nfe_arquivo.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
               .OrderBy(q => q.codi_nfe)
               .AsNoTracking()
               .ToList();

            /*--------------------------------------------------------------------------------------------------------*/

            CarregaColecaoAsync(codigoProduto, dataFinal);

            /*--------------------------------------------------------------------------------------------------------*/

            args.Result = ErroOcorrido;
         };

         // Runs on the UI thread. Example: "Calculando...X|00:01:05  Processando 3 de 8 itens"
         // shows status "Calculando...X" and elapsed "00:01:05  Processando 3 de 8 itens".
         CarregaListaWorker.ProgressChanged += (o, args) =>
         {
            statusAtualLabel.Content = args.UserState.ToString().Split('|')[0];
            tempoDecorridoLabel.Content = args.UserState.ToString().Split('|')[1];
            progressoLabel.Content = $"{args.ProgressPercentage}%";
            progressoProgressBar.Value = args.ProgressPercentage;
         };

         // When cancelled nothing happens and the window stays visible; otherwise it hides and
         // reports an exception thrown in DoWork (args.Error) or one caught and returned as
         // Result.
         CarregaListaWorker.RunWorkerCompleted += (o, args) =>
         {
            if (args.Cancelled)
               return;

            SelecionadoComSucesso = true;
            Hide();

            progressoStackPanel.Visibility = Visibility.Collapsed;

            if (args.Error != null)
            {
               ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar a Ficha Individual.", null, args.Error, false);
            }
            else if (args.Result is Exception)
            {
               ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao gerar a Ficha Individual.", null, (Exception)args.Result, false);
            }
            else if (args.Result is string)
            {
               MensagemAlerta.Exibe(args.Result.ToString(), CorFundo.Azul);
            }

            GerenciadorMemoria.LimpaLixo();
         };

         // Starts the run; the constructor returns while loading continues.
         CarregaListaWorker.RunWorkerAsync();
      }

      /// <summary>
      /// Runs synchronously on the worker thread after both item lists are loaded; rebuilds the
      /// entry list, then computes balances. Any exception inside the try is kept in ErroOcorrido
      /// rather than thrown.
      /// </summary>
      public static void CarregaColecaoAsync(int codigoProdutoAtual, DateTime dataFinalFicha)
      {
         // A fresh list per run, so entries of a previous product are discarded.
         ListaFichaEstoqueProdutos.ListaLancamentos = new List<ItemEstoqueProduto>();

         using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
         {
            // 480-second command timeout for this context's queries.
            contexto.CommandTimeout = 480;

            string numeCodigoBarras = "";
            string nomeProduto = "";
            // Active products are searched first, then inactive ones; barcode and name label every
            // entry and the status text.
            var prodSup = contexto.ralritor_produto
               .FirstOrDefault(p => p.codi_produto == codigoProdutoAtual);
            if (prodSup != null)
            {
               numeCodigoBarras = prodSup.codi_barras.ToString();
               nomeProduto = prodSup.nome_produto;
               ProdutoFracionavel = prodSup.stat_unidade_fracionavel.EhVerdadeiro();
            }
            else
            {
               ralritor_produto_inativo ralritorProdInat = contexto.ralritor_produto_inativo
                  .FirstOrDefault(p => p.codi_produto == codigoProdutoAtual);
               numeCodigoBarras = ralritorProdInat.codi_barras.ToString();
               nomeProduto = ralritorProdInat.nome_produto;
               ProdutoFracionavel = ralritorProdInat.stat_unidade_fracionavel.EhVerdadeiro();
            }

            /*---------------------------------------------------------------------------------------------------*/

            try
            {
               // Decimal counters keep count / totalItens from being integer division; an empty
               // list skips the loop, so no division by zero occurs.
               decimal count = 1;
               decimal totalItens = ListaItensNf.Count;

               foreach (var item in ListaItensNf)
               {
                  if (OperacaoAsyncCancelada)
                     return;

                  // Example: item 1 of 8 gives 12.5, which Math.Round on decimal rounds to even,
                  // 12; item 8 of 8 gives 100.
                  PercentualProgresso = (int)Math.Round(count / totalItens * 100, 0);
                  // The first assignment reports status only and the second adds elapsed time and
                  // counts, so each item sends two progress reports.
                  TarefaAtual = $"Minerando Notas Fiscais do Período Ativo..." +
                                 $"{nomeProduto} Cód.{numeCodigoBarras}|";
                  TarefaAtual = $"{TarefaAtual}{GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now)}" +
                                 $"  Processando {count} de {totalItens} itens";
                  count++;

                  var nfe = item.fiscal_nfe;

                  var novoItem = new ItemEstoqueProduto();
                  novoItem.codigoProduto = codigoProdutoAtual;
                  novoItem.numeCodigoBarras = numeCodigoBarras;
                  novoItem.nomeProduto = nomeProduto;
                  novoItem.dataLancamento = (DateTime)nfe.ide_dEmi;
                  // Model 65 is labelled NFC-e, any other model NF-e.
                  novoItem.descricaoLancamento = nfe.ide_mod == "65" ? "NFC-e" : "NF-e";

                  // Campos utilizados abaixo
                  string nomeClienteFacionistaTransp = nfe.ide_dest_xNome;
                  // Null totals and quantities count as zero throughout.
                  novoItem.valorTotal = item.valo_total ?? 0;

                  if (nfe.tipo_nfe_entrada_saida == "S")
                  {
                     novoItem.tipoLancamento = "S";

                     // Only model 55 exits get " de SAÍDA"; NFC-e exits keep the plain label,
                     // while entries always get " de ENTRADA".
                     if (nfe.ide_mod == "55")
                        novoItem.descricaoLancamento += " de SAÍDA";

                     novoItem.qtdeProduto = item.qtde_item ?? 0;
                     // Exit unit price is total over quantity, e.g. 30.00 for 4 units gives 7.50;
                     // zero quantity gives 0, which the balance pass later replaces with the
                     // average cost.
                     novoItem.precoUnitario = novoItem.qtdeProduto == 0 ? 0 : (item.valo_total ?? 0) / novoItem.qtdeProduto;

                     novoItem.qtdeProdutoSaida = novoItem.qtdeProduto; // Para contagem dos totais da tela
                     novoItem.valorTotalSaida = item.valo_total ?? 0;  // Para contagem dos totais da tela
                     novoItem.precoUnitarioSaida = item.valo_unitario ?? 0;
                  }
                  else
                  {
                     novoItem.tipoLancamento = "E";
                     novoItem.descricaoLancamento += " de ENTRADA";

                     nomeClienteFacionistaTransp = nfe.ide_emit_xNome;
                     // Entry quantity prefers qtde_entrada_unitaria when it is non-null and
                     // non-zero, otherwise qtde_item.
                     novoItem.qtdeProduto = GerenciadorObjetos.EstaNuloOuZero(item.qtde_entrada_unitaria) ? item.qtde_item ?? 0 : item.qtde_entrada_unitaria ?? 0;
                     novoItem.precoUnitario = item.valo_unitario ?? 0;

                     novoItem.qtdeProdutoEntrada = novoItem.qtdeProduto; // Para contagem dos totais da tela
                     novoItem.valorTotalEntrada = item.valo_total ?? 0;  // Para contagem dos totais da tela
                     novoItem.precoUnitarioEntrada = item.valo_unitario ?? 0;
                  }

                  // Number and counterpart (recipient for exits, issuer for entries) complete the
                  // description, which is also the merge key below.
                  novoItem.descricaoLancamento += $" Nº {nfe.ide_nNF}";
                  novoItem.descricaoLancamento += $" - {nomeClienteFacionistaTransp}";
                  novoItem.numeroDocumento = nfe.ide_nNF.ToString();
                  novoItem.codigoLancamento = (int)item.codi_nfe;

                  // A line whose full description matches an existing entry is summed into it, so
                  // lines of 2 and 3 units on one invoice become one entry of 5. The existing
                  // entry keeps its own date, unit price and launch code.
                  if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                  {
                     var itemExistente = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                     itemExistente.qtdeProduto += novoItem.qtdeProduto;
                     itemExistente.valorTotal += novoItem.valorTotal;
                     itemExistente.qtdeProdutoEntrada += novoItem.qtdeProdutoEntrada; // Para contagem da tela
                     itemExistente.valorTotalEntrada += novoItem.valorTotalEntrada;   // Para contagem da tela
                     itemExistente.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;   // Para contagem da tela
                     itemExistente.valorTotalSaida += novoItem.valorTotalSaida;     // Para contagem da tela
                  }
                  else
                  {
                     ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                  }
               }

               // Tabela arquivo morto.....................................
               count = 1;
               // Counters restart so progress goes from the start again for the archive list.
               totalItens = ListaItensNfArquivo.Count;

               // Merges into the same list as the active loop, so an archived line with the same
               // description as an active entry is summed with it.
               foreach (var item in ListaItensNfArquivo)
               {
                  if (OperacaoAsyncCancelada)
                     return;

                  PercentualProgresso = (int)Math.Round(count / totalItens * 100, 0);
                  TarefaAtual = $"Minerando Notas Fiscais do Arquivo morto..." +
                                 $"{nomeProduto} Cód.{numeCodigoBarras}|";
                  TarefaAtual = $"{TarefaAtual}{GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now)}" +
                                 $"  Processando {count} de {totalItens} itens";

                  count++;
                  var nfe = item.fiscal_nfe_arquivo;
                  var novoItem = new ItemEstoqueProduto();
                  novoItem.codigoProduto = codigoProdutoAtual;
                  novoItem.numeCodigoBarras = numeCodigoBarras;
                  novoItem.nomeProduto = nomeProduto;
                  novoItem.dataLancamento = (DateTime)nfe.ide_dEmi;
                  novoItem.descricaoLancamento = nfe.ide_mod == "65" ? "NFC-e" : "NF-e";

                  string nomeClienteFacionistaTransp = nfe.ide_dest_xNome;
                  novoItem.valorTotal = item.valo_total ?? 0;

                  if (nfe.tipo_nfe_entrada_saida == "S")
                  {
                     novoItem.tipoLancamento = "S";

                     if (nfe.ide_mod == "55")
                        novoItem.descricaoLancamento += " de SAÍDA";

                     novoItem.qtdeProduto = item.qtde_item ?? 0;
                     novoItem.precoUnitario = novoItem.qtdeProduto == 0 ? 0 : (item.valo_total ?? 0) / novoItem.qtdeProduto;

                     novoItem.qtdeProdutoSaida = novoItem.qtdeProduto; // Para contagem dos totais da tela
                     novoItem.valorTotalSaida = item.valo_total ?? 0;  // Para contagem dos totais da tela
                     novoItem.precoUnitarioSaida = item.valo_unitario ?? 0;
                  }
                  else
                  {
                     novoItem.tipoLancamento = "E";
                     novoItem.descricaoLancamento += " de ENTRADA";

                     nomeClienteFacionistaTransp = nfe.ide_emit_xNome;
                     // Same quantity choice as the active loop, written with the condition
                     // inverted.
                     novoItem.qtdeProduto = !GerenciadorObjetos.EstaNuloOuZero(item.qtde_entrada_unitaria) ? item.qtde_entrada_unitaria ?? 0 : item.qtde_item ?? 0;

                     novoItem.qtdeProdutoEntrada = novoItem.qtdeProduto; // Para contagem dos totais da tela
                     novoItem.valorTotalEntrada = item.valo_total ?? 0;  // Para contagem dos totais da tela

                     // Unlike the active loop, the archived entry price is total over quantity
                     // instead of valo_unitario, with 0 for zero quantity.
                     novoItem.precoUnitario = novoItem.qtdeProduto == 0 ? 0 : (item.valo_total ?? 0) / novoItem.qtdeProduto;
                     novoItem.precoUnitarioEntrada = novoItem.precoUnitario;
                  }

                  novoItem.descricaoLancamento += $" Nº {nfe.ide_nNF}";
                  novoItem.descricaoLancamento += $" - {nomeClienteFacionistaTransp}";
                  novoItem.numeroDocumento = nfe.ide_nNF.ToString();
                  novoItem.codigoLancamento = (int)item.codi_nfe;

                  if (ListaFichaEstoqueProdutos.ListaLancamentos.Exists(p => p.descricaoLancamento == novoItem.descricaoLancamento))
                  {
                     var itemExistente = ListaFichaEstoqueProdutos.ListaLancamentos.First(p => p.descricaoLancamento == novoItem.descricaoLancamento);
                     itemExistente.qtdeProduto += novoItem.qtdeProduto;
                     itemExistente.valorTotal += novoItem.valorTotal;
                     itemExistente.qtdeProdutoEntrada += novoItem.qtdeProdutoEntrada; // Para contagem da tela
                     itemExistente.valorTotalEntrada += novoItem.valorTotalEntrada;   // Para contagem da tela
                     itemExistente.qtdeProdutoSaida += novoItem.qtdeProdutoSaida;   // Para contagem da tela
                     itemExistente.valorTotalSaida += novoItem.valorTotalSaida;     // Para contagem da tela
                  }
                  else
                  {
                     ListaFichaEstoqueProdutos.ListaLancamentos.Add(novoItem);
                  }
               }

               // Starts the running-balance pass over all entries.
               TarefaAtual = $"Calculando o estoque diário {nomeProduto} (Cód.{numeCodigoBarras})|";

               // Start date used for the opening balance: the earliest entry date, or
               // dataFinalFicha when there are no entries.
               var dataInicioFicha = dataFinalFicha;
               if (ListaFichaEstoqueProdutos.ListaLancamentos.Any())
                  dataInicioFicha = ListaFichaEstoqueProdutos.ListaLancamentos.Min(p => p.dataLancamento);

               // This lookup filters by product, date and company, like the date query in the
               // constructor.
               var inventarioAnterior = Contexto.fiscal_inventario
                  .Where(p => p.codi_produto == codigoProdutoAtual
                           && p.data_inventario < dataFinalFicha
                           && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                  .OrderByDescending(q => q.data_inventario)
                  .FirstOrDefault();

               // Opening-balance entry of type "A"; quantity and unit cost come from the product's
               // latest inventory before dataFinalFicha, or zero without one.
               var estoqueAnteriorTotal = new ItemEstoqueProduto();
               // Dated at the inventory date, or the day before the first entry, so sorting puts
               // it ahead of the entries; a null inventory date becomes MinValue.
               estoqueAnteriorTotal.dataLancamento = (inventarioAnterior == null ? dataInicioFicha.AddDays(-1) : inventarioAnterior.data_inventario) ?? DateTime.MinValue;
               estoqueAnteriorTotal.codigoProduto = codigoProdutoAtual;
               estoqueAnteriorTotal.numeCodigoBarras = numeCodigoBarras;
               estoqueAnteriorTotal.nomeProduto = nomeProduto;
               estoqueAnteriorTotal.descricaoLancamento = "E S T O Q U E   A N T E R I O R";
               estoqueAnteriorTotal.tipoLancamento = "A";
               estoqueAnteriorTotal.qtdeProduto = estoqueAnteriorTotal.qtdeProdutoEntrada = estoqueAnteriorTotal.estoqueAtualTotal = inventarioAnterior == null ? 0 : inventarioAnterior.qtde_final;
               estoqueAnteriorTotal.precoUnitario = estoqueAnteriorTotal.precoUnitarioEntrada = estoqueAnteriorTotal.custoMedio = inventarioAnterior == null ? 0 : inventarioAnterior.valo_unitario;
               // Example: final quantity 10 at unit value 2.00 gives an opening value of 20.00.
               estoqueAnteriorTotal.valorTotalEntrada = estoqueAnteriorTotal.valorTotal = estoqueAnteriorTotal.custoEstoque = estoqueAnteriorTotal.qtdeProduto * estoqueAnteriorTotal.custoMedio;
               // A negative opening quantity is moved to the exit columns and its balance sign is
               // flipped: -5 gives qtdeProdutoSaida -5 and estoqueAtualTotal 5.
               if (estoqueAnteriorTotal.estoqueAtualTotal < 0)
               {
                  estoqueAnteriorTotal.qtdeProdutoEntrada = estoqueAnteriorTotal.valorTotalEntrada = 0;
                  estoqueAnteriorTotal.qtdeProdutoSaida = estoqueAnteriorTotal.qtdeProduto;
                  estoqueAnteriorTotal.valorTotalSaida = estoqueAnteriorTotal.custoEstoque;
                  estoqueAnteriorTotal.estoqueAtualTotal *= -1;
               }
               ListaFichaEstoqueProdutos.ListaLancamentos.Add(estoqueAnteriorTotal);

               // Running balance, stock value and average cost, seeded from the opening entry.
               var estoqueAnterior = estoqueAnteriorTotal.estoqueAtualTotal;
               var custoEstoque = estoqueAnteriorTotal.custoEstoque;
               var custoMedioEstoque = estoqueAnteriorTotal.custoMedio;

               count = 1;
               // The count includes the opening entry.
               totalItens = ListaFichaEstoqueProdutos.ListaLancamentos.Count();
               // Sorted by date, then type, then invoice code: on one day "A" precedes "E" and "E"
               // precedes "S", so the opening balance and entries apply before exits.
               foreach (var item in ListaFichaEstoqueProdutos.ListaLancamentos.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).ThenBy(r => r.codigoLancamento))
               {
                  if (OperacaoAsyncCancelada)
                     return;

                  PercentualProgresso = (int)Math.Round(count / totalItens * 100, 0);
                  TarefaAtual = $"Calculando Estoque Diário..." +
                                 $"{nomeProduto}|";
                  TarefaAtual = $"{TarefaAtual}{GerenciadorTempo.TempoDecorridoHhMmSs(HoraInicio, DateTime.Now)}" +
                                 $"  Processando {count} de {totalItens} itens";
                  count++;

                  var qtde = item.qtdeProduto;

                  // An entry raises the balance; cost is recalculated only when the new balance is
                  // positive.
                  if (item.tipoLancamento == "E")
                  {
                     item.estoqueAtualTotal = estoqueAnterior + qtde;
                     if (item.estoqueAtualTotal > 0)
                     {
                        custoEstoque += item.valorTotal;
                        // Weighted average over existing stock: 10 units worth 20.00 plus 5 units
                        // for 15.00 gives value 35.00 over 15 units, average 2.3333. With a
                        // current average of zero, the value is divided by the entry quantity
                        // instead.
                        if (estoqueAnterior > 0 && custoEstoque > 0 && item.estoqueAtualTotal > 0)
                        {
                           custoMedioEstoque = Math.Round(custoEstoque / (custoMedioEstoque > 0 ? item.estoqueAtualTotal : qtde), 4);
                        }
                        else if (item.valorTotal > 0 && qtde > 0)
                        {
                           // From a zero or negative balance, the average becomes the entry's own
                           // price, e.g. 10.00 for 4 units gives 2.5.
                           custoMedioEstoque = Math.Round(item.valorTotal / qtde, 4);
                        }
                     }
                  }
                  else if (item.tipoLancamento == "S")
                  {
                     // An exit lowers the balance without changing the average cost; the balance
                     // may go negative.
                     item.estoqueAtualTotal = estoqueAnterior - qtde;
                  }

                  // Carries the balance forward; an "A" entry passes its own balance through
                  // unchanged.
                  estoqueAnterior = item.estoqueAtualTotal;
                  item.custoMedio = custoMedioEstoque;
                  // Stock value is average times balance rounded to cents, or zero for a balance
                  // of zero or less, and it replaces the running value. Example: 2.3333 × 15 =
                  // 34.9995 → 35.00.
                  item.custoEstoque = item.estoqueAtualTotal > 0 ? Math.Round(item.custoMedio * item.estoqueAtualTotal, 2) : 0;
                  custoEstoque = item.custoEstoque;

                  // "ST".Contains matches exits ("S") but not "A" or "E"; an exit with zero price
                  // is valued at the current average, e.g. 3 units at 2.3333 gives 7.00.
                  if ("ST".Contains(item.tipoLancamento) && item.precoUnitario == 0)
                  {
                     item.precoUnitario = custoMedioEstoque;
                     item.valorTotal = Math.Round(custoMedioEstoque * item.qtdeProduto, 2);
                  }
               }
            }
            catch (Exception ex)
            {
               // Stored, not rethrown; DoWork returns it as Result and the completed handler shows
               // it. Entries built before the failure stay in the list.
               ErroOcorrido = ex;
            }
         }
      }
   }
}
