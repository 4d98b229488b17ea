/*
 * Lists fiscal_subst_trib_mt rows ordered by NCM in a ListaBase grid with NCM, description, CEST
 * and two MVA columns. Only the report button is hidden. Deletion is handled here:
 * GerenciadorExclusao must allow it, the user must confirm, and then the row is deleted and saved.
 * The screen reuses a given context or opens its own. AplicaPesquisa chooses the searched field
 * from the search text and the selected search parameter.
 */
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using System.Windows.Data;
using Titanium;
using System.Collections.Generic;
using System.Linq;
using System;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.SubstTribMT
{
    public sealed class ListaSubstTribMT : UserControl, ILista
    {
        private const string Titulo = "NCMs Sujeitos a Substituição Tributária ICMS MT";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        private ListaBase _listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            private set { _listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                IOrderedQueryable<fiscal_subst_trib_mt> colecao = Contexto.fiscal_subst_trib_mt.OrderBy(p => p.nume_ncm);

                return Filtro != null ? colecao.Where(Filtro) : colecao.ToList();
            }
        }

        Func<Object, Boolean> _filtro;
        public Func<Object, Boolean> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }

        public ListaSubstTribMT(RalritorEntidades contexto)
        {
            // A null context makes the list open its own from the login's connection string.
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            List<DataGridColumn> colunas = new List<DataGridColumn>()
                {
                    new ColunaTexto("NCM", new Binding() { Path = new PropertyPath("nume_ncm") }, 0.1, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("Descrição", new Binding() { Path = new PropertyPath("desc_subst_trib_mt") }, 0.9, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("CEST", new Binding() { Path = new PropertyPath("nume_cest") }, 0.1, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("MVA Ncm", new Binding() { Path = new PropertyPath("perc_mva_ncm_mt"), StringFormat = "{0:##0.00}" }, 0.1, AlinhamentoColuna.Esquerda),
                    new ColunaTexto("MVA Segm", new Binding() { Path = new PropertyPath("perc_mva_segmento_mt"), StringFormat = "{0:##0.00}" }, 0.1, AlinhamentoColuna.Esquerda)
                };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheSubstTribMT)
            };

            // The order of these three parameters matters: AplicaPesquisa treats combo index 1 as
            // CEST and every other index as NCM.
            ListaBaseTela.AdicionaParametroPesquisa("NCM", "nume_ncm");
            ListaBaseTela.AdicionaParametroPesquisa("CEST", "nume_cest");
            ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_subst_trib_mt");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(Object sender, EventArgs e)
        {
            // A non-empty message means the row cannot be deleted. It is shown, and the row stays.
            string mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.Ambar);
                return;
            }

            if (MensagemAlerta.ConfirmaExclusao("o NCM selecionado"))
            {
                (ListaBaseTela.Contexto as RalritorEntidades).fiscal_subst_trib_mt.DeleteObject((fiscal_subst_trib_mt)ListaBaseTela.ItemSelecionado);
                // The delete is saved at once through the list's context, so it does not wait for
                // any other pending edit.
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o NCM foi excluído com sucesso");
            }
        }

        public Boolean AplicaPesquisa(Object o)
        {
            // Empty search text keeps every row.
            if (String.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            fiscal_subst_trib_mt item = o as fiscal_subst_trib_mt;

            string textoPesquisa = ListaBaseTela.TextoPesquisa.RemoveAcentos();

            long textoPesquisaLong;
            // The parse only chooses the searched field. Text that is not a number, or that parses
            // to 0, searches the description.
            long.TryParse(textoPesquisa, out textoPesquisaLong);

            // Example: "8471" parses to 8471, and with combo index 0 or 2 it is looked for in
            // nume_ncm, with index 1 in nume_cest. "café" fails to parse and becomes "cafe", which
            // is compared against the description with accents removed and upper-cased.
            var Campo = textoPesquisaLong == 0L ? item.desc_subst_trib_mt.RemoveAcentos().ToUpper() : ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex != 1 ? item.nume_ncm :  item.nume_cest;

            return Campo.Contains(textoPesquisa);
        }
    }
}
