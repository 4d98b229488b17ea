using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual.Relatorios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual
{
    /// <summary>
    /// Stock card of one spare part in one warehouse: its movements in the period chosen in
    /// SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual, with the running balance and average cost,
    /// loaded as the report of the same card loads them (RelatorioWindowAsync.CarregaDadosRelatorio).
    /// </summary>
    public class ListaFichaEstoqueAlmoxarifadoIndividual : UserControl, ILista
    {
        static string Titulo = "Ficha de Estoque do Almoxarifado";

        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Estoque_AlmoxarifadoTL; } }

        public ListaBase ListaBaseTela { get; private set; }

        public static FrotaEntidades Contexto;

        public IEnumerable<object> Colecao
        {
            get
            {
                RelatorioWindowAsync.ListaEstoque = new List<ItemEstoquePeca>();
                if (Filtro == null || SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.PecaAtual == 0)
                    return RelatorioWindowAsync.ListaEstoque.ToList<object>();

                var resultado = RelatorioWindowAsync.CarregaDadosRelatorio(SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataInicialAtual,
                    SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataFinalAtual, SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.PecaAtual);
                if (resultado != "Sucesso")
                    MensagemAlerta.Exibe(resultado, CorFundo.Vermelho);

                return RelatorioWindowAsync.ListaEstoque.OrderBy(p => p.dataLancamento).ThenBy(q => q.tipoLancamento).Where(Filtro).ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaFichaEstoqueAlmoxarifadoIndividual()
        {
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);

            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("   Data", new Binding("dataLancamento") { StringFormat = "{0:d}" }, 0.18, AlinhamentoColuna.Center),
                new ColunaTexto("Descrição do Lançamento", new Binding("descricaoLancamento"), 0.7, AlinhamentoColuna.Left),
                new ColunaTexto("Qtde", new Binding("qtdePeca") { StringFormat = "n3" }, 0.15, AlinhamentoColuna.Right),
                new ColunaTexto("Nº Documento", new Binding("numeroDocumento"), 0.2, AlinhamentoColuna.Center),
                new ColunaTexto("R$ p/ Unidade", new Binding("precoUnitario") { StringFormat = "n4" }, 0.15, AlinhamentoColuna.Right),
                new ColunaTexto("Total (R$)", new Binding("valorTotal") { StringFormat = "c" }, 0.25, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Médio", new Binding("custoMedio") { StringFormat = "n4" }, 0.15, AlinhamentoColuna.Right),
                new ColunaTexto("Custo Estoque(R$)", new Binding("custoEstoque") { StringFormat = "n2" }, 0.25, AlinhamentoColuna.Right),
                new ColunaTexto("Estoque", new Binding("estoqueAtualPeca") { StringFormat = "n3" }, 0.25, AlinhamentoColuna.Right),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                JanelaPesquisaComposta = new SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };

            ListaBaseTela.AdicionaParametroPesquisa("Data", null, null);

            ListaBaseTela.AdicionaNovoTituloFiltro("Período:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Almoxarifado:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Peça:", null, Brushes.Black);
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += delegate (object sender, EventArgs e)
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                exibeFiltrosAtivos();
                ListaBaseTela.AtualizaLista(false);
            };

            this.AddChild(ListaBaseTela);
        }

        private void exibeFiltrosAtivos()
        {
            var almoxarifado = Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.AlmoxarifadoAtual);
            var peca = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.PecaAtual);

            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataInicialAtual.ToShortDateString();
            ListaBaseTela.ObterTituloFiltro(1).Content += (SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataInicialAtual == SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataFinalAtual ? "" : " a " + SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual.DataFinalAtual.ToShortDateString());
            ListaBaseTela.ObterTituloFiltro(3).Content = almoxarifado == null ? "" : almoxarifado.nome_almoxarifado;
            ListaBaseTela.ObterTituloFiltro(5).Content = peca == null ? "" : peca.codi_barras + "-" + peca.nome_peca_reposicao;
        }

        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            var textoParaProcura = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            string dataNome = (o as ItemEstoquePeca).descricaoLancamento + "_" + (o as ItemEstoquePeca).dataLancamento.ToShortDateString();

            return TrataString.RemoveAcentos(dataNome, null).ToUpper().Contains(textoParaProcura);
        }
    }
}
