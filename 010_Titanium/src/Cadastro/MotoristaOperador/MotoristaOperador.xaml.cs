using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Titanium.Cadastro.MotoristaOperador
{
    /// <summary>
    /// Lógica interna para GridDetalheMotoristaOperador.xaml
    /// </summary>
    public partial class GridDetalheMotoristaOperador : UserControl, IDetalheGrid
    {
        //Lugar onde conversar com o banco de dados.

        private BindingListCollectionView View;
        private TitaniumEntidades Contexto;

        /// <summary>
        /// Colocar o nome para colocar dentro das permissões lá do sistema.
        /// </summary>
        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_Motorista_OperadorTL;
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

        public UIElement PrimeiroCampo { get { return this.nomeMotoristaOperadorTextBox; } }

        public GridDetalheMotoristaOperador(TitaniumEntidades contexto)
        {
            // DataContext must be set before InitializeComponent so the field bindings resolve on
            // load.
            this.DataContext = contexto.geral_motorista_operador;
            Contexto = contexto;//iniciação de contexto.
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Reuses the static view from the detail screen, so that screen's constructor must
            // already have run; otherwise View is null.
            View = DetalheMotoristaOperadorExtracaoMadeira.View;//recebe a lista ordenada.
        }

        /// <summary>
        /// No inicio funcão para quando criar nova guia.
        /// </summary>
        /// <param name="itemPrevio"></param>
        public void InicializaNovo(object itemPrevio)
        {
            var itemNovo = (geral_motorista_operador)View.AddNew();//cria um novo item na view da tela.
        }

        /// <summary>
        /// Antes de gravar a alteração.
        /// </summary>
        /// <returns>Retorna se deve continuar ou não a alteração.</returns>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as geral_motorista_operador;
            int codigoAtual = 0;
            // The code is parsed through its text form; if parsing fails, the duplicate check is
            // skipped and the save proceeds.
            if (int.TryParse(itemAtual.codi_motorista_operador.ToString(), out codigoAtual))
            {
                // The row's own code is excluded so an unchanged name on edit is not reported as a
                // duplicate.
                if (Contexto.geral_motorista_operador.Any(p => p.nome_motorista_operador == itemAtual.nome_motorista_operador && p.codi_motorista_operador != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", eSSE MOTORISTA/OPERADOR JÁ FOI CADASTRADO.", CorFundo.VERMELHO);
                    // Focus returns to the name field so the user can correct it before retrying.
                    nomeMotoristaOperadorTextBox.Focus();
                    return false;
                }
            }
            return true;//Continua a lógica..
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
