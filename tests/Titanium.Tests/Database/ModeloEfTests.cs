using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Xunit;

namespace Titanium.Tests.Database
{
    public class ModeloEfTests
    {
        static readonly XNamespace S = "http://schemas.microsoft.com/ado/2009/02/edm/ssdl";
        static readonly XNamespace C = "http://schemas.microsoft.com/ado/2008/09/edm";

        static Assembly Parte(string nome)
        {
            switch (nome)
            {
                case "Titanium": return typeof(Titanium.Estrutura).Assembly;
                case "Cash": return typeof(Cash.Estrutura).Assembly;
                case "Frota": return typeof(Frota.Estrutura).Assembly;
                case "Gourmet": return typeof(Gourmet.Estrutura).Assembly;
                case "Dalvatec": return typeof(Dalvatec.Estrutura).Assembly;
                default: return typeof(Ralritor.Estrutura).Assembly;
            }
        }

        [Theory]
        [InlineData("Titanium", "TitaniumModelo", "TitaniumEntidades")]
        [InlineData("Cash", "CashModelo", "CashEntidades")]
        [InlineData("Frota", "FrotaModelo", "FrotaEntidades")]
        [InlineData("Gourmet", "GourmetModelo", "GourmetEntidades")]
        [InlineData("Dalvatec", "DalvatecModelo", "DalvatecEntidades")]
        [InlineData("Ralritor", "RalritorModelo", "RalritorEntidades")]
        public void ConceitualCarregaComAsEntidadesDaParte(string parte, string modelo, string container)
        {
            var edm = ModeloEf.CarregaConceitual(Parte(parte), ModeloEf.Recurso(Parte(parte), modelo + ".csdl"));

            var conjuntos = edm.GetItems<System.Data.Metadata.Edm.EntityContainer>().Single(c => c.Name == container).BaseEntitySets;
            var contexto = Parte(parte).GetType(parte + "." + container);
            var objectSets = contexto.GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(System.Data.Objects.ObjectSet<>));
            Assert.Equal(objectSets.Select(p => p.Name).OrderBy(n => n), conjuntos.OfType<System.Data.Metadata.Edm.EntitySet>().Select(c => c.Name).OrderBy(n => n));
        }

        [Theory]
        [InlineData("Type=\"String\"", "Type=\"Int32\"")]
        [InlineData("<Property Name=\"nome_", "<Property Name=\"outro_nome_")]
        public void EntidadeQueNaoConfereERecusada(string de, string para)
        {
            string csdl = ModeloEf.Recurso(Parte("Frota"), "FrotaModelo.csdl");
            int i = csdl.IndexOf(de);
            csdl = csdl.Substring(0, i) + para + csdl.Substring(i + de.Length);

            Assert.Throws<MappingException>(() => ModeloEf.CarregaConceitual(Parte("Frota"), csdl));
        }

        [Theory]
        [InlineData("Titanium", "TitaniumModelo")]
        [InlineData("Cash", "CashModelo")]
        [InlineData("Frota", "FrotaModelo")]
        [InlineData("Gourmet", "GourmetModelo")]
        [InlineData("Dalvatec", "DalvatecModelo")]
        [InlineData("Ralritor", "RalritorModelo")]
        public void ArmazenamentoSaoAsTabelasQueAsEstruturasCriam(string parte, string modelo)
        {
            var ssdl = XDocument.Parse(ModeloEf.Recurso(Parte(parte), modelo + ".ssdl")).Root;
            var csdl = XDocument.Parse(ModeloEf.Recurso(Parte(parte), modelo + ".csdl")).Root;
            Assert.Equal("MySql.Data.MySqlClient", (string)ssdl.Attribute("Provider"));
            var tabelas = ModeloEf.TabelasDasEstruturas();
            var erros = new List<string>();
            foreach (var tipo in ssdl.Elements(S + "EntityType"))
            {
                string nome = (string)tipo.Attribute("Name");
                Tabela tabela;
                if (!tabelas.TryGetValue(nome, out tabela)) { erros.Add(nome + ": nenhuma Estrutura cria a tabela"); continue; }
                // VerificaEstrutura creates each table with its key column (the first one flagged as key).
                string chave = (string)tipo.Element(S + "Key").Elements().Single().Attribute("Name");
                if (!tabela.Campos.First(c => c.Chave).Nome.Equals(chave, StringComparison.OrdinalIgnoreCase))
                    erros.Add(nome + ": chave " + chave + ", a Estrutura cria " + tabela.Campos.First(c => c.Chave).Nome);
                var entidade = csdl.Elements(C + "EntityType").Single(e => (string)e.Attribute("Name") == nome);
                foreach (var propriedade in tipo.Elements(S + "Property"))
                {
                    string coluna = nome + "." + (string)propriedade.Attribute("Name");
                    var campo = tabela.Campos.FirstOrDefault(c => c.Nome.Equals((string)propriedade.Attribute("Name"), StringComparison.OrdinalIgnoreCase));
                    if (campo == null) { erros.Add(coluna + ": a Estrutura não cria a coluna"); continue; }
                    var mysql = ModeloEf.TipoMySql(campo.Atributos);
                    string tipoSsdl = (string)propriedade.Attribute("Type");
                    string tipoEntidade = (string)entidade.Elements(C + "Property").FirstOrDefault(p => (string)p.Attribute("Name") == (string)propriedade.Attribute("Name"))?.Attribute("Type");
                    bool chaveDoModelo = tipo.Element(S + "Key").Elements().Any(k => (string)k.Attribute("Name") == (string)propriedade.Attribute("Name"));
                    if (tipoSsdl != mysql.Tipo)
                    {
                        // Only a number that the entity class holds in a type that takes every value of the column: MySQL
                        // converts it on reading. Not a key: EF takes a key's value as the reader gives it and checks its type.
                        bool entidadeLe = !chaveDoModelo && ModeloEf.Numerico(mysql.Tipo) && ModeloEf.Numerico(tipoSsdl)
                            && ModeloEf.TipoEdm(tipoSsdl) == tipoEntidade && ModeloEf.Cabe(mysql.Tipo, tipoEntidade);
                        if (!entidadeLe) erros.Add(coluna + ": " + tipoSsdl + (chaveDoModelo ? " (chave)" : "") + ", a Estrutura cria " + campo.Atributos);
                    }
                    else if ((int?)propriedade.Attribute("MaxLength") != mysql.Tamanho || (int?)propriedade.Attribute("Precision") != mysql.Precisao || (int?)propriedade.Attribute("Scale") != mysql.Escala)
                        erros.Add(coluna + ": tamanho ou precisão diferentes de " + campo.Atributos);
                    if ((string)propriedade.Attribute("Nullable") == "false" && !mysql.NaoNulo && !campo.Chave)
                        erros.Add(coluna + ": não nula no modelo, nula na Estrutura");
                    if ((string)propriedade.Attribute("Nullable") != "false" && mysql.NaoNulo && !mysql.AutoIncremento && !campo.Atributos.ToLowerInvariant().Contains("default"))
                        erros.Add(coluna + ": nula no modelo, not null sem valor padrão na Estrutura");
                    if (((string)propriedade.Attribute("StoreGeneratedPattern") == "Identity") != mysql.AutoIncremento)
                        erros.Add(coluna + ": AUTO_INCREMENT diferente de " + campo.Atributos);
                }
            }
            Assert.True(erros.Count == 0, string.Join("\n", erros));
        }
    }
}
