/*
 * Lists billing wallets in a ListaBase sorted by their abbreviation, with its own CashEntidades
 * context. The list has a report window, a detail screen and a single search parameter on the
 * abbreviation. Deleting an item first asks GerenciadorExclusao, then asks the user to confirm,
 * then deletes and saves through ListaBase's context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.CarteiraCobranca
{
	public class ListaCarteiraCobranca : UserControl, ILista
	{
		private const string Titulo = "Carteiras de Cobrança";

		public CashEntidades Contexto;

		public Enum PermissaoTela
		{
			get
			{
				return Permissoes.Cash_Cadastro_CarteiraCobrancaTL;
			}
		}

		public ListaBase ListaBaseTela { get; private set; }

		public IEnumerable<object> Colecao
		{
			get
			{
				// Sorting happens in the database query; any filter runs in memory.
				var contexto = this.Contexto.cash_carteira_cobranca.OrderBy(p => p.abre_carteira_cobranca);
				// With a filter, Enumerable.Where gives a lazy sequence that re-runs the query on
				// each pass. Without one, the rows are loaded into a list right away.
				return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<cash_carteira_cobranca>();
			}
		}

		public Func<object, bool> Filtro { get; set; }

		public ListaCarteiraCobranca()
		{
			this.Contexto = new CashEntidades(Login.ConexaoStringCash);

			var colunas = new List<DataGridColumn>
			              	{
								new ColunaTexto("Código", new Binding("abre_carteira_cobranca"),
			                                    0.15, AlinhamentoColuna.Left),
								new ColunaTexto("Carteira de Cobrança", new Binding("desc_carteira_cobranca"),
			                                    0.35, AlinhamentoColuna.Left),
			              		new ColunaTexto("C.de Custos EXCLUSIVO", new Binding("codi_centro_custo_exclusivo")
			              		                                         	{
			              		                                         		Converter = new ConversorCentroDeCustoCodigoNome()
			              		                                         	},
			              		                                0.25, AlinhamentoColuna.Left),
			              	};


		    // Filtro is still null at this point, so ListaBase receives an already-loaded list
		    // from Colecao.
		    this.ListaBaseTela = new ListaBase(
		        Titulo,
		        this.Contexto,
		        this.Colecao,
		        colunas)
		    {
		        TipoJanelaRelatorio = typeof (RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheCarteiraCobranca),
		    };

            this.ListaBaseTela.AdicionaParametroPesquisa("Código", "abre_carteira_cobranca", "A");

			this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

			this.AddChild(this.ListaBaseTela);
		}


		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
		    // Any non-empty message stops the deletion and is shown as an error.
		    var msgExclusao = GerenciadorExclusao.SolicitarExclusao(this.ListaBaseTela.ItemSelecionado);
		    if (msgExclusao != "")
		    {
		        MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
		        return;
		    }

		    if (!MensagemAlerta.ConfirmaExclusao("a Carteira selecionada "))
				return;

			// The cast succeeds because ListaBase received this.Contexto, which is a
			// CashEntidades.
			var contexto = this.ListaBaseTela.Contexto as CashEntidades;
			contexto.cash_carteira_cobranca.DeleteObject((cash_carteira_cobranca)this.ListaBaseTela.ItemSelecionado);

			this.ListaBaseTela.Contexto.SaveChanges();
			MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Alerta);
		}

		/// <summary>
		/// Text search compares the trimmed, upper-cased input against the upper-cased description,
		/// not the abbreviation. Blank input accepts all rows. For example, "banco" becomes "BANCO"
		/// and matches "Cobrança Banco X". A null description throws.
		/// </summary>
		public bool AplicaPesquisa(object o)
		{
			var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
			var Unidade = (cash_carteira_cobranca)o;

			var codigo = Unidade.desc_carteira_cobranca;

			return string.IsNullOrWhiteSpace(pesquisa) || codigo.ToUpper().Contains(pesquisa);
	    }

        public void AbrePesquisaComposta()
		{
		}
	}
}
