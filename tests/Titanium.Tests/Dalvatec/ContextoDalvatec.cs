// Test helper: a DalvatecEntidades over the model's metadata with no server behind it, so that timber
// movements built in memory walk their EF navigation collections (items, species, lumber types) as the
// screens' contexts do. As in ContextoVendas: objects are only added, never saved, nothing is loaded lazily,
// and the object model is read through TiposCarregaveis.
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using MySqlConnector;
using Dalvatec;
using Titanium.Tests.Database;
using Titanium.Tests.Estoques;

namespace Titanium.Tests.Madeira
{
    static class ContextoDalvatec
    {
        static MetadataWorkspace modelo;

        public static DalvatecEntidades Novo()
        {
            if (modelo == null)
            {
                ProvedorMySql.Registra();
                var parte = typeof(DalvatecEntidades).Assembly;
                var conceitual = ModeloEf.CarregaConceitual(parte, ModeloEf.Recurso(parte, "DalvatecModelo.csdl"));
                var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "DalvatecModelo.ssdl"))) }, new ReadOnlyCollection<string>(new[] { "DalvatecModelo.ssdl" }), null };
                var armazenamento = (StoreItemCollection)typeof(StoreItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(c => c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.IsByRef).Invoke(argumentos);
                var objetos = new ObjectItemCollection();
                objetos.LoadFromAssembly(new TiposCarregaveis(parte), conceitual);
                var ws = new MetadataWorkspace();
                ws.RegisterItemCollection(conceitual);
                ws.RegisterItemCollection(armazenamento);
                ws.RegisterItemCollection(new StorageMappingItemCollection(conceitual, armazenamento, new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "DalvatecModelo.msl"))) }));
                ws.RegisterItemCollection(objetos);
                modelo = ws;
            }
            var contexto = new DalvatecEntidades(new EntityConnection(modelo, new ProvedorMySql.Conexao(new MySqlConnection())));
            // With no server, a related end is only what was added in memory.
            contexto.ContextOptions.LazyLoadingEnabled = false;
            return contexto;
        }
    }
}
