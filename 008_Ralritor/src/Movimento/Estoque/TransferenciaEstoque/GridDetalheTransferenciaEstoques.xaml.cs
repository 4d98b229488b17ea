/*
 * A WPF detail panel for one stock transfer between the "B" and "D" stock locations, driven
 * through the IDetalheGrid hooks by an enclosing DetalheBase. Each item added, edited or deleted
 * posts a matching pair of movements through GerenciadorEstoqueProdutos.AtualizaEstoque: a
 * "SAIDATRANSF" at esto_origem and an "ENTRADATRANSF" at esto_destino, with opposite quantity
 * signs. It then recomputes the header totals and saves through the parent's GravaRegistro. The
 * static ItemAlterado holds the saved date and company, taken when editing starts and after each
 * save. AntesDeGravar and the item handlers compare the on-screen date against it. A changed date
 * makes AntesDeGravar reverse every movement at the old date and post it again at the new one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using IDetalheGrid = Titanium.Controles.IDetalheGrid;
using MessageBox = Titanium.Controles.MensagemAlerta;

namespace Ralritor.Movimento.Estoque.TransferenciaEstoque
{
    public partial class GridDetalheTransferenciaEstoque : UserControl, IDetalheGrid, INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance, so each grid keeps the view of DetalheTransferenciaEstoque set by its own
        /// constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context that both the item lookups and the record queries go through; the
        /// constructor also binds the control's DataContext to its transfer set.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Static, so every instance of this control reads and writes the same snapshot; code that
        /// dereferences it without a null check depends on AoAlterarOuIncluir or DepoisDeGravar
        /// having run first.
        /// </summary>
        public static ralritor_transferencia_estoque ItemAlterado;
        /// <summary>
        /// Set once the grade column has been dropped, so a second Loaded event does not remove
        /// whatever column has moved into index 2.
        /// </summary>
        private bool colunaGradeRemovida;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_TransferenciaEstoqueTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Exposes the same view the IDetalheGrid hooks read CurrentItem from, so the parent and
        /// this control act on one current record.
        /// </summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Receives focus when a new record starts (see InicializaNovo) and after a rejected date.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return dataTransferenciaTextBox; }
        }

        /// <summary>
        /// Static and rewritten on every Loaded from the company parameters, so the last loaded
        /// instance decides the value for all of them.
        /// </summary>
        public static bool UtilizaBuscaPorReferencia { get; set; }
        public static bool UtilizaGradeDeProdutos { get; set; }

        /// <summary>
        /// DataContext is assigned before InitializeComponent so the XAML bindings resolve against
        /// the transfer set as soon as they are created.
        /// </summary>
        public GridDetalheTransferenciaEstoque(RalritorEntidades contexto)
        {
            Contexto = contexto;
            DataContext = contexto.ralritor_transferencia_estoque;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheTransferenciaEstoque.View;
        }

        private void GridDetalheTransferenciaEstoque_Loaded(object sender, RoutedEventArgs e)
        {
            // A parameter counts as enabled only when it is exactly "S"; any other value reads as
            // off.
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";

            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            // Without product grades, the third grid column is removed, and only once per
            // instance.
            if (!UtilizaGradeDeProdutos && !colunaGradeRemovida)
            {
                itensTransferenciaEstoqueDataGrid.Columns.RemoveAt(2);
                colunaGradeRemovida = true;
            }

            AtualizaTotaisTransferenciaEstoques();

            // Replacing ItemsSource can drop the current selection, so the selected value is saved
            // first and put back afterwards.
            var itemDepositoOrigem = balcaoDepositoComboBox.SelectedValue;
            balcaoDepositoComboBox.ItemsSource = new EstoqueBalcaoDepositoItem().ListaItens;
            balcaoDepositoComboBox.SelectedValue = itemDepositoOrigem;
        }

        #region IDetalheGrid

        public void InicializaNovo(object itemPrevio)
        {
            // Enabled again for a new record, because adding the first item disables it so the
            // direction cannot change once stock has moved.
            balcaoDepositoComboBox.IsEnabled = true;
            var transferencia = (ralritor_transferencia_estoque)View.AddNew();
            transferencia.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            transferencia.data_transferencia = DateTime.Today;
            transferencia.valo_total = 0;
            transferencia.valo_custo = 0;
            // Origin is "D" when the current filter value is found inside "TD" (for example "T" or
            // "D"); any other value gives "B". The destination is always the other location.
            transferencia.esto_origem = "TD".Contains(SelecaoFiltroTransferenciaEstoque.EstoqueBalcaoDepositoAtual) ? "D" : "B";
            transferencia.esto_destino = transferencia.esto_origem == "B" ? "D" : "B";
 
            // The real key is not assigned here; the label shows the next number only as a
            // preview, for example a highest stored code of 41 shows 42, and no stored transfers
            // show 1.
            transferencia.codi_transferencia = 0;
            numeroLancamentoLabel.Content = (Contexto.ralritor_transferencia_estoque.Select(p => (int?)p.codi_transferencia).Max() ?? 0) + 1;
            // Attaches another anonymous handler on each call, so the first field is focused
            // whenever its visibility changes.
            PrimeiroCampo.IsVisibleChanged += delegate { PrimeiroCampo.Focus(); };
        }

        public bool AntesDeGravar()
        {
            var transferenciaPrincipal = View.CurrentItem as ralritor_transferencia_estoque;
            // Rejects a date after today or with a year before 2014, and keeps the user on the
            // date field.
            if (transferenciaPrincipal.data_transferencia > DateTime.Today || Convert.ToDateTime(transferenciaPrincipal.data_transferencia).Year < 2014)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Transferência RECUSADA !", CorFundo.Erro);
                dataTransferenciaTextBox.Focus();
                return false;
            }
            
            // Reposting applies only when editing an existing transfer whose date differs from the
            // snapshot; a new record or an unchanged date saves with no stock work.
            if (!View.IsAddingNew && transferenciaPrincipal.data_transferencia != ItemAlterado.data_transferencia)
            {
                var itensTransferenciaPrincipal = transferenciaPrincipal.ralritor_transferencia_estoque_item.ToList();
                foreach (var item in itensTransferenciaPrincipal)
                {
                    short? codigoUnidadeMedida = item.codi_unidade_medida;
                    decimal qtdeProduto = item.qtde_produto;

                    // A quantity in the product's packaging unit is converted to base units, for
                    // example 3 packs of 12 give 36.
                    if (codigoUnidadeMedida == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeProduto = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;

                    // Value argument handed to the destination movement: the entered quantity
                    // times the converted quantity, for example 3 × 36 = 108.
                    var total = item.qtde_produto * qtdeProduto;

                    //Devolve o estoque da empresa origem ao data anterior
                    GerenciadorEstoqueProdutos.AtualizaEstoque(
                                        item.ralritor_produto,
                                        item.codi_combinacao_grade ?? 0,
                                        ItemAlterado.data_transferencia.Value,
                                        qtdeProduto,
                                        0,
                                        "SAIDATRANSF",
                                        Titanium.Login.SeparaEstoquePorEmpresa ? ItemAlterado.codi_empresa ?? 0 : 0,
                                        balcaoOuDeposito: transferenciaPrincipal.esto_origem);
                    //Atualiza o estoque do destino da transferência
                    GerenciadorEstoqueProdutos.AtualizaEstoque(
                                        item.ralritor_produto,
                                        item.codi_combinacao_grade ?? 0,
                                        ItemAlterado.data_transferencia.Value,
                                        -qtdeProduto,
                                        total,
                                        "ENTRADATRANSF",
                                        Titanium.Login.SeparaEstoquePorEmpresa ? ItemAlterado.codi_empresa ?? 0 : 0,
                                        balcaoOuDeposito: transferenciaPrincipal.esto_destino);
                }

                //Atualiza estoque com novo valor de data, na mesma quantidade e mantendo a empresa de origem.
                foreach (var item in itensTransferenciaPrincipal)
                {
                    short? codigoUnidadeMedida = item.codi_unidade_medida;
                    decimal qtdeProduto = item.qtde_produto;

                    if (codigoUnidadeMedida == item.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeProduto = item.qtde_produto * item.ralritor_produto.qtde_unidade_embalagem;

                    var total = item.qtde_produto * qtdeProduto;

                    GerenciadorEstoqueProdutos.AtualizaEstoque(
                                        item.ralritor_produto,
                                        item.codi_combinacao_grade ?? 0,
                                        transferenciaPrincipal.data_transferencia.Value,
                                        -qtdeProduto,
                                        0,
                                        "SAIDATRANSF",
                                        Titanium.Login.SeparaEstoquePorEmpresa ? transferenciaPrincipal.codi_empresa ?? 0 : 0,
                                        balcaoOuDeposito: transferenciaPrincipal.esto_origem);

                    GerenciadorEstoqueProdutos.AtualizaEstoque(
                                        item.ralritor_produto,
                                        item.codi_combinacao_grade ?? 0,
                                        transferenciaPrincipal.data_transferencia.Value,
                                        qtdeProduto,
                                        total,
                                        "ENTRADATRANSF",
                                        Titanium.Login.SeparaEstoquePorEmpresa ? transferenciaPrincipal.codi_empresa ?? 0 : 0,
                                        balcaoOuDeposito: transferenciaPrincipal.esto_destino);
                }
            }
            return true;
        }


        /// <summary>
        /// Runs after a save; the next edit starts from the date and company that were just stored.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Here the snapshot is taken from the saved transfer, and its date and company are filled.
            // AntesDeGravar and the item add and delete handlers compare the screen's current date
            // against this value to tell whether the date is being changed.
            ItemAlterado = new ralritor_transferencia_estoque();
            if (View.CurrentItem == null)
                return true;
            var codigoItemAtual = ((ralritor_transferencia_estoque)View.CurrentItem).codi_transferencia;
            // First throws if no stored transfer has this code.
            var itemPesquisa = Contexto.ralritor_transferencia_estoque.First(p => p.codi_transferencia == codigoItemAtual);
            ItemAlterado.data_transferencia = itemPesquisa.data_transferencia;
            ItemAlterado.codi_empresa = itemPesquisa.codi_empresa;

            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Snapshot taken when editing or inclusion begins, the same way as in DepoisDeGravar.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_transferencia_estoque();
            if (View.CurrentItem == null)
                return true;
            var codigoItemAtual = ((ralritor_transferencia_estoque)View.CurrentItem).codi_transferencia;
            var itemPesquisa = Contexto.ralritor_transferencia_estoque.First(p => p.codi_transferencia == codigoItemAtual);
            ItemAlterado.data_transferencia = itemPesquisa.data_transferencia;
            ItemAlterado.codi_empresa = itemPesquisa.codi_empresa;
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        #region Eventos

        /// <summary>
        /// Recomputes the header from the item collection. The item count, the summed quantity and
        /// valo_total, the sum of the item totals, all come straight from the items. valo_custo
        /// restarts at zero and adds each item's converted quantity times its unit cost, rounded to
        /// two places. For example, 3 packs of 12 at 0.333 give 36 × 0.333 = 11.988, which rounds
        /// to 11.99.
        /// </summary>
        public void AtualizaTotaisTransferenciaEstoques()
        {
            // Without a current record there is nothing to total, and the text boxes keep their
            // previous values.
            if (View.CurrentItem == null )
                return;

            var transferencia = View.CurrentItem as ralritor_transferencia_estoque;
            int totalItens = transferencia.ralritor_transferencia_estoque_item.Count;
            decimal totalUnidades = transferencia.ralritor_transferencia_estoque_item.Sum(p => p.qtde_produto);

            // "n0" shows the count with group separators and no decimals, according to the current
            // culture.
            quantidadeItensTextBox.Text = String.Format("{0:n0}", totalItens);
            quantidadeUnidadesTextBox.Text = TrataString.FormataDecimais(totalUnidades, 9, 9);
            transferencia.valo_total = transferencia.ralritor_transferencia_estoque_item.Sum(p => p.valo_total);
            transferencia.valo_custo = 0;
            foreach (var itemTransferenciaEstoque in transferencia.ralritor_transferencia_estoque_item.ToList())
            {
                short? codigoUnidadeMedida = itemTransferenciaEstoque.codi_unidade_medida;
                decimal qtdeProduto = itemTransferenciaEstoque.qtde_produto;
                // The product is read from the context by code; when none is found, the quantity
                // is used without packaging conversion.
                var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemTransferenciaEstoque.codi_produto);
                if (produto != null && codigoUnidadeMedida == produto.codi_unidade_medida_embalagem)
                    qtdeProduto = itemTransferenciaEstoque.qtde_produto * produto.qtde_unidade_embalagem;

                transferencia.valo_custo += Math.Round(qtdeProduto * itemTransferenciaEstoque.cust_unitario, 2);
            }

        }

        /// <summary>
        /// Removes the selected item. It reverses that item's two stock movements, deletes it,
        /// recomputes the totals and saves the record at once.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var transferencia = View.CurrentItem as ralritor_transferencia_estoque;
            if (!itensTransferenciaEstoqueDataGrid.SelectedCells.Any())
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Aviso);
                return;
            }
            // Items cannot be deleted while the date differs from the snapshot; the stock would be
            // reversed at a date that does not match the posted movements.
            if (ItemAlterado != null && transferencia.data_transferencia != ItemAlterado.data_transferencia)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Transferência NÃO é permitido EXCLUIR ITENS.", CorFundo.Aviso);
                return;
            }

            var itemTransferenciaEstoque = itensTransferenciaEstoqueDataGrid.SelectedCells.First().Item as ralritor_transferencia_estoque_item;

            // A visible alter button on the parent means the record is not in edit mode, so the
            // deletion is refused.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da Transferência de Estoque.", CorFundo.Aviso);
                return;
            }


            if (!MessageBox.ConfirmaExclusao("o produto " + itemTransferenciaEstoque.ralritor_produto.nome_produto))
                return;

            // The integrity check runs before any movement is posted for this product, grade
            // combination and company.
            GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(itemTransferenciaEstoque.ralritor_produto, itemTransferenciaEstoque.codi_combinacao_grade ?? 0, transferencia.codi_empresa ?? 0);

            try
            {
                var codigoUnidadeMedida = itemTransferenciaEstoque.codi_unidade_medida;
                decimal qtdeProduto = itemTransferenciaEstoque.qtde_produto;
                if (codigoUnidadeMedida == itemTransferenciaEstoque.ralritor_produto.codi_unidade_medida_embalagem)
                    qtdeProduto = itemTransferenciaEstoque.qtde_produto * itemTransferenciaEstoque.ralritor_produto.qtde_unidade_embalagem;

                var total = itemTransferenciaEstoque.qtde_produto * qtdeProduto;

                // Origin gets the quantity back and the destination loses it, undoing what the
                // inclusion posted.
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    itemTransferenciaEstoque.ralritor_produto,
                                    itemTransferenciaEstoque.codi_combinacao_grade ?? 0,
                                    transferencia.data_transferencia.Value,
                                    qtdeProduto,
                                    0,
                                    "SAIDATRANSF",
                                    Login.SeparaEstoquePorEmpresa ? transferencia.codi_empresa ?? 0 : 0, 
                                    balcaoOuDeposito: transferencia.esto_origem);

                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    itemTransferenciaEstoque.ralritor_produto,
                                    itemTransferenciaEstoque.codi_combinacao_grade ?? 0,
                                    transferencia.data_transferencia.Value,
                                    -qtdeProduto,
                                    total,
                                    "ENTRADATRANSF",
                                    Login.SeparaEstoquePorEmpresa ? transferencia.codi_empresa ?? 0 : 0, 
                                    balcaoOuDeposito: transferencia.esto_destino);
                // The item is deleted only after both movements are posted, and the totals are
                // recomputed before the save so the header stored with it matches the remaining
                // items.
                Contexto.ralritor_transferencia_estoque_item.DeleteObject(itemTransferenciaEstoque);
                AtualizaTotaisTransferenciaEstoques();
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Sucesso);
            }
            catch (Exception erro)
            {
                // Any exception in the stock updates, the deletion or the save ends here and is
                // only shown; movements already posted are not rolled back by this code.
                System.Windows.MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + erro.Message);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Delete is always marked handled, so the grid never removes a row by itself; the deletion
        /// path runs only when the selected cell is not being edited.
        /// </summary>
        private void itensTransferenciaEstoquesDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;

                if (!itensTransferenciaEstoqueDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The parent's validation must pass before an item can be chosen; on failure the date
            // field gets focus.
            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                dataTransferenciaTextBox.Focus();
                return;
            }

            var itemAtual = View.CurrentItem as ralritor_transferencia_estoque;
            if (itemAtual.data_transferencia > DateTime.Today)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Aviso);
                dataTransferenciaTextBox.Focus();
                return;
            }

            // For a new record the snapshot takes the current date, so the date-change check below
            // cannot block the first items.
            if (View.IsAddingNew)
                ItemAlterado.data_transferencia = itemAtual.data_transferencia;
            if (ItemAlterado != null && itemAtual.data_transferencia != ItemAlterado.data_transferencia)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Transferência NÃO é permitido INCLUIR ITENS.", CorFundo.Aviso);
                return;
            }

            // The selection window receives the transfer date and is owned by this control's
            // window so it stays on top while modal.
            var selecao = new SelecaoItemTransferenciaEstoque(Contexto, itemAtual.data_transferencia.Value) { Owner = Window.GetWindow(this) };
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MessageBox.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da Entrada de Produto.", CorFundo.Aviso);
                return;
            }

            // Runs only when the selection window reports success. The chosen item joins the
            // transfer, stock leaves the origin and enters the destination at the transfer's date,
            // the totals are updated and the record is saved.
            selecao.SelecaoSucesso += (o, args) =>
            {
                itemAtual.ralritor_transferencia_estoque_item.Add(selecao.ItemAtual);
                short? codigoUnidadeMedida = selecao.ItemAtual.codi_unidade_medida;
                var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto);
                decimal qtdeProduto = selecao.ItemAtual.qtde_produto;
                // The product is taken from the context and used without a null check, unlike in
                // AtualizaTotaisTransferenciaEstoques.
                if (codigoUnidadeMedida == produto.codi_unidade_medida_embalagem)
                    qtdeProduto = selecao.ItemAtual.qtde_produto * produto.qtde_unidade_embalagem;

                var total = selecao.ItemAtual.qtde_produto * qtdeProduto;

                //Reduz o estoque na empresa de origem da transferência
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    produto,
                                    selecao.ItemAtual.codi_combinacao_grade ?? 0,
                                    itemAtual.data_transferencia.Value,
                                    -qtdeProduto,
                                    0,
                                    "SAIDATRANSF",
                                    Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0,
                                    balcaoOuDeposito: itemAtual.esto_origem);

                //aumenta o estoque no destino da transferência.
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    produto, 
                                    selecao.ItemAtual.codi_combinacao_grade ?? 0,
                                    itemAtual.data_transferencia.Value,
                                    qtdeProduto, 
                                    total,
                                    "ENTRADATRANSF", 
                                    Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa ?? 0 : 0, 
                                    balcaoOuDeposito: itemAtual.esto_destino);
                AtualizaTotaisTransferenciaEstoques();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                // Disabled once items exist, so the origin and destination cannot be swapped under
                // stock that has already moved.
                balcaoDepositoComboBox.IsEnabled = false;
            };
            selecao.ShowDialog();

        }

        /// <summary>
        /// Validates and applies a cell edit in the item grid. The rules follow the column header
        /// text, so renaming a header in the XAML changes which branch runs. Stock moves only when
        /// the quantity changes.
        /// </summary>
        private void ItensTransferenciaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var transferenciaEstoqueItemAtual = itensTransferenciaEstoqueDataGrid.SelectedCells.First().Item as ralritor_transferencia_estoque_item;
            if (transferenciaEstoqueItemAtual == null)
                return;

            var transferencia = View.CurrentItem as ralritor_transferencia_estoque;

            // Date and company are read before the edit is applied, and the stock adjustment below
            // uses these values.
            DateTime? data = transferencia.data_transferencia;
            short? codiEmpresa = transferencia.codi_empresa;

            decimal convTexto = 0;

            // Text that is not a decimal cancels the edit and keeps the old value.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out convTexto))
            {
                e.Cancel = true;
                return;
            }

            var nomeColuna = e.Column.Header.ToString();

            // Negative values are refused in every column, and zero in the quantity, unit value
            // and total value columns.
            if (convTexto < 0 || (nomeColuna == "Quantidade" && convTexto <= 0) || (nomeColuna == "Valor Unitário" && convTexto <= 0) || (nomeColuna == "Valor Total" && convTexto <= 0))
            {
                e.Cancel = true;
                return;
            }

            decimal valorCalculado = 0;
            var qtdeProduto = transferenciaEstoqueItemAtual.qtde_produto;
            // The old quantity and total are kept so the differences can be taken after the
            // switch.
            decimal qtdeOrigem = transferenciaEstoqueItemAtual.qtde_produto;
            var totalProduto = transferenciaEstoqueItemAtual.valo_total;
            decimal totalOrigem = transferenciaEstoqueItemAtual.valo_total;
            switch (nomeColuna)
            {
                case "Quantidade":
                    // A new quantity keeps the unit value and recomputes the total, for example 8
                    // at 2.50 gives 20.
                    transferenciaEstoqueItemAtual.qtde_produto = qtdeProduto = convTexto;
                    transferenciaEstoqueItemAtual.valo_total = transferenciaEstoqueItemAtual.valo_unitario * qtdeProduto;
                    totalOrigem = transferenciaEstoqueItemAtual.valo_total;
                    break;
                case "Valor Unitário":
                    // Unit values above 100000 are refused.
                    if (convTexto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    transferenciaEstoqueItemAtual.valo_unitario = valorCalculado = convTexto;
                    transferenciaEstoqueItemAtual.valo_total = valorCalculado * transferenciaEstoqueItemAtual.qtde_produto;
                    totalOrigem = transferenciaEstoqueItemAtual.valo_total;
                    break;
                case "Valor Total":
                    // The limit applies to the implied unit value, so a total of 500000 over 4
                    // units (125000 each) is refused.
                    if (convTexto / transferenciaEstoqueItemAtual.qtde_produto > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    transferenciaEstoqueItemAtual.valo_total = valorCalculado = convTexto;
                    totalOrigem = valorCalculado;
                    // The unit value is derived from the total, for example 50 over 4 units gives
                    // 12.5.
                    transferenciaEstoqueItemAtual.valo_unitario = convTexto / transferenciaEstoqueItemAtual.qtde_produto;
                    break;
            }

            // Only the quantity branch changes qtdeProduto, so a value edit leaves dif at zero and
            // moves no stock.
            var dif = qtdeProduto - qtdeOrigem;
            if (dif != 0)
            {
                //Atualiza o estoque na empresa origem
                GerenciadorEstoqueProdutos.ChecarIntegridadeDoEstoque(transferenciaEstoqueItemAtual.ralritor_produto, transferenciaEstoqueItemAtual.codi_combinacao_grade ?? 0, transferencia.codi_empresa ?? 0);
                var codigoUnidadeMedida = transferenciaEstoqueItemAtual.codi_unidade_medida;
                // The difference is converted like the full quantities. Going from 5 to 8 packs of
                // 12 gives dif 3 and qtd 36: the origin loses 36 and the destination gains 36. The
                // value argument is the new total minus the old one, for example 20 − 12.50 =
                // 7.50.
                decimal qtd = dif;
                if (codigoUnidadeMedida == transferenciaEstoqueItemAtual.ralritor_produto.codi_unidade_medida_embalagem)
                    qtd = dif * transferenciaEstoqueItemAtual.ralritor_produto.qtde_unidade_embalagem;

                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    transferenciaEstoqueItemAtual.ralritor_produto,
                                    transferenciaEstoqueItemAtual.codi_combinacao_grade ?? 0,
                                    data.Value,
                                    -qtd,
                                    totalOrigem - totalProduto,
                                    "SAIDATRANSF",
                                    Login.SeparaEstoquePorEmpresa ? codiEmpresa ?? 0 : 0, 
                                    balcaoOuDeposito: transferencia.esto_origem);

                //Atualiza o estoque na empresa destino
                GerenciadorEstoqueProdutos.AtualizaEstoque(
                                    transferenciaEstoqueItemAtual.ralritor_produto,
                                    transferenciaEstoqueItemAtual.codi_combinacao_grade ?? 0,
                                    data.Value,
                                    qtd,
                                    totalOrigem - totalProduto,
                                    "ENTRADATRANSF",
                                    Login.SeparaEstoquePorEmpresa ? codiEmpresa ?? 0 : 0, 
                                    balcaoOuDeposito: transferencia.esto_destino);
                
                AtualizaTotaisTransferenciaEstoques();
            }
            // Totals and save run on every accepted edit, including value-only edits that moved no
            // stock.
            AtualizaTotaisTransferenciaEstoques();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        #endregion

        #endregion

        /// <summary>
        /// Insert anywhere in the control starts the same inclusion path as the include button.
        /// </summary>
        private void GridDetalheTransferenciaEstoque_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key==Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Shows the destination name for the chosen origin. "B" shows "DEPÓSITO"; any other value
        /// shows the company's counter-stock description, or "BALCÃO/GÔNDOLA" when that parameter
        /// is empty.
        /// </summary>
        private void balcaoDepositoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection can change before the field is assigned or with nothing selected, and then
            // there is no label to set.
            if ( balcaoDepositoComboBox == null || balcaoDepositoComboBox.SelectedValue == null)
                return;
            if (balcaoDepositoComboBox.SelectedValue.ToString() == "B")
                nomeDestinoLabel.Content = "DEPÓSITO";
            else
            {
                var nomeBalcao = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_ESTOQUE_BALCAO);
                if (string.IsNullOrEmpty(nomeBalcao))
                    nomeBalcao = "BALCÃO/GÔNDOLA"; 
                nomeDestinoLabel.Content = nomeBalcao;
            }
        }
    }
}
