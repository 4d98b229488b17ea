// Test helper: Frota's entity context over a private MariaDB server, so that the fleet's stock rules run
// their LINQ to Entities queries and SaveChanges for real under Mono.
// MySql.Data 6.9 hands Entity Framework 4 over to Connector/NET's EF provider (MySql.Data.Entity), which no
// registry serves: ProvedorMySql stands in for it, with the store types of the models' SSDL and a SQL
// generator for the command trees of single-table queries, inserts, updates and deletes. It talks to the
// server through MySqlConnector, because MySql.Data 6.9 can't open a connection to MariaDB 10.11 (it reads
// every collation's id, and the server lists collations with none). The fixture starts the server in a
// folder of its own (mariadb-install-db and mariadbd, from mariadb-server) on a free port and stops it at
// the end; the tables are those that Titanium.Estrutura and Frota.Estrutura describe, as the login builds them.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Common.CommandTrees.ExpressionBuilder;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Xml;
using MySqlConnector;
using Titanium.Tests.Database;
using Xunit;

namespace Titanium.Tests.Estoques
{
    [CollectionDefinition("BancoFrota")]
    public class ColecaoBancoFrota : ICollectionFixture<BancoFrota> { }

    public class BancoFrota : IDisposable
    {
        readonly string pasta = Path.Combine(Path.GetTempPath(), "frota-testes-" + Guid.NewGuid().ToString("N"));
        readonly Process servidor;
        readonly string conexao;
        readonly MetadataWorkspace modelo;

