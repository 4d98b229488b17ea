/*
 * A panel that binds to itself to show an account balance for a date range: the previous balance,
 * total credits, total debits and available balance.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Titanium.Controles;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.FolhaPagamento.FolhaMensal
{
	/// <summary>
	/// Interaction logic for SaldoContaStackPanel.xaml
	/// </summary>
	public partial class SaldoContaStackPanel : StackPanel, INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		public DateTime DataInicial { get; set; }
		public DateTime DataFinal { get; set; }

		public decimal SaldoAnterior { get; set; }
		public decimal TotalCreditos { get; set; }
		public decimal TotalDebitos { get; set; }
		public decimal SaldoDisponivel { get; set; }
		
		public SaldoContaStackPanel()
		{
			InitializeComponent();
			// Binding to itself lets the XAML read the panel's own properties directly.
			DataContext = this;
			
			this.PropertyChanged += (o, args) => {
				// When a change named "DataFinalAtual" is raised, the end-date label is hidden if
				// DataFinal is DateTime.MaxValue.
				if (args.PropertyName == "DataFinalAtual") dataFinalLabel.Visibility = DataFinal == DateTime.MaxValue ? Visibility.Collapsed : Visibility.Visible;
			};
		}

		private void ContaPagarButton_OnClick(object sender, RoutedEventArgs e)
		{
			MensagemAlerta.Exibe("Em desenvolvimento", CorFundo.Normal);
		}
	}
}
