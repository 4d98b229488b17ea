using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.InventarioFiscal
{
    /// <summary>
    /// Items of the fiscal inventory (fiscal_inventario) of the logged-in company on the date chosen
    /// in SelecaoFiltroInventarioFiscal, as its report (RelatorioWindowAsync) reads them; each
    /// opens in DetalheInventarioFiscal.
    /// </summary>
    public class ListaInventarioFiscal : UserControl, ILista
    {
        private const string Titulo = "Inventário Fiscal";
        public RalritorEntidades Contexto;
        public System.Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscalTL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                var dataFinal = SelecaoFiltroInventarioFiscal.DataFinalAtual;
                IEnumerable<object> lista = Contexto.fiscal_inventario.Where(p => p.data_inventario == dataFinal && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).OrderBy(p => p.nome_produto);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaInventarioFiscal()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código de Barras", new System.Windows.Data.Binding { Path = new PropertyPath("codi_barras") }, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Produto", new System.Windows.Data.Binding { Path = new PropertyPath("nome_produto") }, 0.6, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Final", new System.Windows.Data.Binding { Path = new PropertyPath("qtde_final"), StringFormat = "n3" }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Unitário", new System.Windows.Data.Binding { Path = new PropertyPath("valo_unitario"), StringFormat = "c2" }, 0.15, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor Total", new System.Windows.Data.Binding { Path = new PropertyPath("valo_total"), StringFormat = "c2" }, 0.15, AlinhamentoColuna.Direita)
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheInventarioFiscal),
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                JanelaPesquisaComposta = new SelecaoFiltroInventarioFiscal(),
                AbrePrimeiroJanelaPesquisaComposta = true
            };
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender, e) =>
            {
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
                ListaBaseTela.AtualizaLista(false);
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            if (!MensagemAlerta.ConfirmaExclusao("o Item do Inventário selecionado ")) return;
            Contexto.fiscal_inventario.DeleteObject(ListaBaseTela.ItemSelecionado as fiscal_inventario);
            Contexto.SaveChanges();
        }

        public bool AplicaPesquisa(object o)
        {
            var textoComparar = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var itemLista = o as fiscal_inventario;
            return string.IsNullOrWhiteSpace(textoComparar)
                || (itemLista.nome_produto ?? "").ToUpper().Contains(textoComparar)
                || itemLista.codi_barras.ToString().Contains(textoComparar);
        }
    }
}
