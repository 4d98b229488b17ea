/*
 * Dialog that collects an emission date range and exposes it through Filtro as a predicate over
 * cash_vale_haver records. The dates live in static fields, so every instance sees the last range
 * that was assigned. Confirm parses and validates the text boxes, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides the window instead of closing it. The caller can then read
 * Filtro and show the same window again. Escape and F9 route to cancel and confirm.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ValeHaver {
    /// <summary>
    /// Interação lógica para SelecaoFiltroValeHaver.xaml
    /// </summary>
    public partial class SelecaoFiltroValeHaver : Window, INotifyPropertyChanged, Titanium.Controles.IPesquisaComposta {

        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public CashEntidades Contexto;

        public DateTime DataInicial {
            get { return DataInicialAtual; }
            set {
                DataInicialAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal {
            get { return DataFinalAtual; }
            set {
                DataFinalAtual = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Both bounds are inclusive and compare full DateTime values. A final date typed without a
        /// time parses to midnight, so records emitted later on that same day fall outside the
        /// range.
        /// </summary>
        public Func<Object, bool> Filtro => p => ((p as cash_vale_haver).data_emissao >= DataInicial &&
                                                  (p as cash_vale_haver).data_emissao <= DataFinal);

        public SelecaoFiltroValeHaver() {
            Mouse.OverrideCursor = null;
            InitializeComponent();
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            DataContext = this;
            // Runs on every activation, including when a hidden instance is shown again, so focus
            // returns to the confirm button.
            this.Activated += (sender, args) => {
                confirmarButton.Focus();
            };
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        private void confirmarButton_Click(object sender, RoutedEventArgs e) {
           
            // The initial date is only read while its box is visible. Otherwise DataInicial keeps
            // its previous static value, and the range check below still uses it.
            if (dataInicialTextBox.Visibility == Visibility.Visible) {
                DateTime dataInicial;
                if (DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
                    DataInicial = dataInicial;
                else {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", emissão Inicial Inválida:" + dataInicialTextBox.Text + ".", CorFundo.Vermelho);
                    dataInicialTextBox.Focus();
                    return;
                }
            }

            DateTime dataFinal;
            if (DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
                DataFinal = dataFinal;
            else {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", emissão Final Inválida:" + dataFinalTextBox.Text + ".", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
                return;
            }

            // Runs after both parses, so it compares the newly assigned values; equal dates pass.
            if (DataFinal < DataInicial) {
                MensagemAlerta.Exibe(
                   Login.UsuarioRegistrado.nome_usuario + ", a Data de Emissão Final NÃO PODE SER ANTERIOR a Data de Inicial.", CorFundo.Amarelo);
                dataInicialTextBox.Focus();
                return;
            }

            // indica que a seleção foi realizada
            SelecionadoComSucesso = true;

            // avisa que a seleção foi realizada
            if (SelecaoSucesso != null)
                SelecaoSucesso(null, null);

            // fecha a tela de seleção
            Hide();
        }

        private void SelecaoFiltroValeHaver_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Handled is set so the key does not reach the focused control. Both handlers are
            // called with null arguments, which they ignore.
            if (e.Key == Key.Escape) {
                e.Handled = true;
                this.cancelarButton_Click(null, null);
            } else if (e.Key == Key.F9) {
                this.confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e) {
            SelecionadoComSucesso = false;
            Hide();
        }

        /// <summary>
        /// Restores the owner's opacity. Closing only fires on a real close, not on the Hide used
        /// by confirm and cancel.
        /// </summary>
        private void SelecaoFiltroValeHaver_OnClosing(object sender, CancelEventArgs e) {
            if (Owner != null)
                Owner.Opacity = 1;
        }
    }
}
