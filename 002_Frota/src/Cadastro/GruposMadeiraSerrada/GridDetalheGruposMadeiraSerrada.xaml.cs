using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;

namespace Frota.Cadastro.GruposMadeiraSerrada
{
    /// <summary>
    /// Interação lógica para GridDetalheGruposMadeiraSerrada.xam
    /// </summary>
    public partial class GridDetalheGruposMadeiraSerrada : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela // indica qual das permissoes de acesso a tela serao utilizadas pelo controle ListaBase para controlar habilitacao dos botoes
        {
            get
            {
                return Permissoes.Frota_Cadastro_GruposMadeiraSerradaTL;
            }
        }

        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        BindingListCollectionView View;
        FrotaEntidades Contexto;

        //lista que retorna os erros de validacao
        public List<String> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Essa propriedade indica qual o controle que recebera o foco inicial em edicao e insercao 
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return nomeGrupoMadeiraSerradaTextBox; }
        }

        public GridDetalheGruposMadeiraSerrada(FrotaEntidades contexto)
        {
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // this entity set from the start.
            this.DataContext = contexto.frota_grupo_madeira_serrada; ;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new List<String>();
            // This is the default view of the same set that the detail screen positions, so both
            // work on one current item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
        }

        /// <summary>
        /// Deve ser chamado sempre ao inserir um novo item em modo de insercao
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew makes the new row the current item of the view.
            var itemNovo = (frota_grupo_madeira_serrada)View.AddNew();
           
            // The next code is the largest stored code plus one, or 1 when the table is empty. For
            // example, codes 1, 2 and 5 give 6. Only the label shows it, and it reads committed
            // rows only.
            this.codigoGrupoMadeiraLabel.Content = (Contexto.frota_grupo_madeira_serrada.Select(p => (int?)p.codi_grupo_madeira_serrada).Max() ?? 0) + 1;
         
        }

        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid, nao permite
        /// gravar um grupo com nome ja cadastrado.
        /// </summary>
        public bool AntesDeGravar()
        {
            // The current item must be a sawn-wood group, or the next line fails with a null
            // reference.
            frota_grupo_madeira_serrada grupoMadeiraAtual = View.CurrentItem as frota_grupo_madeira_serrada;
            Int32 codigoAtual = 0;

            if (Int32.TryParse(grupoMadeiraAtual.codi_grupo_madeira_serrada.ToString(), out codigoAtual))
            {

                // A name that equals the name of another code is refused, and the code check keeps
                // the record from colliding with itself when it is edited.
                if (Contexto.frota_grupo_madeira_serrada.Any(p => p.nome_grupo_madeira_serrada == grupoMadeiraAtual.nome_grupo_madeira_serrada
                    && p.codi_grupo_madeira_serrada != codigoAtual))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + "O GRUPO de madeira serrada já foi CADASTRADO.", CorFundo.Vermelho);

                    this.nomeGrupoMadeiraSerradaTextBox.Focus();
                    // Returning false keeps the screen in edit mode, so nothing is saved.
                    return false; //nao permite a troca de estado
                }
            }           

            return true;
        }



        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, Object item)
        {
            return true;
        }

        /// <summary>
        /// Essa propriedade e chamada no evendo de carregamento da controle casteado por IDetalheGrid
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Essa propriedade deve retornar false quando nao for para o campo atual receber o foco.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// O conteudo neste metodo deve ser colocado no PropertyChanged do BindingListCollectionView que contem as modificacoes.
        /// </summary>
        public void AlteracaoEncerrada()
        {
          
        }
    }
}
