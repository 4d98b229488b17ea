using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Microsoft.Windows.Controls;
using Titanium.Controles;
using MessageBox = Microsoft.Windows.Controls.MessageBox;

namespace Titanium.Utilitarios
{
    public class ExcecaoValrazo
    {
        public static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            if ((e.ExceptionObject as Exception).Message == "The underlying provider failed on Open.")
            {
                MessageBox.Show("A conexão com o banco de dados no servidor foi perdida. Será necessário carregar o Sistema novamente.\n\n\nPor favor, verifique sua conexão de rede e efetue novo Login. Em caso de dúvidas, por favor entre em contato com o Suporte Técnico Modelo Software através do telefone (11) 5555 0100.");
                Application.Current.Shutdown();
            }
            else
            {
                if ((e.ExceptionObject as Exception).StackTrace.Contains("SAPBusinessObjects"))
                    return;
                var mensagem = "Ocorreu uma falha de execução. Lamentamos, mas o " + Settings.Default.Sistema + " será finalizado.";
                mostrarMensagem(mensagem, null, e.ExceptionObject as Exception);
            }
        }

        public static void mostrarMensagem(string mensagemUsuario, List<string> mensagemMedidas = null, Exception ex = null, bool gerarMensagemOculta = false)
        {
            if (ex == null)
                return;
            if (ex.Message.Contains("A operação foi concluída com êxito"))
                return;
            {
                try
                {
                    Mouse.OverrideCursor = null;
                    ///fechando MensagemAlerta se tiver aberta.
                    Window janelaMensagemAberta = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is MensagemAlertaWindow);
                    if (janelaMensagemAberta != null)
                        janelaMensagemAberta.Close();



                    #region Preparando mensagem detalhada do Erro

                    string detalhesInnerException = ex.InnerException == null ? "" : ex.InnerException + ex.InnerException.Message;
                    detalhesInnerException += ex.InnerException != null && ex.InnerException.InnerException != null ? ex.InnerException.InnerException.ToString() : "";
                    string mensagemInicialErro = "Atenção !!! Houve uma pausa inesperada no sistema.";

                    if (!string.IsNullOrEmpty(mensagemUsuario))
                        mensagemInicialErro = mensagemUsuario;

                    if (Login.UsuarioRegistrado != null && Login.UsuarioRegistrado.logi_usuario != "TPS")
                        mensagemInicialErro += "\nSe necessário, acione o Suporte Técnico pelos telefones: (11)5555-0100, (11)95555-0101(Whats) ou (11)95555-0102 (Plantão)\n";


                    if (detalhesInnerException.ToUpper().Contains("UNKNOWN COLUMN"))
                    {

                        mensagemInicialErro +="\nPossível solução: ATUALIZAR ESTRUTURAS na Tela de LOGIN.\n";

                    }
                    else if (detalhesInnerException.ToUpper().Contains("DATA TOO LONG"))
                    {
                        mensagemInicialErro += "\nO campo ";
                        if (ex.InnerException.Message.Contains("'"))
                            mensagemInicialErro += ex.InnerException.Message.Split('\'')[1].ToUpper();
                        else
                            mensagemInicialErro += "acima ";
                        mensagemInicialErro += " foi preechido com conteúdo MAIOR do que suporta.";
                    }
                    else if (ex.InnerException!=null && ex.InnerException.Message == "The underlying provider failed on Open.")
                    {
                        mensagemInicialErro += "\n\nPERDA DE CONEXÃO com o Banco de Dados.";
                    }
                    else if (ex.InnerException != null &&
                            (detalhesInnerException.ToUpper().Contains("UNKNOWN DATABASE") ||
                            ex.InnerException.Message.Contains("Unable to connect")))
                    {
                        mensagemInicialErro = "Não foi possível estabelecer a Conexão com o Banco de Dados:\n    " +
                            Settings.Default.nomeBanco.ToUpper() + " no Servidor " + Settings.Default.enderecoBanco.ToUpper();
                        mensagemInicialErro += "\nNesse caso, verifique: ";
                        mensagemInicialErro += "\n- Se ATUALIZOU o " + Login.NomeSistema + " Titanium RECENTEMENTE, deve reiniciá-lo;";
                        mensagemInicialErro += "\n- Verique se o nome do SERVIDOR e do BANCO DE DADOS estão CORRETOS;";
                        mensagemInicialErro += "\n- Certifique-se de que as CONEXÕES DE REDE estão OK.";
                    }

                    mensagemInicialErro = mensagemInicialErro + "\nExceção Disparada: " + (ex.InnerException == null ? ex.Message : ex.InnerException.Message + "\n" + ex.InnerException);

                    var stackTrace = new StackTrace(true); // Cria um StackTrace da thread atual
                    StackFrame ultimaPilha = stackTrace.GetFrame(stackTrace.FrameCount - 1);

                    if (ex.StackTrace != null)
                        mensagemInicialErro = mensagemInicialErro + "\nLocal da Exceção: " + FormataPilhaChamada(ex.StackTrace);

                    if (ex.Source != null)
                        mensagemInicialErro = mensagemInicialErro + "\nOrigem da Exceção:" + ex.Source;

                    if (mensagemMedidas != null)
                    {
                        mensagemInicialErro += "\nMEDIDAS POSSÍVEIS:";
                        char inicio = 'a';
                        foreach (var mensagem in mensagemMedidas)
                        {
                            mensagemInicialErro += "\n" + inicio + ") " + mensagem;
                            inicio++;
                        }
                    }

                    #endregion


                    if (!gerarMensagemOculta)





                            MessageBox.Show(mensagemInicialErro, "Exceção em  " + DateTime.Now.ToString() + " - " + Login.NomeSistema + " Titanium - " + Login.VersaoSistema + " Win" + (Login.Versao64Bits ? "64" : "32") + " bits");

                }
                catch (Exception exMsg)
                {
                    if (exMsg.InnerException != null)
                    {
                        if (exMsg.InnerException.ToString().ToUpper().Contains("UNKNOWN COLUMN"))
                            MessageBox.Show("Ausência de uma coluna na Estrutura.\n"+ exMsg.InnerException, "Acompanhamento TÉCNICO de interrupções do Sistema...");
                        else
                            MessageBox.Show(exMsg.InnerException.ToString(), "Acompanhamento TÉCNICO de interrupções do Sistema...");
                    }
                }

                GerenciadorMemoria.ColetaLixo();
            }
        }

        public static string FormataPilhaChamada(String pilhaChamada)
        {
            var strRetorno = "";

            // Pesquisa pelo início do texto a ser acrescentado.
            int nIndice = pilhaChamada.IndexOf(" in ", StringComparison.InvariantCulture);

            // Se encontrou, copia para a string outra string a partir daquela ocorrência.
            if (nIndice >= 0)
            {
                strRetorno = pilhaChamada.Substring(nIndice + 4, pilhaChamada.Length - (nIndice + 4));
                // Pesquisa a primeira ocorrência do padrão " at "
                int nIndice2 = strRetorno.IndexOf(" at ", StringComparison.InvariantCulture);
                if (nIndice2 >= 0)
                    strRetorno = strRetorno.Substring(0, nIndice2);
                return strRetorno.Replace("line", "linha");
            }
            nIndice = pilhaChamada.IndexOf(" na ", StringComparison.InvariantCulture);
            if (nIndice >= 0)
            {
                strRetorno = pilhaChamada.Substring(nIndice + 4, pilhaChamada.Length - (nIndice + 4));
                // Pesquisa a primeira ocorrência do padrão " em ".
                int nIndice2 = strRetorno.IndexOf(" em ", StringComparison.InvariantCulture);
                if (nIndice2 >= 0)
                    strRetorno = strRetorno.Substring(0, nIndice2);
            }


            return string.IsNullOrEmpty(strRetorno) ? pilhaChamada : strRetorno;
        }

        public static bool IsDebug()
        {
            bool isDebug = true;
#if RELEASE
		isDebug = false;
#endif
            return isDebug;
        }
    }
}
