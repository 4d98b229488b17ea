/*
 * Shows a modal window for grouping accounts payable into one record, prefilled from the first
 * account in the list it is given. The constructor copies that account's favorecido type, its
 * matching code or name and its carteira into bindable properties, then shows the count and total
 * open value of all the given accounts. Changing the favorecido type in the combo box decides
 * which input is visible. Each search button opens a lookup list as a modal popup that writes the
 * chosen item back into its combo box. F9 and Escape map to confirm and cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    ///     Lógica interna para SelecaoAgrupamento.xaml
    /// </summary>
    public partial class SelecaoAgrupamento : Window, INotifyPropertyChanged
    {
        private readonly List<cash_conta_pagar> ContasPagar;

        private readonly CashEntidades Contexto;


        /// <summary>
        /// The list must hold at least one account, since every prefilled value is read from
        /// element zero. Any later accounts only add to the count and total.
        /// </summary>
        public SelecaoAgrupamento(List<cash_conta_pagar> contasPagar)
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            InitializeComponent();
            ContasPagar = contasPagar;
            DataContext = this;

            // Only "R", "U" and "N" prefill a field; any other type leaves the codes at zero and
            // the name null. For "R" and "U" the matching nullable code must have a value, or the
            // short cast throws.
            TipoFavorecido = contasPagar[0].tipo_favorecido;
            switch (TipoFavorecido)
            {
                case "R":
                    CodigoRelacionamento = (short) contasPagar[0].codi_relacionamento;
                    break;
                case "U":
                    CodigoFuncionario = (short) contasPagar[0].codi_funcionario;
                    break;
                case "N":
                    NomeAvulso = contasPagar[0].nome_favorecido;
                    break;
            }

            // With no carteira on the first account, CodigoCarteira stays at its default of 0.
            if (contasPagar[0].codi_carteira_cobranca.HasValue)
                CodigoCarteira = contasPagar[0].codi_carteira_cobranca.Value;
            // The values above were set after DataContext, so the bindings are told to read them.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));

            numeroContasLabel.Content = contasPagar.Count;
            // The sum runs over every account, not only the first, and "c" formats it as currency
            // in the current culture: open values of 100 and 50.5 show as 150.50 with the local
            // currency symbol.
            valorTotalLabel.Content = string.Format("{0:c}", contasPagar.Sum(p => p.valo_aberto));
        }

        public string TipoFavorecido { get; set; }
        public short CodigoRelacionamento { get; set; }
        public short CodigoFuncionario { get; set; }
        public string NomeAvulso { get; set; }
        public short CodigoCarteira { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler SelecaoSucesso;

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// PreviewKeyDown reaches the window before the focused control, so these shortcuts work
        /// from any field. Setting Handled stops the key from reaching that control as well.
        /// </summary>
        private void SelecaoAgrupamento_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                confirmarButton_OnClick(null, null);
                e.Handled = true;
            }

            if (e.Key == Key.Escape)
            {
                cancelarButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Exactly one input set stays visible for each known key; an unknown key leaves visibility
        /// as it was. Hidden, unlike Collapsed, keeps the layout space of the other inputs.
        /// </summary>
        private void tipoFavorecidoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0) return;
            ItemCaixaCombinacao caixaCombinacao = e.AddedItems[0] as ItemCaixaCombinacao;
            switch (caixaCombinacao.chaveCaractere)
            {
                case "R":
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = Visibility.Hidden;
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Hidden;
                    break;
                case "N":
                    nome_favorecidoTextBox.Visibility = Visibility.Visible;
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Hidden;
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Hidden;
                    break;
                case "U":
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = Visibility.Hidden;
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Hidden;
                    break;
            }
        }

        /// <summary>
        /// ComboBoxRetornoPesquisa and TipoComboBoxItem tell the list where to put the chosen
        /// carteira and as what item type. ShowDialog blocks until the popup closes.
        /// </summary>
        private void CarteiraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ListaCarteiraCobranca listaCarteiraCobranca = new ListaCarteiraCobranca
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = carteiraComboBox,
                    TipoComboBoxItem = typeof(CarteiraCobrancaItem)
                }
            };

            Popup popup = new Popup(listaCarteiraCobranca, GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Focus starts on the favorecido type, the first choice that decides which other inputs
        /// are shown.
        /// </summary>
        private void SelecaoAgrupamento_OnLoaded(object sender, RoutedEventArgs e)
        {
            tipoFavorecidoComboBox.Focus();
        }

        private void RelacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern as the carteira search, with the result going to the relationship
            // combo box.
            ListaRelacionamentos listaRelacionamentos =
                new ListaRelacionamentos('F')
                {
                    ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = relacionamentoComboBox,
                        TipoComboBoxItem = typeof(RelacionamentosItem)
                    }
                };
            Popup popup = new Popup(listaRelacionamentos, GetWindow(this));
            popup.ShowDialog();
        }

        private void codiFuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern, with the chosen employee returned to the employee combo box.
            ListaFuncionarios listaFuncionarios = new ListaFuncionarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioComboBox,
                    TipoComboBoxItem = typeof(FuncionariosItem)
                }
            };
            Popup popup = new Popup(listaFuncionarios, GetWindow(this));
            popup.ShowDialog();
        }
    }
}
