// Test helper: loads a model's Entity Framework metadata, embedded in its part's assembly, with Mono's
// System.Data.Entity, and holds the tables that the parts' Estrutura classes create.
// Mono's System.Data.Entity lacks the XSD resources with which EF validates a conceptual schema while
// reading it, so EsquemasEdm hands it, through AppDomain.ResourceResolve, schemas that admit any
// content for each CSDL namespace: EF's own checks (types, keys, associations, the object mapping)
// are left as they are. And Mono can't load the parts' WPF-derived types, so ObjectItemCollection gets
// the part's assembly through TiposCarregaveis, which lists only the types that load.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Linq;

namespace Titanium.Tests.Database
{
    static class ModeloEf
    {
        static ModeloEf()
        {
            AppDomain.CurrentDomain.ResourceResolve += (s, e) => e.Name.StartsWith("System.Data.Resources.") ? new EsquemasEdm() : null;
        }

        public static string Recurso(Assembly parte, string nome)
        {
            using (var s = parte.GetManifestResourceStream(nome))
            {
                if (s == null) throw new InvalidOperationException(parte.GetName().Name + " não tem o recurso " + nome);
                return new StreamReader(s).ReadToEnd();
            }
        }

        /// <summary>
        /// Loads the conceptual model and the part's entity classes, and maps every entity and association
        /// of the one onto the other, as an ObjectContext does; throws where they disagree.
        /// </summary>
        public static EdmItemCollection CarregaConceitual(Assembly parte, string csdl)
        {
            var construtor = typeof(EdmItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                .First(c => c.GetParameters().Length == 3);
            var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(csdl)) }, new ReadOnlyCollection<string>(new[] { "modelo.csdl" }), null };
            var edm = (EdmItemCollection)construtor.Invoke(argumentos);
            var erros = (IList<EdmSchemaError>)argumentos[2];
            if (erros.Any(e => e.Severity == EdmSchemaErrorSeverity.Error))
                throw new System.Data.MetadataException(string.Join("\n", erros.Select(e => e.ErrorCode + " linha " + e.Line + ": " + e.Message)));

