/*
 * Dialog where the user picks a report, sets a client and a date period, and launches it. The list
 * position chosen decides which filter panels are visible. Generating validates the dates, writes
 * filter parameters into the selected report object and passes it to Report. F9 triggers the same
 * action and Escape hides the window. Simulated Tab presses move focus when the window opens and
 * when Enter is pressed in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec;
using Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada.Relatorios
{
   public partial class RelatorioWindow : Window
   {
      /// <summary>
      /// The same report objects are reused on every run, which is why their parameters are cleared
      /// before each one.
      /// </summary>
      public List<RelatorioBase> Relatorios { get; set; }

      public RelatorioWindow()
      {
         InitializeComponent();

         Relatorios = new List<RelatorioBase>();

         selecaoRelatorioListBox.ItemsSource = Relatorios;

         selecaoRelatorioListBox.SelectedIndex = 0;

         // The default period runs from the first day of the current month to today.
         dataInicialTextBox.Text = new DateTime( DateTime.Today.Year , DateTime.Today.Month ,1 ).ToShortDateString();
         dataFinalTextBox.Text = DateTime.Today.ToShortDateString();

         clienteComboBox.ItemsSource = new RelacionamentosItem( p => p.tipo_relacionamento.Contains("C") , "TODOS" ).ListaItens;
         clienteComboBox.SelectedIndex = 0;

         // Simulates a Tab press so focus moves on from the first control.
         KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
      }

      private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
      {
         // Position 0 shows client and period, 1 hides both, 2 shows only the period; other
         // positions leave the panels as they are.
         if (selecaoRelatorioListBox.SelectedIndex == 0)
         {
            ClienteStackPanel.Visibility = System.Windows.Visibility.Visible;
            naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
            periodoStackPanel.Visibility = System.Windows.Visibility.Visible;
         }
         else if (selecaoRelatorioListBox.SelectedIndex == 1)
         {
            ClienteStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
            periodoStackPanel.Visibility = System.Windows.Visibility.Collapsed;
         }
         else if (selecaoRelatorioListBox.SelectedIndex == 2)
         {
            ClienteStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            naoFiltrosLabel.Visibility = System.Windows.Visibility.Collapsed;
            periodoStackPanel.Visibility = System.Windows.Visibility.Visible;
         }
      }

      public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
      {
         // The finally block hides the loading image again, including after the early returns.
         carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;
         try
         {

         var relat = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
         var report = relat == null ? null : relat.ClasseRelatorio;

         if (report == null)
         {
            MensagemAlerta.Exibe("Nenhum relatório válido foi selecionado." , CorFundo.Amarela);
            return;
         }

         relat.Parametros.Clear();

         
         // int.Parse throws if the selected value is not numeric; with nothing selected the code
         // is 0, and code 0 leaves the client out of the filter text.
         var codi_relacionamento = clienteComboBox.SelectedIndex < 0 ? 0 : int.Parse(clienteComboBox.SelectedValue.ToString());

         DateTime DATA_INICIAL;
         DateTime DATA_FINAL;


         // Both dates must parse before the range check; on failure, focus goes back to the
         // initial date.
         if (DateTime.TryParse(dataInicialTextBox.Text, out DATA_INICIAL) == false || DateTime.TryParse(dataFinalTextBox.Text, out DATA_FINAL) == false)
         {
            MensagemAlerta.Exibe("Período inválido", CorFundo.Amarela);
            dataInicialTextBox.Focus();
            return;
         }

         if (DATA_INICIAL > DATA_FINAL)
         {
            MensagemAlerta.Exibe("Data incial deve ser menor ou igual a data final", CorFundo.Amarela);
            dataInicialTextBox.Focus();
            return;
         }


         // Only the report at position 0 receives client and date parameters, taken as the combo
         // value and the raw text.
         if (selecaoRelatorioListBox.SelectedIndex == 0)
         {

            relat.DefineParametro("codiCliente", clienteComboBox.SelectedValue);
            relat.DefineParametro("dataInicial", dataInicialTextBox.Text);
            relat.DefineParametro("dataFinal", dataFinalTextBox.Text);

         }

         // Equal dates give 'Periodo: ' and one date; different dates add ' a ' and the final
         // date; a non-zero client code appends the client name after '  -  '.
         var filtroRelat = "Periodo: " + DATA_INICIAL.ToShortDateString();
         filtroRelat += DATA_INICIAL == DATA_FINAL ? "" : " a " + DATA_FINAL.ToShortDateString();
         filtroRelat += codi_relacionamento == 0 ? "" : "  -  " + clienteComboBox.Text;

         relat.DefineParametro("filtroRelatorio", filtroRelat);

         new Report(relat, true, false, "", false, "", 1);
         }
         finally
         {
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Collapsed;
         }
      }

      private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
      {
         if (e.Key == Key.Escape)
         {
            // Hide keeps the instance and its field values, so the window can be shown again.
            this.Hide();
            e.Handled = true;
         }

         if (e.Key == Key.F9)
         {
            // The handler ignores its arguments, so null is passed for both.
            this.gerarRelatorioButton_Click(null , null);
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
         // Enter is consumed and turned into Tab, so it moves focus instead of acting on the list.
         if (e.Key == Key.Return)
         {
            e.Handled = true;
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
         }
      }
   }
}
