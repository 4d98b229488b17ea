/*
 * Three WPF windows export priced products from the database into fixed-layout text files for
 * external devices. Each window builds its own RalritorEntidades context in the constructor and
 * stores a count of eligible products in a static TotalItens, which feeds the status label. The
 * confirm button runs ExecutaAcao, which ensures the target folder exists, queries products with a
 * positive prec_unitario1, writes one record per accepted product, closes the writers, shows a
 * success alert and closes the window. While active, each window dims its Owner to 0.3 opacity and
 * restores it to 1 on deactivation.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

#endregion

namespace Ralritor.Cadastro.Produto
    {
    public partial class GeradorCargaConsultaPrecoGertec : Window
        {
        #region delegates

        /// <summary>
        /// Context opened once per window; ExecutaAcao wraps it in a using block, so it is disposed
        /// when the export finishes.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// Static, so the count is shared by every instance of this window; it only counts products
        /// with a positive first price.
        /// </summary>
        public static int TotalItens;

        #endregion

        #region construtors

        public GeradorCargaConsultaPrecoGertec()
            {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            InitializeComponent();
            TotalItens = Contexto.ralritor_produto.Count(p => p.prec_unitario1 > 0);
            }
        #endregion

        #region functions

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
            {
            Close();
            }
		#region Executa Ação
	    /// <summary>
	    /// Lets the user pick the output folder, remembers the choice as a company parameter, then
	    /// writes PRICETAB.TXT with one pipe-separated line per product that has a positive
	    /// barcode.
	    /// </summary>
	    public void ExecutaAcao()
		    {
		    string pasta = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
			    Parametros.E_PASTA_ARQUIVO_BUSCA_PRECO_GERTEC);

		    System.Windows.Forms.FolderBrowserDialog dlg = new System.Windows.Forms.FolderBrowserDialog();

		    dlg.ShowNewFolderButton = true;

		    // Starts the dialog at the folder saved by the previous export, when one exists.
		    if (!string.IsNullOrEmpty(pasta))
			    dlg.SelectedPath = pasta;

		    System.Windows.Forms.DialogResult dr = dlg.ShowDialog();

		    // A cancelled dialog returns before the status label or spinner change, and the saved
		    // parameter keeps its old value.
		    if (dr == System.Windows.Forms.DialogResult.OK)
		    {
			    pasta = dlg.SelectedPath;
			    GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada,
				    Parametros.E_PASTA_ARQUIVO_BUSCA_PRECO_GERTEC, pasta);
		    }
		    else
			    return;

		    carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
		    labelStatus.Content = "Aguarde a geração do arquivo...".PadRight(40, ' ');
		    // Requests a layout pass for the label before the export runs synchronously on the UI
		    // thread.
		    labelStatus.UpdateLayout();

            string textoParaArquivo;

		    string nomeArquivo = @"PRICETAB.TXT";
		    string caminhoDoArquivoAGerar = Path.Combine(pasta, nomeArquivo);
		    StreamWriter streamWriter = null;
		    try
			    {
			    // Folder creation gets its own try so a failure here resets the spinner and label
			    // and stops before any file is opened.
			    if (!Directory.Exists(pasta))
                    Directory.CreateDirectory(pasta);
		        }
		    catch (Exception ex)
			    {
			    MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + pasta +
			                    "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
			    carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			    labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			    return;
			    }
		    try
			    {
			    using (RalritorEntidades contexto = Contexto)
				    {
				    IQueryable<ralritor_produto> consulta = contexto.ralritor_produto.Where(
					    p => (p.prec_unitario1 > 0));

                    streamWriter = new StreamWriter(caminhoDoArquivoAGerar);
                    foreach (ralritor_produto produto in consulta)
				        {
				        long codigobarras = produto.codi_barras;
				        // Products with a zero or negative barcode are skipped silently and are
				        // not subtracted from TotalItens.
				        if (codigobarras > 0)
                            {
			                // Width is 13 when VerificaDigitoEan accepts the code, otherwise 14;
			                // e.g. a code printed as 12 digits whose check fails is left-padded
			                // with '0' (char 48) to 14 characters.
			                int den = TrataString.VerificaDigitoEan(produto.codi_barras.ToString()) ? 13 : 14;

			                textoParaArquivo = produto.codi_barras.ToString().PadLeft(den, (char)48) + "|";
                            // Padding to 20 before Substring(0, 20) guarantees exactly 20
                            // characters, so short names do not make Substring throw.
                            textoParaArquivo += (TrataString.RemoveAcentos(produto.nome_produto).PadRight(20,' ')).Substring(0,20) + "|";

                            // The "n2" format follows the current culture, so 1234.5 comes out as
                            // "1,234.50" or "1.234,50" depending on the machine's settings.
                            textoParaArquivo += string.Format("{0:n2}", produto.prec_unitario1) + "|";

                            textoParaArquivo += "\r\n";
                            streamWriter.Write(textoParaArquivo);
                            }
                        }
				    }
			    // Closing the writer flushes the file before the success message reports it as
			    // written.
			    streamWriter.Close();
			    carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			    labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			    MensagemAlerta.Exibe(
				    caminhoDoArquivoAGerar + "\n" +
				    "Gravado com sucesso.",
				    CorFundo.Vermelho);
			    Close();
			    }
		    catch (Exception ex)
			    {
			    // Closes the writer if it was opened, so the file is not left locked after a
			    // failure.
			    if (streamWriter != null) streamWriter.Close();
			    MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + pasta +
			                    "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
			    }
		    }



	    #endregion
        private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
            {
            if (e.Key == Key.Escape)
                {
                // Marking the key handled stops Escape from being processed further once the
                // window closes.
                e.Handled = true;
                Close();
                }
            }

        private void Window_OnDeactivated(object sender, EventArgs e)
            {
            // Assumes the window was shown with an Owner; Activated and Deactivated toggle its
            // opacity between 0.3 and 1.
            Owner.Opacity = 1;
            }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
            {
            ExecutaAcao();
            }

        private void Window_Activated(object sender, EventArgs e)
            {
            Owner.Opacity = 0.3;
            }
        #endregion
	}

public partial class GeradorCargaBalancaFilizola : Window
	{
	#region delegates

	public RalritorEntidades Contexto;

	public static int TotalItens;

	#endregion

	#region construtors

	/// <summary>
	/// Counts only products flagged stat_produto_balanca with a positive price, and shows that
	/// count immediately.
	/// </summary>
	public GeradorCargaBalancaFilizola()
		{
		Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
		InitializeComponent();
		TotalItens = Contexto.ralritor_produto.Count(p => p.prec_unitario1 > 0 && p.stat_produto_balanca == true);
		labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
		}

	#endregion

	#region functions

	private void fecharButton_OnClick(object sender, RoutedEventArgs e)
		{
		Close();
		}

	/// <summary>
	/// Writes three files into the Filizola subfolder of the shared files folder: CADTXT.TXT with
	/// item records, plus SETORTXT.TXT and REC_ASS.TXT with one entry per accepted product.
	/// </summary>
	public void ExecutaAcao()
			{
		carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
		labelStatus.Content = "Aguarde a geração do arquivo...".PadRight(40, ' ');
		labelStatus.UpdateLayout();

		string pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "Filizola");
		string arqC01 = @"CADTXT.TXT";
		string caminhoDoArquivoAGerarC01 = Path.Combine(pasta, arqC01);
		string arqC02 = @"SETORTXT.TXT";
		string caminhoDoArquivoAGerarC02 = Path.Combine(pasta, arqC02);
		string arqC03 = @"REC_ASS.TXT";
		string caminhoDoArquivoAGerarC03 = Path.Combine(pasta, arqC03);

		StreamWriter streamWriterC01 = null;
		StreamWriter streamWriterC02 = null;
		StreamWriter streamWriterC03 = null;
		try
			{
			if (!Directory.Exists(pasta))
				Directory.CreateDirectory(pasta);
			}
		catch (Exception ex)
			{
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			MessageBox.Show("Falha na criação do Arquivo: \n" + arqC01.ToUpper() + "\n\nPasta:" + pasta +
			                "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
			return;
			}
		// Rechecks the folder after the creation attempt; if it is still missing, an error is
		// shown and the UI reset without opening any file.
		if (!Directory.Exists(pasta))

			{
			MessageBox.Show("Erro ao acessar a Pasta:" + pasta);
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			}
		else
			{
			try
				{
				using (RalritorEntidades contexto = Contexto)
					{
					var consulta =
						contexto.ralritor_produto.Where(
							p => (p.prec_unitario1 > 0 && p.stat_produto_balanca == true));

					streamWriterC01 = new StreamWriter(caminhoDoArquivoAGerarC01);
					streamWriterC02 = new StreamWriter(caminhoDoArquivoAGerarC02);
					streamWriterC03 = new StreamWriter(caminhoDoArquivoAGerarC03);
					// Used as the four-digit suffix of each SETORTXT entry; it starts at 1.
					int cs = 1;
					foreach (ralritor_produto produto in consulta)
						{
							long codigobarras = produto.codi_barras;
							// The code must fit in six digits, so PadLeft(6) below always produces
							// exactly six characters; e.g. 1234 becomes "001234".
							if (codigobarras > 0 && codigobarras < 1000000)
							{
								string textoParaArquivo01 = produto.codi_barras.ToString().PadLeft(6, '0');
								textoParaArquivo01 += TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel)
									? "P"
									: "U";
								textoParaArquivo01 += (TrataString.RemoveAcentos(produto.nome_produto).PadRight(22, ' ')).Substring(0, 22);
								// The price is written in cents with no decimal point: 12.5
								// becomes "1250", then "0001250". The record is 6+1+22+7+3 = 39
								// characters before CRLF.
								textoParaArquivo01 += string.Format("{0:#0}", produto.prec_unitario1 * 100).PadLeft(7, '0');
								textoParaArquivo01 += "000";
								textoParaArquivo01 += "\r\n";
								streamWriterC01.Write(textoParaArquivo01);
								// For code 1234 this writes "GERAL       0012340001", the name
								// field padded to 12 characters, six code digits and four digits
								// of cs.
								string setor = "GERAL       " + produto.codi_barras.ToString().PadLeft(6, '0') + cs.ToString().PadLeft(4, '0');
								streamWriterC02.Write(setor);
								// Same layout as the sector entry, but with a fixed "000001"
								// suffix.
								string recass = "GERAL       " + produto.codi_barras.ToString().PadLeft(6, '0') + "000001";
								streamWriterC03.Write(recass);
							}
							else
							{
								MessageBox.Show("Código de Barras " + produto.codi_barras + " RECUSADO porque " +
								                ((codigobarras == 0) ? "é 0" : "possui mais de 6 dígitos") + ".");
							    // Rejected products are subtracted so the final label shows how
							    // many were actually written.
							    TotalItens--;
								}
						}
					}
				streamWriterC01.Close();
				streamWriterC02.Close();
				streamWriterC03.Close();
				carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
				labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
				MensagemAlerta.Exibe(caminhoDoArquivoAGerarC01 + "\n" + "Gravado com sucesso.", CorFundo.Vermelho);
				Close();
				}
			catch (Exception ex)
				{
				// Each writer is closed only if it had been created before the failure.
				if (streamWriterC01 != null) streamWriterC01.Close();
				if (streamWriterC02 != null) streamWriterC02.Close();
				if (streamWriterC03 != null) streamWriterC03.Close();
				MessageBox.Show("Falha na criação do Arquivo: \n" + arqC01.ToUpper() + "\n\nPasta:" + pasta +
				                "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
				}
			}
		}

	private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
		if (e.Key == Key.Escape)
			{
			e.Handled = true;
			Close();
			}
		}

	private void Window_OnDeactivated(object sender, EventArgs e)
		{
		Owner.Opacity = 1;
		}

	private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
		{
		ExecutaAcao();
		}

	private void Window_Activated(object sender, EventArgs e)
		{
		Owner.Opacity = 0.3;
		}

	#endregion
	}

public partial class GeradorCargaBalancaToledo : Window
	{
	#region delegates

	public RalritorEntidades Contexto;

	public static int TotalItens;

	#endregion

	#region construtors

	public GeradorCargaBalancaToledo()
		{
		Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
		InitializeComponent();
		TotalItens = Contexto.ralritor_produto.Count(p => p.prec_unitario1 > 0 && p.stat_produto_balanca == true);
		labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
		}

	#endregion

	#region functions

	private void fecharButton_OnClick(object sender, RoutedEventArgs e)
		{
		Close();
		}

	/// <summary>
	/// Writes TXITENS.TXT into the Toledo subfolder of the shared files folder, one fixed-width
	/// line per balance product with a barcode of one to six digits.
	/// </summary>
	public void ExecutaAcao()
		{
		carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
		labelStatus.Content = "Aguarde a geração do arquivo...".PadRight(40, ' ');
		labelStatus.UpdateLayout();

		string pasta = Path.Combine(Login.PastaArquivosComunsValrazo, "Toledo");
		string nomeArquivo = @"TXITENS.TXT";
		string caminhoDoArquivoAGerar = Path.Combine(pasta, nomeArquivo);
		StreamWriter streamWriter = null;
		try
			{
			if (!Directory.Exists(pasta))
				Directory.CreateDirectory(pasta);
			}
		catch (Exception ex)
			{
			MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + pasta +
			                "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			return;
			}
		if (!Directory.Exists(pasta))

			{
			MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + pasta + "\n\n");
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
			labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
			}
		else
			{
			try
				{
				using (RalritorEntidades contexto = Contexto)
					{
					var consulta =
						contexto.ralritor_produto.Where(
							p => (p.prec_unitario1 > 0 && p.stat_produto_balanca == true));

					streamWriter = new StreamWriter(caminhoDoArquivoAGerar);
					foreach (ralritor_produto produto in consulta)
					{
						long codigobarras = produto.codi_barras;
						if (codigobarras > 0 && codigobarras < 1000000)
						{
							string textoParaArquivo = "01"; //Início único do item
							textoParaArquivo += "03"; //Código do setor 03 conforme cadastro item no Toledo
							// '0' marks a fractional unit and '1' any other unit, the reverse of
							// the letter scheme used by the Filizola export.
							textoParaArquivo += TrataBooleano.EhVerdadeiro(produto.stat_unidade_fracionavel)
								? "0"
								: "1";
							textoParaArquivo += produto.codi_barras.ToString().PadLeft(6, '0');
							// Price in cents padded to six digits: 12.5 gives "001250". The full
							// line is 2+2+1+6+6+3+20 = 40 characters before CRLF.
							textoParaArquivo += string.Format("{0:#0}", produto.prec_unitario1 * 100).PadLeft(6, '0');
							textoParaArquivo += "000";
							textoParaArquivo += (TrataString.RemoveAcentos(produto.nome_produto).PadRight(20, ' ')).Substring(0, 20);
							textoParaArquivo += "\r\n";
							streamWriter.Write(textoParaArquivo);
						}
						else
						{
							// Keeps TotalItens in step with the lines actually written.
							TotalItens--;
							MessageBox.Show("Código de Barras " + produto.codi_barras + " RECUSADO porque " +
							                ((codigobarras == 0) ? "é 0" : "possui mais de 6 dígitos") + ".");
						}
					}
					}
				// Closing the writer flushes the file before the UI reports success and the window
				// closes.
				streamWriter.Close();
				carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
				labelStatus.Content = (TotalItens + " Produtos Cadastrados Ativos").PadRight(40, ' ');
				MensagemAlerta.Exibe(
					caminhoDoArquivoAGerar + "\n" +
					"Gravado com sucesso.",
					CorFundo.Vermelho);
				Close();
				}
			catch (Exception ex)
				{
				if (streamWriter != null) streamWriter.Close();
				MessageBox.Show("Falha na criação do Arquivo: \n" + nomeArquivo.ToUpper() + "\n\nPasta:" + pasta +
				                "\n\nMotivo:" + ex.Message, "Acompanhamento de Erros...");
				}
			}
		}
	private void Window_OnPreviewKeyDown(object sender, KeyEventArgs e)
		{
		if (e.Key == Key.Escape)
			{
			e.Handled = true;
			Close();
			}
		}

	private void Window_OnDeactivated(object sender, EventArgs e)
		{
		Owner.Opacity = 1;
		}

	private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
		{
		ExecutaAcao();
		}

	private void Window_Activated(object sender, EventArgs e)
		{
		Owner.Opacity = 0.3;
		}

	#endregion
		}
	}
