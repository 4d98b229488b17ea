/*
 * Holds one document row as six public string properties, with no behaviour or validation, so any
 * of them stays null until it is set.
 */
namespace Ralritor.Movimento.CTe.Relatorios
{
    public class DacteNFeItem
    {
        public string identreg { get; set; }
        public string identregcabecalho { get; set; }
        public string tipoDoc { get; set; }
        public string numeroNfe { get; set; }
        public string chaveNfe { get; set; }
        public string serieNfe { get; set; }
    }
}
