namespace Frota.Utilitarios
{
    /// <summary>
    /// One line of report content with an optional group name used to group lines in the report.
    /// </summary>
    public class LinhaRelatorio
    {
        private string conteudo;
        public string Conteudo
        {
            get { return conteudo; }
            set { conteudo = value; }
        }

        private string grupo;
        public string Grupo
        {
            get { return grupo; }
            set { grupo = value; }
        }

        public LinhaRelatorio(string conteudo, string grupo = "")
        {
            if (conteudo == "@emBranco")
                conteudo = " | | | | | | | | | |";
            Conteudo = conteudo;
            Grupo = grupo;
        }
    }
}
