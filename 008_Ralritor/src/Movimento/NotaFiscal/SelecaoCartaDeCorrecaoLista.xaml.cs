/*
 * Dialog that lists the correction letters of one NF-e and drives their lifecycle. On load it
 * positions itself and checks each letter that still has no protocol. For each one it reads the
 * event XML from the emitter's authorized folder and saves the status, registration time and
 * protocol back to the entity. Buttons and shortcuts create a letter (only for a TRANSMITIDA
 * invoice), delete an untransmitted one, transmit the selected one through SelecaoTransmissaoNFe,
 * and print the DACCE through GeradorDacceNFe. Every change goes through the shared Contexto, and
 * SelecaoSucesso is raised after a successful transmission.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using System.Xml;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
	public partial class SelecaoCartaDeCorrecaoLista : Window, IComponentConnector
	{
		/// <summary>
		/// The context is shared with the child dialogs and with GeradorDacceNFe, so their edits
		/// and SaveChanges calls work on the same tracked entities.
		/// </summary>
		public RalritorEntidades Contexto;
		private fiscal_nfe NotaFiscal;

		private EventHandler selecaoSucesso;

		/// <summary>
		/// Add and remove use a compare-exchange loop. The new delegate list is stored only if the
		/// field still holds the value that was read; otherwise the loop retries with the newer
		/// value, so concurrent subscriptions are not lost.
		/// </summary>
		public event EventHandler SelecaoSucesso
		{
			add
			{
				EventHandler eventHandler = this.selecaoSucesso;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Combine(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selecaoSucesso, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			remove
			{
				EventHandler eventHandler = this.selecaoSucesso;
				EventHandler eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler value2 = (EventHandler)Delegate.Remove(eventHandler2, value);
					eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.selecaoSucesso, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}

		public SelecaoCartaDeCorrecaoLista(fiscal_nfe notaFiscal, RalritorEntidades contexto)
		{
			this.NotaFiscal = notaFiscal;
			this.Contexto = contexto;
			this.InitializeComponent();
			base.DataContext = this.NotaFiscal;
			this.cancelarButton.Focus();
		}

		private void SelecaoNotaFiscalListaCartaCorrecao_OnLoaded(object sender, RoutedEventArgs e)
		{
			double primaryScreenWidth = SystemParameters.PrimaryScreenWidth;
			double primaryScreenHeight = SystemParameters.PrimaryScreenHeight;
			// The dialog is centered horizontally on the primary screen, with its top edge at 10%
			// of the screen height; on a screen 1080 pixels tall it sits at 108.
			this.Left = primaryScreenWidth / 2.0 - base.Width / 2.0;
			this.Top = primaryScreenHeight * 0.10000000000000001;
			// First throws when the logged-in company has no emitter row.
			fiscal_emissor_nf emissor = this.Contexto.fiscal_emissor_nf.First((fiscal_emissor_nf p) => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
			string documentoEmissor = "";
			// The folder name uses the CNPJ if present, otherwise the state registration with
			// non-digits removed, otherwise an empty string, in which case files are sought
			// directly in the XML folder.
			if (!string.IsNullOrEmpty(emissor.sistema_empresa.nume_cnpj))
			{
				documentoEmissor = emissor.sistema_empresa.nume_cnpj;
			}
			else if (!string.IsNullOrEmpty(emissor.sistema_empresa.nume_inscricao_estadual))
			{
				documentoEmissor = TrataString.RemoveNaoNumeros(emissor.sistema_empresa.nume_inscricao_estadual);
			}
			string pastaParametro = Path.Combine(new string[]
			{
				GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_PASTA_ARQUIVOS_XML_NFE_NFCE)
			});
			string pastaXml = pastaParametro;
			// An empty parameter, or one equal to the common folder, falls back to that folder's
			// "Nfe" subfolder.
			if (string.IsNullOrEmpty(pastaParametro) || pastaParametro == Login.PastaArquivosComunsValrazo)
			{
				pastaXml = Path.Combine(Login.PastaArquivosComunsValrazo, "Nfe");
			}
			string sourcePath = Path.Combine(pastaXml, documentoEmissor);
			foreach (fiscal_nfe_carta_correcao carta in this.NotaFiscal.fiscal_nfe_carta_correcao)
			{
				// Only letters without a protocol are synchronized from disk; letters that already
				// hold a protocol are left unchanged.
				if (string.IsNullOrEmpty(carta.proc_retNProt))
				{
					// The month folder under Enviado\Autorizados is named "20" plus four
					// characters from index 2 of the access key. The file name is the key, "_",
					// the letter number padded to two digits (3 becomes "03"), then
					// "-procEventoNFe.xml".
					string anoMes = "20" + this.NotaFiscal.protNFe_infProt_chNFe.Substring(2, 4);
					string path = Path.Combine(new string[]
					{
						sourcePath,
						"Enviado",
						"Autorizados",
						anoMes,
						this.NotaFiscal.protNFe_infProt_chNFe + "_" + carta.nume_carta_correcao.ToString().PadLeft(2, '0') + "-procEventoNFe.xml"
					});
					if (File.Exists(path))
					{
						XmlDocument xmlDocument = new XmlDocument();
						xmlDocument.Load(path);
						string status = string.Empty;
						DateTime dataRegistro = DateTime.MinValue;
						string protocolo = string.Empty;
						// For each tag, the last occurrence in the document wins. A missing tag
						// keeps its default: an empty string, or DateTime.MinValue, which is also
						// what a failed TryParse leaves.
						XmlNodeList elementsByTagName = xmlDocument.GetElementsByTagName("cStat");
						if (elementsByTagName.Count > 0)
						{
							status = elementsByTagName[elementsByTagName.Count - 1].InnerText;
						}
						elementsByTagName = xmlDocument.GetElementsByTagName("dhRegEvento");
						if (elementsByTagName.Count > 0)
						{
							DateTime.TryParse(elementsByTagName[elementsByTagName.Count - 1].InnerText, out dataRegistro);
						}
						elementsByTagName = xmlDocument.GetElementsByTagName("nProt");
						if (elementsByTagName.Count > 0)
						{
							protocolo = elementsByTagName[elementsByTagName.Count - 1].InnerText;
						}
						// The values are stored even when they are empty, and SaveChanges runs
						// once for each file found.
						carta.proc_retNProt = protocolo;
						carta.proc_retDhRegEvento = new DateTime?(dataRegistro);
						carta.proc_eventoStatus = status;
						this.Contexto.SaveChanges();
					}
				}
			}
		}

		private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Esc closes the dialog, Insert creates a letter, Delete deletes one, Ctrl+T transmits and
		/// Ctrl+D prints. The handlers are called with a null sender and null args, which none of
		/// them reads.
		/// </summary>
		private void SelecaoInformacoesAdicionais_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				this.cancelarButton_OnClick(null, null);
			}
			if (e.Key == Key.Insert)
			{
				e.Handled = true;
				this.NovaCartaCorrecaoButton_OnClick(null, null);
			}
			if (e.Key == Key.Delete)
			{
				e.Handled = true;
				this.ExcluiCartaCorrecaoButton_OnClick(null, null);
			}
			if (e.Key == Key.T && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
			{
				e.Handled = true;
				this.transmitirButton_OnClick(null, null);
			}
			if (e.Key == Key.D && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
			{
				e.Handled = true;
				this.dacceButton_OnClick(null, null);
			}
		}

		private void NovaCartaCorrecaoButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (this.NotaFiscal.situ_nfe != "TRANSMITIDA")
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", só é possível gerar cartas de correção para Notas Fiscais na situação TRANSMITIDA.", CorFundo.VERMELHO, 0);
				return;
			}
			SelecaoCartaDeCorrecao selecaoCartaDeCorrecao = new SelecaoCartaDeCorrecao(this.NotaFiscal, this.Contexto);
			selecaoCartaDeCorrecao.Owner = Window.GetWindow(this);
			selecaoCartaDeCorrecao.SelecaoSucesso += delegate(object o, EventArgs args)
			{
				// Reassigning ItemsSource refreshes the grid after the child dialog reports
				// success.
				this.cartasCorrecaoDataGrid.ItemsSource = this.NotaFiscal.fiscal_nfe_carta_correcao;
			};
			selecaoCartaDeCorrecao.ShowDialog();
		}

		private void CartasCorrecaoDataGrid_OnLoadingRow(object sender, DataGridRowEventArgs e)
		{
			// Row headers show one-based row numbers.
			e.Row.Header = (e.Row.GetIndex() + 1).ToString();
		}

		private void SelecaoNotaFiscalListaCartaCorrecao_OnActivated(object sender, EventArgs e)
		{
			// The owner is dimmed to 0.6 opacity while this dialog is active and returns to full
			// opacity when the dialog is deactivated.
			this.Owner.Opacity = 0.60000002384185791;
		}

		private void SelecaoNotaFiscalListaCartaCorrecao_OnDeactivated(object sender, EventArgs e)
		{
			this.Owner.Opacity = 1.0;
		}

		private void dacceButton_OnClick(object sender, RoutedEventArgs e)
		{
			fiscal_nfe notaFiscal = this.NotaFiscal;
			// The DACCE is generated only when at least one letter exists; otherwise a warning is
			// shown and focus returns to the button.
			if (!notaFiscal.fiscal_nfe_carta_correcao.Any<fiscal_nfe_carta_correcao>())
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Nota Fiscal não possui cartas de correção.", CorFundo.VERMELHO, 0);
				this.dacceButton.Focus();
				return;
			}
			GeradorDacceNFe dacceFisico = new GeradorDacceNFe(notaFiscal, this.Contexto);
			dacceFisico.ExibeDacceNFe();
		}

		private void transmitirButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (this.cartasCorrecaoDataGrid.SelectedItem == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Carta de Correção que deseja transmitir.", CorFundo.VERMELHO, 0);
				return;
			}
			fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao = this.cartasCorrecaoDataGrid.SelectedItem as fiscal_nfe_carta_correcao;
			// The transmission dialog runs modally with the CARTA_CORRECAO action and the letter's
			// text and key; all remaining arguments are fixed.
			SelecaoTransmissaoNFe selecaoTransmissaoNFe = new SelecaoTransmissaoNFe(this.NotaFiscal, this.Contexto, AcaoNfe.CARTA_CORRECAO, fiscal_nfe_carta_correcao.proc_eventoXCorrecao, fiscal_nfe_carta_correcao.codi_nfe_carta_correcao, 0, "", false, TipoManifestacaoNFe.Ciencia, null);
			selecaoTransmissaoNFe.Owner = Window.GetWindow(this);
			selecaoTransmissaoNFe.ShowDialog();
			// Success is detected by "Sucesso" appearing anywhere in Resultado. Any other text is
			// shown to the user as an alert.
			if (selecaoTransmissaoNFe.Resultado.Contains("Sucesso"))
			{
				this.selecaoSucesso(null, null);
				return;
			}
			MensagemAlerta.Exibe(selecaoTransmissaoNFe.Resultado, CorFundo.VERMELHO, 0);
		}

		private void ExcluiCartaCorrecaoButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (this.cartasCorrecaoDataGrid.SelectedItem == null)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Carta de Correção que deseja EXCLUIR.", CorFundo.VERMELHO, 0);
				return;
			}
			fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao = this.cartasCorrecaoDataGrid.SelectedItem as fiscal_nfe_carta_correcao;
			// A letter that has a protocol has already been transmitted, so deleting it is
			// refused.
			if (!string.IsNullOrEmpty(fiscal_nfe_carta_correcao.proc_retNProt))
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Carta de Correção já foi Transmitida.", CorFundo.VERMELHO, 0);
				return;
			}
			// The letter is removed from the invoice's collection and marked deleted in the
			// context, then a single SaveChanges persists both changes.
			this.NotaFiscal.fiscal_nfe_carta_correcao.Remove(fiscal_nfe_carta_correcao);
			this.Contexto.fiscal_nfe_carta_correcao.DeleteObject(fiscal_nfe_carta_correcao);
			this.Contexto.SaveChanges();
		}
	}
}
