/*
 * Supplies the fields and save rules of the commission entry form that DetalheContaComissao places
 * inside a DetalheBase. It works on the view that screen stored in its static View, so the current
 * item there is the one shown, inserted or checked. On load it labels where the entry came from.
 * InicializaNovo adds a record with default values. AntesDeGravar rejects a value of zero or less
 * and a date after today, and focuses the field to fix.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;

#endregion

namespace Cash.Movimento.ContaComissao
{
    public partial class GridDetalheContaComissao : UserControl, IDetalheGrid
    {
        #region ILista

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContaComissaoVendedorTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        private BindingListCollectionView View;

        #endregion ILista

        private CashEntidades Contexto;

        public UIElement PrimeiroCampo
        {
            get { return dataMovimentoTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos { get { return camposGrid; } }

        public GridDetalheContaComissao(CashEntidades contexto)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            InitializeComponent();

            // Read from the static field, which DetalheContaComissao sets just before building
            // this grid; without that the grid would use whatever view was stored last.
            View = DetalheContaComissao.View;

            DataContext = Contexto.cash_conta_comissao;
        }

        private void GridDetalheContaComissao_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_comissao;
            if (itemAtual == null) return;
            if (itemAtual.codi_conta_comissao_estorno > 0) origemContaComissaoLabel.Content += " (ESTORNADA)";
            else if (itemAtual.codi_conta_comissao_estornado > 0) origemContaComissaoLabel.Content = "ESTORNO DE CONTA CORRENTE";
            visualizaVendaButton.Visibility = Visibility.Hidden;
            // Origin label order: a linked payable comes first, then a sale receipt showing the
            // document number; any other entry is marked as manual.
            if (itemAtual.codi_conta_pagar > 0)
            {
                // Shows the number of the matching payable found in the context, or the item's own
                // code when no record matches.
                var contaPagar = Contexto.cash_conta_pagar.FirstOrDefault(p => p.codi_conta_pagar == itemAtual.codi_conta_pagar);
                origemContaComissaoLabel.Content = "Conta a Pagar nº " + (contaPagar != null ? contaPagar.codi_conta_pagar : itemAtual.codi_conta_pagar);
            }
            else if (itemAtual.codi_pedido_venda_recebimento > 0)
            {
                origemContaComissaoLabel.Content = "Pedido de Venda " + itemAtual.nume_documento;
            }
            else
            {
                origemContaComissaoLabel.Content = "Lançamento MANUAL";
            }
        }

        public void InicializaNovo(dynamic itemPrevio)
        {
            // AddNew creates the record in the view and makes it the current item, which
            // AntesDeGravar later reads.
            var item = (cash_conta_comissao) View.AddNew();
            var previo = (cash_conta_comissao) itemPrevio;

            // Campos Default
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.codi_vendedor_representante = SelecaoFiltroContaComissao.CodigoVendedorRepresentanteAtual;
            // A previous entry passes on its date, so consecutive inserts keep the same day; with
            // no previous entry, today is used.
            item.data_movimento = previo == null ? DateTime.Today : previo.data_movimento;
            item.tipo_movimento = "C";
            item.valo_movimento = 0;
            item.codi_safra = SelecaoFiltroContaComissao.CodigoSafraAtual;
            codigoContaComissaoLabel.Content = "NOVO";
            // Moves the cursor to the date field once it becomes visible.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            var registroAtual = View.CurrentItem as cash_conta_comissao;

            // Zero is invalid: 0,00 stops the save with a red alert and focus on the value field.
            // The date is checked only after the value passes.
            if (registroAtual.valo_movimento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do lançamento deve ser MAIOR que 0,00. Por favor, corrija.", CorFundo.Vermelho);
                valorMovimentoTextBox.Focus();
                return false;
            }

            if (!validaDataLancamento())
            { // Validação de Data no lançamento
                return false;
            }



            return true;
        }

        /// <summary>
        /// The post-save, cancel and change hooks add no rules for this form and return true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, dynamic item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        private void visualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
        }

        #region Data Lançamento

        private bool validaDataLancamento()
        {
            var registroAtual = View.CurrentItem as cash_conta_comissao;

            // Only the date part is compared, so an entry dated today passes at any time of day,
            // while tomorrow's date returns false with an orange alert.
            if (registroAtual.data_movimento.Value.Date > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido Lançamento com Data Futura.", CorFundo.Laranja);
                dataMovimentoTextBox.Focus();
                return false;
            }

            return true;
        }

        private void nume_documentoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Validates the date as soon as the user moves to the document number field, and sends
            // focus back to the date when it lies in the future.
            if (!validaDataLancamento()) dataMovimentoTextBox.Focus();
        }
        #endregion
    }
}
