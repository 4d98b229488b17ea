/*
 * Lists the "other exits" of logs from the yard in a grid bound to an entity context, newest
 * first. A composite filter window supplies a predicate and the current period and yard, which are
 * shown in two filter labels. Deleting an exit first returns its logs to status "P" and unlinks
 * them, so the logs and the deletion are saved together. Free-text search matches the selected
 * field in memory. A separate class registers a rule that reports every exit still using a yard.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Titanium;
using System.Windows.Controls;
using Titanium.Controles;
using System.Windows.Data;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Media;
using System.Data.SqlClient;


namespace Dalvatec.Movimento.OutrasSaidasToras
{
    /// <summary>
    /// Grid screen for yard log exits. The base list control does the display, and this class
    /// supplies the query, the filter, the labels, the search and the delete logic.
    /// </summary>
    public class ListaOutrasSaidasToras : UserControl, Titanium.Controles.ILista
    {
        const string Titulo = "Outras Saídas de Toras do Pátio";

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Outras_Saidas_TorasPatioTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        //O IEnumerable<object> é o que a lista usará para preencher sua tabela
        public IEnumerable<object> Colecao
        {
            get
            {
                // The query is rebuilt on every read of this property, sorted by date descending
                // and then by code descending, so two exits on the same date show the higher code
                // first.
                var colecao = Contexto.



                    dalvatec_outra_saida_tora.OrderByDescending(p => p.data_outra_saida_tora)
                    .ThenByDescending(p => p.codi_outra_saida_tora)
                   
                    ;

                // The filter is a plain delegate, so it runs in memory over the sorted results and
                // the filtered sequence stays lazy. Without a filter, the results are copied into
                // a list.
                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }

        /// <summary>
        /// When null, Colecao returns every exit. The filter window's success handler sets it.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }
        public DalvatecEntidades Contexto;
        /// <summary>
        /// Static, so it is shared by all instances and reassigned each time the screen is built.
        /// </summary>
        public static bool UtilizaNumeracaoDeToras;

        public ListaOutrasSaidasToras()
        {
            {
                Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                // True only when the parameter text is exactly "S".
                UtilizaNumeracaoDeToras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";
                
                
                // Dotted binding paths such as the yard name read through the related entity of
                // each row.
                var colunas = new List<DataGridColumn>
                {
                   

                    new ColunaTexto("Lançto", new Binding("codi_outra_saida_tora"),alinhamento: AlinhamentoColuna.Centro),

                    new ColunaTexto("Data OutraSaida", new Binding("data_outra_saida_tora"){ StringFormat = "{0:d}" }),

                    new ColunaTexto("Pátio", new Binding("dalvatec_patio_estoque_tora.nome_patio_estoque_tora"),0.2),

                    new ColunaTexto("Qtde Toras", new Binding("qtde_tora_outra_saida"),0.12,alinhamento: AlinhamentoColuna.Centro),

                    new ColunaTexto("m³ Arit", new Binding("metr_cubico_aritmetico_outra_saida"){ StringFormat = "{0:n4}" },0.12,alinhamento: AlinhamentoColuna.Centro),

                    new ColunaTexto("m³ Geom", new Binding("metr_cubico_geometrico_outra_saida"),0.12,alinhamento: AlinhamentoColuna.Centro),

                };

                // Colecao is read here while Filtro is still null, so the initial list holds every
                // exit.
                ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                {
                    TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                    TipoTelaDetalhe = typeof(DetalheOutrasSaidasToras),
                    JanelaPesquisaComposta = new SelecaoFiltroOutrasSaidasToras()
                };



                // The filter must be copied before AtualizaLista so the reload uses the new
                // predicate. The labels are refreshed from the window's current period and yard.
                ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
                {
                    Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                    exibeFiltrosAtivos();

                    ListaBaseTela.AtualizaLista();
                    
                    atualizaTotaisFiltro();
                };

                //-----------------------------------------------
                //Inicializa Janela de Filtro
                var dataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

                
                //Se a última data inserida não estiver dentro do mês atual, seta o filtro para a data da última saída
                if (Colecao.Any() && !Colecao.Cast<dalvatec_outra_saida_tora>().Any(p => p.data_outra_saida_tora >= dataInicialAtual))
                {
                    // Each Colecao access above queries again. Taking the latest date and moving
                    // it to day 1 makes the default period start at the first day of that exit's
                    // month, for example day 17 becomes day 1 of the same month.
                    var ultimaData = Colecao.Cast<dalvatec_outra_saida_tora>().Max(p => p.data_outra_saida_tora).Value;
                     SelecaoFiltroOutrasSaidasToras.DataInicialAtual = new DateTime(ultimaData.Year, ultimaData.Month, 1);

                }
                //-----------------------------------------------



            }

            // The order of these options sets the combo index that AplicaPesquisa switches on: 0
            // is code, 1 is log number, 2 is date, 3 is yard.
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_outra_saida_tora");


            ListaBaseTela.AdicionaParametroPesquisa("Tora Nº", "dalvatec_cadastro_tora.nume_tora");

            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_outra_saida_tora");
            ListaBaseTela.AdicionaParametroPesquisa("Pátio/Estoque", "dalvatec_patio_estoque_tora.nome_patio_estoque_tora");

            // Each caption is followed by a blank label. exibeFiltrosAtivos writes the period into
            // entry 1 and the yard into entry 3, so this order must stay.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Pátio/Estoque:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);


            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);




            // Fills the labels once at startup, before any filter has been chosen.
            exibeFiltrosAtivos();
            atualizaTotaisFiltro();
        }


        /// <summary>
        /// Reads the period and yard held statically by the filter window. Yard code 0 means all
        /// yards and is shown as "TODAS" in gray. Any other code is looked up by name, and First
        /// throws if no yard has that code.
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string patio = "";

            if (SelecaoFiltroOutrasSaidasToras.PatioEstoqueToraAtual == 0)
                patio = "TODAS";
            else
                patio = Contexto.dalvatec_patio_estoque_tora.First(p => p.codi_patio_estoque_tora == SelecaoFiltroOutrasSaidasToras.PatioEstoqueToraAtual).nome_patio_estoque_tora;


            ListaBaseTela.ObterTituloFiltro(1).Content = (SelecaoFiltroOutrasSaidasToras.DataInicialAtual.ToShortDateString());
            // When the start and end dates are equal, only one date is shown. Otherwise the label
            // reads "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroOutrasSaidasToras.DataInicialAtual == SelecaoFiltroOutrasSaidasToras.DataFinalAtual ? "" : " a " + SelecaoFiltroOutrasSaidasToras.DataFinalAtual.ToShortDateString());


            ListaBaseTela.ObterTituloFiltro(3).Content = patio;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroOutrasSaidasToras.PatioEstoqueToraAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }



        public void atualizaTotaisFiltro()
        {
        }


        /// <summary>
        /// Deletes the selected exit after a Yes/No confirmation. Any answer other than Yes leaves
        /// everything untouched.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {

            var itemAExcluir = ((dalvatec_outra_saida_tora)ListaBaseTela.ItemSelecionado);

            var torasItem = itemAExcluir.dalvatec_outra_saida_tora_item;

            var pergunta = "Confirma a exclusão da Saída de Toras Nº " + itemAExcluir.codi_outra_saida_tora.ToString() + " ?";
            var titulo = "Saída";
            if (MessageBox.Show(pergunta, titulo, MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;
            
            // Each log is set back to status "P" and unlinked from this exit before the exit is
            // deleted. Both changes are saved by the single SaveChanges below, so the logs return
            // to the yard in the same commit that removes the exit. If saving fails, the exit,
            // its items and logs are read back from the database.
            var alterados = new List<object> { itemAExcluir };
            alterados.AddRange(torasItem);
            foreach (var item in torasItem)
            {
                // Items with no linked log have nothing to restore and are skipped.
                if (item.dalvatec_cadastro_tora != null)
                {
                    alterados.Add(item.dalvatec_cadastro_tora);
                    item.dalvatec_cadastro_tora.stat_tora = "P";
                    item.dalvatec_cadastro_tora.codi_outra_saida_tora = null;
                }
            }

            ((ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_outra_saida_tora).DeleteObject((dalvatec_outra_saida_tora)ListaBaseTela.ItemSelecionado);
            try
            {
                ListaBaseTela.Contexto.SaveChanges();
                atualizaTotaisFiltro();
                MensagemAlerta.Exibe("Ok. Saídas de Toras excluída com sucesso", CorFundo.Azul);
            }
            catch (Exception ex)
            {
                ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, alterados);
                ExcecaoValrazo.mostrarMensagem("Falha ao Excluir OutraSaida de Toras.", ex: ex);
            }
        }

        /// <summary>
        /// Builds one text per exit from the yard name and date, plus the field chosen in the
        /// combo, then checks whether it contains the search text with accents removed from both.
        /// Contains is case-sensitive. An empty or whitespace search matches every exit.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoRemovidoAcentos = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            var local = (o as dalvatec_outra_saida_tora).dalvatec_patio_estoque_tora.nome_patio_estoque_tora;
            // A null date adds nothing to the text.
            local += (o as dalvatec_outra_saida_tora).data_outra_saida_tora.ToString();

            List<dalvatec_outra_saida_tora_item> torasItem;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    // For example, the search "12" matches exit code 112, but it also matches any
                    // exit whose yard name or date text contains "12".
                    local += ((dalvatec_outra_saida_tora)o).codi_outra_saida_tora.ToString();
                    break;
                case 1:
                    torasItem = (o as dalvatec_outra_saida_tora).dalvatec_outra_saida_tora_item.ToList();
                    foreach (var numerotora in torasItem)
                    {
                        // Only log numbers that contain the search text are appended, each with a
                        // "_" prefix, so the final check succeeds whenever one such log exists.
                        if (numerotora.dalvatec_cadastro_tora != null && numerotora.dalvatec_cadastro_tora.nume_tora.ToString().Contains(textoRemovidoAcentos))
                            local += "_" + numerotora.dalvatec_cadastro_tora.nume_tora.ToString();
                    }
                    break;
                // Date and yard need no extra text because both are already in the base string.
                case 2:
                    
                    break;
                case 3:
                    
                    break;
            }
           
            return local.RemoveAcentos().Contains(textoRemovidoAcentos);
        }

    }

    /// <summary>
    /// Registers a deletion check for yards in the shared rule list. Each construction adds another
    /// delegate.
    /// </summary>
    public class RegraExclusao : RegraExclusaoCreator
    {
        public RegraExclusao()
        {
            GerenciadorExclusao.RegrasExclusao.Add(delegate(object itemAVerificar)
            {
                if (itemAVerificar is dalvatec_patio_estoque_tora)
                {
                    // Opens a new context for each check, so the query sees saved data rather than
                    // this screen's pending changes.
                    var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
                    var itemDoCadastro = itemAVerificar as dalvatec_patio_estoque_tora;
                    var retorno = "";
                    // Adds one newline-terminated line per exit that references the yard. If no
                    // exit does, the result stays empty.
                    foreach (var ajuste in contexto.dalvatec_outra_saida_tora.Where(p => p.codi_patio_estoque_tora == itemDoCadastro.codi_patio_estoque_tora))
                    {
                        retorno += "Pátio usado na OutraSaida de Toras nº " + ajuste.codi_outra_saida_tora.ToString() +
                                   " de " + ajuste.data_outra_saida_tora.Value.ToShortDateString() + ".\n";
                    }
                    return retorno;

                }
                // Objects that are not yards always get an empty result from this rule.
                return "";
            });
        }
    }
}
