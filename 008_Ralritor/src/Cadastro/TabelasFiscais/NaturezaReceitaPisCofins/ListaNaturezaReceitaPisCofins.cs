/*
 * Lists revenue nature records in a ListaBase with four columns, three search parameters and a
 * delete handler. Colecao builds the item list from the context and Filtro. AplicaPesquisa matches
 * one record against the search text, using '+' for OR and a lowercase 'e' for AND. Deletion first
 * asks GerenciadorExclusao and removes and saves the record only when that call returns an empty
 * string.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows.Resources;

namespace Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins
{
    #region Menus/Mestres

    public partial class ListaNaturezaReceitaPisCofins : System.Windows.Controls.UserControl, ILista
	{
        private Titanium.Controles.ListaBase listaBase;

        private const string Titulo = "Natureza das Receitas - PIS/COFINS";
        public RalritorEntidades Contexto;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;
            }
        }
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get => listaBase;
            private set => listaBase = value;
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Queries and materialises the records on each read, ordered by the related
                // situation code and then by number, so CST 01 number 201 comes before CST 02
                // number 101.
                List<fiscal_natureza_receita_pis_cofins> lista = Contexto.fiscal_natureza_receita_pis_cofins.OrderBy(p => p.fiscal_st_pis_cofins.codi_situacao_tributaria).ThenBy(q => q.nume_natureza_receita_pis_cofins).ToList();


                // With no Filtro every record is returned; otherwise only the records the
                // predicate accepts.
                return Filtro != null ? lista.Where<object>(Filtro) : lista.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

		public ListaNaturezaReceitaPisCofins(RalritorEntidades contexto)
		{
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            // The CST and situation columns bind through the related fiscal_st_pis_cofins record.
            var colunasPesquisa = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("nume_natureza_receita_pis_cofins"), 0.1, AlinhamentoColuna.Direita),
                new ColunaTexto("Descrição", new Binding("desc_natureza_receita_pis_cofins"), 0.9, AlinhamentoColuna.Esquerda),
                new ColunaTexto("CST", new Binding("fiscal_st_pis_cofins.codi_situacao_tributaria"), 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Situação Tributária Pis/Cofins", new Binding("fiscal_st_pis_cofins.desc_situacao_tributaria"), 0.4, AlinhamentoColuna.Esquerda)
            };


            // Colecao is read here to give the base its items. Opening an item shows
            // DetalheNaturezaReceitaPisCofins, and the delete and report buttons are hidden.
            ListaBaseTela = new Titanium.Controles.ListaBase(Titulo, Contexto, Colecao, colunasPesquisa)
            {
                TipoTelaDetalhe = typeof(DetalheNaturezaReceitaPisCofins),
                OcultaBotaoExcluir = true,
                OcultaBotaoRelatorio = true,
            };

            ListaBaseTela.AdicionaParametroPesquisa("Cód.Nat.Receita", "nume_natureza_receita_pis_cofins", null);
            ListaBaseTela.AdicionaParametroPesquisa("Descrição", "desc_natureza_receita_pis_cofins", null);
            ListaBaseTela.AdicionaParametroPesquisa("CST", "fiscal_st_pis_cofins.codi_situacao_tributaria", "A");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

			this.AddChild(ListaBaseTela);
		}

		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
            // An empty string means deletion is allowed; any other text is the reason it is not,
            // which is shown in red and ends the handler.
            string consegueExcluir = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

			if (consegueExcluir != "")
			{
				MensagemAlerta.Exibe(consegueExcluir, CorFundo.Vermelha);
				return;
			}

			try
			{
                (ListaBaseTela.Contexto as RalritorEntidades).fiscal_natureza_receita_pis_cofins.DeleteObject((fiscal_natureza_receita_pis_cofins)ListaBaseTela.ItemSelecionado);
				// Saves through the base's context, which is the Contexto passed above, so the
				// removal is written to the database.
				ListaBaseTela.Contexto.SaveChanges();
			}
			catch(Exception)
			{
			}
		}

        public bool AplicaPesquisa(object o)
        {
            // An empty search text matches every record.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            var item = o as fiscal_natureza_receita_pis_cofins;

            // Accents are removed here but case is kept, which matters for the lowercase 'e' check
            // below.
            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            // Builds a key of description, number and CST joined by underscores. For example,
            // description "Venda", number 101 and CST 04 give "VENDA_101_04". The description is
            // uppercased, and the search terms are uppercased when compared.
            string itemPesquisa = TrataString.RemoveAcentos(item.desc_natureza_receita_pis_cofins).ToUpper() + "_" + item.nume_natureza_receita_pis_cofins + "_" + item.fiscal_st_pis_cofins.codi_situacao_tributaria;


            string arg1 = "";
            string arg2 = "";
            string arg3 = "";
            string arg4 = "";
            // A '+' splits the text into two terms for an OR match; only the first two pieces of
            // the split are used, and every '+' is then removed.
            if (textoPesquisa.Contains("+"))
            {
                arg1 = textoPesquisa.Split('+')[0].Trim();
                arg2 = textoPesquisa.Split('+')[1].Trim();
                textoPesquisa = textoPesquisa.Replace("+", "").Trim();
            }

            // Only a lowercase 'e' splits the text for an AND match: 'VENDA e 101' gives 'VENDA'
            // and '101', while an uppercase E does not split.
            if(textoPesquisa.Contains("e"))
            {
                arg3 = textoPesquisa.Split('e')[0].Trim();
                arg4 = textoPesquisa.Split('e')[1].Trim();
                textoPesquisa = textoPesquisa.Replace("e", "").Trim();
            }

            // The OR terms take precedence over the AND terms. With neither pair complete, the
            // remaining text, with '+' and 'e' removed, is matched whole. 'VENDA e 101' matches
            // the key 'VENDA_101_04' because both terms occur in it.
            if (!string.IsNullOrEmpty(arg1) && !string.IsNullOrEmpty(arg2))
                return itemPesquisa.Contains(arg1.ToUpper()) || itemPesquisa.Contains(arg2.ToUpper());
            else if (!string.IsNullOrEmpty(arg3) && !string.IsNullOrEmpty(arg4))
                return itemPesquisa.Contains(arg3.ToUpper()) && itemPesquisa.Contains(arg4.ToUpper());
            else
                return itemPesquisa.Contains(textoPesquisa.ToUpper());
        }

        public void AbrePesquisaComposta()
        {
        }
    }

    #endregion
}
