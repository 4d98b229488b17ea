/*
 * Selects a spare part for a maintenance record, validates it and hands it to whoever listens on
 * SelecaoSucesso, then clears the form for the next item. The constructor opens its own data
 * context, binds a fresh item with quantity 1 and zero values, and fills the part list. Focusing
 * the quantity box loads the unit price from average cost. Leaving the quantity or unit price box
 * recomputes the total. Confirming checks the part's registration date, the stock and a nonzero
 * total before raising the event.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Cadastro.PecaReposicao;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina
{
    public partial class SelecaoItemSaidaPecaParaVeiculoMaquina
    {
        /// <summary>
        /// Used for the part lookup, the stock query and the average-cost query.
        /// </summary>
        public FrotaEntidades Contexto;

        /// <summary>
        /// Supplies the warehouse and the movement date that each item is checked against.
        /// </summary>
        private frota_manutencao ManutencaoAtual;

        /// <summary>
        /// Bound as DataContext and replaced after each confirmation, so handlers of SelecaoSucesso
        /// see the confirmed item only while the event runs.
        /// </summary>
        public frota_manutencao_item ItemAtual { get; set; }

        public event EventHandler SelecaoSucesso;

        public event PropertyChangedEventHandler PropertyChanged;

        public SelecaoItemSaidaPecaParaVeiculoMaquina(frota_manutencao manutencaoAtual)
        {
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            ManutencaoAtual = manutencaoAtual;
            ItemAtual = new frota_manutencao_item
            {
                qtde_peca_servico = 1,
                valo_unitario = 0,
                valo_total_manutencao_item = 0
            };

            InitializeComponent();

            pecaReposicaoComboBox.ItemsSource = new PecaReposicaoItem(p => p.codi_peca_reposicao > 0, "").ListaItens;
            DataContext = ItemAtual;

            // The part box gets initial focus only for internal ("I") maintenance.
            if (manutencaoAtual.tipo_interno_externo == "I")
                pecaReposicaoTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            var peca = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == ItemAtual.codi_peca_reposicao);

            // A part registered after the maintenance date cannot be moved on that date. An
            // unknown part, or one with no registration date, passes this check.
            if (peca != null && peca.data_cadastro > ManutencaoAtual.data_manutencao)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " +
                                     peca.data_cadastro.Value.ToShortDateString() +
                                     ". Portanto não pode ser movimentada em " +
                                     ManutencaoAtual.data_manutencao.Value.ToShortDateString() + ".",
                                     CorFundo.Vermelho, 0);
                pecaReposicaoTextBox.Focus();
                return;
            }

            // Stock is taken at the maintenance date. Missing warehouse, part or date fall back to
            // 0 and DateTime.MinValue.
            var estoque = GerenciadorEstoqueAlmoxarifado.ObterEstoque(Contexto,
                ManutencaoAtual.codi_almoxarifado ?? 0,
                ItemAtual.codi_peca_reposicao ?? 0,
                ManutencaoAtual.data_manutencao ?? DateTime.MinValue);

            // For example, a quantity of 3 against a stock of 2 is rejected and focus returns to
            // the quantity box.
            if (ItemAtual.qtde_peca_servico > estoque)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade de ESTOQUE disponível em " +
                                     ManutencaoAtual.data_manutencao.Value.ToShortDateString() + "  é de " +
                                     TrataString.FormataDecimais(estoque, 9, 9) + " Unidades.",
                                     CorFundo.Vermelho, 0);
                quantidadeTextBox.Focus();
                return;
            }

            // A zero total also catches a zero quantity or a zero unit price, because the total is
            // their product.
            if (ItemAtual.valo_total_manutencao_item == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.",
                                     CorFundo.Amarelo, 0);
                pecaReposicaoTextBox.Focus();
                return;
            }

            // A service code takes precedence over a part code. If neither is set, the group type
            // is left unchanged.
            if (ItemAtual.codi_servico_manutencao.GetValueOrDefault() != 0)
                ItemAtual.tipo_grupo_peca_servico = "S";
            else if (ItemAtual.codi_peca_reposicao.GetValueOrDefault() != 0)
                ItemAtual.tipo_grupo_peca_servico = "P";

            SelecaoSucesso(null, null);

            // A new instance is rebound so the confirmed item, already handed out, is not edited
            // further.
            ItemAtual = new frota_manutencao_item
            {
                qtde_peca_servico = 1,
                valo_unitario = 0,
                valo_total_manutencao_item = 0,
                tipo_grupo_peca_servico = ""
            };
            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape acts like Cancel and is marked handled so nothing else processes it.
        /// </summary>
        private void SelecaoParcelas_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
        }

        private void pecaReposicaoButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen part back into pecaReposicaoComboBox.
            var lista = new ListaPecaReposicao
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = pecaReposicaoComboBox,
                    TipoComboBoxItem = typeof(PecaReposicaoItem)
                }
            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void QuantidadeTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_peca_reposicao))
                return;

            decimal quantidade;
            // A dot is read as the comma decimal separator, and a minus becomes a space, so "-5"
            // parses as 5. A failed parse leaves 0.
            decimal.TryParse(quantidadeTextBox.Text.Replace('.', ',').Replace('-', ' '), out quantidade);
            ItemAtual.qtde_peca_servico = quantidade;
            CalculaTotal();
        }

        private void CalculaTotal()
        {
            // For example, a unit price of 12.50 times a quantity of 4 gives 50.00, which is also
            // shown in the label.
            ItemAtual.valo_total_manutencao_item = ItemAtual.valo_unitario * ItemAtual.qtde_peca_servico;
            valorTotalLabel.Content = ItemAtual.valo_total_manutencao_item;
        }

        private void valorUnitarioTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Without a selected part, price edits are ignored.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_peca_reposicao))
                return;

            decimal valorUnitario;
            decimal.TryParse(valorUnitarioTextBox.Text.Replace('.', ',').Replace('-', ' '), out valorUnitario);
            ItemAtual.valo_unitario = valorUnitario;
            CalculaTotal();
        }

        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // A quantity cannot be entered before a part is chosen.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_peca_reposicao))
            {
                pecaReposicaoTextBox.Focus();
                return;
            }

            // The warehouse comes from SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual
            // rather than from ManutencaoAtual as in the stock check.
            ItemAtual.valo_unitario = GerenciadorEstoqueAlmoxarifado.ObterCustoMedio(Contexto,
                SelecaoFiltroSaidaPecaVeiculoMaquina.AlmoxarifadoAtual,
                ItemAtual.codi_peca_reposicao ?? 0,
                ManutencaoAtual.data_manutencao ?? DateTime.MinValue);

            // The price can be typed in only when no positive average cost exists.
            valorUnitarioTextBox.IsEnabled = ItemAtual.valo_unitario <= 0;
        }
    }
}
