/*
 * Field grid for one consumption order, whose IDetalheGrid hooks DetalheBase calls. It binds to
 * the default collection view of gourmet_pedido_consumo, the view DetalhePedidoConsumo positions,
 * so View.CurrentItem is always the order on screen. A new order gets the next order number,
 * saving stamps the current date and time, and after every save the user may print the order
 * through GeradorCupomPedido.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Objects;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Movimento.GourmetPedidoConsumo.Relatorios;

namespace Ralritor.Movimento.GourmetPedidoConsumo
{
    /// <summary>
    /// Lógica interna para GridDetalhePedidoConsumo.xaml
    /// </summary>
    public partial class GridDetalhePedidoConsumo : UserControl, IDetalheGrid
    {
        private BindingListCollectionView View;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_Pedido_ConsumoTL; }
        }
        private List<string> _errosValidacao;
        public List<string> ErrosValidacao
        {
            get { return _errosValidacao; }
            set { _errosValidacao = value; }
        }

        public BindingListCollectionView ViewAtual
        {
            get
            {
                return View;
            }
        }

        public Gourmet.GourmetEntidades Contexto;

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        public System.Windows.UIElement PrimeiroCampo
        {
            get { return nomeClienteTextBox; }
        }



        public GridDetalhePedidoConsumo(Gourmet.GourmetEntidades contexto)
        {
            Contexto = contexto;
            // Set before InitializeComponent so the XAML bindings resolve against the order
            // collection as soon as they are created.
            this.DataContext = contexto.gourmet_pedido_consumo;
            this.InitializeComponent();
            this.ErrosValidacao = new System.Collections.Generic.List<string>();
            // Same default view object DetalhePedidoConsumo positions, because a source collection
            // has a single default view.
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(this.DataContext);
        }

        public void InicializaNovo(object itemPrevio)
        {
            var novoGourmet_Pedido_Consumo = (Gourmet.gourmet_pedido_consumo)View.AddNew();
            // Highest existing order number from the database; null when there are no orders
            // yields 1, and a maximum of 41 yields 42.
            var ID = (from p in Contexto.gourmet_pedido_consumo select p.nume_pedido).Max();
            novoGourmet_Pedido_Consumo.nume_pedido = ID == null ? 1 : (ID + 1);
        }

        public bool AntesDeGravar()
        {
            var novoGourmet_Pedido_Consumo = View.CurrentItem as Gourmet.gourmet_pedido_consumo;

            // DateTime.Now is read once so the date and time fields come from the same moment.
            var data = DateTime.Now;
            novoGourmet_Pedido_Consumo.data_pedido = data;
            // Formatting to HH:mm:ss and parsing back drops fractional seconds, e.g. 14:05:09.731
            // is stored as 14:05:09.
            novoGourmet_Pedido_Consumo.hora_pedido = TimeSpan.Parse(data.ToString("HH:mm:ss"));

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
             
                // Asked after every successful save, for both insertions and edits.
                if (MensagemAlerta.Pergunta("Deseja imprimir o Pedido?") == BotaoSelecao.Sim)
                {
                    this.CupomSorteioButton_OnClick(null, null);
                }

                return true;
            
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void CupomSorteioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Printing happens only when the access point's layo_ticket is 1; otherwise nothing
            // happens and no message is shown.
            if (Login.PontoDeAcesso.layo_ticket == 1) 
            {
                var gourmetPedidoConsumo = View.CurrentItem as Gourmet.gourmet_pedido_consumo;
                var geradorCupomPedido = new GeradorCupomPedido(gourmetPedidoConsumo, Contexto);
                geradorCupomPedido.ImprimePedidoConsumo(1);
            }

        }


    }
}
