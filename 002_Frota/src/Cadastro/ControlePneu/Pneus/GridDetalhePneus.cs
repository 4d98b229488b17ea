/*
 * Supplies the tyre fields that a detail frame hosts through IDetalheGrid, bound to the context's
 * frota_pneu set. For a new record it adds an item through the default collection view and fills
 * in its status, registration date and registering user. Before a save it refuses a number that
 * another tyre already uses. Two buttons open the brand/manufacturer list and the tyre type list
 * as modal popups, each writing the chosen entry back into its combo box. The other hooks return
 * true or, in AlteracaoEncerrada, do nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.Pneus
{
    public partial class GridDetalhePneus : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_PneusTL; } }

        List<string> errosValidacao;
        public List<String> ErrosValidacao { get { return errosValidacao; } set { errosValidacao = value; } }

        BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return numeroPneuTextBox; } }

        private FrotaEntidades Contexto;

        public GridDetalhePneus(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_pneu;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew creates the tyre and makes it the view's current item, which is the item
            // AntesDeGravar later reads.
            var selecionado = (frota_pneu)View.AddNew();

            // Focus moves to the number field when its visibility changes, so it lands there once
            // the frame shows the fields.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

            // Index 0 preselects the first entry of each combo box for a new tyre.
            tipoPneusComboBox.SelectedIndex = 0;
            marcaFabricanteComboBox.SelectedIndex = 0;

            // New tyres start with status "D", today's date and the logged-in user's name.
            selecionado.stat_pneu = "D";
            selecionado.data_cadastro = System.DateTime.Today;
            selecionado.nome_usuario_cadastro = Login.UsuarioRegistrado.nome_usuario;
        }

        public bool AntesDeGravar()
        {
            // Any matches another tyre with the same number; the own code is excluded so an
            // existing record saved without changing its number passes.
            var codigoNumePneuAtual = (View.CurrentItem as frota_pneu).nume_pneu;
            var codigoPneuAtual = (View.CurrentItem as frota_pneu).codi_pneu;

            // Example: saving code 5 with number "A1" is refused when code 7 already has "A1", but
            // passes when only code 5 has it.
            if (Contexto.frota_pneu.Any(p => p.nume_pneu == codigoNumePneuAtual && p.codi_pneu != codigoPneuAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Pneu já foi cadastrado.", corFundo: CorFundo.Amarela);
                numeroPneuTextBox.Focus();
                // The duplicate is refused: returning false stops the save.
                return false;
            }

            return true;
        }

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

        private void marcaFabricanteButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup list returns its pick into marcaFabricanteComboBox as
            // MarcasFabricantesItem entries, and ShowDialog waits until the popup closes.
            var listaMarcasFabricantes = new ListaMarcasFabricantes();
            listaMarcasFabricantes.ListaBaseTela.AbertaComoPopup = true;
            listaMarcasFabricantes.ListaBaseTela.ComboBoxRetornoPesquisa = marcaFabricanteComboBox;
            listaMarcasFabricantes.ListaBaseTela.TipoComboBoxItem = typeof(Titanium.Utilitarios.MarcasFabricantesItem);

            new Popup(listaMarcasFabricantes, Window.GetWindow(this)).ShowDialog();
        }

        private void tipoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            // Same pattern for tyre types, writing TipoPneusItem entries into tipoPneusComboBox.
            var listaTipoPneu = new TipoPneu.ListaTipoPneu();
            listaTipoPneu.ListaBaseTela.AbertaComoPopup = true;
            listaTipoPneu.ListaBaseTela.ComboBoxRetornoPesquisa = tipoPneusComboBox;
            listaTipoPneu.ListaBaseTela.TipoComboBoxItem = typeof(Frota.Utilitarios.TipoPneusItem);

            new Popup(listaTipoPneu, Window.GetWindow(this)).ShowDialog();
        }
    }
}
