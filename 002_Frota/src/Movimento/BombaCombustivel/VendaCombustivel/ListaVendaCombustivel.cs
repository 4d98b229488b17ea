/*
 * Lists fuel sales in a grid hosted by a Titanium ListaBase, with a default period, a composite
 * filter window, a free-text search and deletion. The Colecao getter builds the rows. When no
 * composite filter is set, it also seeds the period in the filter window's static current values,
 * which exibeFiltrosAtivos later reads to fill the colored filter labels. Choosing a filter stores
 * its predicate in Filtro, refreshes the labels and reloads the list. Deleting asks for
 * confirmation, updates fuel stock and then removes the sale. All queries go through one static
 * context that each constructor call replaces.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Data;
using Titanium;

namespace Frota.Movimento.BombaCombustivel.VendaCombustivel
{
    public class ListaVendaCombustivel : UserControl, Titanium.Controles.ILista
    {
        #region CONFIGURAÇÕES DA TELA

        const String Titulo = "Vendas de Combustível";
        /// <summary>
        /// Static, so it is shared by every instance; each constructor call replaces it, and
        /// Colecao and exibeFiltrosAtivos use whichever context was created last.
        /// </summary>
        static FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get 
            {
                return Permissoes.Frota_Movimento_Venda_CombustivelTL;
            }
        }

        Titanium.Controles.ListaBase listaBaseTela;
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // With no composite filter, the period starts on the first of the current month;
                // if any record in frota_abastecimento_veiculo_maquina falls on or after that day,
                // the start moves to the latest data_abastecimento instead.
                if (Filtro ==null)
                {
                    DateTime dataInicial = new DateTime(DateTime.Today.Year,DateTime.Today.Month,1);

                    if (Contexto.frota_abastecimento_veiculo_maquina.Any(p=> p.data_abastecimento >= dataInicial))
                    {
                        dataInicial = (Contexto.frota_abastecimento_veiculo_maquina.Max(p => p.data_abastecimento)).Value;
                    }
                    DateTime dataFinal = DateTime.Today;

                    // Both values are static on the filter window, so exibeFiltrosAtivos and the
                    // filter window see this default period after the getter runs.
                    SelecaoFiltroVendaCombustivel.DataInicialAtual = dataInicial;
                    SelecaoFiltroVendaCombustivel.DataFinalAtual = (dataFinal >= DateTime.Today ? dataFinal : DateTime.Today);
                }

                // Newest sale first; sales on the same date are ordered by descending number.
                IOrderedQueryable<frota_venda_combustivel> fonte = Contexto.frota_venda_combustivel.OrderByDescending(p => p.data_venda_combustivel).ThenByDescending(p => p.codi_venda_combustivel);
                // Without a filter the query runs now and returns a list. With one, the predicate
                // is a Func, so rows are loaded in order and tested in memory, lazily, each time
                // the result is enumerated.
                var w = (Filtro == null ? fonte.ToList() : fonte.Where(Filtro));
                return w;
            }
        }

        Func<object,bool> filtro;
        /// <summary>
        /// Predicate from the composite filter window; null means no composite filter, which makes
        /// Colecao reset the default period on each read.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        #endregion
        public ListaVendaCombustivel()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);    

            List<System.Windows.Controls.DataGridColumn> colunas = new List<System.Windows.Controls.DataGridColumn>()
                {               
                    new Titanium.Utilitarios.ColunaTexto("Nº Lançto",new Binding("codi_venda_combustivel"), 0.13,Titanium.Utilitarios.AlinhamentoColuna.Direita),
                    new Titanium.Utilitarios.ColunaTexto("Data de Venda",new Binding("data_venda_combustivel"){StringFormat="d"}, 0.2,Titanium.Utilitarios.AlinhamentoColuna.Centro),
                    new Titanium.Utilitarios.ColunaTexto("Bomba de Combustível",new Binding("frota_bomba_combustivel.nome_bomba_combustivel"), 0.3,Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
                    new Titanium.Utilitarios.ColunaTexto("Cliente/Destinatário",new Binding("geral_relacionamento.nome_razao_social"), 0.5,Titanium.Utilitarios.AlinhamentoColuna.Esquerda),
                    new Titanium.Utilitarios.ColunaTexto("Nº Documento",new Binding("nume_documento"), 0.2,Titanium.Utilitarios.AlinhamentoColuna.Centro),
                    new Titanium.Utilitarios.ColunaTexto("Quantidade",new Binding("qtde_venda_combustivel"){StringFormat="n1"}, 0.15,Titanium.Utilitarios.AlinhamentoColuna.Direita),
                    new Titanium.Utilitarios.ColunaTexto("Preço Unitário",new Binding("prec_unitario"){StringFormat="c2"}, 0.15,Titanium.Utilitarios.AlinhamentoColuna.Direita),
                    new Titanium.Utilitarios.ColunaTexto("Valor Total",new Binding("valo_total"){StringFormat="c2"}, 0.15,Titanium.Utilitarios.AlinhamentoColuna.Direita)
                };

            // Colecao is read here, as a constructor argument, so the default period is set before
            // the filter window is created and before exibeFiltrosAtivos runs at the end of this
            // constructor.
            ListaBaseTela = new Titanium.Controles.ListaBase(
               Titulo, Contexto, Colecao,
                colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheVendaCombustivel),
                JanelaPesquisaComposta = new SelecaoFiltroVendaCombustivel(Contexto)
            };

            // Order matters: Filtro must be set before AtualizaLista so the reloaded list uses the
            // new predicate, and the labels are refreshed from the window's current values.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista();
            };

            // The order of these calls fixes the combo box indexes that AplicaPesquisa switches
            // on: 0 number, 1 date, 2 recipient, 3 pump, 4 document.
            ListaBaseTela.AdicionaParametroPesquisa("nº Lançto", "codi_venda_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_venda_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Destinatário", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Bomba Combustível", "frota_bomba_combustivel.nome_bomba_combustivel");
            ListaBaseTela.AdicionaParametroPesquisa("Nº Documento", "nume_documento");
            
            // Each caption is followed by a blank label that exibeFiltrosAtivos fills; counted
            // from zero in the order added, the blank labels sit at 1, 3 and 5.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

            ListaBaseTela.AdicionaNovoTituloFiltro("Bomba de Combustível:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.AdicionaNovoTituloFiltro("Destinatário:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            this.ListaBaseTela.ExcluiSelecionado +=  new EventHandler(ListaBaseExcluiSelecionado); 

            this.AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            //verifica se está filtrando por relacionamento
            string nomeDestinatario="";
            if (SelecaoFiltroVendaCombustivel.DestinatarioAtual==0)
                nomeDestinatario = "TODOS";
            else
                nomeDestinatario = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroVendaCombustivel.DestinatarioAtual).nome_razao_social;

            string nomeBomba = "";
            if (SelecaoFiltroVendaCombustivel.BombaCombustivelAtual==0)
                nomeBomba = "TODAS";
            else
                nomeBomba = Contexto.frota_bomba_combustivel.First(p => p.codi_bomba_combustivel == SelecaoFiltroVendaCombustivel.BombaCombustivelAtual).nome_bomba_combustivel;


            // Shows a single date when start and end are the same day, otherwise "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVendaCombustivel.DataInicialAtual.ToShortDateString() + 
                (SelecaoFiltroVendaCombustivel.DataInicialAtual!=SelecaoFiltroVendaCombustivel.DataFinalAtual?" a " + SelecaoFiltroVendaCombustivel.DataFinalAtual.ToShortDateString():"");

            ListaBaseTela.ObterTituloFiltro(3).Content = nomeBomba;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroVendaCombustivel.BombaCombustivelAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);

            ListaBaseTela.ObterTituloFiltro(5).Content = nomeDestinatario;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroVendaCombustivel.DestinatarioAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
        }

        /// <summary>
        /// Runs when the base list asks to delete the selected row; if the user declines, nothing
        /// changes. The sale's pump, date and quantity are read with .Value, so each must be set or
        /// an InvalidOperationException is thrown. Stock is updated while the sale's values are
        /// still available, then the sale is deleted and SaveChanges writes the delete.
        /// </summary>
        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            frota_venda_combustivel itemRemovido = ListaBaseTela.ItemSelecionado as frota_venda_combustivel;
            if (!Titanium.Controles.MensagemAlerta.ConfirmaExclusao("a Venda nº " + itemRemovido.codi_venda_combustivel))
                return;

            GerenciadorEstoqueCombustivel.AtualizaEstoque(ListaBaseTela.Contexto as FrotaEntidades, itemRemovido.codi_bomba_combustivel.Value, itemRemovido.data_venda_combustivel.Value, itemRemovido.qtde_venda_combustivel.Value, 0, "VENDA");
            
            (ListaBaseTela.Contexto as  FrotaEntidades).frota_venda_combustivel.DeleteObject(ListaBaseTela.ItemSelecionado as frota_venda_combustivel);
            ListaBaseTela.Contexto.SaveChanges();

            Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Lançamento de VENDA nº " + itemRemovido.codi_venda_combustivel + " Excluído com sucesso.");
        }

        /// <summary>
        /// Row predicate for the free-text search; blank text lets every row through. Otherwise
        /// both sides go through RemoveAcentos and the row matches when its comparison text
        /// contains the search text, using string.Contains, which is ordinal and case-sensitive.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            bool r = false;
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                r = true;
            else
            {
                string textoPesquisa = Titanium.Utilitarios.TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
                string textoComparacao = (o as frota_venda_combustivel).codi_venda_combustivel.ToString();

                // An index outside 0 to 4 leaves the comparison on the sale number.
                switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
                {
                    // A nonzero integer keeps the comparison on the sale number as a substring, so
                    // typing 42 matches sales 42, 142 and 420. Text that is not a number, or is 0,
                    // leaves tst at 0 and switches to recipient, document, date and pump joined by
                    // underscores.
                    case 0:
                        int tst;
                        Int32.TryParse(textoPesquisa, out tst);

                        if (tst==0)
                        {
                            // The null-conditional tolerates a sale with no recipient, while the
                            // pump below is dereferenced directly, so a sale without one throws
                            // here.
                            textoComparacao = (o as frota_venda_combustivel).geral_relacionamento?.nome_razao_social;
                            textoComparacao += "_" + (o as frota_venda_combustivel).nume_documento;
                            textoComparacao += "_" + (o as frota_venda_combustivel).data_venda_combustivel.ToString();
                            textoComparacao += "_" + (o as frota_venda_combustivel).frota_bomba_combustivel.nome_bomba_combustivel;
                        }
                        break;
                    case 1:
                        textoComparacao = "_" + (o as frota_venda_combustivel).data_venda_combustivel.ToString();
                        break;
                    case 2:
                        textoComparacao = (o as frota_venda_combustivel).geral_relacionamento?.nome_razao_social;
                        break;
                    case 3:
                        textoComparacao = (o as frota_venda_combustivel).frota_bomba_combustivel.nome_bomba_combustivel;
                        break;
                    case 4:
                        textoComparacao = (o as frota_venda_combustivel).nume_documento;
                        break;
                }

                //Pesquisa se o texto está contido na string de pesquisa
                r = (Titanium.Utilitarios.TrataString.RemoveAcentos(textoComparacao, null).Contains(textoPesquisa));
            }
            return r;
        }

        
    }
}
