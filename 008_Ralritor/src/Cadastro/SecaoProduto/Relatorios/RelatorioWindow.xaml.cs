/*
 * Window that lists the available reports in a list box and launches the selected one. The
 * constructor fills Relatorios, binds it as the list's items and preselects the first entry.
 * Clicking the report button or pressing F9 runs relatorioButton_Click, which checks the selection
 * and passes it to GerarRelatorio. Escape and the exit button hide the window instead of closing
 * it, so the same instance, with its list, can be shown again.
 */
using System.CodeDom;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Cadastro.SecaoProduto.Relatorios
{
    public partial class RelatorioWindow : Window
    {

        #region Atributos

        public List<RelatorioBase> Relatorios { get; set; }

        #endregion


        #region Construtor
        public RelatorioWindow()
        {
            InitializeComponent();

            // The list is built once per window, so every launch reuses the same RelatorioBase
            // object and its LocalizacaoEstoque instance.
            Relatorios = new List<RelatorioBase>();
            // The entry wraps a LocalizacaoEstoque instance, matching its title about stock
            // location.
            Relatorios.Add(new RelatorioBase("Lista a Localiação no Estoque", "Lista a localização dos produtos no estoque.", new LocalizacaoEstoque(), false));


            selecaoRelatorioListBox.ItemsSource = Relatorios;

            // Preselecting index 0 means a click or F9 right after opening already has a report to
            // run.
            selecaoRelatorioListBox.SelectedIndex = 0;

            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        #endregion

        #region Click

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        #endregion


        #region Gerar Relatório

        /// <summary>
        /// Gera o relatório informado.
        /// </summary>
        public void GerarRelatorio(RelatorioBase relatorio, bool exibeRelatorio)
        {
            // Parametros is cleared first, so values left on this reused RelatorioBase by an
            // earlier run do not carry into the new one.
            relatorio.Parametros.Clear();

            // Envia o relatorio selecionado na Window RelatorioWindow para a tela de pre-visualização.
            new Titanium.Controles.Report(relatorio, exibeRelatorio, false);
        }
        #endregion



        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // The click handler reads neither argument, so passing null is enough to reuse it
                // for the F9 shortcut.
                this.relatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            var relatorioBase = relatorio?.ClasseRelatorio;
            // The null-conditional covers both an empty selection and an entry without a report
            // class. Either case shows the alert and returns before anything is generated.
            if (relatorioBase == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            this.GerarRelatorio(relatorio, true);

        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {

            if (e.Key == Key.Enter)
            {
                // Marking Enter as handled suppresses its normal processing, and a simulated Tab
                // key-down is sent in its place.
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }

        }
    }
}
