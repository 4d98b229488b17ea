/*
 * Prints raffle tickets on a thermal printer, one ticket per entry of the list given to the
 * constructor. ImprimeCupomSorteio reloads the access point settings, turns its ticket printer
 * model and port codes into names, then configures and opens the port through the 32- or 64-bit
 * printer library chosen by Login.Versao64Bits. For each entry it prints a logo, the company
 * header from ImprimeCabecalhoCupomSorteio, the promotion title, ticket number, names, a signature
 * line, the emission date and a footer, then cuts the paper. Every failed check shows an alert and
 * returns before anything is printed, and the port is closed once after the loop.
 */
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Titanium.Utilitarios.Impressoras;

namespace Ralritor.Movimento.CupomSorteio.Relatorios
{
    public class GeradorCupomSorteio
    {
        public string ResultadoGeracaoDanfce { get; set; }
        /// <summary>
        /// Entries printed by ImprimeCupomSorteio, one ticket each, in list order; it holds the
        /// reference received by the constructor.
        /// </summary>
        private List<ralritor_cupom_sorteio> ListaCupomSorteioAtual;
        RalritorEntidades Contexto;

        /// <summary>
        /// Stores both arguments for later calls; nothing is printed or validated here.
        /// </summary>
        public GeradorCupomSorteio(List<ralritor_cupom_sorteio> listaCupomSorteioAtual, RalritorEntidades contexto)
        {
            //Monta a variável para uso genérico de todos os métodos    
            ListaCupomSorteioAtual = listaCupomSorteioAtual;
            Contexto = contexto;
        }

        /// <summary>
        /// Imprime o cupom de sorteio em branco
        /// </summary>
        /// <param name="modeloCupomSorteio"> 1 - Bobina</param>
        public void ImprimeCupomSorteio(int modeloCupomSorteio)
        {
            // Only model 1 (roll paper) is handled; any other value returns without printing or
            // showing a message.
            if (modeloCupomSorteio == 1)
            {

                //DESTINO PARA O TICKET em questão
                Titanium.sistema_ponto_de_acesso objPdv = new TitaniumEntidades(Login.ConexaoStringTitanium).sistema_ponto_de_acesso.FirstOrDefault(p => p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso);
                // When no row matches, the Login.PontoDeAcesso already in memory is kept and used
                // as is.
                if (objPdv != null)
                    Login.PontoDeAcesso = objPdv;

                int retorno = 0;
                string olhastring1 = "USB";
                // The converter turns the stored printer model code into a model name; every later
                // branch compares or searches this name.
                string Olhastring = (new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null)).ToString();

                // An empty name means no ticket printer is set for this access point, so printing
                // stops with an alert.
                if (Olhastring == "")
                {
                    MensagemAlerta.Exibe("Opa! Para imprimir Ticket Modelo 1 (bobina) é necessário \nconfigurar este Ponto de Acesso com Impressora de Ticket Térmica.");
                    return;
                }
                else
                {
                    // Port code 0 gives an empty name, 1 gives "USB" and 2 gives "LPT1"; any other
                    // code keeps the initial "USB".
                    if (Login.PontoDeAcesso.port_impressora_ticket == 0)
                        olhastring1 = "";
                    else if (Login.PontoDeAcesso.port_impressora_ticket == 1)
                        olhastring1 = "USB";
                    else if (Login.PontoDeAcesso.port_impressora_ticket == 2)
                        olhastring1 = "LPT1";

                    // With a model set but port code 0, the port name is empty and printing stops
                    // before the printer library is touched.
                    if (string.IsNullOrEmpty(olhastring1) && !string.IsNullOrEmpty(Olhastring))
                    {
                        MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Falta informar a PORTA da Impressora de Ticket deste Ponto de Acesso/Pdv.");
                        return;
                    }
                }

                if (Olhastring.Contains("BEMATECH") && olhastring1 != "REDE")
                {
                    // On 64-bit builds the native library is loaded before any MP2064 call below.
                    if (Login.Versao64Bits)
                    {
                        MP2064DllLoader.LoadDll();
                    }

                    // The model name selects the argument passed to ConfiguraModeloImpressora. A
                    // name containing "BEMATECH" that matches none of these cases leaves retorno
                    // at 0, so the check below stops printing.
                    if (Olhastring == "MP 20 CI")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (Olhastring == "MP 20 TH")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (Olhastring == "MP 2000 CI")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (Olhastring == "MP 2000 TH")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (Olhastring == "BEMATECH MP-2100")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(0) : MP2032.ConfiguraModeloImpressora(0);
                    }
                    else if (Olhastring == "BEMATECH MP-2500")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(8) : MP2032.ConfiguraModeloImpressora(8);
                    }
                    else if (Olhastring == "MP 4000")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(5) : MP2032.ConfiguraModeloImpressora(5);
                    }
                    else if (Olhastring == "BEMATECH MP-4200")
                    {
                        retorno = Login.Versao64Bits ? MP2064.ConfiguraModeloImpressora(7) : MP2032.ConfiguraModeloImpressora(7);
                    }

