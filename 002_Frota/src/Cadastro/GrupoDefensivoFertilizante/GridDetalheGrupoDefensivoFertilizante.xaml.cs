/*
 * Supplies the fields and save hooks for one fertilizer and pesticide group inside DetalheBase.
 * Unlike the species grid, it fetches the default view of its own DataContext. That is the same
 * view DetalheGrupoDefensivoFertilizante positioned, since WPF keeps one default view per
 * collection. New items are added to that view, and saving is refused when another code already
 * has the same group name.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Security.Policy;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using static Titanium.Login;
using Titanium.Controles;
using Titanium.Utilitarios;
using Window = System.Windows.Window;

namespace Frota.Cadastro.GrupoDefensivoFertilizante
{
	public partial class GridDetalheGrupoDefensivoFertilizante : UserControl, IDetalheGrid
	{
		public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Grupo_PecasServicosTL; } }

		public List<string> ErrosValidacao { get; set; }

		private System.Windows.Data.BindingListCollectionView View;
		public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }

		public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }

		public UIElement PrimeiroCampo { get { return nomeDefensivoFertilizanteTextBox; } }

		private FrotaEntidades Contexto;

		public GridDetalheGrupoDefensivoFertilizante(FrotaEntidades contexto)
		{
			this.DataContext = contexto.frota_grupo_defensivo_fertilizante;  
			Contexto = contexto;
			InitializeComponent();
			ErrosValidacao = new List<string>();
			// Same source collection as the detail screen, so this gets the same view and current
			// item without reading the static field.
			View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);
		}

		public void InicializaNovo(Object itemPrevio)
		{
			frota_grupo_defensivo_fertilizante m = View.AddNew() as frota_grupo_defensivo_fertilizante;
			// Next code is the highest stored code plus one; an empty table yields 0 through
			// DefaultIfEmpty, so the first group gets 1.
			codigoDefensivoFertilizanteLabel.Content = ((from p in Contexto.frota_grupo_defensivo_fertilizante select p.codi_grupo_defensivo_fertilizante).DefaultIfEmpty().Max()) + 1;
		}

		public bool AntesDeGravar()
		{
			var grupoPecaAtual = View.CurrentItem as frota_grupo_defensivo_fertilizante;

			int codigoAtual = 0;
			if (int.TryParse(grupoPecaAtual.codi_grupo_defensivo_fertilizante.ToString(), out codigoAtual))
			{
				// The name is compared as stored, without upper-casing, and the record's own code
				// is left out, so re-saving an unchanged group passes.
				if (Contexto.frota_grupo_defensivo_fertilizante.Any(p => p.nome_grupo_defensivo_fertilizante == grupoPecaAtual.nome_grupo_defensivo_fertilizante && p.codi_grupo_defensivo_fertilizante != codigoAtual))
				{
					MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Grupo já CADASTRADRO.", CorFundo.Laranja);
					nomeDefensivoFertilizanteTextBox.Focus();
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

		private void tipoGrupoDefensivoFertilizanteComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}
	}
}
