using System;
using System.Windows;
using System.Windows.Controls;

namespace Cash.Movimento.ContaComissao
{
    /// <summary>
    /// Interaction logic for SaldoContaComissaoStackPanel.xaml
    /// </summary>
    public partial class SaldoContaStackPanel : StackPanel
    {
        public SaldoContaStackPanel()
        {
            InitializeComponent();

            // Bindings in the XAML resolve against this panel's own properties, such as DataFinal.
            this.DataContext = this;
        }

        public DateTime DataFinal { get; set; }
    } // [RE] class SaldoContaStackPanel
}
