/*
 * Two methods check for a marker log in the Atualizacao folder under
 * Login.PastaArquivosComunsValrazo, one for Almox_em_processo.log and one for
 * Defen_em_processo.log, and return an empty string when it is absent. When present, only its
 * first line is read. Text before the first '|' becomes the reprocessing date and text after it
 * the station; without a '|' the whole line is the date and the current access point's name is the
 * station. The result is a display sentence.
 */
using System.IO;

namespace Titanium.Utilitarios
{
    public class GerenciadorTarefas

    {
        public static string ReprocessamentoEstoqueAlmoxarifado()
        {
            string pastaAtl = Path.Combine(Login.PastaArquivosComunsValrazo, "Atualizacao");
            string arqReprocessa = Path.Combine(pastaAtl, "Almox_em_processo.log");

            if (!File.Exists(arqReprocessa))
                return "";

            var reader = new StreamReader(arqReprocessa);
            // ReadLine returns null for an empty file, which is then treated as an empty line.
            string logReprocessamentoEmAndamento = reader.ReadLine() ?? "";
            string dtReprocessamento = logReprocessamentoEmAndamento;
            string machineReprocessamento = Login.PontoDeAcesso.nome_ponto_de_acesso;

            // For a line "X|EST02" the date is "X" and the station "EST02"; anything after a
            // second '|' is ignored.
            if(logReprocessamentoEmAndamento.Contains("|"))
            {
                dtReprocessamento = logReprocessamentoEmAndamento.Split('|')[0];
                machineReprocessamento = logReprocessamentoEmAndamento.Split('|')[1];
            }
            // The reader is closed only after parsing, before building the message.
            reader.Close();
            return "Estoque em Reprocessamento " + dtReprocessamento + " na Estação " + machineReprocessamento;
        }

        /// <summary>
        /// Same steps as the method above, reading Defen_em_processo.log instead.
        /// </summary>
        public static string ReprocessamentoEstoqueDefensivoFertilizante()
        {
            string pastaAtl = Path.Combine(Login.PastaArquivosComunsValrazo, "Atualizacao");
            string arqReprocessa = Path.Combine(pastaAtl, "Defen_em_processo.log");

            if (!File.Exists(arqReprocessa))
                return "";

            var reader = new StreamReader(arqReprocessa);
            string logReprocessamentoEmAndamento = reader.ReadLine() ?? "";
            string dtReprocessamento = logReprocessamentoEmAndamento;
            string machineReprocessamento = Login.PontoDeAcesso.nome_ponto_de_acesso;

            if (logReprocessamentoEmAndamento.Contains("|"))
            {
                dtReprocessamento = logReprocessamentoEmAndamento.Split('|')[0];
                machineReprocessamento = logReprocessamentoEmAndamento.Split('|')[1];
            }
            reader.Close();
            return "Estoque em Reprocessamento " + dtReprocessamento + " na Estação " + machineReprocessamento;
        }
    }
}