                    // A configuration result of 0 counts as failure: the alert shows model, port
                    // and result, then the method returns.
                    if (retorno == 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conexão NÃO estabelecida com a impressora " + Olhastring + " na " + olhastring1 + ". Retorno:" + retorno.ToString());
                        return;
                    }
                }

                //Inicializa uma impressora de cupom
                if (Olhastring.Contains("BEMATECH"))
                    retorno = Login.Versao64Bits ? MP2064.IniciaPorta(olhastring1) : MP2032.IniciaPorta(olhastring1);
                // Opening the port must return 1 or more. For a model name without "BEMATECH" no
                // port is opened, retorno is still 0, and the method stops here.
                if (retorno < 1)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conexão NÃO estabelecida com a impressora " + Olhastring + " na porta " + olhastring1 + ". Retorno:" + retorno.ToString());
                    return;
                }



                string resultado;
                // Image path from the company parameters, printed at the top of every ticket by
                // ImprimeBmpEspecial.
                resultado = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.CaminhoLogotipoValrazo); //resultado recebe o caminho da imagem do novo logotipo do valrazo


                // RELATÓRIO QUE IMPRIME O SEPARADOR RESUMIDO POR CUPOM
                if (Olhastring.Contains("BEMATECH") && Login.Versao64Bits)
                {
                    // Each pass prints one complete ticket and ends with a full cut. An empty list
                    // prints nothing, and the port is still closed.
                    foreach (ralritor_cupom_sorteio ralritor_cupom_sorteio in ListaCupomSorteioAtual)
                    {

                        MP2064.ImprimeBmpEspecial(resultado, -1, 100, 0);

                        // Header printing must come after the logo and before the separators so
                        // the ticket parts stay in this order.
                        ImprimeCabecalhoCupomSorteio(Olhastring);

                        MP2064.FormataTX("================================================================" + "\n", 1, 0, 0, 0, 0); //separador

                        MP2064.FormataTX("" + "\n", 1, 0, 0, 0, 0);

                        //BEMATECH: Para 42 colunas com fonte A, o máximo que pode ser usado é 14, para 56 colunas é 23 e para 64 colunas é 28.
                        string cadastro = ralritor_cupom_sorteio.ralritor_promocao_sorteio.titu_promocao;
                        string tratadoNome = cadastro;
                        // Titles of 31 characters or fewer are padded to ((31 - length) + 31) / 2
                        // characters. Example: length 11 gives (20 + 31) / 2 = 25, so 14 spaces
                        // come before the title. Longer titles print unchanged.
                        if (cadastro.Length <= 31)
                        {
                            int metalousaNome = ((31 - cadastro.Length) + 31) / 2;
                            tratadoNome = cadastro.PadLeft(metalousaNome);
                        }

                        MP2064.FormataTX(tratadoNome + "\n", 1, 0, 0, 1, 1);
                        MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0); //separador
                        var cadastrocodigo = ("#" + ralritor_cupom_sorteio.nume_cupom_sorteio.ToString()) + "#";

                        int numeroCaracteresCodigo = 31;
                        // The number is wrapped in '#' and padded to (31 - length) / 2 characters.
                        // Example: "#123#" has length 5, so (31 - 5) / 2 = 13 and 8 spaces are
                        // added. When that width is not above the length, PadLeft leaves the text
                        // as is.
                        var tratadoCodigo = cadastrocodigo.PadLeft((numeroCaracteresCodigo - cadastrocodigo.Length) / 2, ' ');

                        MP2064.FormataTX("         Nº de Sorteio: \n", 1, 0, 0, 1, 0);
                        MP2064.FormataTX(tratadoCodigo + "\n", 3, 0, 0, 1, 1);

                        MP2064.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0); //separador

                        //primeiro->NOME e segundo->VALOR
                        MP2064.FormataTX("Nome do Participante: ", 2, 0, 0, 0, 1);
                        MP2064.FormataTX(ralritor_cupom_sorteio.nome_participante + "\n\n", 2, 0, 0, 0, 0);

                        MP2064.FormataTX("Nome do Aluno: ", 2, 0, 0, 0, 1);
                        MP2064.FormataTX(ralritor_cupom_sorteio.nome_dependente, 2, 0, 0, 0, 0);

                        //Fonte BEMATECH
                        //1 -> COMPRIMIDA - 42 COLUNAS POR LINHA
                        //2 -> NORMAL - 31 COLUNAS POR LINHA
                        //3 -> NORMAL NEGRITO - 31 COLUNAS...COM COLUNA FINAL VAZIA
                        //4 -> COMPRIMIDA NEGRITO

                        MP2064.FormataTX("\n\n\n\n", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("Assinatura: ", 1, 0, 0, 0, 0);
                        MP2064.FormataTX("_______________________________________\n\n\n", 2, 0, 0, 0, 1);

                        // "{0:d}" prints data_cupom in the current culture's short date pattern,
                        // followed by hora_cupom as its ToString text.
                        MP2064.FormataTX("Emissão:" + String.Format("{0:d}", ralritor_cupom_sorteio.data_cupom) + " às " + ralritor_cupom_sorteio.hora_cupom, 1, 0, 0, 0, 0);
                        MP2064.FormataTX("\n", 1, 0, 0, 0, 0);

                        // The footer is chosen from the model name and printed before the cut, so
                        // it stays on the same ticket.
                        GerenciadorImpressoras.ImprimeRodapeValrazo(Olhastring);

                        MP2064.AcionaGuilhotina(0); //corta total - 0 / corta parcial - 1

                    }

                    // Closed once after every ticket has been printed and cut, not per ticket.
                    MP2064.FechaPorta();
                }
                else if (Olhastring.Contains("BEMATECH") && !Login.Versao64Bits)
                {
                    // 32-bit branch: the same ticket layout and sequence as the 64-bit loop, sent
                    // through MP2032.
                    foreach (ralritor_cupom_sorteio ralritor_cupom_sorteio in ListaCupomSorteioAtual)
                    {
                        MP2032.ImprimeBmpEspecial(resultado, -1, 100, 0);

                        ImprimeCabecalhoCupomSorteio(Olhastring);

                        MP2032.FormataTX("================================================================" + "\n", 1, 0, 0, 0, 0); //separador

                        MP2032.FormataTX("" + "\n", 1, 0, 0, 0, 0);

                        //BEMATECH: Para 42 colunas com fonte A, o máximo que pode ser usado é 14, para 56 colunas é 23 e para 64 colunas é 28.
                        string cadastro = ralritor_cupom_sorteio.ralritor_promocao_sorteio.titu_promocao;
                        string tratadoNome = cadastro;
                        if (cadastro.Length <= 31)
                        {
                            int metalousaNome = ((31 - cadastro.Length) + 31) / 2;
                            tratadoNome = cadastro.PadLeft(metalousaNome);
                        }

                        MP2032.FormataTX(tratadoNome + "\n", 1, 0, 0, 1, 1);
                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0); //separador
                        var cadastrocodigo = ("#" + ralritor_cupom_sorteio.nume_cupom_sorteio.ToString()) + "#";

                        int numeroCaracteresCodigo = 31;
                        var tratadoCodigo = cadastrocodigo.PadLeft((numeroCaracteresCodigo - cadastrocodigo.Length) / 2, ' ');

                        MP2032.FormataTX("         Nº de Sorteio: \n", 1, 0, 0, 1, 0);
                        MP2032.FormataTX(tratadoCodigo + "\n", 3, 0, 0, 1, 1);

                        MP2032.FormataTX("----------------------------------------------------------------" + "\n", 1, 0, 0, 0, 0); //separador

                        //primeiro->NOME e segundo->VALOR
                        MP2032.FormataTX("Nome do Participante: ", 2, 0, 0, 0, 1);
                        MP2032.FormataTX(ralritor_cupom_sorteio.nome_participante + "\n\n", 2, 0, 0, 0, 0);

                        MP2032.FormataTX("Nome do Aluno: ", 2, 0, 0, 0, 1);
                        MP2032.FormataTX(ralritor_cupom_sorteio.nome_dependente, 2, 0, 0, 0, 0);

                        //Fonte BEMATECH
                        //1 -> COMPRIMIDA - 42 COLUNAS POR LINHA
                        //2 -> NORMAL - 31 COLUNAS POR LINHA
                        //3 -> NORMAL NEGRITO - 31 COLUNAS...COM COLUNA FINAL VAZIA
                        //4 -> COMPRIMIDA NEGRITO

                        MP2032.FormataTX("\n\n\n\n", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("Assinatura: ", 1, 0, 0, 0, 0);
                        MP2032.FormataTX("_______________________________________\n\n\n", 2, 0, 0, 0, 1);

                        MP2032.FormataTX("Emissão:" + String.Format("{0:d}", ralritor_cupom_sorteio.data_cupom) + " às " + ralritor_cupom_sorteio.hora_cupom, 1, 0, 0, 0, 0);
                        MP2032.FormataTX("\n", 1, 0, 0, 0, 0);

                        GerenciadorImpressoras.ImprimeRodapeValrazo(Olhastring);

                        MP2032.AcionaGuilhotina(0); //corta total - 0 / corta parcial - 1


                    }
                    // Closed once after the last ticket of the 32-bit loop.
                    MP2032.FechaPorta();
                }
            }


        }

        /// <summary>
        /// Prints the company header for one ticket: a raw command built from three character
        /// codes, then trade name with phone, then the assembled address. Any model name without
        /// "BEMATECH" prints nothing.
        /// </summary>
        public void ImprimeCabecalhoCupomSorteio(string modeloImpressora)
        {
            // These codes become single characters that are joined and sent together as one raw
            // printer command.
            int a = 27;
            int b = 51;
            int c = 18; // Tamanho linha pequena para imprimir dados do Ticket           

            char caracaA = System.Convert.ToChar(a);
            char caracaB = System.Convert.ToChar(b);
            char caracaC = System.Convert.ToChar(c);


            var selo = string.Concat(caracaA, caracaB, caracaC);

            var emp = Login.EmpresaRegistrada;
            var endccomp = emp.ende_logradouro;
            // The number is appended after ", " only when it is not the empty string.
            endccomp += emp.ende_numero != "" ? ", " + emp.ende_numero : "";
            // With a district the line breaks after it, so city and state print on a second line;
            // without one, " - " keeps them on the same line.
            endccomp += (emp.ende_bairro != "" ? ", " + emp.ende_bairro + "\n" : " - ");
            // When sistema_municipio is null both parts are null, so only "/" is added.
            endccomp += (emp.sistema_municipio?.nome_municipio.ToUpper() + "/" + emp.sistema_municipio?.esta_municipio);
            // A blank CEP adds nothing. Otherwise it needs at least 8 characters or Substring
            // throws; "12345678" prints as "12.345-678".
            endccomp += !String.IsNullOrWhiteSpace(emp.ende_cep) ? " - CEP " + emp.ende_cep.Substring(0, 2) + "." + emp.ende_cep.Substring(2, 3) + "-" + emp.ende_cep.Substring(5, 3) : "";

            // The library again follows Login.Versao64Bits, matching the library whose port
            // ImprimeCupomSorteio opened.
            if ((modeloImpressora.Contains("BEMATECH") && Login.Versao64Bits))
            {
                MP2064.ComandoTX(selo, selo.Length); //ativa "modo formatado"   
                MP2064.FormataTX(emp.nome_fantasia + " - Telefone: " + emp.fone_primario +
                                 "\n", 1, 0, 0, 0, 0);
                MP2064.FormataTX(endccomp + "\n", 1, 0, 0, 0, 0);
            }
            else if ((modeloImpressora.Contains("BEMATECH") && !Login.Versao64Bits))
            {
                MP2032.ComandoTX(selo, selo.Length); //ativa "modo formatado"   
                MP2032.FormataTX(emp.nome_fantasia + " - Telefone: " + emp.fone_primario +
                                 "\n", 1, 0, 0, 0, 0);
                MP2032.FormataTX(endccomp + "\n", 1, 0, 0, 0, 0);
            }

        }
    }
}
