/*
 * Field grid for a contact group, plugged into a detail frame through IDetalheGrid. It binds to
 * the context's geral_contato_grupo set and exposes its fields panel, first field and collection
 * view. It fills a color combo box from GerenciadorCores. New records come from AddNew on the
 * view. The save, cancel and edit hooks only return true, and validation errors start as an empty
 * list.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Collections.Generic;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Titanium.Cadastro.Agenda
{
    public partial class GridDetalheGruposContatos : UserControl, IDetalheGrid
    {
        public System.Enum PermissaoTela { get { return Permissoes.Titanium_Cadastro_RelacionamentosTL; } }

        public GridDetalheGruposContatos(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_contato_grupo;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // The view is taken from the DataContext assigned above, so this must stay after that
            // assignment.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            //Template
            DataTemplate template = new DataTemplate();
            // The item template is built in code as a horizontal row: a 20 by 20 square filled
            // from each item's Brush, followed by a label showing its Nome.
            FrameworkElementFactory spTemplate = new FrameworkElementFactory(typeof(StackPanel));
            spTemplate.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);

            FrameworkElementFactory retBrush = new FrameworkElementFactory(typeof(Rectangle));
            retBrush.SetValue(Rectangle.HeightProperty, 20.0);
            retBrush.SetValue(Rectangle.WidthProperty, 20.0);
            retBrush.SetBinding(Rectangle.FillProperty, new Binding("Brush"));
            spTemplate.AppendChild(retBrush);

            FrameworkElementFactory labLegenda = new FrameworkElementFactory(typeof(Label));
            labLegenda.SetBinding(Label.ContentProperty, new Binding("Nome"));
            spTemplate.AppendChild(labLegenda);

            template.VisualTree = spTemplate;

            //Binding
            corComboBox.SelectedValuePath = "Codigo";
            corComboBox.ItemTemplate = template;

            //Cores
            GerenciadorCores gerenciador = new GerenciadorCores();
            List<Cor> cores = gerenciador.Cores;

            // The items are the color list of a freshly created GerenciadorCores.
            corComboBox.ItemsSource = cores;
        }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return nomeTextBox; } }

        private List<string> errosValidacao;
        public List<string> ErrosValidacao
        {
            get
            {
                return errosValidacao;
            }

            set
            {
                errosValidacao = value;
            }
        }

        /// <summary>
        /// Starts a new record on the view through AddNew. itemPrevio is not used, and the returned
        /// item is not changed further.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            geral_contato_grupo novoItem = (geral_contato_grupo)View.AddNew();
        }

        /// <summary>
        /// These hooks all return true and do nothing else, so this grid never blocks saving,
        /// cancelling or editing.
        /// </summary>
        public bool AntesDeGravar() { return true; }

        public bool DepoisDeGravar(bool isInsercao, object item) { return true; }

        public bool AoCancelar() { return true; }

        public bool AoAlterarOuIncluir() { return true; }

        public void AlteracaoEncerrada() { }
    }
}
