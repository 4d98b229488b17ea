/*
 * Builds the list screen for other sawn-timber outputs. It shows a grid of the registered
 * company's records, newest first, and wires search fields, filter headings, delete and a print
 * button into a ListaBase. The constructor creates one DalvatecEntidades context, and the Colecao
 * query, the delete path and the report all use it. A composed-filter window keeps its choices in
 * static members of SelecaoFiltroOutrasSaidasMadeiraSerrada. Its success event copies the filter
 * here, rewrites the heading labels from those statics and refreshes the grid. AplicaPesquisa is
 * the free-text test the ILista contract asks for, and it depends on which search field is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Dalvatec.Movimento.OutrasSaidasMadeiraSerrada.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;


namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    public class ListaOutrasSaidasMadeiraSerrada : UserControl, Titanium.Controles.ILista
    {
        private const string Titulo = "Outras Saídas de Madeira Serrada";

        /// <summary>
        /// A single context is created in the constructor and also handed to ListaBase, so deletes
        /// and reloads go through the same tracked objects.
        /// </summary>
        public DalvatecEntidades Contexto;

        public System.Enum PermissaoTela { get { return Permissoes.Dalvatec_Movimento_Outras_Saidas_Madeira_SerradaTL; } }
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Each read of the property runs a fresh query, limited to the registered company
                // and ordered by date and then by code, both descending, so records on the same
                // date put the higher code first.
                var colecaoBanco = Contexto.dalvatec_outra_saida_madeira_serrada
                                           .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                                           .OrderByDescending(p => p.data_outra_saida)
                                           .ThenByDescending(p => p.codi_outra_saida_madeira_serrada);

                // Without a filter the rows are loaded into a list. With one, Filtro is a Func, so
                // Where binds to the in-memory LINQ operator: every company row is fetched and
                // tested on the client, lazily, each time the result is enumerated.
                return Filtro == null ? colecaoBanco.ToList() : colecaoBanco.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaOutrasSaidasMadeiraSerrada()
        {
            //inicializacao do banco
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);


            //**** PESQUISA
            List<System.Windows.Controls.DataGridColumn> coluns = new List<System.Windows.Controls.DataGridColumn>
            {
                new ColunaTexto("NºLançto", new Binding("codi_outra_saida_madeira_serrada"), 0.07, 
                                AlinhamentoColuna.ALinhamentoDireita),
                new ColunaTexto("Data Saída", new Binding("data_outra_saida") { StringFormat="{0:d}"}, 0.1, 
                                AlinhamentoColuna.AlinhamentoCentralizado),
                new ColunaTexto("Observação", new Binding("obse_outra_saida"), 0.2, AlinhamentoColuna.AlinhamentoCentralizado),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, 
                                AlinhamentoColuna.ALinhamentoDireita),
                new ColunaTexto("m³",new Binding("metr_cubico_total") { StringFormat="{0:n4}"}, 0.12, 
                                AlinhamentoColuna.ALinhamentoDireita),
            };

            // Colecao is read here while Filtro is still null, so the base list starts with the
            // company's full, unfiltered set.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, coluns)
            {
                TipoTelaDetalhe = typeof(DetalheOutrasSaidasMadeiraSerrada),
                JanelaPesquisaComposta = new SelecaoFiltroOutrasSaidasMadeiraSerrada(),
            };

            // Filtro is replaced before the headings and the grid are refreshed, so both reflect
            // the new composed selection.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
                {
                    //aplica os filtros da janela de composição
                    Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                    //exibe os filtros ativos do filtro composto
                    exibeFiltrosAtivos();
                    //atualiza a grid
                    ListaBaseTela.AtualizaLista(false);
                    //atualiza os totais do filtro
                    atualizaTotaisFiltro();
                };

            //campos de busca da tela de pesquisa
            ListaBaseTela.AdicionaParametroPesquisa("NºLançamento", "codi_outra_saida_madeira_serrada");
            // Order matters, because AplicaPesquisa switches on the combo box index: these three
            // entries become cases 0, 1 and 2 there.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_outra_saida");
            // The property path here names dalvatec_serraria_producao while the rest of the screen
            // filters on the stock yard.
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque", "dalvatec_serraria_producao.nome_serraria_producao");
            // Four heading labels get indexes 0 to 3. The black captions are fixed, while indexes
            // 1 and 3 start empty and are filled by exibeFiltrosAtivos with the period and the
            // yard.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R",
                                                    imprimirRomaneioButton_Click,
                                                    ListaBase.AlinhamentoBotao.DIREITA);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            //adiciona a lista a controle da janela
            this.AddChild(this.ListaBaseTela);

            // The default period starts 30 days back. If there are records but none fall in that
            // window, the start moves to the newest record's date so the first view is not empty.
            // Example: if the newest shipment is 45 days old, the period runs from that day to
            // today.
            DateTime dataInicialAtual = DateTime.Today.AddDays(-30);
            if (Colecao.Any() &&
                !Colecao.Cast<dalvatec_outra_saida_madeira_serrada>().Any(p => p.data_outra_saida >= dataInicialAtual))
            {
                dataInicialAtual = Colecao.Cast<dalvatec_outra_saida_madeira_serrada>().Max(p => p.data_outra_saida).Value;
            }

            //define a data atual do filtro de composição
            SelecaoFiltroOutrasSaidasMadeiraSerrada.DataInicialAtual = dataInicialAtual;
            SelecaoFiltroOutrasSaidasMadeiraSerrada.DataFinalAtual = DateTime.Today;

            //exibe os filtros ativos
            exibeFiltrosAtivos();

            //carrega tela
            ListaBaseTela.AtualizaLista(false);
        }

        /// <summary>
        /// Reads the static filter state, not Filtro, so it must run after those statics are set,
        /// as both the constructor and the selection handler do.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string patioEstoque = "";
            // Yard code 0 means no yard filter and is shown as TODAS. Any other code is looked up
            // for its name, and First throws if no yard row has that code.
            if (SelecaoFiltroOutrasSaidasMadeiraSerrada.PatioEstoqueAtual == 0)
            {
                patioEstoque = "TODAS";
            }
            else
            {
                patioEstoque = Contexto.dalvatec_patio_estoque_madeira_serrada
                                          .First(p => p.codi_patio_estoque_madeira_serrada ==
                                                    SelecaoFiltroOutrasSaidasMadeiraSerrada.PatioEstoqueAtual)
                                          .nome_patio_estoque_madeira_serrada;
            }

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroOutrasSaidasMadeiraSerrada.DataInicialAtual.ToShortDateString();
            // A one-day period shows a single date. Otherwise " a " joins start and end, giving
            // text of the form "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroOutrasSaidasMadeiraSerrada.DataInicialAtual == SelecaoFiltroOutrasSaidasMadeiraSerrada.DataFinalAtual ?
                                                  "" : " a " + SelecaoFiltroOutrasSaidasMadeiraSerrada.DataFinalAtual.ToShortDateString());

            ListaBaseTela.ObterTituloFiltro(3).Content = patioEstoque;
            // Gray marks the unfiltered state and green marks an active yard filter.
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroOutrasSaidasMadeiraSerrada.PatioEstoqueAtual == 0 ?
                                                Brushes.DarkGray : Brushes.Green;

        }

        public void atualizaTotaisFiltro()
        {
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // The cast assumes a row is selected. The same selected item is passed to DeleteObject
            // below.
            var item = (dalvatec_outra_saida_madeira_serrada) ListaBaseTela.ItemSelecionado;

            //confirmacao de exclusao do item
            var messageBoxResult = MessageBox.Show("Confirma a exclusão da Saída de Madeira Serrada Nº "
                                                   + item.codi_outra_saida_madeira_serrada + " ?",
                                                   "Confirmação",
                                                   MessageBoxButton.YesNo);

            //se a resposta nao for sim nao deleta
            if (!(messageBoxResult == MessageBoxResult.Yes))
                return;

            //deleta o item do cadastro
            ((DalvatecEntidades)ListaBaseTela.Contexto).dalvatec_outra_saida_madeira_serrada.DeleteObject(
                (dalvatec_outra_saida_madeira_serrada)ListaBaseTela.ItemSelecionado);

            // DeleteObject only marks the entity in the shared context, and SaveChanges is what
            // sends the delete to the database.
            try
            {
                //exclui item do resultado
                ListaBaseTela.Contexto.SaveChanges();

                //atualiza os totais
                atualizaTotaisFiltro();

                //menssagem de item excluidos
                MensagemAlerta.Exibe("Ok. Saída de Madeira Serrada excluído com sucesso", CorFundo.Azul);
            }
            catch (Exception erro)
            {
                // StoreWins reloads the entity from the database, which clears the pending delete
                // in the shared context so a later SaveChanges does not try it again.
                ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, item);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Saída de Madeira Serrada.",
                                             null, erro);
            }
        }

        private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            int codigoOutraSaidaAtual;

            // Reads the grid's current selection. If nothing is selected, a warning is shown and
            // no report is built.
            var outrasaida = (dalvatec_outra_saida_madeira_serrada)ListaBaseTela.GridPesquisa.SelectedItem;
            if (outrasaida == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um lançamento para imprimir.", CorFundo.Amarelo);
                return;
            }
            codigoOutraSaidaAtual = outrasaida.codi_outra_saida_madeira_serrada;
            // The record is fetched again by its code through the screen's context before the
            // report mirror is built.
            dalvatec_outra_saida_madeira_serrada osms = Contexto.dalvatec_outra_saida_madeira_serrada.First(p => p.codi_outra_saida_madeira_serrada == codigoOutraSaidaAtual);

            var relatorioBase = new RelatorioBase("Romaneio de Outras Saídas Madeira Serrada", "", new RomaneioOutrasSaidasMadeiraSerrada());

            //fonte dos dados do relatorio
            relatorioBase.FonteDeDadosLocal = true;

            // The report gets a one-element header list. Table 0 binds to it and table 1 binds to
            // that header's item list, so the table order in the report definition must match.
            var osmsEspelho = new List<EspelhoOutrasSaidasMadeiraSerrada>
                                 {
                                     new EspelhoOutrasSaidasMadeiraSerrada(Contexto, osms)
                                 };

            //certifica que que sera usado o datatable correto
            relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(osmsEspelho);
            relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(osmsEspelho[0].EspelhoOutrasSaidasMadeiraSerradaItemLista);

            new Report(relatorioBase);
        }

        #region Implementation of ILista

        /// <summary>
        /// Returns true for empty search text, so every row passes. Otherwise the yard name and the
        /// date text, plus extra text for the selected field, are joined into one string. Accents
        /// are stripped from both sides, and a case-sensitive substring test decides the result.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoPesquisado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var item = o as dalvatec_outra_saida_madeira_serrada;
            var nomePatioEstoque = item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            string textoItem; textoItem = nomePatioEstoque;
            textoItem += item.data_outra_saida.ToString();
            textoItem += item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: //cod
                    // For the code field the number is appended, so typing 12 also matches
                    // shipment 125.
                    textoItem += item.codi_outra_saida_madeira_serrada;
                    break;
                case 1: //data
                    break;
                case 2: //patio estoque
                    // For the yard field the built string is replaced, so only the yard name is
                    // searched.
                    textoItem = item.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                    break;
            }

            textoItem = TrataString.RemoveAcentos(textoItem);

            return textoItem.Contains(textoPesquisado);
        }
        #endregion
    }
}
