/*
 * Supplies the editable fields for a time-clock record inside the shared detail frame by
 * implementing IDetalheGrid. The frame reads the permission, the first field, the field container
 * and the current view through the interface. It also calls the lifecycle hooks, all of which
 * return true here and so never block a save, cancel or edit. New records come from AddNew on the
 * collection's default view. The search button opens the employee list as a modal popup that
 * writes its choice back into the employee combo box.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Movimento.MarcacaoPonto
{
    public partial class GridDetalheMarcacaoPonto : UserControl, IDetalheGrid
    {
        
        private BindingListCollectionView View;

        public GridDetalheMarcacaoPonto(TitaniumEntidades contexto)

        {
            // The collection is set as DataContext before InitializeComponent, so the XAML
            // bindings resolve against it as soon as they are built.
            DataContext = contexto.geral_marcacao_ponto;
            InitializeComponent();
            // The combo lists only employees whose code is greater than zero, and the third
            // argument is true only when Login.ParametroEmpInterna equals "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "",Login.ParametroEmpInterna == "S").ListaItens;
            ErrosValidacao = new List<string>();

            // This is the default view of the same collection used as DataContext, so AddNew and
            // the current position are shared with the bindings.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

        }

        #region IDetalheGrid Members

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Movimento_MarcacaoPontoTL; }
        }

        private List<string> _erroValidacao;
        public List<string> ErrosValidacao
        {
            get { return _erroValidacao; }
            set { _erroValidacao = value; }
        }

        public UIElement PrimeiroCampo { get { return funcionarioComboBox; } }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }


        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// itemPrevio is ignored; AddNew both creates the record and makes it the view's current
        /// item, so the bound fields start out empty.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var mp = (geral_marcacao_ponto)View.AddNew();
        
            
        }


  
   

        /// <summary>
        /// Returning true from this and the hooks below lets the detail frame continue without
        /// extra checks.
        /// </summary>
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

        public void ExecutaKeyDown(object sender, KeyEventArgs e)
        {
           
        }
        #endregion

        /// <summary>
        /// The popup is modal, and the list's chosen employee is sent to funcionarioComboBox, typed
        /// as FuncionariosItem, so the combo shows it once the dialog closes.
        /// </summary>
        private void codiFuncionarioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var f = new ListaFuncionarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioComboBox,
                    TipoComboBoxItem = typeof(FuncionariosItem)
                }
                
            };
            var p = new Popup(f,Window.GetWindow(this));
            p.ShowDialog();

      
        }
    }
}
