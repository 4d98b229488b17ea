/*
 * Opens a window over a list of cash_conta_pagar records. It fills its properties from the first
 * record and shows the record count and the summed open value of all records. Changing the payee
 * type in tipoFavorecidoComboBox switches which input controls are visible. The search buttons
 * open modal popup lists that write the pick back into the matching combo box.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Utilitarios;
using Titanium;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Interaction logic for SelecaoContasGrupo.xaml
    /// </summary>
    public partial class SelecaoContasGrupo : Window
    {
        /// <summary>
        /// Kept as passed in; the constructor indexes it at 0, so the list must hold at least one
        /// record.
        /// </summary>
        private readonly List<cash_conta_pagar> ContasPagar;
        private readonly CashEntidades Contexto;

        public string TipoFavorecido { get; set; }
        public short CodigoRelacionamento { get; set; }
        public short CodigoTerceiro { get; set; }
        public short CodigoFuncionario { get; set; }
        public string NomeAvulso { get; set; }
        public short CodigoCarteira { get; set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoContasGrupo(List<cash_conta_pagar> contasPagar)
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            InitializeComponent();
            ContasPagar = contasPagar;
            // With the window as its own DataContext, XAML bindings resolve against its public
            // properties.
            DataContext = this;
            // Only the first record fills the payee fields; the rest of the list is not checked
            // for matching values.
            TipoFavorecido = contasPagar[0].tipo_favorecido;

            // Each case calls Value on a nullable code, so an R or U record with no code throws
            // InvalidOperationException. Any other type leaves the codes at 0 and NomeAvulso null.
            switch (TipoFavorecido)
            {
                case "R":
                    CodigoRelacionamento = contasPagar[0].codi_relacionamento.Value;
                    break;

                case "U":
                    CodigoFuncionario = contasPagar[0].codi_funcionario.Value;
                    break;

                case "N":
                    NomeAvulso = contasPagar[0].nome_favorecido;
                    break;
            }

            if (contasPagar[0].codi_carteira_cobranca.HasValue) CodigoCarteira = contasPagar[0].codi_carteira_cobranca.Value;
            
            numeroContasLabel.Content = contasPagar.Count;
            // Sums valo_aberto over every record and formats it as currency in the current
            // culture; records of 100 and 50.5 show as 150.50 with that culture's symbol and
            // separators.
            valorTotalLabel.Content = string.Format("{0:c}", contasPagar.Sum(p => p.valo_aberto));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The two keys are tested independently, and each handler is called with null sender and
        /// arguments. Handled keeps the key from reaching the focused control.
        /// </summary>
        private void SelecaoContasGrupo_OnPreviewKeyDown(object sender, KeyEventArgs e)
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

        private void tipoFavorecidoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A cleared selection raises the event with no added items; returning leaves the
            // current visibility as it is.
            if(e.AddedItems.Count == 0) return;
            var itemCaixaCombinacao = e.AddedItems[0] as ItemCaixaCombinacao;

            // Each payee type leaves one input group visible: R the relationship combo and its
            // button, N the name text box, U the employee combo and its button. Other keys change
            // nothing.
            switch (itemCaixaCombinacao.chaveCaractere)
            {
                case "R":
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Collapsed;
                    break;

                case "N":
                    nome_favorecidoTextBox.Visibility = Visibility.Visible;
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Collapsed;
                    break;

                case "U":
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Collapsed;
                    break;
            }
        }
        private void CarteiraPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup list writes the chosen wallet into carteiraComboBox as a
            // CarteiraCobrancaItem; ShowDialog blocks until the popup closes.
            var lista = new ListaCarteiraCobranca{ ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = carteiraComboBox, TipoComboBoxItem = typeof(CarteiraCobrancaItem)} };
            var popup = new Popup(lista, GetWindow(this));
            popup.ShowDialog();
        }

        private void SelecaoContasGrupo_OnLoaded(object sender, RoutedEventArgs e)
        {
            tipoFavorecidoComboBox.Focus();
        }

        private void RelacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern as the wallet search, with 'F' passed to the list as given and
            // the pick returned into relacionamentoComboBox.
            var lista = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            var popup = new Popup(lista, GetWindow(this));
            popup.ShowDialog();
        }

        private void codiFuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaFuncionarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioComboBox,
                    TipoComboBoxItem = typeof(FuncionariosItem)
                }
            };
            var popup = new Popup(lista, GetWindow(this));
            popup.ShowDialog();
        }
    }
}
