/*
 * Lists the almoxarifado's stock adjustments in a generic list frame, filtered through a composite
 * search window that opens first. When a search in that window succeeds, the window's filter is
 * copied into Filtro, the list is refreshed, and the period and almoxarifado captions are
 * rewritten from the window's static current values. Colecao stays empty until a filter exists,
 * then returns matching adjustments newest first. Deleting an adjustment first reverses each
 * item's stock movement through the stock manager, then removes the adjustment and saves.
 * AplicaPesquisa matches free search text against the chosen field.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Movimento.Almoxarifado;
using Frota.Movimento.Almoxarifado.AjustesEstoqueAlmoxarifado;
using Frota.Utilitarios;

namespace Frota.Movimento.AjustesEstoqueAlmoxarifado
{
    public class ListaAjustesEstoqueAlmoxarifado : UserControl, ILista
    {
        private const string Titulo = "Ajustes de Estoque do Almoxarifado";
        /// <summary>
        /// Static and replaced by every new instance, so it holds the context created last; each
        /// screen lists and deletes through its own contextoTela.
        /// </summary>
        public static FrotaEntidades Contexto;
        private FrotaEntidades contextoTela;
        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Movimento_Ajuste_Estoque_AlmoxarifadoTL; }
        }
        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela { get => listaBaseTela; private set => listaBaseTela = value; }
        /// <summary>
        /// Each read builds a new query over the whole set, loaded into memory by AsEnumerable, so
        /// Filtro runs client-side when the result is enumerated; with no filter it returns an
        /// empty list rather than every adjustment.
        /// </summary>
        public IEnumerable<Object> Colecao 
        {
            get 
            {
                if (Filtro == null)
                    return new List<frota_ajuste_estoque_peca>();
                var lista = from p in contextoTela.frota_ajuste_estoque_peca.AsEnumerable()
                            where Filtro(p)
                            orderby p.codi_ajuste_estoque_peca descending
                            select p;
                return lista;
            }
        }
        private Func<Object, Boolean> filtro;
        public Func<Object, Boolean> Filtro { get => filtro; set => filtro = value; }
        public ListaAjustesEstoqueAlmoxarifado()
        {
            // Each list screen owns its own context, and the static Contexto is then pointed at
            // it.
            contextoTela = new FrotaEntidades(Login.ConexaoStringFrota);
            Contexto = contextoTela;
            List<DataGridColumn> colunasDataGrid = new List<DataGridColumn>()
            {
                new ColunaTexto("Lançto Nº", new Binding() {Path = new PropertyPath("codi_ajuste_estoque_peca"), },   0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Data", new Binding() { Path = new PropertyPath("data_ajuste") , StringFormat = "d" },  0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Documento/Nf", new Binding() { Path = new PropertyPath("nume_documento") }, 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Operação",    new Binding() { Path = new PropertyPath("tipo_ajuste"),Converter = new ConversorEntradaSaida(),}, 0.1, AlinhamentoColuna.Esquerda),
                new ColunaTexto("valor total",   new Binding() { Path = new PropertyPath("valo_ajuste"),StringFormat = "c2" },  0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("observação",   new Binding() { Path = new PropertyPath("obse_ajuste_estoque_peca") }, 0.2, AlinhamentoColuna.Esquerda),
            };
            // Colecao is read here, before any filter is set, so the value handed to the frame at
            // this point is the empty list.
            ListaBaseTela = new ListaBase(Titulo, contextoTela, Colecao, colunasDataGrid)
            {
                TipoTelaDetalhe = typeof(DetalheAjustesEstoqueAlmoxarifado),
                JanelaPesquisaComposta = new SelecaoFiltroAjustesEstoqueAlmoxarifado(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_ajuste_estoque_peca");
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_ajuste");
            ListaBaseTela.AdicionaParametroPesquisa("Documento/Nf", "nume_documento");
            // These four caption slots are used by index: 0 and 2 are grey labels, while 1 and 3
            // hold the period and almoxarifado text that exibeFiltrosAtivos fills in, so their
            // order must stay.
            this.ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Gray); //0
            this.ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);
            this.ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:", null, Brushes.Gray);
            this.ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Black);

            // After a confirmed search, the window's filter replaces this screen's filter, and
            // then the list and captions are refreshed in that order.
            this.ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (p,q) =>
            {
                this.Filtro = this.ListaBaseTela.JanelaPesquisaComposta.Filtro;
                this.ListaBaseTela.AtualizaLista(false);
                exibeFiltrosAtivos();
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado; 
            this.AddChild(listaBaseTela);
            // Fills the captions from the window's current static values before any search has
            // run.
            exibeFiltrosAtivos();
        }
        private void exibeFiltrosAtivos()
        {
            // Shows a single date when start and end are equal; otherwise it shows "start a end",
            // for example "01/03/2020 a 31/03/2020".
            this.ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroAjustesEstoqueAlmoxarifado.DataInicialAtual.ToShortDateString() + (SelecaoFiltroAjustesEstoqueAlmoxarifado.DataInicialAtual == SelecaoFiltroAjustesEstoqueAlmoxarifado.DataFinalAtual ? "" : " a " + SelecaoFiltroAjustesEstoqueAlmoxarifado.DataFinalAtual.ToShortDateString());
            // An almoxarifado code with no matching row leaves the caption blank.
            var tratarAlmox = contextoTela.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroAjustesEstoqueAlmoxarifado.AlmoxarifadoAtual);
            this.ListaBaseTela.ObterTituloFiltro(3).Content = tratarAlmox == null ? "" : tratarAlmox.nome_almoxarifado;
        }
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            frota_ajuste_estoque_peca itemAtual = (frota_ajuste_estoque_peca)this.ListaBaseTela.ItemSelecionado;
            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                   ", você confirma a exclusão do Ajuste de Estoque nº " + itemAtual.codi_ajuste_estoque_peca + " ?") == BotaoSelecao.Nao)
            {
                return;
            }

            // Stock is reversed item by item before the adjustment is deleted. An exit ("S") adds
            // its quantity back and any other type subtracts it, so an exit of 5 units posts +5
            // and an entry of 5 posts -5, using the item's total cost and the adjustment date.
            DateTime? dataAjuste = itemAtual.data_ajuste;
            var itens = itemAtual.frota_ajuste_estoque_peca_item;
            foreach (frota_ajuste_estoque_peca_item item in itens)
            {
                GerenciadorEstoqueAlmoxarifado.AtualizaEstoque(contextoTela, (Int16)itemAtual.codi_almoxarifado, (Int16)item.codi_peca_reposicao, dataAjuste.Value, item.qtde_peca.Value * (itemAtual.tipo_ajuste == "S" ? 1 : -1), item.cust_total.Value, "AJUSTE");
            }
            // Deletes through this screen's own context, the same one passed to the stock updates,
            // and then saves it.
            contextoTela.frota_ajuste_estoque_peca.DeleteObject((frota_ajuste_estoque_peca)this.ListaBaseTela.ItemSelecionado);
            contextoTela.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
            ", Lançamento de Ajuste de Estoque do Almoxarifado nº " + itemAtual.codi_ajuste_estoque_peca + " excluído com sucesso", CorFundo.Mensagem);
        }

        /// <summary>
        /// Empty or blank search text matches every row. Otherwise both sides are stripped of
        /// accents, and the text is matched as a substring of a string built for the chosen search
        /// field, starting from the adjustment number.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrWhiteSpace(listaBaseTela.TextoPesquisa)) return true;
            string stringPesquisa = TrataString.RemoveAcentos(listaBaseTela.TextoPesquisa, null);
            string textoPesquisa = (o as frota_ajuste_estoque_peca).codi_ajuste_estoque_peca.ToString();
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                // Number field: text that parses to a non-zero integer is matched against the
                // adjustment number alone. Text such as "NF12" parses to 0, so it is matched
                // against "document_date" instead.
                case 0:
                    int codLancto;
                    int.TryParse(stringPesquisa, out codLancto);
                    if (codLancto == 0)
                    {
                        textoPesquisa =  ((frota_ajuste_estoque_peca)o).nume_documento;
                        textoPesquisa = textoPesquisa + "_" + (o as frota_ajuste_estoque_peca).data_ajuste.ToString();
                    }
                    break;
                case 1:
                    // Date field: the number is kept, so the text is matched against
                    // "number_date", with the date in its default string form.
                    textoPesquisa = textoPesquisa + "_" + (o as frota_ajuste_estoque_peca).data_ajuste.ToString();
                    break;
                case 2:
                    // Document field: the text is matched against "number_document".
                    textoPesquisa = textoPesquisa + "_" + (o as frota_ajuste_estoque_peca).nume_documento;
                    break;
            }
            // string.Contains is ordinal, so the match is case-sensitive.
            return TrataString.RemoveAcentos(textoPesquisa, null).Contains(stringPesquisa);
        }
    }
}
