using System;
using System.Windows;
using Titanium.Controles;

namespace Cash.Movimento.ContasPagar
{
    public partial class SelecaoAgrupamento
    {
        /// <summary>
        /// Takes the payee kind, the payee of that kind and the collection portfolio chosen for the
        /// group, tells the caller through SelecaoSucesso and closes; a kind without its payee is
        /// refused.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var tipo = tipoFavorecidoComboBox.SelectedItem as ItemCaixaCombinacao;
            if (tipo != null)
                TipoFavorecido = tipo.chaveCaractere;
            switch (TipoFavorecido)
            {
                case "R":
                    if (relacionamentoComboBox.SelectedValue == null) { relacionamentoComboBox.Focus(); return; }
                    CodigoRelacionamento = Convert.ToInt16(relacionamentoComboBox.SelectedValue);
                    break;
                case "U":
                    if (funcionarioComboBox.SelectedValue == null) { funcionarioComboBox.Focus(); return; }
                    CodigoFuncionario = Convert.ToInt16(funcionarioComboBox.SelectedValue);
                    break;
                case "N":
                    if (string.IsNullOrWhiteSpace(nome_favorecidoTextBox.Text)) { nome_favorecidoTextBox.Focus(); return; }
                    NomeAvulso = nome_favorecidoTextBox.Text;
                    break;
            }
            if (carteiraComboBox.SelectedValue != null)
                CodigoCarteira = Convert.ToInt16(carteiraComboBox.SelectedValue);
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Close();
        }
    }
}
