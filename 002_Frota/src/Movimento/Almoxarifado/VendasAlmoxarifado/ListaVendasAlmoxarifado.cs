/*
 * Shows frota_venda_almoxarifado records in a ListaBase grid, filtered by a predicate taken from
 * the composite search window and sorted by descending code. The constructor sets up columns,
 * search parameters, six filter-title slots and the delete handler. When the search window
 * succeeds, its filter is copied into Filtro, the list is refreshed and the active-filter labels
 * are filled in. Deleting a sale first calls the stock manager once per item, then removes the
 * sale and saves. AplicaPesquisa matches the search text against fields picked by the parameter
 * combo box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;
using System;
using Frota.Movimento.Almoxarifado.VendasAlmoxarifado.Relatorios;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    public class ListaVendasAlmoxarifado : UserControl, ILista
    {
        private const string Titulo = "Vendas Eventuais do Almoxarifado";
        /// <summary>
        /// Static and reassigned by every constructor call; exibeFiltrosAtivos reads names through
        /// it.
        /// </summary>
        public static FrotaEntidades Contexto;
        
        #region Interface ILista e Propriedades

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Movimento_Venda_AlmoxarifadoTL;
            }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // With no filter chosen yet the collection is empty, so no rows appear until the
                // search window reports success.
                if (Filtro == null) return new List<frota_venda_almoxarifado>();
                // AsEnumerable makes the where and orderby run in memory, because Filtro is a
                // delegate. The query is deferred, so rows are read only when the caller
                // enumerates it.
                var q = from p in (ListaBaseTela.Contexto as FrotaEntidades).frota_venda_almoxarifado.AsEnumerable()
                    where Filtro(p)
                    orderby p.codi_venda_almoxarifado descending
                    select p;
                return q;
            }
        }

        public Func<object, bool> Filtro { get; set; }

        #endregion

        #region Construtor

        public ListaVendasAlmoxarifado()
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto Nº", new Binding("codi_venda_almoxarifado"), 0.1, AlinhamentoColuna.CENTRO),
                new ColunaTexto("Data", new Binding("data_venda_almoxarifado") { StringFormat = "d" }, 0.1, AlinhamentoColuna.ESQUERDA), 
                new ColunaTexto("Documento/Nf", new Binding("nume_documento"), 0.1, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Cliente/Destinatário", new Binding("geral_relacionamento.nome_razao_social"), 0.25, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("valor total", new Binding("valo_venda_almoxarifado") { StringFormat = "c2" }, 0.1, AlinhamentoColuna.DIREITA),
                new ColunaTexto("observação", new Binding("obse_venda_almoxarifado"), 0.2, AlinhamentoColuna.DIREITA)
            };
            // Filtro is still null here, so the Colecao passed in is an empty list.
            ListaBaseTela = new ListaBase(Titulo, Contexto,Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof (RelatorioWindow),
                TipoTelaDetalhe = typeof (DetalheVendasAlmoxarifado),
                JanelaPesquisaComposta = new SelecaoFiltroVendasAlmoxarifado(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            // Filtro is set before AtualizaLista so the refresh uses the new predicate. The labels
            // are updated afterwards.
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (s, e) => {
                                                                       Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                                                                       ListaBaseTela.AtualizaLista(false);
                                                                       exibeFiltrosAtivos();
                                                                   };
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_venda_almoxarifado", null);
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_venda_almoxarifado", null);
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento", null);
            ListaBaseTela.AdicionaParametroPesquisa("Destinação", "frota_destinacao_outra_saida.nome_razao_social", null);
  

            //Configura títulos do Filtro Ativos
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            // exibeFiltrosAtivos writes into slots 1, 3 and 5, the blank entries that follow each
            // caption, so these six calls must keep their order.
            ListaBaseTela.AdicionaNovoTituloFiltro("", null , Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:", null , Brushes.Gray);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("Comprador:", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("" , null, null);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            // Shows a single date when start equals end, otherwise "start a end".
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroVendasAlmoxarifado.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroVendasAlmoxarifado.DataInicialAtual == SelecaoFiltroVendasAlmoxarifado.DataFinalAtual
                                                               ? ""
                                                               : " a " + SelecaoFiltroVendasAlmoxarifado.DataFinalAtual.ToShortDateString());

            // Looks up the warehouse name by the code the search window last selected.
            ListaBaseTela.ObterTituloFiltro(3).Content = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual).nome_almoxarifado;
            
            ListaBaseTela.ObterTituloFiltro(5).Content = (SelecaoFiltroVendasAlmoxarifado.CompradorAtual == 0? "TODOS"
                                                                    : Contexto.geral_relacionamento.First(p => p.codi_relacionamento == SelecaoFiltroVendasAlmoxarifado.CompradorAtual).nome_razao_social);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var vndAlmoxarifado = ListaBaseTela.ItemSelecionado as frota_venda_almoxarifado;

            if (!MensagemAlerta.ConfirmaExclusao("a Venda nº " + vndAlmoxarifado.codi_venda_almoxarifado)) return;

            // Each item's warehouse, part (cast to short), sale date, quantity and total cost go
            // to AtualizaEstoque with "OUTRASAIDA" before the sale is deleted.
            var dtEstoq = vndAlmoxarifado.data_venda_almoxarifado;
            var itensVndAlmox = vndAlmoxarifado.frota_venda_almoxarifado_item;

            foreach (var item in itensVndAlmox)
            { GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(ListaBaseTela.Contexto as FrotaEntidades, vndAlmoxarifado.codi_almoxarifado.Value, (short)item.codi_peca_reposicao.Value, dtEstoq.Value, item.qtde_peca.Value, item.cust_total.Value, "OUTRASAIDA"); }

            (ListaBaseTela.Contexto as FrotaEntidades).frota_venda_almoxarifado.DeleteObject(ListaBaseTela.ItemSelecionado as frota_venda_almoxarifado);
            // One SaveChanges persists the deletion along with any pending changes the stock calls
            // left on the same context.
            ListaBaseTela.Contexto.SaveChanges();

            // The deleted entity object is still in memory, so its code can still be read for the
            // message.
            MensagemAlerta.Exibe(string.Concat(Login.UsuarioRegistrado.nome_usuario, ", Lançamento de Venda do Almoxarifado nº ",
                                                vndAlmoxarifado.codi_venda_almoxarifado, " excluído com sucesso"), CorFundo.VERMELHO, 0);
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty or whitespace search text accepts every row.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            // Both the text and the field are stripped of accents, but Contains compares
            // ordinally, so case still matters.
            var txt = ListaBaseTela.TextoPesquisa.RemoveAcentos();
            var dado = (o as frota_venda_almoxarifado).codi_venda_almoxarifado.ToString();

            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // If the text parses to a nonzero number, only the sale code is searched. For
                // example, "12" matches codes 112 or 1205. Any other text, including "0", searches
                // a combined name_document_date string.
                case 0:
                    int nro;
                    int.TryParse(txt, out nro);
                    if (nro == 0)
                    {
                        // A missing relationship gives a null name; concatenation treats it as
                        // empty, giving "_doc_date".
                        dado = (o as frota_venda_almoxarifado).geral_relacionamento?.nome_razao_social;
                        dado += "_" + (o as frota_venda_almoxarifado).nume_documento;
                        dado += "_" + (o as frota_venda_almoxarifado).data_venda_almoxarifado.ToString();
                    }
                break;
                case 1:
                    // Cases 1 to 3 append the chosen field to the code, so the code still matches
                    // too. For example, code 45 with document "NF9" gives "45_NF9".
                    dado += "_" + (o as frota_venda_almoxarifado).data_venda_almoxarifado.ToString();
                break;
                case 2:
                    dado += "_" + (o as frota_venda_almoxarifado).nume_documento;
                break;
                case 3:
                    dado += "_" + (o as frota_venda_almoxarifado).geral_relacionamento?.nome_razao_social;
                break;
            }

            return dado.RemoveAcentos().Contains(txt);
        }
        #endregion
    }
}
