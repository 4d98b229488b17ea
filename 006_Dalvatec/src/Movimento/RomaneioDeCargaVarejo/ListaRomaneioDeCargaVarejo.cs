/*
 * Shows a company's retail load manifests in a reusable list screen, with filtering, deletion and
 * printing. The constructor opens one entity context and builds the grid columns. It then passes
 * that context and the result of Colecao to a ListaBase and wires the search dialog, the print
 * button and the delete event. Colecao and exibeFiltrosAtivos both read the date, yard and client
 * values held on SelecaoFiltroRomaneioDeCargaVarejo. Until the dialog first succeeds and sets
 * Filtro, Colecao recomputes the default date range on every read. AplicaPesquisa decides whether
 * one row matches the typed search text.
 */
namespace Dalvatec.Movimento.RomaneioDeCargaVarejo
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Dalvatec.Movimento.RomaneioDeCargaVarejo.Relatorios;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media;
    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;

    public class ListaRomaneioDeCargaVarejo : UserControl, ILista
    {
        // Colocar aqui o titulo da lista
        private const string Titulo = "Romaneio de Carga - Varejo";

        public Enum PermissaoTela
        {
            // Colocar aqui a permissao que dá ou nega o acesso a essa tela
            get { return Dalvatec.Permissoes.Dalvatec_Movimento_Romaneio_Carga_VarejoTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Shared by the list, the delete handler (through ListaBaseTela.Contexto) and the print
        /// handler, so entities read here can be deleted and reloaded within the same context.
        /// </summary>
        public DalvatecEntidades Contexto;

        public IEnumerable<object> Colecao
        {
            get
            {
                IOrderedQueryable<dalvatec_romaneio_carga_varejo> consulta;
                // With no filter chosen yet, the period defaults to the current month. If the
                // company has no manifest dated on or after the 1st, the start moves back to its
                // newest manifest date. For example, if today is the 15th and the newest manifest
                // is from the 20th of last month, the range runs from that day to today.
                if (Filtro == null)
                {
                    var dataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    var dataFinal = DateTime.Today;
                    if (!Contexto.dalvatec_romaneio_carga_varejo.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.data_romaneio_carga_varejo >= dataInicial))
                    {
                        var dataMax = Contexto.dalvatec_romaneio_carga_varejo.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p => p.data_romaneio_carga_varejo);
                        if (dataMax != null)
                            dataInicial = (DateTime)dataMax;
                    }

                    dataFinal = Contexto.dalvatec_romaneio_carga_varejo.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(p =>p.data_romaneio_carga_varejo) ?? DateTime.Today; 
                    SelecaoFiltroRomaneioDeCargaVarejo.DataInicialAtual = dataInicial;
                    SelecaoFiltroRomaneioDeCargaVarejo.DataFinalAtual = dataFinal < DateTime.Today ? DateTime.Today : dataFinal;
                };

                // Consulta para obter a coleção que será exibida
                consulta = (from p
                                in Contexto.dalvatec_romaneio_carga_varejo
                            where p.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                                && p.data_romaneio_carga_varejo >= SelecaoFiltroRomaneioDeCargaVarejo.DataInicialAtual
                                && p.data_romaneio_carga_varejo <= SelecaoFiltroRomaneioDeCargaVarejo.DataFinalAtual
                            orderby p.data_romaneio_carga_varejo descending, p.codi_romaneio_carga_varejo descending
                            select p);

                // Without a filter the query runs at once and is materialised into a list. With
                // one, the Func forces in-memory filtering, and the database query runs only when
                // the returned sequence is enumerated.
                if (Filtro == null)
                    return consulta.ToList();
                else
                    return consulta.Where(Filtro);
            }
        }

        /// <summary>
        /// Stays null until the search dialog succeeds. While null, each read of Colecao resets the
        /// date range to the default.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }

        public ListaRomaneioDeCargaVarejo()
        {
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
           
                      
            // Aqui é um exemplo de como instanciar as colunas da lista de registros.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("NºRomaneio", new Binding("nume_romaneio_carga_varejo"), 0.07, AlinhamentoColuna.Direita),
                new ColunaTexto("Data Romaneio", new Binding("data_romaneio_carga_varejo") { StringFormat = "{0:d}" }, 0.1),
                new ColunaTexto("NºPedido", new Binding("ralritor_venda.nume_pedido_venda"), 0.07),
                new ColunaTexto("Cliente", new Binding("ralritor_venda.geral_relacionamento.nome_razao_social"), 0.2),                
                new ColunaTexto("Transportador", new Binding("geral_transportador.nome_transportador"), 0.18),
                new ColunaTexto("Qtde Peças", new Binding("qtde_pecas_total"), 0.12, AlinhamentoColuna.Direita),
                new ColunaTexto("m³", new Binding("metr_cubico_total") { StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.Direita)
            };

            // Aqui está sendo instanciado um objeto 'ListaBase' que abstrai a lógica de exibição da lista,
            // apenas alimentando a instância com os valores necessários
            var listaBase = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                // Esse atributo seta a classe com os campos de cadastro dessa lista.
                // A classe setada precisa ter um construtor sem parametros para que a tela se auto instancie nos cadastros
                TipoTelaDetalhe = typeof(DetalheRomaneioDeCargaVarejo),

                // Aqui instancio a seleção composta a ser utlizada
                JanelaPesquisaComposta = new SelecaoFiltroRomaneioDeCargaVarejo()
            };

            this.ListaBaseTela = listaBase;
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (e, o) =>
            {
                // The filter is stored before the labels and the list are refreshed, so later
                // reads of Colecao apply it instead of resetting the dates.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                this.exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista();
                atualizaTotaisFiltro();
            };


            // Aqui defino o texto a ser usado quando o combobox for indexado no primeiro índice
            ListaBaseTela.AdicionaParametroPesquisa("NºRomaneio",               "nume_romaneio_carga_varejo");
            ListaBaseTela.AdicionaParametroPesquisa("Data",                     "data_romaneio_carga_varejo");
            ListaBaseTela.AdicionaParametroPesquisa("PatioEstoque",             "dalvatec_serraria_producao.nome_serraria_producao");
            ListaBaseTela.AdicionaParametroPesquisa("Cliente", "dalvatec_turno_producao.nome_turno_producao");           
          
            // The titles are added in label/value pairs. The empty entries at positions 1, 3 and 5
            // are the ones exibeFiltrosAtivos fills with the period, the yard and the client.
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:",                                              null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",                                                      null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("PatioEstoque:",                                         null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",                                                      null, Brushes.Green);           
            ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:",                                              null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("",                                                      null, Brushes.Green);
                       
            ListaBaseTela.AdicionaNovoBotaoOperacao("Imprimir Romaneio", "Ctrl R", imprimirRomaneioButton_Click, ListaBase.AlinhamentoBotao.Direita);
            // aqui instancio um evento genérico chamado de 'ExcluiSelecionado' que excluirá o item caso este não tenha sido referenciado nas regras de exclusão
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            this.AddChild(ListaBaseTela);
            
            // Fills the filter labels once at start-up. Afterwards they are refreshed only when
            // the search dialog succeeds.
            exibeFiltrosAtivos();
        }
        
        private void exibeFiltrosAtivos()
        {
            var patioResidencia = "";
            // A value of 0 means no yard is filtered. Any other value looks up the yard name with
            // First, which throws if no yard has that code.
            if (SelecaoFiltroRomaneioDeCargaVarejo.PatioEstoqueAtual == 0)
                patioResidencia = "TODAS";
            else patioResidencia = (from p in Contexto.dalvatec_patio_estoque_madeira_serrada where p.codi_patio_estoque_madeira_serrada == SelecaoFiltroRomaneioDeCargaVarejo.PatioEstoqueAtual  select p.nome_patio_estoque_madeira_serrada).First();

            var cliente = "";
            if (SelecaoFiltroRomaneioDeCargaVarejo.ClienteAtual == 0)
                cliente = "TODOS";
            else cliente = (from p in Contexto.geral_relacionamento where p.codi_relacionamento == SelecaoFiltroRomaneioDeCargaVarejo.ClienteAtual select p.nome_razao_social).First();

            // The period shows a single date when start and end are equal; otherwise it shows
            // "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroRomaneioDeCargaVarejo.DataInicialAtual.ToShortDateString() + 
            (SelecaoFiltroRomaneioDeCargaVarejo.DataInicialAtual == SelecaoFiltroRomaneioDeCargaVarejo.DataFinalAtual ? "" : " a " + SelecaoFiltroRomaneioDeCargaVarejo.DataFinalAtual.ToShortDateString());
            
            ListaBaseTela.ObterTituloFiltro(3).Content = patioResidencia;
            ListaBaseTela.ObterTituloFiltro(3).Foreground = (SelecaoFiltroRomaneioDeCargaVarejo.PatioEstoqueAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
           
            ListaBaseTela.ObterTituloFiltro(5).Content = cliente;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = (SelecaoFiltroRomaneioDeCargaVarejo.ClienteAtual == 0 ? System.Windows.Media.Brushes.DarkGray : System.Windows.Media.Brushes.Green);
        }

        public void atualizaTotaisFiltro()
        {
        }

        /// <summary>
        /// Executa quando o usuário confirma a exclusão de um registro
        /// </summary>
        /// <param name="sender">ListaBase</param>
        /// <param name="e">Item Selecionado</param>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Assumes the selected grid item is a retail load manifest. The same object is later
            // passed to Refresh if saving fails.
            var itemAExcluir = (dalvatec_romaneio_carga_varejo)ListaBaseTela.ItemSelecionado;
            // The confirmation shows the internal manifest code, not the manifest number displayed
            // in the grid.
            if (MessageBox.Show("Confirma a exclusão da Romaneio de Madeira Serrada Nº " + itemAExcluir.codi_romaneio_carga_varejo + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ((DalvatecEntidades)ListaBaseTela.Contexto).dalvatec_romaneio_carga_varejo.DeleteObject((dalvatec_romaneio_carga_varejo)ListaBaseTela.ItemSelecionado);
                try
                {
                    // If saving fails the object is read back from the database, so a later
                    // SaveChanges on the same context does not retry the delete.
                    ListaBaseTela.Contexto.SaveChanges();
                    atualizaTotaisFiltro();
                    MensagemAlerta.Exibe("Ok. Romaneio de Carga excluído com sucesso", CorFundo.Vermelha);
                }
                catch (Exception ex)
                {
                    ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, itemAExcluir);
                    ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Romaneio de Carga.", null, ex, false);
                }
            }
        }
        
      private void imprimirRomaneioButton_Click(object sender, EventArgs e)
        {
            // Reads the grid selection directly, so nothing prints until a row is chosen.
            var selecionado = (dalvatec_romaneio_carga_varejo)ListaBaseTela.GridPesquisa.SelectedItem;
            if (selecionado == null)
                MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.", CorFundo.Amarela);
            else
            {
                var codigoRomaneioAtual = selecionado.codi_romaneio_carga_varejo;
                // Reloads the manifest through the shared context by its code. First throws if
                // that code no longer exists.
                var romaneioAtual = Contexto.dalvatec_romaneio_carga_varejo.First(p => p.codi_romaneio_carga_varejo == codigoRomaneioAtual);

                var romaneio = new RelatorioBase("Romaneio de Carga - ", string.Empty, new RomaneioDeCargaVarejoEspelho())
                {
                    FonteDeDadosLocal = true
                };

                // The report's first table takes a collection, so the single mirror object is
                // wrapped in a one-element list. The second table receives that object's item
                // list.
                var romaneioEFiltro = new List<EspelhoRomaneioDeCargaVarejo>
                { new EspelhoRomaneioDeCargaVarejo(Contexto, romaneioAtual) };

                romaneio.ClasseRelatorio.Database.Tables[0].SetDataSource(romaneioEFiltro);
                romaneio.ClasseRelatorio.Database.Tables[1].SetDataSource(romaneioEFiltro[0].EspelhoRomaneioDeCargaVarejoItemLista);
                // The Report instance is not kept; only its constructor's effect is used.
                new Report(romaneio);
            }
        }
        
        public bool AplicaPesquisa(object o)
        {
            // An empty or whitespace search text matches every row.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var pesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            // The searchable text always holds the yard name (twice), the manifest date and the
            // client name. The null-conditional chain adds nothing when there is no sale or
            // client.
            var objetoASerPesquisado = o as dalvatec_romaneio_carga_varejo;
            var texto = objetoASerPesquisado.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;

            texto += objetoASerPesquisado.data_romaneio_carga_varejo.ToString();
            texto += objetoASerPesquisado.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            texto += objetoASerPesquisado.ralritor_venda?.geral_relacionamento?.nome_razao_social;

            // The selected search parameter adjusts the text. Index 0 adds the manifest number,
            // and index 2 replaces everything with the yard name alone. For example, with index 2,
            // searching "Nor" matches yard "Norte" even if the client name lacks it.
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {

                case 0:
                     texto += objetoASerPesquisado.nume_romaneio_carga_varejo;
                    break;
                case 1:
                    break;
                case 2:
                    texto = objetoASerPesquisado.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
                    break;
                case 3:
                    texto += objetoASerPesquisado.ralritor_venda?.geral_relacionamento?.nome_razao_social;
                    break;
                    
                default:
                    break;
            }

            // Accents are stripped from both sides before Contains, an ordinal case-sensitive
            // comparison.
            return texto.RemoveAcentos().Contains(pesquisa);
        }
    }
}
