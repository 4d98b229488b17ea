/*
 * Talks to a remote billing service and to the local system. It uploads a PDF as multipart form
 * data, and it lists the bills for the licence name stored in settings, filtered by a due date
 * embedded in each file name. The user picks one bill in a dialog, and the code downloads and
 * opens it. When no bill qualifies, it opens a prefilled chat link asking for one instead.
 * DownloadBoletoValrazo drives that flow: BoletosValrazoDisponiveis calls ObterBoletos, and the
 * dialog's success event calls BaixarArquivo. Separately, NomeDaRedeWiFi reads the connected
 * wireless network name from the netsh tool.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    public class GerenciadorHttp
    {
        /// <summary>
        /// Static and shared by all callers: every UploadBoleto call overwrites it and returns it,
        /// so it holds the outcome of the latest upload.
        /// </summary>
        public static string Resultado = "Sucesso";

        public static async Task<string> UploadBoleto(string pathArquivoOrigem, string urlDestino, string nomeArquivoDestino)
        {
            using (HttpClient httpClient = new HttpClient())
            {
                try
                {
                    // Sets the process-wide security protocol to TLS 1.2 before the request is
                    // sent.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                    // Add the file to upload to the form contents
                    using (MultipartFormDataContent form = new MultipartFormDataContent())
                    {
                        using (FileStream stream = new FileStream(pathArquivoOrigem, FileMode.Open, FileAccess.Read))
                        using (StreamContent streamContent = new StreamContent(stream))
                        {
                            streamContent.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/pdf");
                            streamContent.Headers.ContentDisposition = new System.Net.Http.Headers.ContentDispositionHeaderValue("form-data")
                            {
                                Name = "file",
                                FileName = nomeArquivoDestino
                            };
                            // The single part is named "file", carries nomeArquivoDestino as its
                            // file name and is labelled as a PDF whatever the source file holds.
                            form.Add(streamContent, "file", nomeArquivoDestino);

                            // Send the HTTP POST
                            HttpResponseMessage response = await httpClient.PostAsync(urlDestino, form);

                            // Get the response
                            string responseContent = await response.Content.ReadAsStringAsync();
                            // On a non-success status the result is "Erro: " followed by the
                            // server's response body. Exceptions from opening the file or sending
                            // the request go to the catch block, which stores the exception
                            // message instead.
                            if(response.IsSuccessStatusCode)
                                Resultado = "Sucesso";
                            else
                                Resultado = "Erro: " + responseContent;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Resultado = "Erro: " + ex.Message;
                }

                return Resultado;
            }
        }


        public static string NomeDaRedeWiFi()
        {
            try
            {
                // Executa o comando para exibir as informações da interface Wi-Fi
                Process process = new Process
                {
                    StartInfo = new ProcessStartInfo
                    {
                        FileName = "netsh",
                        Arguments = "wlan show interfaces",
                        RedirectStandardOutput = true,
                        UseShellExecute = false,
                        CreateNoWindow = true
                    }
                };

                process.Start();

                // Reading all output before WaitForExit lets the tool finish writing; waiting
                // first could block once the redirected output buffer fills.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                // Processa a saída para encontrar o SSID (Nome da rede Wi-Fi)
                string wifiSSID = null;
                string[] lines = output.Split('\n');
                foreach (var line in lines)
                {
                    // Only the first line whose trimmed text starts with SSID counts. The BSSID
                    // line starts with B and does not match.
                    if (line.TrimStart().StartsWith("SSID", StringComparison.OrdinalIgnoreCase))
                    {
                        var parts = line.Split(':');
                        if (parts.Length > 1)
                        {
                            // Only the text between the first and second colon is kept,
                            // uppercased, so "    SSID   : MinhaRede" yields "MINHAREDE".
                            wifiSSID = parts[1].Trim().ToUpper();
                            break;
                        }
                    }
                }

                // Returns null when no SSID line was found; an empty string comes only from an
                // exception while starting or reading the process.
                return wifiSSID;
            }
            catch (Exception)
            {
                return "";
            }
        }

        // Exemplo de como chamar o método para baixar o boleto
        public static void DownloadBoletoValrazo()
        {
            string sacado = Settings.Default.nomeBanco.ToUpper();

            // 'BoletosValrazoDisponiveis' agora retorna List<Tuple<BoletoInfo, DateTime>>
            var boletosDisponiveis = BoletosValrazoDisponiveis(sacado);

            // With no bill in the filtered list, no dialog is shown. A chat URL carrying the user,
            // company and licence names, percent-encoded, is opened through the shell's default
            // handler.
            if (boletosDisponiveis.Count == 0)
            {
                // Mensagem WhatsApp
                string telefone = "5500000000000";
                string mensagem = $"Olá, sou {Login.UsuarioRegistrado.nome_usuario}. Favor enviar o boleto da Empresa {Login.EmpresaRegistrada.nome_fantasia} Licença:{Settings.Default.nomeBanco.ToUpper()}";
                string mensagemCodificada = Uri.EscapeDataString(mensagem);
                string url = $"https://web.whatsapp.com/send?phone={telefone}&text={mensagemCodificada}";
                var psiWa = new ProcessStartInfo(url);
                Process.Start(psiWa);
            }
            else
            {
                var selecao = new SelecaoBoletoDownload(boletosDisponiveis);

                // assina o evento ANTES do ShowDialog()
                selecao.SelecaoSucesso += (s, args) =>
                {
                    BoletoInfo info = selecao.BoletoSelecionado.Item1;
                    string baseBaixar = "https://boletos.example/AreaDoCliente/";
                    Uri uriApi = new Uri(baseBaixar);

                    // An absolute url is used as given. A relative one is resolved against the
                    // base address, whose trailing slash keeps its last segment, so "x/b.pdf"
                    // lands inside that folder.
                    string uriDownload = Uri.IsWellFormedUriString(info.url, UriKind.Absolute)
                                          ? info.url
                                          : new Uri(uriApi, info.url).ToString();

                    string caminho = selecao.ArquivoBoletoPdf;

                    // The file is saved to the path the dialog chose. On success it opens in its
                    // default application; otherwise a red alert shows the path.
                    bool sucesso = BaixarArquivo(uriDownload, caminho);
                    if (sucesso)
                    {
                        var psi = new ProcessStartInfo(caminho);
                        Process.Start(psi);
                    }
                    else
                    {
                        MensagemAlerta.Exibe("Falha no download:\n" + caminho, CorFundo.VERMELHO, 0);
                    }
                };

                selecao.ShowDialog();
            }
        }

        /// <summary>
        /// Downloads the JSON text as UTF-8 and deserializes it into a list of BoletoInfo. Any
        /// failure, whether network or parse, yields null rather than an exception, and the caller
        /// checks for that.
        /// </summary>
        private static List<BoletoInfo> ObterBoletos(string urlApi)
        {
            using (var web = new WebClient())
            {
                try
                {
                    web.Encoding = Encoding.UTF8;
                    string json = web.DownloadString(urlApi);
                    var ser = new DataContractJsonSerializer(typeof(List<BoletoInfo>));
                    using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                    {
                        return (List<BoletoInfo>)ser.ReadObject(ms);
                    }
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }



        public static List<Tuple<BoletoInfo, DateTime>> BoletosValrazoDisponiveis(string licencaSacadoBoleto)
        {
            string url = "https://boletos.example/AreaDoCliente/listar_boletos.php?nome=" + Uri.EscapeDataString(licencaSacadoBoleto);
            url += ".";

            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            // Chamada à API para filtrar apenas arquivos em que 'sacado' corresponda
            var todos = ObterBoletos(url);

            DateTime hoje = DateTime.Now;
            var boletosFiltrados = new List<Tuple<BoletoInfo, DateTime>>();

            if (todos != null)
            {
                foreach (var item in todos)
                {
                    if (string.IsNullOrEmpty(item.arquivo)) continue;

                    // Only names containing "_Vencto_" are considered. The ten characters after it
                    // are read as a dd-MM-yyyy due date, and names whose date does not parse are
                    // skipped.
                    var partes = item.arquivo.Split(new[] { "_Vencto_" }, StringSplitOptions.None);
                    if (partes.Length > 1)
                    {
                        // parte[1] = hoje "10-07-2025.pdf"
                        var schoje = partes[1].Substring(0, 10); // "10-07-2025"
                        DateTime dtVencHoje;
                        if (DateTime.TryParseExact(schoje, "dd-MM-yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out dtVencHoje))
                        {
                            // hoje carries the current time while the parsed date is midnight. A
                            // due date exactly 31 days back is therefore dropped, one 30 days back
                            // is kept, and every later date passes.
                            if (dtVencHoje >= hoje.AddDays(-31))
                            {
                                // Mantém apenas se o vencimento (parte[1]) for dos últimos 31 dias ou no futuro
                                boletosFiltrados.Add(new Tuple<BoletoInfo, DateTime>(item, dtVencHoje));
                            }
                        }
                    }
                }
            }

            return boletosFiltrados;
        }



        // Método de download
        public static bool BaixarArquivo(string url, string nomeArquivoLocal)
        {
            try
            {
                using (WebClient cliente = new WebClient())
                {
                    cliente.DownloadFile(url, nomeArquivoLocal);
                }
                // Success means the file exists after the download; any exception, including a
                // malformed address, gives false.
                return File.Exists(nomeArquivoLocal);
            }
            catch
            {
                return false;
            }
        }



        /// <summary>
        /// DataContractJsonSerializer matches JSON keys to these property names exactly, so
        /// renaming a property stops it receiving its value. Only arquivo and url are read in this
        /// class.
        /// </summary>
        [System.Runtime.Serialization.DataContract]
        public class BoletoInfo
        {
            [System.Runtime.Serialization.DataMember]
            public string arquivo { get; set; }

            [System.Runtime.Serialization.DataMember]
            public string url { get; set; }

            [System.Runtime.Serialization.DataMember]
            public long tamanho { get; set; }

            [System.Runtime.Serialization.DataMember]
            public string modificado { get; set; }
        }
    }
}
