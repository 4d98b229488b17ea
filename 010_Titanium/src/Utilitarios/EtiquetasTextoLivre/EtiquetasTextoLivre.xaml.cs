/*
 * A WPF window that prints free-text labels on a thermal label printer. Confirming, by button or
 * F9, looks through the installed printers for one whose name matches an Argox or Zebra pattern.
 * For each label requested, it builds a raw command block from the three text boxes and sends it
 * to that printer through RawPrinterHelper. Escape or the cancel button closes the window, and
 * activating the window puts the cursor in the first line.
 */
using MahApps.Metro.Controls;
using System;
using System.Windows;
using Titanium.Utilitarios.EtiquetasTextoLivre;
using System.Linq;
using System.Windows.Input;
using System.Windows.Controls;
using System.Text;
using WpfAnimatedGif;
using System.Windows.Media.Animation;
using Titanium.Controles;
using MySql.Data.MySqlClient;
using System.Media;
using Microsoft.Win32;
using Ionic.Zip;
using System.Windows.Threading;
using System.Drawing.Printing;
using System.Printing;

namespace Titanium.Utilitarios.EtiquetasTextoLivre
{
    public partial class EtiquetasTextoLivre : Window
    {
        #region METODOS AUXILIARES
        public EtiquetasTextoLivre()
        {
            InitializeComponent();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //verificar se uma impressora Argox ou Zebra TLP 2844 está conectada ao PC

            String impressoraEncontrada = "";
            string impressoraLog = "";
            // If several printers match, the last one listed wins. The stored name is upper-cased
            // and trimmed, which is why the later Contains checks use uppercase text.
            foreach (string impressora in PrinterSettings.InstalledPrinters)
            {
                impressoraLog += "   ----->  " + impressora + "\n";
                if (impressora.ToUpper().Contains("ARGOX") || impressora.ToUpper().Contains("ZEBRA") || impressora.ToUpper().Contains("2844") || impressora.ToUpper().Contains("TLP"))
                    impressoraEncontrada = impressora.ToUpper().Trim();
            }

            bool conectadoUmaImpressora = impressoraEncontrada != "";

            int etiquetasImprimirInt = 0;
            // If the count is empty or not a number, TryParse leaves 0, so nothing prints and no
            // message is shown.
            Int32.TryParse(etiquetasImprimirTextBox.Text, out etiquetasImprimirInt);

            if (!conectadoUmaImpressora)
            {
                // Lists every installed printer name, one per line, so the user can see why none
                // matched.
                MessageBox.Show("Seu COMPUTADOR NÃO POSSUI uma IMPRESSORA ZEBRA TLP 2844 ou ARGOX. Abaixo as Impressoras encontradas:\n" + impressoraLog);
            }
            else if (conectadoUmaImpressora && etiquetasImprimirInt > 0)
            {

                String impresssoraConectada = impressoraEncontrada;

                string linha_1 = Login.EmpresaRegistrada.nome_fantasia.Split(' ')[0];
                string linha_2 = Login.EmpresaRegistrada.nome_fantasia.Contains(' ') ? Login.EmpresaRegistrada.nome_fantasia.Split(' ')[1] : "";
                linha_2 += Login.EmpresaRegistrada.nome_fantasia.Split(' ').Count() > 2 ? " " + Login.EmpresaRegistrada.nome_fantasia.Split(' ')[2] : "";

                // Each label is sent as a separate print job, and each block asks for a single
                // copy (P1).
                for (int ctd = 1; ctd <= etiquetasImprimirInt; ctd++)
                {
                    StringBuilder sb = new StringBuilder();

                    String linha1 = linha1TextBox.Text ?? "";
                    String linha2 = linha2TextBox.Text ?? "";
                    String linha3 = linha3TextBox.Text ?? "";

                    // The two checks are independent. A name such as "ARGOX TLP" matches both, so
                    // both command sets go into the same job.
                    if (impresssoraConectada.Contains("ARGOX"))
                    {
                        sb.AppendLine("\x02L");
                        sb.AppendLine("H14");
                        sb.AppendLine("D22");
                        sb.AppendLine("190200000600035" + linha1);
                        sb.AppendLine("190000000370035" + linha2);
                        sb.AppendLine("190000000170035" + linha3);
                        sb.AppendLine("E");
                    }
                    if (impresssoraConectada.Contains("ZEBRA") || impresssoraConectada.Contains("TLP") || impresssoraConectada.Contains("2844"))
                    {
                        sb.AppendLine("CHR(10)");
                        sb.AppendLine("S4");
                        sb.AppendLine("N");


                        // Text box contents are placed between quotes exactly as typed.
                        sb.AppendLine("A010,030,0,1,2,5,N,\"" + linha1 + "\"");
                        sb.AppendLine("A010,085,0,2,2,1,N,\"" + linha2 + "\"");
                        sb.AppendLine("A010,105,0,1,1,2,N,\"" + linha3 + "\"");

                        sb.AppendLine("P1");
                        sb.AppendLine("CHR(10)");

                    }

                    RawPrinterHelper.SendStringToPrinter(impresssoraConectada,
                        sb.ToString()
                        );
                }

                // Returns the cursor to the first line only after a print run, ready for the next
                // label.
                linha1TextBox.Focus();
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Close();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // Passing nulls works because the handler never reads sender or e.
                this.confirmarButton_Click(null, null);
                e.Handled = true;
            }

        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


        private void Window_Activated(object sender, EventArgs e)
        {
            // Focusing on every activation also puts the cursor back in the first line after
            // switching away from the window and returning.
            linha1TextBox.Focus();
        }



        #endregion






    }



}
