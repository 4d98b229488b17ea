using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Cadastro.PecaReposicao;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado
{
    /// <summary>
    /// Picks one part of a warehouse purchase order: the part, its quantity and unit value. Each
    /// confirm raises SelecaoSucesso with ItemAtual and starts a new item. An order moves no
    /// stock, so no part leaves for a vehicle here: CodigoVeiculoMaquinaSaidaPeca stays 0.
    /// </summary>
    public partial class SelecaoItemPedidoCompraAlmoxarifado : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        public event EventHandler SelecaoSucesso;

        private DateTime DataPedido;
        public short CodigoVeiculoMaquinaSaidaPeca;

        public frota_pedido_compra_almoxarifado_item ItemAtual { get; set; }

        public SelecaoItemPedidoCompraAlmoxarifado(FrotaEntidades contexto, DateTime dataPedido)
        {
            Contexto = contexto;
            DataPedido = dataPedido;
            ItemAtual = new frota_pedido_compra_almoxarifado_item { qtde_peca = 1, valo_unitario = 0, valo_total = 0 };

            InitializeComponent();

            pecaReposicaoComboBox.ItemsSource = new PecaReposicaoItem(p => p.codi_peca_reposicao > 0, "").ListaItens;

            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var peca = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == ItemAtual.codi_peca_reposicao);
            if (peca == null)
            {
                pecaReposicaoTextBox.Focus();
                return;
            }

            if (peca.data_cadastro > DataPedido)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " +
                                     peca.data_cadastro.Value.ToShortDateString() +
                                     ". Portanto não pode ser pedida em " + DataPedido.ToShortDateString(), CorFundo.Vermelho);
                pecaReposicaoTextBox.Focus();
                return;
            }

            ValorUnitarioTextBox_OnSourceUpdated(null, null);
            if (ItemAtual.valo_total == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.", CorFundo.Vermelho);
                valorUnitarioTextBox.Focus();
                return;
            }

            if (SelecaoSucesso != null) SelecaoSucesso(null, null);
            ItemAtual = new frota_pedido_compra_almoxarifado_item { qtde_peca = 1, valo_unitario = 0, valo_total = 0 };
            DataContext = ItemAtual;
            valorTotalLabel.Content = null;
            pecaReposicaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }

        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaPeca = new ListaPecaReposicao();
            listaPeca.ListaBaseTela.AbertaComoPopup = true;
            listaPeca.ListaBaseTela.ComboBoxRetornoPesquisa = pecaReposicaoComboBox;
            listaPeca.ListaBaseTela.TipoComboBoxItem = typeof(PecaReposicaoItem);

            new Popup(listaPeca, Window.GetWindow(this)).ShowDialog();
        }

        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ValorUnitarioTextBox_OnSourceUpdated(sender, e);
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_total = Math.Round(ItemAtual.valo_unitario * ItemAtual.qtde_peca, 2);
            valorTotalLabel.Content = ItemAtual.valo_total;
        }
    }
}
