// Test helper: a RalritorEntidades over the model's metadata with no server behind it, so that sales built in
// memory walk their EF navigation collections (items, instalments) as the screens' contexts do. Objects are
// only added, never saved, and nothing is loaded lazily: no connection is opened. Under Mono the part's WPF types can't load, so the object
// model is read through TiposCarregaveis, and the MySQL provider is the tests' ProvedorMySql (see BancoFrota).
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using MySqlConnector;
using Ralritor;
using Titanium.Tests.Database;
using Titanium.Tests.Estoques;

namespace Titanium.Tests.Vendas
{
    static class ContextoVendas
    {
        static MetadataWorkspace modelo;

        public static RalritorEntidades Novo()
        {
            if (modelo == null)
            {
                ProvedorMySql.Registra();
                var parte = typeof(RalritorEntidades).Assembly;
                var conceitual = ModeloEf.CarregaConceitual(parte, ModeloEf.Recurso(parte, "RalritorModelo.csdl"));
                var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "RalritorModelo.ssdl"))) }, new ReadOnlyCollection<string>(new[] { "RalritorModelo.ssdl" }), null };
                var armazenamento = (StoreItemCollection)typeof(StoreItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(c => c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.IsByRef).Invoke(argumentos);
                var objetos = new ObjectItemCollection();
                objetos.LoadFromAssembly(new TiposCarregaveis(parte), conceitual);
                var ws = new MetadataWorkspace();
                ws.RegisterItemCollection(conceitual);
                ws.RegisterItemCollection(armazenamento);
                ws.RegisterItemCollection(new StorageMappingItemCollection(conceitual, armazenamento, new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "RalritorModelo.msl"))) }));
                ws.RegisterItemCollection(objetos);
                modelo = ws;
            }
            var contexto = new RalritorEntidades(new EntityConnection(modelo, new ProvedorMySql.Conexao(new MySqlConnection())));
            // With no server, a related end is only what was added in memory.
            contexto.ContextOptions.LazyLoadingEnabled = false;
            return contexto;
        }
    }
}
