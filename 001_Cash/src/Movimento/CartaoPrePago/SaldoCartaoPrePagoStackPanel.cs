namespace Cash.Movimento.CartaoPrePago
{
    /// <summary>
    /// Lógica interna para SaldoCartaoPrePagoStackPanel.xaml
    /// </summary>
    public partial class SaldoCartaoPrePagoStackPanel
    {
        /// <summary>
        /// Only builds the XAML labels; nothing here fills their text.
        /// </summary>
        public SaldoCartaoPrePagoStackPanel()
        {
            InitializeComponent();
        }
    }
}
