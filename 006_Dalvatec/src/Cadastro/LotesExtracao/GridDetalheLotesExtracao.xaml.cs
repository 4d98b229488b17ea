/*
 * Provides the fields and save checks for one extraction lot inside the detail form. The
 * constructor binds the lot table as the DataContext, loads the XAML and copies the View that
 * DetalheLoteExtracao has just set. InicializaNovo adds a blank lot to that View and shows the
 * next code. AntesDeGravar refuses a name already used by a lot with a different code, and the
 * remaining hooks just return true.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;

namespace Dalvatec.Cadastro.LotesExtracao
{
    /// <summary>
    /// Interaction logic for LotesExtracao.xaml
    /// </summary>
    public partial class GridDetalheLotesExtracao : UserControl, IDetalheGrid
    {
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Cadastro_LotesExtracaoTL; }
        }

        /// <summary>
        /// Per instance and taken from DetalheLoteExtracao.View by the constructor, so
        /// DetalheLoteExtracao must set its View before this control is built.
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
            get { return nomeLoteTextBox; }  
        }

        public GridDetalheLotesExtracao(DalvatecEntidades contexto)
        {
            // Set before InitializeComponent so the XAML bindings start out against the lot table.
            this.DataContext = contexto.dalvatec_lote_extracao;
            Contexto = contexto;

            InitializeComponent();

            ErrosValidacao = new List<string>();
            View = DetalheLoteExtracao.View;
        }

        public void InicializaNovo(object itemPrevio)
        {
            //define o proximo codigo
            var Item = (dalvatec_lote_extracao)View.AddNew();

            // An empty table gives no maximum, taken as 0, so the first lot shows
            // code 1; with codes 3 and 7 saved it shows 8.
            var query = Contexto.dalvatec_lote_extracao.Select(p => (int?)p.codi_lote_extracao).Max() ?? 0;

            // The code is only shown in the label; nothing here writes it to the new lot.
            codigoLoteExtracaoLabel.Content = query + 1;
        }

        public bool AntesDeGravar()
        {
            var loteExtracaoAtual = View.CurrentItem as dalvatec_lote_extracao;

            int codigoAtual = 0;
            // The code is turned into text and parsed back. If parsing fails, the name check is
            // skipped and AntesDeGravar returns true.
            if (int.TryParse(loteExtracaoAtual.codi_lote_extracao.ToString(), out codigoAtual))
            {
                // The query runs through Contexto. Example: editing lot 5 named "Norte" passes
                // when no other lot has that name, but fails if lot 2 is also named "Norte".
                if (Contexto.dalvatec_lote_extracao.Any(p => p.nome_lote_extracao == loteExtracaoAtual.nome_lote_extracao
                    && p.codi_lote_extracao != codigoAtual))
                {
                    MensagemAlerta.Exibe("O lote para extração já foi CADASTRADO.", CorFundo.Erro);
                    
                    nomeLoteTextBox.Focus();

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
