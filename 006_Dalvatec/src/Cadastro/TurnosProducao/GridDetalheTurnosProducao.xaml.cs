/*
 * Supplies the turno field panel and the IDetalheGrid hooks that DetalheBase calls while inserting
 * and saving. It works on the default view of the context's turno set, the same view the detail
 * screen positions, so new and current records are shared between them. InicializaNovo only
 * appends a blank record. AntesDeGravar rejects a turno name already used by another record, and
 * the other hooks always let the step proceed.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.TurnosProducao
{
    public partial class GridDetalheTurnosProducao : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_TurnosProducaoTL; } }
        public System.Collections.Generic.List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual { get { return View; } }
        public Panel ContainerCampos { get { return camposGrid; } }
        public UIElement PrimeiroCampo { get { return nomeTurnoTextBox; } }

        public GridDetalheTurnosProducao(DalvatecEntidades contexto)
        {
            DataContext = contexto.dalvatec_turno_producao;
            Contexto = contexto;
            InitializeComponent();

            ErrosValidacao = new System.Collections.Generic.List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew appends a blank entity to the shared view and makes it current; unlike the
            // other grids, no next code is displayed.
            var novo = (dalvatec_turno_producao)View.AddNew();
        }

        public bool AntesDeGravar()
        {
            var turnoProducaoAtual = View.CurrentItem as dalvatec_turno_producao;
            int codigoAtual = 0;

            // If the code text cannot be parsed, the name check is skipped and the save is
            // allowed.
            if (int.TryParse(turnoProducaoAtual.codi_turno_producao.ToString(), out codigoAtual))
            {
                // A conflict needs an equal name on a different code, so saving a turno unchanged
                // passes. For example, code 2 named "Noite" fails only if another code also holds
                // "Noite".
                if (Contexto.dalvatec_turno_producao.Any(p => p.nome_turno_producao == turnoProducaoAtual.nome_turno_producao && p.codi_turno_producao != codigoAtual))
                {
                    MensagemAlerta.Exibe("Esse turno já foi CADASTRADO.", CorFundo.Vermelha);
                    nomeTurnoTextBox.Focus();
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
