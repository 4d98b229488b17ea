/*
 * Provides the edit fields for one ICMS tax-benefit record, bound to the entity context's
 * fiscal_beneficio_icms collection and its default view, and supplies the IDetalheGrid hooks.
 * InicializaNovo adds a record, optionally copying fields from a previous one. AntesDeGravar
 * refuses the save when the NCM name box is empty or another record already uses the same NCM, and
 * otherwise copies the combo text into the description. The remaining hooks accept
 * unconditionally. A typed NCM is looked up in fiscal_ncm when focus moves to another text box,
 * and a modal list fills the tax-combination combo box.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.TabelasFiscais.BeneficioIcms {
    public partial class GridDetalheBeneficioIcms : IDetalheGrid {
        /// <summary>
        /// Per instance: the default view of this grid's collection, which DetalheBeneficioIcms
        /// positions before building this grid.
        /// </summary>
        public BindingListCollectionView View;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_SituacoesTributariasTL;

        public RalritorEntidades Contexto;

        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;
        public UIElement PrimeiroCampo => numeroNcmTextBox;

        public GridDetalheBeneficioIcms(RalritorEntidades contexto) {
            InitializeComponent();
            Contexto = contexto;
            DataContext = Contexto.fiscal_beneficio_icms;
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            ErrosValidacao = new List<string>();
        }

        /// <summary>
        /// The new record starts on 1 January 2020 under the registered company. When itemPrevio is
        /// a benefit record, its description, number, operation type, NCM and combination are
        /// copied in.
        /// </summary>
        public void InicializaNovo(object itemPrevio) {
            var novo = (fiscal_beneficio_icms)View.AddNew();
            novo.inic_vigencia = new DateTime(2020, 1, 1);
            novo.codi_empresa = EmpresaRegistrada.codi_empresa;

            if (itemPrevio is fiscal_beneficio_icms itemAnterior) {
                novo.desc_beneficio_icms = itemAnterior.desc_beneficio_icms;
                novo.nume_beneficio_icms = itemAnterior.nume_beneficio_icms;
                novo.tipo_operacao = itemAnterior.tipo_operacao;
                novo.nume_ncm = itemAnterior.nume_ncm;
                novo.codi_combinacao_tributaria = itemAnterior.codi_combinacao_tributaria;
            }

            // Focus moves to the first field whenever its visibility changes, for example when the
            // detail screen first shows it.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar() {
            var itemAtual = View.CurrentItem as fiscal_beneficio_icms;

            // An empty NCM name box counts as an NCM not entered correctly. Focus goes back to the
            // number box and the save is refused.
            if (string.IsNullOrEmpty(nomeNcmTextBox.Text)) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o NCM não foi informado corretamente.", CorFundo.Vermelho);
                numeroNcmTextBox.Focus();
                return false;
            }

            // Only other records count: if record 5 is being edited with NCM X, record 5 itself is
            // ignored, but a record 7 with NCM X refuses the save.
            if (Contexto.fiscal_beneficio_icms.Any(p => p.nume_ncm == itemAtual.nume_ncm && p.codi_beneficio_icms != itemAtual.codi_beneficio_icms)) {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", NCM já Cadastrado em Outro Benefício!", CorFundo.Vermelho);
                numeroNcmTextBox.Focus();
                return false;
            }

            // The description is taken from the combo box text at save time and overwrites the
            // bound value.
            itemAtual.desc_beneficio_icms = beneficioComboBox.Text;
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item) {
            return true;
        }

        public bool AoCancelar() {
            return true;
        }

        public bool AoAlterarOuIncluir() {
            return true;
        }

        public void AlteracaoEncerrada() {

        }

        /// <summary>
        /// The check runs only when focus moves to another TextBox and the number is not empty. An
        /// unknown NCM triggers an orange warning and a refocus, but the value is kept.
        /// </summary>
        private void numeroNcmTextBox_LostKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e) {
            if (e.NewFocus is System.Windows.Controls.TextBox && !string.IsNullOrEmpty(numeroNcmTextBox.Text)) {
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == this.numeroNcmTextBox.Text)) {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", NCM não localizado na base de dados.", CorFundo.Laranja);
                    numeroNcmTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// The list opens as a popup whose selection is written back into
        /// combinacaoTributariaComboBox as CombinacaoTributariaItem entries. ShowDialog blocks
        /// until the popup closes.
        /// </summary>
        private void combinacaoTributariaButton_Click(object sender, RoutedEventArgs e) {
            var lista = new Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria.ListaCombinacaoTributaria(Contexto) {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoTributariaComboBox, TipoComboBoxItem = typeof(Ralritor.Utilitarios.CombinacaoTributariaItem) }
            };

            var popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }
    }
}
