/*
 * Supplies the fields and save hooks that DetalheBase drives for a product group. The constructor
 * binds the context's group set and keeps its default view. InicializaNovo adds a row through that
 * view, and AntesDeGravar reads the view's current item to refuse a name that another group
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
namespace Ralritor.Cadastro.GrupoProduto
// ReSharper restore CheckNamespace
{
    public partial class GridDetalheGrupoProduto : IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor, and ViewAtual
        /// returns it.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_GrupoProdutoTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }


        public UIElement PrimeiroCampo
        {
            get { return nomeGrupoTextBox; }
        }


        public GridDetalheGrupoProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.ralritor_grupo_produto ;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = CollectionViewSource.GetDefaultView(DataContext) as BindingListCollectionView;
        }


        public void InicializaNovo(object itemPrevio)
        {
            // On a BindingListCollectionView, AddNew creates the item and makes it the current
            // item, which AntesDeGravar reads later; the returned value is not used.
            var ItemAtual = (ralritor_grupo_produto)View.AddNew();
            
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_grupo_produto;

            // Rows with the item's own code are skipped, so an item keeps its own name when
            // edited. For example, editing code 5 named FERRAGENS passes if only code 5 has that
            // name, but fails if code 7 has it too.
            if (Contexto.ralritor_grupo_produto.Any(p => p.nome_grupo_produto == itemAtual.nome_grupo_produto && (p.codi_grupo_produto != itemAtual.codi_grupo_produto)))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este GRUPO já está cadastrado.", CorFundo.Laranja);
                return false;
            }

            return true;
        }


        /// <summary>
        /// DepoisDeGravar, AoCancelar and AoAlterarOuIncluir all return true, with no extra work at
        /// those steps.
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
