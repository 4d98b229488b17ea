// Test helper: a CashEntidades over the model's metadata with no server behind it, so that receivables and
// receipts built in memory walk their EF navigation collections (charges, receipts, allocations) as the
// screens' contexts do. Objects are only added, never saved, and nothing is loaded lazily. As in
// ContextoVendas, Cash's WPF types can't load under Mono, so the object model is read through TiposCarregaveis.
using System.Collections.ObjectModel;
using System.Data.EntityClient;
using System.Data.Mapping;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Cash;
using MySqlConnector;
using Titanium.Tests.Database;
using Titanium.Tests.Estoques;

namespace Titanium.Tests.Movimento
{
    static class ContextoCash
    {
        static MetadataWorkspace modelo;

        public static CashEntidades Novo()
        {
            if (modelo == null)
            {
                ProvedorMySql.Registra();
                var parte = typeof(CashEntidades).Assembly;
                var conceitual = ModeloEf.CarregaConceitual(parte, ModeloEf.Recurso(parte, "CashModelo.csdl"));
                var argumentos = new object[] { new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "CashModelo.ssdl"))) }, new ReadOnlyCollection<string>(new[] { "CashModelo.ssdl" }), null };
                var armazenamento = (StoreItemCollection)typeof(StoreItemCollection).GetConstructors(BindingFlags.NonPublic | BindingFlags.Instance)
                    .First(c => c.GetParameters().Length == 3 && c.GetParameters()[2].ParameterType.IsByRef).Invoke(argumentos);
                var objetos = new ObjectItemCollection();
                objetos.LoadFromAssembly(new TiposCarregaveis(parte), conceitual);
                var ws = new MetadataWorkspace();
                ws.RegisterItemCollection(conceitual);
                ws.RegisterItemCollection(armazenamento);
                ws.RegisterItemCollection(new StorageMappingItemCollection(conceitual, armazenamento, new[] { XmlReader.Create(new StringReader(ModeloEf.Recurso(parte, "CashModelo.msl"))) }));
                ws.RegisterItemCollection(objetos);
                modelo = ws;
            }
            var contexto = new CashEntidades(new EntityConnection(modelo, new ProvedorMySql.Conexao(new MySqlConnection())));
            contexto.ContextOptions.LazyLoadingEnabled = false;
            return contexto;
        }
    }
}
