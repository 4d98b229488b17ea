/*
 * Lists product output entries in a WPF screen built on ListaBase, with its columns, search
 * fields, filter captions and composite filter window set up in the constructor. Colecao and
 * exibeFiltrosAtivos share the static current-filter values on SelecaoFiltroSaidaProduto: Colecao
 * resets them to a default period while Filtro is null, and exibeFiltrosAtivos shows them in the
 * caption slots. Choosing a filter in the composite window stores its predicate in Filtro, reloads
 * the list and refreshes the captions. Deleting an entry first passes each of its items to the
 * stock manager with a negated value, then deletes the record and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Data;
using System.Data.Objects;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using Ralritor.Utilitarios;

namespace Ralritor.Movimento.Estoque.SaidaProduto
{
    public class ListaSaidaProduto : UserControl, ILista
    {
        // Classe de envelopamento de métodos e propriedades para moldagem de janela de pesquisa (itens partem de tela de ListaWindow), 
        // para uso do componente List Base do Namespace titanium:

        private const string Titulo = "Saídas de Produtos"; //exibido no topo da tela.
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_Saidas_ProdutosTL; }
        }

        public RalritorEntidades Contexto;
        /// <summary>
        /// Static, so every instance shares it, and each run of the constructor overwrites it from
        /// the company parameter.
        /// </summary>
        public static bool UtilizaEstoqueDeposito;

        public ListaSaidaProduto()
        {
            UtilizaEstoqueDeposito = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ESTOQUE_DEPOSITO_SN) == "S";

            // Must exist before ListaBase is built below, because passing Colecao there runs its
            // getter, which queries this context.
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> listaColunas = new List<DataGridColumn>
                {
                    new ColunaTexto("Lançto Nº", new Binding("codi_saida"), 0.1, AlinhamentoColuna.Centro),
                    new ColunaTexto("Data", new Binding("data_saida") { StringFormat = "d" }, 0.1, AlinhamentoColuna.Esquerda ),
                    new ColunaTexto("Documento/Nf", new Binding("nume_documento_saida") { }, 0.10),
                    new ColunaTexto("Destinatário da Saída", new Binding("geral_relacionamento.nome_razao_social") { }, 0.30),
                    new ColunaTexto("Observação", new Binding("obse_saida_produto") { }, 0.20),
                    new ColunaTexto("Custo", new Binding("valo_custo_saida") { StringFormat = "c2" }, 0.1, AlinhamentoColuna.Direita ),
                    new ColunaTexto("Valor Total", new Binding("valo_total_saida") { StringFormat = "c2" }, 0.1, AlinhamentoColuna.Direita )
                };

            // The Origem column is added only when deposit stock is in use, the same flag that
            // makes the composite search open first.
            if (UtilizaEstoqueDeposito)
                listaColunas.Add(new ColunaTexto("Origem", new Binding("esto_balcao_deposito") { Converter = new ConversorEstoqueBalcaoDeposito() }, 0.1));


            // Reading Colecao here runs its getter while Filtro is still null, so the default
            // period is computed and stored in the static filter values that exibeFiltrosAtivos
            // reads at the end of this constructor.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheSaidaProduto),

                //Critérios complexos para vista inicial de pesquisa
                JanelaPesquisaComposta = new SelecaoFiltroSaidaProduto(Contexto),
                AbrePrimeiroJanelaPesquisaComposta = UtilizaEstoqueDeposito,
            };

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (s, ev) =>
            {
                // From here on Filtro is not null, so Colecao no longer resets the static filter
                // values and uses the ones the window left.
                this.Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista();
                exibeFiltrosAtivos();
            };

            // The order of these calls fixes the combo box indices 0 to 3 that AplicaPesquisa
            // switches on, and index 1 is the date selected below.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_saida");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_saida");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento_saida");
            ListaBaseTela.AdicionaParametroPesquisa("Destinatário", "geral_relacionamento.nome_razao_social");

            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 1; //data

            // Caption slots alternate label and value: 0, 2 and 4 are labels, and 1, 3 and 5 hold
            // period, recipient and output type, which exibeFiltrosAtivos writes by index, so any
            // change here must be matched there.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Destinatário", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, null);
            ListaBaseTela.AdicionaNovoTituloFiltro("Tipo de Saída:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);

            exibeFiltrosAtivos();
        }

        private void exibeFiltrosAtivos()
        {
            ListaBaseTela.ObterTituloFiltro(1).Content = ((DateTime)SelecaoFiltroSaidaProduto.DataInicialAtual).ToShortDateString();
            // When both dates are equal only one date is shown; otherwise the final date follows
            // after " a ".
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroSaidaProduto.DataInicialAtual == SelecaoFiltroSaidaProduto.DataFinalAtual ? "" : " a " + ((DateTime)SelecaoFiltroSaidaProduto.DataFinalAtual).ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = SelecaoFiltroSaidaProduto.DestinatarioAtual == 0 ? "TODOS" : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroSaidaProduto.DestinatarioAtual).nome_razao_social;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroSaidaProduto.DestinatarioAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            // Uses the same converter as the Origem column, so the caption and the column show the
            // same text for a code; "T", the value the default filter sets, is shown in gray.
            ListaBaseTela.ObterTituloFiltro(5).Content = new ConversorEstoqueBalcaoDeposito().Convert(SelecaoFiltroSaidaProduto.EstoqueBalcaoDepositoAtual, typeof(string), null, null);
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroSaidaProduto.EstoqueBalcaoDepositoAtual == "T" ? Brushes.DarkGray : Brushes.Green;
        }

        public ListaBase ListaBaseTela { get; private set; }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var itemSaida = (ralritor_saida_produto)ListaBaseTela.ItemSelecionado;

            if (MensagemAlerta.ConfirmaExclusao("a Saida nº " + itemSaida.codi_saida))
            {
                var dataMovimento = (DateTime)itemSaida.data_saida;
                var itensMovimento = itemSaida.ralritor_saida_produto_item;
                // The parameter disables checking, so checking runs for any value other than "S".
                bool checarIntegridadeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S";

                foreach (ralritor_saida_produto_item item in itensMovimento)
                {
                    var qtdeFaturar = item.qtde_produto;
                    // When the item was issued in the packaging unit, quantity is turned into base
                    // units: 3 packages of 12 units each give 36.
                    if (item.codi_unidade_medida_saida == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeFaturar = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;

                    // The cost is rounded to two decimals, for example 2.345 per unit times 36
                    // gives 84.42, and is passed to AtualizaEstoque negated.
                    var valorMovimento = Math.Round(item.cust_unitario * qtdeFaturar, 2);

                    if (checarIntegridadeEstoque) GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(item.ralritor_produto, item.codi_combinacao_grade ?? 0, itemSaida.codi_empresa.Value);
                    // Stock is kept under company 0 unless stock is separated by company, and the
                    // entry's balcony or deposit origin is passed along.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(item.ralritor_produto, item.codi_combinacao_grade ?? 0, dataMovimento, qtdeFaturar, -valorMovimento, "SAIDA", Login.SeparaEstoquePorEmpresa ? itemSaida.codi_empresa.Value : (short)0, balcaoOuDeposito: itemSaida.esto_balcao_deposito);
                }

                (ListaBaseTela.Contexto as RalritorEntidades).ralritor_saida_produto.DeleteObject((ralritor_saida_produto)ListaBaseTela.ItemSelecionado);
                // All stock calls above run before the record is deleted and saved through
                // ListaBaseTela's context.
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Lançamento de Saida excluído com sucesso");
            }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                IOrderedQueryable<ralritor_saida_produto> lista; 

                // Default period: first day of the current month up to today.
                if (Filtro == null) // Carrega registros do Periodo corrente
                { 
	               // Determina período inicial mês corrente para definir filtro inicial
                    DateTime dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
	                DateTime dataFinal = DateTime.Today;

                    // The company condition is skipped when stock is not separated by company, so
                    // any record counts.
                    if (Contexto.ralritor_saida_produto.Any(p => !Login.SeparaEstoquePorEmpresa ||  p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)) // Registros devem ser destinados para empresa atual
                    {

	                    if (!Contexto.ralritor_saida_produto.Any(p => (p.data_saida >= dataInicial) && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)))  //Nao há registros  entre o periodo inicial ou final
	                    {
                            // With no entries since the first of the month, the start moves to the
                            // latest entry date; for example, if the latest entry is on day 5 of
                            // an earlier month, the range starts there.
                            dataInicial = Contexto.ralritor_saida_produto.Where(p => (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).Max(p => p.data_saida).Value;
	                    }
                    
                    }

                    // The end is the latest date from the start onward, or today when nothing is
                    // found.
                    dataFinal = Contexto.ralritor_saida_produto.Where(p => (p.data_saida >= dataInicial) && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).Max(p => p.data_saida) ?? DateTime.Today;

                    SelecaoFiltroSaidaProduto.DataInicialAtual = dataInicial;
                    // The end is capped at today, and type "T" and recipient 0 select all.
                    SelecaoFiltroSaidaProduto.DataFinalAtual = dataFinal < DateTime.Today ? dataFinal : DateTime.Today;
                    SelecaoFiltroSaidaProduto.EstoqueBalcaoDepositoAtual = "T";
                    SelecaoFiltroSaidaProduto.DestinatarioAtual = 0;
                }

                // Newest date first; entries on the same date are ordered by descending code.
                lista = Contexto.ralritor_saida_produto.Where(p => (p.data_saida >= SelecaoFiltroSaidaProduto.DataInicialAtual) && (p.data_saida <= SelecaoFiltroSaidaProduto.DataFinalAtual) && (!Login.SeparaEstoquePorEmpresa || p.codi_empresa == Login.EmpresaRegistrada.codi_empresa)).OrderByDescending(p => p.data_saida).ThenByDescending(p => p.codi_saida);

                // Filtro is a Func, so Where here is the in-memory LINQ to Objects overload: the
                // date and company query runs in the database and the predicate is applied to its
                // rows.
                return Filtro == null ? lista.ToList() : lista.Where(Filtro);
            }
        }
        // Filtro que pode ser aplicado
        public Func<Object, bool> Filtro
        {
            get;
            set;
        }

        /// <summary>
        /// Returns true for every item when the search box is empty; otherwise it builds a text per
        /// item, always starting with the entry code, and tests whether it contains the search
        /// text.
        /// </summary>
        public bool AplicaPesquisa(Object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
            {
                return true;
            }
            else
            {
                string textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();

                string itemLista = (o as ralritor_saida_produto).codi_saida.ToString();
                int codi_saida;

                switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
                {
                    case 0:
                        // A search that is not a number parses to 0, as does "0" itself, and then
                        // the name, document and date are added to the text.
                        Int32.TryParse(textoPesquisa, out codi_saida);

                        // Any other number matches on the code alone, so "25" also finds entry
                        // 125.
                        if (codi_saida == 0)
                        {
                            itemLista = (o as ralritor_saida_produto).geral_relacionamento.nome_razao_social; // Nome do Destinatario
                            itemLista += "_" + ((ralritor_saida_produto)o).nume_documento_saida; // Nº Doc
                            itemLista += "_" + (o as ralritor_saida_produto).data_saida.ToString(); // Data de Saída
                        }
                        break;
                    case 1:
                        // The date text includes the time, and because the code leads the string,
                        // digits typed here can also match the code.
                        itemLista += "_" + (o as ralritor_saida_produto).data_saida.ToString(); // Data de Saída
                        break;
                    case 2:
                        // Document search likewise keeps the code at the front, joined by "_".
                        itemLista += "_" + (o as ralritor_saida_produto).nume_documento_saida;
                        break;
                    case 3:
                        // Recipient search reads the related record's name, so every entry must
                        // have a related geral_relacionamento.
                        itemLista += "_" + (o as ralritor_saida_produto).geral_relacionamento.nome_razao_social; // Nome do Destinatario
                        break;
                    default:
                        break;
                }

                // Both sides have their accents removed, and the text is upper-cased as the search
                // box is, so a search matches regardless of accents and case.
                return itemLista.RemoveAcentos().ToUpper().Contains(textoPesquisa);
            }
        }

    }
}
