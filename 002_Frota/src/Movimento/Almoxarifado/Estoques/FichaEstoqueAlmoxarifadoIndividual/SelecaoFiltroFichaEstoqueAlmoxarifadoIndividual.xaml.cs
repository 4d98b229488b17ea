/*
 * A WPF dialog collects a replacement part, an almoxarifado and a date range, checks them, and
 * offers them as a filter predicate over ItemEstoquePeca rows. The bound properties read and write
 * static fields, so the last values outlive each instance and other code can read them. Confirm
 * runs its checks in order, sets SelecionadoComSucesso, raises SelecaoSucesso and hides the window
 * instead of closing it. Cancel hides the window with the flag false. While the dialog is active
 * its owner is dimmed to half opacity, and confirm, cancel or closing sets it back to full.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Input;
using Frota.Cadastro.PecaReposicao;
using Frota.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;

namespace Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual
{
    public partial class SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual : INotifyPropertyChanged, IPesquisaComposta
    {
        public SelecaoFiltroFichaEstoqueAlmoxarifadoIndividual()
        {
            Mouse.OverrideCursor = null;
            // DataContext is assigned before InitializeComponent so that bindings built from the
            // XAML resolve against this instance's properties.
            DataContext = this;
            InitializeComponent();

            almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
            // Choosing the first entry gives a default almoxarifado, so the SelectedValue check on
            // confirm passes without user action when the list has items.
            almoxarifadoComboBox.SelectedIndex = 0;

            // Only the end date gets a default here; the start date comes from the almoxarifado
            // selection handler.
            DataFinal = DateTime.Today;
        }

        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the part list as a modal popup that writes the chosen PecaReposicaoItem back
            // into pecaReposicaoComboBox.
            new Popup(new ListaPecaReposicao { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = pecaReposicaoComboBox, TipoComboBoxItem = typeof(PecaReposicaoItem) } }, GetWindow(this)).ShowDialog();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape cancels and F9 confirms; setting Handled keeps the key from reaching the
            // focused control.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Owner is used without a null check here, so the dialog must be shown with an owner
            // set.
            Owner.Opacity = 1;
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Zero means no part was chosen; Filtro would treat zero as any part, but confirm
            // refuses it.
            if (CodigoPeca == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione corretamente a Peça para consultar o Estoque.", CorFundo.Vermelha);
                pecaReposicaoTextBox.Focus();
                return;
            }

            // TryParse writes straight into the static field, so the start date stays stored even
            // if a later check fails, and no DataInicial change notification is raised.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }

            // Only start later than end is rejected, so equal dates pass and give a single-day
            // range.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return;
            }

            if (almoxarifadoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Almoxarifado corretamente", CorFundo.Vermelha);
                almoxarifadoComboBox.Focus();
                return;
            }

            SelecionadoComSucesso = true;
            // Subscribers receive a null sender and null arguments.
            SelecaoSucesso?.Invoke(null, null);
            Owner.Opacity = 1;
            Hide();
        }

        /// <summary>
        /// Static storage shared by every instance; the properties below wrap these fields and add
        /// change notification.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static int PecaAtual;
        public static short AlmoxarifadoAtual;

        public DateTime DataInicial { get { return DataInicialAtual; } set { DataInicialAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataInicial")); } }
        public DateTime DataFinal { get { return DataFinalAtual; } set { DataFinalAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("DataFinal")); } }
        public int CodigoPeca { get { return PecaAtual; } set { PecaAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoPeca")); } }
        public short CodigoAlmoxarifado { get { return AlmoxarifadoAtual; } set { AlmoxarifadoAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoAlmoxarifado")); } }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// A row passes when its part matches, or CodigoPeca is zero, and its dataLancamento lies
        /// in the inclusive range from DataInicial to DataFinal. For example, with CodigoPeca 7, a
        /// part-7 entry dated between the two bounds passes, and a part-8 entry on the same date
        /// does not.
        /// </summary>
        public Func<object, bool> Filtro => p => (CodigoPeca == 0 || (p as ItemEstoquePeca).codigoPeca == CodigoPeca) && (p as ItemEstoquePeca).dataLancamento >= DataInicial && (p as ItemEstoquePeca).dataLancamento <= DataFinal;
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        private void Window_Activated(object sender, EventArgs e)
        {
            Owner.Opacity = .5;
            pecaReposicaoTextBox.Focus();
        }

        private void PecaReposicaoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus moves to Cancel, the barcode lookup is skipped so that cancelling is
            // never held up by it.
            if (Equals(e.NewFocus, cancelarButton)) return;
            long codigoBarras = 0;
            // Text that is not numeric leaves codigoBarras at 0, which clears the box.
            long.TryParse(pecaReposicaoTextBox.Text, out codigoBarras);
            if (codigoBarras == 0)
            {
                pecaReposicaoTextBox.Text = "";
            }
            else
            {
                // The text is read as a barcode; the first part with that codi_barras has its code
                // selected in the combo box, and no match leaves both text and selection
                // unchanged.
                var peca = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras);
                if (peca == null) return;
                pecaReposicaoComboBox.SelectedValue = peca.codi_peca_reposicao;
            }
        }

        private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The start date becomes the earliest entry date for the current almoxarifado; with no
            // entries Min yields null and the date falls back to today.
            DataInicial = ListaFichaEstoqueAlmoxarifadoIndividual.Contexto.frota_entrada_peca_reposicao.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_entrada) ?? DateTime.Today;
        }
    }
}
