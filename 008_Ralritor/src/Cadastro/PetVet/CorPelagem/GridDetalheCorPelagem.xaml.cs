using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;

using Titanium;
using Titanium.Controles;


namespace Ralritor.Cadastro.PetVet.CorPelagem
{
    /// <summary>
    /// Lógica interna para GridDetalheCorPelagem.xaml
    /// </summary>
    public partial class GridDetalheCorPelagem : UserControl, IDetalheGrid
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
                return this.corPelagemTextBox;
            }
        }

        public GridDetalheCorPelagem(RalritorEntidades contexto)
        {
            this.Contexto = contexto;
            // The data context is set before the XAML loads, so the text box binding resolves
            // against the colour set straight away.
            this.DataContext = contexto.ralritor_animal_cor;
            this.InitializeComponent();
            this.ErrosValidacao = new List<string>();
            // The default view of the entity set is the same view the detail screen builds, so
            // both work on the same current item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // Adding to the view makes the new colour the current item; the local variable itself
            // is not used.
            var newitem = (ralritor_animal_cor)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_animal_cor;
            //validações do item antes de ser gravado
            //caso false, a gravação não acontece
            if (Contexto.ralritor_animal_cor.Any(p => p.nome_cor == itemAtual.nome_cor && p.codi_animal_cor != itemAtual.codi_animal_cor) == true)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, essa Cor de Pelagem já está Cadastrada.", CorFundo.Vermelho);
                // Returning false stops the save, and the item stays in edit mode.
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
