/*
 * A dialog that builds one item at a time for a stock exit dated by `SaidaAtual`. The user picks a
 * product and a quantity, and the binding source-update handlers fill in the unit and total cost.
 * On confirm, the item must pass three checks in order: the product's registration date, the stock
 * on the exit date, and a non-zero total. When it passes, `SelecaoSucesso` is raised and
 * `ItemAtual` is replaced with a fresh item, so the dialog stays open for the next entry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Frota.Cadastro.DefensivoFertilizante;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante
{
    /// <summary>
    /// Interaction logic for SelecaoItemSaidaDefensivoFertilizante.xaml
    /// </summary>
    public partial class SelecaoItemSaidaDefensivoFertilizante : INotifyPropertyChanged
    {
        /// <summary>
        /// This dialog creates its own context, and it is used for the product lookup and for the
        /// stock and average-cost queries.
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// This item is replaced after each successful confirmation, so listeners must read it
        /// while `SelecaoSucesso` is running.
        /// </summary>
        public frota_saida_defensivo_fertilizante_item ItemAtual { get; set; }

        /// <summary>
        /// Raised with a null sender and null arguments.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        private frota_saida_defensivo_fertilizante SaidaAtual;

        public event PropertyChangedEventHandler PropertyChanged;

        public SelecaoItemSaidaDefensivoFertilizante(frota_saida_defensivo_fertilizante saidaAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            SaidaAtual = saidaAtual;
            InitializeComponent();
            // The costs start at zero, so confirm rejects the item until a cost has been computed
            // or typed in.
            ItemAtual = new frota_saida_defensivo_fertilizante_item { qtde_saida = 1, cust_unitario = 0, cust_total = 0};
            this.DataContext = ItemAtual;
            // The combo lists only products whose code is greater than zero.
            defensivoFertilizanteComboBox.ItemsSource = new DefensivoFertilizanteItem(p => p.codi_defensivo_fertilizante > 0, "").ListaItens;
            defensivoFertilizanteTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var defensivo = Contexto.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == ItemAtual.codi_defensivo_fertilizante);

            // The lifted comparison is false when no product is found or it has no registration
            // date, so the check passes in those cases. For example, a product registered on the
            // 10th cannot leave on the 5th.
            if (defensivo?.data_cadastro > SaidaAtual.data_saida)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, este Defensivo/Fertilizante foi Cadastrado em {defensivo?.data_cadastro.Value.ToShortDateString()}. Portanto não pode ser movimentado em {SaidaAtual.data_saida.Value.ToShortDateString()}.");
                defensivoFertilizanteTextBox.Focus();
                return;
            }

            // Stock is measured on the exit date, which must be set. The product code is narrowed
            // to short.
            decimal Estoque = GerenciadorEstoqueDefensivoFertilizante.ObterEstoque(Contexto, (short) ItemAtual.codi_defensivo_fertilizante, SaidaAtual.data_saida.Value);
            // For example, with 3.000 in stock, a quantity of 5 is rejected and focus returns to
            // the quantity field.
            if (ItemAtual.qtde_saida > Estoque)
            {
                // Falls back to "Unidades" when the product navigation is not loaded.
                var unidadeMedida = ItemAtual.frota_defensivo_fertilizante == null ? "Unidades" : ItemAtual.frota_defensivo_fertilizante.geral_unidade_medida.unid_medida;
                MensagemAlerta.Exibe(
                    $"{Login.UsuarioRegistrado.nome_usuario}, a quantidade de ESTOQUE disponível em {SaidaAtual.data_saida}  é de {string.Format("{0:n3}", Estoque)} {unidadeMedida}");
                quantidadeTextBox.Focus();
                return;
            }

            // The total stays zero until one of the source-updated handlers below sets it, for
            // instance when the quantity is zero or the cost is zero.
            if (ItemAtual.cust_total == 0)
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O item não pode ter valor total igual a zero.", CorFundo.Erro);
                defensivoFertilizanteTextBox.Focus();
                return;
            }


            // The call is synchronous, so handlers see the validated item before it is replaced
            // just below.
            SelecaoSucesso?.Invoke(null, null);

            ItemAtual = new frota_saida_defensivo_fertilizante_item {qtde_saida = 1, cust_unitario = 0, cust_total = 0};
            this.DataContext = ItemAtual;
            defensivoFertilizanteTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        
        /// <summary>
        /// Escape is marked handled so no other element reacts to it, and then the dialog closes
        /// through the cancel path.
        /// </summary>
        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }
        /// <summary>
        /// Opens the product list as a modal popup, and the chosen product is written back into the
        /// combo.
        /// </summary>
        private void defensivoFertilizanteButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new ListaDefensivoFertilizante()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = defensivoFertilizanteComboBox,
                    TipoComboBoxItem = typeof(DefensivoFertilizanteItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Does nothing until a product is chosen. After that, any typed unit cost is overwritten
        /// by the average cost on the exit date; for example, 2.50 × 4 gives a total of 10.00.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_defensivo_fertilizante))
                return;

            ItemAtual.cust_unitario = GerenciadorEstoqueDefensivoFertilizante.ObterCustoMedio(Contexto, (short) ItemAtual.codi_defensivo_fertilizante, SaidaAtual.data_saida.Value);
            ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_saida;
            valorTotalLabel.Content = ItemAtual.cust_total;

        }

        /// <summary>
        /// Keeps the quantity and recomputes the total from the unit cost the user typed.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_saida;
            valorTotalLabel.Content = ItemAtual.cust_total;
        }
    }
}
