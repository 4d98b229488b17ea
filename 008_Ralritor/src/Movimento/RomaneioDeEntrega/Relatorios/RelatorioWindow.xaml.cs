/*
 * Lets the user pick a report and a period, then builds and opens it. Generating, from the button
 * or F9, checks the dates and loads the logged-in company's open or closed manifests in that
 * period. Each manifest is expanded through EspelhoRomaneioDeEntrega into item rows, which are
 * bound as the report's data source together with the period text and item-printing flag. Escape
 * and the exit button hide the window instead of closing it, so the same instance can be shown
 * again with its inputs. The loading image stays visible during generation and is hidden in
 * finally on every return path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Movimento.RomaneioDeEntrega.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Bound to the list box. The selected index decides which filter panels are shown.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Romaneios de Entregas - Geral", "Lista os Romaneios.", new RelatorioRomaneioDeEntregaGeral(), false),
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            // Preselects the only report, so generation has a selected item without user action.
            selecaoRelatorioListBox.SelectedIndex = 0;

            // The period defaults to the first day of the current month through today, so day 15
            // of a month starts the range on day 1.
            dataInicialTextBox.Text = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToShortDateString();
            dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

            // Sends a simulated Tab key press, moving keyboard focus forward from its initial
            // position.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var idGrupo = selecaoRelatorioListBox.SelectedIndex;
        
            // Only index 0 exists. It shows the customer and period panels and hides the
            // no-filters label, while other indexes change nothing.
            if (idGrupo == 0)
            {
                ClienteStackPanel.Visibility = Visibility.Visible;
                naoFiltrosLabel.Visibility = Visibility.Collapsed;
                periodoStackPanel.Visibility = Visibility.Visible;
            }
        }
        
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {

            var relatorioSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var classeRelatorio = relatorioSelecionado?.ClasseRelatorio;
            
            if (classeRelatorio is null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Vermelho);
                return;
            }

            // Clears parameters so values from an earlier run on this reused window do not carry
            // over.
            relatorioSelecionado.Parametros.Clear();
            
            var clienteSelecionado = clienteComboBox.SelectedValue;

            // Dates parse with the current culture. If the first fails, the second is not parsed
            // and focus returns to the start date.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out var dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out var dataFinal))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are accepted and give a single-day period.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            var contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            
            if (classeRelatorio is RelatorioRomaneioDeEntregaGeral)
            {
                var romaneioDeEntregaListaParaExportar = new List<RomaneioDeEntregaItem>();

                var codigoCliente = Convert.ToInt32(clienteSelecionado);

                // Filters by the logged-in company, both date bounds inclusive, and status Aberto
                // or Fechado. ToList loads the manifests before each EspelhoRomaneioDeEntrega
                // opens its own context.
                var espelhoLista = contexto.ralritor_romaneio_entrega.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.data_romaneio >= dataInicial && p.data_romaneio <= dataFinal && (p.situ_romaneio == ComboBoxItens.SituacaoRomaneios.Aberto || p.situ_romaneio == ComboBoxItens.SituacaoRomaneios.Fechado)).ToList();
                foreach (var romaneio in espelhoLista)
                    romaneioDeEntregaListaParaExportar.AddRange(new EspelhoRomaneioDeEntrega(romaneio).EspelhoRomaneioDeEntregaItemLista);

                // With no rows, the method shows a notice and returns without opening a report.
                // The finally block still hides the loading image.
                if (!romaneioDeEntregaListaParaExportar.Any())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.", CorFundo.Verde);
                    return;
                }

                classeRelatorio.SetDataSource(romaneioDeEntregaListaParaExportar);
            }

            relatorioSelecionado.Parametros.Clear();
            var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
            // Equal dates give "Periodo: d", and different ones give "Periodo: d1 a d2".
            filtroRelatorio += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            relatorioSelecionado.DefineParametro("filtroRelatorio", filtroRelatorio);
            // Passes the checkbox's nullable IsChecked value as it is.
            relatorioSelecionado.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);
            
            new Report(relatorioSelecionado, true, false);

            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Escape hides the window. F9 runs generation with null sender and arguments, which that
        /// handler never reads.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }
        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Enter is swallowed and replaced by a simulated Tab, so it moves focus instead of acting
        /// on the list.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
