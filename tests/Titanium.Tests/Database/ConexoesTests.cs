using System;
using System.Data.EntityClient;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace Titanium.Tests.Database
{
    public class ConexoesTests
    {
        static string Raiz()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Titanium.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        // Each program's App.config holds, under the names its login reads with Login.AtualizaConexao, entity
        // connection strings whose metadata are embedded in the parts and whose store part is in the order
        // that AtualizaConexao rewrites (server, user id, password, persist security info, database).
        [Theory]
        [InlineData("003_FrotaTitanium", "TitaniumEntidades CashEntidades FrotaEntidades")]
        [InlineData("007_DalvatecTitanium", "TitaniumEntidades CashEntidades FrotaEntidades RalritorEntidades DalvatecEntidades")]
        [InlineData("009_RalritorPdvTitanium", "TitaniumEntidades CashEntidades RalritorEntidades RalritorPdvEntidades")]
        public void AppConfigTemAsConexoesQueOLoginLe(string programa, string nomes)
        {
            var conexoes = XDocument.Load(Path.Combine(Raiz(), programa, "App.config")).Root.Element("connectionStrings").Elements("add")
                .ToDictionary(e => (string)e.Attribute("name"), e => (string)e.Attribute("connectionString"));
            var recursos = new[] { typeof(Titanium.Estrutura), typeof(Cash.Estrutura), typeof(Frota.Estrutura), typeof(Gourmet.Estrutura), typeof(Dalvatec.Estrutura), typeof(Ralritor.Estrutura) }
                .SelectMany(t => t.Assembly.GetManifestResourceNames()).ToList();
            foreach (var nome in nomes.Split(' '))
            {
                Assert.True(conexoes.ContainsKey(nome), programa + " não tem " + nome);
                var entidade = new EntityConnectionStringBuilder(conexoes[nome]);
                Assert.Equal("MySql.Data.MySqlClient", entidade.Provider);
                foreach (var recurso in entidade.Metadata.Split('|'))
                    Assert.Contains(recurso.Replace("res://*/", ""), recursos);
                string s = conexoes[nome];
                int[] posicoes = { s.IndexOf("server="), s.ToUpper().IndexOf(";USER"), s.IndexOf("user id="), s.ToUpper().IndexOf(";PASSWORD"),
                    s.IndexOf("password="), s.ToUpper().IndexOf(";PERSIST"), s.IndexOf("database="), s.LastIndexOf("\"") };
                Assert.True(posicoes.All(p => p >= 0) && posicoes.Zip(posicoes.Skip(1), (a, b) => a < b).All(x => x), nome + ": " + s);
            }
        }
    }
}
