/*
 * Supplies the model fields and the hooks that the generic detail frame calls. Before a save, it
 * rejects a model name that is already used by a different record. It shares the default view of
 * the model set with the detail screen, so new items and the current item are the same on both
 * sides. A button opens the manufacturer list as a modal popup on the same context to pick a
 * manufacturer into the combo box.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.VeiculosClientes.ModeloVeiculo
{
    /// <summary>
    /// Interaction logic for ModeloVeiculo.xaml
    /// </summary>
    public partial class GridDetalheModeloVeiculo : IDetalheGrid
    {
        public RalritorEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; } }

        public List<string> ErrosValidacao { get; set; }

        public GridDetalheModeloVeiculo(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // Set before InitializeComponent so the XAML bindings resolve against the model set
            // from the start.
            DataContext = contexto.ralritor_veiculo_modelo;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            // Default view of the same collection, so it matches the view the detail screen
            // positions on the edited item.
            View = (System.Windows.Data.BindingListCollectionView) System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);
        }

        private System.Windows.Data.BindingListCollectionView View;
        public System.Windows.Data.BindingListCollectionView ViewAtual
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
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo
        {
            get
            {
                return tipoVeiculoComboBox;
            }
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds a blank model to the set and makes it current; itemPrevio is not
            // consulted.
            ralritor_veiculo_modelo Result = (ralritor_veiculo_modelo) View.AddNew();
        }

        public bool AntesDeGravar()
        {
            ralritor_veiculo_modelo itemAtual = View.CurrentItem as ralritor_veiculo_modelo;
            // A clash needs the same name on a row with a different code. If record 5 is renamed
            // "Gol" while record 3 is "Gol", the save is blocked. Record 5 keeping its own name
            // passes. A null current item would throw.
            if (Contexto.ralritor_veiculo_modelo.Any(p => p.mode_veiculo == itemAtual.mode_veiculo && p.codi_veiculo_modelo != itemAtual.codi_veiculo_modelo))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Modelo de Veículo já está Cadastrado.", CorFundo.Vermelha);
                return false;
            }
            return true;
        }
        /// <summary>
        /// The remaining hooks always return true, so the frame goes on without extra checks.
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

        private void fabricanteVeiculoButton_Click(object sender, RoutedEventArgs e)
        {
            // Passing this context keeps the chosen manufacturer in the same context as the model
            // being edited.
            var lista = new ListaFabricanteVeiculo(Contexto);
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = fabricanteVeiculoComboBox;
            // The picked row goes back into the manufacturer combo box, wrapped as
            // FabricanteVeiculoItem.
            lista.ListaBaseTela.TipoComboBoxItem = typeof(FabricanteVeiculoItem);

            (new Popup(lista, Window.GetWindow(this))).ShowDialog();
        }
    }
}
