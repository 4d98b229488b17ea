/*
 * Makes the panel its own data context, so its XAML binds to its members.
 */
using System.Windows;
using System.Windows.Controls;

namespace Cash.Movimento.ContaCliente
{
    public partial class SaldoContaStackPanel
    {
        public SaldoContaStackPanel()
        {
            InitializeComponent();
            DataContext = this;
        }
    }
}
