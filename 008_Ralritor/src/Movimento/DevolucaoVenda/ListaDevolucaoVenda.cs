/*
 * Lists the logged-in company's sales returns and exchanges in a search grid, and lets the user
 * cancel a selected return, which reverses its stock movements. Colecao reads the period and
 * client from static properties of SelecaoFiltroDevolucaoVenda. While no filter has been
 * confirmed, Colecao first seeds those properties with a default period. The constructor builds
 * the columns and wires the filter dialog to refresh the list and redraw the header, which
 * exibeFiltrosAtivos fills from the same static properties. It also paints cancelled rows and
 * routes the grid's delete action to ListaBaseCancelaSelecionado.
 */
using Cash;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Titanium;
using Titanium.Controles;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Movimento.Estoque;
using Titanium.Utilitarios;
using System.Windows;

namespace Ralritor.Movimento.DevolucaoVenda
{
    public class ListaDevolucaoVenda : UserControl, ILista
    {
        private const string Titulo = "Devoluções de Vendas e Trocas de Mercadorias";
        public RalritorEntidades Contexto;
        private Titanium.Controles.ListaBase listaBaseTela;
        private Func<object, bool> filtro;
        private static ralritor_devolucao_venda devolucaoVendaAtual;

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_DevolucaoVendaTL;

        public ListaBase ListaBaseTela { get => listaBaseTela; private set => listaBaseTela = value; }

