/*
 * Edit form for fiscal_subst_trib_mt rows that supplies the IDetalheGrid callbacks DetalheBase
 * calls. It binds to the context's object set and works through that set's default view, whose
 * current item is the record being edited. New records are flagged as manually entered, with every
 * MVA percentage at zero. Before saving, the NCM and CEST pair must be unique and the NCM must
 * exist in fiscal_ncm. Rows not entered manually have their description, NCM and CEST locked when
 * edited.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.TabelasFiscais.SubstTribMT
{
    public partial class GridDetalheSubstTribMT : IDetalheGrid, IComponentConnector
    {
        private BindingListCollectionView View;
        public RalritorEntidades Contexto;
        public new Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }

        public List<String> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual { get { return View; } }
        
        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }
        
        public UIElement PrimeiroCampo { get; set; }

        public GridDetalheSubstTribMT(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // DataContext is set before the XAML loads, and the view below is taken from it, so
            // the bindings and View share the same default view.
            DataContext = contexto.fiscal_subst_trib_mt; 

            InitializeComponent(); 

            ErrosValidacao = new List<string>();

            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            // Defaults to the MVA segment box for existing records. InicializaNovo switches it to
            // the NCM box for new ones.
            PrimeiroCampo = this.percMvaSegmentoTextBox;
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew appends the entity through the view and makes it the current item, which
            // AntesDeGravar later reads.
            fiscal_subst_trib_mt itemAdd = (fiscal_subst_trib_mt)View.AddNew();
            itemAdd.stat_inclusao_manual = true;
            // The chained assignment sets all three MVA percentages to 0.
            itemAdd.perc_mva_segmento_mt = itemAdd.perc_mva_ncm_mt = itemAdd.perc_mva_cred_outorgado_mt = 0;
            PrimeiroCampo = this.numeroNCMTextBox;
            // Focus is applied whenever the NCM box's visibility changes, which covers the moment
            // the form is shown for the new record.
            PrimeiroCampo.IsVisibleChanged += new DependencyPropertyChangedEventHandler((sender, args) => PrimeiroCampo.Focus());
        }

        public Boolean AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as fiscal_subst_trib_mt;
            // Rejects another row with the same NCM and CEST. The current row is excluded by its
            // code: if row 5 has NCM 1234 and CEST X, row 7 with the same pair blocks the save,
            // but row 5 matching itself does not.
            if (Contexto.fiscal_subst_trib_mt.Any(p => p.nume_ncm == itemAtual.nume_ncm && p.nume_cest == itemAtual.nume_cest && p.codi_subst_trib_mt != itemAtual.codi_subst_trib_mt))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este NCM já está cadastrado na lista de Substituição Tributária.", CorFundo.Ambar);
                this.numeroNCMTextBox.Focus();
                return false;
            }
            // The NCM must also appear in the NCM table. Returning false reports the failed check
            // to the caller and puts focus back on the NCM field.
            if (!Contexto.fiscal_ncm.Any(p=>p.nume_codigo_ncm == itemAtual.nume_ncm))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este NCM NÃO está cadastrado na Tabela de NCMs.", CorFundo.Ambar);
                this.numeroNCMTextBox.Focus();
                return false;
            }
            return true;
        }

        public bool DepoisDeGravar(Boolean isInsercao, Object item)
        {
            return true;
        }

        public Boolean AoCancelar()
        {
            return true;
        }

        public Boolean AoAlterarOuIncluir()
        {
            fiscal_subst_trib_mt itemAtual = View.CurrentItem as fiscal_subst_trib_mt;
            // Nothing is locked when there is no current item, or for manual rows.
            if (itemAtual == null || itemAtual.stat_inclusao_manual)
                return true;

            // Only the MVA percentages stay editable on rows that were not entered manually.
            descricaoSubstTribMTTextBox.IsEnabled = numeroNCMTextBox.IsEnabled = numeroCestTextBox.IsEnabled = false;

            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }
    }
}
