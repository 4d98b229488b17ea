/*
 * Supplies the document and inspection fields that a detail frame hosts through IDetalheGrid,
 * bound to the context's frota_documento_vistoria set. A new record is added through the default
 * collection view with the first periodicity preselected and focus sent to the description. The
 * save, cancel and edit hooks return true and add no checks of their own, and AlteracaoEncerrada
 * does nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DocumentacaoVistoria
{
    public partial class GridDetalheDocumentacaoVistoria : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_DocumentacaoVistoriaTL; } }

        List<string> errosValidacao;
        public List<String> ErrosValidacao { get { return errosValidacao; } set { errosValidacao = value; } }

        BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return descricaoDocumentoVistoriaTextBox; } }

        private FrotaEntidades Contexto;

        public GridDetalheDocumentacaoVistoria(FrotaEntidades contexto)
        {
            this.DataContext = contexto.frota_documento_vistoria;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew creates the document and makes it the view's current item.
            var selecionado = (frota_documento_vistoria)View.AddNew();

            // Focus goes to the description field when its visibility changes, that is, once the
            // frame shows it.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

            // Index 0 picks the first periodicity option for a new record.
            periodicidadeComboBox.SelectedIndex = 0;
        }

        public bool AntesDeGravar()
        {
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
    }
}
