/*
 * Dialog that adds items to an "other exit" from a warehouse one at a time, keeping the window
 * open between items. The confirm button checks the piece's registration date against the exit
 * date, then stock on that date, then a non-zero total, and only then raises SelecaoSucesso so the
 * caller can read ItemAtual before a fresh item replaces it. Quantity changes reprice the item at
 * the average cost from GerenciadorEstoqueAlmoxarifado, while unit-cost edits only recompute the
 * total. The window queries through its own FrotaEntidades, separate from the caller's.
 */
using Frota.Utilitarios;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Movimento.Almoxarifado;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects.DataClasses;
using System.Data.Objects;
using System.Windows.Controls;
using System.Windows.Data;
using Frota.Cadastro;
using System.Data.Objects.DataClasses;
using Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado;
using Frota.Utilitarios;
using Frota.Cadastro;
using Frota.Cadastro.PecaReposicao;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using Titanium.Controles;

namespace Frota.Movimento.OutrasSaidasAlmoxarifado
{
    public partial class SelecaoItemOutrasSaidasAlmoxarifado : Window, INotifyPropertyChanged
    {
        public FrotaEntidades Contexto;
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// The exit being filled; its warehouse and date drive the date, stock and cost lookups.
        /// </summary>
        private frota_outra_saida_almoxarifado OutrasSaidasAlmoxarifadoAtual;

        public frota_outra_saida_almoxarifado_item ItemAtual { get; set; }

        public SelecaoItemOutrasSaidasAlmoxarifado(frota_outra_saida_almoxarifado outraSaidaAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            OutrasSaidasAlmoxarifadoAtual = outraSaidaAtual;
            // Starts at quantity 1 and zero costs, the same defaults used after each confirmed
            // item.
            ItemAtual = new frota_outra_saida_almoxarifado_item
            {
                qtde_peca = 1,
                cust_unitario = 0,
                cust_total = 0
            };

            InitializeComponent();

            // The combo lists every piece with a code above zero; DataContext then binds the form
            // fields to ItemAtual.
            pecaReposicaoComboBox.ItemsSource = new Utilitarios.PecaReposicaoItem(p => p.codi_peca_reposicao > 0, "").ListaItens;

            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var peca = Contexto.frota_peca_reposicao.FirstOrDefault(p =>
                p.codi_peca_reposicao == ItemAtual.codi_peca_reposicao);

            // The lifted comparison is false when either date is null, so a piece with no
            // registration date, or an exit with no date, passes this check.
            if (peca != null && peca.data_cadastro > OutrasSaidasAlmoxarifadoAtual.data_outra_saida_almoxarifado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " +
                                     peca.data_cadastro.Value.ToShortDateString() +
                                     ". Portanto não pode ser movimentada em " +
                                     OutrasSaidasAlmoxarifadoAtual.data_outra_saida_almoxarifado.Value.ToShortDateString());
                pecaReposicaoTextBox.Focus();
                return;
            }

            // A missing warehouse, piece or date falls back to 0, 0 or DateTime.MinValue before
            // the stock on the exit date is requested.
            var estoqueAtual = GerenciadorEstoqueAlmoxarifado.ObterEstoque(Contexto,
                OutrasSaidasAlmoxarifadoAtual.codi_almoxarifado ?? 0,
                ItemAtual.codi_peca_reposicao ?? 0,
                OutrasSaidasAlmoxarifadoAtual.data_outra_saida_almoxarifado ?? DateTime.MinValue);

            // A null quantity makes this comparison false and falls to the else branch, where the
            // null check stops it; for example stock 3 and quantity 5 shows the available stock
            // and keeps the item on screen for correction.
            if (ItemAtual.qtde_peca > estoqueAtual && ItemAtual.qtde_peca != null)
            {
                var UnidadeMedidaAtual = ItemAtual.frota_peca_reposicao == null
                    ? "Unidades"
                    : ItemAtual.frota_peca_reposicao.geral_unidade_medida.unid_medida;

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE disponível em " + OutrasSaidasAlmoxarifadoAtual.data_outra_saida_almoxarifado.ToString() + "  é de " +
                                     estoqueAtual.FormataDecimais(9) + " " + UnidadeMedidaAtual );
                quantidadeTextBox.Focus();
            }
            else
            {
                // Checked only after stock passes; a null total or quantity also stops the line here.
                if (ItemAtual.cust_total == null || ItemAtual.cust_total == 0 || ItemAtual.qtde_peca == null)
                {
                    MensagemAlerta.Exibe("" + Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.", CorFundo.Vermelho);
                    pecaReposicaoTextBox.Focus();
                    return;
                }

                // The event is raised before ItemAtual is replaced, so handlers see the confirmed
                // item; swapping these steps would hand them the blank one.
                if (SelecaoSucesso != null) SelecaoSucesso(null, null);
                ItemAtual = new frota_outra_saida_almoxarifado_item()
                {
                    qtde_peca = 1,
                    cust_unitario = 0,
                    cust_total = 0
                };
                
                // DataContext must be set again because the form is still bound to the previous
                // item object.
                DataContext = ItemAtual;
                pecaReposicaoTextBox.Focus();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is marked handled and closes the window the same way as the cancel button.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the piece list as a modal popup set to return its selection into
            // pecaReposicaoComboBox as PecaReposicaoItem; ShowDialog blocks until it closes.
            var ListaPeca = new ListaPecaReposicao();
            ListaPeca.ListaBaseTela.AbertaComoPopup = true;
            ListaPeca.ListaBaseTela.ComboBoxRetornoPesquisa = pecaReposicaoComboBox;
            ListaPeca.ListaBaseTela.TipoComboBoxItem = typeof(PecaReposicaoItem);

            var TelaSelecao = new Popup(ListaPeca, Window.GetWindow(this));
            TelaSelecao.ShowDialog();
        }

        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs only with a piece chosen; a quantity change overwrites any unit cost typed
            // earlier with the average cost, then total = unit × quantity, for example 2.50 × 4 =
            // 10.00.
            if (!ItemAtual.codi_peca_reposicao.EstaNuloOuZero())
            {
                // The warehouse comes from the exit's own codi_almoxarifado, as in the stock check.
                ItemAtual.cust_unitario = GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(Contexto,
                    OutrasSaidasAlmoxarifadoAtual.codi_almoxarifado ?? 0,
                    ItemAtual.codi_peca_reposicao ?? 0,
                    OutrasSaidasAlmoxarifadoAtual.data_outra_saida_almoxarifado ?? DateTime.MinValue);
                ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_peca;
                valorTotalLabel.Content = ItemAtual.cust_total;
            }
        }

        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Keeps the typed unit cost and recomputes only the total; a null quantity or unit
            // cost gives a null total, which the confirm check rejects.
            ItemAtual.cust_total = ItemAtual.cust_unitario * ItemAtual.qtde_peca;
            valorTotalLabel.Content = ItemAtual.cust_total;
        }

    }
}