        public BancoFrota()
        {
            Directory.CreateDirectory(pasta);
            string dados = Path.Combine(pasta, "dados");
            Executa("mariadb-install-db", "--no-defaults --datadir=" + dados + " --user=root --auth-root-authentication-method=normal --skip-test-db");
            int porta = PortaLivre();
            servidor = Process.Start(new ProcessStartInfo("mariadbd", "--no-defaults --datadir=" + dados + " --user=root --port=" + porta +
                " --bind-address=127.0.0.1 --socket=" + Path.Combine(pasta, "s.sock") + " --pid-file=" + Path.Combine(pasta, "m.pid") +
                " --skip-grant-tables --log-error=" + Path.Combine(pasta, "erro.log")) { UseShellExecute = false });
            try
            {
                conexao = "server=127.0.0.1;port=" + porta + ";user id=root;password=;persist security info=True;database=frota";
                for (int i = 0; ; i++)
                {
                    try
                    {
                        using (var c = new MySqlConnection(conexao.Replace("database=frota", "database=mysql")))
                        {
                            c.Open();
                            new MySqlCommand("CREATE DATABASE frota", c).ExecuteNonQuery();
                        }
                        break;
                    }
                    catch (MySqlException) when (i < 300 && !servidor.HasExited) { System.Threading.Thread.Sleep(100); }
                }
                using (var c = new MySqlConnection(conexao))
                {
                    c.Open();
                    foreach (var tabela in new global::Titanium.Estrutura().Tabelas.Concat(new global::Frota.Estrutura().Tabelas).GroupBy(t => t.Nome).Select(g => g.First()))
                        new MySqlCommand("CREATE TABLE `" + tabela.Nome + "` (" + string.Join(", ", tabela.Campos.GroupBy(p => p.Nome.ToLowerInvariant()).Select(p => "`" + p.First().Nome + "` " + p.First().Atributos)) +
                            ", PRIMARY KEY (`" + tabela.Campos.First(p => p.Chave).Nome + "`))", c).ExecuteNonQuery();
                }

                ProvedorMySql.Registra();
                var parte = typeof(global::Frota.FrotaEntidades).Assembly;
                var conceitual = ModeloEf.CarregaConceitual(parte, ModeloEf.Recurso(parte, "FrotaModelo.csdl"));
                // Through the constructor that returns the schema errors: Mono's System.Data.Entity has no message texts.
                var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "FrotaModelo.ssdl"))) }, new ReadOnlyCollection<string>(new[] { "FrotaModelo.ssdl" }), null };
                var armazenamento = (StoreItemCollection)typeof(StoreItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(c => c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.IsByRef).Invoke(argumentos);
                var erros = (IList<EdmSchemaError>)argumentos[2];
                if (erros.Any(e => e.Severity == EdmSchemaErrorSeverity.Error))
                    throw new MetadataException(string.Join("\n", erros.Select(e => e.ErrorCode + " linha " + e.Line + ": " + e.Message)));
                var objetos = new ObjectItemCollection();
                objetos.LoadFromAssembly(new TiposCarregaveis(parte), conceitual);
                modelo = new MetadataWorkspace();
                modelo.RegisterItemCollection(conceitual);
                modelo.RegisterItemCollection(armazenamento);
                modelo.RegisterItemCollection(new StorageMappingItemCollection(conceitual, armazenamento, new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "FrotaModelo.msl"))) }));
                modelo.RegisterItemCollection(objetos);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>A new context over the database, as the screens open one.</summary>
        public global::Frota.FrotaEntidades Contexto()
        {
            return new global::Frota.FrotaEntidades(new EntityConnection(modelo, new ProvedorMySql.Conexao(new MySqlConnection(conexao))));
        }

        /// <summary>Runs plain SQL, to set up rows and to read what the rules wrote.</summary>
        public object Sql(string sql)
        {
            using (var c = new MySqlConnection(conexao))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        static void Executa(string programa, string argumentos)
        {
            var p = Process.Start(new ProcessStartInfo(programa, argumentos) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string saida = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(programa + ": " + saida);
        }

        static int PortaLivre()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int porta = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return porta;
        }

        public void Dispose()
        {
            if (!servidor.HasExited) servidor.Kill();
            servidor.WaitForExit();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }

    /// <summary>The EF4 provider for MySQL that Connector/NET's MySql.Data.Entity gives, in the few parts that these tests reach.</summary>
    static class ProvedorMySql
    {
        /// <summary>Registers the provider under the invariant name that the models' SSDL names; one caller at a time, as test classes run in parallel.</summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public static void Registra()
        {
            DbProviderFactories.GetFactoryClasses();
            var tabela = typeof(DbProviderFactories).GetFields(BindingFlags.Static | BindingFlags.NonPublic)
                .Where(f => f.FieldType == typeof(DataTable)).Select(f => (DataTable)f.GetValue(null)).First(t => t != null);
            lock (tabela)
            {
                var linha = tabela.Rows.Cast<DataRow>().FirstOrDefault(r => (string)r["InvariantName"] == "MySql.Data.MySqlClient");
                if (linha != null && (string)linha["AssemblyQualifiedName"] == typeof(Fabrica).AssemblyQualifiedName) return;
                if (linha != null) tabela.Rows.Remove(linha);
                tabela.Rows.Add("MySQL", "MySQL", "MySql.Data.MySqlClient", typeof(Fabrica).AssemblyQualifiedName);
            }
        }

        public class Fabrica : DbProviderFactory, IServiceProvider
        {
            public static readonly Fabrica Instance = new Fabrica();
            public override DbConnection CreateConnection() { return new Conexao(new MySqlConnection()); }
            public override DbCommand CreateCommand() { return new Comando(new MySqlCommand()); }
            public override DbParameter CreateParameter() { return new MySqlParameter(); }
            public object GetService(Type tipo) { return tipo == typeof(DbProviderServices) ? Servicos.Instance : null; }
        }

        public class Conexao : DbConnection
        {
            public readonly MySqlConnection Interna;
            public Conexao(MySqlConnection interna) { Interna = interna; }
            public override string ConnectionString { get { return Interna.ConnectionString; } set { Interna.ConnectionString = value; } }
            public override string Database { get { return Interna.Database; } }
            public override string DataSource { get { return Interna.DataSource; } }
            public override string ServerVersion { get { return Interna.ServerVersion; } }
            public override ConnectionState State { get { return Interna.State; } }
            public override void ChangeDatabase(string banco) { Interna.ChangeDatabase(banco); }
            public override void Open() { Interna.Open(); }
            public override void Close() { Interna.Close(); }
            protected override DbTransaction BeginDbTransaction(IsolationLevel nivel) { return Interna.BeginTransaction(nivel); }
            protected override DbCommand CreateDbCommand() { return new Comando(Interna.CreateCommand()) { Connection = this }; }
            protected override DbProviderFactory DbProviderFactory { get { return Fabrica.Instance; } }
            protected override void Dispose(bool disposing) { if (disposing) Interna.Dispose(); base.Dispose(disposing); }
        }

        public class Comando : DbCommand, ICloneable
        {
            readonly MySqlCommand interno;
            Conexao conexao;
            public Comando(MySqlCommand interno) { this.interno = interno; }
            public override string CommandText { get { return interno.CommandText; } set { interno.CommandText = value; } }
            public override int CommandTimeout { get { return interno.CommandTimeout; } set { interno.CommandTimeout = value; } }
            public override CommandType CommandType { get { return interno.CommandType; } set { interno.CommandType = value; } }
            public override UpdateRowSource UpdatedRowSource { get { return interno.UpdatedRowSource; } set { interno.UpdatedRowSource = value; } }
            protected override DbConnection DbConnection
            {
                get { return conexao; }
                set { conexao = (Conexao)value; interno.Connection = conexao == null ? null : conexao.Interna; }
            }
            protected override DbTransaction DbTransaction { get { return interno.Transaction; } set { interno.Transaction = (MySqlTransaction)value; } }
            protected override DbParameterCollection DbParameterCollection { get { return interno.Parameters; } }
            public override bool DesignTimeVisible { get; set; }
            public override void Cancel() { interno.Cancel(); }
            protected override DbParameter CreateDbParameter() { return interno.CreateParameter(); }
            protected override DbDataReader ExecuteDbDataReader(CommandBehavior comportamento) { try { return interno.ExecuteReader(comportamento); } catch (MySqlException e) { throw new DataException(e.Message + "\n" + interno.CommandText, e); } }
            public override int ExecuteNonQuery() { return interno.ExecuteNonQuery(); }
            public override object ExecuteScalar() { return interno.ExecuteScalar(); }
            public override void Prepare() { interno.Prepare(); }
            public object Clone() { return new Comando(interno.Clone()) { conexao = conexao }; }
        }

        class Servicos : DbProviderServices
        {
            public static readonly Servicos Instance = new Servicos();

            protected override string GetDbProviderManifestToken(DbConnection conexao) { return "5.5"; }
            protected override DbProviderManifest GetDbProviderManifest(string token) { return new Manifesto(); }

            protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifesto, DbCommandTree arvore)
            {
                var comando = new Comando(new MySqlCommand());
                comando.CommandText = new GeradorSql().Gera(arvore);
                foreach (var parametro in arvore.Parameters)
                    comando.Parameters.Add(new MySqlParameter(parametro.Key, null));
                return CreateCommandDefinition(comando);
            }
        }

        /// <summary>The MySQL store types that the models' SSDL use, and the EDM types that they read into.</summary>
        class Manifesto : DbXmlEnabledProviderManifest
        {
            static readonly Dictionary<string, PrimitiveTypeKind> tipos = new Dictionary<string, PrimitiveTypeKind>
            {
                { "bool", PrimitiveTypeKind.Boolean }, { "bit", PrimitiveTypeKind.Boolean }, { "tinyint", PrimitiveTypeKind.SByte },
                { "utinyint", PrimitiveTypeKind.Byte }, { "smallint", PrimitiveTypeKind.Int16 }, { "int", PrimitiveTypeKind.Int32 },
                { "bigint", PrimitiveTypeKind.Int64 }, { "decimal", PrimitiveTypeKind.Decimal }, { "double", PrimitiveTypeKind.Double },
                { "float", PrimitiveTypeKind.Single }, { "date", PrimitiveTypeKind.DateTime }, { "datetime", PrimitiveTypeKind.DateTime },
                { "timestamp", PrimitiveTypeKind.DateTime }, { "time", PrimitiveTypeKind.Time }, { "varchar", PrimitiveTypeKind.String },
                { "char", PrimitiveTypeKind.String }, { "text", PrimitiveTypeKind.String }, { "mediumtext", PrimitiveTypeKind.String },
                { "longtext", PrimitiveTypeKind.String }, { "blob", PrimitiveTypeKind.Binary }, { "mediumblob", PrimitiveTypeKind.Binary },
                { "longblob", PrimitiveTypeKind.Binary },
            };

            public Manifesto() : base(XmlReader.Create(new StringReader(Xml()))) { }

            static string Xml()
            {
                var xml = new StringBuilder("<ProviderManifest Namespace=\"MySQL\" xmlns=\"http://schemas.microsoft.com/ado/2006/04/edm/providermanifest\"><Types>");
                foreach (var t in tipos)
                {
                    xml.Append("<Type Name=\"" + t.Key + "\" PrimitiveTypeKind=\"" + t.Value + "\">");
                    if (t.Key == "varchar" || t.Key == "char")
                        xml.Append("<FacetDescriptions><MaxLength Minimum=\"1\" Maximum=\"65535\" DefaultValue=\"255\" Constant=\"false\" />" +
                            "<Unicode DefaultValue=\"true\" Constant=\"true\" /><FixedLength DefaultValue=\"" + (t.Key == "char" ? "true" : "false") + "\" Constant=\"true\" /></FacetDescriptions>");
                    else if (t.Value == PrimitiveTypeKind.String || t.Value == PrimitiveTypeKind.Binary)
                        xml.Append("<FacetDescriptions><MaxLength DefaultValue=\"2147483647\" Constant=\"true\" />" + (t.Value == PrimitiveTypeKind.String ? "<Unicode DefaultValue=\"true\" Constant=\"true\" />" : "") +
                            "<FixedLength DefaultValue=\"false\" Constant=\"true\" /></FacetDescriptions>");
                    else if (t.Value == PrimitiveTypeKind.DateTime || t.Value == PrimitiveTypeKind.Time)
                        xml.Append("<FacetDescriptions><Precision DefaultValue=\"0\" Constant=\"true\" /></FacetDescriptions>");
                    else if (t.Key == "decimal")
                        xml.Append("<FacetDescriptions><Precision Minimum=\"1\" Maximum=\"65\" DefaultValue=\"10\" Constant=\"false\" /><Scale Minimum=\"0\" Maximum=\"30\" DefaultValue=\"0\" Constant=\"false\" /></FacetDescriptions>");
                    xml.Append("</Type>");
                }
                return xml.Append("</Types><Functions /></ProviderManifest>").ToString();
            }

            public override TypeUsage GetEdmType(TypeUsage armazenado)
            {
                var tipo = PrimitiveType.GetEdmPrimitiveType(tipos[armazenado.EdmType.Name]);
                Facet f;
                if (tipo.PrimitiveTypeKind == PrimitiveTypeKind.String)
                    return armazenado.Facets.TryGetValue("MaxLength", false, out f) && f.Value is int
                        ? TypeUsage.CreateStringTypeUsage(tipo, true, armazenado.EdmType.Name == "char", (int)f.Value)
                        : TypeUsage.CreateStringTypeUsage(tipo, true, false);
                if (tipo.PrimitiveTypeKind == PrimitiveTypeKind.Decimal)
                {
                    Facet escala;
                    if (armazenado.Facets.TryGetValue("Precision", false, out f) && f.Value is byte && armazenado.Facets.TryGetValue("Scale", false, out escala) && escala.Value is byte)
                        return TypeUsage.CreateDecimalTypeUsage(tipo, (byte)f.Value, (byte)escala.Value);
                    return TypeUsage.CreateDecimalTypeUsage(tipo);
                }
                return TypeUsage.CreateDefaultTypeUsage(tipo);
            }

            public override TypeUsage GetStoreType(TypeUsage edm)
            {
                var kind = ((PrimitiveType)edm.EdmType).PrimitiveTypeKind;
                string nome = kind == PrimitiveTypeKind.String ? "text" : kind == PrimitiveTypeKind.DateTime ? "datetime" : tipos.First(t => t.Value == kind).Key;
                return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.Name == nome));
            }

            protected override XmlReader GetDbInformation(string tipoInformacao) { throw new NotSupportedException(tipoInformacao); }
        }

        /// <summary>MySQL text of a command tree: each relational expression is a derived table named after its binding.</summary>
        class GeradorSql
        {
            readonly Dictionary<string, string> apelidos = new Dictionary<string, string>();
            bool alteracao;

            public string Gera(DbCommandTree arvore)
            {
                var consulta = arvore as DbQueryCommandTree;
                if (consulta != null) return Relacao(consulta.Query);
                alteracao = true;
                var insercao = arvore as DbInsertCommandTree;
                if (insercao != null)
                {
                    string tabela = Tabela(insercao.Target);
                    var clausulas = insercao.SetClauses.Cast<DbSetClause>().ToList();
                    string sql = "INSERT INTO " + tabela + " (" + string.Join(", ", clausulas.Select(c => Expressao(c.Property))) + ") VALUES (" +
                        string.Join(", ", clausulas.Select(c => Expressao(c.Value))) + ")";
                    if (insercao.Returning == null) return sql;
                    var chave = ((DbScanExpression)insercao.Target.Expression).Target.ElementType.KeyMembers.Single();
                    return sql + "; SELECT " + Expressao(insercao.Returning) + " FROM " + tabela + " WHERE row_count() > 0 AND `" + chave.Name + "` = last_insert_id()";
                }
                var atualizacao = arvore as DbUpdateCommandTree;
                if (atualizacao != null)
                    return "UPDATE " + Tabela(atualizacao.Target) + " SET " + string.Join(", ", atualizacao.SetClauses.Cast<DbSetClause>().Select(c => Expressao(c.Property) + " = " + Expressao(c.Value))) +
                        " WHERE " + Expressao(atualizacao.Predicate);
                var exclusao = (DbDeleteCommandTree)arvore;
                return "DELETE FROM " + Tabela(exclusao.Target) + " WHERE " + Expressao(exclusao.Predicate);
            }

            static string Tabela(DbExpressionBinding alvo) { return Tabela(((DbScanExpression)alvo.Expression).Target); }

            static string Tabela(EntitySetBase conjunto)
            {
                MetadataProperty tabela;
                string nome = conjunto.MetadataProperties.TryGetValue("Table", false, out tabela) && tabela.Value != null ? (string)tabela.Value : conjunto.Name;
                return "`" + nome + "`";
            }

            string DeAlias(DbExpressionBinding ligacao, DbExpression entrada, string apelido)
            {
                apelidos[ligacao.VariableName] = apelido;
                return "(" + Relacao(entrada) + ") AS `" + apelido + "`";
            }

            string Relacao(DbExpression e)
            {
                switch (e.ExpressionKind)
                {
                    case DbExpressionKind.Scan:
                        return "SELECT * FROM " + Tabela(((DbScanExpression)e).Target);
                    case DbExpressionKind.Filter:
                        {
                            var f = (DbFilterExpression)e;
                            return "SELECT * FROM " + DeAlias(f.Input, f.Input.Expression, f.Input.VariableName) + " WHERE " + Expressao(f.Predicate);
                        }
                    case DbExpressionKind.Project:
                        {
                            var p = (DbProjectExpression)e;
                            string de = Ordenado(p.Input);
                            return "SELECT " + Colunas(p.Projection) + de;
                        }
                    case DbExpressionKind.Sort:
                    case DbExpressionKind.Limit:
                        {
                            string de = Ordenado(DbExpressionBuilder.BindAs(e, "ordenado"));
                            return "SELECT *" + de;
                        }
                    case DbExpressionKind.NewInstance:
                        return string.Join(" UNION ALL ", ((DbNewInstanceExpression)e).Arguments.Select(a => "SELECT " + Expressao(a) + " AS `X`"));
                    case DbExpressionKind.GroupBy:
                        {
                            // Keys first, then the aggregates (SUM, COUNT, ...), named as the result row names them.
                            var g = (DbGroupByExpression)e;
                            apelidos[g.Input.GroupVariableName] = g.Input.VariableName;
                            var nomes = ((RowType)((CollectionType)g.ResultType.EdmType).TypeUsage.EdmType).Properties.Select(p => p.Name).ToList();
                            var colunas = g.Keys.Select(Expressao).Concat(g.Aggregates.Cast<DbFunctionAggregate>()
                                .Select(a => a.Function.Name.ToUpperInvariant() + "(" + (a.Distinct ? "DISTINCT " : "") + Expressao(a.Arguments[0]) + ")")).ToList();
                            string de = " FROM (" + Relacao(g.Input.Expression) + ") AS `" + Apelido(g.Input.VariableName) + "`";
                            return "SELECT " + string.Join(", ", colunas.Select((c, i) => c + " AS `" + nomes[i] + "`")) + de +
                                (g.Keys.Count == 0 ? "" : " GROUP BY " + string.Join(", ", g.Keys.Select(Expressao)));
                        }
                    default:
                        throw new NotSupportedException("relação " + e.ExpressionKind);
                }
            }

            /// <summary>
            /// FROM the input of a projection; a sorted or limited input keeps its ORDER BY and LIMIT at this level, because MariaDB
            /// drops the order of a derived table.
            /// </summary>
            string Ordenado(DbExpressionBinding entrada)
            {
                var e = entrada.Expression;
                DbExpression limite = null;
                if (e.ExpressionKind == DbExpressionKind.Limit)
                {
                    limite = ((DbLimitExpression)e).Limit;
                    e = ((DbLimitExpression)e).Argument;
                }
                if (e.ExpressionKind != DbExpressionKind.Sort)
                    return " FROM " + (limite == null ? DeAlias(entrada, e, entrada.VariableName)
                        : "(" + Relacao(e) + " LIMIT " + Expressao(limite) + ") AS `" + Apelido(entrada.VariableName) + "`");
                var s = (DbSortExpression)e;
                apelidos[entrada.VariableName] = s.Input.VariableName;
                return " FROM " + DeAlias(s.Input, s.Input.Expression, s.Input.VariableName) + " ORDER BY " +
                    string.Join(", ", s.SortOrder.Select(o => Expressao(o.Expression) + (o.Ascending ? " ASC" : " DESC"))) +
                    (limite == null ? "" : " LIMIT " + Expressao(limite));
            }

            string Apelido(string variavel)
            {
                apelidos[variavel] = variavel;
                return variavel;
            }

            string Colunas(DbExpression projecao)
            {
                var nova = projecao as DbNewInstanceExpression;
                if (nova == null || !(nova.ResultType.EdmType is RowType)) return Expressao(projecao) + " AS `X`";
                var propriedades = ((RowType)nova.ResultType.EdmType).Properties;
                return string.Join(", ", nova.Arguments.Select((a, i) => Expressao(a) + " AS `" + propriedades[i].Name + "`"));
            }

            string Expressao(DbExpression e)
            {
                switch (e.ExpressionKind)
                {
                    case DbExpressionKind.Property:
                        {
                            var p = (DbPropertyExpression)e;
                            var v = p.Instance as DbVariableReferenceExpression;
                            if (alteracao || v == null) return "`" + p.Property.Name + "`";
                            string apelido;
                            return "`" + (apelidos.TryGetValue(v.VariableName, out apelido) ? apelido : v.VariableName) + "`.`" + p.Property.Name + "`";
                        }
                    case DbExpressionKind.Constant: return Literal(((DbConstantExpression)e).Value);
                    case DbExpressionKind.Null: return "NULL";
                    case DbExpressionKind.ParameterReference: return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                    case DbExpressionKind.Equals: return Binaria(e, " = ");
                    case DbExpressionKind.NotEquals: return Binaria(e, " <> ");
                    case DbExpressionKind.GreaterThan: return Binaria(e, " > ");
                    case DbExpressionKind.GreaterThanOrEquals: return Binaria(e, " >= ");
                    case DbExpressionKind.LessThan: return Binaria(e, " < ");
                    case DbExpressionKind.LessThanOrEquals: return Binaria(e, " <= ");
                    case DbExpressionKind.And: return Binaria(e, " AND ");
                    case DbExpressionKind.Or: return Binaria(e, " OR ");
                    case DbExpressionKind.Not: return "(NOT " + Expressao(((DbNotExpression)e).Argument) + ")";
                    case DbExpressionKind.IsNull: return "(" + Expressao(((DbIsNullExpression)e).Argument) + " IS NULL)";
                    case DbExpressionKind.IsEmpty: return "(NOT EXISTS (" + Relacao(((DbIsEmptyExpression)e).Argument) + "))";
                    case DbExpressionKind.Cast: return Expressao(((DbCastExpression)e).Argument);
                    case DbExpressionKind.Plus: return Aritmetica(e, " + ");
                    case DbExpressionKind.Minus: return Aritmetica(e, " - ");
                    case DbExpressionKind.Multiply: return Aritmetica(e, " * ");
                    case DbExpressionKind.Divide: return Aritmetica(e, " / ");
                    case DbExpressionKind.UnaryMinus: return "(-" + Expressao(((DbArithmeticExpression)e).Arguments[0]) + ")";
                    case DbExpressionKind.Case:
                        {
                            var c = (DbCaseExpression)e;
                            return "CASE" + string.Concat(c.When.Select((w, i) => " WHEN " + Expressao(w) + " THEN " + Expressao(c.Then[i]))) + " ELSE " + Expressao(c.Else) + " END";
                        }
                    case DbExpressionKind.NewInstance: return Colunas(e);
                    default: throw new NotSupportedException("expressão " + e.ExpressionKind);
                }
            }

            string Binaria(DbExpression e, string operador)
            {
                var b = (DbBinaryExpression)e;
                return "(" + Expressao(b.Left) + operador + Expressao(b.Right) + ")";
            }

            string Aritmetica(DbExpression e, string operador)
            {
                var a = (DbArithmeticExpression)e;
                return "(" + Expressao(a.Arguments[0]) + operador + Expressao(a.Arguments[1]) + ")";
            }

            static string Literal(object valor)
            {
                if (valor is string) return "'" + ((string)valor).Replace("\\", "\\\\").Replace("'", "''") + "'";
                if (valor is bool) return (bool)valor ? "1" : "0";
                if (valor is DateTime) return "'" + ((DateTime)valor).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
                if (valor is TimeSpan) return "'" + ((TimeSpan)valor).ToString("c", CultureInfo.InvariantCulture) + "'";
                return Convert.ToString(valor, CultureInfo.InvariantCulture);
            }
        }
    }
}
