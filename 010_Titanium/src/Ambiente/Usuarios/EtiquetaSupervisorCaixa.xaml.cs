/*
 * Prints a supervisor label on a raw label printer. On load, the window lists the installed
 * printers whose names contain one of a fixed set of substrings. If none match, it shows an alert
 * and closes. Confirming, by button or F9, picks a command language from the chosen printer's
 * name. It then builds the label from the supervisor name, the stored password and the first words
 * of the registered company's trade name, sends the text raw to that printer and closes. Escape or
 * cancel just closes.
 */
using System;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Ambiente.Usuarios
{
	public partial class EtiquetaSupervisorCaixa : Window
	{
		/// <summary>
		/// Set only by the constructor and appended raw, without accent removal or truncation, as
		/// the last label field in both branches.
		/// </summary>
		public string SenhaSupervisor;

		public EtiquetaSupervisorCaixa(string nomeSupervisor, string senhaSupervisor)
		{
			InitializeComponent();

			nomeSupervisorTextBox.Text = nomeSupervisor;

			SenhaSupervisor = senhaSupervisor;
		}


		private void EtiquetaSupervisorCaixa_OnLoaded(object sender, RoutedEventArgs e)
		{
			// Collects every installed printer, matching or not, one per line, so the alert can
			// list them all.
			string impressorasEncontradas = "";
			string impressoraPadrao = new PrinterSettings().PrinterName;
			impressoraComboBox.Items.Clear();
			string uppercaseImpressora;
			foreach (string impressora in PrinterSettings.InstalledPrinters)
			{
				// Upper-casing makes the match case-insensitive, but the original name is what
				// goes into the combo box and later to the printer.
				uppercaseImpressora = impressora.ToUpper().Trim();
				impressorasEncontradas += impressora + "\n";
				if (uppercaseImpressora.Contains("ARGOX")
				    || uppercaseImpressora.Contains("ZEBRA")
				    || uppercaseImpressora.Contains("2844")
				    || uppercaseImpressora.Contains("TLP")
				    || uppercaseImpressora.Contains("ZDESIGNER")
					)
					impressoraComboBox.Items.Add(impressora);
			}
			if (impressoraComboBox.Items.Count == 0)
			{
				MensagemAlerta.Exibe("Seu COMPUTADOR NÃO POSSUI uma IMPRESSORA\n" +
				                     "compatível com ZEBRA ou ARGOX.\n" +
				                     "Abaixo as Impressoras encontradas:\n" + impressorasEncontradas, CorFundo.AZUL, 0);
				// Closes the window from inside Loaded when no printer qualifies.
				cancelarButton_Click(null, null);
			}
			else
			{
				impressoraComboBox.SelectedIndex = 0;
				impressoraComboBox.Focus();
			}
		}

		private void confirmarButton_Click(object sender, RoutedEventArgs e)
		{
			// With nothing selected, focus goes back to the list and nothing is printed.
			if (impressoraComboBox.SelectedValue == null)
			{
				impressoraComboBox.Focus();
				return;
			}
			string impressoraEscolhida = impressoraComboBox.SelectedValue.ToString();
			string linguagem = "";
			// A name that matches neither list leaves linguagem empty, so neither block below runs
			// and an empty string is sent.
			if (impressoraEscolhida.ToUpper().Contains("ARGOX") ||
			    impressoraEscolhida.ToUpper().Contains("L42"))
				linguagem = "EPL";
			else if (impressoraEscolhida.ToUpper().Contains("ZEBRA") ||
			         impressoraEscolhida.ToUpper().Contains("ZDESIGNER") ||
			         impressoraEscolhida.ToUpper().Contains("2844") ||
			         impressoraEscolhida.ToUpper().Contains("TLP") ||
			         impressoraEscolhida.ToUpper().Contains("ZD220") ||
			         impressoraEscolhida.ToUpper().Contains("HONEYWELL"))
				linguagem = "ZPL";

			// The trade name is split on single spaces: line one gets word 1 and line two gets
			// words 2 and 3. For example, "Loja Central Norte Sul" gives "Loja" and "Central
			// Norte". A one-word name leaves line two empty.
			string linha1 = Login.EmpresaRegistrada.nome_fantasia.Split(' ')[0];
			string linha2 = Login.EmpresaRegistrada.nome_fantasia.Contains(' ') ? Login.EmpresaRegistrada.nome_fantasia.Split(' ')[1] : "";
			if (Login.EmpresaRegistrada.nome_fantasia.Split(' ').Count() > 2)
				linha2 = linha2 + " " + Login.EmpresaRegistrada.nome_fantasia.Split(' ')[2];
			StringBuilder imprimir = new StringBuilder();
			string orientacao ="", nomeSupervisor = nomeSupervisorTextBox.Text;
			if (linguagem == "EPL")
			{
				orientacao = "D";
				imprimir.AppendLine("\x02L");
				imprimir.AppendLine("H14");
				imprimir.AppendLine("D11");
				imprimir.AppendLine("101200000700160" + linha1);
				imprimir.AppendLine("101200000600160" + linha2);
				// Names shorter than 15 characters use the other vertical offset. Names over 23
				// characters are cut to their first 23 characters before accents are removed.
				string yLocation = nomeSupervisor.Length < 15 ? "0190" : "0160";
				imprimir.AppendLine("19120000040" + yLocation + (nomeSupervisor.Length > 23?TrataString.RemoveAcentos(nomeSupervisor.Substring(0, 23)):TrataString.RemoveAcentos(nomeSupervisor)));
				imprimir.AppendLine("1" + orientacao + "4202000000160" + SenhaSupervisor);
				imprimir.AppendLine("E");
			}
			if (linguagem == "ZPL")
			{
				orientacao = "1";
				// This branch prints the name unaltered, with no truncation or accent removal, and
				// puts both trade-name lines on one printed line.
				imprimir.AppendLine("CHR(10)");
				imprimir.AppendLine("S4");
				imprimir.AppendLine("N");
				imprimir.AppendLine("A315,005,0,1,1,1,N,\"" + nomeSupervisor + "\"");
				imprimir.AppendLine("B290,050,0," + orientacao + ",2,2,52,N,\"" + SenhaSupervisor + "\"");
				imprimir.AppendLine("A300,128,0,2,1,1,N,\"" + linha1 + " " + linha2 + "\"");
				imprimir.AppendLine("P1");
				imprimir.AppendLine("CHR(10)");
			}

			RawPrinterHelper.SendStringToPrinter(impressoraEscolhida, imprimir.ToString());
			// The window closes after sending, whatever the send does.
			cancelarButton_Click(null, null);
		}


		/// <summary>
		/// Handled stops Escape and F9 from also reaching the focused control.
		/// </summary>
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				cancelarButton_Click(null, null);
			}
			if (e.Key == Key.F9)
			{
				e.Handled = true;
				confirmarButton_Click(null, null);
			}

		}

		private void cancelarButton_Click(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		private void Window_Activated(object sender, EventArgs e)
		{
			// Each activation moves focus to the confirm button.
			confirmarButton.Focus();
		}

	}
}
