/*
 * Drives receipt printers configured per access point. It resolves the model and port for a
 * printer role from Login.PontoDeAcesso, opens the connection through MP2064/MP2032 or Elgin
 * depending on the model string, and then prints receipt headers and footers or fires the cash
 * drawer command. AcionaImpressora must run first, and the model string it returns is what the
 * printing methods take as modeloImpressora; an empty string means no connection and makes each
 * print method do nothing. Every brand branch also splits on Login.Versao64Bits, calling MP2064
 * when it is set and MP2032 otherwise, so paired branches must be changed together.
 * NomeImpressoraTextoInstalada is separate and resolves a Windows-installed printer name instead.
 */
using Titanium.Controles;
using Titanium.Utilitarios.Impressoras;
using System.Linq;
using System.Drawing.Printing;
using System;

namespace Titanium.Utilitarios
{
    public static class GerenciadorImpressoras
    {
        /// <summary>
        /// Tries the ticket printer first and falls back to the NFC-e printer. On the first pass
        /// the ticket model is tested. If it holds neither "BEMATECH" nor "ELGIN", including the
        /// empty string returned on a failed connection, the model is replaced with the NFC-e one
        /// and a second and last pass runs. If neither model matches, the method ends without
        /// sending any command.
        /// </summary>
        public static void AcionaGaveta()
        {
            // AcionaImpressora also opens the port or connection for these models, and the
            // ComandoTX, FechaPorta and Elgin calls below rely on that.
            string modeloImpressora = AcionaImpressora("Ticket");

            for (int i = 0; i < 2; i++)
            {
                #region ESC v n

                //1Bh 76h 8Ch

                if (modeloImpressora.Contains("BEMATECH"))
                {                    
                    char esc = Convert.ToChar(0x1B); //Contém o valor ESC em caractere
                    char v = Convert.ToChar(0x76); //Contém o valor da letra v minúscula em caractere
                    char ASC_t2 = Convert.ToChar(0x8C); //Contenha o valor do caractere n
                    // The three characters are concatenated into a single raw command string, and
                    // its Length is passed so the whole sequence goes out in one ComandoTX call.
                    string stringAuxiliar2 = esc + $"{v}" + ASC_t2;

                    if (Login.Versao64Bits)
                    {
                        MP2064.ComandoTX(stringAuxiliar2, stringAuxiliar2.Length);
                        // The port is closed right after the command and the method returns, so
                        // success on the ticket printer ends the loop without touching the NFC-e
                        // printer.
                        MP2064.FechaPorta();
                        return;
                    }
                    else
                    {
                        MP2032.ComandoTX(stringAuxiliar2, stringAuxiliar2.Length);
                        MP2032.FechaPorta();
                        return;
                    }
                }

                #endregion

                //caso seja da marca elgin
                if (modeloImpressora.Contains("ELGIN"))
                {
                    // Opening the drawer is delegated to Elgin and the method returns at once; no
                    // close call is made on this path.
                    Elgin.AbreGavetaElgin();
                    return;
                }
                else
                    modeloImpressora = AcionaImpressora("NFCE");
            }
        }

