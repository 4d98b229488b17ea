/*
 * Lists wholesale sales orders in a ListaBase grid and handles deletion and report printing for
 * the selected order. One DalvatecEntidades context, created in the constructor, backs the Colecao
 * query, the deletion and the report lookups. The constructor builds the columns, hands the
 * collection to ListaBase, registers search parameters, caption pairs and two report buttons,
 * subscribes to the delete event and then fills the filter labels. Deletion must pass the
 * registered exclusion rules, the status "E" check and a confirmation, in that order, before
 * SaveChanges runs. AplicaPesquisa is a text predicate over each order's visible fields.
 */
using Dalvatec.Movimento.PedidoVenda.Relatorios;
using Dalvatec.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.PedidoVenda
{
    public class ListaPedidoVendas : UserControl, ILista
    {
        // Constantes de Controle
        private const string Titulo = "Pedidos de Vendas";

        // Contexto utilizado para toda a tela.
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_Pedido_VendaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// Each read builds and runs the query again, so the constructor, which reads it up to
        /// three times, queries the database each time.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                // Only the exact parameter value "S" lets every branch's orders through; any other
                // value limits the list to the logged-in company's code.
                bool compartilhaPedidos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VISUALIZA_PEDIDOS_DE_VENDA_ATACADO_DE_TODAS_FILIAIS_SN) == "S";

                // Newest date first; orders on the same date show the higher
                // codi_pedido_venda_atacado first.
                var query = Contexto.dalvatec_pedido_venda_atacado
                    .Where(p => compartilhaPedidos || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa) // Valida se a empresa pode ver os pedidos de venda de outras filiais.
                    .OrderByDescending(p => p.data_pedido_venda)
                    .ThenByDescending(p => p.codi_pedido_venda_atacado);

                // With no filter the query is materialized into a list here. With one, Filtro is a
                // Func rather than an expression, so Where binds to LINQ to Objects: the database
                // returns the whole ordered set, and the predicate runs in memory, lazily, on each
                // enumeration.
                if (Filtro == null)
                {
                    var colecao = query.ToList();
                    return colecao;
                }
                else
                {
                    return query.Where(Filtro);
                }

            }
        }
        /// <summary>
        /// Null means no filtering; the object parameter matches the shape of AplicaPesquisa.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }
        
        public ListaPedidoVendas()
        {
            {
                // Created once per screen and kept for its whole life; ListaBase receives the same
                // instance, and the delete handler saves through it.
                Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

                // Dotted binding paths such as geral_relacionamento.nome_razao_social walk
                // navigation properties, and the Status column shows the converter's text instead
                // of the stored code.
                var colunas = new List<DataGridColumn>
                {
                    new ColunaTexto("Pedido", new Binding("nume_pedido_venda"), 0.1, AlinhamentoColuna.Direita),
                    new ColunaTexto("Data", new Binding("data_pedido_venda") { StringFormat = "{0:d}" }, 0.1),
                    new ColunaTexto("Cliente", new Binding("geral_relacionamento.nome_razao_social"), 0.4),
                    new ColunaTexto("Representante", new Binding("geral_vendedor_representante.nome_razao_social"), 0.2),
                    new ColunaTexto("Valor Bruto", new Binding("valo_bruto") { StringFormat = "{0:n2}" }, 0.2, AlinhamentoColuna.Direita),
                    new ColunaTexto("Valor Líquido", new Binding("valo_liquido") { StringFormat = "{0:n2}" }, 0.2, AlinhamentoColuna.Direita),
                    new ColunaTexto("Status", new Binding("stat_pedido_venda") { Converter = new ConversorStatusPedidoVenda() }, 0.15, AlinhamentoColuna.Direita),
                };

                // Colecao is read here while Filtro is still null, so ListaBase starts with a
                // materialized list; TipoTelaDetalhe names DetalhePedidoVenda as the detail screen
                // type.
                ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalhePedidoVenda) };

                // Caso não exista dados no periodo, escolher o periodo que possui pedidos de venda. 
                var dataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                // Example: on the 15th of a month, dataInicialAtual is the 1st of that month; the
                // test holds when orders exist but none is dated on or after that day.
                if (Colecao.Any() && !Colecao.Cast<dalvatec_pedido_venda_atacado>().Any(p => p.data_pedido_venda >= dataInicialAtual))
                {
                    var data = Colecao.Cast<dalvatec_pedido_venda_atacado>().Max(p => p.data_pedido_venda).Value;
                }
            }
            {
                // Search parameter captions pair with entity property paths, including navigation
                // paths, and these must match the names on dalvatec_pedido_venda_atacado.
                ListaBaseTela.AdicionaParametroPesquisa("Data", "data_pedido_venda");

                ListaBaseTela.AdicionaParametroPesquisa("Nº Pedido", "nume_pedido_venda");
                ListaBaseTela.AdicionaParametroPesquisa("Cliente", "geral_relacionamento.nome_razao_social");
                ListaBaseTela.AdicionaParametroPesquisa("Representante", "geral_vendedor_representante.nome_razao_social");
                ListaBaseTela.AdicionaParametroPesquisa("Status", "stat_pedido_venda");

                // Muda os filtros e legendas de tela;
                ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
                ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);

                ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
                ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

                ListaBaseTela.AdicionaNovoTituloFiltro("Representante:", null, Brushes.Black);
                ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

                ListaBaseTela.AdicionaNovoTituloFiltro("Status:", null, Brushes.Black);
                ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            }

            // The shortcut texts are passed to ListaBase as labels; the handlers below work on the
            // grid's selected row.
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Pedido", "Ctrl D", imprimirPedidoButton_Click, ListaBase.AlinhamentoBotao.CENTRO);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Ordem de Embarque", "Ctrl O", ordemDeEmbarqueButton_Click, ListaBase.AlinhamentoBotao.CENTRO);

            // The list's delete request is routed here, so the checks run before the entity is
            // removed.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            var periodo = "TODOS";
            var cliente = "TODOS";
            var representante = "TODOS";
            //
            // Coloca os textos do filtro aplicado
            ListaBaseTela.ObterTituloFiltro(3).Content = periodo;
            ListaBaseTela.ObterTituloFiltro(5).Content = cliente;
            ListaBaseTela.ObterTituloFiltro(7).Content = representante;
        }

        /// <summary>
        /// Verifica se Pode Exclui a nota e demais perguntas necessárias para fazer o cancelamento.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Solicita as exclusões na entidade e caso ela possua relacionamentos que impede a exclusão retorna uma string com a mensagem de alerta.
            string usada = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty string means no rule objected; otherwise the text is the rules' joined
            // messages, shown unchanged.
            if (usada != "")
            {
                MensagemAlerta.Exibe(usada, CorFundo.Warn);
                return;
            }

            // This check comes after the rules, so an order that other data still references
            // reports the rule messages first.
            dalvatec_pedido_venda_atacado pedidoVendaSelecionado = ((dalvatec_pedido_venda_atacado)ListaBaseTela.ItemSelecionado);

            if (pedidoVendaSelecionado.stat_pedido_venda == "E")
            {
                MensagemAlerta.Exibe("Opa ! Esse Pedido NÃO pode ser Excluído porque JÁ FOI EMBARCADO.", CorFundo.Warn);
                return;
            }

            // Any answer other than Yes cancels with nothing changed.
            if (MessageBox.Show("Confirma a exclusão do PEDIDO DE VENDA  Nº " + pedidoVendaSelecionado.nume_pedido_venda + " ?", "Confirmação", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            ((DalvatecEntidades)ListaBaseTela.Contexto).dalvatec_pedido_venda_atacado.DeleteObject((dalvatec_pedido_venda_atacado)ListaBaseTela.ItemSelecionado);

            // DeleteObject only marks the entity; the row is removed when SaveChanges runs, and
            // pedidoVendaSelecionado can still be read afterwards for the success message.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe("Ok. Pedido de Venda nº " + pedidoVendaSelecionado.nume_pedido_venda + " EXCLUÍDO com SUCESSO.");
        }

        private void imprimirPedidoButton_Click(object sender, EventArgs e)
        {
            dalvatec_pedido_venda_atacado pedidoSelecionado = (dalvatec_pedido_venda_atacado)ListaBaseTela.GridPesquisa.SelectedItem;

            if (pedidoSelecionado == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um Pedido de Venda para Imprimir.", CorFundo.Warn);
                return;
            }

            int codigoPedidoAtual = pedidoSelecionado.codi_pedido_venda_atacado;
            // Reloads the order by its code from this screen's context; First throws if no row
            // matches.
            var pedidoProva = Contexto.dalvatec_pedido_venda_atacado.First(p => p.codi_pedido_venda_atacado == codigoPedidoAtual);

            var relatorio = new RelatorioBase("Pedido de Venda", "", new Relatorios.EspelhoPedidoVenda()) { FonteDeDadosLocal = true };

            var col = new List<TicketPedidoVenda>
            {
                new TicketPedidoVenda(pedidoProva)
                
            };

            // The report gets a one-element list: table 0 takes the order ticket and table 1 that
            // ticket's item list, so the table order must match the report's layout.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(col);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(col[0].TicketPedidoVendaItemLista);

            new Report(relatorio);
        }

        private void ordemDeEmbarqueButton_Click(object sender, RoutedEventArgs e)
        {
            dalvatec_pedido_venda_atacado pedidoSelecionado = (dalvatec_pedido_venda_atacado)ListaBaseTela.GridPesquisa.SelectedItem;

            if (pedidoSelecionado == null)
            {
                MensagemAlerta.Exibe("Opa ! Selecione um Pedido de Venda para emitir a Ordem de Embarque.", CorFundo.Warn);
                return;
            }

            int codigoPedidoAtual = pedidoSelecionado.codi_pedido_venda_atacado;
            // Same lookup and data setup as printing the order; only the title and the report
            // class differ.
            var pedidoProva = Contexto.dalvatec_pedido_venda_atacado.First(p => p.codi_pedido_venda_atacado == codigoPedidoAtual);

            var relatorio = new RelatorioBase("Ordem de Embarque", "", new Relatorios.OrdemDeEmbarque()) { FonteDeDadosLocal = true };

            var col = new List<TicketPedidoVenda>
            {
                new TicketPedidoVenda(pedidoProva)
            };

            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(col);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(col[0].TicketPedidoVendaItemLista);

            new Report(relatorio);
        }

        /// <summary>
        /// Código utilizado para a pesquisa na tabela principal, porém pode ser utilizado para qualquer código de filtro na tela.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            //
            // Validação de pesquisa vazia.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            // Accents are stripped from both sides so that, for example, "Jose" finds "José".
            string textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            var itemLista = ((dalvatec_pedido_venda_atacado)o);
            // Example: order "123", client "José", representative "Ana" builds
            // "123_José_Ana_<date>_<STATUS>"; a null date adds an empty segment.
            string textoAnalisado = itemLista.nume_pedido_venda;
            textoAnalisado += "_" + ((dalvatec_pedido_venda_atacado)o).geral_relacionamento.nome_razao_social;
            textoAnalisado += "_" + ((dalvatec_pedido_venda_atacado)o).geral_vendedor_representante.nome_razao_social;
            textoAnalisado += "_" + (o as dalvatec_pedido_venda_atacado).data_pedido_venda.ToString();
            textoAnalisado += "_" + (new ConversorStatusPedidoVenda().Convert(((dalvatec_pedido_venda_atacado)o).stat_pedido_venda, null, null, null)).ToString().ToUpper();

            // Contains is ordinal and case-sensitive, and only the status part is uppercased, so
            // the typed text must match the case of the other fields.
            return textoAnalisado.RemoveAcentos().Contains(textoPesquisa);
        }
    }
}
