/*
 * Supplies the fields and save hooks for one wood species record inside the DetalheBase frame. It
 * shares the collection view that DetalheEspeciesMadeira stored in its static field and adds new
 * items to it. Before saving, it refuses a common name or scientific name already used under
 * another code. The remaining hooks accept every step.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Window = System.Windows.Window;

namespace Frota.Cadastro.EspeciesMadeira
{
	public partial class GridDetalheEspeciesMadeira : UserControl, IDetalheGrid
	{
		public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_EspeciesMadeiraTL; } }

		public List<string> ErrosValidacao { get; set; }

		private System.Windows.Data.BindingListCollectionView View;
		public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }

		public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }

		public UIElement PrimeiroCampo { get { return nomeEspecieTextBox; } }

		private FrotaEntidades Contexto;

		public GridDetalheEspeciesMadeira(FrotaEntidades contexto)
		{
			this.DataContext = contexto.frota_especie_madeira;  
			Contexto = contexto;
			InitializeComponent();
			ErrosValidacao = new List<string>();
			// Read from the static field, so DetalheEspeciesMadeira must have assigned it before
			// this constructor runs; otherwise View is null.
			View = DetalheEspeciesMadeira.View;
		}

		public void InicializaNovo(Object itemPrevio)
		{
			frota_especie_madeira m = View.AddNew() as frota_especie_madeira;
			// Shows the next code as the highest stored code plus one; DefaultIfEmpty makes an
			// empty table yield 0, so the first code is 1, and codes 3 and 7 give 8.
			codigoEspeciesMadeiraLabel.Content = ((from p in Contexto.frota_especie_madeira select p.codi_especie_madeira).DefaultIfEmpty().Max()) + 1;
		}

		public bool AntesDeGravar()
		{
			var itemAtual = View.CurrentItem as frota_especie_madeira;

			int codigoAtual = 0;
			// Records with the current code are left out, so saving an edited record doesn't match
			// itself.
			if (int.TryParse(itemAtual.codi_especie_madeira.ToString(), out codigoAtual))
			{
                if (Contexto.frota_especie_madeira.Any(p => p.nome_especie_madeira == itemAtual.nome_especie_madeira && p.codi_especie_madeira != codigoAtual))
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O NOME da espécie já foi CADASTRADO.",CorFundo.Vermelha);
					nomeEspecieTextBox.Focus();
					return false;
				}
			}


			int codigoAtual1 = 0;
			// Skipped when no scientific name is given; both sides are upper-cased, so 'Cedrela
			// fissilis' and 'CEDRELA FISSILIS' count as the same.
			if (!string.IsNullOrEmpty(itemAtual.nome_cientifico_madeira) && int.TryParse(itemAtual.codi_especie_madeira.ToString(), out codigoAtual1))
			{
				if (Contexto.frota_especie_madeira.Any(p => p.nome_cientifico_madeira.ToUpper() == itemAtual.nome_cientifico_madeira.ToUpper() && p.codi_especie_madeira != codigoAtual1))
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Nome científico já foi CADASTRADO.", CorFundo.Vermelha);
					nomeEspecieTextBox.Focus();
					return false;
				}
			}

			return true;
		}

        public bool DepoisDeGravar(bool isInsercao, object item){return true;}

		public bool AoCancelar()
		{
			return true;
		}

		public bool AoAlterarOuIncluir()
		{
			return true;
		}

		public void AlteracaoEncerrada()
		{
		}
	}
}
