/*
 * Shows dalvatec_confirmacao_tora_patio records in a list screen and handles their search,
 * filtering and deletion. The constructor creates one entity context and defines the grid columns,
 * then gives context, Colecao and columns to a ListaBase that it adds to the control. The
 * composite search window's SelecaoSucesso handler copies that window's Filtro into Filtro,
 * rewrites the filter captions and refreshes the list. Deleting a confirmation first resets its
 * linked dalvatec_cadastro_tora rows, and one SaveChanges then stores the resets and the deletion
 * together. RegraExclusao registers a rule that lists the confirmations still using a
 * dalvatec_patio_estoque_tora.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Titanium;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;
using System.Collections;
using Titanium.Utilitarios;
using Titanium.Controles;
using System;

namespace Dalvatec.Movimento.ConfirmacaoTorasPatio
{
	public class ListaConfirmacaoTorasPatio : UserControl, ILista
	{
        /// <summary>
        /// Passed to ListaBase as the screen title.
        /// </summary>
        private const string Titulo = "Confirmação de Toras no Pátio";
        /// <summary>
        /// The one context this screen creates; Colecao and exibeFiltrosAtivos query it, and it is
        /// handed to ListaBase.
        /// </summary>
        public DalvatecEntidades Contexto;
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Dalvatec_Movimento_ConfirmacaoTorasPatioTL;
            }
        }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Every read of Colecao runs the query again: newest date first, and among records
                // with the same date, the higher code first.
                IEnumerable<object> Resto = Contexto.dalvatec_confirmacao_tora_patio.OrderByDescending(p => p.data_confirmacao_tora_patio).ThenByDescending(p => p.codi_confirmacao_tora_patio);
                // With no filter the rows are loaded into a list. With a filter, Where takes a
                // Func, so every row is loaded and tested in memory, and that happens again each
                // time the result is enumerated.
                return Filtro == null ? Resto.ToList() : Resto.Where(Filtro);
            }
        }
        /// <summary>
        /// Set from the composite search window when a selection succeeds; null until then.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaConfirmacaoTorasPatio()
        {
            { //Inicialização da ListaBaseTela 
                Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                List<DataGridColumn> ColunasTabela = new List<DataGridColumn>()
                    {
                        new ColunaTexto("Lançto", new Binding("codi_confirmacao_tora_patio"), .1, AlinhamentoColuna.CENTRO),
                        new ColunaTexto("Data Confirmacao", new Binding("data_confirmacao_tora_patio") { StringFormat="{0:d}"}, .1, AlinhamentoColuna.ESQUERDA),
                        new ColunaTexto("Pátio", new Binding("dalvatec_patio_estoque_tora.nome_patio_estoque_tora"), .2, AlinhamentoColuna.ESQUERDA),
                        new ColunaTexto("Qtde Toras", new Binding("qtde_tora_confirmacao"), .12, AlinhamentoColuna.CENTRO),
                        new ColunaTexto("m³ Arit", new Binding("metr_cubico_aritmetico_confirmacao") { StringFormat = "{0:n4}" }, .12, AlinhamentoColuna.CENTRO),
                        new ColunaTexto("m³ Geom", new Binding("metr_cubico_geometrico_confirmacao"), .12, AlinhamentoColuna.CENTRO)
                    };
                // Colecao is read here while Filtro is still null, so ListaBase receives the full
                // unfiltered list.
                ListaBase Tela = new ListaBase(Titulo, Contexto, Colecao, ColunasTabela)
                {
                    TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                    TipoTelaDetalhe = typeof(DetalheConfirmacaoTorasPatio),
                    JanelaPesquisaComposta = new SelecaoFiltroConfirmacaoTorasPatio()
                };

                // Must be assigned before the event subscription and the calls below, which all go
                // through ListaBaseTela.
                this.ListaBaseTela = Tela;
                //Não é implementado IPesquisavel para não ser possível pesquisar por data troca

                ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += ((e, o) =>
                {
                    // Filtro is set first so that the refresh and totals after it read Colecao
                    // with the new filter.
                    Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                    exibeFiltrosAtivos();
                    ListaBaseTela.AtualizaLista(false);
                    atualizaTotaisFiltro();
                });
                
                // Midnight on the first day of the current month.
                DateTime dataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // When records exist but none falls in the current month or later, the search
                // window's initial date moves to the first day of the month of the latest record.
                // This keeps the default period from showing an empty list. Only the initial date
                // changes; DataFinalAtual is left as it is.
                if(Colecao.Any() && !Colecao.Cast<dalvatec_confirmacao_tora_patio>().Any(p=> p.data_confirmacao_tora_patio >= dataInicialAtual))
                {
                    DateTime maiorData = Colecao.Cast<dalvatec_confirmacao_tora_patio>().Max(p=>p.data_confirmacao_tora_patio).Value;
                    // A static member, so the new start date is shared by every use of
                    // SelecaoFiltroConfirmacaoTorasPatio.
                    SelecaoFiltroConfirmacaoTorasPatio.DataInicialAtual = new DateTime(maiorData.Year, maiorData.Month, 1);
                }
            }
            // The order of these parameters sets the ParametroPesquisaComboBox indices that
            // AplicaPesquisa switches on: 0 code, 1 log number, 2 date, 3 pátio.
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_confirmacao_tora_patio");
            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_confirmacao_tora_patio");
            ListaBaseTela.AdicionaParametroPesquisa("Pátio/Estoque", "dalvatec_patio_estoque_tora.nome_patio_estoque_tora");
            // Creates four caption slots: 0 and 2 are fixed labels, and exibeFiltrosAtivos fills
            // slots 1 and 3.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Pátio/Estoque:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            
            this.AddChild(ListaBaseTela);

            // Shows the captions for the default filter values before any search has been made.
            exibeFiltrosAtivos();
            atualizaTotaisFiltro();
        }

        void exibeFiltrosAtivos()
        {
            string nomePatioEstoqueToraAtual = "";
            
            // A pátio code of 0 means none is selected and is shown as "TODAS". Any other code
            // must exist in the table, because First throws when nothing matches.
            if (SelecaoFiltroConfirmacaoTorasPatio.PatioEstoqueToraAtual == 0) nomePatioEstoqueToraAtual = "TODAS";
            else nomePatioEstoqueToraAtual = Contexto.dalvatec_patio_estoque_tora.First(p => p.codi_patio_estoque_tora == SelecaoFiltroConfirmacaoTorasPatio.PatioEstoqueToraAtual).nome_patio_estoque_tora;

            // When the initial and final dates are equal, only one date is shown; otherwise the
            // caption reads "initial a final".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroConfirmacaoTorasPatio.DataInicialAtual.ToShortDateString() + (SelecaoFiltroConfirmacaoTorasPatio.DataInicialAtual == SelecaoFiltroConfirmacaoTorasPatio.DataFinalAtual ? "" : " a " + SelecaoFiltroConfirmacaoTorasPatio.DataFinalAtual.ToShortDateString());
            
            ListaBaseTela.ObterTituloFiltro(3).Content = nomePatioEstoqueToraAtual;
            // Dark gray marks the "all pátios" state, and green marks an actual pátio selection.
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroConfirmacaoTorasPatio.PatioEstoqueToraAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        public void atualizaTotaisFiltro()
        {
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // The items collection is captured before the prompt so that its rows can be reset and
            // tracked for a refresh if saving fails.
            dalvatec_confirmacao_tora_patio item = (dalvatec_confirmacao_tora_patio)ListaBaseTela.ItemSelecionado;
            var registros = item.dalvatec_confirmacao_tora_patio_item;
            if (MessageBox.Show("Confirma a exclusão da Confirmacao de Toras Nº " + item.codi_confirmacao_tora_patio.ToString() + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // If saving fails, the confirmation, its items and logs are read back from the database.
                var alterados = new List<object> { item };
                // alterados holds every entity this method changes: the header, its items and each
                // linked log.
                alterados.AddRange(registros);
                foreach (dalvatec_confirmacao_tora_patio_item registro in registros)
                {
                    alterados.Add(registro.dalvatec_cadastro_tora);
                    // Each linked log goes back to status "P", and its link to the confirmation
                    // being deleted is cleared before the header is marked deleted.
                    registro.dalvatec_cadastro_tora.stat_tora = "P";
                    registro.dalvatec_cadastro_tora.codi_confirmacao_tora_patio = null;
                }
                (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_confirmacao_tora_patio.DeleteObject((dalvatec_confirmacao_tora_patio)ListaBaseTela.ItemSelecionado);
                try
                {
                    // One SaveChanges persists the log updates and the deletion; on failure the
                    // error is shown and the changes are read back from the database.
                    ListaBaseTela.Contexto.SaveChanges();
                    atualizaTotaisFiltro();
                    MensagemAlerta.Exibe("Ok. Confirmacao de Toras excluída com sucesso");
                }
                catch (Exception ex)
                {
                    // StoreWins replaces the pending values of the entities in alterados with
                    // database values, so the status resets made above are undone in memory.
                    ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, alterados);
                    ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Confirmacao de Toras.", null, ex);
                }
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // Blank search text matches every record.
            if (string.IsNullOrWhiteSpace(this.ListaBaseTela.TextoPesquisa)) return true;
            var textoPesq = TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa);
            // The pátio name and the date text are always added to the searchable string, so a
            // search with any parameter also matches on them.
            string Param = (o as dalvatec_confirmacao_tora_patio).dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
            Param += (o as dalvatec_confirmacao_tora_patio).data_confirmacao_tora_patio.ToString();
            var numToras = new List<dalvatec_confirmacao_tora_patio_item>();
            switch (this.ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0: Param += ((dalvatec_confirmacao_tora_patio)o).codi_confirmacao_tora_patio.ToString(); break;
                // For the log-number parameter, only log numbers that already contain the search
                // text are added, each joined with "_". For example, searching "12" on a
                // confirmation with logs 120 and 45 adds "_120".
                case 1: numToras = (o as dalvatec_confirmacao_tora_patio).dalvatec_confirmacao_tora_patio_item.ToList();
                    foreach(var numTora in numToras)
                    {
                        if(numTora.dalvatec_cadastro_tora.nume_tora.ToString().Contains(textoPesq)) Param = Param + "_" + numTora.dalvatec_cadastro_tora.nume_tora.ToString();
                    }break;
                // Date and pátio need nothing more, because both are already in Param.
                case 2: break;
                case 3: break;
            }
            // Accents are removed from both sides. Contains is still case-sensitive, so letter
            // case must match.
            return TrataString.RemoveAcentos(Param).Contains(textoPesq);
        }
	}

    /// <summary>
    /// Regras que serão testadas para a exclusão do objeto
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            // Adds a check to the shared GerenciadorExclusao.RegrasExclusao list. It returns one
            // message line per confirmation that uses the pátio, or an empty string.
            GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                string retorno = "";
                // Items that are not a dalvatec_patio_estoque_tora produce no message.
                if (!(itemAVerificar is dalvatec_patio_estoque_tora)) return "";
                var itemDoCadastro = (itemAVerificar as dalvatec_patio_estoque_tora);

                retorno = ""; //Zerando a variável

                // A new context is used, so the check reads rows stored in the database and
                // ignores pending changes in any other context.
                foreach (dalvatec_confirmacao_tora_patio item in (new DalvatecEntidades(Login.ConexaoStringDalvatec)).dalvatec_confirmacao_tora_patio.Where(p => p.codi_patio_estoque_tora == itemDoCadastro.codi_patio_estoque_tora))
                    retorno += "Pátio usado na Confirmacao de Toras nº " + item.codi_confirmacao_tora_patio.ToString() + " de " + item.data_confirmacao_tora_patio.Value.ToShortDateString() + ".\n";

                return retorno;
            });
        }
    }
} 
