/*
 * A WPF list screen for mapa bomba records, built on a ListaBase that receives this control's own
 * entity context, four columns and the Colecao query, and that opens a composite search window
 * first. When that window reports success, its filter is copied into Filtro, the list is refreshed
 * and the bank name label is updated. Colecao is limited to the bank code held statically in
 * SelecaoFiltroMapaBomba. AplicaPesquisa matches the typed text against each record's fields.
 * Building the screen also deletes any sales dated DateTime.MinValue, together with their items.
 */
namespace Ralritor.Movimento.MapaBomba
{
    using Cash.Utilitarios;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;

    public sealed class ListaMapaBomba : UserControl, ILista
    {
        private const string Titulo = "Mapa de Bombas";

        public RalritorEntidades Contexto;

        public ICollectionView View;

        private ListaBase listaBaseTela;
        /// <summary>
        /// Stays null until the search window succeeds, so Colecao returns unfiltered rows until
        /// then.
        /// </summary>
        private Func<object, bool> filtr;

        public Enum PermissaoTela
        {
            get { return Ralritor.Permissoes.Ralritor_Movimento_MapaDeBombaTL; }
        }

        public ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Reads the static bank code each time Colecao is read, so the rows follow
                // whatever bank is selected at that moment. Rows are ordered by caixa code,
                // highest first.
                var Mapa_Bombas = Contexto.ralritor_mapa_bomba.Where(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario).OrderByDescending(p => p.codi_caixa_diario_controle);

                // With a filter, the bank query runs against the database and the Func runs in
                // memory, lazily and again on each enumeration. Without a filter, the rows are
                // copied once into a list.
                return Filtro != null ? Mapa_Bombas.Where(Filtro) : ((IEnumerable<object>)Mapa_Bombas).ToList();
            }
        }

        public Func<object, bool> Filtro
        {
            get { return filtr; }
            set { filtr = value; }
        }


        public ListaMapaBomba()
        {
            this.Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // -> Inicializa a lista de colunas que serão mostradas da ListaBase
            var colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Caixa Diário Nº"
                    , new Binding("codi_caixa_diario_controle") { Converter = new ConversorCaixaDiarioAberturaFechamento() }
                    , 0.8 
                    , AlinhamentoColuna.Esquerda),

                new ColunaTexto("Data do Mapa"
                    , new Binding("data_mapa_bomba") { StringFormat = "{0:d}" }
                    , 0.15 
                    , AlinhamentoColuna.Centro),

                new ColunaTexto("Valor Total R$"
                    , new Binding("valo_total_saida") { StringFormat = "{0:n2}" }
                    , 0.15
                    , AlinhamentoColuna.Direita),

                new ColunaTexto("Histórico "
                    , new Binding("obse_mapa_bomba")
                    , 0.3
                    , AlinhamentoColuna.Esquerda)
            };

            // -> Inicializa a lista base
            this.ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                     {
                                         TipoTelaDetalhe = typeof(DetalheMapaBomba),
                                         JanelaPesquisaComposta = new SelecaoFiltroMapaBomba(0, "T"),
                                         AbrePrimeiroJanelaPesquisaComposta = true
                                     };

            // -> Assina eventos da Janela de pesquisa composta
            this.ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                // Replaces Filtro on every successful selection; a null filter from the window
                // brings back the unfiltered query.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                this.ListaBaseTela.AtualizaLista();
                this.exibeFiltrosAtivos();
            };

            // -> Adiciona parâmetro de pesquisa na ListaBase
            ListaBaseTela.AdicionaParametroPesquisa("Caixa Diário", "codi_caixa_diario_controle");

            // -> Oculta botão de excluir
            ListaBaseTela.OcultaBotaoExcluir = true;

            // -> Oculta botão de gerar relatório
            ListaBaseTela.OcultaBotaoRelatorio = true;

            ListaBaseTela.AdicionaNovoTituloFiltro("Caixa:", null, Brushes.Black);
            // The second title, index 1, is the one exibeFiltrosAtivos fills with the bank name.
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            // Runs on every construction of the list. Each sale's items are deleted before the
            // sale itself, and SaveChanges is called only when at least one such sale exists.
            if (Contexto.ralritor_venda.Any(p => p.data_venda == DateTime.MinValue))
            {
                Contexto.ralritor_venda.Where(p => p.data_venda == DateTime.MinValue).ToList().ForEach(q =>
                {
                    q.ralritor_venda_item.ToList().ForEach(Contexto.ralritor_venda_item.DeleteObject);
                    Contexto.ralritor_venda.DeleteObject(q);
                });
                Contexto.SaveChanges();
            }
            AddChild(ListaBaseTela);

            this.exibeFiltrosAtivos();
        }

        /// <summary>
        /// Exibe filtros ativos para facilitar a identificação do usuário
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string filtroBanco = string.Empty;

            // A bank code of 0 leaves the label empty. First throws if no bank has the selected
            // code.
            if (SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario != 0) filtroBanco = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == SelecaoFiltroMapaBomba.CodigoBancoCaixaDiario).nome_banco_caixa;

            ListaBaseTela.ObterTituloFiltro(1).Content = filtroBanco;
        }

        public bool AplicaPesquisa(object o)
        {
            // -> Verifica se o usuário não digitou nenhum texto, para retornar que todos os 
            // -> registros podem ser exibidos
            if (string.IsNullOrWhiteSpace(this.ListaBaseTela.TextoPesquisa))
            {
                return true;
            }

            // -> Caso contrário, retira os acentos do que o usuário digitou 
            // -> para poder encontrar um elemento na lista
            string textoPesquisa = TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa);

            // -> Obtém o Mapa de Bomba que está para ser exibido
            ralritor_mapa_bomba ralritorMapaBomba = o as ralritor_mapa_bomba;

            // -> Concatena as propriedades do Mapa de Bomba para pesquisar em todas elas
            string campos = ralritorMapaBomba.obse_mapa_bomba;
            // String concatenation turns a null observation or caixa code into an empty string.
            // For example, a null observation and caixa 15 give "_15".
            campos += "_" + ralritorMapaBomba.codi_caixa_diario_controle;
            if (ralritorMapaBomba.data_mapa_bomba.HasValue)
                campos += "_" + ralritorMapaBomba.data_mapa_bomba.Value.ToShortDateString();

            // Both sides lose their accents and are uppercased, so the match ignores case and
            // accents. For example, typing "turno" finds "Turno_15", because "TURNO_15" contains
            // "TURNO".
            return TrataString.RemoveAcentos(campos).ToUpper().Contains(textoPesquisa.ToUpper());
        }
    }
}
