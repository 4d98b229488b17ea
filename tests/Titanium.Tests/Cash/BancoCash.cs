// Test helper: Cash's entity context over a private MariaDB server, as BancoFrota gives Frota's (the same
// ProvedorMySql and server start), with the tables that Cash.Estrutura describes.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Xml;
using Cash;
using MySqlConnector;
using Titanium.Tests.Database;
using Titanium.Tests.Estoques;
using Xunit;

namespace Titanium.Tests.Movimento
{
    [CollectionDefinition("BancoCash")]
    public class ColecaoBancoCash : ICollectionFixture<BancoCash> { }

    public class BancoCash : IDisposable
    {
        readonly string pasta = Path.Combine(Path.GetTempPath(), "cash-testes-" + Guid.NewGuid().ToString("N"));
        readonly Process servidor;
        readonly string conexao;
        readonly MetadataWorkspace modelo;

        public BancoCash()
        {
            Directory.CreateDirectory(pasta);
            try
            {
                string dados = Path.Combine(pasta, "dados");
                Executa("mariadb-install-db", "--no-defaults --datadir=" + dados + " --user=root --auth-root-authentication-method=normal --skip-test-db");
                var l = new TcpListener(IPAddress.Loopback, 0);
                l.Start();
                int porta = ((IPEndPoint)l.LocalEndpoint).Port;
                l.Stop();
                servidor = Process.Start(Programa("mariadbd", "--no-defaults --datadir=" + dados + " --user=root --port=" + porta +
                    " --bind-address=127.0.0.1 --socket=" + Path.Combine(pasta, "s.sock") + " --pid-file=" + Path.Combine(pasta, "m.pid") +
                    " --skip-grant-tables --log-error=" + Path.Combine(pasta, "erro.log")));
                conexao = "server=127.0.0.1;port=" + porta + ";user id=root;password=;persist security info=True;database=cash";
                for (int i = 0; ; i++)
                {
                    try
                    {
                        Sql("CREATE DATABASE cash", conexao.Replace("database=cash", "database=mysql"));
                        break;
                    }
                    catch (MySqlException) when (i < 300 && !servidor.HasExited) { System.Threading.Thread.Sleep(100); }
                }
                foreach (var tabela in new global::Cash.Estrutura().Tabelas.GroupBy(t => t.Nome).Select(g => g.First()))
                    Sql("CREATE TABLE `" + tabela.Nome + "` (" + string.Join(", ", tabela.Campos.GroupBy(p => p.Nome.ToLowerInvariant()).Select(p => "`" + p.First().Nome + "` " + p.First().Atributos)) +
                        ", PRIMARY KEY (`" + tabela.Campos.First(p => p.Chave).Nome + "`))");

                ProvedorMySql.Registra();
                var parte = typeof(CashEntidades).Assembly;
                var conceitual = ModeloEf.CarregaConceitual(parte, ModeloEf.Recurso(parte, "CashModelo.csdl"));
                var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "CashModelo.ssdl"))) }, new ReadOnlyCollection<string>(new[] { "CashModelo.ssdl" }), null };
                var armazenamento = (StoreItemCollection)typeof(StoreItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(c => c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.IsByRef).Invoke(argumentos);
                var objetos = new ObjectItemCollection();
                objetos.LoadFromAssembly(new TiposCarregaveis(parte), conceitual);
                modelo = new MetadataWorkspace();
                modelo.RegisterItemCollection(conceitual);
                modelo.RegisterItemCollection(armazenamento);
                modelo.RegisterItemCollection(new StorageMappingItemCollection(conceitual, armazenamento, new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "CashModelo.msl"))) }));
                modelo.RegisterItemCollection(objetos);
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        /// <summary>A new context over the database, as the screens open one.</summary>
        public CashEntidades Contexto()
        {
            return new CashEntidades(new EntityConnection(modelo, new ProvedorMySql.Conexao(new MySqlConnection(conexao))));
        }

        /// <summary>Runs plain SQL, to set up rows.</summary>
        public object Sql(string sql, string outraConexao = null)
        {
            using (var c = new MySqlConnection(outraConexao ?? conexao))
            {
                c.Open();
                return new MySqlCommand(sql, c).ExecuteScalar();
            }
        }

        /// <summary>The server's programs keep their temporary tables in this server's folder, apart from BancoFrota's server.</summary>
        ProcessStartInfo Programa(string programa, string argumentos)
        {
            var inicio = new ProcessStartInfo(programa, argumentos) { UseShellExecute = false };
            inicio.EnvironmentVariables["TMPDIR"] = pasta;
            return inicio;
        }

        void Executa(string programa, string argumentos)
        {
            var inicio = Programa(programa, argumentos);
            inicio.RedirectStandardOutput = inicio.RedirectStandardError = true;
            var p = Process.Start(inicio);
            string saida = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new InvalidOperationException(programa + ": " + saida);
        }

        public void Dispose()
        {
            if (servidor != null && !servidor.HasExited) servidor.Kill();
            if (servidor != null) servidor.WaitForExit();
            try { Directory.Delete(pasta, true); } catch (IOException) { }
        }
    }
}
