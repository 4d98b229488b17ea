/*
 * Supplies the serraria field panel and the IDetalheGrid hooks that DetalheBase calls while
 * inserting and saving. The constructor takes the default view of the context's serraria set, the
 * same view the detail screen positions. Because of that, AddNew and CurrentItem here work on the
 * record being edited. InicializaNovo adds a blank record and shows the next code, and
 * AntesDeGravar rejects a name another record already uses. The remaining hooks always allow the
 * step.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.SerrariasProducao
{
    public partial class GridDetalheSerrariasProducao : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_SerrariasProducaoTL; } }
        public System.Collections.Generic.List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomeSerrariaTextBox; } }

        public GridDetalheSerrariasProducao(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_serraria_producao;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new System.Collections.Generic.List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a blank entity to the shared view and makes it current, which is the
            // item AntesDeGravar checks.
            var novo = (dalvatec_serraria_producao)View.AddNew();
            // The displayed code is the highest stored code plus one; the int? cast gives null on
            // an empty set, so an empty table shows 1. For example, codes 2 and 9 give 10. Only
            // the label is set.
            codigoSerrariasProducaoLabel.Content = (Contexto.dalvatec_serraria_producao.Select(p => (int?)p.codi_serraria_producao).Max() ?? 0) + 1;
        }

        public bool AntesDeGravar()
        {
            var serrariaProducaoAtual = View.CurrentItem as dalvatec_serraria_producao;
            int codigoAtual = 0;

            // If the code text cannot be parsed, the name check is skipped and the save is
            // allowed.
            if (int.TryParse(serrariaProducaoAtual.codi_serraria_producao.ToString(), out codigoAtual))
            {
                // A conflict needs an equal name on a different code, so re-saving a record with
                // its own name passes.
                if (Contexto.dalvatec_serraria_producao.Any(p => p.nome_serraria_producao == serrariaProducaoAtual.nome_serraria_producao && p.codi_serraria_producao != codigoAtual))
                {
                    MensagemAlerta.Exibe("A SERRARIA já foi CADASTRADA.", CorFundo.Vermelha);
                    nomeSerrariaTextBox.Focus();
                    // Returning false cancels the save and leaves the cursor in the name box.
                    return false;
                }
                else
                {
                    return true;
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
