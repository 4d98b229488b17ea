/*
 * Lets the user match one NF-e invoice item to a replacement part in the fleet database, and set
 * how many units each invoice package holds. The constructor copies the caller's item into a new
 * FiscalNfeItem that is bound to the window, and looks up any part already linked to it. From
 * there the user can register a new part, associate an existing one (which saves a barcode link
 * row at once), dissociate it, or recompute the part's purchase cost from the invoice totals.
 * Confirm checks the link and the quantities, updates the link row's package quantity, raises
 * SelecaoSucesso and closes. Each path keeps FiscalNfeItem, PecaAtual and the button visibility in
 * step, and reruns the quantity handler so the entry quantity stays current.
 */
using System;
using System.Data.Objects;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using Frota;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    /// <summary>
    /// Interaction logic for SelecaoItemXmlAjustePecaReposicao.xaml
    /// </summary>
    public partial class SelecaoItemXmlAjustePecaReposicao : Window
    {
        /// <summary>
        /// Contexto is used only for units of measure (refresh and label lookup); ContextoFrota
        /// holds the parts and link rows that this window reads, adds, deletes and saves.
        /// </summary>
        public RalritorEntidades Contexto;
        public FrotaEntidades ContextoFrota;
        /// <summary>
        /// Supplies the invoice totals (products, other charges, insurance, discount) that the cost
        /// update prorates.
        /// </summary>
        private readonly fiscal_nfe FiscalNfe;
        /// <summary>
        /// Draft part for the register path. It may come from the caller, be built on first
        /// registration, or be rebuilt by dissociation when no matching part exists.
        /// </summary>
        private frota_peca_reposicao PecaCadastrar;

        /// <summary>
        /// Raised by confirm only after every check passes, just before the window closes; the
        /// caller is expected to read FiscalNfeItem.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        public bool UtilizaComposicaoPrecoCustoEVenda;
        /// <summary>
        /// The part the item is linked to, or null. Register and associate replace it, and the cost
        /// update writes its new average cost onto it.
        /// </summary>
        public frota_peca_reposicao PecaAtual;
        public bool UtilizaEmbalagem;
        /// <summary>
        /// Per-unit purchase cost from the last cost update, rounded to 4 places, including the
        /// prorated invoice charges and discount.
        /// </summary>
        public decimal NovoPrecoCompra;

        /// <summary>
        /// A separate copy used as the DataContext, so edits in the window change this object and
        /// not the item passed to the constructor.
        /// </summary>
        public fiscal_nfe_item FiscalNfeItem { get; set; }

        /// <summary>
        /// Each field is copied one by one into a fresh entity, so the caller's item is left
        /// unchanged while the user edits. PecaAtual is looked up with the original item's part
        /// code and stays null when that code matches no part.
        /// </summary>
        public SelecaoItemXmlAjustePecaReposicao(fiscal_nfe_item fiscalNfeItem, RalritorEntidades contexto,  FrotaEntidades contextoFrota, frota_peca_reposicao pecaCadastrar, fiscal_nfe fiscalNfe)
        {
            PecaCadastrar = pecaCadastrar;
            FiscalNfe = fiscalNfe;
            Contexto = contexto; ContextoFrota = contextoFrota;
            InitializeComponent();
            HorizontalAlignment = HorizontalAlignment.Center;
            FiscalNfeItem = new fiscal_nfe_item();
            DataContext = FiscalNfeItem;
            FiscalNfeItem.nume_codigo_barras_produto = fiscalNfeItem.nume_codigo_barras_produto;
            FiscalNfeItem.nome_produto = fiscalNfeItem.nome_produto;
            FiscalNfeItem.unid_medida = fiscalNfeItem.unid_medida;
            FiscalNfeItem.codi_peca_reposicao = fiscalNfeItem.codi_peca_reposicao;
            FiscalNfeItem.codi_unidade_medida = fiscalNfeItem.codi_unidade_medida;
            FiscalNfeItem.geral_unidade_medida = fiscalNfeItem.geral_unidade_medida;
            FiscalNfeItem.qtde_entrada_unitaria = fiscalNfeItem.qtde_entrada_unitaria;
            FiscalNfeItem.qtde_item = fiscalNfeItem.qtde_item;
            FiscalNfeItem.qtde_por_unidade_nf = fiscalNfeItem.qtde_por_unidade_nf;
            FiscalNfeItem.valo_unitario = fiscalNfeItem.valo_unitario;
            FiscalNfeItem.prec_unitario_venda = fiscalNfeItem.prec_unitario_venda;
            FiscalNfeItem.codi_ncm = fiscalNfeItem.codi_ncm;
            PecaAtual = ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == fiscalNfeItem.codi_peca_reposicao);
        }

        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centres the window horizontally, shifted 20 pixels right, with the top at 10% of the
            // primary screen height.
            var resolutionX = SystemParameters.PrimaryScreenWidth;
            Left = ((resolutionX - Width) / 2) + 20;
            Top = (SystemParameters.PrimaryScreenHeight * 0.1);

            var pecaReposicao = ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == FiscalNfeItem.codi_peca_reposicao);
            
            // With no linked part, the linked-part labels, dissociate and cost buttons are hidden,
            // and the unit defaults to "UN" if that unit exists. With a part, the part's unit is
            // used and locked, and register and associate are hidden.
            if (pecaReposicao == null)
            {
                nomePecaCadastradaLabel.Visibility = codigoBarrasCadastradoLabel.Visibility = desassociarProdutoButton.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
                var unidadeMedida = ContextoFrota.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");
                if (unidadeMedida != null) FiscalNfeItem.codi_unidade_medida = unidadeMedida.codi_unidade_medida;
            }
            else
            {
                FiscalNfeItem.codi_unidade_medida = pecaReposicao.codi_unidade_medida;
                codigoBarrasCadastradoLabel.Content = pecaReposicao.codi_barras.ToString();
                nomePecaCadastradaLabel.Content = pecaReposicao.nome_peca_reposicao;
                unidadeEntradaLabel.Content = pecaReposicao.geral_unidade_medida.unid_medida;
                cadastrarPecaButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
                unidadeMedidaUnitariaComboBox.defineEditavel(false);
            }

            // Whole quantities are shown without decimals and others with three. For example, 12
            // shows as 12 and 2.5 shows with three decimal places.
            qtdeItemNfeLabel.Content = string.Format(FiscalNfeItem.qtde_item == Math.Round(FiscalNfeItem.qtde_item.Value, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_item);
            labelUnidadeMedidaPrecoCompra.Content = FiscalNfeItem.unid_medida;
            // Copies the combo's text at load time. Later unit changes do not refresh this label.
            labelUnidadeMedidaPrecoVenda.Content = unidadeMedidaUnitariaComboBox.Text;
            quantidadePorUnNfeTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The part is looked up again from the current part code, so a part set by register or
            // associate during this session passes the first check.
            var pecaReposicao = ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == FiscalNfeItem.codi_peca_reposicao);
            if (pecaReposicao == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário Cadastrar ou Associar a Peça da NF-e a uma Peça Cadastrada.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // Checks run in this order: linked part, entry quantity above 0, then package quantity
            // up to 1,000,000. Each failure shows an alert, focuses the package quantity box and
            // leaves the window open.
            if (FiscalNfeItem.qtde_entrada_unitaria <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de Entrada dever ser Maior que 0.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            if (FiscalNfeItem.qtde_por_unidade_nf > 1000000)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de Unidades por " + FiscalNfeItem.unid_medida + " pode ser até 1.000.000.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // The sale price becomes the invoice unit value (0 when missing), and the item's unit
            // is forced to the part's unit, whatever the combo shows.
            FiscalNfeItem.prec_unitario_venda = FiscalNfeItem.valo_unitario ?? 0;
            FiscalNfeItem.codi_unidade_medida = pecaReposicao.codi_unidade_medida;

            // Only the link row for this part and invoice barcode is updated. If there is no link row, the
            // quantity per package is not stored here.
            var associacao = ContextoFrota.frota_associacao_peca.FirstOrDefault(p => p.codi_peca == FiscalNfeItem.codi_peca_reposicao && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);
            if (associacao != null)
            {
                associacao.qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf;
                ContextoFrota.SaveChanges();
            }

            // The event is raised before Close, so subscribers still see this window's
            // FiscalNfeItem state.
            SelecaoSucesso(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Escape, F9 and F4 work at all times. F7, Insert and F8 work only while the operation
        /// button panel is visible and their button is shown. F8 goes to associate when that button
        /// is visible, and otherwise to dissociate.
        /// </summary>
        private void SelecaoQuantidadeItemNfe_OnPreviewKeyDown(object sender, KeyEventArgs e)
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
            else if (e.Key == Key.F4)
            {
                e.Handled = true;
                listaPecaButton_Click(null, null);
            }

            // The cost update collapses this panel, so from then on only Escape, F9 and F4 act.
            if (botoesOperacaoStackPanel.Visibility != Visibility.Visible) return;

            if (e.Key == Key.F7 && atualizarCustoEVendaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                atualizarCustoEVendaButton_Click(null, null);
            }

            else if (e.Key == Key.Insert && cadastrarPecaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                cadastrarPecaButton_Click(null, null);
            }

            else if (e.Key == Key.F8 && associarProdutoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                associarProdutoButton_Click(null, null);
            }

            else if (e.Key == Key.F8 && desassociarProdutoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                desassociarProdutoButton_Click(null, null);
            }
        }

        private void unidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the previous selection, opens the unit list as a popup that can return into
            // the combo, and reloads the unit set from the store so units edited in the popup
            // appear. It then puts the earlier selection back.
            var codigoAnterior = unidadeMedidaUnitariaComboBox.SelectedValue;
            var usuControl = new ListaUnidadeMedida { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = unidadeMedidaUnitariaComboBox, TipoComboBoxItem = typeof(UnidadeMedidaItem) } };
            new Popup(usuControl, Window.GetWindow(this)).ShowDialog();
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_unidade_medida);
            unidadeMedidaUnitariaComboBox.SelectedValue = codigoAnterior;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// Dots are removed before parsing, so "1.000" reads as 1000. Text that fails to parse
        /// gives 0, which makes the entry quantity 0, and confirm then rejects it. Example: 12 per
        /// package and an item quantity of 5 give an entry quantity of 60. Other methods call this
        /// with null arguments just to recompute.
        /// </summary>
        private void quantidadePorUnNfeTextBox_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            decimal qtdeUnidadePorNfe;
            decimal.TryParse(quantidadePorUnNfeTextBox.Text.Replace(".", ""), out qtdeUnidadePorNfe);

            FiscalNfeItem.qtde_entrada_unitaria = qtdeUnidadePorNfe * FiscalNfeItem.qtde_item;
            qtdeEntradaLabel.Content = string.Format(FiscalNfeItem.qtde_entrada_unitaria == Math.Round(FiscalNfeItem.qtde_entrada_unitaria.Value, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_entrada_unitaria);
        }

        private void cadastrarPecaButton_Click(object sender, RoutedEventArgs e)
        {
            // Registration needs a package quantity above 0, both for the cost division below and
            // a unit of measure for the part.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade contida em cada " + FiscalNfeItem.unid_medida + " deve ser informada.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(FiscalNfeItem.codi_unidade_medida))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar a Unidade de Medida da Peça.");
                unidadeMedidaUnitariaComboBox.Focus();
                return;
            }

            // An existing draft (from the caller or from dissociation) is reused as it is. A new
            // one takes its cost as the invoice unit value per unit to 4 places, so 120.00 with 12
            // per package gives 10.0000.
            if (PecaCadastrar == null)
            {
                PecaCadastrar = new frota_peca_reposicao();
                PecaCadastrar.apli_peca_reposicao = "NFE";
                PecaCadastrar.nome_peca_reposicao = FiscalNfeItem.nome_produto;
                // An empty or non-numeric invoice barcode becomes 0.
                long codigoBarras;
                long.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out codigoBarras);
                PecaCadastrar.codi_barras = codigoBarras;
                PecaCadastrar.codi_unidade_medida = FiscalNfeItem.codi_unidade_medida;
                PecaCadastrar.cust_medio_atual = Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);
            }
            
            // The draft is set as the inserted item before the detail popup opens. If the popup
            // leaves it null, the method returns and the item stays unlinked.
            DetalheBase.ItemInserido = PecaCadastrar;
            var detalheControl = new Frota.Cadastro.PecaReposicao.DetalhePecaReposicao(ContextoFrota, PecaCadastrar);
            var popup = new Popup(detalheControl, this);
            popup.ShowDialog();

            GerenciadorMemoria.LimpaLixo();

            if (DetalheBase.ItemInserido == null) return;

            // Adopts the saved part: its code, its unit and its average cost (as sale price) go
            // onto the item, the unit is locked, the entry quantity is recomputed, and the
            // register and associate buttons give way to the linked-part labels and tools.
            PecaAtual = DetalheBase.ItemInserido as frota_peca_reposicao;
            FiscalNfeItem.codi_peca_reposicao = PecaAtual.codi_peca_reposicao;
            FiscalNfeItem.codi_unidade_medida = PecaAtual.codi_unidade_medida;
            FiscalNfeItem.prec_unitario_venda = PecaAtual.cust_medio_atual ?? 0;
            codigoBarrasCadastradoLabel.Content = PecaAtual.codi_barras.ToString();
            nomePecaCadastradaLabel.Content = PecaAtual.nome_peca_reposicao;
            unidadeEntradaLabel.Content = PecaAtual.geral_unidade_medida?.unid_medida;
            unidadeMedidaUnitariaComboBox.SelectedValue = PecaAtual.codi_unidade_medida;
            unidadeMedidaUnitariaComboBox.defineEditavel(false);
            quantidadePorUnNfeTextBox_TextChanged(null, null);
            unidadeMedidaUnitariaComboBox.defineEditavel(false);
            cadastrarPecaButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
            codigoBarrasCadastradoLabel.Visibility = nomePecaCadastradaLabel.Visibility = atualizarCustoEVendaButton.Visibility = desassociarProdutoButton.Visibility = Visibility.Visible;

            // Sends an F9 key press, which this class's key handler maps to confirmation, so a
            // successful registration goes straight to confirm.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
        }

        private void associarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the part list as a selection popup. If nothing is selected, or the chosen code
            // is not found in ContextoFrota, the method returns with no change.
            var usuControl = new Frota.Cadastro.PecaReposicao.ListaPecaReposicao { ListaBaseTela = { AbertaComoPopup = true, TipoComboBoxItem = typeof(Frota.Utilitarios.PecaReposicaoItem) } };
            new Popup(usuControl, Window.GetWindow(this)).ShowDialog();
            var pecaSelecionadaLista = usuControl.ListaBaseTela.ItemSelecionado as frota_peca_reposicao;
            if (pecaSelecionadaLista == null) return;
            
            // The part is fetched again through ContextoFrota, so PecaAtual is an entity of the
            // context that later saves run against.
            PecaAtual = ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == pecaSelecionadaLista.codi_peca_reposicao);
            if (PecaAtual == null) return;

            // If the chosen part already has the invoice barcode, no link row is saved.
            var mesmoCodigoBarras = FiscalNfeItem.nume_codigo_barras_produto == PecaAtual.codi_barras.ToString();
            
            FiscalNfeItem.codi_peca_reposicao = PecaAtual.codi_peca_reposicao;
            FiscalNfeItem.codi_unidade_medida = PecaAtual.codi_unidade_medida;
            FiscalNfeItem.prec_unitario_venda = PecaAtual.cust_medio_atual ?? 0;
            codigoBarrasCadastradoLabel.Content = PecaAtual.codi_barras.ToString();
            nomePecaCadastradaLabel.Content = PecaAtual.nome_peca_reposicao;
            unidadeEntradaLabel.Content = PecaAtual.geral_unidade_medida.unid_medida;
            nomePecaCadastradaLabel.Visibility = codigoBarrasCadastradoLabel.Visibility = desassociarProdutoButton.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Visible;
            cadastrarPecaButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
            // A new link row is written immediately on selection, before confirmation, unless the
            // part already has the invoice barcode. Cancelling the dialog does not remove it.
            var associacao = new frota_associacao_peca { codi_peca = pecaSelecionadaLista.codi_peca_reposicao, nume_codigo_barras = FiscalNfeItem.nume_codigo_barras_produto, nome_produto_nf = FiscalNfeItem.nome_produto, qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf };
            unidadeMedidaUnitariaComboBox.SelectedValue = PecaAtual.codi_unidade_medida;
            unidadeMedidaUnitariaComboBox.defineEditavel(false);
            // Stores the chosen part's barcode in a static field on SelecaoXmlAjustePecaReposicao,
            // where it is available after this window closes.
            SelecaoXmlAjustePecaReposicao.UltimoCodBarrasAssociado = pecaSelecionadaLista.codi_barras;
            if (!mesmoCodigoBarras)
            {
                ContextoFrota.frota_associacao_peca.AddObject(associacao);
                ContextoFrota.SaveChanges();
            }
            quantidadePorUnNfeTextBox_TextChanged(null, null);
            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// When focus leaves the unit combo for the associate button, focus moves to confirm
        /// instead, so tabbing skips past associate.
        /// </summary>
        private void unidadeMedidaUnitariaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if(e.NewFocus == associarProdutoButton) confirmarButton.Focus();
        }

        private void unidadeMedidaUnitariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // The combo selection updates the entry unit label.
            var unidadeMedida = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == FiscalNfeItem.codi_unidade_medida);
            if (unidadeMedida != null) unidadeEntradaLabel.Content = unidadeMedida.unid_medida;
        }

        private void desassociarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes the link row for this part and invoice barcode, if there is one, and saves
            // at once.
            var associacao = ContextoFrota.frota_associacao_peca.FirstOrDefault(p => p.codi_peca == FiscalNfeItem.codi_peca_reposicao && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);

            if (associacao != null)
            {
                ContextoFrota.frota_associacao_peca.DeleteObject(associacao);
                ContextoFrota.SaveChanges();
            }

            // An invoice barcode that is not numeric becomes 0 for the search and for any new
            // draft.
            var codigoBarras = 0L;
            long.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out codigoBarras);

            // Clears the link, so confirm refuses until the item is registered or associated
            // again.
            FiscalNfeItem.codi_peca_reposicao = 0;
            // Looks for a part with the invoice barcode or the exact invoice product name. Only
            // when none exists is a new draft built and the register button shown. Otherwise
            // register stays hidden and the user can only associate.
            var peca = ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras || p.nome_peca_reposicao == FiscalNfeItem.nome_produto);

            if (peca == null)
            {
                // The draft cost is the invoice price divided per unit when the quantity per package is known.
                PecaCadastrar = new frota_peca_reposicao { nume_paralelo = "NFE", codi_barras = codigoBarras, nome_peca_reposicao = FiscalNfeItem.nome_produto, codi_unidade_medida = FiscalNfeItem.codi_unidade_medida, cust_medio_atual = (FiscalNfeItem.qtde_por_unidade_nf ?? 0) > 0 ? Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4) : FiscalNfeItem.valo_unitario ?? 0 };
                cadastrarPecaButton.Visibility = Visibility.Visible;
            }

            // The unit combo becomes editable again and the linked-part labels and tools are
            // hidden.
            unidadeMedidaUnitariaComboBox.defineEditavel(true);
            associarProdutoButton.Visibility = Visibility.Visible;
            codigoBarrasCadastradoLabel.Visibility = nomePecaCadastradaLabel.Visibility = desassociarProdutoButton.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
        }

        private void atualizarCustoEVendaButton_Click(object sender, RoutedEventArgs e)
        {
            // Needs a package quantity above 0, because every cost term below divides by it.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade contida em cada " + FiscalNfeItem.unid_medida + " deve ser informada.");
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // Locks the package quantity box so the quantity used for the cost cannot change
            // afterwards.
            quantidadePorUnNfeTextBox.defineEditavel(false);
            // Base cost: invoice unit value divided by units per package, to 4 places.
            NovoPrecoCompra = Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);

            // Proration runs only when the products total is positive, which avoids dividing by
            // zero. Example: unit value 120, 12 per package, products 1000, other 50, insurance 0,
            // discount 20 give 10 + 0.5 + 0 - 0.2 = 10.3 per unit.
            if (FiscalNfe.total_ICMSTot_vProd > 0)
            {
                // Adds this item's share of the invoice's other charges, prorated by the item's
                // unit value over total products and split across the units in each package,
                // rounded to 4 places.
                NovoPrecoCompra += Math.Round(((FiscalNfeItem.valo_unitario ?? 0) * (FiscalNfe.total_ICMSTot_vOutro / FiscalNfe.total_ICMSTot_vProd) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);
                NovoPrecoCompra += Math.Round(((FiscalNfeItem.valo_unitario ?? 0) * (FiscalNfe.total_ICMSTot_vSeg / FiscalNfe.total_ICMSTot_vProd) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);
                NovoPrecoCompra -= Math.Round(((FiscalNfeItem.valo_unitario ?? 0) * (FiscalNfe.total_ICMSTot_vDesc / FiscalNfe.total_ICMSTot_vProd) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);
            }

            // Hides the operation buttons, which also turns off their F7, Insert and F8 shortcuts.
            botoesOperacaoStackPanel.Visibility = Visibility.Collapsed;

            // Makes every TextBox in the window focusable.
            foreach (var textBox in TreeHelper.FindChildren<TextBox>(this))
                textBox.Focusable = true;

            // Changes the tracked part's average cost but does not save it. It reaches the
            // database only when ContextoFrota.SaveChanges runs later, as confirm does when a link
            // row exists.
            PecaAtual.cust_medio_atual = NovoPrecoCompra;
        }

        private void listaPecaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the part list to browse only, with the select button hidden, so nothing comes
            // back to this window. F4 also opens it.
            var usuControl = new Frota.Cadastro.PecaReposicao.ListaPecaReposicao { ListaBaseTela = { OcultaBotaoSelecionarNaPopUp = true, AbertaComoPopup = true, TipoComboBoxItem = typeof(Frota.Utilitarios.PecaReposicaoItem) } };
            new Popup(usuControl, Window.GetWindow(this)).ShowDialog();
        }
    }
}