        /// <summary>
        /// Aciona a Impressora do tipo informado e retorna o modelo configurado, ou vazio caso a conexão não seja estabelecida.
        /// </summary>
        /// <param name="tipoImpressora">Tipo da Impressora a ser configurada. ex: Cozinha, Bebida...</param>
        public static string AcionaImpressora(string tipoImpressora)
        {
            string mode_impressora = "";
            string port_impressora = "";

            //configurando qual impressora está sendo utilizada para a aliquota desejada acima.
            switch (tipoImpressora.ToUpper())
            {
                case "TICKET":
                    // Raw configuration values are passed through the two converters and ToString,
                    // and the rest of the method compares these converted texts, such as "REDE" or
                    // "INSTALADA NO WINDOWS".
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
                    if (string.IsNullOrEmpty(mode_impressora))
                        return "";
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
                    // A ticket printer on "REDE" or installed in Windows is returned straight
                    // away, before any driver is loaded or any port is opened.
                    if (port_impressora == "REDE" || mode_impressora == "INSTALADA NO WINDOWS")
                        return mode_impressora;

                    break;
                case "COZINHA":
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_cozinha, null, null, null).ToString();
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_cozinha, null, null, null).ToString();
                    break;
                case "BEBIDA":
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_bebida, null, null, null).ToString();
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_bebida, null, null, null).ToString();
                    break;
                case "CAIXADIARIO":
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_caixa_diario, null, null, null).ToString();
                    // For CAIXADIARIO, NFCE and TEF an empty model returns "" early. COZINHA,
                    // BEBIDA and MAPADEBOMBA reach the same "" at the end, because an empty model
                    // matches no brand and its value is returned unchanged.
                    if (string.IsNullOrEmpty(mode_impressora))
                        return "";
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_caixa_diario, null, null, null).ToString();
                    break;
                case "NFCE":
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_nfce, null, null, null).ToString();
                    if (string.IsNullOrEmpty(mode_impressora))
                        return "";
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_nfce, null, null, null).ToString();
                    break;
                case "TEF":
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_tef, null, null, null).ToString();
                    if (string.IsNullOrEmpty(mode_impressora))
                        return "";
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_tef, null, null, null).ToString();
                    break;
                case "MAPADEBOMBA":
                    // MAPADEBOMBA reads the ticket printer's model and port rather than settings
                    // of its own.
                    mode_impressora = (new ConversorModeloImpressora()).Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
                    port_impressora = (new ConversorPortaImpressora()).Convert(Login.PontoDeAcesso.port_impressora_ticket, null, null, null).ToString();
                    break;
            }

            // Starts at 1 so that a model needing no configuration, or one belonging to neither
            // brand, passes the final check below. Only a driver return below 1 turns into a
            // failure.
            int retornoIndiceImpressora = 1;

            if (mode_impressora.Contains("BEMATECH") && port_impressora != "REDE")
            {
                // The 64-bit driver is loaded before any MP2064 call is made.
                if (Login.Versao64Bits)
                    MP2064DllLoader.LoadDll();
                try
                {
                    // Each listed model passes its own index to ConfiguraModeloImpressora. A model
                    // matching none of the names skips configuration, keeps the value 1 and still
                    // reaches IniciaPorta below.
                    if (mode_impressora == "MP 20 CI")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (mode_impressora == "MP 20 TH")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (mode_impressora == "MP 2000 CI")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (mode_impressora == "MP 2000 TH")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (mode_impressora == "BEMATECH MP-2100")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (mode_impressora == "BEMATECH MP-2500")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                    }
                    else if (mode_impressora == "MP 4000")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                    }
                    else if (mode_impressora == "BEMATECH MP-4200")
                    {
                        retornoIndiceImpressora = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                    }

                    // A configuration result of 0 shows a red alert with the returned value and
                    // gives up with "", so IniciaPorta is never attempted.
                    if (retornoIndiceImpressora == 0)
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Conexão NÃO estabelecida com a impressora {mode_impressora} na {port_impressora}. Retorno:{retornoIndiceImpressora}", CorFundo.VERMELHO);
                        return "";
                    }
                }
                catch (Exception e)
                {
                    // Any exception from the configuration calls is reported through
                    // ExcecaoValrazo and treated like a failed connection.
                    ExcecaoValrazo.mostrarMensagem("Erro ao carregar driver da Bematech ", null, e, false);
                    return "";
                }

            }

            // For BEMATECH models this also runs on "REDE" ports, since only the configuration
            // step above is skipped for them. The IniciaPorta return value replaces the earlier
            // one and decides the final check.
            if (mode_impressora.Contains("BEMATECH"))
                retornoIndiceImpressora = Login.Versao64Bits ? MP2064.IniciaPorta(port_impressora) : MP2032.IniciaPorta(port_impressora);
            else if (mode_impressora.Contains("ELGIN"))
            {
                // The model text for Elgin is picked by substring and defaults to "i9". The tests
                // run in order, so the first matching text wins.
                string modeloImp = "i9";
                if (mode_impressora.Contains("MP-4200 ADV"))
                    modeloImp = "MP-4200";
                else if (mode_impressora.Contains("MP-4200 HS"))
                    modeloImp = "MP-4200 HS";
                else if (mode_impressora.Contains("TM-T20X"))
                    modeloImp = "TM-T20X";

                // The connection type defaults to 1 and is changed by substrings of the port text:
                // for example, "COM3" gives 2 and a port containing "TCP" gives 3. A port matching
                // none of them keeps 1.
                int tipoConexao = 1;
                int parametroConexao = 0;

                if (port_impressora.Contains("COM"))
                    tipoConexao = 2;
                else if (port_impressora.Contains("TCP")) 
                    tipoConexao = 3;
                else if (port_impressora.Contains("BLUE"))
                    tipoConexao = 4;
                else if (port_impressora.Contains("ANDROID"))
                     tipoConexao = 5;

                // The port text itself is passed along with the connection type and a parameter of
                // 0.
                retornoIndiceImpressora = Elgin.AbreConexaoImpressora(tipoConexao, modeloImp, port_impressora, parametroConexao);

                // Both 0 and -6 are normalised to 1, so the shared check below treats them as
                // success; any other negative value fails it.
                if (retornoIndiceImpressora == 0 || retornoIndiceImpressora == -6)  //0=ok, -6= nao tem nenhuma impressora USB.
                {
                    retornoIndiceImpressora = 1;
                }
            }

            // One final check covers both brands. A result below 1 shows a red alert naming the
            // model and port and clears the model, so callers receive "".
            if (retornoIndiceImpressora < 1)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Conexão NÃO estabelecida com a impressora {mode_impressora} na porta {port_impressora}. Retorno:{retornoIndiceImpressora}", CorFundo.VERMELHO);
                mode_impressora = "";
            }

            return mode_impressora;
        }


        /// <summary>
        /// Resolves the Windows printer name for ticket text from path_impressora_ticket. The value
        /// is accepted only when it matches, after trimming both sides, one of
        /// PrinterSettings.InstalledPrinters. Otherwise the user is asked to choose: Yes followed
        /// by OK in the print dialog returns the chosen name. Cancel or No returns the configured
        /// value unchanged, which may be empty or missing from the list, and No also shows a gray
        /// alert.
        /// </summary>
        public static string NomeImpressoraTextoInstalada()
        {
            //verificando se a impressora esta configurada no Ponto de acesso, caso contrário perguntar.
            var impressoraInstalada = Login.PontoDeAcesso.path_impressora_ticket;

            if (string.IsNullOrEmpty(impressoraInstalada) || !(PrinterSettings.InstalledPrinters.Cast<object>().Any(p => p.ToString().Trim() == impressoraInstalada.Trim())))
            {
                var res = System.Windows.Forms.MessageBox.Show("Nenhuma Impressora está Configurada para esse Ponto de Acesso." +
                                "Deseja Escolher uma?", "Impressora não Configurada", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question);
                if (res == System.Windows.Forms.DialogResult.Yes)
                {
                    // A fresh PrinterSettings is given to the dialog so that its PrinterName can
                    // be read after OK.
                    System.Windows.Forms.PrintDialog dialogImpressora = new System.Windows.Forms.PrintDialog()
                    {
                        PrinterSettings = new PrinterSettings()
                    };
                    if (System.Windows.Forms.DialogResult.OK == dialogImpressora.ShowDialog())
                        impressoraInstalada = dialogImpressora.PrinterSettings.PrinterName;
                }
                else
                {
                    MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Contate o Suporte da Fornecedora Exemplo (00)0000-0000.", CorFundo.CINZA);
                }
            }

            return impressoraInstalada;
        }


        /// <summary>
        /// Prints the company header for the model string returned by AcionaImpressora; a model
        /// containing neither "ELGIN" nor "BEMATECH" prints nothing. The BEMATECH branches first
        /// send the two raw command strings built below and then the text lines. Those two branches
        /// differ only in calling MP2064 or MP2032.
        /// </summary>
        public static void ImprimeCabecalhoTicket(string modeloImpressora)
        {
            #region SUB

            int ASC_s = 0x1B; // 27
            int ASC_sublinha = 0x33; // 51
            int tamEntreLinhas = 0x12; // 18
            char s = Convert.ToChar(ASC_s); // esc
            char sublinhado = Convert.ToChar(ASC_sublinha);
            char scaracter = Convert.ToChar(tamEntreLinhas);
            // The three characters are joined into one raw command. The BEMATECH branches send it
            // with ComandoTX after the GS sequence, and the ELGIN branch does not use it.
            string stringAuxiliar3 = string.Concat(s, sublinhado, scaracter);


            #endregion

            #region GS

            int ASC_g = 0x1D; // 29
            int ASC_FF = 0xF9; // 249
            int ASC_n = 0x35; // 53
            char g = Convert.ToChar(ASC_g);
            char FF = Convert.ToChar(ASC_FF);
            char n2 = Convert.ToChar(ASC_n);
            // The literal "0" is appended as a fourth character of this command.
            string stringAuxiliar2 = string.Concat(g, FF, n2, "0");
            #endregion


            string enderecoEmpresa = Login.EmpresaRegistrada.ende_logradouro;

            // Street, number and neighbourhood are joined with ", ". With a neighbourhood the city
            // goes on the next line; without one the city follows on the same line after " - ",
            // e.g. "Rua A", "10" and an empty neighbourhood give "Rua A, 10 - CIDADE/UF".
            enderecoEmpresa += Login.EmpresaRegistrada.ende_numero != "" ? ", " + Login.EmpresaRegistrada.ende_numero : "";
            enderecoEmpresa += Login.EmpresaRegistrada.ende_bairro != "" ? ", " + Login.EmpresaRegistrada.ende_bairro + "\n" : " - ";
            enderecoEmpresa += $"{Login.EmpresaRegistrada.sistema_municipio.nome_municipio.ToUpper()}/{Login.EmpresaRegistrada.sistema_municipio.esta_municipio}";

            // The CEP is split by position into 2, 3 and 3 characters, so "12345678" prints as
            // "12.345-678"; a blank CEP adds nothing.
            enderecoEmpresa += !string.IsNullOrWhiteSpace(Login.EmpresaRegistrada.ende_cep) ?
                $" - CEP {Login.EmpresaRegistrada.ende_cep.Substring(0, 2) + "." + Login.EmpresaRegistrada.ende_cep.Substring(2, 3) + "-" + Login.EmpresaRegistrada.ende_cep.Substring(5, 3)}" : "";

            string cnpjInscricao = "";
            // CNPJ and state registration are printed only when this company parameter is "S", and
            // the registration is appended only when it is filled in.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_CNPJ_E_INSCRICAO_ESTADUAL_NO_CABECALHO_DOS_RELATORIOS_SN) == "S")
            {
                cnpjInscricao = "CNPJ:" + TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false);
                if (!string.IsNullOrEmpty(Login.EmpresaRegistrada.nume_inscricao_estadual))
                    cnpjInscricao += $"   Insc.Est.:{Login.EmpresaRegistrada.nume_inscricao_estadual}";
            }

            if (modeloImpressora.Contains("ELGIN"))
            {
                // Only the ELGIN branch formats the phone with FormataTelefone; the BEMATECH
                // branches print fone_primario as stored.
                var txtLinha1 = Login.EmpresaRegistrada.nome_fantasia + " - Fone: " + TrataString.FormataTelefone(Login.EmpresaRegistrada.fone_primario);
                Elgin.ImpressaoSemAcentos($"{txtLinha1}\n", 1, 8, 1);
                Elgin.ImpressaoSemAcentos($"{enderecoEmpresa}\n", 1, 0, 0);
                if (!string.IsNullOrEmpty(cnpjInscricao))
                    Elgin.ImpressaoSemAcentos($"{cnpjInscricao}\n", 0, 0, 0);

                Elgin.ImpressaoSemAcentos("================================================================\n", 1, 1, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                // The GS command goes out before the ESC command, and both go out before any text.
                MP2064.ComandoTX(stringAuxiliar2, stringAuxiliar2.Length);
                MP2064.ComandoTX(stringAuxiliar3, stringAuxiliar3.Length);


                MP2064.FormataTX($"{Login.EmpresaRegistrada.nome_fantasia} - Telefone: {Login.EmpresaRegistrada.fone_primario}\n", 1, 0, 0, 0, 0);

                MP2064.FormataTX($"{enderecoEmpresa}\n", 1, 0, 0, 0, 0);

                if (!string.IsNullOrEmpty(cnpjInscricao))
                    MP2064.FormataTX($"{cnpjInscricao}\n", 1, 0, 0, 0, 0);

                MP2064.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                MP2032.ComandoTX(stringAuxiliar2, stringAuxiliar2.Length);
                MP2032.ComandoTX(stringAuxiliar3, stringAuxiliar3.Length);

                MP2032.FormataTX($"{Login.EmpresaRegistrada.nome_fantasia} - Telefone: {Login.EmpresaRegistrada.fone_primario}\n", 1, 0, 0, 0, 0);

                MP2032.FormataTX($"{enderecoEmpresa}\n", 1, 0, 0, 0, 0);

                if (!string.IsNullOrEmpty(cnpjInscricao))
                    MP2032.FormataTX($"{cnpjInscricao}\n", 1, 0, 0, 0, 0);

                MP2032.FormataTX("================================================================\n", 1, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Prints the NFC-e header: the company names, then CNPJ with state registration, then the
        /// address with phone, optionally preceded by an underlined title. Routing by model matches
        /// ImprimeCabecalhoTicket, except that only the ESC command is built, and it is sent after
        /// the title.
        /// </summary>
        public static void ImprimeCabecalhoNFCe(string modeloImpressora, bool imprimeTituloNFCe = true)
        {

            #region SUB

            int s = 0x1B; // 27
            int sublinhado = 0x33; // 51
            int scaracter = 0x12; // 18
            char ASC_s = Convert.ToChar(s); // esc
            char ASC_sublinhado = Convert.ToChar(sublinhado);
            char ASC_scaracter = Convert.ToChar(scaracter);
            string stringAuxiliar3 = string.Concat(ASC_s, ASC_sublinhado, ASC_scaracter);
            #endregion


            // The fantasy name is appended after " / " only when the legal name does not already
            // contain it. For example, "ABC LTDA" with "ABC" prints "ABC LTDA", while with "XYZ"
            // it prints "ABC LTDA / XYZ".
            string nomeFantasia = Login.EmpresaRegistrada.nome_razao_social + (!Login.EmpresaRegistrada.nome_razao_social.Contains(Login.EmpresaRegistrada.nome_fantasia) ? " / " + Login.EmpresaRegistrada.nome_fantasia : "");

            var enderecoEmpresa = Login.EmpresaRegistrada.ende_logradouro;
            
            enderecoEmpresa += Login.EmpresaRegistrada.ende_numero != "" ? ", " + Login.EmpresaRegistrada.ende_numero : "";
            enderecoEmpresa += Login.EmpresaRegistrada.ende_bairro != "" ? ", " + Login.EmpresaRegistrada.ende_bairro : "";

            // Unlike the ticket header, the city always starts a new line. The CEP goes through
            // TrataString.FormataCep, and the phone is always appended.
            enderecoEmpresa += "\n" + Login.EmpresaRegistrada.sistema_municipio.nome_municipio.ToUpper() +
               "/" + Login.EmpresaRegistrada.sistema_municipio.esta_municipio;

            enderecoEmpresa += !string.IsNullOrWhiteSpace(Login.EmpresaRegistrada.ende_cep) ?
                $" CEP {TrataString.FormataCep(Login.EmpresaRegistrada.ende_cep)}" : "";

            enderecoEmpresa += " - Telefone:" + TrataString.FormataTelefone(Login.EmpresaRegistrada.fone_primario);

            if (modeloImpressora.Contains("ELGIN"))
            {
                if (imprimeTituloNFCe)
                    Elgin.ImpressaoTexto($"{"NFC-e".PadLeft(13, '_').PadRight(23, '_')}\n\n", 1, 8, 17);
                Elgin.ImpressaoSemAcentos($"{nomeFantasia}\n", 1, 8, 1);

                Elgin.ImpressaoSemAcentos($"CNPJ: {TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false)} - Inscrição Estadual: {TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false)}\n",
                    1, 1, 0);

                Elgin.ImpressaoSemAcentos($"{enderecoEmpresa}\n"
                    , 1, 1, 0);

                Elgin.ImpressaoSemAcentos("----------------------------------------------------------------\n", 1, 1, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                if (imprimeTituloNFCe)
                    MP2064.FormataTX("_________NFC-e_________\n", 3, 0, 1, 1, 1);

                MP2064.ComandoTX(stringAuxiliar3, stringAuxiliar3.Length);

                // Names shorter than 40 characters pass 3 as the argument after the text, and
                // longer ones pass 1. The name has no trailing newline, so the next FormataTX text
                // begins with "\n".
                if (nomeFantasia.Length < 40)
                    MP2064.FormataTX(nomeFantasia, 3, 1, 0, 0, 1);
                else
                    MP2064.FormataTX(nomeFantasia, 1, 1, 0, 0, 1);


                MP2064.FormataTX($"\nCNPJ: {TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false)} - Inscrição Estadual: {TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false)}\n",
                     1, 0, 0, 0, 0);

                MP2064.FormataTX($"{enderecoEmpresa}\n"
                    , 1, 0, 0, 0, 0);

                MP2064.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                if (imprimeTituloNFCe)
                    MP2032.FormataTX("_________NFC-e_________\n", 3, 0, 1, 1, 1);

                MP2032.ComandoTX(stringAuxiliar3, stringAuxiliar3.Length);

                if (nomeFantasia.Length < 40)
                    MP2032.FormataTX(nomeFantasia, 3, 1, 0, 0, 1);
                else
                    MP2032.FormataTX(nomeFantasia, 1, 1, 0, 0, 1);


                MP2032.FormataTX($"\nCNPJ: {TrataString.FormataCnpj(Login.EmpresaRegistrada.nume_cnpj, false)} - Inscrição Estadual: {TrataString.FormataIeMt(Login.EmpresaRegistrada.nume_inscricao_estadual, false)}\n",
                     1, 0, 0, 0, 0);

                MP2032.FormataTX($"{enderecoEmpresa}\n"
                    , 1, 0, 0, 0, 0);

                MP2032.FormataTX("----------------------------------------------------------------\n", 1, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Prints the closing footer with the system name, shortening it in two steps. The first
        /// variant is replaced by a compact one when it is longer than 65 characters or when the
        /// model contains "SWEDA". The result is replaced again by the shortest variant when it is
        /// still longer than 65 or when Login.NomeSistema contains "MultiTaxi".
        /// </summary>
        public static void ImprimeRodapeValrazo(string modeloImpressora)
        {
            #region RODAPE

            string rodape = $"{Login.NomeSistema} Titanium   -  (00)0000-0000  - www.fornecedora.example";

            if (rodape.Length > 65 || modeloImpressora.Contains("SWEDA"))
                rodape = $"{Login.NomeSistema} Titanium (00)0000-0000 www.fornecedora.example";

            if (rodape.Length > 65 || Login.NomeSistema.Contains("MultiTaxi"))
                rodape = $"{Login.NomeSistema} Titanium  www.fornecedora.example";


            int tamanhoRodape = (int)Math.Round((double)((65 - rodape.Length) / 2), 0);
            rodape.PadLeft(tamanhoRodape, ' ');

            #endregion

            // ELGIN prints the trimmed footer followed by blank lines and a paper advance of 2.
            // The BEMATECH branches print it untrimmed, with no advance.
            if (modeloImpressora.Contains("ELGIN"))
            {
                Elgin.ImpressaoSemAcentos($"================================================================\n", 1, 1, 0);
                Elgin.ImpressaoSemAcentos($"{rodape.Trim()}\n\n\n", 1, 1, 0);
                Elgin.AvancaPapel(2);
            }
            else if (modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits)
            {
                MP2064.FormataTX("================================================================\n",
                    1, 0, 0, 0, 0);
                MP2064.FormataTX($"{rodape}\n"
                    , 1, 0, 0, 0, 0);
            }
            else if (modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits)
            {
                MP2032.FormataTX("================================================================\n",
                    1, 0, 0, 0, 0);
                MP2032.FormataTX($"{rodape}\n"
                    , 1, 0, 0, 0, 0);
            }
        }
    }
}
