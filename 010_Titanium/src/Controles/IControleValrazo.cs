using System.Windows;

namespace Titanium.Controles
{
    /// <summary>
    /// A field of a detail screen. DetalheBase turns the fields of a grid editable or read-only
    /// with defineEditavel and validates them with ModificaBordas, getValid and getMensagemErro.
    /// </summary>
    public interface IControleValrazo
    {
        void defineEditavel(bool isEditavel);
        void ModificaBordas(object sender, RoutedEventArgs e);
        bool getValid();
        string getMensagemErro();
    }
}
