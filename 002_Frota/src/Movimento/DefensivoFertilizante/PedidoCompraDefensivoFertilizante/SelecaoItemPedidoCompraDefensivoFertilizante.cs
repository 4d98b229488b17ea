/*
 * Sets up a window for entering one item of a purchase order. The constructor keeps the entry date
 * for later checks and opens its own data context from the login connection string. It fills the
 * product combo box with every entry whose code is above zero, then binds a blank item with
 * quantity 1 and zero prices as the data context.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Frota.Utilitarios;
using Titanium;

namespace Frota.Movimento.DefensivoFertilizante.PedidoCompraDefensivoFertilizante
{
    public partial class SelecaoItemPedidoCompraDefensivoFertilizante : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        public DateTime DataEntrada;

        public SelecaoItemPedidoCompraDefensivoFertilizante(DateTime dataEntrada)
        {
            DataEntrada = dataEntrada;
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            InitializeComponent();
            defensivoFertilizanteComboBox.ItemsSource = new DefensivoFertilizanteItem(p => p.codi_defensivo_fertilizante > 0, "").ListaItens;
            ItemAtual = new frota_pedido_compra_defensivo_fertilizante_item
            {
                qtde_pedido_compra = 1,
                valo_unitario = 0,
                valo_total = 0
            };

            DataContext = ItemAtual;
            defensivoFertilizanteTextBox.Focus();
        }
    }
}
