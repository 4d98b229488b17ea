/*
 * Holds one line of report text together with the name of the group it belongs to.
 */
namespace Ralritor.Utilitarios
{
    public class LinhaRelatorio
    {
        private string conteudo;
        public string Conteudo
        {
            get { return conteudo; }
            set { conteudo = value;  }
        }

        private string grupo;
        public string Grupo
        {
            get { return grupo; }
            set { grupo = value; }
        }

        public LinhaRelatorio(string conteudo, string grupo = "")
        {
            // The "@emBranco" marker is replaced by a fixed run of pipe separators, producing an
            // empty row; grupo defaults to an empty string.
            if (conteudo == "@emBranco") conteudo = " | | | | | | | | | |";
            Conteudo = conteudo;
            Grupo = grupo;
            
        }
    }
}
