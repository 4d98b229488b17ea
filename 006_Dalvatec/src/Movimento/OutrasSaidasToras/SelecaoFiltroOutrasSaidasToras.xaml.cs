/*
 * A filter dialog that collects a date range and a yard code and hands out a predicate over
 * dalvatec_outra_saida_tora records. The chosen values live in static fields, so every instance
 * reads and writes the same filter and it outlasts the dialog. The constructor resets the inputs
 * to defaults, Confirm validates the typed dates before storing them, raises SelecaoSucesso and
 * hides, and Cancel only hides. Escape, F9 and Alt+F10 are routed to Cancel, Confirm and Reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasSaidasToras {
    /// <summary>
    /// Interação lógica para SelecaoFiltroOutrasSaidasToras.xaml
    /// </summary>
    public partial class SelecaoFiltroOutrasSaidasToras : INotifyPropertyChanged, IPesquisaComposta {
        /// <summary>
        /// Shared by all instances. The properties below are views onto these fields, so a change
        /// made through one dialog is seen by every other dialog and by every predicate already
        /// handed out.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static short    PatioEstoqueToraAtual;

        #region Atributos de Filtro

        public DateTime DataInicial {
            get { return DataInicialAtual; }
            set {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal {
            get { return DataFinalAtual; }
            set {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        /// <summary>
        /// Zero is the TODAS entry that Reset puts first in the combo box, and Filtro treats zero
        /// as every yard.
        /// </summary>
        public short CodigoPatioEstoqueTora {
            get { return PatioEstoqueToraAtual; }
            set {
                PatioEstoqueToraAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoqueTora"));
            }
        }
#endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The lambda reads the static values each time it runs, so later changes also affect a
        /// predicate already handed out. Items must be dalvatec_outra_saida_tora or the cast throws.
        /// </summary>
        public Func<object, bool> Filtro {
            get {
                // Both date bounds are inclusive. For example, with a range of the 1st to the 15th
                // and a yard code of 0, a record dated the 15th at any yard passes, while a record
                // dated the 16th fails.
                return p =>
                    ((dalvatec_outra_saida_tora) p).data_outra_saida_tora >= DataInicial &&
                    ((dalvatec_outra_saida_tora) p).data_outra_saida_tora <= DataFinal &&
                    (CodigoPatioEstoqueTora == 0 || (((dalvatec_outra_saida_tora) p).codi_patio_estoque_tora == CodigoPatioEstoqueTora));
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// DataContext is set before InitializeComponent so the bindings resolve against this
        /// instance. Reset fills the text boxes, and the parsed text is then pushed through the
        /// setters so the bindings are notified.
        /// </summary>
        public SelecaoFiltroOutrasSaidasToras() {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();

            limpaFiltrosButton_Click(null, null);

            DateTime data;

            if (DateTime.TryParse(dataInicialTextBox.Text, out data))
                DataInicial = data;

            if (DateTime.TryParse(dataFinalTextBox.Text, out data))
                DataFinal = data;
        }
        
        /// <summary>
        /// Alt+F10 reaches WPF as Key.System with the real key in SystemKey, so it is tested apart
        /// from the plain keys.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Escape) {
                e.Handled = true;
                cancelarButton_Click(null, null);
            } else if (e.Key == Key.F9) {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            if(e.SystemKey == Key.F10 && e.Key == Key.System) {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
                
        }

        /// <summary>
        /// The window is hidden rather than closed, so the instance stays usable. Callers tell a
        /// cancel apart from a confirm through SelecionadoComSucesso.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e) {
            SelecionadoComSucesso = false;
            Hide();
        }

        /// <summary>
        /// Hide does not raise Closing, so the owner's opacity is restored only when the window is
        /// actually closed.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e) {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e) {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, skipping the setters, so no PropertyChanged is raised.
            // Equal dates pass; only a start after the end is rejected.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada)) {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
            } else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada)) {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            }   else if (dataInicialDigitada > dataFinalDigitada) {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);
                dataFinalTextBox.Focus();
            } else {
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;

                // Raised with a null sender and null arguments, before the window hides.
                SelecaoSucesso(null, null);
                Hide();
            }
         }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e) {
            // The range defaults to the first day of the current month through today. On the 17th
            // of a month, for example, it runs from day 1 to day 17.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            var entidade = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            // Only yards with a code above zero are listed, and of those only the ones that have
            // at least one exit record. Each yard costs a separate query.
            var lstPatiosAux = new Utilitarios.PatioEstoqueToraItem(p => p.codi_patio_estoque_tora > 0, "").ListaItens;
            var lstPatios = new List<ItemCaixaCombinacao>();

            foreach (var item in lstPatiosAux)
                if (entidade.dalvatec_outra_saida_tora.Any(p => p.codi_patio_estoque_tora == item.chaveNumerica))
                    lstPatios.Add(item);

            // Key 0 at index 0 matches Filtro's zero-means-all rule.
            lstPatios.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            patioEstoqueToraComboBox.ItemsSource = lstPatios;
            patioEstoqueToraComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Focus returns to the start date each time the window is activated, including when a
        /// hidden dialog is shown again.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e) {
            dataInicialTextBox.Focus();
        }
    }
}
