/*
 * Imports an authorized NF-e XML, already loaded into a DataSet, as a fiscal_nfe record with its
 * items for the logged-in company. It first checks the protocol key, tpNF, emitter and destination
 * against EmpresaRegistrada and TipoNotaFiscal. It also looks for duplicates by key and by number,
 * series and model in both the live and archive tables, and asks the user to confirm. It then
 * builds the header and turns each prod row and its matching det/imposto node into an item. Along
 * the way it creates any missing NCM, product, part or defensivo/fertilizante, supplier and
 * carrier records. tipoMercadoriaNfe picks the adjustment dialog, whose static properties supply
 * the final dates. All new entities go into the shared Contexto and are written by a single
 * SaveChanges, after which the list is refreshed and a stock entry may be posted.
 */
using Frota;
using Gourmet;
using Ralritor.Movimento.NotaFiscal.ImportacaoXml;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Objects;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml;
using System.Xml.Linq;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
	/// <summary>
	/// Interaction logic for ListaNotasFiscais.xaml
	/// </summary>
	public sealed partial class ListaNotasFiscais : UserControl, ILista
	{
		/// <summary>
		/// Returns false when the key, tpNF or emitter check fails, when the key already exists,
		/// when the user cancels either confirmation, when the blocking parameter refuses the
		/// destination, or when saving throws. Every other exit returns true, including a duplicate
		/// number, an unknown emitter municipality, a cancelled item dialog and a caught failure.
		/// tipoMercadoriaNfe "P" imports to products, "X" to frota_peca_reposicao and "D" to
		/// frota_defensivo_fertilizante.
		/// </summary>
		private bool ExecutaImportacaoXml(DataSet xmlDs, string tipoMercadoriaNfe)
		{
			// The DataSet is serialized back into an XmlDocument so values can be read two ways:
			// by table and column through xmlDs, and by parent and child element name through
			// GerenciadorXml.TryGetElementValue on xmlContent.
			XmlDocument xmlContent = new XmlDocument();
			xmlContent.LoadXml(xmlDs.GetXml());

			// Recupera as informações básicas do cabeçalho do XML que serão validadas... 
			var xmlNumeroNf = string.Empty;
			var xmlSerie = string.Empty;
			var xmlModelo = string.Empty;
			// The protocol key also serves as the authorization test: a file without infProt/chNFe
			// is refused before any other value is used.
			var xmlChaveNfe = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infProt", "chNFe", xmlContent);
			var xmlTipoNf = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "tpNF", xmlContent);

			// The emitter document falls back from CNPJ to CPF, so this one variable may hold 14
			// or 11 digits; later code tells them apart by Length == 14.
			var xmlCnpjEmitente = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "CNPJ", xmlContent);
			if (string.IsNullOrEmpty(xmlCnpjEmitente))
				xmlCnpjEmitente = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "CPF", xmlContent);

			var xmlNomeEmitente = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "xNome", xmlContent);

			// Same fallback for the destination, so xmlCnpjDest is compared against both the
			// company CNPJ and CPF further down.
			var xmlCnpjDest = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "CNPJ", xmlContent);
			if (string.IsNullOrEmpty(xmlCnpjDest))
				xmlCnpjDest = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "CPF", xmlContent);

			var xmlNomeDest = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "xNome", xmlContent);

			string msgFi = "";
			if (string.IsNullOrEmpty(xmlChaveNfe))
			{
				// Refusal path for a missing key: nothing has been read into the context yet, so
				// returning false leaves no trace.
				MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Arquivo .XML não atende ao padrão de NF-e Autorizada pela SEFAZ.", CorFundo.Vermelho_Escuro);
				return false;
			}
			else
			{
				/// Busca pelos dados da NOTA FISCAL: número, modelo e série.
				xmlNumeroNf = xmlDs.Tables["ide"].Rows[0]["nNF"].ToString(); // Importando número da NF
				// Row 0 of the ide table holds the note's single identification block; these three
				// values are kept as strings for messages and for the duplicate search.
				xmlModelo = xmlDs.Tables["ide"].Rows[0]["mod"].ToString(); // Importando modelo de NF
				xmlSerie = xmlDs.Tables["ide"].Rows[0]["serie"].ToString(); // Importando a serie da NF

				// msgFi summarizes the note and is prefixed to every later alert and confirmation;
				// a 14-character document is formatted as CNPJ, any other length as CPF.
				msgFi = "\nConteúdo do XML da NF-e nº " + xmlNumeroNf + " Série " + xmlSerie + " Modelo " + xmlModelo + "\n" +
				"\nChave da NF-e: " + xmlChaveNfe + "\n" +
				"\nEmitente da NF-e: " + xmlNomeEmitente + " " + (xmlCnpjEmitente.Length == 14 ? "CNPJ: " + TrataString.FormataCnpj(xmlCnpjEmitente) : "CPF: " + TrataString.FormataCpf(xmlCnpjEmitente)) + "\n" +
				"Destinatário da NF-e: " + xmlNomeDest + " " + (xmlCnpjDest.Length == 14 ? "CNPJ: " + TrataString.FormataCnpj(xmlCnpjDest) : "CPF: " + TrataString.FormataCpf(xmlCnpjDest)) + "\n";
				/// Se a nota não for emitida pela própria empresa e não for devolução de nota fiscal de venda.
				if (xmlTipoNf == "0")
				{
					// tpNF "0" marks an entrada note issued by the emitter for itself; such notes
					// are refused whatever TipoNotaFiscal is.
					MensagemAlerta.Exibe(msgFi + "\nATENÇÃO !! A Nota Fiscal é de Entrada para o Próprio Emitente." + "\nPortanto, não posso importá-la", CorFundo.Vermelho_Escuro);
					return false;
				}

				// For every TipoNotaFiscal except "T", the emitter document must match the
				// company's CNPJ or CPF; transfers skip this test and are checked on the
				// destination side instead.
				if (TipoNotaFiscal != "T"
					&& (xmlCnpjEmitente != EmpresaRegistrada.nume_cnpj && xmlCnpjEmitente != EmpresaRegistrada.nume_cpf))
				{
					MensagemAlerta.Exibe(msgFi + "\nATENÇÃO !! A Nota Fiscal NÃO foi emitida por\n" + EmpresaRegistrada.nome_razao_social + ".\nPortanto, não posso importá-la.", CorFundo.Vermelho_Escuro);
					return false;
				}


				/// Se já existir NF-e gravada no sistema.
				var xmlNf = Contexto.fiscal_nfe.FirstOrDefault(p => p.protNFe_infProt_chNFe == xmlChaveNfe
					&& p.codi_empresa == EmpresaRegistrada.codi_empresa);

				// The duplicate check by access key is scoped to the current codi_empresa, so the
				// same key stored under another company does not block the import.
				if (xmlNf != null)
				{
					// The stored ide_dSaiEnt goes through its string form and is shown as day,
					// month and four-digit year with no separators.
					MensagemAlerta.Exibe(
						msgFi + "\nATENÇÃO !! Já existe uma NOTA FISCAL com esta CHAVE." +
						"\nNF-e nº " + xmlNf.ide_nNF + " " + DateTime.Parse(xmlNf.ide_dSaiEnt.ToString()).ToString("ddMMyyyy"),
						CorFundo.Vermelho_Escuro);

					return false;
				}

				// Own emission only adds a notice to msgFi and does not block. The empty test
				// keeps an empty emitter document from matching an empty company CPF or CNPJ.
				if (!string.IsNullOrEmpty(xmlCnpjEmitente) && xmlCnpjEmitente == EmpresaRegistrada.nume_cnpj
					|| !string.IsNullOrEmpty(xmlCnpjEmitente) && xmlCnpjEmitente == EmpresaRegistrada.nume_cpf)
				{
					msgFi += "\nATENÇÃO ! A NF-e é de emissão PRÓPRIA por\n" + xmlNomeEmitente + " "
						  + (xmlCnpjEmitente.Length == 14 ? "CNPJ: " + TrataString.FormataCnpj(xmlCnpjEmitente) : "CPF: " + TrataString.FormataCpf(xmlCnpjEmitente));
				}

				// First confirmation: Cancelar returns false before anything is created.
				if (MensagemAlerta.Pergunta(msgFi + "\n" + UsuarioRegistrado.nome_usuario + ", você confirma a importação desse XML ?", CorFundo.Vermelho) == BotaoSelecao.Cancelar)
				{
					return false;
				}


				/// Validar o CNPJ/CPF do DESTINATÁRIO, para que a importação do arquivo .xml seja feita tanto por Matriz como por Filiais.
				/// Uma confirmação será pedida caso o XML que tentou importar, seja de destino diferente do CNPJ ou CPF da
				/// empresa que está logada no sistema neste momento.
				if (TipoNotaFiscal == "T" && (xmlCnpjDest != EmpresaRegistrada.nume_cnpj && xmlCnpjDest != EmpresaRegistrada.nume_cpf))
				{
					// For a transfer addressed to another CNPJ/CPF, the company parameter decides.
					// "S" refuses outright; any other value asks the user, so a head office or
					// branch can still import with consent.
					if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_BLOQUEAR_IMPORTACAO_DE_XML_DE_NFE_DE_ENTRADA_DESTINADO_A_OUTRO_CNPJ_CPF_SN) == "S")
					{
						MensagemAlerta.Exibe(msgFi + "\nATENÇÃO !! O Destinatário da NF-e NÃO É " + EmpresaRegistrada.nome_razao_social, CorFundo.Vermelho_Escuro);
						return false;
					}

					if (MensagemAlerta.Pergunta(msgFi + "\nATENÇÃO !! O Destinatário da NF-e NÃO É " + EmpresaRegistrada.nome_razao_social + "\n\n" + UsuarioRegistrado.nome_usuario + ", posso importar o XML mesmo assim ?", CorFundo.Preto) == BotaoSelecao.Cancelar)
					{
						return false;
					}
				}

				// Everything below runs in one try block. An exception not handled by the inner
				// save block is reported, and the method still returns true.
				MensagemStatus.ExibeStatus("Aguarde...Processando o arquivo XML...", CorFundo.Preto);

				try
				{
					// Both municipalities are resolved by their IBGE code in sistema_municipio,
					// not by name.
					var codiIbgeEmitXml = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "cMun", xmlContent); // Importando Codigo IBGE do Emitente

					var codiIbgeDestXml = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "cMun", xmlContent); // Importando Código IBGE do Destinatário

					var EmitenteMunicipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_ibge == codiIbgeEmitXml);

					// Model "65" notes take the destination municipality from the emitter; other
					// models look up enderDest/cMun.
					var DestinatMunicipio = (xmlModelo == "65") ? EmitenteMunicipio : Contexto.sistema_municipio.FirstOrDefault(p => p.codi_ibge == codiIbgeDestXml);

					var municipDestinat = DestinatMunicipio;

					int numeroNf;
					// TryParse leaves numeroNf at 0 when nNF is not numeric, so the search below
					// would then look for note number 0.
					Int32.TryParse(xmlNumeroNf, out numeroNf);

					/// Verifica se existe uma NF-e para esse emitente, com modelo, série e número, também no arquivo morto.
					fiscal_nfe xmlNotaFiscalCadastrada = null;
					fiscal_nfe_arquivo xmlNotaFiscalArquivada = null;
					// Second duplicate check, by number, model, series and emitter CNPJ or CPF
					// within the company; it is skipped when the emitter document is empty.
					if (!string.IsNullOrEmpty(xmlCnpjEmitente))
					{
						xmlNotaFiscalCadastrada = Contexto.fiscal_nfe.FirstOrDefault(p => p.ide_nNF == numeroNf
							&& p.ide_mod == xmlModelo
							&& p.codi_empresa == EmpresaRegistrada.codi_empresa
							&& p.ide_serie == xmlSerie.ToString()
							&& (p.ide_emit_cnpj == xmlCnpjEmitente || p.ide_emit_cpf == xmlCnpjEmitente));
					}

					// The archive is searched only when no live note matched, so a live duplicate
					// takes precedence in the message.
					if (xmlNotaFiscalCadastrada == null && !string.IsNullOrEmpty(xmlCnpjEmitente))
					{
						xmlNotaFiscalArquivada = Contexto.fiscal_nfe_arquivo.FirstOrDefault(p => p.ide_nNF == numeroNf
							&& p.ide_mod == xmlModelo
							&& p.ide_serie == xmlSerie
							&& (p.ide_emit_cnpj == xmlCnpjEmitente || p.ide_emit_cpf == xmlCnpjEmitente)
							&& p.codi_empresa == EmpresaRegistrada.codi_empresa);
					}

					string msg = "";
					if (xmlNotaFiscalCadastrada != null)
					{
						msg = UsuarioRegistrado.nome_usuario + ", já existe uma NF-e com esse número, série e modelo.\nNF-e nº  " + xmlNotaFiscalCadastrada.ide_nNF + " " + DateTime.Parse(xmlNotaFiscalCadastrada.ide_dSaiEnt.ToString()).ToString("ddMMyyyy");
					}
					else if (xmlNotaFiscalArquivada != null)
					{
						msg = UsuarioRegistrado.nome_usuario + ",já existe uma NF-e com esse número, série e modelo no ARQUIVO MORTO.\nNF-e nº  " + xmlNotaFiscalArquivada.ide_nNF + " " + DateTime.Parse(xmlNotaFiscalArquivada.ide_dSaiEnt.ToString()).ToString("ddMMyyyy");
					}

					// Any duplicate found above shows an alert, calls ImportarXmlButton_OnClick to
					// run the import handler again, and returns true without building a record.
					if (msg != "")
					{
						MensagemAlerta.Exibe(msg, CorFundo.Vermelho_Escuro);
						ImportarXmlButton_OnClick(null, null);
						return true;
					}

					/// 
					/// - CASO O CÓDIGO IBGE DO EMITENTE NÃO ESTEJA CADASTRADO.
					/// 
					if (EmitenteMunicipio == null)
					{
						// Without the emitter municipality the state comparison used for CFOPs is
						// impossible, so the import stops here the same way as for a duplicate.
						MensagemAlerta.Exibe("Opa! O Município do Emitente não está Cadastrado\nCódigo IBGE Nº " + codiIbgeEmitXml, CorFundo.Vermelho_Escuro);
						ImportarXmlButton_OnClick(null, null);
						return true;
					}

					/// Início do processo de gravação dos dados da NOTA FISCAL.
					var record = new fiscal_nfe();

					// ide_tpNF is "1" only for TipoNotaFiscal "S"; "E" and "T" both store "0".
					// tipo_nfe_entrada_saida keeps the letter itself for later branching.
					record.ide_tpNF = TipoNotaFiscal == "S" ? "1" : "0"; // Indicador grava campo para NFE-MODELO_55
					record.tipo_nfe_entrada_saida = TipoNotaFiscal;

					#region "+++ DEFININDO EMITENTE/DESTINATÁRIO DA ACORDO COM O TIPO DE NOTA FISCAL +++"
					// tipo_destinatario is "E" for entrada and "R" for every other type; the
					// else-if condition is always true when it is reached.
					if (TipoNotaFiscal == "E")
					{ // Se é NF-e de ENTRADA...
						record.tipo_destinatario = "E";
					}
					else if (TipoNotaFiscal != "E")
					{ // Se não... vai ser NF-e de SAIDA, TRANSFERENCIA, DEVOLUÇÃO, REMESSA...ETC
						record.tipo_destinatario = "R";
					}
					#endregion


					// The combined emitter document is split by length: 14 characters fill
					// ide_emit_cnpj and 11 fill ide_emit_cpf, with an empty string in the other
					// field; any other length leaves both empty.
					record.ide_emit_cnpj = xmlCnpjEmitente.Length == 14 ? xmlCnpjEmitente : "";
					record.ide_emit_cpf = xmlCnpjEmitente.Length == 11 ? xmlCnpjEmitente : "";

					// TrataString.Trunca cuts each text to its column width: 60 for names, 75 for
					// the street, 5 for the number, 45 for the district, 25 for the complement and
					// 14 for the IE. Names and districts are also upper-cased.
					record.ide_emit_xNome = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "xNome", xmlContent).ToUpper(), 60);
					record.ide_emit_xFant = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "xFant", xmlContent).ToUpper(), 60);
					record.ide_emit_xLgr = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "xLgr", xmlContent), 75);
					// Dots are removed before cutting the number to 5 characters; for example,
					// "1.234" becomes "1234".
					record.ide_emit_nro = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "nro", xmlContent).Replace(".", ""), 5);
					record.ide_emit_xBairro = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "xBairro", xmlContent).ToUpper(), 45);
					record.ide_emit_xCpl = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "xCpl", xmlContent), 25);
					record.ide_emit_cep = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "CEP", xmlContent);
					record.ide_emit_ie = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "IE", xmlContent), 14);
					record.ide_emit_crt = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("emit", "CRT", xmlContent);
					record.sistema_municipio_emitente = EmitenteMunicipio;

					// Unlike the emitter, the destination CNPJ and CPF are each stored as read
					// from their own element.
					record.ide_dest_cnpj = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "CNPJ", xmlContent);
					record.ide_dest_cpf = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "CPF", xmlContent);
					record.ide_dest_xNome = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "xNome", xmlContent).ToUpper(), 60);

					// A blank destination name is replaced with a fixed label so the field is
					// never stored empty.
					if (string.IsNullOrEmpty(record.ide_dest_xNome))
						record.ide_dest_xNome = "NÃO IDENTIFICADO";

					record.ide_dest_xLgr = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "xLgr", xmlContent), 75);
					record.ide_dest_nro = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "nro", xmlContent), 5);
					record.ide_dest_xBairro = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "xBairro", xmlContent).ToUpper(), 45);
					record.ide_dest_xCpl = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "xCpl", xmlContent), 25);
					record.ide_dest_cep = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderDest", "CEP", xmlContent);
					record.ide_dest_ie = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("dest", "IE", xmlContent), 14);
					record.sistema_municipio_destinatario = DestinatMunicipio;

					// codi_empresa ties the note to the logged company; both duplicate searches
					// above filter on this same value.
					record.codi_empresa = EmpresaRegistrada.codi_empresa;

					/// 
					/// - LÓGICA PARA GRAVAR NA NF-e INFORMAÇÕES COMO CÓDIGO DA EMPRESA QUE ESTÁ RECEBENDO O ARQUIVO XML, CODIGO DA EMPRESA QUE EMITIU O XML E O RELACIONAMENTO ENVOLVIDO.
					///     
					if (TipoNotaFiscal == "E")
					{
						// For entrada, the chained assignment puts the logged company in both
						// codi_empresa_emitente and codi_empresa_destinatario.
						record.codi_empresa_emitente = 
						record.codi_empresa_destinatario = EmpresaRegistrada.codi_empresa;
					}
					else if (TipoNotaFiscal == "S")
					{
						// For saída the company is the emitter. The destination relationship is
						// the first geral_relacionamento whose CNPJ or CPF equals the destination
						// document, and it is left unset when none matches.
						record.codi_empresa_emitente = EmpresaRegistrada.codi_empresa;
						if (!string.IsNullOrEmpty(xmlCnpjDest))
						{
							var relacionamentoDest = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == xmlCnpjDest || p.nume_cpf == xmlCnpjDest);
							if (relacionamentoDest != null)
								record.codi_relacionamento_destinatario = relacionamentoDest.codi_relacionamento;
						}
					}
					else if (TipoNotaFiscal == "T")
					{
						// For a transfer the company is the destination, and the emitter is linked
						// to a relationship found by the same CNPJ-or-CPF rule.
						record.codi_empresa_destinatario = EmpresaRegistrada.codi_empresa;

						var relacionamentoEmit = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == xmlCnpjEmitente || p.nume_cpf == xmlCnpjEmitente);
						if (relacionamentoEmit != null)
							record.codi_relacionamento_emitente = relacionamentoEmit.codi_relacionamento;
					}


					record.ide_cNF = xmlDs.Tables["ide"].Rows[0]["cNF"].ToString();
					// situ_nfe starts as "ERRO IMPORTAÇÃO" and is replaced with "TRANSMITIDA" or
					// "IMPORTADA" just before the record is added and saved.
					record.situ_nfe = "ERRO IMPORTAÇÃO";
					record.tipo_nfe_origem = "I";


					record.ide_cUF = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "cUF", xmlContent);
					record.ide_natOp = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "natOp", xmlContent);
					record.tipo_operacao_presencial = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "indPres", xmlContent);

					// indPag is read from detPag. When it is absent "99" is stored; otherwise it
					// is left-padded to two digits, so "1" becomes "01".
					record.ide_indPag = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("detPag", "indPag", xmlContent);
					if (string.IsNullOrEmpty(record.ide_indPag))
						record.ide_indPag = "99";
					else
						record.ide_indPag = record.ide_indPag.PadLeft(2, '0');


					record.ide_mod = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "mod", xmlContent);
					record.ide_serie = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "serie", xmlContent);
					// nNF is converted strictly with Convert.ToInt32 here, unlike the tolerant
					// TryParse used for the search; dhEmi is parsed with DateTime.Parse.
					record.ide_nNF = Convert.ToInt32(xmlDs.Tables["ide"].Rows[0]["nNF"]);
					record.ide_dEmi = DateTime.Parse(xmlDs.Tables["ide"].Rows[0]["dhEmi"].ToString());

					var dhSaiEnt = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "dhSaiEnt", xmlContent);
					// A saída note without dhSaiEnt falls back to the emission date-time.
					if (string.IsNullOrEmpty(dhSaiEnt) && record.tipo_nfe_entrada_saida == "S")
					{ // Caso não tenha sido preenchido o campo dhSaiEnt do XML e a NF-e seja de "SAÍDA"...
						dhSaiEnt = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "dhEmi", xmlContent);
					}
					// ide_dSaiEnt and data_sped get the same value: today for "E" and "T",
					// otherwise the parsed dhSaiEnt, or today when it is empty. The P, X and D
					// dialogs replace both values later.
					record.ide_dSaiEnt =
					record.data_sped = !"ET".Contains(record.tipo_nfe_entrada_saida) && !string.IsNullOrEmpty(dhSaiEnt)
						? DateTime.Parse(dhSaiEnt)
						: DateTime.Today;
					// The time is kept to hour and minute.
					record.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));

					// cMunFG is stored as an int through Convert.ToInt32, so a non-numeric value
					// throws and ends up in the outer catch.
					record.ide_codi_cMunFG = Convert.ToInt32(xmlDs.Tables["ide"].Rows[0]["cMunFG"].ToString());
					record.ide_tpImp = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "tpImp", xmlContent);
					record.ide_tpEmis = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "tpEmis", xmlContent);
					record.ide_cDV = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "cDV", xmlContent);
					record.ide_tpAmb = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "tpAmb", xmlContent);
					record.ide_finNFe = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "finNFe", xmlContent);
					record.ide_procEmi = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "procEmi", xmlContent);
					record.ide_verProc = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("ide", "verProc", xmlContent), 20);

					record.tipo_ind_emit = "0";

					// Units of measure are cached in memory and matched per item by their
					// unid_medida text.
					var unidadesMedida = Contexto.geral_unidade_medida.ToList();
					// These lists hold records created during this import. ncmsCadast lets later
					// items reuse an NCM created earlier, because queries on Contexto.fiscal_ncm
					// go to the database and do not return objects added but not yet saved.
					var produtosCadast = new List<ralritor_produto>(); // Grava produtos cadastrados para não ocorrer reinsert.
					var pecasCadast = new List<Frota.frota_peca_reposicao>(); // Grava produtos cadastrados para não ocorrer reinsert.
					var defensivosCadast = new List<Frota.frota_defensivo_fertilizante>(); // Grava produtos cadastrados para não ocorrer reinsert.
					var ncmsCadast = new List<fiscal_ncm>(); // NCMs criados nesta importação.
					var itensNfeLista = new List<fiscal_nfe_item>(); // Preenchendo itens da NF-e 
					// Items are paired by position: the n-th row of the prod table is matched with
					// the n-th det element, whose imposto child carries the item's tax data.
					var produtosLista = xmlDs.Tables["prod"].Select().ToList(); // Lista de produtos.
					var linhasConteudoXml = xmlContent.GetElementsByTagName("det"); // Linhas do arquivo XML.
					var j = 0;

					#region  ++ IMPORTAÇÃO DOS ITENS "det" ++

					// logErrosImportacaoManual collects one line for each CFOP changed on an
					// existing product, and is shown after all items are built.
					var logErrosImportacaoManual = "";
					unidadesMedida = Contexto.geral_unidade_medida.ToList();

					// Brands are loaded without tracking because they are only read for the
					// similarity scoring below.
					var marcasLista = Contexto.geral_marca_fabricante.AsNoTracking().ToList();

					foreach (var row in produtosLista)
					{
						XmlNode impostoNf = null;
						// j++ returns the old index, so the first row reads det 0 and then j
						// becomes 1, which is used as nume_item; items are numbered 1, 2, 3 in row
						// order.
						var linhaXml = linhasConteudoXml.Item(j++); // Pega a linha do XML com a informação da TAG dos impostos ao qual a estrutura do xml
						                                            // está diretamente ligada e montar o corpo dos itens da NF-e que estamos importando.

						foreach (XmlNode xmlNodeProd in linhaXml.ChildNodes)
						{
							// Only the first imposto child is used. When a det has none, every tax
							// field of the item stays unset.
							if (xmlNodeProd.Name == "imposto")
							{
								impostoNf = xmlNodeProd; // Verifica a tag IMPOSTO do xml.
								break;
							}
						}

						/// Preenche os dados do produto baseado no XML...
						var itemNf = new fiscal_nfe_item()
						{
							nume_item = Convert.ToInt16(j), // Nome da tag: det nItem
						};

						// The XML unit is upper-cased and cut to 4 characters for the lookup and
						// for storage. xmlUnidade keeps the full text for the package comparison
						// in the product branch.
						var xmlUnidade = row["uCom"].ToString().ToUpper();
						var unidadePesquisa = TrataString.Trunca(xmlUnidade, 4);

						var unidade = unidadesMedida.FirstOrDefault(p => p.unid_medida == unidadePesquisa);
						// itemNf is new, so its unit code is still empty and the cached unit's
						// code is taken whenever a unit matches.
						if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemNf.codi_unidade_medida))
						{
							if (unidade != null)
								itemNf.codi_unidade_medida = unidade.codi_unidade_medida;
						}
						itemNf.unid_medida = unidadePesquisa;

						var xmlNcm = row["NCM"].ToString();
						// An NCM is looked up first among those created in this import, then in
						// the database.
						var xmlNcmDb = ncmsCadast.FirstOrDefault(p => p.nume_codigo_ncm == xmlNcm) ?? Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == xmlNcm);
						if (xmlNcmDb == null)
						{
							// An unknown NCM copies its tax percentages from the first stored NCM
							// sharing its first 4 digits, else its first 2; for "84713012" the
							// search tries "8471", then "84". With no match at all, fixed default
							// strings are used.
							var capitulocm = xmlNcm.Substring(0, 4);
							var capitulocmbd = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm.StartsWith(capitulocm));
							if (capitulocmbd == null)
							{
								capitulocm = xmlNcm.Substring(0, 2);
								capitulocmbd = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm.StartsWith(capitulocm));
							}

							xmlNcmDb = new fiscal_ncm()
							{
								nume_codigo_ncm = xmlNcm,
								perc_imposto_nacional = capitulocmbd == null ? "31,45" : capitulocmbd.perc_imposto_nacional,
								perc_imposto_importacao = capitulocmbd == null ? "36,20" : capitulocmbd.perc_imposto_importacao,
								perc_imposto_estadual = capitulocmbd == null ? "17,00" : capitulocmbd.perc_imposto_estadual,
								desc_ncm = "CADASTRADO AUTOMATICAMENTE PELA IMPORTACAO DE XML DA NOTA FISCAL DE ENTRADA",
							};
							// The new NCM is queued for the final SaveChanges and remembered in
							// ncmsCadast for the items that follow.
							Contexto.fiscal_ncm.AddObject(xmlNcmDb);
							ncmsCadast.Add(xmlNcmDb);
						}

						itemNf.nume_ncm = xmlNcm;

						// The EAN is reduced to digits and converted through long, which drops
						// leading zeros; an empty or non-numeric value becomes "0".
						var codbarrasxml = TrataString.RemoveNaoNumeros(row["cEAN"].ToString());
						long codbarrasxmllong = 0;
						long.TryParse(codbarrasxml, out codbarrasxmllong);
						codbarrasxml = codbarrasxmllong.ToString();
						// When "789" appears but not at the start, everything before its first
						// occurrence is cut off, so "17891234567" becomes "7891234567". A result
						// of 0 is stored as empty; other values are cut to 13 characters.
						if (!codbarrasxml.StartsWith("789") && codbarrasxml.Contains("789"))
						{
							var inicio = codbarrasxml.IndexOf("789");
							codbarrasxml = codbarrasxml.Substring(inicio, codbarrasxml.Length - inicio);
							long.TryParse(codbarrasxml, out codbarrasxmllong);
						}
						itemNf.nume_codigo_barras_produto = (codbarrasxmllong == 0 ? "" : TrataString.Trunca(codbarrasxmllong.ToString(), 13));
						itemNf.nome_produto = TrataString.RemoveAcentos(TrataString.Trunca(row["xProd"].ToString().ToUpper(), 75));

						var refFabric = row["cProd"].ToString();

						var cfopXmlProduto = row["CFOP"].ToString();

						// Without a usable EAN, the digits of cProd stand in and only the last 13
						// are kept; 14 digits "12345678901234" become "2345678901234".
						if (string.IsNullOrEmpty(itemNf.nume_codigo_barras_produto))
						{
							itemNf.nume_codigo_barras_produto = TrataString.RemoveNaoNumeros(refFabric);
							if (itemNf.nume_codigo_barras_produto.Length > 13)
								itemNf.nume_codigo_barras_produto = itemNf.nume_codigo_barras_produto.Substring(itemNf.nume_codigo_barras_produto.Length - 13, 13);
						}

						// InvariantCulture is used because the XML writes decimals with a dot, as
						// in "2.5000", whatever the machine's culture is.
						itemNf.qtde_item = Convert.ToDecimal(row["qCom"].ToString(), CultureInfo.InvariantCulture);
						itemNf.valo_unitario = Convert.ToDecimal(row["vUnCom"].ToString(), CultureInfo.InvariantCulture);
						itemNf.valo_total = Convert.ToDecimal(row["vProd"].ToString(), CultureInfo.InvariantCulture);
						itemNf.valo_desconto = 0;

						// The vDesc column exists only when the DataSet found a vDesc element in
						// some prod; an empty cell is read as 0.
						if (row.Table.Columns.Contains("vDesc"))
						{
							var DescValue = row["vDesc"].ToString();
							itemNf.valo_desconto = Convert.ToDecimal(string.IsNullOrEmpty(DescValue) ? "0" : DescValue, CultureInfo.InvariantCulture);
						}

						#region  ++ IMPORTAÇÃO DOS ITENS DA TAG IMPOSTO ++

						if (impostoNf != null)
						{
							/// Importando dados do IPI e ICMS.
							var ipi = impostoNf.ChildNodes.Cast<XmlNode>().FirstOrDefault(filho => filho.Name == "IPI");
							// IPI values are read from IPI/IPITrib. Nodes with empty text are
							// skipped, so the matching field keeps its unset value.
							if (ipi != null && ipi.HasChildNodes)
							{
								var ipiTrib = ipi.ChildNodes.Cast<XmlNode>().FirstOrDefault(filho => filho.Name == "IPITrib");
								if (ipiTrib != null && ipiTrib.HasChildNodes)
								{
									foreach (var node in ipiTrib.ChildNodes)
									{
										var child = (XmlNode)node;
										if (child == null || string.IsNullOrEmpty(child.InnerText))
											continue;

										if (child.Name == "vBC")
											itemNf.valo_bc_ipi = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
										else if (child.Name == "pIPI")
											itemNf.perc_aliq_ipi = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
										else if (child.Name == "vIPI")
											itemNf.valo_ipi = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									}
								}
							}

							// ICMS holds a single group element whose name varies with the tax
							// situation. FirstChild takes that group, and its children are matched
							// by name, so any group fills whichever fields it carries.
							var icms = impostoNf.ChildNodes.Cast<XmlNode>().FirstOrDefault(filho => filho.Name == "ICMS");
							if (icms != null && icms.HasChildNodes)
							{
								foreach (var node in icms.FirstChild.ChildNodes)
								{
									var child = (XmlNode)node;
									if (child.Name == "vBC")
										itemNf.valo_bc_icms = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pRedBC")
										itemNf.perc_reducao_bc_icms = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pICMS")
										itemNf.perc_aliq_icms = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vICMS")
										itemNf.valo_icms = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pMVAST")
										itemNf.perc_valor_agregado_icms_st = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pRedBCST")
										itemNf.perc_reducao_bc_icms_st = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pICMSST")
										itemNf.perc_aliq_icms_st = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pCredSN")
										itemNf.perc_aliq_icms_credito_sn = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vCredICMSSN")
										itemNf.valo_icms_credito_sn = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vICMSST")
										itemNf.valo_icms_st = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vBCST")
										itemNf.valo_bc_icms_st = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
								}
							}

							/// Importando dados do PIS COFINS
							var pis = impostoNf.ChildNodes.Cast<XmlNode>().FirstOrDefault(filho => filho.Name == "PIS");
							// PIS and COFINS use the same FirstChild approach as ICMS. Here empty
							// text is not skipped, so it reaches Convert.ToDecimal.
							if (pis != null && pis.HasChildNodes)
							{
								foreach (var node in pis.FirstChild.ChildNodes)
								{
									var child = (XmlNode)node;
									if (child.Name == "vBC")
										itemNf.valo_bc_pis = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pPIS")
										itemNf.perc_aliq_pis = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vPIS")
										itemNf.valo_pis = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
								}
							}

							#region  ++ IMPORTAÇÃO DOS ITENS COFINS ++

							var cofins = impostoNf.ChildNodes.Cast<XmlNode>().FirstOrDefault(filho => filho.Name == "COFINS");
							if (cofins != null && cofins.HasChildNodes)
							{
								foreach (var node in cofins.FirstChild.ChildNodes)
								{
									var child = (XmlNode)node;
									if (child.Name == "vBC")
										itemNf.valo_bc_cofins = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "pCOFINS")
										itemNf.perc_aliq_cofins = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
									else if (child.Name == "vCOFINS")
										itemNf.valo_cofins = Convert.ToDecimal(child.InnerText, CultureInfo.InvariantCulture);
								}
							}

							#endregion

						}
						#endregion

						/// Corrige o CFOP caso seja nota fiscal de Transferência 
						if (TipoNotaFiscal == "T")
						{
							// For a transfer the first CFOP digit is dropped, remapped, and
							// replaced by "1" for the same state or "2" otherwise. For example,
							// "5405" gives "405", then "403", then "1403" or "2403". The substring
							// test matches "401" and "405".
							cfopXmlProduto = cfopXmlProduto.Substring(1, 3);
							if ("401_405".Contains(cfopXmlProduto))
								cfopXmlProduto = "403";
							else if (cfopXmlProduto == "655")
								cfopXmlProduto = "652";
							else if (cfopXmlProduto == "656")
								cfopXmlProduto = "653";
							cfopXmlProduto = (EmitenteMunicipio.esta_municipio == municipDestinat.esta_municipio ? "1" : "2") + cfopXmlProduto;
						}

						fiscal_cfop cfopCadastradaItem;
						// Same-state notes look up fiscal_cfop by cfop_estadual, others by
						// cfop_interestadual. With no match codi_cfop stays empty, and the P flow
						// may fill it later from the product's combination.
						if (EmitenteMunicipio.esta_municipio == municipDestinat.esta_municipio)
							cfopCadastradaItem = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == cfopXmlProduto);
						else
							cfopCadastradaItem = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_interestadual == cfopXmlProduto);


						if (cfopCadastradaItem != null)
							itemNf.codi_cfop = Convert.ToInt16(cfopCadastradaItem.codi_cfop);

						// The default tax combination is the first one whose description contains
						// "NORMAL"; the flag below can switch it.
						var st = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.desc_situacao_tributaria.Contains("NORMAL"));

						// The flag is set when CFOP digits 2 to 4 appear in the listed string; for
						// example, "5405" gives "405", which is true.
						var isCsosn101Ou900 = "401_402_403_405_406_407".Contains(cfopXmlProduto.Substring(1, 3));
						if (!isCsosn101Ou900)
						{
							// Otherwise the NCM, left-padded to 8 digits, is tried against
							// fiscal_subst_trib_mt from longest to shortest prefix: "84713012",
							// "8471301", down to "8". Any hit sets the flag.
							var equalNum = xmlNcm.PadLeft(8, '0');
							for (int i = equalNum.Length; i > 0; i--)
							{
								var numeroNcm = equalNum.Substring(0, i);
								var substtribmt = Contexto.fiscal_subst_trib_mt.FirstOrDefault(p => p.nume_ncm == numeroNcm);
								if (substtribmt != null)
								{
									isCsosn101Ou900 = true;
									break;
								}
							}
						}

						// When flagged, the first combination whose description contains "SUBST"
						// replaces the default.
						if (isCsosn101Ou900)
						{
							st = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.desc_situacao_tributaria.Contains("SUBST"));
						}

						// Each brand becomes a temporary object: its code, padded to 4 digits, is
						// prepended to the name (12 and "ACME" give "0012ACME"), and
						// codi_marca_fabricante holds the higher similarity score against the
						// emitter name or the product name.
						var marcasComparadas = new List<geral_marca_fabricante>();
						foreach (var ralritorProduto in marcasLista)
						{
							var compareGoalStringBrand = new geral_marca_fabricante() { nome_marca_fabricante = ralritorProduto.codi_marca_fabricante.ToString().PadLeft(4, '0') + ralritorProduto.nome_marca_fabricante };
							var compareSource = (short)TrataString.ComparaSemelhanca(ralritorProduto.nome_marca_fabricante, record.ide_emit_xNome);
							var compareProduct = (short)TrataString.ComparaSemelhanca(ralritorProduto.nome_marca_fabricante, itemNf.nome_produto);
							compareGoalStringBrand.codi_marca_fabricante = compareSource > compareProduct ? compareSource : compareProduct;
							marcasComparadas.Add(compareGoalStringBrand);
						}

						// The best-scoring entry wins, and its first 4 characters are parsed back
						// into the brand code; with no brands, the code stays 0.
						var marcaFabricante = marcasComparadas.OrderByDescending(p => p.codi_marca_fabricante).FirstOrDefault();
						short codiMarcaFabricante = 0;
						if (marcaFabricante != null)
						{
							short.TryParse(marcaFabricante.nome_marca_fabricante.Substring(0, 4), out codiMarcaFabricante);
						}

						// codigoBarras is 0 when the stored barcode text is empty or not numeric;
						// all three lookups below use it together with the name.
						var codigoBarras = 0L;
						long.TryParse(itemNf.nume_codigo_barras_produto, out codigoBarras);

						if (tipoMercadoriaNfe == "P")
						{
							// VerificaProduto matches an existing product by barcode and name.
							// When one is found and its NCM differs, it is relinked to this item's
							// NCM, so the product follows the XML.
							var existeProduto = VerificaProduto(codigoBarras, itemNf.nome_produto);
							if (existeProduto != null)
							{
								if (existeProduto.fiscal_ncm == null || existeProduto.fiscal_ncm.nume_codigo_ncm != xmlNcm)
								{
									existeProduto.fiscal_ncm = xmlNcmDb;
								}
							}

							if (existeProduto == null)
							{
								// A new product is built from the item, brand, NCM and chosen tax
								// combination, and here it is only added to produtosCadast, which
								// is handed to the adjustment dialog.
								existeProduto = new ralritor_produto
								{
									nome_produto = itemNf.nome_produto,
									info_adicionais = itemNf.nume_codigo_barras_produto,
									codi_barras = codigoBarras,
									nume_referencia_fabricante = TrataString.Trunca(refFabric, 20),
									codi_marca_fabricante = codiMarcaFabricante,
									codi_ncm = xmlNcmDb.codi_ncm,
									codi_combinacao_tributaria = (short)(st == null ? 0 : st.codi_st_combinacao),
									codi_unidade_medida_unitaria = itemNf.codi_unidade_medida,
									tipo_produto = "N",
									prec_compra = itemNf.valo_unitario ?? 0,
									data_cadastro = DateTime.Today,
									hora_cadastro = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes)),
									perc_ipi = itemNf.perc_aliq_ipi ?? 0,
									perc_icms_st = itemNf.perc_aliq_icms_st ?? 0,
									perc_icms_credito = 0,
								};

								produtosCadast.Add(existeProduto);
							}
							else
							{
								// For an existing product other than CFOP 949, its tipo_produto
								// selects a required CFOP pair, and the flag picks which member of
								// the pair is used. The first digit of the XML CFOP is kept.
								var produtoTipo = existeProduto.tipo_produto;
								var cfopSemEstado = cfopXmlProduto.Substring(1, 3);

								// Apenas para 949, devemos usar o que esta vindo do XML.
								if (cfopSemEstado != "949")
								{
									var CFOPCorrigida = "";

									if (produtoTipo == "I" && !"406,551".Contains(cfopSemEstado))
										CFOPCorrigida = cfopXmlProduto.Substring(0, 1) + (isCsosn101Ou900 ? "406" : "551");
									else if (produtoTipo == "C" && !"407, 556".Contains(cfopSemEstado))
										CFOPCorrigida = cfopXmlProduto.Substring(0, 1) + (isCsosn101Ou900 ? "407" : "556");
									else if (produtoTipo == "U" && cfopSemEstado != "101")
										CFOPCorrigida = cfopXmlProduto.Substring(0, 1) + ("101"); // Usado e Consumo insere CFOP 101, revise cadastro de produtos
									else if (produtoTipo == "E" && cfopSemEstado != "125")
										CFOPCorrigida = cfopXmlProduto.Substring(0, 1) + ("125"); // Estoque insere Operacao de DEV 125, revise cadastro de produtos
									else if (produtoTipo == "P" && !"102,403".Contains(cfopSemEstado))
										CFOPCorrigida = cfopXmlProduto.Substring(0, 1) + (isCsosn101Ou900 ? "102" : "403");

									// A corrected CFOP is logged only when it differs from the
									// current one, then looked up again with the same state rule
									// to refresh codi_cfop.
									if (!string.IsNullOrEmpty(CFOPCorrigida))
									{
										if (CFOPCorrigida != cfopXmlProduto)
											logErrosImportacaoManual += "item " + itemNf.nume_item + ": CFOP " + cfopXmlProduto + " alterada para " + CFOPCorrigida + "\n";

										cfopXmlProduto = CFOPCorrigida;

										if (EmitenteMunicipio.esta_municipio == municipDestinat.esta_municipio)
											cfopCadastradaItem = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == cfopXmlProduto);
										else
											cfopCadastradaItem = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_interestadual == cfopXmlProduto);

										if (cfopCadastradaItem != null)
											itemNf.codi_cfop = Convert.ToInt16(cfopCadastradaItem.codi_cfop);
									}
								}
							}

							itemNf.codi_produto = existeProduto.codi_produto;
							// The quantity factor defaults to QtdePorUnidadeNf. It becomes the
							// package quantity (or 1 when that is 0) when the XML unit is the
							// product's package unit, and 1 when the product has no unit or the
							// XML unit is its base unit.
							itemNf.qtde_por_unidade_nf = QtdePorUnidadeNf;
							if (existeProduto.geral_unidade_medida_embalagem != null
								&& xmlUnidade == existeProduto.geral_unidade_medida_embalagem.unid_medida)
							{
								itemNf.qtde_por_unidade_nf = (existeProduto.qtde_unidade_embalagem != 0) ? existeProduto.qtde_unidade_embalagem : 1;
							}
							else if (existeProduto.geral_unidade_medida_unitaria == null || existeProduto.geral_unidade_medida_unitaria.unid_medida == xmlUnidade)
								itemNf.qtde_por_unidade_nf = 1;

							// Entry quantity in base units: qCom 3 in a package unit holding 12
							// gives 36.
							itemNf.qtde_entrada_unitaria = itemNf.qtde_item * itemNf.qtde_por_unidade_nf;
							// After the quantity is computed, the item takes the product's base
							// unit and its first sale price.
							itemNf.codi_unidade_medida = existeProduto.codi_unidade_medida_unitaria;
							itemNf.prec_unitario_venda = existeProduto.prec_unitario1;
						}

						if (tipoMercadoriaNfe == "X")
						{
							// Parts follow the product pattern without the CFOP correction: an
							// unknown part is created with apli "NFE" and collected in pecasCadast
							// for the parts dialog.
							var existePeca = VerificaPeca(codigoBarras, itemNf.nome_produto);
							if (existePeca == null)
							{
								existePeca = new Frota.frota_peca_reposicao
								{
									apli_peca_reposicao = "NFE",
									nome_peca_reposicao = itemNf.nome_produto,
									nume_paralelo = itemNf.nume_codigo_barras_produto,
									codi_barras = codigoBarras,
									nume_original = TrataString.Trunca(refFabric, 20),
									codi_marca_fabricante = codiMarcaFabricante,
									codi_unidade_medida = itemNf.codi_unidade_medida,
									cust_medio_atual = itemNf.valo_unitario ?? 0,
									data_cadastro = DateTime.Today
								};

								pecasCadast.Add(existePeca);
							}

							// The part's average cost fills prec_unitario_venda, or 0 when it is
							// empty.
							itemNf.codi_peca_reposicao = existePeca.codi_peca_reposicao;
							itemNf.qtde_por_unidade_nf = QtdePorUnidadeNf;
							itemNf.qtde_entrada_unitaria = itemNf.qtde_item * itemNf.qtde_por_unidade_nf;
							itemNf.prec_unitario_venda = existePeca.cust_medio_atual ?? 0;
						}

						if (tipoMercadoriaNfe == "D")
						{
							// Defensivo/fertilizante items mirror the parts branch, and new
							// records go to defensivosCadast.
							var existeDefensivoFertilizante = VerificaDefensivoFertilizante(codigoBarras, itemNf.nome_produto);
							if (existeDefensivoFertilizante == null)
							{
								existeDefensivoFertilizante = new Frota.frota_defensivo_fertilizante
								{
									apli_defensivo_fertilizante = "NFE",
									nome_defensivo_fertilizante = itemNf.nome_produto,
									form_defensivo_fertilizante = itemNf.nume_codigo_barras_produto,
									codi_barras = codigoBarras,
									refe_fabricante = TrataString.Trunca(refFabric, 20),
									codi_marca_fabricante = codiMarcaFabricante,
									codi_unidade_medida = itemNf.codi_unidade_medida,
									cust_medio_atual = itemNf.valo_unitario ?? 0,
									data_cadastro = DateTime.Today
								};

								defensivosCadast.Add(existeDefensivoFertilizante);
							}

							itemNf.codi_defensivo_fertilizante = existeDefensivoFertilizante.codi_defensivo_fertilizante;
							itemNf.qtde_por_unidade_nf = QtdePorUnidadeNf;
							itemNf.qtde_entrada_unitaria = itemNf.qtde_item * itemNf.qtde_por_unidade_nf;
							itemNf.prec_unitario_venda = existeDefensivoFertilizante.cust_medio_atual ?? 0;
						}


						// Items are gathered first and attached to the record afterwards, once
						// every row has been mapped.
						itensNfeLista.Add(itemNf);
					}
					#endregion

					/// Adiciona todos os itens a nota fiscal para gravá-la...
					foreach (var itemNotafiscal in itensNfeLista)
						record.fiscal_nfe_item.Add(itemNotafiscal);

					/// Importando informações do cabeçalho do XML referente aos valores TOTAIS DA NF-e 
					record.total_ICMSTot_vBC = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vBC"].ToString(), CultureInfo.InvariantCulture);

					// Header totals come from row 0 of ICMSTot in invariant culture. Each listed
					// column must exist, since ToString of a missing column throws before
					// conversion.
					record.total_ICMSTot_vICMS = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vICMS"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vBCST = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vBCST"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vST = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vST"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vProd = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vProd"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vFrete = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vFrete"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vSeg = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vSeg"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vDesc = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vDesc"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vII = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vII"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vIPI = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vIPI"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vPIS = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vPIS"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vCOFINS = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vCOFINS"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vOutro = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vOutro"].ToString(), CultureInfo.InvariantCulture);
					record.total_ICMSTot_vNF = Convert.ToDecimal(xmlDs.Tables["ICMSTot"].Rows[0]["vNF"].ToString(), CultureInfo.InvariantCulture);

					/// Se houver algum ajuste automatico de CFOP durante a importação do XML, essa mensagem é mostrada ao usuario.
					if (!String.IsNullOrEmpty(logErrosImportacaoManual))
					{
						// The CFOP log is shown only when at least one existing product forced a
						// change.
						MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", fiz estes ajustes de CFOP:\n" + logErrosImportacaoManual, CorFundo.Verde);
					}

					if (tipoMercadoriaNfe == "P")
					{
						// The dialog receives the items, the shared context, the products created
						// here and the record itself; ItensConfirmados reports the user's decision
						// after it closes.
						var selecaoXmlImport = new SelecaoXmlAjusteProduto(record.fiscal_nfe_item.ToList(), Contexto, produtosCadast, record);
						selecaoXmlImport.ShowDialog();

						if (!selecaoXmlImport.ItensConfirmados)
						{
							// On cancel, the pending record is removed from the context so the
							// next SaveChanges does not insert it.
							Contexto.fiscal_nfe.DeleteObject(record);
							return true;
						}

						MensagemStatus.ExibeStatus("Aguarde...Gravando a NF importada do arquivo XML...", CorFundo.Preto);

						// The dates and notes entered in the dialog replace the values computed
						// from the XML.
						record.ide_dSaiEnt = SelecaoXmlAjusteProduto.DataEntradaMercadoria;
						record.data_sped = SelecaoXmlAjusteProduto.DataLancamentoNoSped;
						record.ide_cont_xJust = SelecaoXmlAjusteProduto.ObservacoesNfeEntrada;


						j = 0;
						// Every item must now point to a stored ralritor_produto. One missing
						// product shows an alert, drops the record and ends the import.
						foreach (var itemNfe in record.fiscal_nfe_item.ToList())
						{
							/// Localiza Produto pelo codigo do item
							var produtoBanco = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemNfe.codi_produto);
							if (produtoBanco == null)
							{
								MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item " + itemNfe.nume_item + itemNfe.nume_codigo_barras_produto + " não cadastrado e não associado a um Produto Cadastrado.");
								Contexto.fiscal_nfe.DeleteObject(record);
								return true;
							}

							/// Verifica combinação tributária e atrela os cfop de entrada.
							itemNfe.codi_combinacao_tributaria = produtoBanco.codi_combinacao_tributaria ?? 0;
							var combinacao = produtoBanco.fiscal_st_combinacao;

							if (combinacao == null)
							{
								combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == produtoBanco.codi_combinacao_tributaria);
							}

							var st = combinacao;

							// An item whose CFOP is still empty takes the combination's entry
							// CFOP.
							if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemNfe.codi_cfop))
								if (st != null)
									itemNfe.codi_cfop = st.codi_cfop_entrada;

							if (produtoBanco.fiscal_st_combinacao != null)
							{
								// Failures while reading the combination's related records are
								// shown, and the loop goes on to the discount check.
								try
								{
									itemNfe.codi_origem_mercadoria = produtoBanco.fiscal_st_combinacao.fiscal_st_origem_mercadoria.codi_st_origem_mercadoria;

									if (produtoBanco.fiscal_st_combinacao.fiscal_st_csosn_entrada != null)
										itemNfe.codi_csosn_icms = produtoBanco.fiscal_st_combinacao.fiscal_st_csosn_entrada.codi_st_csosn;

									itemNfe.codi_modalidade_bc_icms = produtoBanco.fiscal_st_combinacao.codi_modalidade_icms;
									itemNfe.codi_cst_icms = produtoBanco.fiscal_st_combinacao.codi_st_icms_nf_entrada;
									itemNfe.codi_modalidade_bc_icms_st = produtoBanco.fiscal_st_combinacao.codi_modalidade_icms_st;
									itemNfe.codi_cst_ipi = produtoBanco.fiscal_st_combinacao.codi_st_ipi_entrada;

									if (produtoBanco.fiscal_st_combinacao.fiscal_st_pis_entrada != null)
										itemNfe.codi_cst_pis = produtoBanco.fiscal_st_combinacao.fiscal_st_pis_entrada.codi_st_pis_cofins;

									itemNfe.perc_aliq_pis = produtoBanco.fiscal_st_combinacao.perc_aliq_pis_entrada;

									if (produtoBanco.fiscal_st_combinacao.fiscal_st_cofins_entrada != null)
										itemNfe.codi_cst_cofins = produtoBanco.fiscal_st_combinacao.fiscal_st_cofins_entrada.codi_st_pis_cofins;

									itemNfe.perc_aliq_cofins = produtoBanco.fiscal_st_combinacao.perc_aliq_cofins_entrada;
								}
								catch (Exception exc)
								{
									ExcecaoValrazo.mostrarMensagem("Erro COMB.TRIB.", null, exc, false);
								}
							}

							// A discount larger than the item total ends the import here and
							// returns true, before anything is saved.
							if (itemNfe.valo_desconto > itemNfe.valo_total)
							{
								MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item " + itemNfe.nume_item + itemNfe.nume_codigo_barras_produto + " está com DESCONTO maior que o Valor Total.", CorFundo.Vermelho_Escuro);
								return true;
							}

							j++;
						}

					}
					else if (tipoMercadoriaNfe == "X")
					{
						// Parts and defensivo imports only apply the dialog's dates and notes,
						// with no per-item checks.
						var selecaoPeca = new SelecaoXmlAjustePecaReposicao(record.fiscal_nfe_item.ToList(), Contexto, pecasCadast, record);
						selecaoPeca.ShowDialog();

						if (!selecaoPeca.ItensConfirmados)
						{
							Contexto.fiscal_nfe.DeleteObject(record);
							return true;
						}

						MensagemStatus.ExibeStatus("Aguarde...Gravando a NF importada do arquivo XML...", CorFundo.Preto);

						record.ide_dSaiEnt = SelecaoXmlAjustePecaReposicao.DataEntradaMercadoria;
						record.data_sped = SelecaoXmlAjustePecaReposicao.DataLancamentoNoSped;
						record.ide_cont_xJust = SelecaoXmlAjustePecaReposicao.ObservacoesNfeEntrada;
					}

					else if (tipoMercadoriaNfe == "D")
					{
						var selecaoPeca = new SelecaoXmlAjusteDefensivoFertilizante(record.fiscal_nfe_item.ToList(), Contexto, defensivosCadast, record);
						selecaoPeca.ShowDialog();

						if (!selecaoPeca.ItensConfirmados)
						{
							Contexto.fiscal_nfe.DeleteObject(record);
							return true;
						}

						MensagemStatus.ExibeStatus("Aguarde...Gravando a NF importada do arquivo XML...", CorFundo.Preto);

						record.ide_dSaiEnt = SelecaoXmlAjusteDefensivoFertilizante.DataEntradaMercadoria;
						record.data_sped = SelecaoXmlAjusteDefensivoFertilizante.DataLancamentoNoSped;
						record.ide_cont_xJust = SelecaoXmlAjusteDefensivoFertilizante.ObservacoesNfeEntrada;
					}

					// stat_emissao_sefaz is true only when avulsa/xOrgao has a value.
					record.stat_emissao_sefaz = !string.IsNullOrEmpty(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("avulsa", "xOrgao", xmlContent));
					record.protNFe_infProt_chNFe = xmlChaveNfe;
					record.protNFe_infProt_nProt = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infProt", "nProt", xmlContent);
					var dataRecebimento = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infProt", "dhRecbto", xmlContent);
					// An empty dhRecbto leaves the receipt time null instead of failing the parse.
					record.protNFe_infProt_dhRecbto = !string.IsNullOrWhiteSpace(dataRecebimento) ? DateTime.Parse(dataRecebimento) : null;
					record.protNFe_infProt_digVal = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infProt", "digVal", xmlContent);
					// Fiscal and complementary information are cut to 1000 and 2000 characters.
					record.infAdic_infAdFisco = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infAdic", "infAdFisco", xmlContent), 1000);
					record.infAdic_infCpl = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("infAdic", "infCpl", xmlContent), 2000);

					/// Apenas extraimos o CFOP do XML do produto, e caso todos batam, gravaremos o CFOP na NF-e
					/// Para gravar por item
					var cfopXmlNfe = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("prod", "CFOP", xmlContent);

					/// Corrige o CFOP caso seja nota fiscal de Transferência 
					if (TipoNotaFiscal == "T")
					{
						// The header CFOP comes from the prod CFOP element and goes through the
						// same transfer remap as the items.
						cfopXmlNfe = cfopXmlNfe.Substring(1, 3);
						if ("401_405".Contains(cfopXmlNfe))
							cfopXmlNfe = "403";
						else if (cfopXmlNfe == "655")
							cfopXmlNfe = "652";
						else if (cfopXmlNfe == "656")
							cfopXmlNfe = "653";
						cfopXmlNfe = (EmitenteMunicipio.esta_municipio == municipDestinat.esta_municipio ? "1" : "2") + cfopXmlNfe;
					}

					fiscal_cfop cfopCadastrada;
					if (EmitenteMunicipio.esta_municipio == municipDestinat.esta_municipio)
						cfopCadastrada = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_estadual == cfopXmlNfe);
					else
						cfopCadastrada = Contexto.fiscal_cfop.FirstOrDefault(p => p.cfop_interestadual == cfopXmlNfe);

					// The header keeps this CFOP only when every item has the same code; one item
					// with a different or empty code stores 0.
					if (cfopCadastrada != null && record.fiscal_nfe_item.All(p => p.codi_cfop == Convert.ToInt16(cfopCadastrada.codi_cfop)))
						record.codi_cfop = Convert.ToInt16(cfopCadastrada.codi_cfop);
					else
						record.codi_cfop = 0;

					record.transp_modFrete = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transp", "modFrete", xmlContent);

					/// Grava dados do Emitente da Nota-Fiscal
					geral_relacionamento xmlEmitenteRel = null;
					// The supplier is searched by the emitter document in CNPJ or CPF, and the
					// search is skipped when the document is empty.
					if (!string.IsNullOrEmpty(xmlCnpjEmitente))
					{
						xmlEmitenteRel = Contexto.geral_relacionamento.FirstOrDefault(p => p.nume_cnpj == xmlCnpjEmitente || p.nume_cpf == xmlCnpjEmitente);
					}

					///  Grava um valor referente ao cadastro do fornecedor baseado na última numeração atribuída... 
					if (xmlEmitenteRel == null)
					{
						// A new supplier gets the highest nume_codigo_reduzido plus one; a largest
						// value of 41 gives 42, and when there is no value it gets 1.
						var maiorCod = Contexto.geral_relacionamento.Max(p => p.nume_codigo_reduzido);
						var codigoReduzido = (short?)(maiorCod == null ? null : maiorCod + 1);
						// The supplier is built from the emitter fields already copied to the
						// record: it is type "F", physical or legal person according to whether a
						// CPF was stored, active, and has zero limits.
						xmlEmitenteRel = new geral_relacionamento()
						{
							codi_empresa = EmpresaRegistrada.codi_empresa,
							nume_codigo_reduzido = codigoReduzido == null ? 1 : codigoReduzido,
							tipo_fisica_juridica = string.IsNullOrEmpty(record.ide_emit_cpf) ? "J" : "F",
							tipo_relacionamento = "F",
							esta_civil = "N",
							nume_cnpj = record.ide_emit_cnpj,
							nume_cpf = string.IsNullOrEmpty(record.ide_emit_cpf) ? null : record.ide_emit_cpf,
							nome_razao_social = TrataString.Trunca(record.ide_emit_xNome, 60),
							nome_fantasia = TrataString.Trunca(record.ide_emit_xFant, 60),
							sistema_municipio = EmitenteMunicipio,
							ende_logradouro = TrataString.Trunca(record.ide_emit_xLgr, 75),
							ende_nume = record.ide_emit_nro,
							ende_bairro = TrataString.Trunca(record.ide_emit_xBairro, 45),
							ende_cep = record.ide_emit_cep,
							nume_ie = record.ide_emit_ie,
							stat_ativo = true,
							stat_restricao = false,
							data_cadastro = DateTime.Today,
							fone_primario = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("enderEmit", "fone", xmlContent), 14),
							limi_total_cliente = 0,
							limi_usado = 0
						};
						// Added to the context, it is saved together with the note in the same
						// SaveChanges.
						Contexto.geral_relacionamento.AddObject(xmlEmitenteRel);
					}
					else
					{
						// An existing relationship without "F" gets it appended; "C" becomes "CF".
						if (!xmlEmitenteRel.tipo_relacionamento.Contains("F"))
							xmlEmitenteRel.tipo_relacionamento = xmlEmitenteRel.tipo_relacionamento.Trim() + "F";
					}

					// The note is linked to the supplier whether it was found or created.
					record.geral_relacionamento_emitente = xmlEmitenteRel;

					/// Recupera os Dados do Transportador na Nota Fiscal...
					record.tipo_destino_mercadoria = tipoMercadoriaNfe;

					// The carrier name is kept at 60 characters for the note and for a new
					// transportadora, and at 45 for the transportador name and its lookup.
					var nomeTransportadorTemp = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "xNome", xmlContent), 60);
					var nomeTransportador = TrataString.Trunca(nomeTransportadorTemp, 45);

					if (!string.IsNullOrEmpty(nomeTransportador))
					{
						var cpfTransportador = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "CPF", xmlContent);
						var cnpjTransportadora = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "CNPJ", xmlContent);
						var ieTransportador = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "IE", xmlContent);
						var endereTransportador = TrataString.Trunca(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "xEnder", xmlContent), 75).ToUpper();
						var ufMunicipio = Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "UF", xmlContent);
						var municipEndTransport = TrataString.RemoveAcentos(Titanium.Utilitarios.GerenciadorXml.TryGetElementValue("transporta", "xMun", xmlContent).ToUpper());

						sistema_municipio TransportadorMunicipio = null;

						// The XML gives the carrier's city by name, so it is matched within the UF
						// by comparing upper-cased names with accents removed.
						foreach (var municipio in Contexto.sistema_municipio.Where(p => p.esta_municipio == ufMunicipio).ToList())
						{
							if (TrataString.RemoveAcentos(municipio.nome_municipio.ToUpper()) == municipEndTransport)
							{
								TransportadorMunicipio = municipio;
								break;
							}
						}

						/// Gera registro na Tabela de Cadastro dos Transportadores caso não exista.
						geral_transportador xmlTransportador = null;

						// A carrier is found by CPF first, then by name among those without a CPF.
						// Otherwise a new one is created.
						if (!string.IsNullOrEmpty(cpfTransportador))
							xmlTransportador = Contexto.geral_transportador.FirstOrDefault(p => p.nume_cpf == cpfTransportador);

						if (xmlTransportador == null)
							xmlTransportador = Contexto.geral_transportador.FirstOrDefault(p => p.nome_transportador == nomeTransportador && string.IsNullOrEmpty(p.nume_cpf));

						if (xmlTransportador == null)
						{
							xmlTransportador = new geral_transportador
							{
								codi_empresa = EmpresaRegistrada.codi_empresa,
								nome_transportador = nomeTransportador,
								ende_transportador = endereTransportador,
								sistema_municipio = TransportadorMunicipio,
								nume_cpf = cpfTransportador,
								tipo_carroceria_veiculo = "00",
								tipo_rodado_veiculo = "01",
								data_hora_cadastro = DateTime.Now,
								nome_usuario_cadastro = "IMPORT.XML NF-E " + record.ide_nNF
							};

							// A CNPJ links the new carrier to a transportadora found by CNPJ or
							// built here.
							if (!string.IsNullOrEmpty(cnpjTransportadora))
							{
								var xmlTransportadora = Contexto.geral_transportadora.FirstOrDefault(p => p.nume_cnpj == cnpjTransportadora);
								if (xmlTransportadora == null)
								{
									xmlTransportadora = new geral_transportadora
									{
										codi_empresa = EmpresaRegistrada.codi_empresa,
										nome_transportadora = nomeTransportadorTemp,
										nume_cnpj = cnpjTransportadora,
										ende_transportadora = endereTransportador,
										sistema_municipio = TransportadorMunicipio,
										nume_cpf = cpfTransportador,
										nume_inscricao_estadual = ieTransportador,
										obse_transportadora = "IMPORTADO PELO XML DA NF-E Nº " + record.ide_nNF,
										tipo_transportadora = "J"
									};
								}

								xmlTransportador.geral_transportadora = xmlTransportadora;
							}

							// Only the transportador is added explicitly; a new transportadora
							// linked to it joins the context through that link.
							Contexto.geral_transportador.AddObject(xmlTransportador);
						}

						// The note keeps its own copy of the carrier data from the XML alongside
						// the link to the carrier record.
						record.geral_transportador = xmlTransportador;
						record.transp_xNome = nomeTransportadorTemp;
						record.transp_cpf = cpfTransportador;
						record.transp_cnpj = cnpjTransportadora;
						record.transp_ie = ieTransportador;
						record.transp_xEnder = endereTransportador;
						record.sistema_municipio_transportador = TransportadorMunicipio;
					}

					try
					{
						// Everything queued during the import, including the note, items, NCMs,
						// supplier and carrier, is written by this single SaveChanges.
						record.situ_nfe = record.tipo_nfe_entrada_saida == "S" ? "TRANSMITIDA" : "IMPORTADA";
						Contexto.fiscal_nfe.AddObject(record);
						Contexto.SaveChanges();

						if (record.tipo_nfe_entrada_saida == "T")
						{
							MensagemStatus.ExibeStatus("Atualizando as dependências do Cadastro de Produtos...", CorFundo.Preto);
							// After a transfer, products are reloaded from the database so the
							// in-memory copies match what the save changed.
							Contexto.Refresh(RefreshMode.StoreWins, Contexto.ralritor_produto);
						}
					}
					catch (Exception exc)
					{
						// A save failure is reported and returns false, skipping the list refresh
						// and the stock entry.
						ExcecaoValrazo.mostrarMensagem("Erro ao importar XML de NF-e...", null, exc, false);
						return false;
					}

					// The search box gets the note number, and the date filter is widened when the
					// entry date falls outside it, so the new note shows in the refreshed list.
					ListaBaseTela.TextoPesquisaTextBox.Text = record.ide_nNF + "";
					if (record.ide_dSaiEnt < SelecaoFiltroNotaFiscal.DataInicialAtual)
						SelecaoFiltroNotaFiscal.DataInicialAtual = record.ide_dSaiEnt ?? DateTime.MinValue;
					else if (record.ide_dSaiEnt > SelecaoFiltroNotaFiscal.DataFinalAtual)
						SelecaoFiltroNotaFiscal.DataFinalAtual = record.ide_dSaiEnt ?? DateTime.MinValue;

					// The list is refreshed with the search text and date filter set above.
					ListaBaseTela.AtualizaLista(false);

					/// Verificar se deve lançar todas as notas fiscais diretamente para o estoque. 
					if (TipoNotaFiscal != "S"
						&& (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_ENTRADA_AUTOMATICA_NO_ESTOQUE_AO_GRAVAR_NOTA_FISCAL_DE_ENTRADA_SN) == "S" ||
							MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Posso lançar a ENTRADA NO ESTOQUE ?", CorFundo.Preto) == BotaoSelecao.Confirmar))
					{
						// For types other than "S", entry is posted when the parameter is "S";
						// otherwise the user is asked. The type picks stock, almoxarifado or
						// defensivo posting.
						MensagemStatus.ExibeStatus("Gravando o Lançamento de Entrada no Estoque...", CorFundo.Preto);

						if (tipoMercadoriaNfe == "P")
							GridDetalheNotaFiscal.LancaEntradaNoEstoque(record, Contexto);

						if (tipoMercadoriaNfe == "X")
							GridDetalheNotaFiscal.LancaEntradaNoAlmoxarifado(record);

						if (tipoMercadoriaNfe == "D")
							GridDetalheNotaFiscal.LancaEntradaDefensivoFertilizante(record);
					}
					else
					{
						// When no stock entry is posted, a plain success message is shown instead.
						MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nota Fiscal " + record.ide_nNF + " importada com Sucesso!", CorFundo.Azul);
					}
				}
				catch (Exception exc)
				{
					// Any other failure during the build is shown here, and execution falls
					// through to return true.
					ExcecaoValrazo.mostrarMensagem("Falha ao importar a NF-e.", null, exc, false);
				}

				// Reached after a successful save, and also after a failure caught by the outer
				// block.
				return true;
			}
		}
	}
}
