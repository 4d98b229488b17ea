using System;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// File work of the updates, backups, TEF exchange files and exports. Each call answers
    /// whether it did its job instead of throwing.
    /// </summary>
    public static class GerenciadorArquivos
    {
        public static bool DeletarArquivo(string arquivo)
        {
            try
            {
                if (File.Exists(arquivo)) File.Delete(arquivo);
                return !File.Exists(arquivo);
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool CopiarArquivo(string origem, string destino, bool sobrescrever = true)
        {
            try
            {
                File.Copy(origem, destino, sobrescrever);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static bool MoverArquivo(string origem, string destino)
        {
            try
            {
                if (File.Exists(destino)) File.Delete(destino);
                File.Move(origem, destino);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the text as the whole content of the file, creating its folder when missing.
        /// </summary>
        public static bool GravarArquivoTxt(string texto, string arquivo)
        {
            try
            {
                var pasta = Path.GetDirectoryName(arquivo);
                if (!string.IsNullOrEmpty(pasta)) Directory.CreateDirectory(pasta);
                File.WriteAllText(arquivo, texto);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The file's name with its extension, without the folder.
        /// </summary>
        public static string ObterNomeDoArquivo(string arquivo)
        {
            return Path.GetFileName(arquivo);
        }

        public static bool CriarArquivoZipSemSenha(List<string> arquivos, string arquivoZip)
        {
            return CriarArquivoZip(arquivos, arquivoZip, null);
        }

        public static bool CriarArquivoZipComSenha(List<string> arquivos, string arquivoZip, string senha)
        {
            return CriarArquivoZip(arquivos, arquivoZip, senha);
        }

        /// <summary>
        /// Extracts a compressed package into the folder, overwriting what is there.
        /// </summary>
        public static bool DescompactarArquivoRarZip(string arquivo, string pastaDestino)
        {
            return Descompactar(arquivo, pastaDestino, null);
        }

        public static bool DescompactarArquivoZipComSenha(string arquivo, string pastaDestino, string senha)
        {
            return Descompactar(arquivo, pastaDestino, senha);
        }

        private static bool CriarArquivoZip(List<string> arquivos, string arquivoZip, string senha)
        {
            try
            {
                using (var zip = new ZipFile())
                {
                    if (!string.IsNullOrEmpty(senha)) zip.Password = senha;
                    foreach (var arquivo in arquivos)
                        zip.AddFile(arquivo, "");
                    zip.Save(arquivoZip);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static bool Descompactar(string arquivo, string pastaDestino, string senha)
        {
            try
            {
                using (var zip = ZipFile.Read(arquivo))
                {
                    if (!string.IsNullOrEmpty(senha)) zip.Password = senha;
                    zip.ExtractAll(pastaDestino, ExtractExistingFileAction.OverwriteSilently);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
