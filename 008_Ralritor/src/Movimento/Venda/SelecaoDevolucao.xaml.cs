using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Chooses the finished sales return ("F", or "O" when the instalment that took it was deleted)
    /// that pays an instalment of the sale (payment method 9); the instalment takes its total.
    /// </summary>
    public partial class SelecaoDevolucao
    {
        public event EventHandler SelecaoSucesso;

        public ralritor_devolucao_venda Devolucao;

        /// <summary>True until a return is chosen (the window closed without one).</summary>
        public bool Cancelado = true;

        private readonly RalritorEntidades Contexto;

        public SelecaoDevolucao(RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();

            foreach (var p in contexto.ralritor_devolucao_venda.Where(p => p.situ_devolucao == "F" || p.situ_devolucao == "O").OrderByDescending(p => p.data_devolucao).ToList())
            {
                DevolucoesListBox.Items.Add(new SelecaoOrcamentoItem
                {
                    Codigo = p.codi_devolucao_venda,
                    Data = "DEVOLUÇÃO " + p.codi_devolucao_venda + " - " + String.Format("{0:d}", p.data_devolucao) + " - R$ " + String.Format("{0:n2}", p.valo_total_devolucao),
                    Dados = "CLIENTE: " + p.nome_cliente + " " + p.nome_consumidor_devolucao
                });
            }
            DevolucoesListBox.SelectedIndex = 0;
        }

        private void ExecutaAcao()
        {
            var item = DevolucoesListBox.SelectedItem as SelecaoOrcamentoItem;
            if (item == null) return;

            Devolucao = Contexto.ralritor_devolucao_venda.First(p => p.codi_devolucao_venda == item.Codigo);
            Cancelado = false;
            if (SelecaoSucesso != null) SelecaoSucesso(this, EventArgs.Empty);
            Close();
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void DevolucoesListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExecutaAcao();
        }

        private void DevolucoesListBox_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;
            ExecutaAcao();
        }

        private void SelecaoDevolucao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Escape) return;
            e.Handled = true;
            Close();
        }
    }
}
