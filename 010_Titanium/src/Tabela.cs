/*
 * Plain data holders describe a table by its name, description, a flag and an ordered list of
 * fields, each field with a name, an attributes string and a key flag.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
namespace Titanium
{
    public class Tabela
    {
        public string Nome { get; set; }

        public List<Campo> Campos { get; set; }

        public string Descricao { get; set; }
        public bool PodeZerarRegistros { get; set; }

        public Tabela(string nome, string descricao = "", bool podeZerarRegistros = false)
        {
            this.Nome = nome;
            // Starts empty rather than null, so fields can be added right after construction
            // without a null check.
            Campos = new List<Campo>();
            this.Descricao = descricao;
            this.PodeZerarRegistros = podeZerarRegistros;
        }
    }

    public class Campo
    {
        public string Nome { get; set; }
        public string Atributos { get; set; }
        public bool Chave { get; set; }

        public Campo(string nome, string atributos, bool chave = false)
        {
            this.Nome = nome;
            this.Chave = chave;
            this.Atributos = atributos;
        }
    }
}
