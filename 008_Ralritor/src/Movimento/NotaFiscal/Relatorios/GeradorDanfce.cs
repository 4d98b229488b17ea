/*
 * Produces the auxiliary document for a consumer fiscal note, either through a report layout (a
 * PDF file, a preview or a configured printer) or as text and commands sent straight to a thermal
 * printer driver. The constructor copies the note's items into a static list and reads the volume
 * label. ImprimeDanfceTermica then reads the linked sale, the issuer row and the access-point
 * printer settings, builds the QR query URL into the urlQrCode field, and picks either the report
 * path or one of three driver layouts. GravaDanfcePdf reads urlQrCode and the static TipoVia, and
 * only ImprimeDanfceTermica sets them, so the print method must run first for the PDF to carry a
 * QR code. DanfceCabecalho and DanfceItem are the flat rows bound to the report's two tables, and
 * the two slip methods print a credit-sale acknowledgement after the ticket.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Cash.Utilitarios;
using Ralritor.Movimento.NotaFiscal.Transmissor.Components;
using Ralritor.Movimento.Venda.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Impressoras = Titanium.Utilitarios.Impressoras;
using Gma.QrCodeNet.Encoding.Windows.Controls;

namespace Ralritor.Movimento.NotaFiscal.Relatorios {
	/// <summary>
	/// Holds one note per instance, but TipoVia and ListaItensNFe are static, so a second instance
	/// changes what the first one prints.
	/// </summary>
	public class GeradorDanfce {
		/// <summary>
		/// Passed as the middle formatting argument of the first driver branch's print calls, in
		/// place of the usual 1, for the heading, total-saved, footer and password lines.
		/// </summary>
		private const int TextoCentralizado = 8;
		/// <summary>
		/// Passed as the last formatting argument in only one place: the password line of the first
		/// driver branch.
		/// </summary>
		private const int TamanhoChachi = 17;
		/// <summary>
		/// Static, so a via label set by one ImprimeDanfceTermica call stays visible to every
		/// instance, GravaDanfcePdf included, until the next print call replaces it. It is never
		/// null after a print call, because that call replaces null with "".
		/// </summary>
		private static string TipoVia = "";
		/// <summary>
		/// The note that every method reads. It is assigned once in the constructor, and the
		/// constructor reads its item collection immediately.
		/// </summary>
		private readonly fiscal_nfe NFe;
		/// <summary>
		/// Static, so every new GeradorDanfce replaces the item list for all instances.
		/// DanfceCabecalho reads the items from the note it is given, not from this list.
		/// </summary>
		private static List<fiscal_nfe_item> ListaItensNFe;
		/// <summary>
		/// Entity context used to find the sale whose codi_nfce matches the note and the issuer row
		/// of the logged-in company.
		/// </summary>
		private readonly RalritorEntidades Contexto;
		/// <summary>
		/// Set only inside ImprimeDanfceTermica, after the missing-port check passes. The bitmap
		/// rendering, the printer QR commands and GravaDanfcePdf all read it.
		/// </summary>
		private string urlQrCode;
		/// <summary>
		/// Filled by ImprimeDanfceTermica from a company parameter. When that parameter is empty, a
		/// fixed text is chosen by printer model, and models with no match keep the empty value.
		/// </summary>
		private string msgProcon;
		/// <summary>
		/// Footer text from a company parameter, trimmed, with null turned into "".
		/// </summary>
		private string msgRodape;
		/// <summary>
		/// True only when the company parameter is exactly "S". Together with a non-zero note
		/// discount, it turns on the amount-saved line.
		/// </summary>
		private bool msgEconomizou;

		public string ResultadoGeracaoDanfce { get; set; }
		/// <summary>
		/// Empty for fuel-station activity, otherwise the company's volume label. When it is not
		/// blank, each thermal layout prints the summed item quantity followed by this label.
		/// </summary>
		private string DescricaoVolumeTicket { get; set; }

		/// <summary>
		/// Takes the note and the context and keeps both. It materializes the items and resolves
		/// the volume label before any printing method runs.
		/// </summary>
		public GeradorDanfce(fiscal_nfe nfe, RalritorEntidades contexto) {
			NFe = nfe;
			// Shows a status message before the item query, which may load the collection from the
			// database.
			MensagemStatus.ExibeStatus("Agrupando itens da NFC-e...");
			Contexto = contexto;
			// The items are materialized once here. Every thermal layout below iterates this list,
			// so items added to the note after construction never appear there.
			ListaItensNFe = NFe.fiscal_nfe_item.ToList();
			// The fuel-station check comes first, so in that activity the parameter is never read
			// and the volume line never prints.
			DescricaoVolumeTicket = Login.AtividadePostoCombustivel? "" : GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
		}

		/// <summary>
		/// Renders the report layout for the note into nomeCompletoPdfSalvar. The code has no false
		/// return and no catch, so it returns true whenever it reaches the end.
		/// </summary>
		public bool GravaDanfcePdf(string nomeCompletoPdfSalvar) {
			MensagemStatus.ExibeStatus("Gravando DANFC-e em PDF...");
			// FonteDeDadosLocal is true because the tables receive in-memory lists through
			// SetDataSource instead of a query.
			var RelatorioLocal = new RelatorioBase("Espelho Danfe", "", new Danfce(), false) { FonteDeDadosLocal = true };

			// A one-element list, because the header table is bound to a collection even though a
			// note has a single header.
			List<DanfceCabecalho> DanfceCabecalho = new List<DanfceCabecalho>() {
				new DanfceCabecalho(NFe)
			};

			// Table index 0 takes the header row and index 1 takes the items. Swapping the two
			// indexes would bind each list to the other table.
			RelatorioLocal.ClasseRelatorio.Database.Tables[0].SetDataSource(DanfceCabecalho);
			// The items come from the DanfeItems list that the header built from
			// nfe.fiscal_nfe_item, not from the static ListaItensNFe.
			RelatorioLocal.ClasseRelatorio.Database.Tables[1].SetDataSource(DanfceCabecalho[0].DanfeItems);

			// Uses the static label from the most recent ImprimeDanfceTermica call on any
			// instance; it is "" when no print call has run yet.
			RelatorioLocal.DefineParametro("TipoVia", TipoVia);

			// Reads the TMP environment variable. If TMP is unset this is null, and Path.Combine
			// throws ArgumentNullException on the next line.
			string tmpDiretorio = Environment.GetEnvironmentVariable("TMP");
			// The file name is fixed, so every rendering in either method overwrites the same
			// image, and the report reads whatever file was written last.
			string imgPath = Path.Combine(tmpDiretorio, "ImagemQrCode.png");
			QrCodeControl qrCodeControl1 = new QrCodeControl();
			qrCodeControl1.Text = urlQrCode;
			// AutoSize lets the control size itself to the code first, so the bitmap created next
			// takes its width and height from that size.
			qrCodeControl1.AutoSize = true;
			using(Bitmap bm = new Bitmap(qrCodeControl1.Size.Width, qrCodeControl1.Size.Height)) {
				// Draws the control into the whole bitmap. The using block disposes the bitmap
				// right after Save, while the file stays on disk for the report.
				qrCodeControl1.DrawToBitmap(bm, new Rectangle(new Point(0, 0), bm.Size));
				bm.Save(imgPath);
			}
			// The report receives the image's file path as a parameter, not the image itself.
			RelatorioLocal.DefineParametro("imagemQrCode", imgPath);
			// The protocol section is hidden when the note has no authorization protocol number.
			RelatorioLocal.DefineParametro("ocultaProtocolo", NFe.protNFe_infProt_nProt == null);

			// The Report constructor does the rendering, and its last argument is the output path
			// given by the caller. The created object is not kept.
			new Report(RelatorioLocal, false, false, "", true, nomeCompletoPdfSalvar);
			return true;
		}

		/// <summary>
		/// Prints the note. It uses the report layout when there is no model, when visualizarDanfce
		/// is set or when the layout is 0, and also for layout 1 on a Windows-installed or network
		/// printer. Otherwise it sends driver commands chosen by model name. The optional slips
		/// print after the ticket: exchange identification and credit-sale acknowledgement.
		/// </summary>
		public void ImprimeDanfceTermica(bool visualizarDanfce = false, string tipoVia = "") {
			// The only null guard for the note in this method; every later step reads NFe freely.
			if(NFe == null)
				return;
			MensagemStatus.ExibeStatus("Imprimindo a NFC-e...");
			// Normalizing null to "" means the IsNullOrEmpty checks and string concatenations
			// further on never meet null.
			TipoVia = tipoVia ?? "";
			// FirstOrDefault can return null when no sale references this note. Every later use of
			// _venda in the driver layouts is guarded, or falls back to zero fee and couvert.
			ralritor_venda _venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_nfce == NFe.codi_nfe);
			// First throws InvalidOperationException when the logged-in company has no issuer row,
			// so nothing prints in that case.
			fiscal_emissor_nf _empresa = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
			int codiCaixa = 0;
			// The converters turn the access point's stored model and port codes into the names
			// the branches below compare, such as "INSTALADA NO WINDOWS" and "REDE".
			string _nomeModelImpressora = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_nfce, null, null, null).ToString();
			string _portaImpressora = new ConversorPortaImpressora().Convert(Login.PontoDeAcesso.port_impressora_nfce, null, null, null).ToString();
			// A null layout counts as 0, which sends the note to the report preview path.
			short _layoutDanfce = Login.PontoDeAcesso.layo_danfce ?? 0;
			// Logo path parameter. The first driver branch prints it only when the file exists,
			// while the MP2064 branch passes it as given.
			string logotipoPath = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_LOGOTIPO_IMPRESSORA_TERMICA);

			#region === Mensagem Rodapé Cupom ===
			// Kept in a field so the confession report and the driver layouts can read it.
			msgRodape = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA) ?? "").Trim();
			msgEconomizou = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_MENSAGEM_QUANTO_ECONOMIZOU_SN) == "S";
			msgProcon = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_PROCON_NFE_NFCE);
			// The built-in fallback is chosen by model-name substring. The two matching models get
			// differently wrapped versions of the same text, and any other model keeps the empty
			// value, which then prints as an empty line.
			if(string.IsNullOrEmpty(msgProcon)) {
				if(_nomeModelImpressora.Contains("BEMATECH"))
					msgProcon = "PROCON-MT Fone: 151 - Av.Hist. Rubens de Mendonça, 917 \nEd.Executive Center-Bairro Araés-CUIABÁ/MT";
				else if(_nomeModelImpressora.Contains("SWEDA"))
					msgProcon = "PROCON-MT Fone: 151 - Av.Historiador Rubens de Mendonça, 917 Ed.Executive Center - Bairro Araés - CUIABÁ/MT";
			}
			#endregion === Mensagem Rodapé Cupom ===

			#region Imprimir Ticket NFC-e
			// Raises an alert and prints nothing when a driver model is configured, the caller did
			// not ask for a preview, and no port is set. The model must be non-empty and not the
			// Windows-installed one for this check to apply.
			if(_nomeModelImpressora != "INSTALADA NO WINDOWS" && !visualizarDanfce && string.IsNullOrEmpty(_portaImpressora) && !string.IsNullOrEmpty(_nomeModelImpressora)) {
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar a PORTA da Impressora de NFC-e deste Ponto de Acesso/Pdv.");
			}
			else {

				// Service fee and couvert stay 0 without a linked sale. They feed the totals,
				// payments and change in the driver layouts.
				decimal taxaServico = 0;
				decimal valorCouvert = 0;

				if(_venda != null) {
					taxaServico = _venda.valo_taxa_servico ?? 0;
					valorCouvert = _venda.valo_total_couvert_artistico ?? 0;
				}

				// QR payload: the access key, the fixed segment "|2|1|", and the token id
				// converted to Int32. For example, key K and token id 7 give "K|2|1|7".
				string qrCode = this.NFe.protNFe_infProt_chNFe + "|2|1|" + Convert.ToInt32(_empresa.nume_id_token_nfce);
				// The hash input is the payload followed directly by the issuer's token text, with
				// no separator. The token text goes only into the hash and never into the URL.
				var hashQrCode = GeradorHash.GerarSHA1(qrCode + _empresa.text_token_nfce);
				// The final URL is the query address, the trimmed payload, "|" and the trimmed
				// hash. Both report paths and the printer QR commands use it.
				urlQrCode = "http://www.sefaz.mt.gov.br/nfce/consultanfce?p=" + qrCode.Trim() + "|" + hashQrCode.Trim();
				// Same temporary file as GravaDanfcePdf, so both methods overwrite each other's
				// image.
				string tmpDiretorio = Environment.GetEnvironmentVariable("TMP");
				string imgPath = Path.Combine(tmpDiretorio, "ImagemQrCode.png");

				// The condition covers every case that later reaches either report branch:
				// preview/default, and layout 1 on a Windows-installed or network printer. The
				// image therefore exists before a report points to it, while pure driver printing
				// skips the bitmap.
				if(_nomeModelImpressora == "" || visualizarDanfce || _layoutDanfce == 0 || _portaImpressora == "REDE" || _nomeModelImpressora == "INSTALADA NO WINDOWS") {
					QrCodeControl qrCodeControl1 = new QrCodeControl();
					qrCodeControl1.Text = urlQrCode;
					qrCodeControl1.AutoSize = true;
					using(Bitmap bm = new Bitmap(qrCodeControl1.Size.Width, qrCodeControl1.Size.Height)) {
						qrCodeControl1.DrawToBitmap(bm, new Rectangle(new Point(0, 0), bm.Size));
						bm.Save(imgPath);
					}
				}

				// The preview/default report path. Unlike the PDF call it passes true as the
				// second Report argument and no output file.
				if(_nomeModelImpressora == "" || visualizarDanfce || _layoutDanfce == 0) {
					// Builds the same header/items binding as GravaDanfcePdf, but from a fresh
					// DanfceCabecalho for this call.
					var relatorio = new RelatorioBase("Espelho Danfe", "", new Danfce(), false) { FonteDeDadosLocal = true };

					List<DanfceCabecalho> DanfceCabecalho = new List<DanfceCabecalho>() {
						new DanfceCabecalho(NFe)
					};

					relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(DanfceCabecalho);
					relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(DanfceCabecalho[0].DanfeItems);

					relatorio.DefineParametro("TipoVia", TipoVia);

					relatorio.DefineParametro("imagemQrCode", imgPath);
					relatorio.DefineParametro("ocultaProtocolo", NFe.protNFe_infProt_nProt == null);
					new Report(relatorio, true, false, "", false, "");
				}
				else {
					// Layout 1 on a Windows-installed or network printer still uses the report,
					// sent to the access point's NFC-e printer path. Any other model/layout
					// combination falls to the raw driver commands.
					if(_layoutDanfce == 1 && (_nomeModelImpressora == "INSTALADA NO WINDOWS" || _portaImpressora == "REDE")) {
						var relatorio = new RelatorioBase("Espelho Danfe", "", new Danfce(), false)
 { FonteDeDadosLocal = true };

						List<DanfceCabecalho> DanfceCabecalho = new List<DanfceCabecalho>() {
								new DanfceCabecalho(NFe)
							};

						relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(DanfceCabecalho);
						relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(DanfceCabecalho[0].DanfeItems);

						relatorio.DefineParametro("TipoVia", TipoVia);

						relatorio.DefineParametro("imagemQrCode", imgPath);

						relatorio.DefineParametro("ocultaProtocolo", NFe.protNFe_infProt_nProt == null);
						// The second argument is true only when the printer path is empty, and the
						// path itself goes as the fourth argument.
						new Report(relatorio,
									string.IsNullOrEmpty(Login.PontoDeAcesso.path_impressora_nfce), false, Login.PontoDeAcesso.path_impressora_nfce, false, "");

						// Modality 6 is the one this class treats as credit sale with
						// installments. The confession slip needs the sale, so the condition also
						// requires a linked ralritor_venda.
						if(NFe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == 6) && NFe.ralritor_venda != null && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_NFCE_SN) == "S") {
							// Uses the 80mm confession layout fed by a TicketVenda built from the
							// sale found earlier in this method.
							var RelatorioConfissao = new RelatorioBase("Espelho de Venda", "", new ConfissaoDeDivida80mm(), false) { FonteDeDadosLocal = true };

							List<TicketVenda> TicketVendaLista = new List<TicketVenda>() {
								new TicketVenda(_venda)
							};

							// Table 0 takes the one sale row and table 1 takes that sale's item
							// list, in the same order as the note binding.
							RelatorioConfissao.ClasseRelatorio.Database.Tables[0].SetDataSource(TicketVendaLista);
							RelatorioConfissao.ClasseRelatorio.Database.Tables[1].SetDataSource(TicketVendaLista[0].TicketVendaItemLista);
							RelatorioConfissao.DefineParametro("msgRodape", msgRodape);
							RelatorioConfissao.DefineParametro("msgEconomizou", msgEconomizou);
							bool utilizaCouvert = false;
							// The couvert and service-fee flags are true only when the sale's
							// amounts are neither null nor zero.
							RelatorioConfissao.DefineParametro("UtilizaCouvert", !GerenciadorObjetos.EstaNuloOuZero( _venda.valo_total_couvert_artistico));
							RelatorioConfissao.DefineParametro("UtilizaTaxaServico", !GerenciadorObjetos.EstaNuloOuZero( _venda.valo_taxa_servico));
							RelatorioConfissao.DefineParametro("atividadeEmplacamentoVeiculos", utilizaCouvert);
							// Blank-line-between-installments flag, read from a company parameter
							// and true only for "S".
							RelatorioConfissao.DefineParametro("inserirLinhaEntreParcelaPrazo", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_INSERIR_LINHA_EM_BRANCO_ENTRE_PARCELAS_A_PRAZO_NO_ESPELHO_DE_VENDA_SN) == "S");
							RelatorioConfissao.DefineParametro("imprimeConfissaoDeDivida", true);
							// Any exception from the confession report is caught and discarded, so
							// the note already sent still stands and the method carries on.
							try {
								new Report(RelatorioConfissao,
									string.IsNullOrEmpty(Login.PontoDeAcesso.path_impressora_ticket), false, Login.PontoDeAcesso.path_impressora_ticket);
							}
							catch(Exception) {
							}
						}

					}
					else {
						// When the shared printer activation for "NFCE" returns an empty string,
						// the method returns with nothing printed and the status message left in
						// place.
						if(string.IsNullOrEmpty(GerenciadorImpressoras.AcionaImpressora("NFCE")))
							return;

						//==============================
						//== Comandos Impressora NFCe ==
						//==============================
						string nomeModeloImpressora = _nomeModelImpressora;
						// The three character codes and the trailing "0" form a raw command
						// string. Only the two MP branches send it, as their first command.
						int scapeRo = 29;
						int I72 = 249;
						int I48 = 53;
						string controlaPorta = Convert.ToChar(scapeRo).ToString() + Convert.ToChar(I72) + Convert.ToChar(I48) + "0";
						//==============================
						//==============================
						//==============================

						#region Impressora ELGIN / EPSON

						if(_nomeModelImpressora.Contains("ELGIN") || _nomeModelImpressora.Contains("EPSON TM-T20")) {
							// The logo is printed only when the parameter is set and the file
							// exists, so a missing file silently drops the logo.
							if(!string.IsNullOrEmpty(logotipoPath) && File.Exists(logotipoPath)) {
								Impressoras.Elgin.ImprimeImagem(logotipoPath);
							}
							// The shared NFC-e header prints before the fixed title lines, which
							// sets the order on paper.
							GerenciadorImpressoras.ImprimeCabecalhoNFCe(_nomeModelImpressora, true);
							Impressoras.Elgin.ImpressaoSemAcentos("DANFE NFC-e - Documento Auxiliar da Nota Fiscal Eletrônica\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("para Consumidor Final\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("Não permite aproveitamento de crédito de ICMS\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("Código Descrição                     Qtde Un    Vl Unit   Vl Tot\n", 1, 1, 0);

							//Passando lista de itens da NFC-e
							var maiorNmCodigoBarras = ListaItensNFe.Max(p => p.ralritor_produto.codi_barras.ToString().Length);
							string saida = "";
							foreach(fiscal_nfe_item _item in ListaItensNFe) {
								var itemLocal = _item;
								// Example: barcodes of length 13 and 8 give width 13, so the
								// 8-digit code gets five leading spaces.
								string StringAuxiliar = itemLocal.ralritor_produto.codi_barras.ToString().PadLeft(maiorNmCodigoBarras, ' ');
								// Padding the name to 43 makes the string at least 44 characters
								// long, so the Substring(0, 30) below never runs past the end.
								// Codes wider than 29 characters push the name out of those 30
								// characters.
								StringAuxiliar += " " + itemLocal.ralritor_produto.nome_produto.PadRight(43, ' ');

								// Fractional products show the full quantity. Others keep only the
								// text before the first comma, so 3,000 prints as 3 under a
								// comma-decimal culture, and under a dot-decimal culture the split
								// leaves the text unchanged.
								string ItemQuantidadeTicket = TrataBooleano.EhVerdadeiro(itemLocal.ralritor_produto.stat_unidade_fracionavel) ? itemLocal.qtde_item.ToString() : itemLocal.qtde_item.ToString().Split(',')[0];

								// Column widths 30+1+10+1+3+9 give 54 characters. Without a
								// discount, " " plus the 9-wide total brings the line to 64, which
								// matches the separator width.
								saida = StringAuxiliar.Substring(0, 30) + " " +
									ItemQuantidadeTicket.PadLeft(10, ' ') + " " +
									itemLocal.unid_medida.PadRight(3, ' ') +
									string.Format("{0:###,###,##0.00}", itemLocal.valo_unitario).PadLeft(9, ' ');

								// An item with a discount gets no total on the first line. A
								// second line shows the discount and valo_total as the net value,
								// each padded to 8.
								if(itemLocal.valo_desconto == 0.00M)
									saida += " " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total).PadLeft(9, ' ');
								else
									saida += "\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", itemLocal.valo_desconto).PadLeft(8, ' ') +
											"     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total).PadLeft(8, ' ');
								// Items go out with 0 as the first formatting argument, while
								// headings and separators use 1.
								Impressoras.Elgin.ImpressaoSemAcentos(saida + "\n", 0, 1, 0);

							}
							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);

							if(!string.IsNullOrWhiteSpace(DescricaoVolumeTicket)){
								// The summed quantity is formatted with N0 (no decimals) and
								// followed by the label padded to 14. The result is passed to
								// TrataString.Trunca with 14 before printing.
								Impressoras.Elgin.ImpressaoSemAcentos(TrataString.Trunca((string.Format("{0:N0}", ListaItensNFe.Sum(p=>p.qtde_item))) + " " + DescricaoVolumeTicket.PadRight(14, ' ') , 14) + "\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							}

							// Count of item lines, not the sum of quantities. The summed quantity
							// appears only in the volume line above.
							int need = ListaItensNFe.Count();
							// Example: 5 items give "Qtde. Itens:5 " padded to 18. Appending
							// "Valor TOTAL " makes 30 characters, and " R$" padded to 36-30=6 plus
							// the 12-wide amount ends the line at column 48.
							saida = TrataString.Trunca(("Qtde. Itens:" + string.Format("{0:N0}", need) + " ").PadRight(18, ' '), 18);
							saida += "Valor TOTAL ";
							// Prints the gross product total from total_ICMSTot_vProd, before any
							// discount.
							Impressoras.Elgin.ImpressaoTexto(saida + " R$".PadLeft(36 - saida.Length, ' ') + string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vProd).PadLeft(12, ' ') + "\n", 0, 0, 0);

							// Each adjustment line is 14 spaces plus a label, and " R$" is padded
							// to 36 minus that length. Example: "(+)Taxa Servico" makes 29
							// characters and a pad of 7, so every amount ends in the same column
							// as the total.
							if(taxaServico > 0) {
								saida = "".PadLeft(14, ' ') + "(+)Taxa Servico";
								Impressoras.Elgin.ImpressaoTexto(saida + " R$".PadLeft(36 - saida.Length, ' ') + string.Format("{0:###,###,##0.00}", taxaServico).PadLeft(12, ' ') + "\n", 2, 0, 0);
							}
							if(valorCouvert > 0) {
								saida = "".PadLeft(14, ' ') + "(+)Couvert Artist.";
								Impressoras.Elgin.ImpressaoTexto(saida + " R$".PadLeft(36 - saida.Length, ' ') + string.Format("{0:###,###,##0.00}", valorCouvert).PadLeft(12, ' ') + "\n", 0, 0, 0);
							}
							if(NFe.total_ICMSTot_vDesc > 0) {
								saida = "".PadLeft(14, ' ') + "(-)Desconto/Abatim.";
								Impressoras.Elgin.ImpressaoTexto(saida + " R$".PadLeft(36 - saida.Length, ' ') + string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vDesc).PadLeft(12, ' ') + "\n", 0, 0, 0);
							}
							// The net line prints whenever discount, couvert or fee is positive,
							// and its amount is vProd minus vDesc.
							if((NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico) > 0) {
								saida = "".PadLeft(14, ' ') + "Valor LIQUIDO";
								Impressoras.Elgin.ImpressaoTexto(saida + " R$".PadLeft(36 - saida.Length, ' ') + string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc).PadLeft(12, ' ') + "\n", 0, 0, 0);
							}

							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("Forma de Pagamento                                 Valor Pago R$\n", 1, 3, 0);

							//Impressão dos pagamentos
							foreach(fiscal_nfe_modalidade_pagamento _pagto in NFe.fiscal_nfe_modalidade_pagamento) {
								var pagtoLocal = _pagto;
								string formaPagamento = new ConversorMeioDePagamentoDescricao().Convert(pagtoLocal.nume_modalidade, null, null, null).ToString();

								Impressoras.Elgin.ImpressaoSemAcentos(formaPagamento.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}",
									pagtoLocal.valo_modalidade).PadLeft(18, ' ') + "\n", 0, 0, 0);

							}

							//Passando o valor dos Meios de Pagamentos
							decimal valorMeioPagto = NFe.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade);

							// Change prints only when payments exceed vProd - vDesc + couvert +
							// fee. Example: vProd 100, vDesc 10, fee 9, couvert 0 give 99 due;
							// payments of 120 print change of 21.
							if(valorMeioPagto > (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico)) {
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("T R O C O           " + " R$".PadLeft(14, ' ') + string.Format("{0:###,###,##0.00}",
									(valorMeioPagto - (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico))).PadLeft(14, ' ') + "\n", 0, 0, 0);
							}

							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							// The contingency notice prints either for the contingency status text
							// or when no protocol number exists, so an unauthorized note is always
							// marked.
							if(NFe.situ_nfe == "EM CONTINGÊNCIA" || string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								Impressoras.Elgin.ImpressaoSemAcentos("EMITIDA EM CONTINGÊNCIA - Pendente de Autorização\n", 1, 1, 0);
							}
							
							// The number is zero-padded to 8 digits (123 becomes 00000123). The
							// first 8 characters of the exit time are kept, e.g. "14:05:09".
							// ide_dEmi.Value throws when the date is null.
							Impressoras.Elgin.ImpressaoSemAcentos("NFC-e Nº " + NFe.ide_nNF.ToString().PadLeft(8, '0') + " Série: " + NFe.ide_serie + " " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " " +
								NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "\n", 1, 1, 0);

							// In this branch the via label prints for every note. The MP branches
							// print it only in the contingency block.
							if(!string.IsNullOrEmpty(TipoVia))
								Impressoras.Elgin.ImpressaoSemAcentos(TipoVia + "\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("Consulte pela Chave de Acesso em:\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("http://www.sefaz.mt.gov.br/nfce/consultanfce\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("CHAVE DE ACESSO:\n", 1, 1, 0);
							// Prints a placeholder when the note has no access key, so the line is
							// never empty.
							Impressoras.Elgin.ImpressaoSemAcentos(string.IsNullOrWhiteSpace(NFe.protNFe_infProt_chNFe) ? "SEM CHAVE DE ACESSO\n" : "  " + NFe.protNFe_infProt_chNFe + "\n", 1, 1, 0);

							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							// The CNPJ takes priority, and the CPF prints only when no CNPJ
							// exists. With neither, only the name line prints.
							Impressoras.Elgin.ImpressaoSemAcentos("CONSUMIDOR:" + NFe.ide_dest_xNome + "\n", 1, 1, 0);
							if(!string.IsNullOrEmpty(NFe.ide_dest_cnpj))
								Impressoras.Elgin.ImpressaoSemAcentos("      CNPJ:" + TrataString.FormataCnpj(NFe.ide_dest_cnpj, false) + "\n", 1, 1, 0);
							else if(!string.IsNullOrEmpty(NFe.ide_dest_cpf))
								Impressoras.Elgin.ImpressaoSemAcentos("      CPF:" + TrataString.FormataCpf(NFe.ide_dest_cpf, false) + "\n", 1, 1, 0);

							// The available-limit line needs all four conditions: a linked
							// recipient relation, a reduced code above 10, a non-zero total limit,
							// and the company parameter set to "S".
							if(this.NFe.geral_relacionamento_destinatario != null && this.NFe.geral_relacionamento_destinatario.nume_codigo_reduzido > 10 && !GerenciadorObjetos.EstaNuloOuZero(this.NFe.geral_relacionamento_destinatario.limi_total_cliente) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) == "S"){
								Impressoras.Elgin.ImpressaoSemAcentos("Limite Disponivel   " + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", NFe.geral_relacionamento_destinatario.limi_disponivel).PadLeft(14, ' ') + "\n", 1,1,0);
							}

							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							Impressoras.Elgin.ImpressaoSemAcentos("Consulta via leitor de QR Code\n", 1, 1, 0);
							
							// Prints the QR code from urlQrCode with the driver's own QR command,
							// not the bitmap file, so the file is unused on this path.
							Impressoras.Elgin.ImpressaoQRCode(urlQrCode, 6, 2);

							string iMsg;
							// The authorization line prints only when a protocol number exists,
							// the same test that marks contingency above.
							if(!string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								iMsg = "\nProtocolo de Autorização: " + NFe.protNFe_infProt_nProt + " " + NFe.protNFe_infProt_dhRecbto + "\n";
								Impressoras.Elgin.ImpressaoSemAcentos(iMsg, 1, 1, 0);
							}

							Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							// Issuer additional info and note complement each print with their own
							// trailing separator, and only when not blank.
							if(!string.IsNullOrWhiteSpace(_empresa.info_adicionais_nfce)) {
								Impressoras.Elgin.ImpressaoSemAcentos(_empresa.info_adicionais_nfce + "\n", 0, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							}

							if(!string.IsNullOrWhiteSpace(NFe.infAdic_infCpl)) {
								Impressoras.Elgin.ImpressaoSemAcentos(NFe.infAdic_infCpl + "\n", 0, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
							}

							// The saved amount is concatenated with default decimal formatting,
							// not the ###,###,##0.00 pattern the other amounts use.
							if(!GerenciadorObjetos.EstaNuloOuZero(NFe.total_ICMSTot_vDesc) && msgEconomizou) {
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("Nessa compra você economizou R$ " + NFe.total_ICMSTot_vDesc + "\n", 1, TextoCentralizado, 1);
							}
							// Prints sale identification only when a sale was found. A missing
							// access point or employee shows as "???" or "????" instead of
							// throwing.
							if(_venda != null) {
								Impressoras.Elgin.ImpressaoSemAcentos("Caixa: " + (_venda.sistema_ponto_de_acesso == null ? "???" : _venda
									.sistema_ponto_de_acesso.nome_ponto_de_acesso) + " Vendedor: " + (_venda.geral_funcionario == null
									? "????" : _venda.geral_funcionario.nome_funcionario) + "  Nº Venda: " + _venda.nume_venda_empresa + "\n", 1, 1, 0);
							}
							// Printed whatever the value. With an empty PROCON text this produces
							// an empty line, since concatenating null gives just the newline.
							Impressoras.Elgin.ImpressaoSemAcentos(msgProcon + "\n", 1, 1, 0);

							// The footer goes through TrataString.Trunca with 64, the line width
							// of this layout.
							if(!string.IsNullOrEmpty(msgRodape)) {
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos(TrataString.Trunca(msgRodape, 64) + "\n", 1, TextoCentralizado, 0);
							}
							// The attendance password prints only when a sale exists and the
							// number is positive.
							if(_venda != null && _venda.nume_senha_atendimento > 0) {
								Impressoras.Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("S E N H A : " + _venda.nume_senha_atendimento + "\n", 1, TextoCentralizado, TamanhoChachi);
							}

							// Footer text from GerenciadorImpressoras, then a cut that separates
							// the ticket from any slip that follows.
							GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);
							Impressoras.Elgin.Corte(1);
							#region Imprimir Identificação de Troca
							// The exchange slip prints after the ticket's cut and has its own
							// logo, footer and cut, so it comes out as a separate piece.
							var identifcaoTroca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TICKET_ID_DE_TROCA_NFCE_SN) == "S";
							if(identifcaoTroca) {
								if(!string.IsNullOrEmpty(logotipoPath) && File.Exists(logotipoPath)) {
									Impressoras.Elgin.ImprimeImagem(logotipoPath);
								}
								Impressoras.Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("IDENTIFICAÇÃO PARA TROCA/DEVOLUÇÃO DE MERCADORIA\n", 1, TextoCentralizado, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("NFC-e nº: " + NFe.ide_nNF.ToString() + "    Série:  " + NFe.ide_serie + "\n", 1, 0, 0);
								Impressoras.Elgin.ImpressaoSemAcentos(" Emissão " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + 
									" às " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n\n", 1, 0, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("Informamos que as trocas/devoluções de mercadorias somente serão\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("feitas  com  a apresentação do DANFCe ou desse documento de\n", 1, 1, 0);
								Impressoras.Elgin.ImpressaoSemAcentos("IDENTFICAÇÃO PARA TROCA ou DEVOLUÇÃO DE MERCADORIA.                \n", 1, 1, 0);
								GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);
								Impressoras.Elgin.Corte(1);
							}
							#endregion Imprimir Identificação de Troca

							#region Confissão de Divida
							// Unlike the report path, this test does not require a linked sale.
							// ImprimeConfissaoDividaNFCe falls back to vProd - vDesc when no sale
							// is found.
							if(NFe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == 6) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_NFCE_SN) == "S") {
								ImprimeConfissaoDividaNFCe(_nomeModelImpressora);
							}
							#endregion Confissão de Divida
						}

						#endregion Impressora ELGIN / EPSON

						#region Bematech Modelo MP-4200TH 64Bits
						else if(_nomeModelImpressora.Contains("BEMATECH") && Login.Versao64Bits) {
							// The raw command string goes out before anything else on this port,
							// its length given explicitly.
							Impressoras.MP2064.ComandoTX(controlaPorta, controlaPorta.Length);

							// The logo path goes to the driver with fixed arguments and no
							// existence check in this method.
							Impressoras.MP2064.ImprimeBmpEspecial(logotipoPath, -1, 100, 0);

							GerenciadorImpressoras.ImprimeCabecalhoNFCe(_nomeModelImpressora, true);

							// Centering here comes from leading spaces inside the strings
							// themselves, so edits to the text must keep the padding.
							Impressoras.MP2064.FormataTX("  DANFE NFC-e - Documento Auxiliar da Nota Fiscal Eletrônica\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("                    para Consumidor Final\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("         Não permite aproveitamento de crédito de ICMS\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("Código        Descrição        Qtde      Un   Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);

							//Passando lista de itens da NFC-e
							var maiorNmCodigoBarras = ListaItensNFe.Max(p => p.ralritor_produto.codi_barras.ToString().Length);
							foreach(fiscal_nfe_item _item in ListaItensNFe) {
								var itemLocal = _item;
								string StringAuxiliar = itemLocal.ralritor_produto.codi_barras.ToString().PadLeft(maiorNmCodigoBarras, ' ');
								StringAuxiliar += " " + itemLocal.ralritor_produto.nome_produto.PadRight(43, ' ');

								string ItemQuantidadeTicket = TrataBooleano.EhVerdadeiro(itemLocal.ralritor_produto.stat_unidade_fracionavel) ? itemLocal.qtde_item.ToString() : itemLocal.qtde_item.ToString().Split(',')[0];

								// The item line goes out without a newline. The next call either
								// appends the total on the same printed line or starts a second
								// line with the discount.
								Impressoras.MP2064.FormataTX(StringAuxiliar.Substring(0, 30) + " " +
									ItemQuantidadeTicket.PadLeft(10, ' ') + " " +
									itemLocal.unid_medida.PadRight(3, ' ') +
									string.Format("{0:###,###,##0.00}", itemLocal.valo_unitario).PadLeft(9, ' '),
									1, 0, 0, 0, 0);
								// In these branches the net value shown is valo_total minus
								// valo_desconto, computed in place.
								if(itemLocal.valo_desconto == 0.00M)
									Impressoras.MP2064.FormataTX(" " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total).PadLeft(9, ' ') + "\n",
										1, 0, 0, 0, 0);
								else
									Impressoras.MP2064.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", itemLocal.valo_desconto).PadLeft(8, ' ') +
										"     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total - itemLocal.valo_desconto).PadLeft(8, ' ') +
										"\n", 1, 0, 0, 0, 0);

							}
							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

							if(!string.IsNullOrWhiteSpace(DescricaoVolumeTicket)) {
								// Nullable sum, formatted with N0 and left-padded to 31 together
								// with the label.
								decimal? qtdItem = ListaItensNFe.Sum(p => p.qtde_item);
								Impressoras.MP2064.FormataTX((string.Format("{0:N0}", qtdItem) + " " + DescricaoVolumeTicket).PadLeft(31, ' ') + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}

							// "Quantidade Total de Itens" has 25 characters, so padding the count
							// to 37 ends the line at column 62.
							Impressoras.MP2064.FormataTX("Quantidade Total de Itens" + ListaItensNFe.Count().ToString().PadLeft(37, ' ') + "\n", 1, 0, 0, 0, 1);
							// The 14-character label plus " R$" padded to 19 plus the amount
							// padded to 15 end at column 48.
							Impressoras.MP2064.FormataTX("Valor TOTAL   " + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vProd).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);

							// The adjustment block prints only when discount, couvert or fee is
							// positive. The discount is shown with a leading "-", and the net
							// value is vProd - vDesc.
							if((NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico) > 0) {
								if(taxaServico > 0)
									Impressoras.MP2064.FormataTX("Taxa / Serviço" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", taxaServico).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
								if(valorCouvert > 0)
									Impressoras.MP2064.FormataTX("Couvert Artis." + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", valorCouvert).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
								if(NFe.total_ICMSTot_vDesc > 0)
									Impressoras.MP2064.FormataTX("(-)Desconto   " + " R$".PadLeft(19, ' ') + ("-" +
										string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vDesc)).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX("VALOR LÍQUIDO " + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}",
									NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
							}

							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);

							// Running sum of the printed payment amounts. The change test below
							// uses it.
							decimal valorPago = 0;
							Impressoras.MP2064.FormataTX("Forma de Pagamento                                 Valor Pago R$\n", 1, 0, 0, 0, 0);
							// iX marks the first payment row, which absorbs the service fee and
							// couvert. Example: payments 50 and 40 with a fee of 9 print 59 and
							// 40, and valorPago ends at 99.
							int iX = 1;
							foreach(fiscal_nfe_modalidade_pagamento _pagto in NFe.fiscal_nfe_modalidade_pagamento) {
								var pagtoLocal = _pagto;
								string formaPagamento = new ConversorMeioDePagamentoDescricao().Convert(pagtoLocal.nume_modalidade, null, null, null).ToString();
								Impressoras.MP2064.FormataTX(formaPagamento.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}",
									(pagtoLocal.valo_modalidade + (iX == 1 ? taxaServico + valorCouvert : 0))).PadLeft(36, ' ') + "\n", 1, 0, 0, 0, 0);
								valorPago += pagtoLocal.valo_modalidade + (iX == 1 ? taxaServico + valorCouvert : 0);
								iX++;
							}

							Impressoras.MP2064.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							// The test compares against vProd - vDesc, while the printed change
							// also subtracts couvert and fee. Example with no fee or couvert:
							// vProd 100, vDesc 0 and payments of 120 print change of 20.
							if(valorPago > (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc)) {
								Impressoras.MP2064.FormataTX("T R O C O " + " R$".PadLeft(23, ' ') + string.Format("{0:###,###,##0.00}",
									(valorPago - (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico))).PadLeft(16, ' ') + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}

							// In contingency the warning line comes before the number, series and
							// date, and only this block prints the via label. An authorized note
							// prints the same three pieces without them.
							if(NFe.situ_nfe == "EM CONTINGÊNCIA" || string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								Impressoras.MP2064.FormataTX("EMITIDA EM CONTINGÊNCIA - Pendente de Autorização\n", 1, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX("NFC-e Nº:" + NFe.ide_nNF.ToString().PadLeft(8, '0'), 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX(" Série: " + NFe.ide_serie, 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX(" " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "\n", 3, 0, 0, 0, 1);
								if(!string.IsNullOrEmpty(TipoVia))
									Impressoras.MP2064.FormataTX("                     " + TipoVia + "\n", 3, 1, 1, 0, 1);
							}
							else {
								Impressoras.MP2064.FormataTX("NFC-e Nº:" + NFe.ide_nNF.ToString().PadLeft(8, '0'), 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX(" Série: " + NFe.ide_serie, 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX(" " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "\n", 3, 0, 0, 0, 1);
							}
							Impressoras.MP2064.FormataTX("                  Consulte pela Chave de Acesso em\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("             http://www.sefaz.mt.gov.br/nfce/consultanfce\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("                          CHAVE DE ACESSO\n", 1, 0, 0, 0, 0);
							// Prints a centered placeholder when the key is empty, otherwise the
							// key with two leading spaces.
							Impressoras.MP2064.FormataTX(string.IsNullOrWhiteSpace(NFe.protNFe_infProt_chNFe) ? "                        SEM CHAVE DE ACESSO\n" : "  " + NFe.protNFe_infProt_chNFe + "\n", 3, 0, 0, 0, 1);
							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("CONSUMIDOR:" + NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
							// This branch formats the CNPJ/CPF with TrataString. The MP2032 branch
							// and the slip methods print the raw digits.
							if(!string.IsNullOrEmpty(NFe.ide_dest_cnpj))
								Impressoras.MP2064.FormataTX("      CNPJ:" + TrataString.FormataCnpj(NFe.ide_dest_cnpj, false) + "\n", 1, 0, 0, 0, 0);
							else if(!string.IsNullOrEmpty(NFe.ide_dest_cpf))
								Impressoras.MP2064.FormataTX("      CPF:" + TrataString.FormataCpf(NFe.ide_dest_cpf, false) + "\n", 1, 0, 0, 0, 0);

							if(this.NFe.geral_relacionamento_destinatario != null && this.NFe.geral_relacionamento_destinatario.nume_codigo_reduzido > 10 && !GerenciadorObjetos.EstaNuloOuZero(this.NFe.geral_relacionamento_destinatario.limi_total_cliente) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) == "S") {
								Impressoras.MP2064.FormataTX("Limite Disponivel   " + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", NFe.geral_relacionamento_destinatario.limi_disponivel).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
							}
							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							Impressoras.MP2064.FormataTX("                Consulta via leitor de QR Code\n", 1, 0, 0, 0, 0);

							// The barcode configuration is sent just before the QR command, with
							// the same fixed arguments in both MP branches.
							Impressoras.MP2064.ConfiguraCodigoBarras(0x3e, 1, 0, 0, 120);
							// The QR content is urlQrCode, the same string as in the first branch
							// and the report bitmap.
							Impressoras.MP2064.ImprimeCodigoQRCODE(0, 6, 0, 10, 1, urlQrCode);

							if(!string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								Impressoras.MP2064.FormataTX("\nProtocolo de Autorização: " + NFe.protNFe_infProt_nProt + " " + NFe.protNFe_infProt_dhRecbto + "\n", 1, 0, 0, 0, 0);
							}

							Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							if(!string.IsNullOrWhiteSpace(_empresa.info_adicionais_nfce)) {
								Impressoras.MP2064.FormataTX(_empresa.info_adicionais_nfce + "\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}
							if(!string.IsNullOrWhiteSpace(NFe.infAdic_infCpl)) {
								Impressoras.MP2064.FormataTX(NFe.infAdic_infCpl + "\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}

							// The amount-saved line in the MP branches uses the same two
							// conditions as the first branch, with the separator after it instead
							// of before.
							if(!GerenciadorObjetos.EstaNuloOuZero(NFe.total_ICMSTot_vDesc) && msgEconomizou) {
								Impressoras.MP2064.FormataTX("        Nessa compra você economizou R$ " + NFe.total_ICMSTot_vDesc + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}
							// Same sale-identification line as the first branch, with the same
							// placeholders for a missing access point or employee.
							if(_venda != null) {
								Impressoras.MP2064.FormataTX("Caixa: " + (_venda.sistema_ponto_de_acesso == null ? "???" : _venda
									.sistema_ponto_de_acesso.nome_ponto_de_acesso) + " Vendedor: " + (_venda.geral_funcionario == null
									? "????" : _venda.geral_funcionario.nome_funcionario) + "  Nº Venda: " + _venda.nume_venda_empresa + "\n",
									1, 0, 0, 0, 0);
							}
							// Printed whatever the value, as in the first branch.
							Impressoras.MP2064.FormataTX(msgProcon + "\n", 1, 0, 0, 0, 0);
							if(!string.IsNullOrEmpty(msgRodape)) {
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
								if(msgRodape.Length < 64) {
									int idoc = (65 - msgRodape.Length) / 2;
									msgRodape.PadLeft(idoc + msgRodape.Length, ' ');
								}
								Impressoras.MP2064.FormataTX(msgRodape + "\n", 3, 0, 0, 0, 1);
							}
							// The password line is wrapped in arrows and uses different formatting
							// arguments from the other lines.
							if(_venda != null && _venda.nume_senha_atendimento > 0) {
								Impressoras.MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("--> S E N H A : " + _venda.nume_senha_atendimento + "  <--\n", 3, 0, 0, 1, 1);
							}
							// The shared footer prints before any slip. The ticket's cut comes
							// from the slip block or from the final cut below.
							GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);

							#region Imprimir Identificação de Troca

							// The cut at the start of the slip separates it from the ticket above.
							// Without the slip, the ticket is cut only by the final guillotine
							// call.
							if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TICKET_ID_DE_TROCA_NFCE_SN) == "S") {
								Impressoras.MP2064.AcionaGuilhotina(0);
								Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("      IDENTIFICAÇÃO PARA TROCA ou DEVOLUÇÃO DE MERCADORIA          \n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("     NFC-e nº: " + NFe.ide_nNF, 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("    Série:  " + NFe.ide_serie, 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX(" de " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("Informamos que as trocas/devoluções de mercadorias somente serão\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("feitas  com  a apresentação do DANFE NFC-e ou desse documento de\n", 1, 0, 0, 0, 0);
								Impressoras.MP2064.FormataTX("IDENTFICAÇÃO PARA TROCA ou DEVOLUÇÃO DE MERCADORIA.                \n", 1, 0, 0, 0, 0);
								GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);
							}
							#endregion Imprimir Identificação de Troca

							#region Confissão de Divida
							// Runs before the final cut and port close, so the slip goes through
							// the same open port. ImprimeConfissaoDividaNFCe starts with its own
							// cut.
							if(NFe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == 6) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_NFCE_SN) == "S") {
								ImprimeConfissaoDividaNFCe(_nomeModelImpressora);
							}

							#endregion Confissão de Divida

							// The last cut, then the port closes. Any command sent after
							// FechaPorta would find the port closed.
							Impressoras.MP2064.AcionaGuilhotina(0);
							Impressoras.MP2064.FechaPorta();
						}

						#endregion Bematech Modelo MP-4200TH 64Bits

						#region Bematech Modelo MP-4200TH 32Bits
						else if(_nomeModelImpressora.Contains("BEMATECH") && !Login.Versao64Bits) {
							// Like the MP2064 branch but through MP2032, chosen when the process
							// is not 64-bit. This layout prints no logo and uses 67-character
							// separators in many places.
							Impressoras.MP2032.ComandoTX(controlaPorta, controlaPorta.Length);

							GerenciadorImpressoras.ImprimeCabecalhoNFCe(_nomeModelImpressora, true);

							Impressoras.MP2032.FormataTX("    DANFE NFC-e - Documento Auxiliar da Nota Fiscal Eletrônica\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("                      para Consumidor Final\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("           Não permite aproveitamento de crédito de ICMS\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							// The header is two characters wider than the 64-bit one, to match
							// this layout's separators.
							Impressoras.MP2032.FormataTX("Código        Descrição        Qtde      Un     Vl Unit     Vl Tot\n", 1, 0, 0, 0, 1);

							//Passando lista de itens da NFC-e
							var maiorNmCodigoBarras = ListaItensNFe.Max(p => p.ralritor_produto.codi_barras.ToString().Length);
							foreach(fiscal_nfe_item _item in ListaItensNFe) {
								var itemLocal = _item;
								string StringAuxiliar = itemLocal.ralritor_produto.codi_barras.ToString().PadLeft(maiorNmCodigoBarras, ' ');
								StringAuxiliar += " " + itemLocal.ralritor_produto.nome_produto.PadRight(43, ' ');

								string ItemQuantidadeTicket = TrataBooleano.EhVerdadeiro(itemLocal.ralritor_produto.stat_unidade_fracionavel) ? itemLocal.qtde_item.ToString() : itemLocal.qtde_item.ToString().Split(',')[0];

								Impressoras.MP2032.FormataTX(StringAuxiliar.Substring(0, 30) + " " +
									ItemQuantidadeTicket.PadLeft(10, ' ') + " " +
									itemLocal.unid_medida.PadRight(3, ' ') +
									string.Format("{0:###,###,##0.00}", itemLocal.valo_unitario).PadLeft(9, ' '),
									1, 0, 0, 0, 0);

								if(itemLocal.valo_desconto == 0.00M)
									Impressoras.MP2032.FormataTX(" " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total).PadLeft(9, ' ') + "\n",
										1, 0, 0, 0, 0);
								else
									Impressoras.MP2032.FormataTX("\n        (-)Desconto R$" + string.Format("{0:###,###,##0.00}", itemLocal.valo_desconto).PadLeft(8, ' ') +
										"     =     Valor Líquido  " + string.Format("{0:###,###,##0.00}", itemLocal.valo_total - itemLocal.valo_desconto).PadLeft(8, ' ') +
										"\n", 1, 0, 0, 0, 0);

							}
							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);

							if(!string.IsNullOrWhiteSpace(DescricaoVolumeTicket)) {
								decimal? qtdItem = ListaItensNFe.Sum(p => p.qtde_item);
								Impressoras.MP2032.FormataTX((string.Format("{0:N0}", qtdItem) + " " + DescricaoVolumeTicket).PadLeft(31, ' ') + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}

							// Padding the count to 40 ends this line at column 65.
							Impressoras.MP2032.FormataTX("Quantidade Total de Itens" + ListaItensNFe.Count().ToString().PadLeft(40, ' ') + "\n", 1, 0, 0, 0, 1);
							Impressoras.MP2032.FormataTX("Valor TOTAL   " + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vProd).PadLeft(16, ' ') + "\n", 3, 0, 0, 0, 1);

							if((NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico) > 0) {
								if(taxaServico > 0)
									Impressoras.MP2032.FormataTX("Taxa / Serviço" + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", taxaServico).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
								if(valorCouvert > 0)
									Impressoras.MP2032.FormataTX("Couvert Artis." + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}", valorCouvert).PadLeft(15, ' ') + "\n", 3, 0, 0, 0, 1);
								if(NFe.total_ICMSTot_vDesc > 0)
									Impressoras.MP2032.FormataTX("(-)Desconto   " + " R$".PadLeft(19, ' ') + ("-" +
										string.Format("{0:###,###,##0.00}", NFe.total_ICMSTot_vDesc)).PadLeft(16, ' ') + "\n", 3, 0, 0, 0, 1);

								Impressoras.MP2032.FormataTX("VALOR LÍQUIDO " + " R$".PadLeft(19, ' ') + string.Format("{0:###,###,##0.00}",
									NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc).PadLeft(16, ' ') + "\n", 3, 0, 0, 0, 1);
							}

							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);

							// Same first-row rule as the 64-bit branch: fee and couvert are added
							// only to the first payment's printed amount and to valorPago.
							decimal valorPago = 0;
							Impressoras.MP2032.FormataTX("Forma de Pagamento                                   Valor Pago R$\n", 1, 0, 0, 0, 0);
							int iX = 1;
							foreach(fiscal_nfe_modalidade_pagamento _pagto in NFe.fiscal_nfe_modalidade_pagamento) {
								var pagtoLocal = _pagto;
								string formaPagamento = new ConversorMeioDePagamentoDescricao().Convert(pagtoLocal.nume_modalidade, null, null, null).ToString();
								Impressoras.MP2032.FormataTX(formaPagamento.PadRight(30, ' ') + string.Format("{0:###,###,##0.00}",
									(pagtoLocal.valo_modalidade + (iX == 1 ? taxaServico + valorCouvert : 0))).PadLeft(36, ' ') + "\n", 1, 0, 0, 0, 0);
								valorPago += pagtoLocal.valo_modalidade + (iX == 1 ? taxaServico + valorCouvert : 0);
								iX++;
							}

							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							// Same test and formula as the 64-bit branch.
							if(valorPago > (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc)) {
								Impressoras.MP2032.FormataTX("T R O C O " + " R$".PadLeft(23, ' ') + string.Format("{0:###,###,##0.00}",
									valorPago - (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc + valorCouvert + taxaServico)).PadLeft(16, ' ') + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}
							// Same contingency and via-label rule as the 64-bit branch, with a
							// space after "Nº:".
							if(NFe.situ_nfe == "EM CONTINGÊNCIA" || string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								Impressoras.MP2032.FormataTX("EMITIDA EM CONTINGÊNCIA - Pendente de Autorização\n", 1, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX("NFC-e Nº: " + NFe.ide_nNF.ToString().PadLeft(8, '0'), 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX(" Série: " + NFe.ide_serie, 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX(" " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "\n", 3, 0, 0, 0, 1);
								if(!string.IsNullOrEmpty(TipoVia))
									Impressoras.MP2032.FormataTX("                     " + TipoVia + "\n", 3, 1, 1, 0, 1);
							}
							else {
								Impressoras.MP2032.FormataTX("NFC-e Nº: " + NFe.ide_nNF.ToString().PadLeft(8, '0'), 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX(" Série: " + NFe.ide_serie, 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX(" " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "\n", 3, 0, 0, 0, 1);
							}
							Impressoras.MP2032.FormataTX("                  Consulte pela Chave de Acesso em\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("             http://www.sefaz.mt.gov.br/nfce/consultanfce\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("                          CHAVE DE ACESSO\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX(string.IsNullOrWhiteSpace(NFe.protNFe_infProt_chNFe) ? "                        SEM CHAVE DE ACESSO\n" : "    " + NFe.protNFe_infProt_chNFe + "\n", 3, 0, 0, 0, 1);
							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("CONSUMIDOR:" + NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
							// The CNPJ and CPF print as stored, without formatting.
							if(!string.IsNullOrEmpty(NFe.ide_dest_cnpj))
								Impressoras.MP2032.FormataTX("      CNPJ:" + NFe.ide_dest_cnpj + "\n", 1, 0, 0, 0, 0);
							else if(!string.IsNullOrEmpty(NFe.ide_dest_cpf))
								Impressoras.MP2032.FormataTX("       CPF:" + NFe.ide_dest_cpf + "\n", 1, 0, 0, 0, 0);
							if(this.NFe.geral_relacionamento_destinatario != null && this.NFe.geral_relacionamento_destinatario.nume_codigo_reduzido > 10 && !GerenciadorObjetos.EstaNuloOuZero(this.NFe.geral_relacionamento_destinatario.limi_total_cliente) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_LIMITE_DISPONIVEL_NO_TICKET_E_NFCE_SN) == "S") {
								Impressoras.MP2032.FormataTX("Limite Disponivel   " + " R$".PadLeft(30, ' ') + string.Format("{0:###,###,##0.00}", NFe.geral_relacionamento_destinatario.limi_disponivel).PadLeft(14, ' ') + "\n", 1, 0, 0, 0, 0);
							}
							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							Impressoras.MP2032.FormataTX("                Consulta via leitor de QR Code\n", 1, 0, 0, 0, 0);

							// Same fixed barcode configuration and QR call as the 64-bit branch,
							// sent through the 32-bit driver.
							Impressoras.MP2032.ConfiguraCodigoBarras(0x3e, 1, 0, 0, 120);
							Impressoras.MP2032.ImprimeCodigoQRCODE(0, 6, 0, 10, 1, urlQrCode);

							if(!string.IsNullOrEmpty(NFe.protNFe_infProt_nProt)) {
								Impressoras.MP2032.FormataTX("\nProtocolo de Autorização: " + NFe.protNFe_infProt_nProt + " " + NFe.protNFe_infProt_dhRecbto + "\n", 1, 0, 0, 0, 0);
							}

							Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							if(!string.IsNullOrWhiteSpace(_empresa.info_adicionais_nfce)) {
								Impressoras.MP2032.FormataTX(_empresa.info_adicionais_nfce + "\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}
							if(!string.IsNullOrWhiteSpace(NFe.infAdic_infCpl)) {
								Impressoras.MP2032.FormataTX(NFe.infAdic_infCpl + "\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}

							if(!GerenciadorObjetos.EstaNuloOuZero(NFe.total_ICMSTot_vDesc) && msgEconomizou) {
								Impressoras.MP2032.FormataTX("       Nessa compra você economizou R$ " + NFe.total_ICMSTot_vDesc + "\n", 3, 0, 0, 0, 1);
								Impressoras.MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
							}
							if(_venda != null) {
								Impressoras.MP2032.FormataTX("Caixa: " + (_venda.sistema_ponto_de_acesso == null ? "???" : _venda
									.sistema_ponto_de_acesso.nome_ponto_de_acesso) + " Vendedor: " + (_venda.geral_funcionario == null
									? "????" : _venda.geral_funcionario.nome_funcionario) + "  Nº Venda: " + _venda.nume_venda_empresa + "\n",
									1, 0, 0, 0, 0);
							}
							Impressoras.MP2032.FormataTX(msgProcon + "\n", 1, 0, 0, 0, 0);
							if(!string.IsNullOrEmpty(msgRodape)) {
								if(msgRodape.Length < 64) {
									int idoc = (65 - msgRodape.Length) / 2;
									msgRodape.PadLeft(idoc + msgRodape.Length, ' ');
								}
								Impressoras.MP2032.FormataTX("-------------------------------------------------------------------\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX(msgRodape + "\n", 3, 0, 0, 0, 1);
							}
							if(_venda != null && _venda.nume_senha_atendimento > 0) {
								Impressoras.MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("--> S E N H A : " + _venda.nume_senha_atendimento + "  <--\n", 3, 0, 0, 1, 1);
							}

							GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);

							#region Imprimir Identificação de Troca
							// Same cut-then-slip order as the 64-bit branch.
							if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TICKET_ID_DE_TROCA_NFCE_SN) == "S") {
								Impressoras.MP2032.AcionaGuilhotina(0);
								Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("      IDENTIFICAÇÃO PARA TROCA ou DEVOLUÇÃO DE MERCADORIA          \n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("     NFC-e nº: " + NFe.ide_nNF, 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("    Série:  " + NFe.ide_serie, 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX(" de " + NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("Informamos que as trocas/devoluções de mercadorias somente serão\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("feitas com  a apresentação do DANFE NFC-e ou  desse documento de\n", 1, 0, 0, 0, 0);
								Impressoras.MP2032.FormataTX("IDENTFICAÇÃO PARA TROCA ou DEVOLUÇÃO DE MERCADORIA.                \n", 1, 0, 0, 0, 0);
								GerenciadorImpressoras.ImprimeRodapeValrazo(_nomeModelImpressora);
							}
							#endregion Imprimir Identificação de Troca

							#region Confissão de Divida
							// Runs while the port is still open, before the final cut.
							if(NFe.fiscal_nfe_modalidade_pagamento.Any(p => p.nume_modalidade == 6) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_NFCE_SN) == "S") {
								ImprimeConfissaoDividaNFCe(_nomeModelImpressora);
							}
							#endregion Confissão de Divida

							// The final cut and port close for the 32-bit driver.
							Impressoras.MP2032.AcionaGuilhotina(0);
							Impressoras.MP2032.FechaPorta();
						}

						#endregion Bematech Modelo MP-4200TH 32Bits
						// Runs after whichever driver branch ran. When the model matches none of
						// the three substrings, nothing prints and only the status clears.
						MensagemStatus.LimpaMensagemStatus();
					}
				}
			}

			#endregion Imprimir Ticket NFC-e
		}

		/// <summary>
		/// Prints a credit-sale acknowledgement for the model given. Model names matching none of
		/// the three branches print nothing. The first driver branch ends with its own cut, while
		/// the MP branches start with a cut and leave the final cut to the caller, which is
		/// ImprimeDanfceTermica here.
		/// </summary>
		public void ImprimeConfissaoDividaNFCe(string modeloImpressora) {
			// The default balance is vProd - vDesc and stays null when either total is null. A
			// null balance formats as an empty amount.
			decimal? _saldoPagar = (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc);
			// The sale's valo_liquido replaces the default only when the note has a linked sale
			// and the context query finds one by codi_nfce.
			if(NFe.ralritor_venda != null) {
				ralritor_venda _venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_nfce == NFe.codi_nfe);
				_saldoPagar = _venda == null ? _saldoPagar : _venda.valo_liquido;
			}
			// Tested first with a single substring, so a model that reaches the first driver
			// branch in ImprimeDanfceTermica through its other substring matches neither this test
			// nor the MP tests and prints nothing.
			if(modeloImpressora.Contains("ELGIN")) {
				// This branch opens with the ticket header, not the NFC-e header the MP branches
				// use.
				GerenciadorImpressoras.ImprimeCabecalhoTicket(modeloImpressora);
				Impressoras.Elgin.ImpressaoSemAcentos("COMPROVANTE DE VENDA A PRAZO\n", 1, TextoCentralizado, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("Referente a NFC-e nº " + this.NFe.ide_nNF.ToString() + " Série:  " + this.NFe.ide_serie + " de " + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + this.NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs.\n", 1, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", _saldoPagar) + "\n\n", 1, TextoCentralizado, 1);
				Impressoras.Elgin.ImpressaoSemAcentos("Data da EMISSÃO...:" + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + "\n\n", 1, TextoCentralizado, 1);
				int linha = 1;
				// The 30-day default is overwritten by every installment, so only the
				// per-installment dates are printed.
				DateTime vencimentoParcela = this.NFe.ide_dEmi.Value.AddDays(30);
				// Lists only modality-6 rows. data_vencimento.Value throws when an installment has
				// no due date.
				foreach(fiscal_nfe_modalidade_pagamento parcela in this.NFe.fiscal_nfe_modalidade_pagamento.Where(p => p.nume_modalidade == 6)) {
					vencimentoParcela = parcela.data_vencimento.Value;
					// Only the first line carries the "VENCIMENTO(S):" label, and later lines use
					// 14 spaces so the dates align. Example: two installments print the label line
					// and then one indented line.
					string titulo_parcela = (linha == 1 ? "VENCIMENTO(S):" : "              ") +
					                        vencimentoParcela.ToString("dd/MM/yyyy") + " ==> R$ " + string.Format("{0:###,###,##0.00}", parcela.valo_modalidade);
					Impressoras.Elgin.ImpressaoSemAcentos(titulo_parcela + "\n", 1, TextoCentralizado, 1);
					++linha;
				}
				Impressoras.Elgin.ImpressaoSemAcentos("\n", 0, 0, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("Reconheço que pagarei a dívida acima e, declaro que tenho\n", 2, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("plena ciência do teor do presente documento  e, que o mesmo tem\n", 0, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 0, 1, 0);
				Impressoras.Elgin.ImpressaoSemAcentos("Artigo 585 do Código do Processo Civil.\n", 0, 1, 0);
				// Paper is fed before the signature rule to leave room to sign.
				Impressoras.Elgin.AvancaPapel(2);
				Impressoras.Elgin.ImpressaoTexto("____________________________________________________\n", 1, 1, 0);
				// Recipient name under the signature line, then CNPJ (formatted) or else CPF.
				Impressoras.Elgin.ImpressaoSemAcentos(this.NFe.ide_dest_xNome + "\n", 1, 1, 0);
				if(!string.IsNullOrEmpty(this.NFe.ide_dest_cnpj))
					Impressoras.Elgin.ImpressaoSemAcentos("CNPJ:" + TrataString.FormataCnpj(this.NFe.ide_dest_cnpj, false) + "\n", 1, 1, 0);
				else if(!string.IsNullOrEmpty(this.NFe.ide_dest_cpf))
					Impressoras.Elgin.ImpressaoSemAcentos("CPF:" + TrataString.FormataCpf(this.NFe.ide_dest_cpf, false) + "\n", 1, 1, 0);
				GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
				Impressoras.Elgin.Corte(1);
			}
			else if(modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits) {
				// The cut first separates this slip from whatever was printed before on the same
				// port.
				Impressoras.MP2064.AcionaGuilhotina(0);
				GerenciadorImpressoras.ImprimeCabecalhoNFCe(modeloImpressora, true);
				Impressoras.MP2064.FormataTX("   C O M P R O V A N T E    D E    V E N D A    A    P R A Z O     \n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("===================================================================\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("Referente a NFC-e nº " + this.NFe.ide_nNF, 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX(" Série:  " + this.NFe.ide_serie, 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX(" de " + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + this.NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("===================================================================\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", _saldoPagar) + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              Data da EMISSÃO...:" + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + "\n", 1, 0, 0, 0, 0);
				// The MP layouts show one due date, always emission plus 30 days, whatever
				// installments the note holds. Example: emitted on the 1st of a 31-day month, it
				// shows the 1st of the next month.
				DateTime vencimentoParcela = this.NFe.ide_dEmi.Value.AddDays(30);
				Impressoras.MP2064.FormataTX("              Data do VENCIMENTO:" + vencimentoParcela.ToString("dd/MM/yyyy") + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
				// Leading spaces position the signature rule and the name below it.
				Impressoras.MP2064.FormataTX("               ____________________________________________________\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              " + this.NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
				if(!string.IsNullOrEmpty(this.NFe.ide_dest_cnpj))
					Impressoras.MP2064.FormataTX("      CNPJ:" + this.NFe.ide_dest_cnpj + "\n", 1, 0, 0, 0, 0);
				else if(!string.IsNullOrEmpty(this.NFe.ide_dest_cpf))
					Impressoras.MP2064.FormataTX("       CPF:" + this.NFe.ide_dest_cpf + "\n", 1, 0, 0, 0, 0);
				GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
			}
			else if(modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits) {
				// Same content as the 64-bit branch through the 32-bit driver, chosen by
				// Login.Versao64Bits.
				Impressoras.MP2032.AcionaGuilhotina(0);
				GerenciadorImpressoras.ImprimeCabecalhoNFCe(modeloImpressora, true);
				Impressoras.MP2032.FormataTX("   C O M P R O V A N T E    D E    V E N D A    A    P R A Z O     \n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("===================================================================\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("Referente a NFC-e nº " + this.NFe.ide_nNF, 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX(" Série:  " + this.NFe.ide_serie, 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX(" de " + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + this.NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("===================================================================\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", _saldoPagar) + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              Data da EMISSÃO...:" + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + "\n", 1, 0, 0, 0, 0);
				DateTime vencimentoParcela = this.NFe.ide_dEmi.Value.AddDays(30);
				Impressoras.MP2032.FormataTX("              Data do VENCIMENTO:" + vencimentoParcela.ToString("dd/MM/yyyy") + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("               ____________________________________________________\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              " + this.NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
				if(!string.IsNullOrEmpty(this.NFe.ide_dest_cnpj))
					Impressoras.MP2032.FormataTX("      CNPJ:" + this.NFe.ide_dest_cnpj + "\n", 1, 0, 0, 0, 0);
				else if(!string.IsNullOrEmpty(this.NFe.ide_dest_cpf))
					Impressoras.MP2032.FormataTX("       CPF:" + this.NFe.ide_dest_cpf + "\n", 1, 0, 0, 0, 0);
				GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
			}
		}

		/// <summary>
		/// Prints the same credit-sale text as the MP branches of ImprimeConfissaoDividaNFCe, with
		/// the debt from the linked sale or vProd - vDesc. Only MP models print anything, and no
		/// method in this class calls it.
		/// </summary>
		public void ImprimeNotaPromissoriaNFCe(string modeloImpressora) {
			// First throws InvalidOperationException when the logged-in company has no issuer row,
			// before anything is printed.
			fiscal_emissor_nf _empresa = Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
			// Same balance rule as ImprimeConfissaoDividaNFCe: vProd - vDesc, replaced by the
			// sale's valo_liquido when a linked sale is found.
			decimal? _saldoPagar = (NFe.total_ICMSTot_vProd - NFe.total_ICMSTot_vDesc);
			if(NFe.ralritor_venda != null) {
				ralritor_venda _venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_nfce == NFe.codi_nfe);
				_saldoPagar = _venda == null ? _saldoPagar : _venda.valo_liquido;
			}

			if(modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits) {
				Impressoras.MP2064.AcionaGuilhotina(0);
				GerenciadorImpressoras.ImprimeCabecalhoNFCe(modeloImpressora, true);
				Impressoras.MP2064.FormataTX("   C O M P R O V A N T E    D E    V E N D A    A    P R A Z O     \n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("===================================================================\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("Referente a NFC-e nº " + this.NFe.ide_nNF, 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX(" Série:  " + this.NFe.ide_serie, 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX(" de " + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + this.NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("===================================================================\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", _saldoPagar) + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              Data da EMISSÃO...:" + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + "\n", 1, 0, 0, 0, 0);
				// The single due date is emission plus 30 days.
				DateTime vencimento = this.NFe.ide_dEmi.Value.AddDays(30);
				Impressoras.MP2064.FormataTX("              Data do VENCIMENTO:" + vencimento.ToString("dd/MM/yyyy") + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("               ____________________________________________________\n", 1, 0, 0, 0, 0);
				Impressoras.MP2064.FormataTX("              " + this.NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
				if(!string.IsNullOrEmpty(this.NFe.ide_dest_cnpj))
					Impressoras.MP2064.FormataTX("      CNPJ:" + this.NFe.ide_dest_cnpj + "\n", 1, 0, 0, 0, 0);
				else if(!string.IsNullOrEmpty(this.NFe.ide_dest_cpf))
					Impressoras.MP2064.FormataTX("       CPF:" + this.NFe.ide_dest_cpf + "\n", 1, 0, 0, 0, 0);
				GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
			}
			else if(modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits) {
				Impressoras.MP2032.AcionaGuilhotina(0);
				GerenciadorImpressoras.ImprimeCabecalhoNFCe(modeloImpressora, true);
				Impressoras.MP2032.FormataTX("   C O M P R O V A N T E    D E    V E N D A    A    P R A Z O     \n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("===================================================================\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("Referente a NFC-e nº " + this.NFe.ide_nNF, 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX(" Série:  " + this.NFe.ide_serie, 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX(" de " + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + " às " + this.NFe.ide_hSaiEnt.ToString().Substring(0, 8) + "hrs. \n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("===================================================================\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              VALOR DO DÉBITO ==> R$ " + string.Format("{0:###,###,##0.00}", _saldoPagar) + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              Data da EMISSÃO...:" + this.NFe.ide_dEmi.Value.ToString("dd/MM/yyyy") + "\n", 1, 0, 0, 0, 0);
				// Same 30-day due date in the 32-bit layout.
				DateTime vencimento = this.NFe.ide_dEmi.Value.AddDays(30);
				Impressoras.MP2032.FormataTX("              Data do VENCIMENTO:" + vencimento.ToString("dd/MM/yyyy") + "\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("\n     Reconheço que pagarei a dívida acima e, declaro que tenho\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("plena ciência do teor do presente documento  e, que o mesmo tem\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("validade  como  CONFISSÃO DE DÍVIDA, nos termos  do disposto no\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("Artigo 585 do Código do Processo Civil.\n\n\n\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("               ____________________________________________________\n", 1, 0, 0, 0, 0);
				Impressoras.MP2032.FormataTX("              " + this.NFe.ide_dest_xNome + "\n", 1, 0, 0, 0, 0);
				if(!string.IsNullOrEmpty(this.NFe.ide_dest_cnpj))
					Impressoras.MP2032.FormataTX("      CNPJ:" + this.NFe.ide_dest_cnpj + "\n", 1, 0, 0, 0, 0);
				else if(!string.IsNullOrEmpty(this.NFe.ide_dest_cpf))
					Impressoras.MP2032.FormataTX("       CPF:" + this.NFe.ide_dest_cpf + "\n", 1, 0, 0, 0, 0);
				GerenciadorImpressoras.ImprimeRodapeValrazo(modeloImpressora);
			}
		}

		#region Classes Danfce

		/// <summary>
		/// Flat header row bound to table 0 of the report layout. The constructor sets only the
		/// recipient, note identity, totals, protocol title, payments, complementary info and
		/// messages, so the remaining properties stay null.
		/// </summary>
		public class DanfceCabecalho {
			public string identreg { get; set; }
			public string nomeemitente { get; set; }
			public string fantasiaemitente { get; set; }
			public string enderecoemitente { get; set; }
			public string numeroemitente { get; set; }
			public string bairroemitente { get; set; }
			public string cepemitente { get; set; }
			public string cidadeemitente { get; set; }
			public string ufemitente { get; set; }
			public string foneemitente { get; set; }
			public string flentradasaida { get; set; }
			/// <summary>
			/// Taken from ide_nNF.Value, which throws when the note number is null.
			/// </summary>
			public decimal numeronfe { get; set; }
			public string serienfe { get; set; }
			public string chaveacesso { get; set; }
			public string numeroprotocolo { get; set; }
			public string tituloProtocolo { get; set; }
			public string naturezaoperacao { get; set; }
			public string ieemitente { get; set; }
			public string iesubstitutotrib { get; set; }
			public string cnpjemitente { get; set; }
			public string nomedestinatario { get; set; }
			public string cnpjdestinatario { get; set; }
			public string enderecodestinatario { get; set; }
			public string numerodestinatario { get; set; }
			public string bairrodestinatario { get; set; }
			public string cepdestinatario { get; set; }
			public string cidadedestinatario { get; set; }
			public string ufdestinatario { get; set; }
			public string fonedestinatario { get; set; }
			public string iedestinatario { get; set; }
			public string dtemissao { get; set; }
			public string dtsaida { get; set; }
			public string hrsaida { get; set; }
			public string basecalculoicms { get; set; }
			public string valoricmsProcentagem { get; set; }
			public string valoricms { get; set; }
			public string basecalculoicmsst { get; set; }
			public string valoricmsst { get; set; }
			public string valortotalprodutos { get; set; }
			public string valorfrete { get; set; }
			public string valorseguro { get; set; }
			public string desconto { get; set; }
			public string outrasdespesasacessorias { get; set; }
			public string valortotalipi { get; set; }
			public string valortotalnfe { get; set; }
			public string nometransportador { get; set; }
			public string flfrete { get; set; }
			public string codigoantt { get; set; }
			public string placaveiculo { get; set; }
			public string ufplacaveiculo { get; set; }
			public string cnpjtransportador { get; set; }
			public string enderecotransportador { get; set; }
			public string numerotransportador { get; set; }
			public string cidadetransportador { get; set; }
			public string uftransportador { get; set; }
			public string ietransportador { get; set; }
			public string quantidade { get; set; }
			public string especie { get; set; }
			public string marca { get; set; }
			public string numero { get; set; }
			public string pesobruto { get; set; }
			public string pesoliquido { get; set; }
			public string informacoescmpl01 { get; set; }
			public string msgrodape { get; set; }
			public string msgprocon { get; set; }
			public string pathlogotipo { get; set; }
			public string pathbarras { get; set; }
			public string ambiente { get; set; }
			public string formaPagamentoFatura { get; set; }
			public string UrlQrCode { get; set; }
			/// <summary>
			/// Numeric discount, read with .Value, so a null discount throws during construction.
			/// </summary>
			public decimal valordesconto { get; set; }

			/// <summary>
			/// Item rows for table 1, built from the note's own item collection and not from the
			/// static list.
			/// </summary>
			public List<DanfceItem> DanfeItems { get; set; }

			/// <summary>
			/// Fills only the fields the reports use. The items come from the item collection of
			/// nfe.
			/// </summary>
			public DanfceCabecalho(fiscal_nfe nfe) {
				// Cliente
				nomedestinatario = nfe.ide_dest_xNome;

				// CNPJ first, then CPF, otherwise a fixed "not informed" text, so the field is
				// never null. Example: no CNPJ and CPF set gives "CPF:" plus the formatted CPF.
				cnpjdestinatario =
						 string.IsNullOrEmpty(nfe.ide_dest_cnpj)
							 ? (string.IsNullOrEmpty(nfe.ide_dest_cpf)
									? "CPF/CNPJ: Não Informado" : "CPF:" + TrataString.FormataCpf(nfe.ide_dest_cpf, false))
							 : "CNPJ:" + TrataString.FormataCnpj(nfe.ide_dest_cnpj, false);

				// NFC-e
				numeronfe = nfe.ide_nNF.Value;
				serienfe = nfe.ide_serie;
				// Short date in the current culture, unlike the thermal layouts' fixed dd/MM/yyyy.
				dtemissao = nfe.ide_dEmi.Value.ToShortDateString();
				chaveacesso = nfe.protNFe_infProt_chNFe;
				numeroprotocolo = nfe.protNFe_infProt_nProt;
				//--------------------
				valordesconto = nfe.total_ICMSTot_vDesc.Value;
				// Currency with two decimals of vProd - vDesc. If either total is null the
				// difference is null, and string.Format renders it as an empty string.
				valortotalnfe = string.Format("{0:c2}", (nfe.total_ICMSTot_vProd - nfe.total_ICMSTot_vDesc));

				// Only null selects the contingency title; an empty protocol string gets the
				// authorization title. The thermal layouts treat empty as unauthorized.
				if (nfe.protNFe_infProt_nProt == null)
					tituloProtocolo = "EMITIDA EM CONTIGENCIA - Pendente de Autorização";
				else
					tituloProtocolo = "PROTOCOLO DE AUTORIZAÇÃO: " + nfe.protNFe_infProt_nProt;

				DanfeItems = new List<DanfceItem>();
				// Every item reads its product's barcode, name and NCM, so a missing product or
				// NCM relation throws here.
				foreach (var itemNfe in nfe.fiscal_nfe_item){
					DanfeItems.Add(new DanfceItem {
						codigo = itemNfe.ralritor_produto.codi_barras.ToString(),
						descricao = itemNfe.ralritor_produto.nome_produto,
						ncmsh = itemNfe.ralritor_produto.fiscal_ncm.nume_codigo_ncm,
						quantidade = Titanium.Utilitarios.TrataString.FormataDecimais( itemNfe.qtde_item ?? 0 , "KG_L".Contains(itemNfe.unid_medida.Trim()) ? 3 : 9 , 9 ),
						un = itemNfe.unid_medida,
						valorunitario = itemNfe.valo_unitario.Value,
						valortotal = itemNfe.valo_total.Value,
					});
				}

				//============================
				int nPgto = 1;
				// Builds one text block of payment descriptions that the report shows as a single
				// field.
				formaPagamentoFatura = "FORMA DE PAGAMENTO:";
				foreach (fiscal_nfe_modalidade_pagamento _modalidadePagamento in nfe.fiscal_nfe_modalidade_pagamento) {
					// Modality 90 rows are skipped without advancing nPgto, so the remaining
					// payments keep contiguous numbers.
					if(_modalidadePagamento.nume_modalidade == 90) {
						continue;
					}
					// Numbering uses the full payment count, including skipped 90 rows. A single
					// real payment beside a 90 row is therefore still numbered " 1ª".
					if (nfe.fiscal_nfe_modalidade_pagamento.Count > 1) {
						// Before the first numbered payment, padding and a newline end the heading
						// line.
						if(nPgto == 1)
							formaPagamentoFatura += "                  \n";
						formaPagamentoFatura += nPgto.ToString().PadLeft(2,' ') + "ª ";
					}
					formaPagamentoFatura += new ConversorMeioDePagamentoDescricao().Convert(_modalidadePagamento.nume_modalidade, null, null, null);
					// Modalities 5 and 6 add a due date, or "A VISTA" when none is set.
					if(_modalidadePagamento.nume_modalidade == 5 || _modalidadePagamento.nume_modalidade == 6) {
						formaPagamentoFatura += " - Vencto: ";
						formaPagamentoFatura += _modalidadePagamento.data_vencimento.HasValue ? _modalidadePagamento.data_vencimento.Value.ToShortDateString() : "A VISTA";
					}
					formaPagamentoFatura += " - Valor: " + string.Format("{0:c}", _modalidadePagamento.valo_modalidade);
					formaPagamentoFatura += "     ";
					// A newline after every second payment lays them out two per line. Example:
					// three payments put 1 and 2 on one line and 3 on the next.
					if(nPgto % 2 == 0)
						formaPagamentoFatura += "\n";
					++nPgto;
				}
				// The complement defaults to "" and gets the fiscal-authority info appended on a
				// new line when present.
				informacoescmpl01 = nfe.infAdic_infCpl ?? "";
				if(!string.IsNullOrEmpty(nfe.infAdic_infAdFisco))
					informacoescmpl01 = informacoescmpl01 + "\n" + nfe.infAdic_infAdFisco;
				//============================

				msgprocon = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_PROCON_NFE_NFCE);
				if(string.IsNullOrEmpty(msgprocon))
					msgprocon = "PROCON-MT Fone: 151 - Av.Hist. Rubens de Mendonça, 917 \nEd.Executive Center-Bairro Araés-CUIABÁ/MT";

				// Same trimming and null handling as the footer read in ImprimeDanfceTermica.
				msgrodape = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA) ?? "").Trim();
			}
		}

		/// <summary>
		/// Item row for table 1. DanfceCabecalho sets only codigo, descricao, ncmsh, quantidade,
		/// un, valorunitario and valortotal, and the tax and identification fields stay null.
		/// </summary>
		public class DanfceItem {
			public string identreg { get; set; }
			public string identregcabecalho { get; set; }
			public string codigo { get; set; }
			public string descricao { get; set; }
			public string ncmsh { get; set; }
			public string csticms { get; set; }
			public string cfop { get; set; }
			public string un { get; set; }
			public string quantidade { get; set; }
			public decimal valorunitario { get; set; }
			public decimal valortotal { get; set; }
			public string valoricms { get; set; }
			public string valoricmsPorcentagem { get; set; }
			public string aliquotaicms { get; set; }
			public string aliquotaipi { get; set; }
			public string valoripi { get; set; }
			public string basecalculoicmsst { get; set; }
			public string valoricmsst { get; set; }
			public string desconto { get; set; }
		}

		#endregion Classes Danfce
	}
}
