/*
 * Supplies the fields and save hooks that DetalheBase drives for a stock section. The constructor
 * binds the context's section set and keeps its default view. InicializaNovo adds a row through
 * that view, and AntesDeGravar checks the view's current item for a name that another section
 * already uses. The remaining hooks return true and add no checks.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

// ReSharper disable CheckNamespace
namespace Ralritor.Cadastro.SecaoProduto
// ReSharper restore CheckNamespace
{
    public partial class GridDetalheSecaoProduto : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_SecaoProdutoTL; }
        }

        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeSecaoProdutoTextBox; }
        }
        public GridDetalheSecaoProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The bindings declared in InitializeComponent take this section set as their
            // DataContext.
            DataContext = contexto.ralritor_secao_estoque;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new section the view's current item, which AntesDeGravar reads when
            // saving; the return value is not used.
            var ItemAtual = (ralritor_secao_estoque)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_secao_estoque;

            // Rows with the same code are skipped, so saving an unchanged name passes. For
            // example, code 3 named DEPOSITO is refused only if another code, such as 8, also has
            // DEPOSITO.
            if (Contexto.ralritor_secao_estoque.Any(p => p.nome_secao_estoque == itemAtual.nome_secao_estoque && (p.codi_secao_estoque != itemAtual.codi_secao_estoque)))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", esta SEÇÃO já está cadastrada.", CorFundo.Laranja);
                return false;
            }

            return true;
        }

        /// <summary>
        /// These hooks return true, leaving DetalheBase's flow unchanged at those steps.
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


    }
}
