/*
 * WPF detail panel for the product movement book (LMP): one record per company, product and day,
 * with its opening stock, closing stock, purchase lines and sales lines. The host detail screen
 * calls the IDetalheGrid members, and the form's handlers keep the record in step as the user
 * edits it. Picking a product or a date triggers BuscarNfParaLmp, which rebuilds the purchase and
 * sales lines from the NF-e issued on that day. AtualizaTotaisLmp is the single place where totals
 * and the variation are recomputed and written back. Every step works on View.CurrentItem and the
 * shared RalritorEntidades context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Entity;
using Ralritor.Utilitarios;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Movimento.SpedFiscal.Lmp
{
    /// <summary>
    /// Interaction logic for Lmp.xaml
    /// </summary>
    public partial class GridDetalheLmp : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Collection view whose CurrentItem is the fiscal_lmp being edited; every handler below
        /// reads the record through it.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Context handed in by the owner; records changed or deleted here are saved along with
        /// whatever that owner saves.
        /// </summary>
        private RalritorEntidades Contexto;

        public System.Enum PermissaoTela => Permissoes.Ralritor_Movimento_SpedFiscal_LivroDeMovimentacaoDeProduto_LMPTL;

        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo => produtoTextBox;

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public GridDetalheLmp(RalritorEntidades contexto)
        {
            Contexto = contexto;
            this.InitializeComponent();
            ErrosValidacao = new List<string>();
            // The view comes from DetalheLmp rather than being built here, so this panel and its
            // host point at the same current record.
            View = DetalheLmp.View;
            DataContext = Contexto.fiscal_lmp;
        }

        /// <summary>
        /// The combo's items are refilled on every load. The selected value is saved first and
        /// restored afterwards, because replacing ItemsSource would otherwise drop the current
        /// selection.
        /// </summary>
        private void GridDetalheLmp_OnLoaded(object sender, RoutedEventArgs e)
        {
            var valor = produtoComboBox.SelectedValue;
            // Keeps only products whose type string is contained in "P" and whose department name
            // contains "COMBUS".
            produtoComboBox.ItemsSource = new ProdutoItem(p => "P".Contains(p.tipo_produto) && p.ralritor_departamento_produto.nome_departamento_produto.Contains("COMBUS"), "", false, false).ListaItens;
            produtoComboBox.SelectedValue = valor;
            // Passing false keeps the stored closing stock, so the variation label shows the
            // difference against it instead of overwriting it.
            AtualizaTotaisLmp(false);
        }

        /// <summary>
        /// Adds a blank record to the view, dated today and tied to the logged-in company, and
        /// moves focus to the product field once it becomes visible.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var novoItem = (fiscal_lmp)View.AddNew();
            novoItem.data_lmp = DateTime.Today;
            novoItem.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            this.PrimeiroCampo.IsVisibleChanged += (sender, args) => this.PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Validation run before saving; returning false cancels the save. Afterwards it carries
        /// the stock difference over to later days.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as fiscal_lmp;
            // Only one record is allowed per date, company and product. The record's own codi_lmp
            // is excluded so that editing an existing record does not count it as its own
            // duplicate.
            if (Contexto.fiscal_lmp.Any(p => p.data_lmp == itemAtual.data_lmp &&
                                             p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                             p.codi_produto == itemAtual.codi_produto &&
                                             p.codi_lmp != itemAtual.codi_lmp))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já foi Lançado o LMP desse produto nessa Data.");
                dataLmpTextBox.Focus();
                return false;
            }
            if (itemAtual.data_lmp > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é permitido lançar DATA FUTURA.");
                dataLmpTextBox.Focus();
                return false;
            }
            // The 60-day limit applies only when inserting; older records can still be edited.
            if (itemAtual.data_lmp < DateTime.Today.AddDays(-60) && TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data já passou de 60 dias.");
                dataLmpTextBox.Focus();
                return false;
            }
            // Refreshes qtde_compra and qtde_venda from the lines while keeping the closing stock
            // as typed.
            AtualizaTotaisLmp(false);
            var lmpsDatasPosteriores =
                Contexto.fiscal_lmp.Where(p => p.data_lmp > itemAtual.data_lmp &&
                                               p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                               p.codi_produto == itemAtual.codi_produto).OrderBy(q => q.data_lmp).ToList();
            var novoEstoqueInicial = 0.0M;
            // If this day's closing stock no longer matches the next later day's opening stock,
            // the difference is added to the opening and closing stock of every later record of
            // that product. Example: closing stock 120 and the next opening stock 100 give 20, so
            // a later record going from 100 to 90 becomes 120 to 110.
            if (lmpsDatasPosteriores.Any() && lmpsDatasPosteriores.First().esto_inicial != itemAtual.esto_final)
            {
                novoEstoqueInicial = itemAtual.esto_final - lmpsDatasPosteriores.First().esto_inicial;
                foreach (var lmp in lmpsDatasPosteriores)
                {
                    lmp.esto_inicial += novoEstoqueInicial;
                    lmp.esto_final += novoEstoqueInicial;
                }
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {


        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// When a record is altered rather than inserted, product and date are locked, because
        /// together with the company they identify the record in the uniqueness checks.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo) return true;
            produtoTextBox.defineEditavel(false);
            produtoComboBox.defineEditavel(false);
            produtoPesquisaButton.defineEditavel(false);
            dataLmpTextBox.defineEditavel(false);
            return true;
        }

        /// <summary>
        /// Opens the product list as a modal popup that writes the choice back into
        /// produtoComboBox. Its view button is hidden unless the user holds the cost and sale price
        /// permission.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            var consultaProduto = new ListaProduto(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN, origem: null) } };
            ListaProduto.TipoProdutoMercadoria = "P";
            var popUp = new Popup(consultaProduto, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Runs after the product choice reaches the record. On insert, when the product already
        /// has a dated record, the day after the latest one is proposed and its closing stock
        /// becomes the new opening stock; the date is then locked and the invoices are loaded.
        /// </summary>
        private void produtoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as fiscal_lmp;
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAtual.codi_produto);
            if (produto == null) return;
            if (TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo)
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                var lmp = Contexto.fiscal_lmp.Where(p => p.codi_produto == produto.codi_produto && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).OrderByDescending(p => p.data_lmp).FirstOrDefault();
                if (lmp != null)
                {
                    if (lmp.data_lmp != null)
                    {
                        itemAtual.data_lmp = lmp.data_lmp.Value.AddDays(1);
                        itemAtual.esto_inicial = lmp.esto_final;
                        dataLmpTextBox.IsEnabled = false;
                        BuscarNfParaLmp();
                    }
                }
                else
                {
                    // With no earlier record there is nothing to continue from, so the user must
                    // enter the date, and the invoices are loaded once the date field loses focus.
                    dataLmpTextBox.IsEnabled = true;
                }
            }
            else
            {
                // When editing, the date is already fixed, so the lines are simply rebuilt from
                // the invoices.
                BuscarNfParaLmp();
            }
        }

        /// <summary>
        /// CellEditEnding fires before the edited value is committed, so recalculating at
        /// Background priority lets the binding push the new quantity first.
        /// </summary>
        private void lmpSaidaVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() => AtualizaTotaisLmp()), System.Windows.Threading.DispatcherPriority.Background);
        }


        /// <summary>
        /// With calculaEstoqueFinal true, closing stock = opening + purchases + other entries -
        /// sales - other exits, and the variation is 0. With false, the stored closing stock is
        /// kept and the variation is the computed value minus it. Example: 1000 + 500 + 0 - 300 - 0
        /// = 1200 against a stored 1190 gives 10, shown in red; zero or negative is shown in green.
        /// </summary>
        private void AtualizaTotaisLmp(bool calculaEstoqueFinal = true)
        {
            var itemAtual = View.CurrentItem as fiscal_lmp;
            var estoqueInicial = itemAtual.esto_inicial;
            var totalEntrada = itemAtual.fiscal_lmp_compra.Sum(p => p.qtde_entrada);
            var totalSaida = itemAtual.fiscal_lmp_venda.Sum(p => p.qtde_venda);
            var estoqueFinal = calculaEstoqueFinal ? (estoqueInicial + totalEntrada + itemAtual.qtde_outra_entrada) - totalSaida - itemAtual.qtde_outra_saida : itemAtual.esto_final;
            var variacao = (estoqueInicial + totalEntrada + itemAtual.qtde_outra_entrada - totalSaida - itemAtual.qtde_outra_saida) - estoqueFinal;
            // The n1 format shows one decimal place.
            totalComprasLabel.Content = $"{totalEntrada:n1}";
            totalVendasLabel.Content = $"{totalSaida:n1}";
            qtdeVariacaoLabel.Foreground = variacaoLabel.Foreground = variacao > 0 ? Brushes.Red : Brushes.ForestGreen;
            qtdeVariacaoLabel.Content = $"{variacao:n1}";
            itemAtual.esto_inicial = estoqueInicial;
            itemAtual.esto_final = estoqueFinal;
            itemAtual.qtde_compra = totalEntrada;
            itemAtual.qtde_venda = totalSaida;
        }

        private void lmpEntradaCompraDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            Dispatcher.BeginInvoke(new Action(() => AtualizaTotaisLmp()), System.Windows.Threading.DispatcherPriority.Background);
        }

        /// <summary>
        /// Cells with a white background are highlighted black with yellow text; any other
        /// background is highlighted light blue. The matching LostFocus handler reverses each case.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.Red;

            if ((sender as DataGridCell).Background == Brushes.White)
            {
                (sender as DataGridCell).BorderBrush = Brushes.GreenYellow;
                (sender as DataGridCell).Background = Brushes.Black;
                (sender as DataGridCell).Foreground = Brushes.Yellow;
            }
            else
            {
                (sender as DataGridCell).Foreground = Brushes.Black;
                (sender as DataGridCell).Background = Brushes.LightBlue;
            }
        }
        /// <summary>
        /// Black, meaning highlighted from white, goes back to white; any other background becomes
        /// BurlyWood.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;
            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
                (sender as DataGridCell).Foreground = Brushes.Blue;
            }
            else
            {
                (sender as DataGridCell).Background = Brushes.BurlyWood;
                (sender as DataGridCell).Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Delete is always marked handled so the grid's own row deletion never runs. When the
        /// product combo is read-only nothing is removed; otherwise the row of the first selected
        /// cell is taken out of the record's purchases and the totals are recomputed.
        /// </summary>
        private void lmpEntradaCompraDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                e.Handled = true;
                if (produtoComboBox.IsReadOnly) return;
                var fatuLmpCompraDelete = lmpEntradaCompraDataGrid.SelectedCells.FirstOrDefault().Item as fiscal_lmp_compra;
                if (fatuLmpCompraDelete != null)
                {
                    var fatuLmp = View.CurrentItem as fiscal_lmp;
                    fatuLmp.fiscal_lmp_compra.Remove(fatuLmpCompraDelete);
                    AtualizaTotaisLmp();
                }
            }
            else if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Same Delete and Enter handling as the purchase grid, applied to the sales lines.
        /// </summary>
        private void lmpSaidaVendaDataGrid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Delete)
            {
                e.Handled = true;
                if (produtoComboBox.IsReadOnly) return;
                var lmpVendaDelete = lmpSaidaVendaDataGrid.SelectedCells.FirstOrDefault().Item as fiscal_lmp_venda;
                if (lmpVendaDelete != null)
                {
                    var fatuLmp = View.CurrentItem as fiscal_lmp;
                    fatuLmp.fiscal_lmp_venda.Remove(lmpVendaDelete);
                    AtualizaTotaisLmp();
                }

            }
            else if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// A closing stock typed by the user is kept (false), so only the variation label and the
        /// line totals change.
        /// </summary>
        private void estoqueFinalTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisLmp(false);
        }

        /// <summary>
        /// On insert the closing stock is recomputed to include the new exits. When editing, the
        /// stored closing stock stays and the change shows up as variation.
        /// </summary>
        private void outrasSaidasTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotaisLmp(TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo);
        }

        /// <summary>
        /// Validation is skipped when focus moves to the product text box, to the combo's editable
        /// part (PART_EditableTextBox), to a search button or to the cancel button, so the user can
        /// leave the date to fix the product or cancel.
        /// </summary>
        private void DataLmpTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is System.Windows.Controls.TextBox newFocusTextBox)
            {
                if (newFocusTextBox.Name == "produtoTextBox" ||
                    newFocusTextBox.Name == "PART_EditableTextBox") return;
            }
            if (e.NewFocus as PesquisaButton != null) return;
            if (e.NewFocus is NavegacaoButton nav)
            {
                if (nav.Name == "cancelarButton") return;
            }

            // A failed parse leaves data at DateTime.MinValue; that value and any future date are
            // refused.
            System.DateTime.TryParse(dataLmpTextBox.Text, out DateTime data);
            if (data.EstaNullOuMinValue() || data > DateTime.Today)
            {
                MensagemAlerta.Exibe("Data recusada !", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }

            var itemAtual = View.CurrentItem as fiscal_lmp;
            var codigoProduto = itemAtual.codi_produto;
            var codigoEmpresa = itemAtual.codi_empresa;
            var dataLmp = itemAtual.data_lmp;
            // This check uses the date already bound on the record, and codi_lmp excludes the
            // record itself.
            if (Contexto.fiscal_lmp.Any(p => p.codi_produto == codigoProduto &&
                                             p.codi_empresa == codigoEmpresa &&
                                             p.data_lmp == dataLmp &&
                                             p.codi_lmp != itemAtual.codi_lmp))
            {
                MensagemAlerta.Exibe("Já existe um LMP desta Data !", CorFundo.Vermelho);
                produtoTextBox.Focus();
                return;
            }

            // Only after both checks pass is the parsed date written to the record and the lines
            // rebuilt for it.
            itemAtual.data_lmp = data;
            BuscarNfParaLmp();
        }

        /// <summary>
        /// Rebuilds the purchase and sales lines of the current record from the NF-e whose
        /// ide_dSaiEnt equals the record's date, then recomputes the totals including the closing
        /// stock.
        /// </summary>
        private void BuscarNfParaLmp()
        {
            var itemAtual = View.CurrentItem as fiscal_lmp;
            int? codigoProduto = itemAtual.codi_produto;
            short? codigoEmpresa = itemAtual.codi_empresa;
            var dataLmp = itemAtual.data_lmp;
            MensagemStatus.ExibeStatus("Buscando as NF-e lançadas ...");
            // ToList copies the lines so the collection can be changed inside the loop. When
            // editing, the removed lines are also deleted from the context so the removal is
            // saved; a new record's lines are only detached.
            foreach (var fiscalLmpCompra in itemAtual.fiscal_lmp_compra.ToList())
            {
                itemAtual.fiscal_lmp_compra.Remove(fiscalLmpCompra);
                if (!TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo) Contexto.fiscal_lmp_compra.DeleteObject(fiscalLmpCompra);
            }
            foreach (var fiscalLmpVenda in itemAtual.fiscal_lmp_venda.ToList())
            {
                itemAtual.fiscal_lmp_venda.Remove(fiscalLmpVenda);
                if (!TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo) Contexto.fiscal_lmp_venda.DeleteObject(fiscalLmpVenda);
            }

            // Loaded without tracking, because these invoices are only read here.
            var nfesDoDia = Contexto.fiscal_nfe.Where(p => p.ide_dSaiEnt == dataLmp).OrderByDescending(p => p.ide_dSaiEnt).AsNoTracking().ToList();

            // Purchases are invoices of any type other than "S" from this company, where the
            // company is either the recipient or the issuer.
            var fiscalNfeCompraSelect = nfesDoDia.Where(p => p.tipo_nfe_entrada_saida != "S" &&
                                                             p.codi_empresa == codigoEmpresa &&
                                                             (p.codi_empresa_destinatario == codigoEmpresa ||
                                                              p.codi_empresa_emitente == codigoEmpresa)).Select(p =>
                                                           new
                                                           {
                                                               p.ide_nNF,
                                                               p.ide_serie,
                                                               p.tipo_nfe_entrada_saida,
                                                               p.codi_relacionamento_emitente,
                                                               p.codi_relacionamento_destinatario,
                                                               p.ide_dEmi,
                                                               p.fiscal_nfe_item
                                                           }).ToList();

            foreach (var nfe in fiscalNfeCompraSelect)
            {
                // This skips invoices that have no item for the chosen product. A duplicate check
                // on the invoice number and partner stops one invoice being listed twice.
                var isExceção = nfe.fiscal_nfe_item.All(itens => itens.codi_produto != codigoProduto);
                var isMercadoriaJaLancada = itemAtual.fiscal_lmp_compra.Any(p => p.nume_nf_compra == nfe.ide_nNF &&
                                                                                 p.codi_relacionamento == (nfe.tipo_nfe_entrada_saida == "T" ? nfe.codi_relacionamento_emitente : nfe.codi_relacionamento_destinatario));
                if (isExceção || isMercadoriaJaLancada) continue;
                var fiscalLmpCompra = new fiscal_lmp_compra
                {
                    codi_relacionamento = nfe.tipo_nfe_entrada_saida == "T" ? nfe.codi_relacionamento_emitente : nfe.codi_relacionamento_destinatario,
                    data_nf_compra = nfe.ide_dEmi.Value.Date,
                    nume_nf_compra = nfe.ide_nNF.HasValue ? nfe.ide_nNF.GetValueOrDefault() : 0,
                    seri_nf_compra = nfe.ide_serie,
                    qtde_entrada = nfe.fiscal_nfe_item.Where(i => i.codi_produto == codigoProduto).Sum(i => i.qtde_item).HasValue ? nfe.fiscal_nfe_item.Where(i => i.codi_produto == codigoProduto).Sum(i => i.qtde_item).GetValueOrDefault() : 0.0M
                };
                itemAtual.fiscal_lmp_compra.Add(fiscalLmpCompra);
            }
            // Sales count only invoices of type "S" with status "TRANSMITIDA" that contain the
            // chosen product.
            var fiscalNfeVendaSelect = nfesDoDia.Where(p => p.tipo_nfe_entrada_saida == "S" &&
                                                            p.codi_empresa == codigoEmpresa &&
                                                            p.situ_nfe == "TRANSMITIDA" &&
                                                            p.fiscal_nfe_item.Any(i => i.codi_produto == codigoProduto)).Select(p =>
                                                           new
                                                           {
                                                               p.ide_nNF,
                                                               p.ide_serie,
                                                               p.codi_relacionamento_destinatario,
                                                               p.fiscal_nfe_item
                                                           }).ToList();
            foreach (var nfe in fiscalNfeVendaSelect)
            {
                var isExceção = nfe.fiscal_nfe_item.All(itens => itens.codi_produto != codigoProduto);
                // Sales duplicates are matched on the invoice number alone, while purchases also
                // compare the partner.
                var isMercadoriaJaLancada = itemAtual.fiscal_lmp_venda.Any(p => p.nume_nf_venda == nfe.ide_nNF);
                if (isExceção || isMercadoriaJaLancada) continue;
                var fiscalLmpVenda = new fiscal_lmp_venda
                {
                    codi_relacionamento = nfe.codi_relacionamento_destinatario,
                    data_nf_venda = dataLmp,
                    nume_nf_venda = nfe.ide_nNF.HasValue ? nfe.ide_nNF.GetValueOrDefault() : 0,
                    seri_nf_venda = nfe.ide_serie,
                    qtde_venda = nfe.fiscal_nfe_item.Where(i => i.codi_produto == codigoProduto).Sum(i => i.qtde_item).HasValue ? nfe.fiscal_nfe_item.Where(i => i.codi_produto == codigoProduto).Sum(i => i.qtde_item).GetValueOrDefault() : 0.0M,
                };
                itemAtual.fiscal_lmp_venda.Add(fiscalLmpVenda);
            }
            // The closing stock is recalculated here (default true), so the rebuilt lines
            // immediately set the day's closing stock.
            AtualizaTotaisLmp();

            MensagemStatus.LimpaMensagemStatus();
        }
    }
}
