/*
 * Holds a report line's text and optional group, replacing the marker "@emBranco" with a fixed row
 * of pipe-separated blanks.
 */
namespace Titanium.Utilitarios
{
    public class LinhaRelatorio
    {
        public string Conteudo { get; set; }
        public string Grupo { get; set; }

        public LinhaRelatorio(string conteudo, string grupo = "")
        {
            if (conteudo == "@emBranco")
                conteudo = " | | | | | | | | | |";

            Conteudo = conteudo;
            Grupo = grupo;
        }
    }
}
