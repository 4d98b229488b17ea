/*
 * Runs the detail screen for one stock outflow record (ralritor_saida_produto) and its item lines,
 * and keeps product stock in step with each change. The constructor binds to the current record of
 * the shared view in DetalheSaidaProduto.View, and the host calls the IDetalheGrid hooks around
 * new, edit and save. AoAlterarOuIncluir and DepoisDeGravar store the record's date in the static
 * ItemAlterado, and the add, delete and date-change paths compare against it. Adding, deleting or
 * requantifying an item, and changing a saved record's date, call
 * GerenciadorEstoqueProdutos.AtualizaEstoque with quantities converted from packaging to units. An
 * NF-e can be opened, or generated from a sale built out of the record.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.Estoque.SaidaProduto
{
    public partial class GridDetalheSaidaProduto : IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance, so each screen keeps the view that its own constructor took from
        /// DetalheSaidaProduto.View.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Shared data context from the caller. Every query, product reactivation and SaveChanges
        /// in this screen goes through it, so changes made here are saved together with the host's.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Static, so it is shared by all instances of this screen. Holds only data_saida, the
        /// record's date as read before editing or after saving. Adding and deleting items are
        /// refused while the on-screen date differs from it, and AntesDeGravar uses it to move
        /// stock from the old date to the new one.
        /// </summary>
        public static ralritor_saida_produto ItemAlterado;
        public event PropertyChangedEventHandler PropertyChanged;
        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_Saidas_ProdutosTL;
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual => View;
        /// <summary>
        /// Exposes the panel holding the bound fields to the IDetalheGrid host.
        /// </summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// The date textbox. InicializaNovo focuses it once it becomes visible, and the date checks
        /// send focus back to it.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return dataSaidaTextBox; }
        }
        /// <summary>
        /// Set from the company parameter each time the screen loads. It is static, so the last
        /// screen loaded decides the value for all of them.
        /// </summary>
        public static bool UtilizaBuscaPorReferencia { get; set; }

        /// <summary>
        /// Set on load from the company parameter. When it is false, the grade column is dropped
        /// from the items grid.
        /// </summary>
        public static bool UtilizaGradeDeProdutos { get; set; }

        /// <summary>
        /// The view must already be positioned on the record to show, because the DataContext is
        /// taken from its CurrentItem here. InicializaNovo later rebinds to a new item.
        /// </summary>
        public GridDetalheSaidaProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheSaidaProduto.View;
            var itemAtual = View.CurrentItem as ralritor_saida_produto;
            this.DataContext = itemAtual;
        }

        private void GridDetalheSaidaProduto_Loaded(object sender, RoutedEventArgs e)
        {
            // A parameter counts as on only when it reads exactly "S". Any other value, including
            // a missing one, counts as off.
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            // Removes by position, so this depends on the grade column being the third column
            // defined in XAML.
            if(!UtilizaGradeDeProdutos) itensSaidaProdutoDataGrid.Columns.RemoveAt(2);
            if (ListaSaidaProduto.UtilizaEstoqueDeposito)
            {
                balcaoDepositoComboBox.Visibility = tipoEstoqueLabel.Visibility = Visibility.Visible;
            }


            // A codi_nfe of 0 means no NF-e is linked yet, so the button offers to generate one.
            // Any other value offers to view it.
            nfeButton.Titulo = (View.CurrentItem as ralritor_saida_produto).codi_nfe == 0 ? "Gerar _NF-e" : "Visualizar _NF-e";
            // Fills the item count and unit total boxes and refreshes the record's value and cost
            // totals before anything is shown.
            AtualizaTotaisSaidaProdutos();
            var saidaAtual = View.CurrentItem as ralritor_saida_produto;
            // Lines whose product was moved to the inactive table have no ralritor_produto. The
            // product is reactivated and reattached so name and unit conversion work.
            foreach (var itemAusente in saidaAtual.ralritor_saida_produto_item.Where(p => p.ralritor_produto == null))
            {
                var produtoInativo =
                    Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);

                if (produtoInativo != null)
                {
                    GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativo);

                    itemAusente.ralritor_produto =
                        Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                }
            }


        }

        /// <summary>
        /// Creates a new record through the view so the grid and fields bind to it. The record gets
        /// the current company and today's date, zero totals, and the stock location picked in the
        /// selection filter.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            balcaoDepositoComboBox.ItemsSource = new EstoqueBalcaoDepositoItem().ListaItens;
            // The stock location can be changed only when deposit stock is in use. It is locked
            // again once an item has been added.
            balcaoDepositoComboBox.IsEnabled = ListaSaidaProduto.UtilizaEstoqueDeposito;

            var novoItem = (ralritor_saida_produto)View.AddNew();
            this.DataContext = novoItem;
            View.MoveCurrentTo(novoItem);
            novoItem.codi_empresa = Login.EmpresaRegistrada.codi_empresa;

            novoItem.data_saida = DateTime.Today;
            novoItem.valo_total_saida = 0;
            novoItem.valo_custo_saida = 0;
            // Any filter value other than "D" defaults to "B".
            novoItem.esto_balcao_deposito = SelecaoFiltroSaidaProduto.EstoqueBalcaoDepositoAtual == "D" ? "D" : "B";
            novoItem.codi_saida = 0;
            // Preview number only: the highest existing codi_saida plus one, while codi_saida
            // itself stays 0. Example: with 41 as the highest this shows 42. DefaultIfEmpty makes
            // an empty table show 1.
            numeroLancamentoLabel.Content = Contexto.ralritor_saida_produto.Select(p => p.codi_saida).DefaultIfEmpty().Max() + 1;
            PrimeiroCampo.IsVisibleChanged +=
                (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Save-time check and stock move. The date must not be in the future, and its year must
        /// not be earlier than the active period's year. If an existing record's date changed since
        /// ItemAlterado was taken, the stock of every item is moved from the old date to the new
        /// one.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_saida_produto;
            if ((itemAtual.data_saida > DateTime.Today) || (itemAtual.data_saida.Value.Year < Login.ClienteValrazo.data_periodo_ativo.Value.Year))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Saída RECUSADA !", CorFundo.Vermelho);
                dataSaidaTextBox.Focus();
                return false;
            }
            // New records skip this step because no stock was posted under an earlier date.
            if (!View.IsAddingNew && !(itemAtual.data_saida == ItemAlterado.data_saida))
            {
                // Copied to a list so both passes work on the same fixed set of lines.
                var lista = itemAtual.ralritor_saida_produto_item.ToList();
                foreach (var item in lista)
                {
                    var unidadeMedidaVenda = item.codi_unidade_medida_saida;
                    var qtdeProduto = item.qtde_produto;
                    // Lines entered in the packaging unit are converted to base units. Example: 3
                    // boxes of 12 post 36 units.
                    if (unidadeMedidaVenda == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeProduto = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;

                    var valorTotalSaida = Math.Round(item.cust_unitario * qtdeProduto, 2);
                    // First pass: posts the quantity back (positive) at the old date. It uses the
                    // snapshot's company when one is set and the record's otherwise, and it saves
                    // after each line.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(item.ralritor_produto, item.codi_combinacao_grade ?? 0, ItemAlterado.data_saida.Value, qtdeProduto, -valorTotalSaida, "SAIDA",
                        (Login.SeparaEstoquePorEmpresa ? (ItemAlterado.codi_empresa ?? itemAtual.codi_empresa) : 0).Value, false,itemAtual.esto_balcao_deposito);
                    Contexto.SaveChanges();
                }
                foreach (var item in lista)
                {
                    var unidadeMedidaVenda = item.codi_unidade_medida_saida;
                    var qtdeProduto = item.qtde_produto;
                    if (unidadeMedidaVenda == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeProduto = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;

                    var valorTotalSaida = Math.Round(item.cust_unitario * qtdeProduto, 2);
                    // Second pass: posts the outflow again (negative quantity) at the new date and
                    // the record's company. It is saved by the host's own save that follows.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(item.ralritor_produto, item.codi_combinacao_grade ?? 0, itemAtual.data_saida.Value, -qtdeProduto, -valorTotalSaida, "SAIDA",
                        (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, itemAtual.esto_balcao_deposito);
                }

            }
            return true;
        }
        /// <summary>
        /// After a save, takes a fresh ItemAlterado with the date of the current record as Contexto
        /// returns it. First() needs a record with that codi_saida to exist and throws if none
        /// does.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = new ralritor_saida_produto();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as ralritor_saida_produto).codi_saida;
                var saida = Contexto.ralritor_saida_produto.First(p => p.codi_saida == codigoItemAtual);
                ItemAlterado.data_saida = saida.data_saida;
            }
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Runs when editing or inclusion begins and takes the same date snapshot as
        /// DepoisDeGravar, so later date changes can be detected against it.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_saida_produto();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = (View.CurrentItem as ralritor_saida_produto).codi_saida;
                var saida = Contexto.ralritor_saida_produto.First(p => p.codi_saida == codigoItemAtual);
                ItemAlterado.data_saida = saida.data_saida;
            }
            return true;
        }
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Recomputes the summary boxes and the record's totals from its lines. Example: lines of 2
        /// × 10.00 and 3 × 5.00 give 2 items, 5 units and valo_total_saida 35.00. Cost multiplies
        /// cust_unitario by the entered quantity, with no packaging conversion.
        /// </summary>
        public void AtualizaTotaisSaidaProdutos()
        {
            // A view with no current record leaves everything unchanged.
            if (View.CurrentItem == null) return;

            var saidaProdutos = View.CurrentItem as ralritor_saida_produto;
            var numItens = saidaProdutos.ralritor_saida_produto_item.Count;
            var qtdeTotalUnidades = saidaProdutos.ralritor_saida_produto_item.Sum(p => p.qtde_produto);
            quantidadeItensTextBox.Text = string.Format("{0:n0}", numItens);
            // Quantities are shown with nine decimal places.
            quantidadeUnidadesTextBox.Text = TrataString.FormataDecimais(qtdeTotalUnidades, 9, 9);
            saidaProdutos.valo_total_saida = saidaProdutos.ralritor_saida_produto_item.Sum(p => p.valo_total);
            saidaProdutos.valo_custo_saida = saidaProdutos.ralritor_saida_produto_item.Sum(p => p.cust_unitario * p.qtde_produto);
        }

        /// <summary>
        /// Deletes the selected line and returns its quantity to stock at the record's date, then
        /// saves through the parent DetalheBase. Deletion is refused with no selection, while the
        /// date differs from ItemAlterado, or outside edit mode.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var saidaProdutos = View.CurrentItem as ralritor_saida_produto;

            if (!itensSaidaProdutoDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Vermelho);
                return;
            }
            if (ItemAlterado != null && !(saidaProdutos.data_saida == ItemAlterado.data_saida))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Manutenção NÃO é permitido EXCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }
            // Only the first selected cell's row is deleted, even when several rows are selected.
            var itemAtual = itensSaidaProdutoDataGrid.SelectedCells.First().Item as ralritor_saida_produto_item;
            var botaoAlterar = this.TryFindParent<DetalheBase>().alterarButton;
            // A visible Alterar button on the parent means the screen is not in edit mode.
            if (botaoAlterar.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da Saída de Produto.", CorFundo.Vermelho);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o produto " + itemAtual.ralritor_produto.nome_produto)) return;

            try
            {
                var unidadeMedidaVenda = itemAtual.codi_unidade_medida_saida;
                var qtdeProduto = itemAtual.qtde_produto;
                if (unidadeMedidaVenda == itemAtual.ralritor_produto.codi_unidade_medida_embalagem)
                    qtdeProduto = itemAtual.qtde_produto * itemAtual.ralritor_produto.qtde_unidade_embalagem;

                var valorTotalSaida = Math.Round(itemAtual.cust_unitario * qtdeProduto, 2);


                // The stock integrity check runs unless the company parameter disables it with
                // "S".
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S")
                {
                    GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemAtual.ralritor_produto, itemAtual.codi_combinacao_grade ?? 0, saidaProdutos.codi_empresa.Value);
                }

                // Positive quantity puts the removed units back into stock at the record's date,
                // company (or 0 when stock is not split by company) and stock location.
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemAtual.ralritor_produto, itemAtual.codi_combinacao_grade ?? 0, saidaProdutos.data_saida.Value, qtdeProduto, -valorTotalSaida, "SAIDA",
                     (Login.SeparaEstoquePorEmpresa ? saidaProdutos.codi_empresa : 0).Value, false,saidaProdutos.esto_balcao_deposito);
                // The line is removed only after stock is posted, and totals are recalculated
                // before the save so the stored totals match.
                saidaProdutos.ralritor_saida_produto_item.Remove(itemAtual);
                AtualizaTotaisSaidaProdutos();

                if (this.TryFindParent<DetalheBase>().GravaRegistro(true))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception ex)
            {

                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }
        }

        /// <summary>
        /// The Delete key is always marked handled, so the grid never deletes rows by itself. The
        /// confirmed delete runs only when the current cell is not being edited.
        /// </summary>
        private void itensSaidaProdutosDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensSaidaProdutoDataGrid.CelulaSelecionada.IsEditing)
                {

                    excluirItemButton_OnClick(null, null);
                }

            }
        }

        /// <summary>
        /// Opens the item picker for the current record once the parent's validation passes, the
        /// date is allowed, the date is unchanged and the screen is in edit mode. A picked item is
        /// posted out of stock and saved right away.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!this.TryFindParent<DetalheBase>().VerificaValidade())
            {
                dataSaidaTextBox.Focus();
                return;
            }
            var itemAtual = View.CurrentItem as ralritor_saida_produto;
            if ((itemAtual.data_saida > DateTime.Today) || (itemAtual.data_saida.Value.Year < Login.ClienteValrazo.data_periodo_ativo.Value.Year))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Saída RECUSADA !", CorFundo.Vermelho);
                dataSaidaTextBox.Focus();
                return;
            }
            // For a record being created there is no saved date yet, so the snapshot takes the
            // current one and the check below passes.
            if (View.IsAddingNew) ItemAlterado.data_saida = itemAtual.data_saida;
            if (ItemAlterado != null && !(itemAtual.data_saida == ItemAlterado.data_saida))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Saída NÃO é permitido INCLUIR ITENS.", CorFundo.Vermelho);
                return;
            }

            // The picker is given the outflow date.
            var selecao = new SelecaoItemSaidaProduto(itemAtual.data_saida.Value);

            var botaoAlterar = this.TryFindParent<DetalheBase>().alterarButton;
            if (botaoAlterar.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario+", é necessário entrar em modo de edição para alterar itens da Saída de Produto.", CorFundo.Vermelho);
                return;
            }
            selecao.SelecaoSucesso += (o, args) =>
            {
                // The line is added first and its product is then loaded from Contexto by code, so
                // packaging conversion works even if the new line has no product navigation set.
                itemAtual.ralritor_saida_produto_item.Add(selecao.ItemAtual);
                var unidadeMedidaVenda = selecao.ItemAtual.codi_unidade_medida_saida;
                var produto =
                 Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto);
                var qtdeProduto = selecao.ItemAtual.qtde_produto;
                if (unidadeMedidaVenda == produto.codi_unidade_medida_embalagem)
                    qtdeProduto = selecao.ItemAtual.qtde_produto * produto.qtde_unidade_embalagem;

                var valorTotalSaida = Math.Round(selecao.ItemAtual.cust_unitario * qtdeProduto, 2);
                // Negative quantity takes the units out of stock at the record's date and
                // location.
                GerenciadorEstoqueProdutos.AtualizaEstoque(produto, selecao.ItemAtual.codi_combinacao_grade ?? 0, itemAtual.data_saida.Value, -qtdeProduto, -valorTotalSaida, "SAIDA",
                            (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, itemAtual.esto_balcao_deposito);

                AtualizaTotaisSaidaProdutos();
                // Saves after every added item, so stock and line are stored together.
                this.TryFindParent<DetalheBase>().GravaRegistro(true);

                // Once an item has moved stock from one location, the location can no longer be
                // changed for this record.
                this.balcaoDepositoComboBox.IsEnabled = false;
            };
            // The owner is set so the modal picker stays over this window.
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();
        }

        /// <summary>
        /// Applies a typed value in the Quantidade, Valor Unitário or Valor Total column to the
        /// line and keeps the other two consistent. When the quantity changes it posts the
        /// difference to stock, and it then saves. Columns are identified by their header text.
        /// </summary>
        private void ItensSaidaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var itemAtual = itensSaidaProdutoDataGrid.SelectedCells.First().Item as ralritor_saida_produto_item;
            if (itemAtual == null) return;
            var saidaAtual = View.CurrentItem as ralritor_saida_produto;
            var dataAtual = saidaAtual.data_saida;
            var codigoEmpresa = saidaAtual.codi_empresa;

            var valorDigitado = new decimal();
            // Assumes the editing element is a TextBox. Text that is not a decimal rejects the
            // edit.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valorDigitado))
            {
                e.Cancel = true;
                return;
            }

            var cabecalho = e.Column.Header.ToString();
            // Negative values are rejected in any column, and zero is rejected in the three value
            // columns.
            if (valorDigitado < 0
                || (cabecalho == "Quantidade" && valorDigitado <= 0)
                || (cabecalho == "Valor Unitário" && valorDigitado <= 0)
                || (cabecalho == "Valor Total" && valorDigitado <= 0))
            {
                e.Cancel = true;
                return;
            }
            var novoValorUnitario = new decimal();
            var novaQuantidadeProduto = itemAtual.qtde_produto;
            var quantidadeOriginal = itemAtual.qtde_produto;
            var novoTotal = itemAtual.valo_total;
            var totalOriginal = itemAtual.valo_total;

            switch (cabecalho)
            {
                case "Quantidade":
                    // New total = unit price × new quantity. Example: 4 × 2.50 = 10.00.
                    itemAtual.qtde_produto = novaQuantidadeProduto = valorDigitado;
                    itemAtual.valo_total = itemAtual.valo_unitario * novaQuantidadeProduto;
                    novoTotal = itemAtual.valo_total;
                    break;
                case "Valor Unitário":
                    // Unit prices above 100000 are rejected.
                    if (valorDigitado > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.valo_unitario = novoValorUnitario = valorDigitado;
                    itemAtual.valo_total = novoValorUnitario * itemAtual.qtde_produto;
                    novoTotal = itemAtual.valo_total;
                    break;
                case "Valor Total":
                    // The cap applies to the unit price implied by the total. Example: total 30
                    // over quantity 4 gives 7.5, which passes.
                    if (valorDigitado / itemAtual.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemAtual.valo_total = novoTotal = valorDigitado;
                    itemAtual.valo_unitario = valorDigitado / itemAtual.qtde_produto;
                    break;
            }
            // Only a quantity change moves stock. Price and total edits just update the line and
            // are saved.
            if (quantidadeOriginal != novaQuantidadeProduto)
            {
                var unidadeMedidaVenda = itemAtual.codi_unidade_medida_saida;
                var novaQtdeAtualizacao = novaQuantidadeProduto;
                var antigaQtdeAtualizacao = quantidadeOriginal;
                // Both the old and new quantities are converted to base units before the
                // difference is taken.
                if (unidadeMedidaVenda == itemAtual.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    novaQtdeAtualizacao = novaQuantidadeProduto * itemAtual.ralritor_produto.qtde_unidade_embalagem;
                    antigaQtdeAtualizacao = quantidadeOriginal * itemAtual.ralritor_produto.qtde_unidade_embalagem;
                }
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_CHECAGEM_DE_INTEGRIDADE_DO_ESTOQUE_NAS_ENTRADAS_E_SAIDAS_SN) != "S")
                {
                    GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemAtual.ralritor_produto, itemAtual.codi_combinacao_grade ?? 0, codigoEmpresa.Value);
                }

                // The quantity argument is old minus new. Example: going from 5 to 8 posts −3,
                // taking three more units out, with a value of −round(cust_unitario × 3, 2).
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemAtual.ralritor_produto, itemAtual.codi_combinacao_grade ?? 0, dataAtual.Value, antigaQtdeAtualizacao - novaQtdeAtualizacao, -Math.Round(itemAtual.cust_unitario * (novaQtdeAtualizacao - antigaQtdeAtualizacao), 2), "SAIDA",
                     (Login.SeparaEstoquePorEmpresa ? codigoEmpresa : 0).Value, false, saidaAtual.esto_balcao_deposito);

                AtualizaTotaisSaidaProdutos();
            }
            // Saves after every accepted edit, whatever the column.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        private void destinatarioButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list as a popup. The chosen entry is returned into
            // destinatarioComboBox.
            var destinatarioGrid = new ListaRelacionamentos('T') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = destinatarioComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            var cadastroPopUp = new Popup(destinatarioGrid, Window.GetWindow(this));
            cadastroPopUp.ShowDialog();
        }

        /// <summary>
        /// Insert anywhere on the screen opens the add-item flow.
        /// </summary>
        private void GridDetalheSaidaProduto_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// When focus leaves the recipient box for a TitaniumButton, an empty item list opens the
        /// add-item flow. Otherwise a simulated Tab keypress moves focus on.
        /// </summary>
        private void destinatarioComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                if (itensSaidaProdutoDataGrid.Items.Count == 0)
                    incluirItemButton_OnClick(null, null);
                else
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Shows the NF-e linked to the record and copies its number back. If none exists and the
        /// user agrees, it builds a sale from the record and asks GeradorNFe to generate one.
        /// </summary>
        private void nfeButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_saida_produto;
            // The NF-e is matched by code and by the logged-in company.
            var notafiscal = Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfe && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            if (notafiscal != null)
            {
                var detalhe = new DetalheNotaFiscal(Contexto, notafiscal);
                var popup = new Popup(detalhe, Window.GetWindow(this));
                popup.ShowDialog();
                // The number is copied, and saved, only when the NF-e's ide_nNF differs from the
                // record's nume_nfe.
                if (itemAtual.nume_nfe != notafiscal.ide_nNF)
                {
                    itemAtual.nume_nfe = notafiscal.ide_nNF;
                    Contexto.SaveChanges();
                }

                GerenciadorMemoria.LimpaLixo();
            }
            else
            {
                var pergunta = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", não há NF-e gerada para essa Saída. Posso gerar uma NF-e agora ?", CorFundo.AmareloAbobora);
                if (pergunta == BotaoSelecao.Nao)
                    return;
                // Generation requires the company to be registered in fiscal_emissor_nf.
                if (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ", a Empresa Atual não está cadastrada como emissora de Notas Fiscais Eletrônicas.", CorFundo.Vermelho);
                }
                else if (itemAtual.geral_relacionamento.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                      ", não é possível emitir Notas Fiscais para o cliente " + itemAtual.geral_relacionamento.nome_razao_social + ".", CorFundo.Vermelho);
                }

                else
                {
                    // Static settings on ListaNotasFiscais that are set before generation.
                    ListaNotasFiscais.ModeloNotaFiscal = "55";
                    ListaNotasFiscais.TipoNotaFiscal = "S";
                    // The NF-e generator takes a sale, so an unsaved ralritor_venda is built from the
                    // outflow and its lines.
                    var vendaAtual = new ralritor_venda();
                    var clienteAtual = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);

                    vendaAtual.codi_relacionamento_cliente = itemAtual.codi_relacionamento;
                    vendaAtual.geral_relacionamento = clienteAtual;
                    vendaAtual.tipo_atend_balcao_delivery = "B";
                    vendaAtual.obse_venda = "";
                    vendaAtual.data_venda = itemAtual.data_saida;
                    vendaAtual.valo_bruto = itemAtual.valo_total_saida;
                    // Provisional values. After the lines are built, they are replaced by the sum
                    // of the sale lines.
                    vendaAtual.valo_liquido = itemAtual.valo_total_saida;

                    foreach (var itemSaidaProduto in itemAtual.ralritor_saida_produto_item.ToList())
                    {
                        var produto = itemSaidaProduto.ralritor_produto;
                        // Any line without a product stops generation before GeraNFe runs.
                        if (produto == null)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ", falta cadastrar algum Produto.", CorFundo.Vermelho);
                            return;
                        }
                        var itemVenda = new ralritor_venda_item();
                        itemVenda.codi_produto = produto.codi_produto;
                        // The unit is always the product's unit unit, so packaging quantities are
                        // converted to base units.
                        itemVenda.codi_unidade_medida = produto.codi_unidade_medida_unitaria;
                        itemVenda.qtde_produto = itemSaidaProduto.qtde_produto;
                        if (itemSaidaProduto.codi_unidade_medida_saida == produto.codi_unidade_medida_embalagem)
                            itemVenda.qtde_produto = itemSaidaProduto.qtde_produto * produto.qtde_unidade_embalagem;
                        itemVenda.valo_desconto = 0.0M;
                        itemVenda.perc_encargos_sobre_venda = 0;
                        // The sale line keeps the outflow line's total.
                        itemVenda.valo_total = itemSaidaProduto.valo_total;
                        if (!itemVenda.qtde_produto.EstaNuloOuZero())
                        {
                            // Unit price = total / base-unit quantity, rounded to 4 places.
                            // Example: 2 boxes of 12 with total 48.00 give quantity 24 and unit
                            // price 2.0000. With a null or zero quantity no unit price is set.
                            itemVenda.valo_unitario = Math.Round((itemVenda.valo_total / itemVenda.qtde_produto) ?? 0, 4);
                        }
                        vendaAtual.ralritor_venda_item.Add(itemVenda);
                    }
                    vendaAtual.valo_bruto = vendaAtual.valo_liquido = vendaAtual.ralritor_venda_item.Sum(p => p.valo_total);
                    var listaitens = vendaAtual.ralritor_venda_item.ToList();
                    GeradorNFe.GeraNFe(vendaAtual, listaitens, Contexto, Window.GetWindow(this), "NFE", 0, false, 0, 0, "");
                    // The sale's NF-e code is copied to the record whatever the result, with 0
                    // when the sale has none.
                    itemAtual.codi_nfe = vendaAtual.codi_nfe ?? 0;
                    // Success is recognised only by the word "Sucesso" in the generator's result
                    // text. Any other text is shown to the user as the reason.
                    if (!string.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) &&
                        GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                    {
                        var notafiscalAtual = vendaAtual.fiscal_nfe;
                        var detalhe = new DetalheNotaFiscal(Contexto, notafiscalAtual);
                        var popup = new Popup(detalhe, Window.GetWindow(this));
                        popup.ShowDialog();
                        itemAtual.nume_nfe = notafiscalAtual.ide_nNF;
                        Contexto.SaveChanges();
                    }
                    else
                    {
                        MensagemAlerta.Exibe("A NF-e NÃO FOI GERADA. Motivo:\n" + GeradorNFe.ResultadoGeracaoNFe, CorFundo.Vermelho);
                    }

                    // The button switches to the view title after any attempt that reaches the
                    // generator.
                    nfeButton.Titulo = "Visualizar _NFe";
                    GerenciadorMemoria.LimpaLixo();
                }
            }
        }
    }
}
