/*
 * Supplies the field grid for the breed detail screen, the hooks its base calls around editing,
 * and a button that picks a species. The constructor binds the grid to the context's breed set and
 * keeps its default view. InicializaNovo adds a new record to that view, and AntesDeGravar checks
 * the breed name against the database. The species button opens the species list as a popup that
 * fills the species combo box.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using System;
using Ralritor.Cadastro.PetVet.EspecieAnimal;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;
using System.Data.Entity;

namespace Ralritor.Cadastro.PetVet.RacaAnimal
{
    public partial class GridDetalheRacaAnimal : UserControl, IDetalheGrid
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
                return nomeEspecieTextBox;
            }
        }

        public GridDetalheRacaAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The view below comes from this set, so the XAML bindings and ViewAtual share one
            // source.
            DataContext = contexto.ralritor_animal_raca;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew creates the record in the view's source and makes it the current item, which
            // AntesDeGravar then reads.
            ralritor_animal_raca itemNovo = (ralritor_animal_raca)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            ralritor_animal_raca itemAtual = View.CurrentItem as ralritor_animal_raca;

            // Refuses a name that another code already holds. Saving code 7 under a name that code
            // 2 has finds code 2 and refuses. A record that keeps its own name matches nothing.
            bool existeOutroRegistro = Contexto.ralritor_animal_raca.Any(
                p => p.nome_raca == itemAtual.nome_raca && p.codi_animal_raca != itemAtual.codi_animal_raca);

            if (existeOutroRegistro)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Raça já está Cadastrada.", CorFundo.Vermelho);
                return false;
            }

            return true;
        }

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

        private void especieAnimalButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup shares this context. The nested initializer sets members on the ListaBase
            // the species list already built, rather than assigning a new one. ShowDialog blocks
            // until the popup closes.
            var telaPesquisa = new ListaEspecieAnimal(Contexto)
            { ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = especieAnimalComboBox,
                        TipoComboBoxItem = typeof(EspecieAnimalPetVetItem)
                    }
            };

            new Popup(telaPesquisa, Window.GetWindow(this)).ShowDialog();
        }
    }
}
