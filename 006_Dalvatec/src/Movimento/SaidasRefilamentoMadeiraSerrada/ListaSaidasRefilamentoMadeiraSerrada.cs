/*
 * Shows the logged-in company's sawn-wood exits for edging in a WPF list and registers the rules
 * that keep referenced yards, species and sawn-wood types from being deleted. The constructor
 * builds a ListaBase from Colecao, the columns, the search parameters, the filter labels and a
 * print button. It also wires the composite filter window, whose Filtro narrows Colecao on each
 * success. The default date range is written to static properties of
 * SelecaoFiltroSaidasRefilamentoMadeiraSerrada before ExibeFiltrosAtivos reads them and the list
 * refreshes. RegraExclusao adds three lambdas to GerenciadorExclusao.RegrasExclusao, and each
 * returns text naming the exits that use the record being checked.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada
{
    /// <summary>
    /// Tela de listagem de Saídas de Madeira Serrada p/ Refilamento.
    /// </summary>
    public class ListaSaidasRefilamentoMadeiraSerrada : UserControl, ILista
    {
        /// <summary>
        /// Header passed to ListaBase as the screen title.
        /// </summary>
        const string Titulo = "Saídas de Madeira Serrada p/ Refilamento";

        /// <summary>
        /// Contexto de dados
        /// </summary>
        public DalvatecEntidades Contexto;

        /// <summary>
        /// Codigo de Permissao da Tela
        /// </summary>
        public System.Enum PermissaoTela
        {
            get
            {
                // Permission code that ListaBase's host checks before the screen can be opened.
                return Permissoes.Dalvatec_Movimento_Saidas_Refilamento_MadeiraSerradaTL;
            }
        }

        /// <summary>
        /// Lista Base 
        /// </summary>
        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Colecão da Lista
        /// </summary>
        public IEnumerable<Object> Colecao
        {
            get
            {
                // Builds a new query on each read, so every access of Colecao goes back to the
                // database through Contexto.
                var lista = Contexto.dalvatec_saida_madeira_serrada_refilamento
                    .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                    .OrderByDescending(p => p.data_saida_refilamento).ThenByDescending(p => p.codi_saida_madeira_serrada_refilamento);

                // With no filter the rows are materialized into a list, and with one the Func runs
                // in memory through Enumerable.Where, so the filter is applied only when the
                // result is enumerated.
                return Filtro == null ? lista.ToList() : lista.Where(Filtro);
            }
        }

        /// <summary>
        /// Funcao criada para filtrar os elementos de uma consulta
        /// </summary>
        public Func<Object, Boolean> Filtro { get; set; }

        /// <summary>
        /// Construtor 
        /// </summary>
        public ListaSaidasRefilamentoMadeiraSerrada()
        {
            // One context for the screen, shared by the list, the filter-label lookup and the
            // romaneio printout.
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Titulo das colunas e tamanhos proporcionais
            var collist = new List<DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_saida_madeira_serrada_refilamento"), 0.07, AlinhamentoColuna.Right),                
                new ColunaTexto("Data Saída", new Binding("data_saida_refilamento") { StringFormat = "{0:d}" }, 0.10, AlinhamentoColuna.Left),                
                new ColunaTexto("Observação", new Binding("obse_saida_refilamento"), 0.20, AlinhamentoColuna.Left),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.Right),
                new ColunaTexto("m³", new Binding("metr_cubico_total"){StringFormat = "{0:n4}"}, 0.12, AlinhamentoColuna.Right),
            };

            // ListaBase gets the value of Colecao at this moment, while Filtro is still null.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, collist) { TipoTelaDetalhe = typeof(DetalheSaidasRefilamentoMadeiraSerrada), JanelaPesquisaComposta = new SelecaoFiltroSaidasRefilamentoMadeiraSerrada() };
            // Order matters here: Filtro must be copied before the labels and list refresh, or
            // both would show the previous filter.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ExibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista();
                atualizaTotaisFiltro();
            };

            // Parametros de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("NºLançamento", "codi_saida_madeira_serrada_refilamento");
            // The order of these calls sets the combo index tested in AplicaPesquisa: 0 for the
            // number, 1 for the date, 2 for the third entry.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_saida_refilamento");
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque", "dalvatec_serraria_producao.nome_serraria_producao");

            #region Filtros de pesquisa            
            // Four labels in caption/value pairs; indexes 1 and 3 are the value labels that
            // ExibeFiltrosAtivos rewrites.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            #endregion

            // Botoes de operacao
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click, ListaBase.AlinhamentoBotao.DIREITA);

            // Excluir            
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // Add Lista Base a tela.
            this.AddChild(ListaBaseTela); // Vincula a ListaBase a esta pagina.

            // DATA PADRÃO ULTIMOS 30 DIAS
            DateTime dataInicialAtual = DateTime.Today.AddDays(-30);

            // Default start is 30 days ago, but if no exit falls in that window the start moves to
            // the newest exit's date. For example, if the latest exit was 45 days ago the range
            // starts on that day, so the first screen is not empty. Each Colecao call here runs
            // its own query.
            if (Colecao.Any())
            {
                if (!Colecao.Cast<dalvatec_saida_madeira_serrada_refilamento>()
                        .Any(p => p.data_saida_refilamento >= dataInicialAtual))
                    dataInicialAtual = Colecao.Cast<dalvatec_saida_madeira_serrada_refilamento>()
                        .Max(p => p.data_saida_refilamento).Value;
            }

            // These are static, so the filter window and ExibeFiltrosAtivos both read these
            // values, and they must be set before either runs.
            SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataInicialAtual = dataInicialAtual;
            SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataFinalAtual = DateTime.Today;

            // Exibe Filtros Ativos
            ExibeFiltrosAtivos();

            // Chama pesquisa
            ListaBaseTela.AtualizaLista();


        }

        /// <summary>
        /// Writes the current period and yard into the filter labels from the static filter state.
        /// </summary>
        void ExibeFiltrosAtivos()
        {
            // setar status       
            string patioEstoqueString;
            // Zero means no yard chosen; it is shown as TODAS in dark gray.
            if (SelecaoFiltroSaidasRefilamentoMadeiraSerrada.PatioEstoqueAtual == 0) patioEstoqueString = "TODAS";
            else
            {
                // First throws if the stored yard code has no matching row, so PatioEstoqueAtual
                // must be zero or an existing code.
                var patioEstoque = Contexto.dalvatec_patio_estoque_madeira_serrada
                    .First(p => p.codi_patio_estoque_madeira_serrada == SelecaoFiltroSaidasRefilamentoMadeiraSerrada.PatioEstoqueAtual);
                patioEstoqueString = patioEstoque.nome_patio_estoque_madeira_serrada;
            }

            // Shows one date when start and end match, otherwise "start a end" in the short date
            // format.
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataInicialAtual == SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataFinalAtual
                                                    ? "" : " a " + SelecaoFiltroSaidasRefilamentoMadeiraSerrada.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = patioEstoqueString;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroSaidasRefilamentoMadeiraSerrada.PatioEstoqueAtual == 0 ? Brushes.DarkGray : Brushes.Green;

        }

        public void atualizaTotaisFiltro()
        {
        }


        /// <summary>
        /// Deletes the selected exit after a Yes answer, saving right away through the context
        /// ListaBase holds.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemNaTabela = (dalvatec_saida_madeira_serrada_refilamento)ListaBaseTela.ItemSelecionado;

            // Any answer other than Yes leaves the context untouched.
            if (MessageBox.Show("Confirma a exclusão da Saída de Madeira Serrada Nº " + itemNaTabela.codi_saida_madeira_serrada_refilamento + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;
            (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_saida_madeira_serrada_refilamento.DeleteObject((dalvatec_saida_madeira_serrada_refilamento)ListaBaseTela.ItemSelecionado);
            try
            {
                // The deletion is only marked by DeleteObject; SaveChanges sends it to the
                // database.
                ListaBaseTela.Contexto.SaveChanges();
                atualizaTotaisFiltro();

                MensagemAlerta.Exibe("Ok. Saída de Madeira Serrada excluído com sucesso");
            }
            catch (Exception ex)
            {
                (ListaBaseTela.Contexto as DalvatecEntidades).Refresh(RefreshMode.StoreWins, itemNaTabela);
                // The Refresh above reloads the item with database values winning, so the pending
                // deletion is not retried by a later SaveChanges on the same context.
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Saída de Madeira Serrada.", null, ex, false);
            }
        }


        // IMPRIMIR       
        void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // Reads the grid's selection directly, so nothing is printed when no row is chosen.
            var lancamentoSelecionado = (dalvatec_saida_madeira_serrada_refilamento)ListaBaseTela.GridPesquisa.SelectedItem;
            if (lancamentoSelecionado == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um lançamento para imprimir.", Titanium.Controles.CorFundo.Laranja);
                return;
            }
            var codigoSaidaRefilamentoAtual = lancamentoSelecionado.codi_saida_madeira_serrada_refilamento;
            // Fetches the exit again by its code from Contexto and uses that copy to build the
            // report data.
            var d = Contexto.dalvatec_saida_madeira_serrada_refilamento.First(p => p.codi_saida_madeira_serrada_refilamento == codigoSaidaRefilamentoAtual);
            // FonteDeDadosLocal is set because the tables are filled from in-memory objects below,
            // not from a query.
            var rb = new RelatorioBase("Romaneio de Saídas de Madeira Serrada p/ Refilamento", "", new RomaneioSaidasRefilamentoMadeiraSerrada(), false) { FonteDeDadosLocal = true };

            var c = new List<EspelhoSaidasRefilamentoMadeiraSerrada> { new EspelhoSaidasRefilamentoMadeiraSerrada(Contexto, d) };
            // Table 0 takes a one-element list holding the header mirror, and table 1 takes that
            // mirror's item list.
            rb.ClasseRelatorio.Database.Tables[0].SetDataSource(c);
            rb.ClasseRelatorio.Database.Tables[1].SetDataSource(c[0].EspelhoSaidasRefilamentoMadeiraSerradaItemLista);

            new Report(rb, true);
        }

        /// <summary>
        /// Row test for the quick-search text; an empty or blank search lets every row through.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // Builds one string from the row's yard name and date text, then checks whether it
            // contains the search text.
            var row = o as dalvatec_saida_madeira_serrada_refilamento;
            var valorTexto = row.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            valorTexto += row.data_saida_refilamento.ToString();
            valorTexto += row.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            // Index 0 also adds the exit number and index 1 adds nothing more, so in both cases a
            // match in the yard name or date still counts. Index 2 replaces the string with the
            // yard name alone. For example, "12" at index 0 matches exit 12 and also any row whose
            // date text contains 12.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {               
                case 0:
                    valorTexto += row.codi_saida_madeira_serrada_refilamento.ToString();
                    break;
                case 1:
                    break;
                case 2:
                    valorTexto = row.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                    break;
            }

            // Both sides go through RemoveAcentos so they are compared in the same form; Contains
            // is still case-sensitive.
            valorTexto = TrataString.RemoveAcentos(valorTexto);

            return valorTexto.Contains(texto);
        }
    }


    /// <summary>
    /// Classe para geração das regras de exclusão.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        /// <summary>
        /// Contrutor e regras de exclusão
        /// </summary>
        public RegraExclusao()
        {
            // Regras de exclusão para Pátio/Estoque
            GerenciadorExclusao.RegrasExclusao.Add((object itemAVerificar) =>
            {
                // Each rule in the shared list sees every item; an empty string means the item is
                // not of this rule's type, or nothing refers to it.
                if (!(itemAVerificar is dalvatec_patio_estoque_madeira_serrada)) return "";

                // aqui converte o item para poder usar suas propriedades
                var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_madeira_serrada;
                // Each check opens its own context, so it reads the current database rows and not
                // the screen's cached ones.
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var mensagem = "";

                var listaDeApontaViagem = from p in contexto.dalvatec_saida_madeira_serrada_refilamento
                                          where p.codi_patio_estoque_madeira_serrada == itemDoCadastro.codi_patio_estoque_madeira_serrada
                                          select p;

                // aqui testa para cada objeto encontrado      
                foreach (var item in listaDeApontaViagem)
                {
                    // The query runs over exit headers, so each exit using the yard yields one
                    // line with its number and date.
                    mensagem += "Pátio/Estoque usado em Saídas de Madeira Serrada p/ Refilamento nº " + item.codi_saida_madeira_serrada_refilamento.ToString() + " de " + item.data_saida_refilamento.Value.ToShortDateString() + ".\n";
                }

                return mensagem;
            });

            // Regras de exclusão para Espécie Madeira
            GerenciadorExclusao.RegrasExclusao.Add((object itemAVerificar) =>
            {
                if (!(itemAVerificar is dalvatec_especie_madeira)) return "";

                // aqui converte o item para poder usar suas propriedades
                var itemDoCadastro = itemAVerificar as dalvatec_especie_madeira;
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var mensagem = "";

                // The query runs over exit item rows, so one exit can match several times.
                var listaDeApontaViagem = from p in contexto.dalvatec_saida_madeira_serrada_refilamento_item
                                          where p.codi_especie_madeira == itemDoCadastro.codi_especie_madeira
                                          select p;

                // aqui testa para cada objeto encontrado      
                foreach (var item in listaDeApontaViagem)
                {
                    var msg = "Espécie usada na Saída de Madeira Serrada p/ Refilamento nº " + item.codi_saida_madeira_serrada_refilamento.ToString() + ".\n";
                    // Removes repeats: an exit with three items of the same species yields a
                    // single line.
                    if (!mensagem.Contains(msg))
                        mensagem += msg;
                }

                return mensagem;
            });

            // Regras de exclusão para Madeira Serrada
            GerenciadorExclusao.RegrasExclusao.Add((object itemAVerificar) =>
            {
                if (!(itemAVerificar is dalvatec_madeira_serrada)) return "";

                // aqui converte o item para poder usar suas propriedades
                var itemDoCadastro = itemAVerificar as dalvatec_madeira_serrada;
                var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                var mensagem = "";

                // Same pattern as the species rule, matched on the sawn-wood code of each item
                // row.
                var listaDeApontaViagem = from p in contexto.dalvatec_saida_madeira_serrada_refilamento_item
                                          where p.codi_madeira_serrada == itemDoCadastro.codi_madeira_serrada
                                          select p;

                // aqui testa para cada objeto encontrado      
                foreach (var item in listaDeApontaViagem)
                {
                    var msg = "Tipo de Madeira usado na Saída de Madeira Serrada p/ Refilamento nº " + item.codi_saida_madeira_serrada_refilamento.ToString() + ".\n";
                    // Keeps one line per exit even when several of its items use this sawn-wood
                    // type.
                    if (!mensagem.Contains(msg))
                        mensagem += msg;
                }

                return mensagem;
            });
        }
    }
}
