namespace Titanium.Controles
{
    /// <summary>
    /// The framework's tab control as the report windows place it (VendasCartaoDebitoCredito's
    /// RelatorioWindow): a plain TabControl whose tabs the XAML fills.
    /// </summary>
    public class TitaniumTabControlFlat : System.Windows.Controls.TabControl
    {
    }
}
