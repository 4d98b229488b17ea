/*
 * Supplies the field grid for the coat detail screen and the hooks its base calls around editing.
 * The constructor binds the grid to the context's coat set and keeps that set's default view.
 * InicializaNovo adds a new record to that view, and AntesDeGravar checks the current record's
 * name against the database before a save.
 */
using Ralritor.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PetVet.PelagemAnimal
{
    public partial class GridDetalhePelagemAnimal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;
        private List<string> _erroValidacao;

        public Enum PermissaoTela =>
            Permissoes.Ralritor_Cadastro_PetEVetTL;

        public List<string> ErrosValidacao
        {
            get { return _erroValidacao; }
            set { _erroValidacao = value; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return nomePelagemTextBox;
            }
        }

        public GridDetalhePelagemAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The view below is taken from this set, so the XAML bindings and ViewAtual share one
            // source.
            DataContext = contexto.ralritor_animal_pelagem;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record in the view's source and makes it the current item, which
            // AntesDeGravar later reads.
            ralritor_animal_pelagem itemNovo = (ralritor_animal_pelagem)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            ralritor_animal_pelagem itemAtual = View.CurrentItem as ralritor_animal_pelagem;

            // Blocks a name that another code already uses. Saving code 5 as Preta while code 3 is
            // Preta finds code 3 and refuses. If only code 5 has that name, nothing matches and
            // the save goes on.
            bool existeOutroRegistro = Contexto.ralritor_animal_pelagem.Any(
                p => p.nome_pelagem == itemAtual.nome_pelagem && p.codi_animal_pelagem != itemAtual.codi_animal_pelagem);

            if (existeOutroRegistro)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Pelagem já está Cadastrada.", CorFundo.Vermelho);
                return false;
            }

            return true;
        }

        /// <summary>
        /// This hook and the ones below always let the base proceed.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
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
