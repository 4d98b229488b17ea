using System.Windows;

namespace Titanium {
    /// <summary>
    /// Lógica interna para App.xaml
    /// </summary>
    public partial class App : Application {
        /// <summary>
        /// Shared across the whole application and null until something assigns it.
        /// </summary>
        public static Principal TelaPrincipal;
        public static System.Windows.Input.Cursor AraraCursor;
    }
}
