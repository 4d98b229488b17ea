/*
 * Shows one revenue nature record in a DetalheBase shell with a field grid placed inside it. With
 * no context given it opens a new one and moves the shared static view to the last record;
 * otherwise it moves the view to the item being edited. The shell then starts in insert mode when
 * no item is passed and in view mode otherwise. On load, focus goes to the first field while
 * editing or to the alter button when only viewing.
 */
using System.CodeDom.Compiler;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Windows.Resources;

namespace Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins
{
    #region Detalhe/Menus

	public partial class DetalheNaturezaReceitaPisCofins : System.Windows.Controls.UserControl
	{
        private GridDetalheNaturezaReceitaPisCofins detalhe;
        private DetalheBase detalheBase;

        private const string Titulo = "Natureza das Receitas - PIS/COFINS";
        /// <summary>
        /// Static, so every open detail screen shares it and each new instance replaces it; the
        /// grid reads it while it is being constructed.
        /// </summary>
        public static BindingListCollectionView View;

		public DetalheNaturezaReceitaPisCofins(RalritorEntidades contexto, object ItemEdicao)
		{
            if (contexto == null)
            {
                contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_natureza_receita_pis_cofins);
                View.MoveCurrentToLast();
            }
            else
            {
                View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.fiscal_natureza_receita_pis_cofins);
                View.MoveCurrentTo(ItemEdicao);
            }

            // Must come after the View assignment above, or the grid would copy a null view or
            // another screen's view.
            detalhe = new GridDetalheNaturezaReceitaPisCofins(contexto);
            InicializaPropriedadesGerais(contexto, ItemEdicao);

			Loaded += (s, e) =>
			{
                if (ItemEdicao == null)
                    detalhe.PrimeiroCampo.Focus();
                else
                    detalheBase.alterarButton.Focus();
			};
		}

        private void InicializaPropriedadesGerais(RalritorEntidades contexto, object ItemEdicao)
        {
            detalheBase = new DetalheBase();
            detalheBase.Name = "DetalheBase";
            // The shell becomes this control's content, and the grid is then placed inside its
            // data area.
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            Loaded += new RoutedEventHandler(Detalhe_Loaded);

            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
            {
                detalheBase.iniciaInsercao(null);
            }
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }

        private void Detalhe_Loaded(object sender, RoutedEventArgs e)
        {
            if (detalheBase.EstaEditando)
                detalhe.PrimeiroCampo.Focus();
            else
                detalheBase.alterarButton.Focus();
        }
    }

	#endregion
}
