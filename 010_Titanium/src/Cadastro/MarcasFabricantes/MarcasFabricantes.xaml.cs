using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.MarcasFabricantes
{
    /// <summary>
    /// Lógica interna para GridDetalheMarcasFabricantes.xaml
    /// </summary>
    public partial class GridDetalheMarcasFabricantes : UserControl, IDetalheGrid
    {
        //Lugar onde conversar com o banco de dados.

        private BindingListCollectionView View;
        /// <summary>
        /// Colocar o nome para colocar dentro das permissões lá do sistema.
        /// </summary>
        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_MarcaFabricanteTL;
            }
        }

        /// <summary>
        /// Permite acesso aos erros de contexto.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Acesso a view atual da lista sempre.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos { get { return this.camposGrid; } }

        public UIElement PrimeiroCampo { get { return this.nomeMarcaFabricantePecaTextBox; } }

        public TitaniumEntidades Contexto;

        /// <summary>
        /// The context's set is both the DataContext and the source of the default view, so this
        /// view shares currency with the detail screen's view over the same set.
        /// </summary>
        public GridDetalheMarcasFabricantes(TitaniumEntidades contexto)
        {
            Contexto = contexto;
            this.DataContext = contexto.geral_marca_fabricante;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Per instance, so each grid keeps the view set by its own constructor.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// No inicio funcão para quando criar nova guia.
        /// </summary>
        /// <param name="itemPrevio"></param>
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new row the current item, which AntesDeGravar then reads.
            var itemNovo = (geral_marca_fabricante)View.AddNew();
        }

        /// <summary>
        /// Antes de gravar a alteração.
        /// </summary>
        /// <returns>Retorna se deve continuar ou não a alteração.</returns>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_marca_fabricante;
            // Duplicate check by exact name, excluding the row itself so saving an unchanged
            // record passes. A new row compares against its unsaved code.
            if (Contexto.geral_marca_fabricante.Any(p => p.nome_marca_fabricante == itemAtual.nome_marca_fabricante && p.codi_marca_fabricante != itemAtual.codi_marca_fabricante))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta MARCA já está cadastrada.", Controles.CorFundo.CINZA);
                // Returning false stops the save and keeps the form open for correction.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Depois de gravar itens do controle
        /// </summary>
        /// <param name="isInsercao">Se true é inserção, se false é edição</param>
        /// <param name="item">O item editado</param>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Caso alguma ação precise ser feita ao cancelar isto ainda não é usado
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Caso algum controle necessite que saiba que um botão de Alterar/Incluir foi requisitado lá no Master Detalhe
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// Avisa a algum item que precisa saber caso ela seja fechada. ATENÇÃO: Sempre vai ser disparado.
        /// </summary>
        public void AlteracaoEncerrada()
        {
            //não é necessária a implementação aqui caso não seja...
        }
    }
}
