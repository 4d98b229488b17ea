/*
 * Provides the fields and save checks for one extraction mato inside the detail form. The
 * constructor binds the mato table as the DataContext, loads the XAML and copies the static View
 * from DetalheMatoExtracao. That View is then shared with the form through ViewAtual.
 * InicializaNovo adds a blank mato, and AntesDeGravar blocks saving when another mato with a
 * different code already has the same name.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.MatosExtracao
{
    /// <summary>
    /// Interaction logic for MatoExtracao.xaml
    /// </summary>
    public partial class GridDetalheMatosExtracao : UserControl, IDetalheGrid
    {
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_MatosEtracaoTL; }
        }

        /// <summary>
        /// Per instance and copied from DetalheMatoExtracao.View, which must be set before this
        /// constructor runs.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;
        
        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return nomeMatoExtracaoTextBox; }  
        }

        public GridDetalheMatosExtracao(DalvatecEntidades contexto)
        {
            // Assigned before InitializeComponent so the XAML bindings start out against the mato
            // table.
            this.DataContext = contexto.dalvatec_mato_extracao;
            Contexto = contexto;

            InitializeComponent();

            ErrosValidacao = new List<string>();
            View = DetalheMatoExtracao.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew adds a blank mato to the View and makes it the current item, which
            // AntesDeGravar later reads through CurrentItem. Unlike the lot grid, no next code is
            // shown here.
            var Item = (dalvatec_mato_extracao)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var matoExtracaoAtual = View.CurrentItem as dalvatec_mato_extracao;

            int codigoAtual = 0;
            // If the code does not parse as an int, the duplicate check is skipped and saving
            // proceeds.
            if (int.TryParse(matoExtracaoAtual.codi_mato_extracao.ToString(), out codigoAtual))
            {
                // Example: saving mato 3 named "Serra" fails if mato 8 is also named "Serra"; mato
                // 3 itself is excluded by its code.
                if (Contexto.dalvatec_mato_extracao.Any(p => p.nome_mato_extracao == matoExtracaoAtual.nome_mato_extracao
                    && p.codi_mato_extracao != codigoAtual))
                {
                    MensagemAlerta.Exibe("Esse NOME já foi CADASTRADO.", CorFundo.Erro);
                    
                    nomeMatoExtracaoTextBox.Focus();

                    // false is returned only after the error message is shown and the name box has
                    // focus.
                    return false;
                }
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
