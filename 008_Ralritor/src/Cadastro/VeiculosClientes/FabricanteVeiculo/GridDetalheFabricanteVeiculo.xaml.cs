/*
 * Edit form for ralritor_veiculo_fabricante rows that supplies the IDetalheGrid callbacks
 * DetalheBase calls. It binds to the context's manufacturer set and tracks the record being edited
 * through that set's default view. New records are added through the view. The only save rule is
 * that no other manufacturer may have the same name. The other callbacks accept every step
 * unchanged.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using System.Linq;
using System;
using Titanium.Controles;
using Titanium;

namespace Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo
{
    public partial class GridDetalheFabricanteVeiculo : IDetalheGrid, IComponentConnector
    {
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public new Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; } }

        public List<String> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }

        /// <summary>
        /// Always the name box, for both new and existing records.
        /// </summary>
        public UIElement PrimeiroCampo { get { return this.nomeFabricanteTextBox; } }

        public GridDetalheFabricanteVeiculo(RalritorEntidades contexto)
        {
            Contexto = contexto;

            DataContext = contexto.ralritor_veiculo_fabricante;
            
            InitializeComponent();

            ErrosValidacao = new List<string>();

            // Taken from the DataContext set above, so it is the same default view the XAML
            // bindings follow.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew appends the entity and makes it the view's current item, which AntesDeGravar
            // reads.
            ralritor_veiculo_fabricante funcionarioAdd = (ralritor_veiculo_fabricante)View.AddNew();
        }

        public Boolean AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_veiculo_fabricante;

            // The row's own code is excluded, so saving a row unchanged passes. If row 3 is named
            // "Ford" and row 8 is also "Ford", saving row 3 is rejected.
            bool existeMesmoNome = Contexto.ralritor_veiculo_fabricante.Any(p => p.nome_fabricante == itemAtual.nome_fabricante && p.codi_veiculo_fabricante != itemAtual.codi_veiculo_fabricante);

            if (existeMesmoNome)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Fabricante já está Cadastrado.", CorFundo.Ambar);
                return false;
            }
            
            return true;
        }

        public bool DepoisDeGravar(Boolean isInsercao, Object item)
        {
            return true;
        }

        public Boolean AoCancelar()
        {
            return true;
        }

        public Boolean AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }
    }
}
