using System.Linq;

namespace Titanium.Utilitarios
{
    /// <summary>The month's name in Portuguese, from the list MesExtensoItem holds.</summary>
    public class ConversorMesExtenso
    {
        public string MesPorExtenso(short mes)
        {
            var item = new MesExtensoItem().ListaItens.FirstOrDefault(p => p.chaveNumerica == mes);
            return item == null ? "" : item.texto;
        }
    }
}
