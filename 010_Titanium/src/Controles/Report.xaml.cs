/*
 * Builds a Crystal Reports document from a prepared RelatorioBase and then shows it in a viewer
 * window, exports it to PDF or sends it to a printer. All the work happens in the constructor. It
 * points the report at the database when its data is not local, and fills the user, version and
 * company-header parameters. Then it picks one of three outputs: preview, PDF file or print. For
 * printing, the Windows default printer is switched to the target through SetDefaultPrinter and
 * restored afterwards. Memory collection runs at the end whichever path was taken.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
	/// <summary>
	/// Interaction logic for Report.xaml
	/// </summary>
	public partial class Report : Window
	{
        public RelatorioBase Relatorio;

		[DllImport("shell32.dll", EntryPoint = "ShellExecute")]
		public static extern int ShellExecuteA(int hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);

		/// <summary>
		/// exibeRelatorio picks preview over output. When it is false, a non-empty arquivoPdfSalvar
		/// selects PDF export and an empty one selects printing to nomeImpressoraDestino with
		/// numeroCopias copies. capaOsAnac swaps the header name and logo for the parameters named
		/// for that cover, and ehDanfe forces the company header to be shown.
		/// </summary>
		public Report(RelatorioBase relatorio, bool exibeRelatorio = true, bool capaOsAnac = false, string nomeImpressoraDestino = "", bool ehDanfe = false, string arquivoPdfSalvar = "", short numeroCopias = 1)
		{
            InitializeComponent();

		    Relatorio = relatorio;
            ReportViewer.Owner = Window.GetWindow(this);
			Title = Login.NomeSistema + " Titanium " + Login.VersaoSistema + " - Gerenciador de Relatórios - " + relatorio.Titulo;

            if (!relatorio.FonteDeDadosLocal)
			{
			    // Only reports that read from the server get their first connection redirected to
			    // the configured address on port 3306, using the logged-in database credentials.
			    relatorio.ClasseRelatorio.DataSourceConnections[0].SetConnection("Driver={MySQL ODBC 5.3 ANSI Driver};Server=" + Settings.Default.enderecoBanco + ";Port=3306;", Settings.Default.nomeBanco, Login.UserBanco, Login.PasswordBanco);
			}

			relatorio.DefineParametro("nomeUsuario", Login.UsuarioRegistrado.nome_usuario);
			// Keeps the text before the first 'd' and shortens "Versão " to "v", so "Versão 4.7 de
			// X" becomes "v4.7 ".
			relatorio.DefineParametro("versaoSistema", Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v"));

			// The ";" default keeps the name;address separator in the parameter even when company
			// data is omitted, and cidadeUf and logo then stay empty.
			string enderecoEmpresa = ";";
			string cidadeUfEmpresa = "";
			string caminhoLogo = "";

		    var empresa = Login.EmpresaRegistrada;
		    // A DANFE always carries company data; any other report carries it unless the omit
		    // parameter is "S".
		    if (ehDanfe || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OMITIR_DADOS_DA_EMPRESA_NOS_RELATORIOS_SN) != "S")
			{
				enderecoEmpresa = (capaOsAnac ? GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_NOME_EMPRESA_CAPA_OS_ANAC) : empresa.nome_fantasia) + ";";
			    enderecoEmpresa += empresa.ende_logradouro;
				enderecoEmpresa += empresa.ende_numero != "" ? ", " + empresa.ende_numero : "";
                enderecoEmpresa +=  string.IsNullOrWhiteSpace(empresa.ende_bairro) ? "" : (" - " + empresa.ende_bairro);
                // With no municipality, cidadeUfEmpresa stays empty, but the newline below is
                // still appended.
                if (empresa.sistema_municipio != null) cidadeUfEmpresa = empresa.sistema_municipio.nome_municipio.ToUpper() + "/" + empresa.sistema_municipio.esta_municipio;
			    enderecoEmpresa += "\n" + cidadeUfEmpresa;
				// Expects an eight-digit CEP: "01234567" becomes " - CEP 01.234-567".
				enderecoEmpresa += string.IsNullOrWhiteSpace(empresa.ende_cep) ? "" : " - CEP " + empresa.ende_cep.Substring(0, 2) + "." + empresa.ende_cep.Substring(2, 3) + "-" + empresa.ende_cep.Substring(5, 3);
				enderecoEmpresa += "\n";
				// Concatenating the three phones is non-empty only if at least one of them has a
				// value.
				if (!string.IsNullOrEmpty(empresa.fone_primario + empresa.fone_secundario + empresa.fone_celular))
				{
					enderecoEmpresa += "Fone: ";
					// The secondary phone is added only when the primary or the mobile is missing.
					// Primary plus mobile gives "P / C", while primary plus secondary gives "P /
					// S".
					if (!string.IsNullOrEmpty(empresa.fone_primario)) enderecoEmpresa += TrataString.FormataTelefone(empresa.fone_primario) + (!string.IsNullOrEmpty(empresa.fone_celular) ? " / " : "");
					if (!string.IsNullOrEmpty(empresa.fone_celular)) enderecoEmpresa += TrataString.FormataTelefone(empresa.fone_celular);
					if (!string.IsNullOrEmpty(empresa.fone_secundario) && (string.IsNullOrEmpty(empresa.fone_primario) || string.IsNullOrEmpty(empresa.fone_celular))) enderecoEmpresa += " / " + empresa.fone_secundario;
				}
				if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_CNPJ_E_INSCRICAO_ESTADUAL_NO_CABECALHO_DOS_RELATORIOS_SN) == "S")
				{
					enderecoEmpresa += (!string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_empresa) ? " - " : "\n"); //ajeita... se for mostrar o mail ('e-mail' + '\n' + 'CNPJ: ...' + 'INSC.ESTADUAL: ...'), se não ('CNPJ: ...' + 'INSC.ESTADUAL: ...' + 'e-mail', todos na mesma linha).
					if (!string.IsNullOrEmpty(empresa.nume_cnpj)) enderecoEmpresa += "CNPJ:" + TrataString.FormataCnpj(empresa.nume_cnpj, false);
					if (!string.IsNullOrEmpty(empresa.nume_inscricao_estadual)) enderecoEmpresa += " INSC.ESTADUAL: " + empresa.nume_inscricao_estadual;
				}
				if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.mail_empresa)) enderecoEmpresa += " e-mail: " + Login.EmpresaRegistrada.mail_empresa;

				caminhoLogo = capaOsAnac ? GerenciadorParametros.ObterParametro(empresa, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO_OS_ANAC) : Login.PastaArquivoImagemLogotipo;
			}
			relatorio.DefineParametro("enderecoEmpresa", enderecoEmpresa);
			relatorio.DefineParametro("cidadeUfEmpresa", cidadeUfEmpresa);
			relatorio.DefineParametro("caminhoLogo", caminhoLogo);

			// Only a landscape preview request asks the user whether to view or print; answering
			// print turns exibeRelatorio false.
			if (exibeRelatorio && relatorio.ClasseRelatorio.PrintOptions.PaperOrientation == PaperOrientation.Landscape)
			{
				exibeRelatorio = MensagemAlerta.Pergunta("O que deseja fazer com o Relatório ?", CorFundo.LARANJA, BotoesVisiveis.VISUALIZAR_IMPRIMIR) == BotaoSelecao.VISUALIZAR;
			}

			if (exibeRelatorio)
			{
			    var pageContentWidth = relatorio.ClasseRelatorio.PrintOptions.PageContentWidth;
			    var pageContentHeight = relatorio.ClasseRelatorio.PrintOptions.PageContentHeight;
			    try
				{
					// Reports whose class text contains "80mm" or "Etiqueta" keep their own paper,
					// and all others are forced to A4. Any failure here is ignored so the preview
					// still opens.
					if (!relatorio.ClasseRelatorio.ToString().Contains("80mm") && !relatorio.ClasseRelatorio.ToString().Contains("Etiqueta"))
					{
						relatorio.ClasseRelatorio.PrintOptions.DissociatePageSizeAndPrinterPaperSize = true;
                        relatorio.ClasseRelatorio.PrintOptions.PaperSize = PaperSize.PaperA4;
					}
				}
				catch (Exception)
				{
				}
				// Portrait reports open at 120% zoom; landscape keeps the viewer's default.
				if (relatorio.ClasseRelatorio.PrintOptions.PaperOrientation != PaperOrientation.Landscape) ReportViewer.ViewerCore.Zoom(120);

				MensagemStatus.LimpaMensagemStatus();
				// Parameters are assigned before ReportSource so the viewer can use the values
				// when it loads the report.
				ReportViewer.ViewerCore.ParameterFieldInfo = relatorio.Parametros;
                ReportViewer.ViewerCore.ReportSource = relatorio.ClasseRelatorio;
                Show();
			}
			else
			{
				// Export errors are swallowed, so a failed PDF produces no message.
				if (!string.IsNullOrEmpty(arquivoPdfSalvar))
				{
					try
					{
                        relatorio.ClasseRelatorio.ExportToDisk(ExportFormatType.PortableDocFormat, arquivoPdfSalvar);
					}
					catch (Exception)
					{
					}
					MensagemStatus.LimpaMensagemStatus();
				}
				else //imprime
				{
					try
					{
						using (var printDocument = new System.Drawing.Printing.PrintDocument())
						{
							// The current default printer is captured before any switch so the
							// finally block can restore it.
							var printerName = printDocument.PrinterSettings.PrinterName;

							// The Windows default is switched to the target printer as well as
							// PrintOptions.PrinterName, and switched back afterwards, even if
							// PrintToPrinter throws.
							if (printerName != nomeImpressoraDestino) myPrinters.SetDefaultPrinter(nomeImpressoraDestino);

							try
							{
								relatorio.ClasseRelatorio.PrintOptions.PrinterName = nomeImpressoraDestino;

								// Prints pages 1 to 999 uncollated.
								relatorio.ClasseRelatorio.PrintToPrinter(numeroCopias, false, 1, 999);
							}
							finally
							{
								if (printerName != nomeImpressoraDestino) myPrinters.SetDefaultPrinter(printerName);
							}
                            if (relatorio.ClasseRelatorio.PrintOptions.PaperOrientation != PaperOrientation.Landscape) relatorio.ClasseRelatorio.Dispose(); //resolve problema que alguns relatorios qdo sao chamados outra vez, como por ele estar aberto ('nao ter sido fechado') é dado erro.
						}
						MensagemStatus.LimpaMensagemStatus();
					}
					catch (Exception ex)
					{
						ExcecaoValrazo.mostrarMensagem("Falha ao imprimir em " + nomeImpressoraDestino + '\n', new System.Collections.Generic.List<string>
						{
							"Verifique se a Impressora está On Line.",
							"Se for impressora Compartilhada, verifique se o compartilhamento está ativo."
						}, ex);
					}
				}
			}
			// Show does not block, so this runs right after the preview opens, as well as after
			// export or printing.
			GerenciadorMemoria.ColetaLixo();
		}

        private void Report_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the viewer and is marked handled so no other handler acts on it.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        public static class myPrinters
        {
            [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
            public static extern bool SetDefaultPrinter(string Name);
        }
    }
}
