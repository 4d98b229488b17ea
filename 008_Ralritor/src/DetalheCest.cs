/*
 * Holds the CEST detail screen and the CEST list, both in the global namespace. The list shows
 * fiscal_cest rows sorted by number and names DetalheCest as its detail screen. DetalheCest
 * positions the default view of fiscal_cest on the given row and hosts a GridDetalheCest in a
 * DetalheBase. AplicaPesquisa picks which text to compare from the index selected in the
 * search-parameter combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Utilitarios;

using Ralritor.Cadastro.TabelasFiscais.Cest;
using Titanium.Controles;

public sealed class DetalheCest: UserControl
{
    private const string Titulo = "CEST";
    private readonly Ralritor.Cadastro.TabelasFiscais.Cest.GridDetalheCest detalhe;
    public static BindingListCollectionView View;
    private readonly DetalheBase detalheBase;

    /// <summary>
    /// Unlike the CNAE and IPI screens, no focus is set on load and the alter button stays visible
    /// in read mode; GridDetalheCest focuses its own first field when inserting.
    /// </summary>
    public DetalheCest(Ralritor.RalritorEntidades contexto, object ItemEdicao)
    {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_cest);
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new Ralritor.Cadastro.TabelasFiscais.Cest.GridDetalheCest(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
    }
}

/// <summary>
/// Unlike the CFOP and CNAE lists, only the delete and report buttons are hidden here; include
/// stays visible.
/// </summary>
public sealed class ListaCest: UserControl, ILista
{
    #region Atributos e Propriedades
    private const string Titulo = "NCM";
    public Ralritor.RalritorEntidades Contexto;
    public Enum PermissaoTela
    {
        get { return Ralritor.Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; }
    }
    public ListaBase ListaBaseTela
    {
        get;
        private set;
    }
    public IEnumerable<object> Colecao
    {
        get
        {
            var consulta = 
                (from c in Contexto.fiscal_cest
                 orderby c.nume_cest select c);

            // Rows are sorted by CEST number, and since Filtro is still null during construction,
            // ListaBase receives a loaded list.
            return (Filtro != null)
                        ? consulta.Where(Filtro)
                        : consulta.ToList();
        }
    }
    public Func<object, bool> Filtro
    {
        get;
        set;
    }
    #endregion

    public ListaCest(Ralritor.RalritorEntidades contexto = null)
    {
            // A passed context is reused so the list can share one with its caller; with null, a
            // new context is built from the login connection string.
            Contexto = contexto ?? new Ralritor.RalritorEntidades(Login.ConexaoStringRalritor);
            List<DataGridColumn> Colunas = new List<DataGridColumn>()
            {
                new ColunaTexto("CEST", new Binding("nume_cest"), 10.0/100, AlinhamentoColuna.Esquerda),
				new ColunaTexto("Item", new Binding("item_cest"), 10.0/100, AlinhamentoColuna.Esquerda),
				new ColunaTexto("NCM", new Binding("nume_ncm"), 10.0/100, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Descrição", new Binding("desc_cest"), 90.0/100, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(
                Titulo, /*do título, são derivados também os dialogs de seleção*/
                Contexto, /*recebe o context para se vincular à coleção*/
                this.Colecao, /*a coleção que representa o "select * from" da lista*/
                Colunas /*as colunas*/)
            {OcultaBotaoExcluir = true, OcultaBotaoRelatorio = true, TipoTelaDetalhe = typeof(DetalheCest)};

            // Three search options are registered, in the order CEST, NCM, Descrição.
            ListaBaseTela.AdicionaParametroPesquisa("CEST", "nume_cest", null);
            ListaBaseTela.AdicionaParametroPesquisa("NCM", "nume_ncm", null);
            ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_cest", null);

            this.AddChild(ListaBaseTela);
    }

    public bool AplicaPesquisa(Object o)
    {
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            Ralritor.fiscal_cest item = o as Ralritor.fiscal_cest;
            String pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            // nume_cest is the default compared text, used when the selected index matches no
            // case, for example -1 when nothing is selected.
            String comparacao = item.nume_cest;
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex)
            {
                case 0:
                    double campoNumerico;
                    // Text that does not parse, and text equal to zero such as 0 or 00, leaves
                    // campoNumerico at 0. For example, 1700100 keeps the CEST number as the
                    // compared text, while agua switches to the upper-cased description.
                    double.TryParse(pesquisa, out campoNumerico);
                    if (campoNumerico == 0)
                       comparacao = TrataString.RemoveAcentos(item.desc_cest).ToUpper();
                    break;
                case 1:
                    double.TryParse(pesquisa, out campoNumerico);
                    // Here a nonzero number such as 22011000 is compared against nume_ncm, and
                    // anything else against the description with accents removed but case kept.
                    if (campoNumerico == 0)
                        comparacao = TrataString.RemoveAcentos(item.desc_cest);
                    else
                        comparacao = item.nume_ncm;
                    break;
                case 2: /*pesquisa geral*/
                    // Joins the upper-cased description, the CEST number and the NCM with
                    // underscores, for example AGUA_0300100_22011000.
                    comparacao =
                        TrataString.RemoveAcentos(item.desc_cest).ToUpper() + "_" +
                        item.nume_cest + "_" + item.nume_ncm;
                    break;
            }
            return comparacao.Contains(pesquisa);
    }

    public void AbrePesquisaComposta()
    {
    }

}
