/*
 * Supplies the field grid for a raffle promotion to the generic detail screen through
 * IDetalheGrid. The constructor binds the grid to the context's ralritor_promocao_sorteio set and
 * keeps that set's default view. InicializaNovo adds a record to that view. AntesDeGravar rejects
 * a save when another promotion already uses the same title. The remaining hooks always return
 * true, so they never block the screen's flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Threading;
using Titanium.Utilitarios;
using Titanium;
using Titanium.Controles;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Data.OleDb;
namespace Ralritor.Cadastro.PromocaoSorteio
{
    public partial class GridDetalhePromocaoSorteio : UserControl, Titanium.Controles.IDetalheGrid
    {
        private List<string> erros;

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Cadastro_Promocao_SorteioTL;
            }
        }

        public List<string> ErrosValidacao
        {
            get { return erros; }
            set
            {

                erros = value;
            }

        }
        /// <summary>
        /// Per instance, so each grid keeps the view of its own context.
        /// </summary>
        System.Windows.Data.BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }
        public Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }

        public UIElement PrimeiroCampo { get { return tituloPromocaoTextBox; } }


        public GridDetalhePromocaoSorteio(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // DataContext is set before InitializeComponent, and the view below is taken from the
            // same object, so the XAML bindings and ViewAtual work on the same collection.
            this.DataContext = contexto.ralritor_promocao_sorteio;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new promotion the current item of this grid's view, which
            // AntesDeGravar then validates.
            ralritor_promocao_sorteio item = (ralritor_promocao_sorteio)View.AddNew();


        }

        /// <summary>
        /// Returning false stops the save and leaves focus on the title box so the user can correct
        /// it.
        /// </summary>
        public bool AntesDeGravar()
        {
            ralritor_promocao_sorteio itemAtual = View.CurrentItem as ralritor_promocao_sorteio;

            // A record is a duplicate only if it has the same title and a different code. For
            // example, editing promotion 3 titled "Natal" passes against itself, but promotion 7
            // with "Natal" fails while 3 exists. The Any runs against the database, so only saved
            // records are compared.
            if (Contexto.ralritor_promocao_sorteio.Any(p => p.titu_promocao == itemAtual.titu_promocao && p.codi_promocao_sorteio != itemAtual.codi_promocao_sorteio))
            {
                tituloPromocaoTextBox.Focus();
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", este Título já está cadastrado.", Titanium.Controles.CorFundo.Vermelho);
                return false;
            }

            return true;

        }
        /// <summary>
        /// The post-save, cancel and edit-start hooks all return true and so never veto the base
        /// screen's action.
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
