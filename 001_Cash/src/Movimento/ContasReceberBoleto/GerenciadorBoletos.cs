/*
 * Builds Brazilian bank payment slips (boletos) with Boleto2Net, renders each one as a PDF and
 * files it in a per-account folder. GerarBoleto checks the bank account setup and then runs a
 * background job that, for each receivable, creates an instance with the account and the bank's
 * compensation code and calls ProcessaBoleto. On success the job records the slip, adds a cobranca
 * row and advances the account's next-slip counter. ProcessaBoleto reports failure by returning
 * null with the cause in ErroOcorrido. ExcluirBoletoAreaDoClienteValrazo rebuilds the same
 * file-name pattern and sends an FTP delete for the uploaded PDF.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.IO;
using System.Linq;
using System.Windows;
using Boleto2Net;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Cash.Movimento.ContasReceberBoleto
{

    /// <summary>
    /// Each instance serves one account and bank code, and is used for one receivable at a time.
    /// </summary>
    public class GerenciadorBoletos
    {
        /// <summary>
        /// These fields belong to each instance. The constructor sets them, and ProcessaBoleto
        /// reads them.
        /// </summary>
        private cash_banco_caixa ContaBanco;
        /// <summary>
        /// Compensation code of the bank, parsed by GerarBoleto; TryParse leaves 0 when the stored
        /// code is not numeric.
        /// </summary>
        private Int16 CodigoBancoCompe;

        /// <summary>
        /// BoletoGerado is filled by ProcessaBoleto; ErroOcorrido holds the reason whenever
        /// ProcessaBoleto returns null.
        /// </summary>
        public Boleto BoletoGerado;
        public Exception ErroOcorrido;

        public GerenciadorBoletos(cash_banco_caixa contaBanco, Int16 codigoBancoCompe)
        {
            CodigoBancoCompe = codigoBancoCompe;
            ContaBanco = contaBanco;
        }

        /// <summary>
        /// Returns false only when setup validation fails, with an alert shown to the user;
        /// otherwise it returns true once the worker is started, before any slip exists. Generation
        /// errors are reported later by the completion handler.
        /// </summary>
        public static bool GerarBoleto(CashEntidades contexto, cash_conta_receber itemAtual, cash_banco_caixa contaBanco, List<cash_conta_receber> listaBoletosGerar = null)
        {
            var ContaBanco = contaBanco;
            var sistemaBanco = contexto.sistema_banco.FirstOrDefault(p => p.codi_banco == contaBanco.nume_banco);
            if ((sistemaBanco == null) || (contaBanco == null) || string.IsNullOrEmpty(contaBanco.nume_carteira))
            {
                MensagemAlerta.Exibe("Conta Bancária não configurada para Cobrança Bancária");
                return false;
            }
            Int16 CodigoBancoCompe;
            // On parse failure CodigoBancoCompe stays 0, which is then passed to
            // Boleto2Net.Banco.Instancia.
            Int16.TryParse(sistemaBanco.nume_codigo_compensacao, out CodigoBancoCompe);
            string cnpjCedente = ContaBanco.nume_cnpj_cedente;
            if (string.IsNullOrEmpty(cnpjCedente))
            {
                MensagemAlerta.Exibe("Falta o CNPJ do Cedente no Cadastro da Conta Bancária.");
                return false;
            }
            // The carteira variation may be empty only when the code's text occurs in "237_422".
            // Codes 237 and 422 pass with no variation; every other code needs one.
            if ((string.IsNullOrEmpty(ContaBanco.nume_variacao_carteira)) && (!"237_422".Contains(CodigoBancoCompe.ToString())))
            {
                MensagemAlerta.Exibe("Falta a Variação da Carteira no Cadastro da Conta Bancária.");
                return false;
            }

            // A single item replaces any list passed in; otherwise the caller's list is processed
            // as given.
            if (itemAtual != null)
            {
                listaBoletosGerar = new List<cash_conta_receber>();
                listaBoletosGerar.Add(itemAtual);
            }


            var backGroundWorker = new BackgroundWorker();
            // Runs on a worker thread and uses the caller's contexto from there. The same
            // contaBanco object is shared by every item, so each ProcessaBoleto call reads the
            // counter already advanced by the previous item.
            backGroundWorker.DoWork += delegate (object o, DoWorkEventArgs args)
            {
                foreach (var conta in listaBoletosGerar)
                {
                    var boleto = new GerenciadorBoletos(contaBanco, CodigoBancoCompe);
                    var boletoBancario = boleto.ProcessaBoleto(contexto, conta);
                    if (boletoBancario != null)
                    {
                        // Result is overwritten on each item, so the completion handler sees only
                        // the outcome of the last item processed.
                        args.Result = true;
                        // Display form of the nosso número: NossoNumero "0000012345" with DV "7"
                        // gives "0000012345-7", and with no DV it gives just the number.
                        string nossoNumero1 = boletoBancario.Boleto.NossoNumero + (string.IsNullOrEmpty(boletoBancario.Boleto.NossoNumeroDV) ? "" : "-" + boletoBancario.Boleto.NossoNumeroDV);
                        string nossoNumero = boletoBancario.Boleto.NossoNumero;
                        if (CodigoBancoCompe == 748)
                        {
                            // For bank 748, NossoNumero "12345678" with DV "9" gives the display
                            // value "45678-9", and the first 8 characters "12345678" are used for
                            // the slip number.
                            nossoNumero1 = boletoBancario.Boleto.NossoNumero.Substring(3, 5) + "-" + boletoBancario.Boleto.NossoNumeroDV;
                            nossoNumero = boletoBancario.Boleto.NossoNumero.Substring(0, 8);
                        }

                        // Slip number is the account's codigo_reduzido plus the last 6+(4-L)
                        // characters of nossoNumero, where L is the codigo_reduzido length, so the
                        // two parts total 10 characters. With L=2 and "0000012345" the result is
                        // "01" + "00012345" + "-7".
                        conta.nume_boleto = contaBanco.nume_codigo_reduzido + nossoNumero.Substring(nossoNumero.Length - (6 + (4 - contaBanco.nume_codigo_reduzido.Length)), 6 + (4 - contaBanco.nume_codigo_reduzido.Length)) + (string.IsNullOrEmpty(boletoBancario.Boleto.NossoNumeroDV) ? "" : "-" + boletoBancario.Boleto.NossoNumeroDV);

                        // Open (situ "A") cobranca record issued today, with no grouping (0),
                        // holding the display nosso número and the value that was billed.
                        var cashBoletoCobrança = new cash_boleto_cobranca
                        {
                            codi_conta_receber = conta.codi_conta_receber,
                            codi_agrupamento_conta_receber = 0,
                            codi_banco_caixa = contaBanco.codi_banco_caixa,
                            data_emissao = DateTime.Today,
                            nosso_numero = nossoNumero1,
                            nume_boleto = conta.nume_boleto,
                            valo_boleto = boletoBancario.Boleto.ValorTitulo,
                            codi_relacionamento = conta.codi_relacionamento,
                            situ_boleto = "A",
                            info_adicional = conta.info_adicional_boleto
                        };
                        contexto.cash_boleto_cobranca.AddObject(cashBoletoCobrança);
                        // Reloads the bank accounts from the database, overwriting in-memory
                        // values, so the increment below starts from the stored counter.
                        contexto.Refresh(RefreshMode.StoreWins, contexto.cash_banco_caixa);
                        // Counter is stored as text: "123" becomes "124". SaveChanges is called
                        // for each item, so every slip is persisted on its own.
                        contaBanco.nume_proximo_boleto = (Int32.Parse(contaBanco.nume_proximo_boleto) + 1).ToString();
                        contexto.SaveChanges();
                    }
                    else
                        args.Result = boleto.ErroOcorrido;
                }
            };

            backGroundWorker.RunWorkerCompleted += (o, args) =>
            {
                try
                {
                    // A bool result means the last item succeeded; anything else is taken as the
                    // Exception set in DoWork.
                    if (!(args.Result is bool))

                        ExcecaoValrazo.mostrarMensagem("Erro ao gerar o BOLETO", null, (Exception)args.Result);
                }
                catch (Exception erro)
                {
                    ExcecaoValrazo.mostrarMensagem("Erro na Finalização do BOLETO", null, erro);
                }


            };

            backGroundWorker.RunWorkerAsync();


            return true;
        }

		/// <summary>
		/// Deletes a previously uploaded PDF from the FTP area, and only when that Login flag is
		/// set and a record is given. The file name must match the one ProcessaBoleto built, except
		/// that here the stored nume_boleto is used directly.
		/// </summary>
		public static void ExcluirBoletoAreaDoClienteValrazo(cash_boleto_cobranca boletoGerado, DateTime dataVencimento)
		{
			if (Login.BancoAdmValrazo && boletoGerado != null)
			{
				// Accents are removed and slashes become spaces so that the name is valid as a
				// file name; spaces later become underscores.
				var nomeClienteRelacionamento = TrataString.RemoveAcentos(boletoGerado.geral_relacionamento.nome_razao_social).Replace("/", " ");
				var nomeArquivoBoleto = (TrataString.RemoveAcentos(nomeClienteRelacionamento) + " Boleto "
			+ boletoGerado.nume_boleto + " Vencto "
			+ (dataVencimento.ToShortDateString().Replace("/", "-"))).Replace(" ", "_");

				var codigoRelacionamento = boletoGerado.codi_relacionamento;
				// When the client has a software licence, the upper-cased current database name is
				// appended, as ProcessaBoleto does before uploading.
				var sistemaClienteTitanium = Login.ContextoTitanium.sistema_licenca_software
					.Where(p => p.codi_relacionamento == codigoRelacionamento).ToList().FirstOrDefault();
				if (sistemaClienteTitanium != null)
					nomeArquivoBoleto = nomeArquivoBoleto + "_" + sistemaClienteTitanium.nome_banco_atual.ToUpper();

				nomeArquivoBoleto += ".pdf";

				System.Net.FtpWebResponse resposta = null;
				try
				{
					var url = @"ftp://ftp.cobranca.example/web/AreaDoCliente/Boletos/" + nomeArquivoBoleto;
					var requisicao = (System.Net.FtpWebRequest)System.Net.FtpWebRequest.Create(url);
					requisicao.Credentials = new System.Net.NetworkCredential(@"FTP_USER", @"FTP_PASSWORD");
					requisicao.UseBinary = true;
					requisicao.UsePassive = true;
					requisicao.KeepAlive = true;
					requisicao.Method = System.Net.WebRequestMethods.Ftp.DeleteFile;
					// GetResponse sends the delete command. Any error, including a file that does
					// not exist, is swallowed and the method simply ends.
					resposta = (System.Net.FtpWebResponse)requisicao.GetResponse();
				}
				catch (Exception)
				{
				}
			}
		}

		/// <summary>
		/// Builds the cedente from ContaBanco, the sacado from the receivable's relationship and
		/// the boleto with fees and instructions, then validates it. It renders HTML, rewrites its
		/// text, converts it to PDF and moves the file into the cobranca folders, optionally
		/// uploading it. The result is the BoletoBancario, or null with ErroOcorrido set. A given
		/// nossoNumero re-creates an existing slip; an empty one takes the next number from the
		/// account.
		/// </summary>
		public BoletoBancario ProcessaBoleto(CashEntidades contexto, cash_conta_receber contaReceber, string nossoNumero = "")
        {
            // Same checks as GerarBoleto, repeated because an instance can be used directly; here
            // failures go to ErroOcorrido instead of an alert.
            var cnpjCedente = ContaBanco.nume_cnpj_cedente;
            if (string.IsNullOrEmpty(cnpjCedente))
            {
                ErroOcorrido = new Exception("Falta o CNPJ do Cedente no Cadastro da Conta Bancária.");
                return null; ;
            }

            if ((string.IsNullOrEmpty(ContaBanco.nume_variacao_carteira)) && (!"237_422".Contains(CodigoBancoCompe.ToString())))
            {
                ErroOcorrido = new Exception("Falta a Variação da Carteira no Cadastro da Conta Bancária.");
                return null; ;
            }

            Int32 codigoCedente;
            Int32 digitoPadrao = 0;
            // Convenio "12345-6" gives code 12345 and digit 6. "123" with no hyphen gives 123 and
            // digit 0, later padded to Codigo "00123".
            if (ContaBanco.nume_convenio_cobranca.Contains("-"))
            {
                Int32.TryParse(ContaBanco.nume_convenio_cobranca.Split('-').First(), out codigoCedente);
                digitoPadrao = Int32.Parse(ContaBanco.nume_convenio_cobranca.Split('-').Last());
            }
            else Int32.TryParse(ContaBanco.nume_convenio_cobranca, out codigoCedente);


            Boletos boletos = null;
            boletos = new Boletos();
            boletos.Banco = Boleto2Net.Banco.Instancia(CodigoBancoCompe);
            boletos.Banco.Cedente = new Cedente();
            boletos.Banco.Cedente.CPFCNPJ = cnpjCedente;
            boletos.Banco.Cedente.Nome = TrataString.RemoveAcentos(ContaBanco.nome_razao_social_cedente);
            boletos.Banco.Cedente.Observacoes = "";
            boletos.Banco.Cedente.ContaBancaria = new ContaBancaria();
            // Agency text must have at least 5 characters: "12345" gives agency "1234" and digit
            // "5".
            boletos.Banco.Cedente.ContaBancaria.Agencia = ContaBanco.nume_banco_agencia.Substring(0, 4);
            boletos.Banco.Cedente.ContaBancaria.DigitoAgencia = ContaBanco.nume_banco_agencia.Substring(4, 1);
            boletos.Banco.Cedente.ContaBancaria.OperacaoConta = ContaBanco.nume_banco_operacao ?? "";
            // "98765-4" gives account "98765" and digit "4"; with no hyphen, account and digit are
            // both the full text.
            boletos.Banco.Cedente.ContaBancaria.Conta = ContaBanco.nume_banco_conta_corrente.Split('-').First();
            boletos.Banco.Cedente.ContaBancaria.DigitoConta = ContaBanco.nume_banco_conta_corrente.Split('-').Last();
            boletos.Banco.Cedente.ContaBancaria.CarteiraPadrao = ContaBanco.nume_carteira;
            boletos.Banco.Cedente.ContaBancaria.VariacaoCarteiraPadrao = ContaBanco.nume_variacao_carteira ?? "";
            boletos.Banco.Cedente.ContaBancaria.TipoCarteiraPadrao = TipoCarteira.CarteiraCobrancaSimples;
            boletos.Banco.Cedente.ContaBancaria.TipoFormaCadastramento = TipoFormaCadastramento.ComRegistro; //tipo2:sem registro
            boletos.Banco.Cedente.ContaBancaria.TipoImpressaoBoleto = TipoImpressaoBoleto.Empresa;
            boletos.Banco.Cedente.ContaBancaria.TipoDocumento = TipoDocumento.Tradicional;
            boletos.Banco.Cedente.Codigo = codigoCedente.ToString().PadLeft(5, '0');
            boletos.Banco.Cedente.CodigoDV = digitoPadrao.ToString();
            boletos.Banco.Cedente.CodigoTransmissao = string.Empty;
            boletos.Banco.Cedente.Endereco = new Endereco();
            boletos.Banco.Cedente.Endereco.LogradouroEndereco = TrataString.RemoveAcentos(ContaBanco.ende_logradouro_cedente);
            boletos.Banco.Cedente.Endereco.LogradouroNumero = ContaBanco.ende_numero_cedente;
            boletos.Banco.Cedente.Endereco.LogradouroComplemento = ContaBanco.ende_complemento_cedente;
            boletos.Banco.Cedente.Endereco.Bairro = TrataString.RemoveAcentos(ContaBanco.ende_bairro_cedente);
            // City and state come from the registered company's municipality, not from the bank
            // account.
            boletos.Banco.Cedente.Endereco.Cidade = TrataString.RemoveAcentos(Login.EmpresaRegistrada.sistema_municipio.nome_municipio.ToUpper());
            boletos.Banco.Cedente.Endereco.UF = Login.EmpresaRegistrada.sistema_municipio.esta_municipio;
            boletos.Banco.Cedente.Endereco.CEP = ContaBanco.ende_cep_cedente;
            // Called after every cedente field is set so that the library formats them for this
            // bank.
            boletos.Banco.FormataCedente();
            //pega quem deverá pagar o boleto
            var clienteSacado = contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == contaReceber.codi_relacionamento);
            // A sacado without a municipality cannot get an address, so the slip is refused.
            if (clienteSacado.sistema_municipio == null)
            {
                ErroOcorrido = new Exception("O MUNICÍPIO do Endereço do Sacado não está informado corretamente.");
                return null; ;
            }


            // "Versão 5.2d10" becomes "v5.2": text after the first 'd' is dropped. The result
            // replaces the cut-line footer text in the HTML.
            string nomeSoftware = Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0].Replace("Versão ", "v");
            BoletoGerado = new Boleto(boletos.Banco);
            BoletoGerado.Sacado = new Sacado();

            // Individuals ("F") use the CPF; all others use the CNPJ.
            BoletoGerado.Sacado.CPFCNPJ = clienteSacado.tipo_fisica_juridica == "F" ? clienteSacado.nume_cpf : clienteSacado.nume_cnpj;
            BoletoGerado.Sacado.Nome = clienteSacado.nome_razao_social;

            BoletoGerado.Sacado.Observacoes = string.Empty;

            BoletoGerado.Sacado.Endereco = new Endereco();
            BoletoGerado.Sacado.Endereco.LogradouroEndereco = TrataString.RemoveAcentos(clienteSacado.ende_logradouro);
            BoletoGerado.Sacado.Endereco.LogradouroNumero = TrataString.RemoveAcentos(clienteSacado.ende_nume);
            BoletoGerado.Sacado.Endereco.LogradouroComplemento = TrataString.RemoveAcentos(clienteSacado.ende_complemento);
            BoletoGerado.Sacado.Endereco.Bairro = TrataString.RemoveAcentos(clienteSacado.ende_bairro);
            BoletoGerado.Sacado.Endereco.Cidade = TrataString.RemoveAcentos(clienteSacado.sistema_municipio.nome_municipio.ToUpper());
            BoletoGerado.Sacado.Endereco.UF = clienteSacado.sistema_municipio.esta_municipio;
            BoletoGerado.Sacado.Endereco.CEP = clienteSacado.ende_cep;

            // Document number is "NF " plus the invoice number when one is set, otherwise the
            // receivable's document truncated to 10 characters.
            BoletoGerado.NumeroDocumento = contaReceber.nume_nfe > 0 ? "NF " + contaReceber.nume_nfe.ToString() : TrataString.Trunca(contaReceber.nume_documento, 10);
            // Processing date is the earlier of the due date and today, so overdue receivables
            // keep their original date.
            BoletoGerado.DataProcessamento = contaReceber.data_vencimento < DateTime.Today ? contaReceber.data_vencimento.Value.Date : DateTime.Today.Date;
            BoletoGerado.DataVencimento = contaReceber.data_vencimento.Value.Date;
            BoletoGerado.CodigoOcorrencia = "01";
            BoletoGerado.DescricaoOcorrencia = "Remessa Registrar";
            if (string.IsNullOrEmpty(nossoNumero))
            {
                // New slips take the account's next counter value. Next(0, 9) yields a check digit
                // from 0 through 8.
                BoletoGerado.NossoNumero = ContaBanco.nume_proximo_boleto;
                BoletoGerado.NossoNumeroDV = new Random().Next(0, 9).ToString();
            }
            else
            {
                if (nossoNumero.Contains('-'))
                {
                    // With an existing number such as "12345-6", the part before the hyphen
                    // becomes NossoNumero (the first 5 characters for bank 748) and "6" becomes
                    // the DV. Without a hyphen the DV is left unset.
                    if (CodigoBancoCompe == 748)
                        BoletoGerado.NossoNumero = nossoNumero.Substring(0, 5);
                    else
                        BoletoGerado.NossoNumero = nossoNumero.Split('-').First();
                    BoletoGerado.NossoNumeroDV = nossoNumero.Split('-').Last();
                }
                else
                    BoletoGerado.NossoNumero = nossoNumero;
            }


            // Receivable 42 gives "CR-0000042".
            BoletoGerado.NumeroControleParticipante = "CR-" + contaReceber.codi_conta_receber.ToString().PadLeft(7, '0');
            BoletoGerado.DataEmissao = DateTime.Today.Date;
            // A null open value is billed as 0.
            BoletoGerado.ValorTitulo = contaReceber.valo_aberto ?? 0;
            BoletoGerado.Aceite = "N";
            BoletoGerado.EspecieDocumento = TipoEspecieDocumento.DM;
            BoletoGerado.DataDesconto = DateTime.Today;
            BoletoGerado.ValorDesconto = 0M;
            decimal multaAtraso = 0;
            // Dots are turned into commas before parsing with the current culture; an unparsable
            // parameter leaves the rate at 0.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAXA_DE_MULTA_POR_ATRASO_CONTAS_RECEBER).Replace(".", ","), out multaAtraso);
            decimal taxaDeJurosDiaAtraso = 0;
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TAXA_DE_JUROS_DIARIOS_CONTAS_A_RECEBER).Replace(".", ","), out taxaDeJurosDiaAtraso);
            // The "after due date" prefix appears only when a fine or interest will follow it.
            if (multaAtraso + taxaDeJurosDiaAtraso > 0)
            {
                BoletoGerado.MensagemInstrucoesCaixa = "APÓS O VENCIMENTO ";
            }
            if (multaAtraso > 0)
            {
                BoletoGerado.DataMulta = BoletoGerado.DataVencimento.AddDays(1);
                BoletoGerado.PercentualMulta = multaAtraso;
                // Fine and daily interest are percentages of the face value: 200.00 at 2% gives a
                // fine of 4.00, starting the day after the due date.
                BoletoGerado.ValorMulta = (BoletoGerado.ValorTitulo * BoletoGerado.PercentualMulta) / 100;
                BoletoGerado.MensagemInstrucoesCaixa += "COBRAR MULTA DE " + string.Format("{0:c2}", BoletoGerado.ValorMulta) + ". ";
            }
            if (taxaDeJurosDiaAtraso > 0)
            {
                BoletoGerado.DataJuros = BoletoGerado.DataVencimento.AddDays(1);
                BoletoGerado.PercentualJurosDia = taxaDeJurosDiaAtraso;
                BoletoGerado.ValorJurosDia = (BoletoGerado.ValorTitulo * BoletoGerado.PercentualJurosDia) / 100;
                BoletoGerado.MensagemInstrucoesCaixa += "COBRAR JUROS DE " + string.Format("{0:c2}", BoletoGerado.ValorJurosDia) + " POR DIA DE ATRASO.";
            }



            var mensagemInstrucoesBoleto = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_INSTRUCOES_BOLETO_DE_COBRANCA);
            if (!string.IsNullOrEmpty(mensagemInstrucoesBoleto))
            {
                // Parameter text is split on '|', and each part becomes its own line; the "\r\n"
                // breaks become <br> in the HTML later.
                var mensagens = mensagemInstrucoesBoleto.Split('|');
                foreach (var mensagem in mensagens)
                    BoletoGerado.MensagemInstrucoesCaixa += "\r\n" + TrataString.RemoveAcentos(mensagem);
            }
            BoletoGerado.MensagemInstrucoesCaixa += "\r\n" + TrataString.RemoveAcentos(contaReceber.info_adicional_boleto);

            try
            {
                // Library validation errors are returned as ErroOcorrido before any file is
                // written.
                BoletoGerado.ValidarDados();
            }
            catch (Exception erro)
            {
                ErroOcorrido = erro;
                return null;
            }

            boletos.Add(BoletoGerado);

            var boletoBancario = new BoletoBancario();
            boletoBancario.Boleto = BoletoGerado;
            boletoBancario.MostrarCodigoCarteira = true;
            boletoBancario.MostrarEnderecoCedente = true;
            boletoBancario.MostrarComprovanteEntrega = true;


            var logoEmpresa = Login.PastaArquivoImagemLogotipo;
            string nossoNumero1 = BoletoGerado.NossoNumero;
            if (CodigoBancoCompe == 748)
                nossoNumero1 = BoletoGerado.NossoNumero.Substring(0, 8);
            // Holds the full client name with accents removed and slashes turned into spaces, for
            // use in the file name.
            var primeiros8Digitos = TrataString.RemoveAcentos(clienteSacado.nome_razao_social).Replace("/", " ");

            //Cod-NossoNumero-Vencimento
            var nomeArquivoBoleto = (TrataString.RemoveAcentos(primeiros8Digitos) + " Boleto "
			                                                + ContaBanco.nume_codigo_reduzido + nossoNumero1.Substring(nossoNumero1.Length - (6 + (4 - ContaBanco.nume_codigo_reduzido.Length)), 6 + (4 - ContaBanco.nume_codigo_reduzido.Length)) + (string.IsNullOrEmpty(BoletoGerado.NossoNumeroDV) ? "" : "-" + BoletoGerado.NossoNumeroDV) + " Vencto "
			                                                + contaReceber.data_vencimento.Value.ToShortDateString().Replace("/", "-")).Replace(" ", "_");

			if (Login.BancoAdmValrazo)
			{
				var sistemaClienteTitanium = Login.ContextoTitanium.sistema_licenca_software.Where(p => p.codi_relacionamento == (Int16) clienteSacado.codi_relacionamento).ToList().FirstOrDefault();
				if (sistemaClienteTitanium != null)
					nomeArquivoBoleto = nomeArquivoBoleto + "_" + sistemaClienteTitanium.nome_banco_atual.ToUpper();
			}

            nomeArquivoBoleto += ".pdf";

            // Appending ".pdf" above makes this path end in "tmp.html" in the temp folder.
            var html1 = Path.Combine(Path.GetTempPath(), nomeArquivoBoleto.Replace(".pdf", "tmp.html"));
            boletoBancario.MontaHtmlNoArquivoLocal(html1);
            var sr = new StreamReader(html1);
            var html = sr.ReadToEnd();
            // The text rewrites below remove print hints and the "narrow" class, replace fragments
            // holding the replacement character with the accented words given, and rename some
            // labels.
            html = html.Replace("\"narrow\"", "");
            html = html.Replace("Imprimir em impressora jato de tinta (ink jet) ou laser em qualidade normal. (N�o use modo econ�mico).", "");
            html = html.Replace("Instru��es de Impress�o", "");


            html = html.Replace("fici�rio", "ficiário");
            html = html.Replace("C�d", "Cód");
            html = html.Replace("Ag�ncia", "Agência");
            html = html.Replace("Esp�cie", "Espécie");
            html = html.Replace("Pag�vel", "Pagável");
            html = html.Replace("PAG�VEL", "PAGÁVEL");
            html = html.Replace("�mero", "úmero");
            html = html.Replace("u��es", "uções");
            html = html.Replace("acr�scimos", "acréscimos");
            html = html.Replace("Ap�s", "Após");
            html = html.Replace("ap�s", "após");
            html = html.Replace("AP�S", "APÓS");
            html = html.Replace("Endere�o", "Endereço");
            html = html.Replace("DI�RIOS", "DIÁRIOS");
            html = html.Replace("Autentica��o mec�nica", "Autenticação Mecânica");
            html = html.Replace("n�o", "não");
            html = html.Replace("s�o", "são");
            html = html.Replace("N�o", "Não");
            html = html.Replace("N� do Documento", "Nº do Documento");
            html = html.Replace("At�", "Até");
            html = html.Replace("AT�", "ATÉ");
            html = html.Replace("ATÉ O VENCIMENTO EM QUALQUER BANCO. APÓS O VENCIMENTO SOMENTE NO SAFRA", "PAGÁVEL EM QUALQUER BANCO DO SISTEMA DE COMPENSAÇÃO");
            html = html.Replace("Sacador / Avalista", "Beneficiário Final");
            html = html.Replace("a��o", "ação");

            // Must come after the instruction text is assembled so that each line renders as a
            // break.
            html = html.Replace("\r\n", "<br>");
            html = html.Replace("Utilize folha A4 (210 x 297 mm) ou Carta (216 x 279 mm) - Corte na linha indicada", "");
            // Logo is inserted under "Recibo do Pagador" only when a logo path exists and the
            // parameter is "S".
            if (!string.IsNullOrEmpty(logoEmpresa) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIME_LOGOTIPO_DA_EMPRESA_NO_BOLETO_BANCARIO_SN) == "S")
                html = html.Replace("Recibo do Pagador", "Recibo do Pagador" + "<center><img class=\"img\" align=\"middle\"  height=\"35px\" width=\"120px\"  src= \"" + logoEmpresa + "\"> <center>");
            html = html.Replace("Data processamento", "Processamento");
            // Without a hyphenated convenio, the cedente code labels read " Conta".
            if (!ContaBanco.nume_convenio_cobranca.Contains("-"))
            {
                html = html.Replace("Código do Cedente", " Conta");
                html = html.Replace("Código do Beneficiário", " Conta");
            }
            html = html.Replace("Corte na linha pontilhada", nomeSoftware + " - www.cobranca.example");
            html = html.Replace(" narrow", "");
            // Reader is closed before the delete, since an open stream would block deleting the
            // temp HTML.
            sr.Close();
            File.Delete(html1);

            // NReco turns the rewritten HTML into PDF bytes, saved under the final name in the
            // temp folder.
            var converter = new NReco.PdfGenerator.HtmlToPdfConverter();
            var pdfBytes = converter.GeneratePdf(html);
            using (var fs = new FileStream(Path.Combine(Path.GetTempPath(), nomeArquivoBoleto), FileMode.Create))
            {
                fs.Write(pdfBytes, 0, pdfBytes.Length);
                fs.Close();
            }
            GerenciadorMemoria.LimpaLixo();
            var pastaComunsGrupo = Login.PastaArquivosComunsValrazo;
            var comum = "";

            // Folder key is the company CNPJ, else the digits of its state registration. With
            // neither, the method returns null without setting ErroOcorrido, and the PDF stays in
            // the temp folder.
            if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_cnpj))
                comum = Login.EmpresaRegistrada.nume_cnpj;
            else if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                comum = TrataString.RemoveNaoNumeros(Login.EmpresaRegistrada.nume_inscricao_estadual);
            else
                return null;

            var caminhoGrupoEmpresarial = Path.Combine(pastaComunsGrupo, "Cobranca");
            // A user-level folder parameter replaces the shared base folder.
            var caminhoUsuarioRegistrado = GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Parametros.U_PASTA_DO_USUARIO_PARA_SALVAR_BOLETOS_E_REMESSAS_DE_COBRANCA);
            if (!string.IsNullOrEmpty(caminhoUsuarioRegistrado))
            {
                pastaComunsGrupo = caminhoUsuarioRegistrado;
                caminhoGrupoEmpresarial = Path.Combine(caminhoUsuarioRegistrado, "Cobranca");
            }
            // Final path: base/Cobranca/key/BoletosEmitidos/codigo_reduzido.
            var caminhoCNPJcliente = Path.Combine(caminhoGrupoEmpresarial, comum);
            var caminhoBoletosEmitidos = Path.Combine(caminhoCNPJcliente, "BoletosEmitidos");
            var caminhoPorConta = Path.Combine(caminhoBoletosEmitidos, ContaBanco.nume_codigo_reduzido);
            var ocorreuErroEmCriarArquivo = false;
            try
            {
                // Each level is created only if missing. Any exception at any level sets the flag
                // and ErroOcorrido, so the temp PDF is removed below.
                if (!Directory.Exists(pastaComunsGrupo))//1st
                    Directory.CreateDirectory(pastaComunsGrupo);

                try
                {
                    if (!Directory.Exists(caminhoGrupoEmpresarial))//2sr
                        Directory.CreateDirectory(caminhoGrupoEmpresarial);

                    try
                    {
                        if (!Directory.Exists(caminhoCNPJcliente))//3rd
                            Directory.CreateDirectory(caminhoCNPJcliente);

                        try
                        {
                            if (!Directory.Exists(caminhoBoletosEmitidos))//4th
                                Directory.CreateDirectory(caminhoBoletosEmitidos);

                            try
                            {
                                if (!Directory.Exists(caminhoPorConta))//5th
                                    Directory.CreateDirectory(caminhoPorConta);

                                // Moves the PDF from temp into the per-account folder.
                                GerenciadorArquivos.MoverArquivo(Path.Combine(Path.GetTempPath(), nomeArquivoBoleto), Path.Combine(caminhoPorConta, nomeArquivoBoleto));

								if (Login.BancoAdmValrazo)
								{
									var caminhoCompletoBoleto = Path.Combine(caminhoPorConta, nomeArquivoBoleto);
									// If the moved file is not found and the version text has no
									// '.', a fixed path under "C:" plus the system name is tried
									// instead.
									if (!File.Exists(caminhoCompletoBoleto) && !Login.VersaoSistema.Contains("."))
										caminhoCompletoBoleto = @"C:" + Login.NomeSistema + "\\Cobranca\\" + comum + "\\BoletosEmitidos\\" + ContaBanco.nume_codigo_reduzido + "\\" + nomeArquivoBoleto;
									if (!File.Exists(caminhoCompletoBoleto))
									{
										MensagemAlerta.Exibe("O Boleto " + caminhoCompletoBoleto + " não foi localizado.");
									}

									var fileDestino = "https://cobranca.example/AreaDoCliente/upload.php";

									// Uploads the filed PDF to the client area, the counterpart of
									// ExcluirBoletoAreaDoClienteValrazo.
									GerenciadorHttp.UploadBoleto(caminhoCompletoBoleto, fileDestino, nomeArquivoBoleto);
								}


                                
                            }
                            catch (Exception erro)
                            {
                                ocorreuErroEmCriarArquivo = true;
                                ErroOcorrido = erro;
                            }
                        }
                        catch (Exception erro)
                        {
                            ocorreuErroEmCriarArquivo = true;
                            ErroOcorrido = erro;
                        }
                    }
                    catch (Exception erro)
                    {
                        ocorreuErroEmCriarArquivo = true;
                        ErroOcorrido = erro;
                    }
                }
                catch (Exception erro)
                {
                    ocorreuErroEmCriarArquivo = true;
                    ErroOcorrido = erro;
                }

            }
            catch (Exception erro)
            {
                ErroOcorrido = erro;
                ocorreuErroEmCriarArquivo = true;
            }

            // On a filing error the temp PDF is deleted and null is returned, so GerarBoleto
            // records nothing.
            if (ocorreuErroEmCriarArquivo)
            {
                GerenciadorArquivos.DeletarArquivo(Path.Combine(Path.GetTempPath(), nomeArquivoBoleto));
                return null;
            }
            return boletoBancario;
        }
    }
}
