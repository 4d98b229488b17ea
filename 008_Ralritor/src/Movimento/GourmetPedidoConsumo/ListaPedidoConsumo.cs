/*
 * List screen for consumption orders. The constructor opens its own Gourmet context, deletes and
 * saves every order dated before today, then builds the columns and a ListaBase over Colecao with
 * DetalhePedidoConsumo as the detail screen. Deletion arrives through the list's ExcluiSelecionado
 * event and printing through an extra Imprimir button. ListaBase calls AplicaPesquisa for each row
 * to match its search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Utilitarios;
using Titanium;
using Titanium.Controles;
using Ralritor.Movimento.GourmetPedidoConsumo.Relatorios;
using Ralritor.Movimento.GourmetPedidoConsumo;

namespace Ralritor.Movimento.GourmetPedidoConsumo
{
    public class ListaPedidoConsumo : UserControl, ILista
    {
        private const string Titulo = "Pedidos Consumos";
        public Gourmet.GourmetEntidades Contexto;

        #region Interfaces

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_Pedido_ConsumoTL; }
        }

        private ListaBase _listaTela;

        public ListaBase ListaBaseTela
        {
            get { return _listaTela; }
            private set { _listaTela = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Orders sorted by codi_pedido_consumo.
                var lista = from p in Contexto.gourmet_pedido_consumo orderby p.codi_pedido_consumo select p;

                // With a filter, Where takes a plain delegate, so rows are filtered in memory and
                // the result stays deferred: each enumeration queries the database again. Without
                // a filter the rows are materialized into a list once.
                if (Filtro != null)
                    return lista.Where(Filtro);

                return lista.ToList();
            }
        }

        private Func<object, bool> _filtro;

        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        #endregion


        public ListaPedidoConsumo()
        {
            // The list owns this context; detail screens and deletions use it through ListaBase.
            Contexto = new Gourmet.GourmetEntidades(Titanium.Login.ConexaoStringGourmet);

            // Runs before ListaBase reads Colecao, so orders from earlier days never appear in the
            // list.
            ExluirPedidosDiaAnterior();

            var colunas = new List<DataGridColumn>
                {
                   
                    new ColunaTexto("Nº Pedido", new Binding("nume_pedido"), (Double)0.1, AlinhamentoColuna.Centralizado ),
                    new ColunaTexto("Nome Cliente", new Binding("nome_cliente"), (Double)0.25),
                    new ColunaTexto("Data Pedido", new Binding("data_pedido") { StringFormat = "{0:d}" }, (Double)0.1, AlinhamentoColuna.Centralizado),
                    new ColunaTexto("Hora Pedido", new Binding("hora_pedido"), (Double)0.1, AlinhamentoColuna.Centralizado),
                };

            // Colecao is read here, once, when the list is built.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalhePedidoConsumo) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
             ListaBaseTela.OcultaBotaoRelatorio = true;
             // Adds an Imprimir button with the Ctrl P shortcut that prints the selected row.
             ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir", "Ctrl P", this.CupomSorteioButton_OnClick, ListaBase.AlinhamentoBotao.Direita);
            this.AddChild(ListaBaseTela);
        }

       

        private void CupomSorteioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // A selected row is required before anything is printed.
            if (ListaBaseTela.GridPesquisa.SelectedItem == null)
            {
                MensagemAlerta.Exibe("Selecione um Pedido antes de Imprimir", Titanium.Controles.CorFundo.Branco);
                return;
            }

            // Like the detail screen, this prints only when layo_ticket is 1 and stays silent
            // otherwise.
            if (Login.PontoDeAcesso.layo_ticket == 1)
            {
                var gourmetPedidoConsumo = ListaBaseTela.GridPesquisa.SelectedItem as Gourmet.gourmet_pedido_consumo;
                var geradorCupomPedido = new GeradorCupomPedido(gourmetPedidoConsumo, Contexto);
                geradorCupomPedido.ImprimePedidoConsumo(1);
            }

        }


        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
                     

                  // A non-empty message means GerenciadorExclusao refused the deletion; an empty
                  // string lets the user go on to confirm.
                  string Msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
                     
                  
                    if (Msg != "")
                    {
                        MensagemAlerta.Exibe(Msg, CorFundo.Vermelho, 0);
                    }
                    else
                    {
                        if (MensagemAlerta.ConfirmaExclusao("o pedido selecionado"))
                        {
                            (ListaBaseTela.Contexto as Gourmet.GourmetEntidades).gourmet_pedido_consumo.DeleteObject((Gourmet.gourmet_pedido_consumo)ListaBaseTela.ItemSelecionado);
                            // The deletion is saved at once through the list's context, with no
                            // separate save step.
                            ListaBaseTela.Contexto.SaveChanges();
                            MensagemAlerta.Exibe("Item excluído com sucesso", CorFundo.Verde);
                        }
                    }

         }

        public bool AplicaPesquisa(object o)
        {
            // Search text is trimmed and upper-cased, and blank text matches every row.
            string textoReduzido = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var registro = o as Gourmet.gourmet_pedido_consumo;
            // Matched as a substring of NAME_NUMBER, e.g. client Ana with order 12 gives "ANA_12",
            // so "ana", "12" or "_12" all match.
            string cadeiaPesquisa = (registro.nome_cliente + "_" + registro.nume_pedido).ToUpper();

            return String.IsNullOrWhiteSpace(textoReduzido) || cadeiaPesquisa.Contains(textoReduzido);
        }


        public void AbrePesquisaComposta()
        {
        }
        /// <summary>
        /// Compares the full timestamp with today's midnight, so an order dated yesterday at 23:59
        /// is removed and one dated today at 00:00 is kept.
        /// </summary>
        public void ExluirPedidosDiaAnterior() 
        {
            Contexto.gourmet_pedido_consumo
                .Where(p => p.data_pedido < DateTime.Today).ToList()
                .ForEach(Contexto.gourmet_pedido_consumo.DeleteObject);
            
            // One SaveChanges covers all the deletions.
            Contexto.SaveChanges();
        }


   }
}
