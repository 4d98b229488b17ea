/*
 * Lets the user pick a RelatorioBase from a list box and generate it through Report. Relatorios is
 * bound as the list's ItemsSource in the constructor and filled by callers. Escape and the exit
 * button only hide the window, so it can be shown again. F9 runs the same path as the generate
 * button.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.Pesagem.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        // Objects
        public List<RelatorioBase> Relatorios { get; set; }
        
        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;                      

            // Simulated Tab moves keyboard focus forward from the initial control.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender,
          SelectionChangedEventArgs e)
        {
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is shown here and collapsed on both exit paths below.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // With nothing selected this is null and is treated like a missing
            // ClasseRelatorio.
            var relatorio = (selecaoRelatorioListBox.SelectedItem as RelatorioBase);

            object classeRelatorio = relatorio == null ? null : relatorio.ClasseRelatorio;

            //Respondendo a verificação do ponteiro para Relatorio

            if (classeRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelho, 0);

                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                return;
            }

            // Clearing these before each run keeps parameter and formula values from an earlier
            // generation out of the new report.
            relatorio.Parametros.Clear();
            relatorio.FormulasEmForm.Clear();

            new Report(relatorio, true, false, "", false, "", 1);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }


        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // Null sender and args are fine because the handler does not read them.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                // Enter on the list is swallowed and turned into Tab, so it moves focus instead of
                // acting on the list.
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
