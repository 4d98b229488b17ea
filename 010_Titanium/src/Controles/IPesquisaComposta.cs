using System;

namespace Titanium.Controles
{
    /// <summary>
    /// The compound search window of a list (ListaBase.JanelaPesquisaComposta, a Window): the
    /// list applies its Filtro when the window closes and on each refresh, and the
    /// list screens refresh on SelecaoSucesso.
    /// </summary>
    public interface IPesquisaComposta
    {
        Func<object, bool> Filtro { get; }
        event EventHandler SelecaoSucesso;
    }
}
