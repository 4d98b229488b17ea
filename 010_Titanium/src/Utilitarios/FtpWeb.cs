using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// FTP client of the backups and update logs. The calls with no server take the program's
    /// FTP server (Login.ServidorFtpValrazo and the port, user and password beside it). The
    /// listings are left in DiretoriosListados and ArquivosListados, null when the server could not
    /// be read; the commands answer "Sucesso" or the failure's message.
    /// </summary>
    public static class FtpWeb
    {
        public static string DiretoriosListados;
        public static List<string> ArquivosListados;

        private static FtpWebRequest Requisicao(string servidor, string porta, string usuario, string senha, string caminho, string metodo)
        {
            var endereco = "ftp://" + servidor + (string.IsNullOrEmpty(porta) ? "" : ":" + porta) + "/" + (caminho ?? "").TrimStart('/');
            var requisicao = (FtpWebRequest)WebRequest.Create(endereco);
            requisicao.Method = metodo;
            requisicao.Credentials = new NetworkCredential(usuario, senha);
            requisicao.UsePassive = true;
            requisicao.UseBinary = true;
            requisicao.KeepAlive = false;
            return requisicao;
        }

        private static FtpWebRequest RequisicaoPadrao(string caminho, string metodo)
        {
            return Requisicao(Login.ServidorFtpValrazo, Login.PortaFtpValrazo, Login.UsuarioFtpValrazo, Login.SenhaFtpValrazo, caminho, metodo);
        }

        private static string LeResposta(FtpWebRequest requisicao)
        {
            using (var resposta = (FtpWebResponse)requisicao.GetResponse())
            using (var leitor = new StreamReader(resposta.GetResponseStream()))
                return leitor.ReadToEnd();
        }

        public static void ListarDiretorios(string servidor, string porta, string usuario, string senha, string pasta)
        {
            try
            {
                DiretoriosListados = LeResposta(Requisicao(servidor, porta, usuario, senha, pasta, WebRequestMethods.Ftp.ListDirectory));
            }
            catch (Exception)
            {
                DiretoriosListados = null;
            }
        }

        /// <summary>
        /// One line of the detailed listing per file; the name is its last word.
        /// </summary>
        public static void ListarArquivos(string servidor, string porta, string usuario, string senha, string pasta)
        {
            try
            {
                var linhas = LeResposta(Requisicao(servidor, porta, usuario, senha, pasta, WebRequestMethods.Ftp.ListDirectoryDetails));
                ArquivosListados = new List<string>(linhas.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
            }
            catch (Exception)
            {
                ArquivosListados = null;
            }
        }

        public static string CriarDiretorio(string servidor, string porta, string usuario, string senha, string pasta)
        {
            try
            {
                using (Requisicao(servidor, porta, usuario, senha, pasta, WebRequestMethods.Ftp.MakeDirectory).GetResponse()) { }
                return "Sucesso";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static string UploadArquivo(string servidor, string porta, string usuario, string senha, string pastaRemota, string arquivoLocal)
        {
            try
            {
                var requisicao = Requisicao(servidor, porta, usuario, senha, pastaRemota.TrimEnd('/') + "/" + Path.GetFileName(arquivoLocal), WebRequestMethods.Ftp.UploadFile);
                using (var origem = File.OpenRead(arquivoLocal))
                using (var destino = requisicao.GetRequestStream())
                    origem.CopyTo(destino);
                using (requisicao.GetResponse()) { }
                return "Sucesso";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }

        public static void DeletarArquivo(string caminho)
        {
            using (RequisicaoPadrao(caminho, WebRequestMethods.Ftp.DeleteFile).GetResponse()) { }
        }

        public static long ObterTamanhoDoArquivo(string caminho)
        {
            using (var resposta = (FtpWebResponse)RequisicaoPadrao(caminho, WebRequestMethods.Ftp.GetFileSize).GetResponse())
                return resposta.ContentLength;
        }

        /// <summary>
        /// The file's date on the server; 30/12/1899 when it could not be read.
        /// </summary>
        public static DateTime ObterDataDoArquivo(string caminho)
        {
            try
            {
                using (var resposta = (FtpWebResponse)RequisicaoPadrao(caminho, WebRequestMethods.Ftp.GetDateTimestamp).GetResponse())
                    return resposta.LastModified;
            }
            catch (Exception)
            {
                return new DateTime(1899, 12, 30);
            }
        }
    }
}
