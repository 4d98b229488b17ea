/*
 * Lists the available cargo reports in a list box and generates the selected one when the report
 * button or F9 is pressed. The constructor fills Relatorios with a single RelatorioBase and binds
 * it to selecaoRelatorioListBox. relatorioButton_OnClick checks the selection and hands it to
 * GerarRelatorio, which clears the report's parameters before building a Report. Escape and the
 * exit button close the window, and a Tab key-down is simulated at construction, on load and when
 * Return is pressed in the list.
 */
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;

namespace Titanium.Cadastro.TabelasBase.Cargos.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        #region Construtores
        public RelatorioWindow()
        {
            InitializeComponent();
            #region Relatório Vinculos
            // The list holds one entry, so the only selectable index in the list box is 0.
            Relatorios = new System.Collections.Generic.List<Titanium.Controles.RelatorioBase>();
            Relatorios.Add(new RelatorioBase
                           (
                            "Cargos - Relação",
                            "Lista o nome dos cargos cadastrados no Sistema, por ordem alfabética.",
                            new CargosRelacao(),
                            false
                            ));
            #endregion
            // The list box keeps this List instance, so assigning a new list to Relatorios later
            // does not change what the list box shows.
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
        #endregion
        #region Propriedades
        private System.Collections.Generic.List<RelatorioBase> _Relatorios;

        public System.Collections.Generic.List<RelatorioBase> Relatorios
        {
            get { return _Relatorios; }
            set { _Relatorios = value; }
        }
        #endregion
        #region Eventos

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                #region Vinculos
                case 0:
                {

                    break;
                }
                case 1:
                {

                    break;
                }
                    #endregion
            }
        }
        #endregion
        #region Métodos Gerais
        /// <summary>
        /// Ajusta o Relatório
        /// </summary>
        /// <param name="relatorio">Relatorio que será ajustado</param>
        public void GerarRelatorio(RelatorioBase relatorio,
                                   bool exibeRelatorio)
        {
            //Se os parametros não forem limpos, eles serão acrescidos na mesma lista de parametros 
            //dos relatórios, antes mesmo de ajusta-los, e o crystal quebra.
            relatorio.Parametros.Clear();
            // The Report object is not stored, so everything it does has to happen while it is
            // constructed.
            new Report(relatorio, exibeRelatorio);
        }
        #endregion
        #region Eventos
        public void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            RelatorioBase relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // The result is null both when nothing is selected and when the selected entry has no
            // ClasseRelatorio, and both cases get the same alert.
            CrystalDecisions.CrystalReports.Engine.ReportClass relatorio = relatorioBase == null ? null : relatorioBase.ClasseRelatorio;
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                     ", nenhum relatório válido foi selecionado.",
                     CorFundo.CINZA);
            }
            else
            {
                GerarRelatorio(relatorioBase, true);
            }
        }
        /// <summary>
        /// Handled in the preview phase, so Escape and F9 reach the window before the focused child
        /// control can consume them.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                Close();
                e.Handled = true;
            }
            if (e.Key == System.Windows.Input.Key.F9)
            {
                // Passing null sender and args is fine because the handler reads neither.
                relatorioButton_OnClick(null, null);
                e.Handled = true;
            }
        }
        private void sairButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }
        #endregion

        /// <summary>
        /// Return is marked handled so the list box does not act on it, and a simulated Tab is sent
        /// in its place.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
