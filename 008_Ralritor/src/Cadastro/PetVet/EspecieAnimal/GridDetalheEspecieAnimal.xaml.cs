using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using Titanium;
using Titanium.Controles;


namespace Ralritor.Cadastro.PetVet.EspecieAnimal
{
    /// <summary>
    /// Lógica interna para GridDetalheEspecieAnimal.xaml
    /// </summary>
    public partial class GridDetalheEspecieAnimal : UserControl, IDetalheGrid
    {
        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_PetEVetTL;

        public System.Collections.Generic.List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;

        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Panel ContainerCampos
        {
            get
            {
                return this.camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return this.nomeEspecieTextBox;
            }
        }

        public GridDetalheEspecieAnimal(RalritorEntidades contexto)
        {
            this.Contexto = contexto;
            // The context is set before InitializeComponent, so the name binding finds the species
            // set while the XAML loads.
            this.DataContext = contexto.ralritor_animal_especie;
            this.InitializeComponent();
            this.ErrosValidacao = new List<string>();
            // This is the same default view the detail screen positions, so both share the current
            // item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // The added species becomes the current item that the form edits; the returned object
            // is not used.
            var newitem = (ralritor_animal_especie)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_animal_especie;
            //validações do item antes de ser gravado
            //caso false, a gravação não acontece
            if (Contexto.ralritor_animal_especie.Any(p => p.nome_especie == itemAtual.nome_especie && p.codi_animal_especie != itemAtual.codi_animal_especie) == true)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, essa Espécie já está Cadastrada.", CorFundo.Vermelho);
                // Returning false cancels the save.
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            //disparado depois da entidade ser gravada

            return true;
        }

        public bool AoCancelar()
        {
            //disparado LogicaMestreDetalheBase quando cancela
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            //disparado LogicaMestreDetalheBase quando entra em inserção ou Alteração de dados

            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
    }
}
