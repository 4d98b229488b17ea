/*
 * Builds and shows the printable correction-letter report (DACCE) for one NF-e. The constructor
 * looks up the emitter's and recipient's municipalities in the context. GeraDacceNFe then fills
 * one header record from the NF-e and one item record for each attached correction letter. It
 * binds both lists to the report's two tables and draws the access-key barcode into a temp image,
 * whose path goes in as a report parameter. ExibeDacceNFe passes the finished report to Report.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using BarcodeLib.Barcode;
using Ralritor.Movimento.NotaFiscal.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
	public class GeradorDacceNFe
	{
		/// <summary>
		/// Both municipalities are looked up once in the constructor by municipality code.
		/// FirstOrDefault leaves them null when no row matches, and GeraDacceNFe reads their name
		/// and state directly.
		/// </summary>
		private sistema_municipio MunicipioEmitente;
		private sistema_municipio MunicipioDestinatario;
		private fiscal_nfe NFe;
		private RalritorEntidades Contexto;

		private string resultadoGeracaoDacce;

		public string ResultadoGeracaoDacce
		{
			get
			{
				return this.resultadoGeracaoDacce;
			}
			set
			{
				this.resultadoGeracaoDacce = value;
			}
		}

		public GeradorDacceNFe(fiscal_nfe nfe, RalritorEntidades contexto)
		{
			this.NFe = nfe;
			this.Contexto = contexto;
			this.MunicipioEmitente = contexto.sistema_municipio.FirstOrDefault((sistema_municipio p) => p.codi_municipio == this.NFe.ide_emit_codi_municipio);
			this.MunicipioDestinatario = contexto.sistema_municipio.FirstOrDefault((sistema_municipio p) => p.codi_municipio == this.NFe.ide_dest_codi_municipio);
		}

		/// <summary>
		/// Builds the report and hands it to Report with fixed display options. The method returns
		/// true on every path that completes.
		/// </summary>
		public bool ExibeDacceNFe()
		{
			RelatorioBase relatorio = this.GeraDacceNFe();
			new Report(relatorio, true, false, "", false, "", 1);
			return true;
		}

		private RelatorioBase GeraDacceNFe()
		{
			RelatorioBase relatorioBase = new RelatorioBase("DacceNFe", "", new DacceNFe(), false)
			{
				FonteDeDadosLocal = true
			};
			List<DacceCabecalho> list = new List<DacceCabecalho>();
			List<DacceItem> list2 = new List<DacceItem>();
			DacceCabecalho dacceCabecalho = new DacceCabecalho();
			dacceCabecalho.nomeemitente = this.NFe.ide_emit_xNome;
			// The CNPJ is formatted when it is present and not blank; otherwise the CPF is used,
			// so each party shows one document.
			dacceCabecalho.cnpjemitente = (string.IsNullOrWhiteSpace(this.NFe.ide_emit_cnpj) ? TrataString.FormataCpf(this.NFe.ide_emit_cpf, false) : TrataString.FormataCnpj(this.NFe.ide_emit_cnpj, false));
			dacceCabecalho.enderecoemitente = this.NFe.ide_emit_xLgr;
			// The number and the complement are appended only when they are not blank. For
			// example, "Rua A", "10" and "Sala 2" give "Rua A 10 - Sala 2".
			if (!string.IsNullOrWhiteSpace(this.NFe.ide_emit_nro))
			{
				dacceCabecalho.enderecoemitente = dacceCabecalho.enderecoemitente + " " + this.NFe.ide_emit_nro;
			}
			if (!string.IsNullOrWhiteSpace(this.NFe.ide_emit_xCpl))
			{
				dacceCabecalho.enderecoemitente = dacceCabecalho.enderecoemitente + " - " + this.NFe.ide_emit_xCpl;
			}
			dacceCabecalho.bairroemitente = this.NFe.ide_emit_xBairro;
			dacceCabecalho.ieemitente = this.NFe.ide_emit_ie;
			dacceCabecalho.cepemitente = TrataString.FormataCep(this.NFe.ide_emit_cep);
			dacceCabecalho.cidadeemitente = this.MunicipioEmitente.nome_municipio.ToUpper();
			dacceCabecalho.ufemitente = this.MunicipioEmitente.esta_municipio;
			dacceCabecalho.nomeemitente = Login.EmpresaRegistrada.nome_razao_social;
			dacceCabecalho.nomedestinatario = this.NFe.ide_dest_xNome;
			dacceCabecalho.cnpjdestinatario = (string.IsNullOrWhiteSpace(this.NFe.ide_dest_cnpj) ? TrataString.FormataCpf(this.NFe.ide_dest_cpf, false) : TrataString.FormataCnpj(this.NFe.ide_dest_cnpj, false));
			dacceCabecalho.enderecodestinatario = this.NFe.ide_dest_xLgr;
			if (!string.IsNullOrWhiteSpace(this.NFe.ide_dest_nro))
			{
				dacceCabecalho.enderecodestinatario = dacceCabecalho.enderecodestinatario + " " + this.NFe.ide_dest_nro;
			}
			if (!string.IsNullOrWhiteSpace(this.NFe.ide_dest_xCpl))
			{
				dacceCabecalho.enderecodestinatario = dacceCabecalho.enderecodestinatario + " - " + this.NFe.ide_dest_xCpl;
			}
			dacceCabecalho.bairrodestinatario = this.NFe.ide_dest_xBairro;
			dacceCabecalho.iedestinatario = this.NFe.ide_dest_ie;
			dacceCabecalho.cepdestinatario = TrataString.FormataCep(this.NFe.ide_dest_cep);
			DacceCabecalho dacceCabecalho2 = dacceCabecalho;
			short? ide_dest_codi_municipio = this.NFe.ide_dest_codi_municipio;
			// A recipient municipality code of -1 gives "EXTERIOR" and state "EX" without reading
			// MunicipioDestinatario. Any other code, or null, takes the name and state from the
			// looked-up municipality.
			dacceCabecalho2.cidadedestinatario = ((ide_dest_codi_municipio.GetValueOrDefault() == -1 && ide_dest_codi_municipio != null) ? "EXTERIOR" : this.MunicipioDestinatario.nome_municipio.ToUpper());
			DacceCabecalho dacceCabecalho3 = dacceCabecalho;
			ide_dest_codi_municipio = this.NFe.ide_dest_codi_municipio;
			dacceCabecalho3.ufdestinatario = ((ide_dest_codi_municipio.GetValueOrDefault() == -1 && ide_dest_codi_municipio != null) ? "EX" : this.MunicipioDestinatario.esta_municipio);
			dacceCabecalho.numeronfe = this.NFe.ide_nNF.ToString();
			// The single header has identreg "1", and every item has identregcabecalho "1", which
			// ties each letter row to this header.
			dacceCabecalho.identreg = "1";
			dacceCabecalho.chaveacesso = TrataString.FormataChaveDeAcesso(this.NFe.protNFe_infProt_chNFe);
			dacceCabecalho.numeroprotocolo = this.NFe.protNFe_infProt_nProt;
			dacceCabecalho.serienfe = this.NFe.ide_serie;
			dacceCabecalho.modelonfe = this.NFe.ide_mod;
			// Calling .Value throws InvalidOperationException when ide_dEmi has no value.
			dacceCabecalho.mesemissao = this.NFe.ide_dEmi.Value.ToString();
			list.Add(dacceCabecalho);
			int num = 0;
			using (IEnumerator<fiscal_nfe_carta_correcao> enumerator = this.NFe.fiscal_nfe_carta_correcao.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					fiscal_nfe_carta_correcao carta = enumerator.Current;
					// sequencia counts letters from 1 in enumeration order, so three letters give
					// "1", "2" and "3".
					num++;
					DacceItem item = new DacceItem
					{
						identreg = "1",
						identregcabecalho = "1",
						sequencia = num.ToString(),
						datahoraregistro = (GerenciadorObjetos.EstaNullOuMinValue(carta.proc_retDhRegEvento) ? "??" : carta.proc_retDhRegEvento.Value.ToString("dd/MM/yyyy HH:mm:ss")),
						descricao = (carta.proc_eventoXCorrecao ?? "?"),
						status = (carta.proc_eventoStatus ?? "")
					};
					// Only status "135" gets the descriptive suffix. Other status codes are shown
					// as they are, and a null status shows as empty.
					if (carta.proc_eventoStatus == "135")
					{
						item.status += "-Evento Registrado e vinculado a NF-e";
					}
					// A letter with no protocol shows "SEM PROTOCOLO" instead.
					item.numeroprotocolo = (carta.proc_retNProt ?? "SEM PROTOCOLO");
					list2.Add(item);
				}
			}
			// Table 0 receives the one-header list and table 1 receives the letter items. These
			// indexes must follow the table order of the DacceNFe report.
			relatorioBase.ClasseRelatorio.Database.Tables[0].SetDataSource(list);
			relatorioBase.ClasseRelatorio.Database.Tables[1].SetDataSource(list2);
			// Without an access key no image is drawn, and the path parameter is set to empty.
			if (!string.IsNullOrWhiteSpace(this.NFe.protNFe_infProt_chNFe))
			{
				// GetTempFileName creates an empty temp file. drawBarcode then writes the JPEG
				// into it: CODE128 with a checksum, 1-pixel bars, 82 pixels tall, 10-pixel margins
				// and no text. The report reads the image through the path parameter.
				string text = Path.GetTempFileName();
				Linear linear = new Linear();
				linear.Type = BarcodeType.CODE128;
				linear.Data = this.NFe.protNFe_infProt_chNFe;
				linear.AddCheckSum = true;
				linear.UOM = UnitOfMeasure.PIXEL;
				linear.BarWidth = 1f;
				linear.BarHeight = 82f;
				linear.LeftMargin = 10f;
				linear.RightMargin = 10f;
				linear.ImageFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
				linear.ShowText = false;
				linear.drawBarcode(text);
				relatorioBase.DefineParametro("caminhoCodigoBarras", text);
			}
			else
			{
				relatorioBase.DefineParametro("caminhoCodigoBarras", "");
			}
			return relatorioBase;
		}
	}
}
