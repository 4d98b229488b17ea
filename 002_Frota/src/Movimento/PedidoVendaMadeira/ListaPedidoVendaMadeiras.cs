/*
 * Lists the logged-in company's timber sales orders, newest first, in a ListaBase grid, and wires
 * up its search, filter captions, two print buttons and delete handler. Deletion first runs the
 * rules registered with GerenciadorExclusao, then refuses orders with status "E", and asks for
 * confirmation before deleting and saving. Both print buttons reload the selected order from
 * Contexto by its code and wrap it in a single TicketPedidoVendaMadeira. They then feed that
 * ticket and its item list to tables 0 and 1 of a Crystal report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Movimento.PedidoVendaMadeira.Relatorios;

namespace Frota.Movimento.PedidoVendaMadeira
{
    public class ListaPedidoVendaMadeiras : UserControl, ILista
    {
        private const string Titulo = "Pedidos de Vendas";

        public FrotaEntidades Contexto;
        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Pedido_VendaMadeiraTL; } }

        private ListaBase listaBase;
        public ListaBase ListaBaseTela { get => listaBase; private set => listaBase = value; } 

        public IEnumerable<object> Colecao
        {
            get
            {
                // Each read builds a fresh query for the company in Login.EmpresaRegistrada.
                // Orders are sorted by date descending and, within one date, by highest code
                // first.
                var q = (from p in Contexto.frota_pedido_venda_madeira
                         where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                         orderby (p.data_pedido_venda) descending, p.codi_pedido_venda_madeira descending
                         select p);

                // Filtro is a Func, not an expression, so this Where runs in memory and the
                // database query runs again each time the result is enumerated. Without a filter,
                // ToList runs the query once, here.
                if (Filtro != null)
                    return q.Where(Filtro);
                return q.ToList();
            }
        }


        private Func<object, bool> _Filtro;
        /// <summary>
        /// A null Filtro means Colecao applies no extra filtering.
        /// </summary>
        public Func<object, bool> Filtro { get => _Filtro; set => _Filtro = value; }

        public ListaPedidoVendaMadeiras()
        {
            // The list owns this context, and the print handlers reload orders through it.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // The width values add up to 0.92. The Situação column shows the status code through
            // ConversorStatusPedidoVendaMadeira, the same converter that AplicaPesquisa uses.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("NºPedido", new System.Windows.Data.Binding("nume_pedido_venda"), 0.08, AlinhamentoColuna.Centro),
                new ColunaTexto("Data", new System.Windows.Data.Binding("data_pedido_venda") { StringFormat = "{0:d}" }, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cliente", new System.Windows.Data.Binding("geral_relacionamento.nome_razao_social"), 0.3, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Vendedor/Representante", new System.Windows.Data.Binding("geral_vendedor_representante.nome_razao_social"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Valor Líquido", new System.Windows.Data.Binding("valo_liquido") { StringFormat = "c2" }, 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("Situação", new System.Windows.Data.Binding("stat_pedido_venda") { Converter = new Utilitarios.ConversorStatusPedidoVendaMadeira() }, 0.12, AlinhamentoColuna.Esquerda),
            };

            // Colecao is read once, at this point, so ListaBase receives the rows as they stand
            // when the screen is built.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalhePedidoVendaMadeira),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow)
            };

            ListaBaseTela.AdicionaParametroPesquisa("NºPedido", "nume_pedido_venda");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_pedido_venda");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "geral_relacionamento.nome_razao_social");
            ListaBaseTela.AdicionaParametroPesquisa("Vendedor", "geral_vendedor_representante.nome_razao_social");

            // Captions alternate between label and value. exibeFiltrosAtivos writes into positions
            // 3, 5 and 7, so inserting or reordering calls here changes which caption it
            // overwrites.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            ListaBaseTela.AdicionaNovoTituloFiltro("TODOS");
            ListaBaseTela.AdicionaNovoTituloFiltro("Situação:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");
            ListaBaseTela.AdicionaNovoTituloFiltro("Vendedor:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:");
            ListaBaseTela.AdicionaNovoTituloFiltro("");

            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Pedido", "Ctrl P", imprimirPedidoButton_Click);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Ordem de Embarque", "Ctrl O", ordemDeEmbarqueButton_Click);
            // Deletion goes through ListaBaseExcluiSelecionado, which applies the exclusion rules
            // and the status check before deleting.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);

            // This call must come after the caption setup above, because it addresses captions by
            // position.
            exibeFiltrosAtivos();
        }

        #region METODOS

        /// <summary>
        /// Faz o registro dos filtros ativos
        /// </summary>
        private void exibeFiltrosAtivos()
        {
            string sitPedido = "";
            sitPedido = "TODOS";
            string codigoVendedorRepresentante = "";
            codigoVendedorRepresentante = "TODOS";
            string nomeRelacionamento = "TODOS";

            ListaBaseTela.ObterTituloFiltro(3).Content = sitPedido;
            ListaBaseTela.ObterTituloFiltro(5).Content = codigoVendedorRepresentante;
            ListaBaseTela.ObterTituloFiltro(7).Content = nomeRelacionamento;
        }
        
        /// <summary>
        /// Faz a exclusão do item selecionado na lista
        /// </summary>
        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string tabelaOrigem;
            // SolicitarExclusao returns the text produced by the registered rules. Empty text
            // means no rule objected; any other text is shown in red and nothing is deleted.
            tabelaOrigem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado); 
            if (tabelaOrigem != "")
            {
                MensagemAlerta.Exibe(tabelaOrigem, CorFundo.Vermelho);
                return;
            }

            frota_pedido_venda_madeira pedidovendamadeira = (frota_pedido_venda_madeira)ListaBaseTela.ItemSelecionado;

            // Status "E" blocks deletion even when no rule objected; DetalhePedidoVendaMadeira
            // hides its alter button for the same status.
            if (pedidovendamadeira.stat_pedido_venda == "E")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Pedido NÃO pode ser Excluído porque JÁ FOI EMBARCADO.", CorFundo.Vermelho);
                return;
            }


            // The delete is staged in the context only after confirmation, and SaveChanges writes
            // it. The success message appears only if SaveChanges returns without throwing.
            if (MensagemAlerta.ConfirmaExclusao("o PEDIDO DE VENDA " + " Nº " + pedidovendamadeira.nume_pedido_venda))
            {

                ((FrotaEntidades)ListaBaseTela.Contexto).frota_pedido_venda_madeira.DeleteObject((frota_pedido_venda_madeira)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Pedido de Venda nº " + pedidovendamadeira.nume_pedido_venda + " EXCLUÍDO com SUCESSO.", CorFundo.Azul);
            }
        }
        #endregion

        // ILISTA
        public bool AplicaPesquisa(object o)
        {
            // A blank search text matches every order.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // The search joins number, client, seller, date and status text with "_", strips
            // accents from both sides and tests for a substring. For example, searching "123"
            // matches order 123, but also any order whose client, seller or date text contains
            // "123".
            string textoProcuraTratado = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            string tudoAProcurar = ((frota_pedido_venda_madeira)o).nume_pedido_venda;
            // A missing client adds an empty segment, so the separators still line up.
            tudoAProcurar += "_" + ((frota_pedido_venda_madeira)o).geral_relacionamento?.nome_razao_social;
            tudoAProcurar += "_" + ((frota_pedido_venda_madeira)o).geral_vendedor_representante.nome_razao_social;
            // A null date becomes empty text; any other date uses the current culture's
            // date-and-time format.
            tudoAProcurar += "_" + (o as frota_pedido_venda_madeira).data_pedido_venda.ToString();
            // Only the status text is upper-cased here, and string.Contains compares
            // case-sensitively.
            tudoAProcurar += "_" + new Utilitarios.ConversorStatusPedidoVendaMadeira().Convert(((frota_pedido_venda_madeira)o).stat_pedido_venda, null, null, null).ToString().ToUpper();

            return TrataString.RemoveAcentos(tudoAProcurar).Contains(textoProcuraTratado);
        }



        /// <summary>
        /// The selection is taken from the grid's SelectedItem. With nothing selected, only a red
        /// message is shown.
        /// </summary>
        private void imprimirPedidoButton_Click(object sender, EventArgs e)
        {
            frota_pedido_venda_madeira pedidovenda;
            pedidovenda = ((frota_pedido_venda_madeira)ListaBaseTela.GridPesquisa.SelectedItem);

            if (pedidovenda == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", selecione um Pedido de Venda para Imprimir.", CorFundo.Vermelho);
            }
            else
            {
                // The order is read again from Contexto by its code; First throws if no row has
                // that code any more.
                int codigoPedidoAtual = pedidovenda.codi_pedido_venda_madeira;
                frota_pedido_venda_madeira venda = Contexto.frota_pedido_venda_madeira.First(p => p.codi_pedido_venda_madeira == codigoPedidoAtual);

                RelatorioBase relatorioBase = new RelatorioBase("Pedido de Venda", "", new EspelhoPedidoVendaDeMadeira(), false) { FonteDeDadosLocal = true };

                // The report receives a one-element list: table 0 gets this single ticket, and
                // table 1 gets the ticket's TicketPedidoVendaMadeiraItemLista.
                System.Collections.Generic.List<TicketPedidoVendaMadeira> TicketPedidoVendaMadeiraListagem =
                    new System.Collections.Generic.List<TicketPedidoVendaMadeira>() { new TicketPedidoVendaMadeira(venda) };

                relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(TicketPedidoVendaMadeiraListagem);
                relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(TicketPedidoVendaMadeiraListagem[0].TicketPedidoVendaMadeiraItemLista);

                Report telaReport = new Report(relatorioBase);
            }
        }



        /// <summary>
        /// This handler follows the same steps as imprimirPedidoButton_Click, but uses the
        /// OrdemDeEmbarqueMadeira report and its own message. Keep the two in step when changing
        /// how the tables are filled.
        /// </summary>
        private void ordemDeEmbarqueButton_Click(object sender, RoutedEventArgs e)
        {
            frota_pedido_venda_madeira pedidovenda;
            pedidovenda = ((frota_pedido_venda_madeira)ListaBaseTela.GridPesquisa.SelectedItem);

            if (pedidovenda == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", selecione um Pedido de Venda para emitir a Ordem de Embarque.", CorFundo.Vermelho);
            }
            else
            {
                int codigoPedidoAtual = pedidovenda.codi_pedido_venda_madeira;
                frota_pedido_venda_madeira venda = Contexto.frota_pedido_venda_madeira.First(p => p.codi_pedido_venda_madeira == codigoPedidoAtual);

                RelatorioBase relatorioBase = new RelatorioBase("Ordem de Embarque", "", new OrdemDeEmbarqueMadeira(), false) { FonteDeDadosLocal = true };

                System.Collections.Generic.List<TicketPedidoVendaMadeira> TicketPedidoVendaMadeiraListagem =
                    new System.Collections.Generic.List<TicketPedidoVendaMadeira>() { new TicketPedidoVendaMadeira(venda) };

                relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(TicketPedidoVendaMadeiraListagem);
                relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(TicketPedidoVendaMadeiraListagem[0].TicketPedidoVendaMadeiraItemLista);

                Report telaReport = new Report(relatorioBase);
            }
        }
    }
}
