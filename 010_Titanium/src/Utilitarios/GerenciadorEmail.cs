/*
 * Sends the text and the listed attachments through the company's configured SMTP server on a
 * BackgroundWorker, one message per non-empty recipient. Server, account and password come from
 * Login.EmpresaRegistrada; if any is null or empty a red alert is shown and nothing is sent.
 * DoWork stores true in args.Result on success or the caught exception on failure. The completion
 * handler, run back on the calling thread, then shows a green alert listing the recipients or an
 * error dialog carrying that exception.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Mail;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class GerenciadorEmail
    {
        public static void EnviarEmail(string tituloEmail, string textoEmail, List<string> listaAnexos, string[] listaDestinatarios)
        {
            // Captured by both lambdas: DoWork appends each address plus ", ", so the success
            // alert shows text like "a@x, b@y, ".
            var emailDestinatario = "";

            var smtpEmitente = Login.EmpresaRegistrada.mail_smtp_server;
            var contaEmitente = Login.EmpresaRegistrada.mail_login_usuario;
            var senhaEmitente = Login.EmpresaRegistrada.mail_senha_usuario;
            
            if (string.IsNullOrEmpty(smtpEmitente) || string.IsNullOrEmpty(contaEmitente) || string.IsNullOrEmpty(senhaEmitente))
            {
                MensagemAlerta.Exibe("O Servidor de em-mail não está configurado no Cadastro da Empresa." + emailDestinatario, CorFundo.VERMELHO);
                return;
            }
            
            // Sender formatted as "trade name <account>".
            var nomeEmitente = Login.EmpresaRegistrada.nome_fantasia + " <" + contaEmitente + ">";
            
            var emailWorker = new BackgroundWorker { WorkerReportsProgress = true };
            emailWorker.DoWork += (o, args) =>
            {
                try
                {
                    // ServicePointManager is static, so this forces TLS 1.2 for the whole process,
                    // not only this client.
                    System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                    
                    foreach (var s in listaDestinatarios)
                    {
                        // Only null or empty entries are skipped; each kept address is trimmed for
                        // sending but appended untrimmed to the list.
                        if (string.IsNullOrEmpty(s)) continue;
                        
                        emailDestinatario += s + ", ";
                        // Disposing the MailMessage also disposes its attachments, releasing the
                        // attached files after each send.
                        using (var message = new MailMessage(nomeEmitente, s.Trim(), tituloEmail, textoEmail))
                        {
                        message.Priority = MailPriority.High;
                        foreach (var anexo in listaAnexos)
                            message.Attachments.Add(new Attachment(anexo));
                        // A port of zero or less falls back to 587, e.g. 0 becomes 587 while 465
                        // stays 465; SSL follows the company's prot_smtp_ssl_tls flag.
                        var smtpClient = new SmtpClient(smtpEmitente)
                        {
                            UseDefaultCredentials = false,
                            Port = Login.EmpresaRegistrada.port_smtp_server <= 0 ? 587 : Login.EmpresaRegistrada.port_smtp_server,
                            EnableSsl = Login.EmpresaRegistrada.prot_smtp_ssl_tls,
                            DeliveryMethod = SmtpDeliveryMethod.Network,
                            Credentials = new System.Net.NetworkCredential(contaEmitente, senhaEmitente)
                        };
                        // Send is synchronous; the first failure jumps to the catch, so later
                        // recipients are skipped while earlier ones were already sent.
                        smtpClient.Send(message);
                        }
                    }
                    args.Result = true;
                }
                catch (Exception ex)
                {
                    args.Result = ex;
                }
            };
            emailWorker.RunWorkerCompleted += (o, args) =>
            {
                // Result is a bool only when DoWork finished the loop; otherwise it holds the
                // caught exception, cast below.
                if (args.Result is bool)
                {
                    MensagemAlerta.Exibe("E-mail enviado com sucesso para \n" + emailDestinatario, CorFundo.VERDE);
                }
                else
                {
                    MensagemStatus.LimpaMensagemStatus();
                    ExcecaoValrazo.mostrarMensagem(
                        "Erro ao enviar o e-mail",
                        new List<string>
                        {
                            "Verifique se o e-mail do Destinatário está correto.",
                            "Verifique as Configurações do Servidor de e-mails da empresa"
                        },
                        (Exception)args.Result,
                        false);
                }
            };
            emailWorker.RunWorkerAsync();
        }
    }
}
