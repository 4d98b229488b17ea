/*
 * Shows stock transfer records in a grid hosted by ListaBase, limited to the logged-in company
 * when stock is separated by company and to a date window kept in static fields of
 * SelecaoFiltroTransferenciaEstoque. While no filter is set, Colecao derives a default window from
 * the stored transfers. The constructor then builds the columns and search options and labels the
 * active filters. When the composite search window succeeds, its predicate goes into Filtro and
 * the list is refreshed. Deleting a record first posts opposite stock movements for each item
 * through GerenciadorEstoqueProdutos, then removes the record and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    public class ListaTransferenciaEstoque : UserControl, ILista
    {
        private const string Titulo = "Transferências de Estoque";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_TransferenciaEstoqueTL;

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Filtro stays null until the composite search succeeds, so this branch sets the
                // default window: the first day of the current month through today.
                if (Filtro == null)
                {
                    var periodo = new PeriodoPadrao { dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1), dataFinal = DateTime.Today };

                    // If the company has transfers but none on or after the first of the month,
                    // the start moves back to the newest transfer date so the list is not empty.
                    if (Contexto.ralritor_transferencia_estoque.Any(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                        if (!Contexto.ralritor_transferencia_estoque.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Any(p => p.data_transferencia >= periodo.dataInicial))
                            periodo.dataInicial = Contexto.ralritor_transferencia_estoque.Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_transferencia).Value;

                    // The end is pushed forward to the latest future-dated transfer; when none
                    // exists, Max yields null and the ?? falls back to today.
                    periodo.dataFinal = Contexto.ralritor_transferencia_estoque.Where(p => p.data_transferencia > periodo.dataFinal && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).Max(p => p.data_transferencia) ?? DateTime.Today;

                    SelecaoFiltroTransferenciaEstoque.DataInicialAtual = periodo.dataInicial;
                    // The end is never earlier than today.
                    SelecaoFiltroTransferenciaEstoque.DataFinalAtual = periodo.dataFinal < DateTime.Today ? DateTime.Today : periodo.dataFinal;
                    // "T" is the value exibeFiltrosAtivos tests to show the origin label in gray.
                    SelecaoFiltroTransferenciaEstoque.EstoqueBalcaoDepositoAtual = "T";
                }

                // Newest dates come first, and transfers on the same date are ordered by
                // descending code.
                var q = Contexto.ralritor_transferencia_estoque
                    .Where(p => !Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                    .Where(p => p.data_transferencia >= SelecaoFiltroTransferenciaEstoque.DataInicialAtual && p.data_transferencia <= SelecaoFiltroTransferenciaEstoque.DataFinalAtual)
                    .OrderByDescending(p => p.data_transferencia)
                    .ThenByDescending(p => p.codi_transferencia);

                // Without a filter the query is materialized at once. With one, the Func predicate
                // runs in memory over the lazily enumerated query.
                IEnumerable<object> c = Filtro == null ? q.ToList() : q.Where(Filtro);

                return c;
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaTransferenciaEstoque()
        {
            // This single context is passed to ListaBase and to the filter window, and deletion
            // saves through it.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            var ch = new List<DataGridColumn>
                         {
                             new ColunaTexto("Lançto Nº", new Binding("codi_transferencia"), 0.1, AlinhamentoColuna.Centro),
                             new ColunaTexto("Data", new Binding("data_transferencia") { StringFormat = "d" }, 0.1, AlinhamentoColuna.Esquerda),
                             new ColunaTexto("Documento", new Binding("nume_documento_transferencia"), 0.1, AlinhamentoColuna.Esquerda),
                             new ColunaTexto("Origem", new Binding("esto_origem")
                                                     {
                                                         Converter = new ConversorEstoqueBalcaoDeposito()
                                                     }, 0.1, AlinhamentoColuna.Esquerda),
                             new ColunaTexto("Observação", new Binding("obse_transferencia"), 0.2, AlinhamentoColuna.Esquerda),
                             new ColunaTexto("Custo", new Binding("valo_custo"){ StringFormat = "c2" }, 0.1, AlinhamentoColuna.Direita),
                             new ColunaTexto("Valor Total", new Binding("valo_total"){ StringFormat = "c2" }, 0.1, AlinhamentoColuna.Direita),
                         };

            // Colecao is read here, so the default window is already computed when
            // exibeFiltrosAtivos runs at the end of the constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, ch)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheTransferenciaEstoque),
                JanelaPesquisaComposta = new SelecaoFiltroTransferenciaEstoque(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                // The filter must be stored before AtualizaLista, which reads Colecao again and so
                // applies the new predicate and date window.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_transferencia");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_transferencia");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            // Index 1 is "Data". The indices follow the order of the calls above and match the
            // cases in AplicaPesquisa.
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1;
            // Filter labels 0 and 2 are captions. Labels 1 and 3 receive the period and origin
            // values in exibeFiltrosAtivos.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Estoque Origem:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", frente: Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroTransferenciaEstoque.DataInicialAtual.ToShortDateString();
            // A single date is shown when start and end match; otherwise the label reads "start a
            // end".
            ListaBaseTela.ObterTituloFiltro(1).Content += SelecaoFiltroTransferenciaEstoque.DataInicialAtual == SelecaoFiltroTransferenciaEstoque.DataFinalAtual ? "" : " a " + SelecaoFiltroTransferenciaEstoque.DataFinalAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(3).Content = new ConversorEstoqueBalcaoDeposito().Convert(SelecaoFiltroTransferenciaEstoque.EstoqueBalcaoDepositoAtual, typeof(string), null, null);
            // The "T" origin is shown in gray and any specific origin in green.
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroTransferenciaEstoque.EstoqueBalcaoDepositoAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            ralritor_transferencia_estoque STATransf = (ralritor_transferencia_estoque)ListaBaseTela.ItemSelecionado;
            var data = STATransf.data_transferencia;
            // Each item posts a SAIDATRANSF movement of the positive quantity at the origin stock
            // and an ENTRADATRANSF movement of the negated quantity at the destination, both on
            // the transfer's date.
            foreach (ralritor_transferencia_estoque_item STATransfItem in STATransf.ralritor_transferencia_estoque_item)
            {
                short? codi_unidade_medida = STATransfItem.codi_unidade_medida;
                decimal qtdeMudaUniEmbalagem = STATransfItem.qtde_produto;

                // Quantities entered in the packaging unit are converted to base units; for
                // example, 3 packages of 12 become 36.
                if (codi_unidade_medida == STATransfItem.ralritor_produto.codi_unidade_medida_embalagem)
                    qtdeMudaUniEmbalagem = STATransfItem.qtde_produto * STATransfItem.ralritor_produto.qtde_unidade_embalagem;

                GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(STATransfItem.ralritor_produto, STATransfItem.codi_combinacao_grade.GetValueOrDefault(), STATransf.codi_empresa.Value);

                // When stock is not separated by company, company code 0 is passed instead of the
                // transfer's company.
                GerenciadorEstoqueProdutos.AtualizaEstoque(STATransfItem.ralritor_produto, STATransfItem.codi_combinacao_grade.GetValueOrDefault(), data.Value, qtdeMudaUniEmbalagem, 0, "SAIDATRANSF", Login.SeparaEstoquePorEmpresa ? STATransf.codi_empresa.Value : (short)0, balcaoOuDeposito: STATransf.esto_origem);

                GerenciadorEstoqueProdutos.AtualizaEstoque(STATransfItem.ralritor_produto, STATransfItem.codi_combinacao_grade.GetValueOrDefault(), data.Value, -qtdeMudaUniEmbalagem, 0, "ENTRADATRANSF", Login.SeparaEstoquePorEmpresa ? STATransf.codi_empresa.Value : (short)0, balcaoOuDeposito: STATransf.esto_destino);
            }

            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_transferencia_estoque.DeleteObject((ralritor_transferencia_estoque)ListaBaseTela.ItemSelecionado);
            // The record's deletion is persisted through the shared context only after every item
            // has been processed.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Transferencia excluído com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty or whitespace search text accepts every record.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var filtro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var textoComparacao = (o as ralritor_transferencia_estoque).codi_transferencia.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:  // codigo
                    int outInt;
                    int.TryParse(filtro, out outInt);

                    if (outInt == 0)  // se não é um numero então filtra por documento e data
                    {
                        textoComparacao = "_" + ((ralritor_transferencia_estoque)o).nume_documento;
                        textoComparacao += "_" + (o as ralritor_transferencia_estoque).data_transferencia.ToString();
                    }

                    break;

                case 1:  // data
                    // The date is appended to the code, so the text can match either one.
                    textoComparacao += "_" + (o as ralritor_transferencia_estoque).data_transferencia.ToString();
                    break;

                case 2:
                    // The document is appended to the code, so a search by document also matches
                    // codes.
                    textoComparacao += "_" + (o as ralritor_transferencia_estoque).nume_documento;
                    break;
            }

            // The record text is stripped of accents and uppercased before the containment test
            // against the accent-stripped search text.
            return TrataString.RemoveAcentos(textoComparacao).ToUpper().Contains(filtro);
        }

        /// <summary>
        /// Holds the default start and end dates while Colecao computes them.
        /// </summary>
        private sealed class PeriodoPadrao
        {
            public DateTime dataInicial;
            public DateTime dataFinal;
        }
    }
}
