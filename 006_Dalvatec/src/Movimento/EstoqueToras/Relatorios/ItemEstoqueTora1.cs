using Dalvatec.Movimento.AlteracaoCadastroToras.Relatorios;

namespace Dalvatec.Movimento.EstoqueToras.Relatorios
{
    /// <summary>
    /// One row of the log stock reports: the row of ItemEstoqueTora plus the log's status and the
    /// codes of the log and of the entry, sawing or other exit that moved it.
    /// </summary>
    public class ItemEstoqueTora1 : ItemEstoqueTora
    {
        public string statusTora { get; set; }
        public int codigoTora { get; set; }
        public int codigoEntrada { get; set; }
        public int codigoSerragem { get; set; }
        public int codigoOutraSaida { get; set; }
    }
}
