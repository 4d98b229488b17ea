/*
 * Supplies the fields and the save check for the dalvatec_grupo_madeira_serrada detail screen
 * through IDetalheGrid. It takes the default view of its own DataContext, so it works on the same
 * view as the detail screen without reading a static. New records show the next code, and saving
 * is refused when another code already uses the name.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.GruposMadeiraSerrada
{
    /// <summary>
    /// Interaction logic for GruposMadeiraSerrada.xaml
    /// </summary>
    public partial class GridDetalheGruposMadeiraSerrada : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor. Here the grid gets
        /// the default view of the entity set on its own, which is the same view the detail screen
        /// asks for.
        /// </summary>
        BindingListCollectionView View;
        #region ..:: IDetalheGrid ::..

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_GruposMadeiraSerradaTL; } }

        public List<string> ErrosValidacao { get; set; } 

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeGrupoMadeiraSerradaTextBox; }
        }

        #endregion ..:: IDetalheGrid ::..
        DalvatecEntidades Contexto;

        public GridDetalheGruposMadeiraSerrada(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_grupo_madeira_serrada;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Reads DataContext, so it must stay after the assignment at the top of the
            // constructor. WPF returns one default view per source, so this is the detail screen's
            // view.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds a blank group to the view as its current item.
            var novo = (dalvatec_grupo_madeira_serrada)View.AddNew();
            // Shows the highest stored code plus one. An empty set gives null through the int?
            // cast and so shows 1, and codes 1, 2 and 3 give 4.
            codigoGrupoMadeiraLabel.Content = (Contexto.dalvatec_grupo_madeira_serrada.Select(p => (int?)p.codi_grupo_madeira_serrada).Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            var GrupoMadeiraAtual = View.CurrentItem as dalvatec_grupo_madeira_serrada;

            int CodigoAtual = 0;
            // If the code text does not parse, the name check is skipped.
            if (Int32.TryParse(GrupoMadeiraAtual.codi_grupo_madeira_serrada.ToString(), out CodigoAtual))
            {
                // The name must match exactly, with a different code. Saving code 2 as "Tábuas"
                // fails if code 6 already has that name, while resaving code 2 unchanged passes.
                if (Contexto.dalvatec_grupo_madeira_serrada.Any(p => p.nome_grupo_madeira_serrada == GrupoMadeiraAtual.nome_grupo_madeira_serrada && p.codi_grupo_madeira_serrada != CodigoAtual))
                {
                    MensagemAlerta.Exibe("O GRUPO de madeira serrada já foi CADASTRADO.", CorFundo.Vermelha);
                    nomeGrupoMadeiraSerradaTextBox.Focus();
                    return false;
                }
            }

            // Reached when no other code shares the name, or when the check was skipped.
            return true;
        }

        /// <summary>
        /// The remaining hooks accept every step without extra work.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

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
