using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Markup;
using Titanium.Controles;
using Titanium;
using MySql.Data.MySqlClient;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    /// <summary>
    /// Classe do formulario transacional
    /// </summary>    
    public partial class GridDetalhePatioEstoqueTora : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor; ViewAtual and
        /// AntesDeGravar act on that one.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_PatioEstoqueTL; } }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        public UIElement PrimeiroCampo { get { return nomePatioEstoqueTextBox; } }


        /// <summary>
        /// DataContext is assigned before InitializeComponent so the XAML bindings resolve against
        /// the entity set from the start.
        /// </summary>
        public GridDetalhePatioEstoqueTora(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_patio_estoque_tora;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // This is the same default view that DetalhePatioEstoqueTora has already moved to the
            // edited item.
            View = (BindingListCollectionView)(CollectionViewSource.GetDefaultView(DataContext));
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew adds a fresh entity and makes it the view's current item, which is the one
            // AntesDeGravar later checks.
            dalvatec_patio_estoque_tora patioEstoque = (dalvatec_patio_estoque_tora)View.AddNew();
            
            // Focus waits until the name box becomes visible, since WPF cannot focus a hidden
            // element.
            PrimeiroCampo.IsVisibleChanged +=
                (sender, args) => PrimeiroCampo.Focus();
        }


        /// <summary>
        /// Verifica se o nome do pátio já está cadastrado
        /// </summary>        
        public bool AntesDeGravar()
        {
            dalvatec_patio_estoque_tora PatioEstoqueAtual = View.CurrentItem as dalvatec_patio_estoque_tora;
            int codigoAtual = 0;
            // The key is read through its string form; if it does not parse, the duplicate check
            // is skipped and true is returned.
            if(Int32.TryParse(PatioEstoqueAtual.codi_patio_estoque_tora.ToString(), out codigoAtual))
            {
                // Any other record with the same name blocks the save, while the record's own key
                // is excluded. Editing record 5 named "Norte" fails only if a record other than 5
                // is also named "Norte".
                if(Contexto.dalvatec_patio_estoque_tora.Any(
                    p => p.nome_patio_estoque_tora == PatioEstoqueAtual.nome_patio_estoque_tora
                    && p.codi_patio_estoque_tora != codigoAtual))
                {
                    MensagemAlerta.Exibe("ESSE PÁTIO já foi CADASTRADO.", CorFundo.Laranja);
                    nomePatioEstoqueTextBox.Focus();
                    // Returning false stops the save, and the cursor is left in the name field so
                    // it can be corrected.
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The remaining IDetalheGrid hooks return true or do nothing, so they place no conditions
        /// on saving, cancelling or editing.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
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