        public IEnumerable<object> Colecao
        {
            get
            {
                DateTime criaDataFinalAtual;

                // A null Filtro means the filter dialog has not been confirmed yet, so a default
                // period is computed: from the first day of the current month up to today.
                if (Filtro == null)
                {
                    var criaDataInicialAtual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    criaDataFinalAtual = DateTime.Today;
                    // jj is true when the company has at least one return, and only then is the
                    // default period moved toward existing data.
                    bool jj = Contexto.ralritor_devolucao_venda.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
                    if (jj)
                    {
                        // If the company has no return since the first of the month, the start
                        // moves back to its latest return date, so the first screen is not empty.
                        // For example, with only a return from last month, the range starts on
                        // that day.
                        if (!Contexto.ralritor_devolucao_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Any(p => p.data_devolucao >= criaDataInicialAtual))
                        {
                            criaDataInicialAtual = Contexto.ralritor_devolucao_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_devolucao).Value;
                        }
                        // The end becomes the latest return date, or today when that maximum is
                        // null.
                        criaDataFinalAtual = Contexto.ralritor_devolucao_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_devolucao) ?? DateTime.Today;
                    }
                    SelecaoFiltroDevolucaoVenda.DataInicialAtual = criaDataInicialAtual;
                    // The end is never earlier than today, so the default range always reaches the
                    // current date.
                    SelecaoFiltroDevolucaoVenda.DataFinalAtual = criaDataFinalAtual >= DateTime.Today ? criaDataFinalAtual : DateTime.Today;
                }
                // A ClienteAtual of 0 means every client. Both date bounds are inclusive, and the
                // newest return number comes first. ToList runs the query at once, so each read of
                // Colecao returns a fresh snapshot.
                var select = Contexto.ralritor_devolucao_venda
                    .Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                    && (SelecaoFiltroDevolucaoVenda.ClienteAtual == 0 || p.ralritor_venda.codi_relacionamento_cliente == SelecaoFiltroDevolucaoVenda.ClienteAtual)
                    && p.data_devolucao >= SelecaoFiltroDevolucaoVenda.DataInicialAtual
                    && p.data_devolucao <= SelecaoFiltroDevolucaoVenda.DataFinalAtual)
                    .OrderByDescending(p => p.codi_devolucao_venda).ToList<object>();
                return select;
            }
        }

        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public static ralritor_devolucao_venda DevolucaoVendaAtual { get => devolucaoVendaAtual; set => devolucaoVendaAtual = value; }

        public ListaDevolucaoVenda()
        {
            //cria o contexto de acesso aos dados
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            //cria a coleção de colunas a serem exibidas no grid de pesquisa
            var _Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("Devol.Nº", new Binding("codi_devolucao_venda"), 0.12, AlinhamentoColuna.Centro),
                new ColunaTexto("Venda Nº", new Binding("ralritor_venda.nume_venda_empresa"), 0.12, AlinhamentoColuna.Centro),
                new ColunaTexto("Cliente", new Binding("nome_consumidor"), 0.9, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Consumidor da Devolução", new Binding("nome_consumidor_devolucao"), 0.8, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Data", new Binding("data_devolucao"){ StringFormat = "{0:d}"}, 0.23, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Hora", new Binding("hora_devolucao"){ StringFormat = "{0:T}"}, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Saldo da Devolução", new Binding("valo_saldo_devolucao_troca"){ StringFormat = "c2"}, 0.3, AlinhamentoColuna.Centro),
                new ColunaTexto("Situação", new Binding("situ_devolucao"){ Converter = new ConversorSituacaoVenda()}, 0.3, AlinhamentoColuna.Centro),
            };

            //cria a classe com a lista base, para exibição em modo lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, _Colunas)
            {
                TipoTelaDetalhe = typeof(DetalheDevolucaoVenda),
                JanelaPesquisaComposta = new SelecaoFiltroDevolucaoVenda()
            };

            // Storing the dialog's Filtro makes later Colecao reads skip the default-period
            // seeding and use the dates the user chose. The list is then reloaded and the header
            // labels redrawn.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, args) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };

            // The delete button is relabelled because its event is routed to cancellation, not
            // deletion.
            ListaBaseTela.excluirButton.Titulo = "Cancelar";

            //preenche a lista com as grandezas pelas quais o usuário pode pesquisar
            ListaBaseTela.AdicionaParametroPesquisa("Nº Devolução", "codi_devolucao_venda");
            // Each parameter pairs a visible caption with the property name it searches.
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "nome_consumidor");

            //prepara as colunas que vão exibir os filtros ativos no cabeçalho
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            // Header labels are added in pairs, a caption followed by a coloured value label.
            // exibeFiltrosAtivos writes the values by index 1, 3, 5 and 7, so this order of eight
            // additions must stay in step with it.
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Consumidor:", null);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Devolvido Por:", null);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            // ajusta a cor de fundo da linha da devolução cancelada
            ListaBaseTela.GridPesquisa.LoadingRow += delegate (object o, DataGridRowEventArgs args)
            {
                // Without row arguments there is no row to colour, so the handler stops.
                if (args == null)
                    return;
                var registro = args.Row.DataContext as ralritor_devolucao_venda;
                // "C" is the cancelled status, the same value cancellation writes. Cancelled rows
                // get red and white.
                if (registro != null && registro.situ_devolucao == "C")
                {
                    args.Row.Background = Brushes.Red;
                    args.Row.Foreground = Brushes.White;
                }
                else
                {
                    // Both branches set colours explicitly, so a row reused for another record
                    // does not keep the red background.
                    args.Row.Background = Brushes.White;
                    args.Row.Foreground = Brushes.Black;
                }
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseCancelaSelecionado;

            AddChild(ListaBaseTela);

            // Colecao already ran when it was passed to ListaBase, so the default period exists
            // when the header is first filled.
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Returns with status "L", "C" or "F" are refused with a message. Any other status is
        /// cancelled after the user confirms.
        /// </summary>
        private void ListaBaseCancelaSelecionado(object sender, EventArgs e)
        {
            // With nothing selected, SelectedItem is null and the cast yields null, which the next
            // check handles.
            var devolucao = (ralritor_devolucao_venda)ListaBaseTela.GridPesquisa.SelectedItem;
            if (devolucao == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a DEVOLUÇÂO de VENDA/PRODUTO que deseja CANCELAR.", CorFundo.Laranja);
                ListaBaseTela.TextoPesquisaTextBox.Focus();
                return;
            }
            if (devolucao.situ_devolucao == "L")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta DEVOLUÇÂO já foi LIQUIDADA.\nPara CANCELAR a mesma você deve primeiro CANCELAR a VENDA/PARCELA em que estaDEVOLUÇÃO foi utilizada.", CorFundo.Vermelho);
                return;
            }
            if (devolucao.situ_devolucao == "C")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", DEVOLUÇÂO Já CANCELADA", CorFundo.Vermelho);
                return;
            }
            if (devolucao.situ_devolucao == "F")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", DEVOLUÇÂO Já FINALIZADA.\nÉ necessário REVERTER a devolução antes de Cancelá-la.", CorFundo.Vermelho);
                return;
            }
            if (MensagemAlerta.Pergunta("Confirma o CANCELAMENTO da DEVOLUÇÂO SELECIONADA?") == Titanium.Controles.BotaoSelecao.Nao)
                return;
            // ToList takes a snapshot of the items before the loop starts changing stock.
            foreach (var iterator in devolucao.ralritor_devolucao_venda_item.ToList())
            {
                short? un_med = iterator.codi_unidade_medida;
                var qtde_deve = iterator.qtde_devolucao_produto;
                // An item returned in the product's packaging unit is converted to base units. For
                // example, 2 packages of 12 become 24 units.
                if (un_med == iterator.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    qtde_deve = iterator.qtde_devolucao_produto * iterator.ralritor_produto.qtde_unidade_embalagem;
                }
                // The negated quantity reverses the stock entry of the return. A missing grade
                // combination becomes 0. The company is 0 when stock is not separated per company.
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                    iterator.ralritor_produto,
                    iterator.codi_combinacao_grade ?? 0,
                    devolucao.data_devolucao.Value,
                    -qtde_deve,
                    iterator.valo_total,
                    "DEVOLUCAO",
                    (Login.SeparaEstoquePorEmpresa ? devolucao.codi_empresa : 0).Value,
                    false,
                    "B");
            }
            // The status changes only after every item's stock update has run. If one of those
            // calls throws, the return keeps its old status.
            devolucao.situ_devolucao = "C";
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", DEVOLUÇÃO CANCELADA com Sucesso.", CorFundo.Azul);
            // F5 is simulated only after saving, so whatever F5 triggers sees the cancelled status
            // already stored.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
        }

        private void exibeFiltrosAtivos()
        {
            // The period shows one date when start and end are equal, and otherwise "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroDevolucaoVenda.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content = ListaBaseTela.ObterTituloFiltro(1).Content + (SelecaoFiltroDevolucaoVenda.DataInicialAtual == SelecaoFiltroDevolucaoVenda.DataFinalAtual ? "" : " a " + SelecaoFiltroDevolucaoVenda.DataFinalAtual.ToShortDateString());
            if (SelecaoFiltroDevolucaoVenda.ClienteAtual == 0)
                ListaBaseTela.ObterTituloFiltro(3).Content = "TODOS";
            else
                ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroDevolucaoVenda.ClienteAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroDevolucaoVenda.ClienteAtual == 0 ? Brushes.DarkGray : Brushes.Green);
            ListaBaseTela.ObterTituloFiltro(5).Content = string.IsNullOrEmpty(SelecaoFiltroDevolucaoVenda.ConsumidorAtual) ? "TODOS" : Contexto.ralritor_devolucao_venda.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.nome_consumidor == SelecaoFiltroDevolucaoVenda.ConsumidorAtual).nome_consumidor;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (string.IsNullOrEmpty(SelecaoFiltroDevolucaoVenda.ConsumidorAtual) ? Brushes.DarkGray : Brushes.Green);
            // Same lookup for the "returned by" name, matched against nome_consumidor_devolucao.
            ListaBaseTela.ObterTituloFiltro(7).Content = string.IsNullOrEmpty(SelecaoFiltroDevolucaoVenda.DevolvidoPorAtual) ? "TODOS" : Contexto.ralritor_devolucao_venda.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.nome_consumidor_devolucao == SelecaoFiltroDevolucaoVenda.DevolvidoPorAtual).nome_consumidor_devolucao;
            ListaBaseTela.ObterTituloFiltro(7).Foreground = (string.IsNullOrEmpty(SelecaoFiltroDevolucaoVenda.DevolvidoPorAtual) ? Brushes.DarkGray : Brushes.Green);
        }

        /// <summary>
        /// Matches the free-text search against a string built from the return number and consumer
        /// name. A blank search matches every record.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            //trata o filtro
            string conversaoTextoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            //cria informacao a ser comparada
            string informacaoObjeto = (o as ralritor_devolucao_venda).codi_devolucao_venda.ToString();
            // For example, return 15 for consumer "José" gives "15_José", which becomes "15_JOSE"
            // before the comparison. The search text only has its accents removed and is not
            // upper-cased.
            informacaoObjeto += "_" + (o as ralritor_devolucao_venda).nome_consumidor;

            //faz a comparacao e retorna o objeto
            return string.IsNullOrWhiteSpace(conversaoTextoPesquisa) || informacaoObjeto.RemoveAcentos().ToUpper().Contains(conversaoTextoPesquisa);
        }
    }
}