            var objetos = new ObjectItemCollection();
            try { objetos.LoadFromAssembly(new TiposCarregaveis(parte), edm); }
            catch (System.Data.MetadataException)
            {
                // Mono lacks the message texts: ask EF's loader for the errors themselves.
                var cache = typeof(ObjectItemCollection).Assembly.GetType("System.Data.Metadata.Edm.AssemblyCache");
                var conhecidas = typeof(ObjectItemCollection).Assembly.GetType("System.Data.Metadata.Edm.KnownAssembliesSet");
                var carrega = cache.GetMethods(BindingFlags.Static | BindingFlags.NonPublic).First(m => m.Name == "LoadAssembly" && m.GetParameters().Length == 8);
                var args = new object[] { new TiposCarregaveis(parte), false, Activator.CreateInstance(conhecidas, true), edm, null, null, null, null };
                carrega.Invoke(null, args);
                throw new System.Data.MetadataException(string.Join("\n", ((System.Collections.IEnumerable)args[7]).Cast<EdmError>().Select(e => e.Message)));
            }
            var ws = new MetadataWorkspace();
            ws.RegisterItemCollection(edm);
            ws.RegisterItemCollection(objetos);
            var mapa = typeof(MetadataWorkspace).GetMethod("GetMap", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(GlobalItem), typeof(DataSpace) }, null);
            foreach (var tipo in edm.GetItems<EntityType>())
                Mapeia(mapa, ws, ws.GetObjectSpaceType(tipo));
            foreach (var associacao in edm.GetItems<AssociationType>())
                Mapeia(mapa, ws, ws.GetItem<AssociationType>(associacao.FullName, DataSpace.OSpace));
            return edm;
        }

        static void Mapeia(MethodInfo mapa, MetadataWorkspace ws, GlobalItem item)
        {
            try { mapa.Invoke(ws, new object[] { item, DataSpace.OCSpace }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>The tables of every part's Estrutura, the first description of each name, as the logins list them.</summary>
        public static Dictionary<string, Tabela> TabelasDasEstruturas()
        {
            var tabelas = new Dictionary<string, Tabela>();
            foreach (var lista in new[] { new Titanium.Estrutura().Tabelas, new Cash.Estrutura().Tabelas, new Frota.Estrutura().Tabelas,
                new Ralritor.Estrutura().Tabelas, new Dalvatec.Estrutura().Tabelas, new Gourmet.Estrutura().Tabelas })
                foreach (var t in lista)
                    if (!tabelas.ContainsKey(t.Nome)) tabelas[t.Nome] = t;
            return tabelas;
        }

        /// <summary>The MySQL type of a column definition as the provider's manifest names it, with its facets.</summary>
        public static (string Tipo, int? Tamanho, int? Precisao, int? Escala, bool NaoNulo, bool AutoIncremento) TipoMySql(string atributos)
        {
            var m = Regex.Match(atributos.Trim().ToLowerInvariant(), @"^(\w+)\s*(?:\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\))?(\s+unsigned)?");
            string tipo = m.Groups[1].Value;
            int? a = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : null;
            int? b = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : null;
            if (tipo == "integer" || tipo == "mediumint") tipo = "int";
            if (tipo == "boolean") tipo = "bool";
            if (tipo == "tinyint" && a == 1) tipo = "bool";
            else if (tipo == "tinyint" && m.Groups[4].Success) tipo = "utinyint";
            bool texto = tipo == "varchar" || tipo == "char";
            return (tipo, texto ? a ?? 1 : null, tipo == "decimal" ? a ?? 10 : null, tipo == "decimal" ? b ?? 0 : null,
                Regex.IsMatch(atributos, @"not\s+null", RegexOptions.IgnoreCase), Regex.IsMatch(atributos, "auto_increment", RegexOptions.IgnoreCase));
        }

        static readonly string[] numericos = { "tinyint", "utinyint", "smallint", "int", "bigint", "decimal", "double", "float" };
        public static bool Numerico(string tipo) { return numericos.Contains(tipo); }

        static readonly Dictionary<string, (decimal Min, decimal Max)> faixas = new Dictionary<string, (decimal, decimal)>
        {
            { "SByte", (sbyte.MinValue, sbyte.MaxValue) }, { "Byte", (byte.MinValue, byte.MaxValue) }, { "Int16", (short.MinValue, short.MaxValue) },
            { "Int32", (int.MinValue, int.MaxValue) }, { "Int64", (long.MinValue, long.MaxValue) },
        };

        /// <summary>Whether the EDM type of an entity property takes every value of a numeric MySQL type.</summary>
        public static bool Cabe(string tipoMySql, string tipoEntidade)
        {
            string coluna = TipoEdm(tipoMySql);
            if (faixas.ContainsKey(coluna) && faixas.ContainsKey(tipoEntidade))
                return faixas[tipoEntidade].Min <= faixas[coluna].Min && faixas[coluna].Max <= faixas[tipoEntidade].Max;
            if (tipoEntidade == "Decimal") return faixas.ContainsKey(coluna) || coluna == "Decimal";
            return (tipoEntidade == "Double" || tipoEntidade == "Single") && (faixas.ContainsKey(coluna) || coluna == "Single");
        }

        /// <summary>The EDM primitive type that a MySQL store type reads into.</summary>
        public static string TipoEdm(string tipo)
        {
            switch (tipo)
            {
                case "smallint": return "Int16";
                case "int": return "Int32";
                case "bigint": return "Int64";
                case "tinyint": return "SByte";
                case "utinyint": return "Byte";
                case "bool": case "bit": return "Boolean";
                case "decimal": return "Decimal";
                case "double": return "Double";
                case "float": return "Single";
                case "date": case "datetime": case "timestamp": return "DateTime";
                case "time": return "Time";
                case "blob": case "longblob": case "mediumblob": return "Binary";
                default: return "String";
            }
        }
    }

    /// <summary>A part's assembly as EF sees it, listing only the types that load under Mono.</summary>
    class TiposCarregaveis : Assembly
    {
        readonly Assembly a;
        public TiposCarregaveis(Assembly a) { this.a = a; }
        public override Type[] GetTypes()
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null).ToArray(); }
        }
        public override Type[] GetExportedTypes() { return GetTypes().Where(t => t.IsVisible).ToArray(); }
        public override string FullName { get { return a.FullName; } }
        public override AssemblyName GetName() { return a.GetName(); }
        public override AssemblyName GetName(bool copiedName) { return a.GetName(copiedName); }
        public override object[] GetCustomAttributes(bool inherit) { return a.GetCustomAttributes(inherit); }
        public override object[] GetCustomAttributes(Type attributeType, bool inherit) { return a.GetCustomAttributes(attributeType, inherit); }
        public override bool IsDefined(Type attributeType, bool inherit) { return a.IsDefined(attributeType, inherit); }
        public override AssemblyName[] GetReferencedAssemblies() { return a.GetReferencedAssemblies(); }
        public override Type GetType(string name, bool throwOnError, bool ignoreCase) { return a.GetType(name, throwOnError, ignoreCase); }
        public override Stream GetManifestResourceStream(string name) { return a.GetManifestResourceStream(name); }
        public override string[] GetManifestResourceNames() { return a.GetManifestResourceNames(); }
        public override string Location { get { return a.Location; } }
        public override bool Equals(object o) { return ReferenceEquals(o, this) || ReferenceEquals(o, a); }
        public override int GetHashCode() { return a.GetHashCode(); }
    }

    /// <summary>The XSD resources that Mono's System.Data.Entity lacks: each admits any content in its namespace.</summary>
    class EsquemasEdm : Assembly
    {
        static readonly Dictionary<string, string> espacos = new Dictionary<string, string>
        {
            { "CSDLSchema_1", "http://schemas.microsoft.com/ado/2006/04/edm" },
            { "CSDLSchema_1_1", "http://schemas.microsoft.com/ado/2007/05/edm" },
            { "CSDLSchema_2", "http://schemas.microsoft.com/ado/2008/09/edm" },
            { "CSDLSchema_3", "http://schemas.microsoft.com/ado/2009/11/edm" },
            { "CodeGenerationSchema", "http://schemas.microsoft.com/ado/2006/04/codegeneration" },
            { "AnnotationSchema", "http://schemas.microsoft.com/ado/2009/02/edm/annotation" },
            { "SSDLSchema", "http://schemas.microsoft.com/ado/2006/04/edm/ssdl" },
            { "SSDLSchema_2", "http://schemas.microsoft.com/ado/2009/02/edm/ssdl" },
            { "SSDLSchema_3", "http://schemas.microsoft.com/ado/2009/11/edm/ssdl" },
            { "EntityStoreSchemaGenerator", "http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator" },
            { "CSMSL_1", "urn:schemas-microsoft-com:windows:storage:mapping:CS" },
            { "CSMSL_2", "http://schemas.microsoft.com/ado/2008/09/mapping/cs" },
            { "CSMSL_3", "http://schemas.microsoft.com/ado/2009/11/mapping/cs" },
            { "ProviderServices.ProviderManifest", "http://schemas.microsoft.com/ado/2006/04/edm/providermanifest" },
        };

        public override Stream GetManifestResourceStream(string name)
        {
            string espaco;
            if (!espacos.TryGetValue(name.Replace("System.Data.Resources.", "").Replace(".xsd", ""), out espaco)) return null;
            string xsd = "<xs:schema targetNamespace=\"" + espaco + "\" elementFormDefault=\"qualified\" xmlns:xs=\"http://www.w3.org/2001/XMLSchema\">" +
                string.Concat(new[] { "Schema", "Mapping", "ProviderManifest" }.Select(raiz => "<xs:element name=\"" + raiz + "\"><xs:complexType><xs:sequence><xs:any namespace=\"##any\" processContents=\"skip\" minOccurs=\"0\" maxOccurs=\"unbounded\" /></xs:sequence>" +
                "<xs:anyAttribute namespace=\"##any\" processContents=\"skip\" /></xs:complexType></xs:element>")) + "</xs:schema>";
            return new MemoryStream(Encoding.UTF8.GetBytes(xsd));
        }
    }
}
