using System;
using System.Collections.Generic;

namespace Titanium.Controles
{
    /// <summary>
    /// A list screen hosting a ListaBase: ListaBase reloads its grid from Colecao, filters it with
    /// AplicaPesquisa, hands it the compound search's Filtro and checks PermissaoTela before
    /// including or deleting.
    /// </summary>
    public interface ILista
    {
        ListaBase ListaBaseTela { get; }
        IEnumerable<object> Colecao { get; }
        Func<object, bool> Filtro { get; set; }
        Enum PermissaoTela { get; }
        bool AplicaPesquisa(object o);
    }
}
