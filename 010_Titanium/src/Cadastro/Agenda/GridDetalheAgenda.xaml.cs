/*
 * Supplies the contact fields to `DetalheBase` through `IDetalheGrid`. It binds to the context's
 * `geral_contato` collection and keeps that collection's default view, which is also the view
 * `DetalheAgenda` gives the base. It exposes the permission, the error list, the first field and
 * the field container. `InicializaNovo` adds a contact through the view and copies the company's
 * municipality code into it. `AntesDeGravar` stamps `tipo_pessoa` before saving. The group button,
 * or Insert in the group combo box, opens the group list as a modal popup that returns into the
 * combo box.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using System.Windows.Data;
using System.Windows.Input;
using Titanium.Utilitarios;
using System.Data.Entity;

namespace Titanium.Cadastro.Agenda
{
    public partial class GridDetalheAgenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        private TitaniumEntidades Contexto;

        #region Propriedades IDetalheGrid

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_RelacionamentosTL; }
        }

        private List<string> erros;

        public List<string> ErrosValidacao
        {
            get { return erros; }
            set { erros = value; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }
        #endregion

        public GridDetalheAgenda(TitaniumEntidades contexto)
        {
            // `DataContext` is set before `InitializeComponent`, so the XAML bindings resolve
            // against the collection as soon as they are created.
            this.DataContext = contexto.geral_contato;
            Contexto = contexto;

            this.InitializeComponent();

            this.ErrosValidacao = new List<string>();

            // Uses the default view of the collection just set as `DataContext`, so `ViewAtual`
            // and the bound fields follow the same current item.
            View = CollectionViewSource.GetDefaultView(this.DataContext) as BindingListCollectionView;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // `AddNew` appends a new contact to the collection and makes it the view's current
            // item, which is the item the fields then edit.
            var item = View.AddNew() as geral_contato;
            // The municipality code is copied only when the logged-in company has one.
            if (Login.EmpresaRegistrada.codi_municipio.HasValue)
                item.codi_municipio = Login.EmpresaRegistrada.codi_municipio.Value;
        }

        /// <summary>
        /// Sets `tipo_pessoa` to "A" on whatever item is current, whether it is an insert or an
        /// edit. `DetalheAgenda` reads this value to decide whether to keep the alter button.
        /// Always returns true.
        /// </summary>
        public bool AntesDeGravar()
        {
            (View.CurrentItem as geral_contato).tipo_pessoa = "A";
            return true;
        }

        /// <summary>
        /// These hooks do no work and return true.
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

        
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void grupoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The nested initializer sets properties on the list's existing `ListaBaseTela` object
            // rather than creating a new one. It opens the list as a popup with `grupoComboBox` as
            // the return target and `GrupoContatoItem` as the item type.
            var lista = new ListaGruposContatos() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = this.grupoComboBox, TipoComboBoxItem = typeof(GrupoContatoItem) } };
            var popup = new Popup(lista, Window.GetWindow(this));
            // `ShowDialog` blocks until the popup closes, with the current window as owner.
            popup.ShowDialog();
        }

        private void GrupoComboBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                // Reuses the button handler, which reads neither argument, so nulls are enough.
                // Marking the key handled stops Insert from reaching the combo box.
                grupoButton_OnClick(null, null);
                e.Handled = true;
            }
        }
    }
}
