/*
 * Edits the other-outgoing-destination records inside a detail screen. The constructor binds the
 * entity set as DataContext and takes its default collection view, whose current item is the
 * record being edited. InicializaNovo adds a new record and proposes the next code. AntesDeGravar
 * stops a save when another record already uses the same name. The remaining hooks return true or
 * do nothing.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;

namespace Frota.Cadastro.DestinacaoOutrasSaidas
{
    /// <summary>
    /// Interaction logic for DestinacaoOutrasSaidas.xaml
    /// </summary>
    public partial class GridDetalheDestinacaoOutrasSaidas : System.Windows.Controls.UserControl, Titanium.Controles.IDetalheGrid
    {
        #region 1. Inicializador e Propriedades

        public System.Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Destinacao_Outras_SaidasTL; } }

        public List<string> ErrosValidacao { get; set; }

        private FrotaEntidades Contexto;
        /// <summary>
        /// Each instance keeps its own view over its own context.
        /// </summary>
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomeDestinacaoTextBox; } }


        public GridDetalheDestinacaoOutrasSaidas(FrotaEntidades contexto)
        {
            // Set before InitializeComponent, so any bindings it creates already see the entity
            // set.
            this.DataContext = contexto.frota_destinacao_outra_saida; //Conjunto de dados utilizados no detalhe          

            Contexto = contexto;//Variavel de comunicação com o banco de dados
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // GetDefaultView returns the same view object for the same collection. This view
            // therefore shares its current item with the one DetalheDestinacaoOutrasSaidas
            // positions on the same context.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        #endregion

        #region 2. Operações de Inicialização


        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds the record to the view's collection and makes it the current item, which
            // AntesDeGravar later reads.
            frota_destinacao_outra_saida i = (frota_destinacao_outra_saida)View.AddNew();

            PrimeiroCampo.IsVisibleChanged += (object sender, DependencyPropertyChangedEventArgs args) => PrimeiroCampo.Focus();

            #region Gera Código
            // Proposes the highest stored code plus one, queried from the database;
            // DefaultIfEmpty(0) makes an empty table give 1, and codes 1, 2 and 5 give 6.
            codigoDestinacaoOutrasSaidasLabel.Content = (Contexto.frota_destinacao_outra_saida.Select(p => p.codi_destinacao_outra_saida).DefaultIfEmpty<Int16>(0).Max() + 1);

            #endregion
        }

        #endregion

        #region 3. Gravação

        public bool AntesDeGravar()
        {
            int codigoAtual;
            var bombaAtualAtual = View.CurrentItem as frota_destinacao_outra_saida;

            // A short always parses into an int, so this branch runs on every save with
            // codigoAtual holding the current code.
            if (int.TryParse(bombaAtualAtual.codi_destinacao_outra_saida.ToString(), out codigoAtual))
            {
                // Runs as a database query. A record with the same name and a different code
                // blocks the save, while re-saving a record under its own name passes because its
                // own code is excluded.
                if (Contexto.frota_destinacao_outra_saida.Any(p => p.nome_destinacao_outra_saida == bombaAtualAtual.nome_destinacao_outra_saida && p.codi_destinacao_outra_saida != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", eSSA DESTINAÇÃO já foi CADASTRADA.", CorFundo.Vermelho);
                    nomeDestinacaoTextBox.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// These hooks return true and AlteracaoEncerrada is empty, so they add no checks of their
        /// own.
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
        { }

        #endregion
    }
}
