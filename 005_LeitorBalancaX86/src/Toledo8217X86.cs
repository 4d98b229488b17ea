using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Windows.Forms;

namespace LeitorBalancaX86
{
    public class Toledo8217X86
    {
        [DllImport("P05.dll")]
        public static extern int AbrePorta(int porta, int rate, int databit, int Paridade);

        [DllImport("P05.dll")]
        public static extern int FechaPorta(int porta);

        [DllImport("P05.dll")]
        public static extern int PegaPeso(int opcaoEscrita, string peso, string localArquivo);

        static void Main(string[] args)
        {
            int porta = 1;
            string pathIni = Path.Combine(Environment.GetEnvironmentVariable("PROGRAMDATA"), "SUPRAPDV", "TOLEDO8217.INI");

            //obtém a porta da balança
            if (File.Exists(pathIni))
            {
                StreamReader dadosArqC = new StreamReader(pathIni);
                string linhaArq = dadosArqC.ReadLine();
                // Only the single character at index 9 of the first line is read, so the port must
                // be one digit (1-9). A first line shorter than 10 characters, or an empty file,
                // leaves the default port.
                string l = (linhaArq != null && linhaArq.Length >= 10) ? linhaArq.Substring(9, 1) : "";
                int retorno;
                // If the character is not a digit, or the settings file is missing, the default
                // port 1 is kept.
                if (Int32.TryParse(l, out retorno))
                    porta = retorno;
            }
            else
                MessageBox.Show("O Arquivo de configuração não foi atualizado:\n" + pathIni + "\n Configure o Ponto de Acesso.");

            //abrir porta
            if (AbrePorta(porta, 0, 0, 2) != 1)
            {
                MessageBox.Show("Erro ao conectar a Balança na porta COM" + porta);
                return;
            }

            //remover arquivo resposta
            string arquivoRepostaOk = Path.Combine(Directory.GetCurrentDirectory(), "OK.TXT");
            // The old results are deleted so that a PESO.TXT left by an earlier run is not read as
            // the new weight.
            try { File.Delete(arquivoRepostaOk); } catch (Exception) { }

            //remover arquivo resposta
            string arquivoRepostaPeso = Path.Combine(Directory.GetCurrentDirectory(), "PESO.TXT");
            try { File.Delete(arquivoRepostaPeso); } catch (Exception) { }

            DateTime dateTime = DateTime.Now;
            int seconds = 0;

            // Seconds counts from the start time, so the scale is asked again and again for at
            // most about five seconds.
            while (seconds < 5)
            {
                PegaPeso(0, "pesoLido", Directory.GetCurrentDirectory());
                if (File.Exists(arquivoRepostaPeso))
                    break;
                else seconds = (DateTime.Now - dateTime).Seconds;
            }

            //fechar porta
            try { FechaPorta(porta); } catch (Exception) { }
        }
    }
}
