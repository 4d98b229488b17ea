/*
 * Field panel for a fixed-asset category, hosted by DetalheBase through IDetalheGrid. It works on
 * the view that DetalheCategoriaImobilizado stored. A new category starts with its four usage
 * flags off. Before a save, it rejects a category name already used by another record. The other
 * hooks let every step proceed.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Cadastro;
using Titanium.Controles;
using Titanium.Utilitarios;
using Xceed.Wpf.Toolkit;

namespace Titanium.Cadastro.VeiculosMaquinasImoveis
{
    public partial class GridDetalheCategoriaImobilizado : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance and copied from DetalheCategoriaImobilizado.View, so that view must be set
        /// before this grid is constructed.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Kept so AntesDeGravar can query existing categories in the same context.
        /// </summary>
        public TitaniumEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_CategoriaImobilizadoTL;
            }
        }

        private List<string> _erros;
        public List<string> ErrosValidacao
        {
            get { return _erros; }
            set { _erros = value; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeCategoriaTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        
        public GridDetalheCategoriaImobilizado(TitaniumEntidades contexto)
        {
            DataContext = contexto.geral_categoria_imobilizado;
            // The DataContext is set before InitializeComponent so the XAML bindings resolve
            // against the category set.
            InitializeComponent();

            Contexto = contexto;
            ErrosValidacao = new List<string>();
            View = DetalheCategoriaImobilizado.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds the new category and makes it the view's current item. The flags below
            // are set on that item before any field is edited.
            var item = (geral_categoria_imobilizado)View.AddNew();

            // All four flags start as false, so a new category uses none of these features until
            // they are checked.
            item.stat_utiliza_renavam = false;
            item.stat_utiliza_operador = false;
            item.stat_utiliza_horimetro_hodometro = false;
            item.stat_utiliza_combustivel = false;
        }
        
        public bool AntesDeGravar()
        {
            // The current item of the view is the record DetalheBase is about to save.
            var itemAtual = View.CurrentItem as geral_categoria_imobilizado;
            // Excluding the record's own code lets an unchanged name pass. Example: editing code 3
            // named "Trator" while code 5 is also "Trator" finds code 5 and blocks the save.
            if(Contexto.geral_categoria_imobilizado.Any(p => (p.nome_categoria_imobilizado == itemAtual.nome_categoria_imobilizado)
                                                && (p.codi_categoria_imobilizado != itemAtual.codi_categoria_imobilizado)))
                {
                    // Returning false stops the save, and focus goes to the name field so it can
                    // be corrected.
                    MensagemAlerta.Exibe("Essa Categoria já foi Cadastrada !", CorFundo.VERMELHO);
                    nomeCategoriaTextBox.Focus();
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
        
    }
}
