/*
 * Runs a dialog for adding items to an almoxarifado sale. The user picks a replacement part by
 * barcode, combo box or popup list, then enters a quantity and a unit value. ItemAtual is the
 * DataContext, and the focus handlers fill its part code, average cost and totals. Confirming
 * checks the selection, the part's registration date against the sale date, the stock on that date
 * and a nonzero total. It then raises SelecaoSucesso and binds a fresh item, so the window stays
 * open for the next entry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CorFundo=Titanium.Controles.CorFundo;
using Frota.Utilitarios;
using Frota.Cadastro.PecaReposicao;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    /// <summary>
    /// Interação lógica para SelecaoItemVendasAlmoxarifado.xaml
    /// </summary>
    public partial class SelecaoItemVendasAlmoxarifado : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        /// <summary>
        /// Handlers of SelecaoSucesso see the confirmed item here, because it is replaced only
        /// after the event is raised.
        /// </summary>
        public frota_venda_almoxarifado_item ItemAtual { get; set; }
        public event EventHandler SelecaoSucesso;
        public event PropertyChangedEventHandler PropertyChanged;
        private frota_venda_almoxarifado VendasAlmoxarifadoAtual;
        public SelecaoItemVendasAlmoxarifado(frota_venda_almoxarifado vendaAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            VendasAlmoxarifadoAtual = vendaAtual;
            // Defaults are quantity 1 with all costs and values zero.
            ItemAtual = new frota_venda_almoxarifado_item() {qtde_peca = 1,cust_unitario = 0,cust_total = 0,valo_unitario = 0,valo_total = 0 };
            InitializeComponent();
            // The combo lists only parts with a positive code.
            pecaReposicaoComboBox.ItemsSource = new PecaReposicaoItem(p => p.codi_peca_reposicao>0,"").ListaItens;
            // Set after InitializeComponent so the XAML bindings resolve against ItemAtual.
            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (pecaReposicaoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a peça NÃO foi selecionada corretamente.", CorFundo.Advertencia);
                pecaReposicaoComboBox.Focus();
                    return;
            }

            // Reads the part record for the code currently held by ItemAtual.
            var igreja = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == ItemAtual.codi_peca_reposicao);
            // Both dates are nullable, so a missing date makes this comparison false and the check
            // passes. A part registered on the 10th cannot go on a sale dated the 5th.
            if (igreja.data_cadastro > VendasAlmoxarifadoAtual.data_venda_almoxarifado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " + 
                                     igreja.data_cadastro.Value.ToShortDateString()+ ". Portanto não pode ser movimentada em " +
                                     VendasAlmoxarifadoAtual.data_venda_almoxarifado.Value.ToShortDateString()+".", CorFundo.Perigo);
                pecaReposicaoTextBox.Focus();
                return;
            }

            // A null almoxarifado becomes 0 and a null sale date becomes DateTime.MinValue before
            // the stock query.
            var estoqueTemp = GerenciadorEstoqueAlmoxarifado.ObterEstoque(Contexto, VendasAlmoxarifadoAtual.codi_almoxarifado ?? 0,
                ItemAtual.codi_peca_reposicao ?? 0, VendasAlmoxarifadoAtual.data_venda_almoxarifado??DateTime.MinValue);

            // For example, a quantity of 5 against a stock of 3 is rejected, and the message shows
            // the 3 available.
            if(ItemAtual.qtde_peca > estoqueTemp)
            {
                // Falls back to "Unidades" when the part navigation is not loaded.
                var unidadeMedida = (ItemAtual.frota_peca_reposicao == null)
                    ? "Unidades"
                    : ItemAtual.frota_peca_reposicao.geral_unidade_medida.unid_medida;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE disponível em "+
                                     VendasAlmoxarifadoAtual.data_venda_almoxarifado.Value.ToShortDateString()+"  é de " +
                                     estoqueTemp.FormataDecimais(9,9) + " "+ unidadeMedida, CorFundo.Perigo);
                quantidadeTextBox.Focus();
                return;
            }

            // The total is set only by the LostFocus handlers, so it stays zero until a quantity
            // and a price have both been filled in.
            if (ItemAtual.valo_total == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter Valor Total igual a zero.", CorFundo.Advertencia);
                    return;
            }

            SelecaoSucesso(null, null );
            // Rebinding a new item with the same defaults clears the form for the next entry.
            ItemAtual = new frota_venda_almoxarifado_item(){ qtde_peca = 1, cust_unitario = 0, cust_total = 0 ,valo_unitario = 0,valo_total = 0};
            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled stops Escape from going further before the window
                // closes.
                e.Handled = true;
                cancelarButton_OnClick(null,null);
            }
        }
        
        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaTela = new ListaPecaReposicao
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = pecaReposicaoComboBox,
                    TipoComboBoxItem = typeof(PecaReposicaoItem)
                }
            };
            // The call is modal and blocks until the popup closes, with this window as its owner.
            var popup = new Popup(listaTela, Window.GetWindow(this)) ;
            popup.ShowDialog();
        }

        private void QuantidadeTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            decimal quantidade;
            // Dots become commas and minus signs become spaces, so "-3" parses as 3. Under a
            // comma-decimal culture, "2.5" becomes 2,5. A failed parse leaves 0.
            Decimal.TryParse(quantidadeTextBox.Text.Replace('.',',').Replace('-',' '), out quantidade);
            ItemAtual.qtde_peca = quantidade;
            // With zero quantity or no part, only the quantity is stored and the totals are left
            // as they were.
            if(quantidade == 0 || ItemAtual.codi_peca_reposicao.EstaNuloOuZero()) return;
            // The cost comes from SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual, while the
            // stock check uses the sale's codi_almoxarifado. The unit value is reset to the
            // average cost, which overwrites any price typed earlier.
            ItemAtual.cust_unitario = ItemAtual.valo_unitario = GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(Contexto,
                    SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual,
                    ItemAtual.codi_peca_reposicao??0,
                    VendasAlmoxarifadoAtual.data_venda_almoxarifado??DateTime.MinValue
                );
            // For example, an average cost of 12.50 with a quantity of 4 gives both totals as 50.
            ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_peca;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_peca;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void valorUnitario_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal unitario;
            // The text is cleaned the same way as the quantity. The new total is the unit value
            // times the current quantity, so 15 × 3 = 45, and the cost fields stay unchanged.
            decimal.TryParse(valorUnitarioTextBox.Text.Replace('.', ',').Replace('-', ' '), out unitario);
            ItemAtual.valo_unitario = unitario;
            ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_peca;
            valorTotalLabel.Content = ItemAtual.valo_total;
        }

        private void PecaReposicaoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Moving focus to Cancelar skips the barcode lookup.
            if (object.Equals(e.NewFocus, cancelarButton)) return;
            long codigoBarras = 0;
            Int64.TryParse(pecaReposicaoTextBox.Text, out codigoBarras);
            // Text that is not a number, or is zero, clears the box.
            if (codigoBarras == 0)
            {
                pecaReposicaoTextBox.Text = "";
                return;
            }
            var pecaReposicao = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras);
            // An unknown barcode leaves the previously chosen part in place.
            if (pecaReposicao == null) return;
            ItemAtual.codi_peca_reposicao = pecaReposicao.codi_peca_reposicao;
        }
    }
}
