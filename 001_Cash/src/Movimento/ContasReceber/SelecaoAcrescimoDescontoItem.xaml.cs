/*
 * Shows one surcharge or deduction record as an editable list item, using the record itself as the
 * data context. The paired receivable decides what can change: a LIQUIDADA status locks the
 * fields, and the delete button shows only in one case. When the value is committed, the enclosing
 * SelecaoAcrescimoDesconto recalculates its totals and focus moves on by a simulated Tab.
 */
using System.Windows;
using System.Windows.Media;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasReceber
{
    public partial class SelecaoAcrescimoDescontoItem
    {
        private cash_conta_receber_dedu_acres cza;
        public cash_conta_receber_dedu_acres AcrescimoDesconto
        {
            get => cza;
            set => cza = value;
        }

        public SelecaoAcrescimoDescontoItem(cash_conta_receber_dedu_acres acrescimoDesconto, cash_conta_receber contaReceber)
        {
            AcrescimoDesconto = acrescimoDesconto;
            InitializeComponent();

            // The chained assignment gives all three text boxes the same flag. It is true only
            // when situ_conta equals exactly "LIQUIDADA", compared case-sensitively.
            valorTextBox.IsReadOnly = desc_dedu_acresTextBox.IsReadOnly = data_AcrescimoDescontoTextBox.IsReadOnly =
                contaReceber.situ_conta == "LIQUIDADA";

            // This is set after InitializeComponent so the XAML bindings resolve against the
            // record passed in.
            DataContext = AcrescimoDesconto;

            //Define se o item pode ser excluído
            excluirButton.Visibility = !GerenciadorObjetos.EstaNuloOuZero(AcrescimoDesconto.codi_conta_receber) &&
                                       GerenciadorObjetos.EstaNullOuMinValue(contaReceber.data_recebimento) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void SelecaoAcrescimoDescontoItem_OnGotFocus(object sender, RoutedEventArgs e)
        {
            // The focus highlight here is undone only by the LostFocus handler below.
            Background = Brushes.GreenYellow;
            selecionadoBorder.BorderBrush = Brushes.DarkRed;
        }

        private void SelecaoAcrescimoDescontoItem_OnLostFocus(object sender, RoutedEventArgs e)
        {
            Background = Brushes.Transparent;
            selecionadoBorder.BorderBrush = Brushes.Transparent;
        }

        private void ValorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            valorTextBox.SelectAll();
        }

        private void ValorTextBox_OnSourceUpdate(object sender, RoutedEventArgs e)
        {
            // Totals are recalculated on the nearest ancestor SelecaoAcrescimoDesconto. A Tab key
            // press is then simulated so the edit is followed by a move to the next control.
            TreeHelper.TryFindParent<SelecaoAcrescimoDesconto>(this).AtualizaTotais();
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
    }
}
