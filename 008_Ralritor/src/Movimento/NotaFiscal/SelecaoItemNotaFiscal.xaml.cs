/*
 * Edits one item of an electronic invoice (a fiscal_nfe_item) in a WPF window, and keeps its ICMS,
 * ICMS ST, IPI, PIS and COFINS figures in step as the user types. One constructor starts a new
 * item from the blank object built by LimparTela. The other edits an existing item and records its
 * quantity, net value and tax combination, so the window can tell later whether they changed.
 * Changes to quantity, unit price, total, discount, CST/CSOSN or tax combination run, in this
 * order, CarregaIcmsPisCofinsIpiDaCombinacaoTributaria, then CalculaIcmsNormalIcmsST, then
 * CalculaIpiPisCofins, and all of them write into ItemAtual, which is also the DataContext.
 * Confirming checks every field and raises SelecaoSucesso, while cancelling an edit reloads the
 * invoice's items from the store.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using CheckBox = Titanium.Controles.CheckBox;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Movimento.NotaFiscal
{
    public partial class SelecaoItemNotaFiscal
    {
        /// <summary>
        /// Entity context used for every lookup in this window. Reactivating a product and writing
        /// NCM percentages on confirm also go through it, so those changes stay in the caller's
        /// context.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Starts true, and only the edit constructor can set it false. When false, most inputs are
        /// locked, and ValidarProduto no longer copies the product's tax combination onto the item.
        /// </summary>
        private bool PermiteEditar = true;
        /// <summary>
        /// Invoice that owns the item. The new-item constructor receives it as an argument, and the
        /// edit constructor takes it from item.fiscal_nfe. Its flags (stat_retirada_balcao,
        /// ide_tpNF, codi_cfop, situ_nfe) steer several calculations.
        /// </summary>
        private fiscal_nfe NotaFiscal;
        /// <summary>
        /// True only in the edit constructor. It makes cancel reload the invoice's items from the
        /// store, so typed changes are thrown away.
        /// </summary>
        private readonly bool EhAlteracaoDeItem;
        /// <summary>
        /// Read from a company parameter in both constructors. It picks the unit price display
        /// format and the number of digits used when the unit price is derived from the total. Any
        /// value below 3, including a failed parse, which leaves 0, acts as 2.
        /// </summary>
        public short QtdeCasasDecimaisPrecoUnitario = 0;
        /// <summary>
        /// Quantity that last caused a recalculation. QuantidadeTextBox_OnSourceUpdated recomputes
        /// totals and taxes only when the bound quantity differs from it.
        /// </summary>
        public decimal QuantidadeAnterior = 0;
        /// <summary>
        /// Net value (total minus discount, with nulls read as 0) that last caused a recalculation.
        /// The unit price, total and discount handlers stop early while the net equals this value,
        /// so editing a field without changing the net does not reload rates from the combination.
        /// </summary>
        public decimal ValorLiquidoAnterior = 0;
        /// <summary>
        /// Compared with "E" and "S" to choose the entry or exit lists and columns, such as CFOP,
        /// IPI, PIS/COFINS and the combination's _entrada or _saida fields.
        /// </summary>
        private string TipoOperacaoEntradaSaida;
        /// <summary>
        /// Compared with "F" and "J". "F", or a counter pickup invoice, selects the combination's
        /// _pf columns, and anything else selects the _pj ones.
        /// </summary>
        private string DestPessoaFisicaJuridica;
        /// <summary>
        /// Passed on to the MVA lookup: when true, the perc_mva_cred_outorgado_mt column is used
        /// instead of perc_mva_segmento_mt.
        /// </summary>
        private bool DestinatarioNfUsaCreditoOutorgado;
        /// <summary>
        /// Holds "E", "I" or "N". It selects which CFOP list fills the combo and which rate columns
        /// of the combination are copied. Any other value leaves the CFOP combo without items.
        /// </summary>
        private string TipoCfopEstadualInter;
        /// <summary>
        /// Set only by the new-item constructor. When nonzero, LimparTela writes it into each blank
        /// item and locks both CFOP controls.
        /// </summary>
        private short CodigoCfopGeral;
        /// <summary>
        /// MVA percentage found by CarregaIcmsPisCofinsIpiDaCombinacaoTributaria through an NCM
        /// prefix search. It is written to perc_valor_agregado_icms_st and also used by
        /// CalculaIcmsStRetidoAnteriormente, so it has to be loaded before that method runs.
        /// </summary>
        private decimal PercentualMva;
        /// <summary>
        /// Combination code last applied to the item. The combination handler returns when the code
        /// equals it, so selecting the same combination again does not overwrite CSTs or rates the
        /// user edited by hand.
        /// </summary>
        public short CombinacaoTributariaAnterior = 0;
        /// <summary>
        /// Item under edit and the window's DataContext, so every binding reads and writes it
        /// directly. LimparTela replaces it with a fresh object.
        /// </summary>
        public fiscal_nfe_item ItemAtual { get; set; }
        /// <summary>
        /// Product resolved by ValidarProduto, or in edit mode the item's own product.
        /// confirmarButton_OnClick refuses to continue while it is null.
        /// </summary>
        public ralritor_produto Produto { get; set; }
        /// <summary>
        /// Set by ValidarProduto. It is true when the chosen product differs from the one held
        /// before, and only then are the product's prices and tax combination loaded into the item.
        /// </summary>
        private bool AtualizarDadosProduto;
        /// <summary>
        /// Raised with null sender and arguments at the end of a confirm that passes every check.
        /// The window does not close itself on success.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Builds the window for a new item. The fields are stored before InitializeComponent so
        /// that later handlers see the operation type, CFOP scope and recipient kind.
        /// </summary>
        public SelecaoItemNotaFiscal(fiscal_nfe notaFiscal,RalritorEntidades contexto, string tipoOperacaoEntradaSaida, string tipoCfopEstadualInter, short codigoCfopGeral, string destPessoaFisicaJuridica, bool destinatarioNfUsaCreditoOutorgado)
        {
            NotaFiscal = notaFiscal;
            TipoOperacaoEntradaSaida = tipoOperacaoEntradaSaida;
            TipoCfopEstadualInter = tipoCfopEstadualInter;
            DestPessoaFisicaJuridica = destPessoaFisicaJuridica;
            DestinatarioNfUsaCreditoOutorgado = destinatarioNfUsaCreditoOutorgado;
            CodigoCfopGeral = codigoCfopGeral;
            Contexto = contexto;
            // True so that the first product chosen loads its prices and tax combination.
            AtualizarDadosProduto = true;
            InitializeComponent();

            #region popula Cfop
            // The CFOP list comes from two codes: entry or exit, and state, interstate or abroad.
            // Entry invoices also open the tax expander.
            if (TipoOperacaoEntradaSaida == "E")
            {
                if (TipoCfopEstadualInter == "E") cfopComboBox.ItemsSource = new CfopEntradaEstadualItem().ListaItens;
                if (TipoCfopEstadualInter == "I") cfopComboBox.ItemsSource = new CfopEntradaInterestadualItem().ListaItens;
                if (TipoCfopEstadualInter == "N") cfopComboBox.ItemsSource = new CfopEntradaExteriorItem().ListaItens;
                impostosExpander.IsExpanded = true;
            }
            else
            {
                if (TipoCfopEstadualInter == "E") cfopComboBox.ItemsSource = new CfopSaidaEstadualItem().ListaItens;
                if (TipoCfopEstadualInter == "I")  cfopComboBox.ItemsSource = new CfopSaidaInterestadualItem().ListaItens;
                if (TipoCfopEstadualInter == "N") cfopComboBox.ItemsSource = new CfopSaidaExteriorItem().ListaItens;
            }
            // The CFOP text box shows the item's codi_cfop through ConversorCfopNumero, with the
            // state/interstate code as the parameter. NotifyOnSourceUpdated lets SourceUpdated
            // handlers fire on this binding.
            var bindCfopNumero = new Binding("codi_cfop") { NotifyOnSourceUpdated = true };
            bindCfopNumero.Converter = new ConversorCfopNumero();
            bindCfopNumero.ConverterParameter = TipoCfopEstadualInter;
            cfopTextBox.SetBinding(TextBox.TextProperty, bindCfopNumero);
            #endregion

            // The regime code chooses between the CSOSN and the CST combo. Which combo is visible
            // later decides the branch taken in CalculaIcmsNormalIcmsST and the validation in
            // confirmarButton_OnClick. Under a regime other than "3" the SN credit panel is shown
            // only for exits, and under "3" only for entries.
            if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
            {
                cstComboBox.Visibility = cstLabel.Visibility = Visibility.Collapsed;
                csosnComboBox.Visibility = csosnLabel.Visibility = Visibility.Visible;
                icmsCreditoSnStackPanel.Visibility = TipoOperacaoEntradaSaida == "E" ? Visibility.Collapsed : Visibility.Visible;
            }
            else
            {
                cstComboBox.Visibility = cstLabel.Visibility = Visibility.Visible;
                csosnComboBox.Visibility = csosnLabel.Visibility = Visibility.Collapsed;
                icmsCreditoSnStackPanel.Visibility = TipoOperacaoEntradaSaida == "E" ? Visibility.Visible : Visibility.Collapsed;
                impostosExpander.IsExpanded = true;
            }

            // The customer purchase order panel needs both the static GridDetalheNotaFiscal option
            // and an exit ("S") invoice.
            numeroPedidoCompraClienteStackPanel.Visibility = GridDetalheNotaFiscal.UtilizaNumeroDePedidoCompraCliente && NotaFiscal.tipo_nfe_entrada_saida == "S"
                    ? Visibility.Visible
                    : Visibility.Collapsed;


            // Both panels start hidden, and only the "60" case of defineCstEditavel can show them
            // again.
            icmsRetidoAnteriorStackPanel.Visibility = icmsUfDestinoStackPanel.Visibility = Visibility.Collapsed;

            // Exit invoices get the exit lists of IPI and PIS/COFINS situations. Any other
            // operation code gets the entry lists.
            stIpiComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StIpiSaidaItem().ListaItens : new StIpiEntradaItem().ListaItens;
            stPisComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StPisCofinsSaidaItem().ListaItens : new StPisCofinsEntradaItem().ListaItens;
            stCofinsComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StPisCofinsSaidaItem().ListaItens : new StPisCofinsEntradaItem().ListaItens;
            PercentualMva = 0;


            // Default modalities selected on the combos before LimparTela creates the blank item.
            modalidadeIcmsNormalComboBox.SelectedValue = 0;
            modalidadeIcmsStComboBox.SelectedValue = 4;
            var bindUnitario = new Binding("valo_unitario") { NotifyOnSourceUpdated = true };
            // Example: a parameter of "5" gives five decimals, so 12.5 is shown with five decimal
            // places. "7" or more gives seven. A missing or non-numeric parameter leaves 0, which
            // falls to the two-decimal format.
            short.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,Parametros.E_QUANTIDADE_DE_CASAS_DECIMAIS_PRECO_UNITARIO_NFE_2_ATE_7), out QtdeCasasDecimaisPrecoUnitario);
            if (QtdeCasasDecimaisPrecoUnitario >= 7) bindUnitario.StringFormat = "{0:###,###,##0.0000000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 6) bindUnitario.StringFormat = "{0:###,###,##0.000000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 5) bindUnitario.StringFormat = "{0:###,###,##0.00000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 4) bindUnitario.StringFormat = "{0:###,###,##0.0000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 3) bindUnitario.StringFormat = "{0:###,###,##0.000}";
            else bindUnitario.StringFormat = "{0:###,###,##0.00}";
            valorUnitarioTextBox.SetBinding(TextBox.TextProperty, bindUnitario);

            // Creates the blank zeroed item, applies the CodigoCfopGeral lock, sets it as
            // DataContext and focuses the product box. The bindings above refer to property paths,
            // so they attach to the new item.
            LimparTela();
            valorUnitarioTextBox.Visibility = Visibility.Visible;
            // The PIS/COFINS revenue nature panel is shown only when this parameter is exactly
            // "S".
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S")
                NaturezaReceitaStackPanel.Visibility = Visibility.Visible;
            else
            {
                NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;
            }
        }
        /// <summary>
        /// Builds the window to view or edit an existing item. InitializeComponent runs first here
        /// because the snapshots and the product repair below touch controls and the context.
        /// </summary>
        public SelecaoItemNotaFiscal(fiscal_nfe_item item, RalritorEntidades contexto, string tipoOperacaoEntradaSaida, string tipoCfopEstadualInter, string destPessoaFisicaJuridica, bool permiteEditar, bool destinatarioNfUsaCreditoOutorgado)
        {
            InitializeComponent();
            EhAlteracaoDeItem = true;
            PermiteEditar = permiteEditar;
            NotaFiscal = item.fiscal_nfe;
            TipoOperacaoEntradaSaida = tipoOperacaoEntradaSaida;
            TipoCfopEstadualInter = tipoCfopEstadualInter;
            DestPessoaFisicaJuridica = destPessoaFisicaJuridica;
            DestinatarioNfUsaCreditoOutorgado = destinatarioNfUsaCreditoOutorgado;
           Contexto = contexto;

            // Snapshots of the stored values, with nulls read as 0. Example: total 100 and
            // discount 10 store a net of 90, so a later edit that still yields 90 triggers no
            // recalculation.
            QuantidadeAnterior = item.qtde_item ?? 0;
            ValorLiquidoAnterior = (item.valo_total ?? 0) - (item.valo_desconto ?? 0);
            CombinacaoTributariaAnterior = item.codi_combinacao_tributaria ?? 0;


            ItemAtual = item;
            // Binding straight to the tracked entity means every keystroke that updates a source
            // changes the item itself, which is why cancel has to reload from the store.
            DataContext = ItemAtual;
            // A null discount becomes 0 so that expressions like valo_total - valo_desconto below
            // do not turn null.
            if (ItemAtual.valo_desconto == null) ItemAtual.valo_desconto = 0;
            // Title shows the invoice number formatted with N0, which uses group separators and no
            // decimals.
            tituloSelecaoItemLabel.Content = "Item da Nota Fiscal nº " + string.Format("{0:N0}", NotaFiscal.ide_nNF);
            impostosExpander.IsExpanded = true;
            numeroPedidoCompraClienteStackPanel.Visibility = GridDetalheNotaFiscal.UtilizaNumeroDePedidoCompraCliente && NotaFiscal.tipo_nfe_entrada_saida == "S"
                   ? Visibility.Visible
                   : Visibility.Collapsed;

            if (ItemAtual.ralritor_produto == null)
            {
                // The item's product is missing from ralritor_produto, so it is looked up among
                // inactive products; when it is found there it is reactivated and reattached, and
                // when it is not the constructor stops here and leaves the window only partly set
                // up.
                ralritor_produto_inativo produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
                if (produtoInativoExistente == null)
                {
                    MensagemAlerta.Exibe("Esse item está inconsistente. Para corrigir, será necessário removê-lo e incluir novamente.", CorFundo.Vermelha);
                    return;
                }
                Ralritor.Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                ItemAtual.ralritor_produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            }

            // The edit path loads the full product list right away. The new-item path loads it
            // lazily, on focus or Enter.
            produtoComboBox.ItemsSource = new ProdutoNfeItem().ListaItens;

            #region popula Cfop
            // The selected CFOP is saved before ItemsSource is replaced and put back afterwards,
            // because swapping the source can drop the selection.
            object cfopSelecionado = cfopComboBox.SelectedValue;
            if (TipoOperacaoEntradaSaida == "E")
            {
                if (TipoCfopEstadualInter == "E") cfopComboBox.ItemsSource = new CfopEntradaEstadualItem().ListaItens;
                if (TipoCfopEstadualInter == "I") cfopComboBox.ItemsSource = new CfopEntradaInterestadualItem().ListaItens;
                if (TipoCfopEstadualInter == "N") cfopComboBox.ItemsSource = new CfopEntradaExteriorItem().ListaItens;
            }
            else
            {
                if (TipoCfopEstadualInter == "E") cfopComboBox.ItemsSource = new CfopSaidaEstadualItem().ListaItens;
                if (TipoCfopEstadualInter == "I") cfopComboBox.ItemsSource = new CfopSaidaInterestadualItem().ListaItens;
                if (TipoCfopEstadualInter == "N") cfopComboBox.ItemsSource = new CfopSaidaExteriorItem().ListaItens;
            }
            cfopComboBox.SelectedValue = cfopSelecionado;
            // The CFOP combo is editable only when the invoice has no invoice-wide CFOP (codi_cfop
            // 0). Its IsEnabled also decides whether a combination change overwrites the item's
            // CFOP.
            cfopComboBox.IsEnabled = this.NotaFiscal.codi_cfop == 0;
            var bindCfopNumero = new Binding("codi_cfop") { NotifyOnSourceUpdated = true };
            bindCfopNumero.Converter = new ConversorCfopNumero();
            bindCfopNumero.ConverterParameter = TipoCfopEstadualInter;
            cfopTextBox.SetBinding(TextBox.TextProperty, bindCfopNumero);
            #endregion

            #region popula Ncm
            // When editing is allowed and the product's NCM now differs from the one stored on the
            // item, the item takes the product's NCM, and the estimated tax percentage boxes are
            // refilled from that NCM row.
            if (PermiteEditar && ItemAtual.ralritor_produto != null && ItemAtual.ralritor_produto.fiscal_ncm != null
                && ItemAtual.nume_ncm != ItemAtual.ralritor_produto.fiscal_ncm.nume_codigo_ncm)
            {
                ItemAtual.nume_ncm = ItemAtual.ralritor_produto.fiscal_ncm.nume_codigo_ncm;
                numeroNcmTextBox_SourceUpdated(null, null);
            }
            #endregion

            // Same CST/CSOSN switch as the new-item constructor. The panels are then enabled to
            // match the item's stored situation code. When the code is not found in the table,
            // their enabled state is left unchanged.
            if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
            {
                cstComboBox.Visibility = cstLabel.Visibility = Visibility.Collapsed;
                csosnComboBox.Visibility = csosnLabel.Visibility = Visibility.Visible;
                icmsCreditoSnStackPanel.Visibility = TipoOperacaoEntradaSaida == "E" ? Visibility.Collapsed : Visibility.Visible;
                icmsRetidoAnteriorStackPanel.Visibility = Visibility.Collapsed;
                fiscal_st_csosn st_csosn = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_st_csosn == ItemAtual.codi_csosn_icms);
                if (st_csosn != null) defineCsosnEditavel(st_csosn.codi_situacao_tributaria);
            }
            else
            {
                cstComboBox.Visibility = cstLabel.Visibility = Visibility.Visible;
                csosnComboBox.Visibility = csosnLabel.Visibility = Visibility.Collapsed;
                icmsCreditoSnStackPanel.Visibility = TipoOperacaoEntradaSaida == "E" ? Visibility.Visible : Visibility.Collapsed;
                impostosExpander.IsExpanded = true;
                fiscal_st_icms_nf st_icms_nf = Contexto.fiscal_st_icms_nf.FirstOrDefault(p => p.codi_st_icms_nf == ItemAtual.codi_cst_icms);
                if (st_icms_nf != null) defineCstEditavel(st_icms_nf.codi_situacao_tributaria);
            }
            // The retained ICMS panel ends up collapsed here in both branches, even if
            // defineCstEditavel just showed it. It can reappear only when a later recalculation
            // calls defineCstEditavel again.
            icmsRetidoAnteriorStackPanel.Visibility = Visibility.Collapsed;
            stIpiComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StIpiSaidaItem().ListaItens : new StIpiEntradaItem().ListaItens;
            stPisComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StPisCofinsSaidaItem().ListaItens : new StPisCofinsEntradaItem().ListaItens;
            stCofinsComboBox.ItemsSource = TipoOperacaoEntradaSaida == "S" ? new StPisCofinsSaidaItem().ListaItens : new StPisCofinsEntradaItem().ListaItens;
            decimal PercentualCreditoOutorgado = 0;
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_DE_CREDITO_OUTORGADO_ICMS_MT), out PercentualCreditoOutorgado);

            // Unit price format is chosen exactly as in the new-item constructor.
            var bindUnitario = new Binding("valo_unitario") { NotifyOnSourceUpdated = true };
            short.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_QUANTIDADE_DE_CASAS_DECIMAIS_PRECO_UNITARIO_NFE_2_ATE_7), out QtdeCasasDecimaisPrecoUnitario);
            if (QtdeCasasDecimaisPrecoUnitario >= 7) bindUnitario.StringFormat = "{0:###,###,##0.0000000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 6) bindUnitario.StringFormat = "{0:###,###,##0.000000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 5) bindUnitario.StringFormat = "{0:###,###,##0.00000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 4) bindUnitario.StringFormat = "{0:###,###,##0.0000}";
            else if (QtdeCasasDecimaisPrecoUnitario == 3) bindUnitario.StringFormat = "{0:###,###,##0.000}";
            else bindUnitario.StringFormat = "{0:###,###,##0.00}";
            valorUnitarioTextBox.SetBinding(TextBox.TextProperty, bindUnitario);

            // Read-only mode locks every TextBox, ComboBox and CheckBox of the library types found
            // in the visual tree, disables the three search buttons and hides confirm.
            if (!PermiteEditar)
            {
                foreach (var itemTextBox in TreeHelper.FindChildren<TextBox>(this)) itemTextBox.defineEditavel(false);
                foreach (var itemComboBox in TreeHelper.FindChildren<ComboBox>(this)) itemComboBox.defineEditavel(false);
                foreach (var itemComboBox in TreeHelper.FindChildren<CheckBox>(this)) itemComboBox.defineEditavel(false);
                combinacaoTributariaPesquisaButton.IsEnabled = cfopPesquisaButton.IsEnabled = produtoPesquisaButton.IsEnabled = false;
                confirmarButton.Visibility = Visibility.Collapsed;
            }
            // These PIS/COFINS fields, the revenue nature combo and the confirm button are turned
            // back on after the lock above, whatever PermiteEditar is. So even a read-only item
            // can have its PIS/COFINS data changed and confirmed.
            stCofinsComboBox.defineEditavel(true);
            stPisComboBox.defineEditavel(true);
            bcPisTextBox.defineEditavel(true);
            percAliqPisTextBox.defineEditavel(true);
            valoPisTextBox.defineEditavel(true);
            bcCofinsTextBox.defineEditavel(true);
            percAliqCofinsTextBox.defineEditavel(true);
            valoCofinsTextBox.defineEditavel(true);
            naturezaReceitaComboBox.defineEditavel(true);
            confirmarButton.Visibility = Visibility.Visible;
            // Net label uses the discount that was forced non-null at the top of the constructor.
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", ItemAtual.valo_total - ItemAtual.valo_desconto);
            valorUnitarioTextBox.Visibility = Visibility.Visible;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S")
                NaturezaReceitaStackPanel.Visibility = Visibility.Visible;
            else
            {
                NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;
            }
            // Only the first import declaration is loaded into the form. Both of its dates must be
            // set, because .Value on a null DateTime? throws InvalidOperationException.
            if (ItemAtual.fiscal_nfe_item_d_i.Any())
            {
                var declaracaoDeImportacao = ItemAtual.fiscal_nfe_item_d_i.First();
                codigoFabricanteTextBox.Text = declaracaoDeImportacao.codi_fabricante;
                codigoExportadorTextBox.Text = declaracaoDeImportacao.codi_exportador;
                cidadeDesembaracoTextBox.Text = declaracaoDeImportacao.cida_desembaraco;
                dataDesembaracoTextBox.Text = declaracaoDeImportacao.data_desembaraco.Value.ToShortDateString();
                dataRegistroDITextBox.Text = declaracaoDeImportacao.data_registro_d_i.Value.ToShortDateString();
                ufDesembaracoTextBox.Text = declaracaoDeImportacao.esta_uf_desembaraco;
                numeroDocumentoImportacaoTextBox.Text = declaracaoDeImportacao.nume_d_i;
                tipoIntermedioComboBox.SelectedValue = declaracaoDeImportacao.tipo_intermedio_importacao;
                tipoViaTransporteComboBox.SelectedValue = declaracaoDeImportacao.tipo_via_transporte;
                valorAfrmmTextBox.Text = declaracaoDeImportacao.valo_afrmm.ToString();
            }
            // Only the first medicine traceability record is shown. Its fabrication and expiry
            // dates must be non-null for the same .Value reason.
            if (ItemAtual.fiscal_nfe_item_rastro_medicamento.Any())
            {
                var rastreamentoMedicamento = ItemAtual.fiscal_nfe_item_rastro_medicamento.First();
                numeroLoteProdutoTextBox.Text = rastreamentoMedicamento.nume_lote_produto;
                qtdeProdutoNoLoteTextBox.Text = rastreamentoMedicamento.qtde_produto_lote.ToString();
                dataFabricacaoLoteTextBox.Text = rastreamentoMedicamento.data_fabricacao.Value.ToShortDateString();
                dataVencimentoLoteTextBox.Text = rastreamentoMedicamento.data_vencimento.Value.ToShortDateString();
                codigoProdutoAnvisaTextBox.Text = rastreamentoMedicamento.nume_codigo_produto_anvisa;
                precoMaximoConsumidorTextBox.Text = rastreamentoMedicamento.prec_maximo_consumidor.ToString();
            }
            // Produto is set from the item's product, so confirm can pass its product checks
            // without the code being typed again.
            Produto = ItemAtual.ralritor_produto;
            produtoTextBox.Focus();
        }
        /// <summary>
        /// Centres the window horizontally on the primary screen and pins it to the top. Example: a
        /// 1920-wide screen and an 800-wide window give Left 560.
        /// </summary>
        private void SelecaoVendaItem_OnLoaded(object sender, RoutedEventArgs e)
        {
            double windowWidth = SystemParameters.PrimaryScreenWidth;
            Left = (windowWidth / 2) - (Width / 2);
            Top = 0;
        }
        /// <summary>
        /// Resets the window for the next item. Both snapshots drop to 0 so the first values
        /// entered always trigger a recalculation. QuantidadeAnterior is not reset here. Numeric
        /// fields start at 0 rather than null so the nullable arithmetic in the handlers yields
        /// numbers.
        /// </summary>
        public void LimparTela()
        {
            CombinacaoTributariaAnterior = 0;
            ValorLiquidoAnterior = 0;
            unidadeMedidaLabel.Content = "";
            Produto = null;
            ItemAtual = new fiscal_nfe_item
            {
                qtde_item = 0,
                codi_unidade_medida = 0,
                valo_desconto = 0,
                valo_unitario = 0,
                valo_total = 0,
                valo_bc_cofins = 0,
                valo_bc_icms = 0,
                valo_bc_icms_st = 0,
                valo_bc_icms_st_proprio = 0,
                valo_icms_st = 0,
                valo_bc_icms_st_retido = 0,
                valo_bc_ipi = 0,
                valo_bc_pis = 0,
                valo_cofins = 0,
                valo_frete = 0,
                valo_icms = 0,
                valo_icms_mono_un = 0,
                valo_icms_mono_retencao_un = 0,
                valo_icms_credito_sn = 0,
                valo_icms_st_substituto = 0,
                valo_ipi = 0,
                valo_outro = 0,
                valo_pis = 0,
                valo_seguro = 0,
                perc_valor_agregado_icms_st = 0,
                perc_aliq_cofins = 0,
                perc_aliq_icms = 0,
                perc_aliq_icms_credito_sn = 0,
                perc_aliq_icms_st = 0,
                perc_aliq_icms_st_retido = 0,
                perc_aliq_ipi = 0,
                perc_aliq_pis = 0,
                perc_reducao_bc_icms = 0,
                perc_reducao_bc_icms_st = 0,
                info_adicionais = "",
                perc_mistura_biodiesel = 0
            };
            // With an invoice-wide CFOP, every new item takes it and both CFOP controls are
            // locked. When it is 0, the controls keep whatever enabled state they had.
            if (CodigoCfopGeral != 0)
            {

                ItemAtual.codi_cfop = CodigoCfopGeral;
                cfopTextBox.IsEnabled = false;
                cfopComboBox.IsEnabled = false;
            }
            // DataContext has to be reassigned after ItemAtual is replaced, otherwise the bindings
            // would keep pointing at the previous item.
            DataContext = ItemAtual;
            produtoTextBox.Focus();
        }
        /// <summary>
        /// In edit mode, every item in the invoice's collection is reloaded with StoreWins, not
        /// just this one, so unsaved edits to any of them are lost. New-item mode only closes the
        /// window.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (EhAlteracaoDeItem)
            {
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, NotaFiscal.fiscal_nfe_item);
            }
            Close();
        }
        private void SelecaoItemNotaFiscal_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (string.IsNullOrEmpty(produtoTextBox.Text)) cancelarButton_OnClick(null, null);
                else if (confirmarButton.Visibility == Visibility.Visible) confirmarButton_OnClick(null, null);
            }
            if (e.Key == Key.I && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                if (impostosExpander.IsExpanded)
                {
                    impostosExpander.IsExpanded = false;
                    confirmarButton.Focus();
                }
                else
                {
                    impostosExpander.IsExpanded = true;
                    codigoCombinacaoTributariaTextBox.Focus();
                }
            }
            if (e.Key == Key.A && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                if (infoAdicionaisExpander.IsExpanded)
                {
                    infoAdicionaisExpander.IsExpanded = false;
                    confirmarButton.Focus();
                }
                else
                {
                    infoAdicionaisExpander.IsExpanded = true;
                    infoAdicionaisTextBox.Focus();
                }
            }
        }
        /// <summary>
        /// Opens the product list as a popup that writes its pick into produtoComboBox. The "*"
        /// type filter is a static, so it stays set for other users of ListaProduto. The view
        /// button is hidden for users without view permission on the product screen.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
            var window = new Popup(new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof (ProdutoNfeItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            }, GetWindow(this));
            window.ShowDialog();
            // No product chosen leaves the form as it was. Otherwise the product is read again
            // from the context to check its type and stock control.
            if (ItemAtual.codi_produto == null) return;
            var produtoSelecionado = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ItemAtual.codi_produto);
            // Service products ("S") are rejected: a warning is shown, the code is zeroed and the
            // form is cleared with LimparTela, which also sets Produto to null.
            if (produtoSelecionado.tipo_produto == "S")
            {
                MensagemAlerta.Exibe("Opa !" + produtoSelecionado.nome_produto + " Cód." + produtoSelecionado.codi_barras + " Serviço não pode ser incluído em Nota Fiscal de Produtos.", CorFundo.Laranja);
                ItemAtual.codi_produto = 0;
                LimparTela();
                produtoTextBox.Focus();
                return;
            }
            // Products whose stock control is "E" are rejected in the same way. This is the last
            // check, so no return follows.
            if (produtoSelecionado.tipo_controle_estoque == "E")
            {
                MensagemAlerta.Exibe("Opa ! " + produtoSelecionado.nome_produto + " Cód." + produtoSelecionado.codi_barras + " está em EXPOSIÇÃO. Não pode ser incluído na Nota Fiscal de Saída.", CorFundo.Laranja);
                ItemAtual.codi_produto = 0;
                LimparTela();
                produtoTextBox.Focus();
            }
        }
        /// <summary>
        /// The change test is taken before rounding and compares against the snapshot, so a null
        /// quantity always counts as a change.
        /// </summary>
        private void QuantidadeTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var atualizaValores = QuantidadeAnterior != ItemAtual.qtde_item || ItemAtual.qtde_item == null;

            // Rounding follows the display format set by ValidarProduto: whole units for
            // non-fractional products, four places otherwise. decimal.Round uses banker's
            // rounding, so 2.5 becomes 2 and 3.5 becomes 4.
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0}"
                && ItemAtual.qtde_item != decimal.Round(ItemAtual.qtde_item.Value))
            {
                ItemAtual.qtde_item = decimal.Round(ItemAtual.qtde_item.Value);
            }
            if (quantidadeTextBox.GetBindingExpression(TextBox.TextProperty).ParentBinding.StringFormat == "{0:###,###,##0.0000}"
                && ItemAtual.qtde_item != decimal.Round(ItemAtual.qtde_item.Value, 4))
            {
                ItemAtual.qtde_item = decimal.Round(ItemAtual.qtde_item.Value, 4);
            }

            if (atualizaValores)
            {
                // Example: unit 1.333 and quantity 3 give 3.999, rounded to 4.00. Rates are
                // reloaded from the combination before the ICMS and IPI/PIS/COFINS steps, because
                // those steps read the rates and bases it writes.
                ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_item).Value, 2);
                QuantidadeAnterior = ItemAtual.qtde_item ?? 0;
                CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
                CalculaIcmsNormalIcmsST(null, null);
                CalculaIpiPisCofins(null, null);
            }
            // The net label is refreshed even when nothing was recalculated.
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", ItemAtual.valo_total - ItemAtual.valo_desconto);
        }
        /// <summary>
        /// With no quantity (null or 0), the total equals the unit price, as if one unit were sold.
        /// Otherwise the total is rewritten only when it differs from unit × quantity rounded to 2
        /// places, so a total typed by hand survives a unit price update that does not change it.
        /// </summary>
        private void ValorUnitarioTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (ItemAtual == null) return;
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.qtde_item)) ItemAtual.valo_total = ItemAtual.valo_unitario;
            else
            {
                var valoTotalCalculado = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_item).Value, 2);
                if (ItemAtual.valo_total != valoTotalCalculado || ItemAtual.valo_total == null)
                    ItemAtual.valo_total = Math.Round((ItemAtual.valo_unitario * ItemAtual.qtde_item).Value, 2);
            }

            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", (ItemAtual.valo_total - (ItemAtual.valo_desconto ?? 0)));

            // Example: unit 10, quantity 3 and discount 5 give a net of 25. If the snapshot is
            // already 25, taxes are left alone. Otherwise the snapshot becomes 25 and the full
            // chain runs.
            if (ValorLiquidoAnterior == ((ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0))) return;
            ValorLiquidoAnterior = (ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0);
            CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
            CalculaIcmsNormalIcmsST(null, null);
            CalculaIpiPisCofins(null, null);
        }
        /// <summary>
        /// Nulls are turned into 0 first so the calculators and the PIS/COFINS base formulas below
        /// get numbers. The branch follows whichever of the CSOSN or CST combo the constructors
        /// made visible. If neither is visible, nothing is calculated.
        /// </summary>
        private void CalculaIcmsNormalIcmsST(object sender, DataTransferEventArgs e)
        {
            ItemAtual.perc_aliq_icms = ItemAtual.perc_aliq_icms ?? 0;
            ItemAtual.perc_reducao_bc_icms = ItemAtual.perc_reducao_bc_icms ?? 0;
            ItemAtual.valo_bc_icms = ItemAtual.valo_bc_icms ?? 0;
            ItemAtual.perc_aliq_icms_st = ItemAtual.perc_aliq_icms_st ?? 0;
            ItemAtual.perc_reducao_bc_icms_st = ItemAtual.perc_reducao_bc_icms_st ?? 0;
            ItemAtual.perc_valor_agregado_icms_st = ItemAtual.perc_valor_agregado_icms_st ?? 0;
            ItemAtual.valo_bc_icms_st = ItemAtual.valo_bc_icms_st ?? 0;
            ItemAtual.valo_desconto = ItemAtual.valo_desconto ?? 0;
            if (csosnComboBox.Visibility == Visibility.Visible)
            {
                fiscal_st_combinacao st_combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == ItemAtual.codi_combinacao_tributaria);
                fiscal_st_csosn st_csosn = Contexto.fiscal_st_csosn.FirstOrDefault(p => p.codi_st_csosn == ItemAtual.codi_csosn_icms);
                // A missing combination or CSOSN row stops the calculation, leaving the values
                // already on the item.
                if (st_combinacao == null || st_csosn == null) return;
                GeradorNFe.CalculaIcmsPorCSOSN(st_combinacao, ItemAtual, st_csosn.codi_situacao_tributaria);
                defineCsosnEditavel(st_csosn.codi_situacao_tributaria);
            }
            else if (cstComboBox.Visibility == Visibility.Visible)
            {
                fiscal_st_combinacao st_combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == ItemAtual.codi_combinacao_tributaria);
                fiscal_st_icms_nf st_icms_nf = Contexto.fiscal_st_icms_nf.FirstOrDefault(p => p.codi_st_icms_nf == ItemAtual.codi_cst_icms);
                if (st_combinacao == null || st_icms_nf == null) return;
                // Order matters here. defineCstEditavel can show the retained ICMS panel,
                // CalculaIcmsPorCST then sets valo_icms, and CalculaIcmsStRetidoAnteriormente
                // reads that panel's visibility.
                defineCstEditavel(st_icms_nf.codi_situacao_tributaria);
                GeradorNFe.CalculaIcmsPorCST(Contexto, st_combinacao, ItemAtual, st_icms_nf.codi_situacao_tributaria, NotaFiscal.ide_tpNF);
                CalculaIcmsStRetidoAnteriormente();
                // The PIS base is the net minus ICMS only when the regime is "3", ide_tpNF is not
                // "T" and the abatement parameter is "S". Otherwise it is the full net, and it is
                // 0 when the rate is not positive. Example: total 100, discount 10, ICMS 12 gives
                // 78 with abatement and 90 without.
                ItemAtual.valo_bc_pis = ItemAtual.perc_aliq_pis > 0 ? (ItemAtual.valo_total - ItemAtual.valo_desconto) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
                // COFINS base follows the same rule as PIS. Both are recomputed here because
                // valo_icms may have just changed.
                ItemAtual.valo_bc_cofins = ItemAtual.perc_aliq_cofins > 0 ? (ItemAtual.valo_total - ItemAtual.valo_desconto) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
            }
        }
        /// <summary>
        /// Recomputes the ST base from scratch, rounding each step to 2 places. Example: net 100,
        /// MVA 40 gives 140, a 10% reduction gives 126, an 18% ST rate gives 22.68, and own ICMS 12
        /// leaves 10.68 as ST.
        /// </summary>
        private void MVAIcmsST_SourceUpdate(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_bc_icms_st = Math.Round((ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0), 2);
            if ((ItemAtual.perc_valor_agregado_icms_st ?? 0) > 0) ItemAtual.valo_bc_icms_st = Math.Round((ItemAtual.valo_bc_icms_st ?? 0) + ((ItemAtual.valo_bc_icms_st * ((ItemAtual.perc_valor_agregado_icms_st ?? 0) / 100)) ?? 0), 2);
            ItemAtual.valo_bc_icms_st = Math.Round((((ItemAtual.valo_bc_icms_st ?? 0) * (100 - (ItemAtual.perc_reducao_bc_icms_st ?? 0))) / 100), 2);
            ItemAtual.valo_icms_st = Math.Round((ItemAtual.valo_bc_icms_st ?? 0) * ((ItemAtual.perc_aliq_icms_st ?? 0) / 100), 2);
            ItemAtual.valo_icms_st -= ItemAtual.valo_icms ?? 0;
        }
        /// <summary>
        /// When the ST base is typed directly, only the ST value is recomputed, and own ICMS is
        /// subtracted again. MVA and reduction are not touched.
        /// </summary>
        private void BcIcmsIcmsST_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_icms_st = Math.Round((ItemAtual.valo_bc_icms_st * ((ItemAtual.perc_aliq_icms_st ?? 0) / 100)).Value, 2);
            ItemAtual.valo_icms_st -= ItemAtual.valo_icms ?? 0;
        }
        /// <summary>
        /// Base = net × (100 − reduction) / 100. Example: net 200 with 30% reduction gives 140.00.
        /// valo_icms itself is not recalculated here.
        /// </summary>
        private void RedBCIcmsNormal_SourceUpdate(object sender, DataTransferEventArgs e)
        {
            ItemAtual.valo_bc_icms = Math.Round(((ItemAtual.valo_total - ItemAtual.valo_desconto) * ((100 - (ItemAtual.perc_reducao_bc_icms ?? 0)) / 100)).Value, 2);
        }
        /// <summary>
        /// Null rates and bases become 0. When the event comes from one of the base or rate boxes,
        /// zeroing that box also zeroes its partner, so a tax cannot keep a base without a rate or
        /// a rate without a base. Calls from the recalculation chain pass a null sender and skip
        /// those rules.
        /// </summary>
        private void CalculaIpiPisCofins(object sender, DataTransferEventArgs e)
        {
            ItemAtual.perc_aliq_ipi = ItemAtual.perc_aliq_ipi ?? 0;
            ItemAtual.perc_aliq_pis = ItemAtual.perc_aliq_pis ?? 0;
            ItemAtual.perc_aliq_cofins = ItemAtual.perc_aliq_cofins ?? 0;
            ItemAtual.valo_bc_ipi = ItemAtual.valo_bc_ipi ?? 0;
            ItemAtual.valo_bc_pis = ItemAtual.valo_bc_pis ?? 0;
            ItemAtual.valo_bc_cofins = ItemAtual.valo_bc_cofins ?? 0;
            if (sender == bcIpiTextBox && ItemAtual.valo_bc_ipi == 0) ItemAtual.perc_aliq_ipi = 0;
            else if (sender == percAliqIpiTextBox && ItemAtual.perc_aliq_ipi == 0) ItemAtual.valo_bc_ipi = 0;
            // Each value is base × rate / 100, rounded to 2 places with banker's rounding.
            // Example: PIS base 90 at 1.65% gives 1.485, which becomes 1.48.
            ItemAtual.valo_ipi = Math.Round(((ItemAtual.valo_bc_ipi * ItemAtual.perc_aliq_ipi) / 100) ?? 0, 2);
            if (sender == bcPisTextBox && ItemAtual.valo_bc_pis == 0) ItemAtual.perc_aliq_pis = 0;
            else if (sender == percAliqPisTextBox && ItemAtual.perc_aliq_pis == 0) ItemAtual.valo_bc_pis = 0;
            ItemAtual.valo_pis = Math.Round((ItemAtual.valo_bc_pis * ItemAtual.perc_aliq_pis / 100) ?? 0, 2);
            if (sender == bcCofinsTextBox && ItemAtual.valo_bc_cofins == 0) ItemAtual.perc_aliq_cofins = 0;
            else if (sender == percAliqCofinsTextBox && ItemAtual.perc_aliq_cofins == 0) ItemAtual.valo_bc_cofins = 0;
            ItemAtual.valo_cofins = Math.Round((ItemAtual.valo_bc_cofins * ItemAtual.perc_aliq_cofins / 100) ?? 0, 2);
        }
        /// <summary>
        /// Copies the rates and situation codes of the item's tax combination onto the item. With
        /// atualizaSubstTrib false, the ST rate, ST reduction, ST modality and MVA keep their
        /// current values. A combination code that is not found leaves the item untouched.
        /// </summary>
        private void CarregaIcmsPisCofinsIpiDaCombinacaoTributaria(bool atualizaSubstTrib = true)
        {
            var itemCombinacaoTributaria = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == ItemAtual.codi_combinacao_tributaria);
            if (itemCombinacaoTributaria == null) return;

            decimal PercentualCreditoOutorgado = 0;
            // A credit percentage parameter that is missing or non-numeric counts as 0, which
            // steers the MVA column choice below.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_DE_CREDITO_OUTORGADO_ICMS_MT), out PercentualCreditoOutorgado);

            bool utilizaMVAComercialProSegmento = false;

            if (atualizaSubstTrib)
            {
                utilizaMVAComercialProSegmento = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MVA_MARGEM_DE_VALOR_AGREGADO_POR_SEGMENTO_SUBST_TRIB_SN) == "S");
                // MVA is reset before the search, so an NCM without a match leaves 0.
                PercentualMva = 0;
            }

            // The exit CFOP for the segment test is picked as elsewhere: the _pf column for a
            // natural-person recipient or a counter pickup, otherwise the _pj column.
            var codigoCfopSaida = DestPessoaFisicaJuridica == "F" || NotaFiscal.stat_retirada_balcao ? itemCombinacaoTributaria.codi_cfop_saida_pf : itemCombinacaoTributaria.codi_cfop_saida_pj;
            var fiscal_cfop = Contexto.fiscal_cfop.FirstOrDefault(p => p.codi_cfop == codigoCfopSaida);
            var listaSegmentoComercioFisco = "101_103_105_109_111_113_116_118_122_401_402";

            // The last three characters of a CFOP of 4 or more characters are compared against the
            // segment list. Example: "5101" yields "101", which is in the list. A null or shorter
            // CFOP yields "???", which never matches.
            var cfopEstadual = (fiscal_cfop.cfop_estadual != null && fiscal_cfop.cfop_estadual.Length >= 4) ? fiscal_cfop.cfop_estadual.Substring(1,3) : "???";
            var cfopInterestadual = (fiscal_cfop.cfop_interestadual != null && fiscal_cfop.cfop_interestadual.Length >= 4) ? fiscal_cfop.cfop_interestadual.Substring(1,3) : "???";

            // The MVA is looked up only when ST data is being refreshed and either the login flags
            // wholesale or distributor activity or one of the CFOP suffixes is in the segment
            // list.
            if (atualizaSubstTrib && (Login.AtividadeAtacadistaDistribuidor
                || listaSegmentoComercioFisco.Contains(cfopEstadual)
                || listaSegmentoComercioFisco.Contains(cfopInterestadual)))
            {
                string numeroNcm = ItemAtual.nume_ncm;
                // Longest NCM prefix wins. Example: "30049099" tries "30049099", then "3004909",
                // and so on down to "3", stopping at the first row found. An empty NCM skips the
                // loop and leaves MVA at 0.
                for (int i = numeroNcm.Length; i > 0; i--)
                {
                    string numeroNcm1 = numeroNcm.Substring(0, i);
                    var mvaDoProduto = Contexto.fiscal_subst_trib_mt.FirstOrDefault(p => p.nume_ncm == numeroNcm1);
                    if (mvaDoProduto != null)
                    {
                        // With no credit percentage, or with the per-segment parameter on, the MVA
                        // comes from the credit column or the segment column depending on the
                        // recipient. Otherwise the NCM column is used.
                        PercentualMva = (PercentualCreditoOutorgado == 0 || utilizaMVAComercialProSegmento)
                        ? (DestinatarioNfUsaCreditoOutorgado ? mvaDoProduto.perc_mva_cred_outorgado_mt : mvaDoProduto.perc_mva_segmento_mt)
                        : mvaDoProduto.perc_mva_ncm_mt;
                        break;
                    }
                }
            }

            // State scope takes the state columns, and interstate takes the interstate ones.
            // Abroad ("N") copies the interstate normal rate, normal reduction and ST reduction
            // but leaves perc_aliq_icms_st as it was.
            if (TipoCfopEstadualInter == "E")
            {
                ItemAtual.perc_aliq_icms = itemCombinacaoTributaria.perc_aliq_icms ?? 0;
                ItemAtual.perc_reducao_bc_icms = itemCombinacaoTributaria.perc_reducao_icms ?? 0;
                if (atualizaSubstTrib)
                {
                    ItemAtual.perc_aliq_icms_st = itemCombinacaoTributaria.perc_aliq_icms_st ?? 0;
                    ItemAtual.perc_reducao_bc_icms_st = itemCombinacaoTributaria.perc_reducao_icms_st ?? 0;

                }
            }
            else if (TipoCfopEstadualInter == "I")
            {
                ItemAtual.perc_aliq_icms = itemCombinacaoTributaria.perc_aliq_icms_interestadual ?? 0;
                ItemAtual.perc_reducao_bc_icms = itemCombinacaoTributaria.perc_reducao_icms_interestadual ?? 0;
                if (atualizaSubstTrib)
                {
                    ItemAtual.perc_aliq_icms_st = itemCombinacaoTributaria.perc_aliq_icms_st_interestadual ?? 0;
                    ItemAtual.perc_reducao_bc_icms_st = itemCombinacaoTributaria.perc_reducao_icms_st_interestadual ?? 0;

                }
            }
            else if (TipoCfopEstadualInter == "N")
            {
                ItemAtual.perc_aliq_icms = itemCombinacaoTributaria.perc_aliq_icms_interestadual ?? 0;
                ItemAtual.perc_reducao_bc_icms = itemCombinacaoTributaria.perc_reducao_icms_interestadual ?? 0;
                if (atualizaSubstTrib)
                {
                    ItemAtual.perc_reducao_bc_icms_st = itemCombinacaoTributaria.perc_reducao_icms_st_interestadual ?? 0;

                }
            }
            // A null or zero modality becomes 3. A null ST modality becomes 4, and it is written
            // only when ST data is refreshed, together with the MVA.
            ItemAtual.codi_modalidade_bc_icms = GerenciadorObjetos.EstaNuloOuZero(itemCombinacaoTributaria.codi_modalidade_icms) ? 3 : itemCombinacaoTributaria.codi_modalidade_icms;
            ItemAtual.perc_aliq_icms_credito_sn = itemCombinacaoTributaria.perc_aliq_icms_credito_sn;
            if (atualizaSubstTrib)
            {
                ItemAtual.codi_modalidade_bc_icms_st = itemCombinacaoTributaria.codi_modalidade_icms_st ?? 4;
                ItemAtual.perc_valor_agregado_icms_st = PercentualMva;
            }
            // Situation codes and PIS/COFINS rates come from the _entrada columns for entries and
            // from the _saida columns for any other operation.
            ItemAtual.codi_cst_ipi = TipoOperacaoEntradaSaida == "E" ? itemCombinacaoTributaria.codi_st_ipi_entrada : itemCombinacaoTributaria.codi_st_ipi_saida;
            ItemAtual.codi_cst_pis = TipoOperacaoEntradaSaida == "E" ? itemCombinacaoTributaria.codi_st_pis_entrada : itemCombinacaoTributaria.codi_st_pis_saida;
            ItemAtual.codi_cst_cofins = TipoOperacaoEntradaSaida == "E" ? itemCombinacaoTributaria.codi_st_pis_entrada : itemCombinacaoTributaria.codi_st_pis_saida;
            ItemAtual.perc_aliq_pis = TipoOperacaoEntradaSaida == "E" ? itemCombinacaoTributaria.perc_aliq_pis_entrada : itemCombinacaoTributaria.perc_aliq_pis_saida;
            ItemAtual.perc_aliq_cofins = TipoOperacaoEntradaSaida == "E" ? itemCombinacaoTributaria.perc_aliq_cofins_entrada : itemCombinacaoTributaria.perc_aliq_cofins_saida;
            // The bases are figured from the valo_icms already on the item, before
            // CalculaIcmsNormalIcmsST runs. In the CST branch that method recomputes them after
            // ICMS. Outside regime "3" no ICMS is subtracted, so the order does not matter there.
            ItemAtual.valo_bc_pis = ItemAtual.perc_aliq_pis > 0 ? (ItemAtual.valo_total - (ItemAtual.valo_desconto ?? 0)) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
            ItemAtual.valo_bc_cofins = ItemAtual.perc_aliq_cofins > 0 ? (ItemAtual.valo_total - ItemAtual.valo_desconto) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
        }
        /// <summary>
        /// Runs when the combination changes. It stops when the combination is unknown or is the
        /// one already applied, and otherwise records the new code first so that re-entrant calls
        /// stop early.
        /// </summary>
        private void combinacaoTributariaComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            fiscal_st_combinacao combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == ItemAtual.codi_combinacao_tributaria);
            if (combinacao == null || this.CombinacaoTributariaAnterior == ItemAtual.codi_combinacao_tributaria) return;
            this.CombinacaoTributariaAnterior = ItemAtual.codi_combinacao_tributaria ?? 0;
            // The CFOP is taken from the combination only while the CFOP combo is enabled. An
            // invoice-wide CFOP or a general CFOP keeps the item's CFOP fixed.
            if (cfopComboBox.IsEnabled)
            {
                if (TipoOperacaoEntradaSaida == "E") ItemAtual.codi_cfop = combinacao.codi_cfop_entrada;
                else
                {
                    ItemAtual.codi_cfop = DestPessoaFisicaJuridica == "F" || NotaFiscal.stat_retirada_balcao ? combinacao.codi_cfop_saida_pf : combinacao.codi_cfop_saida_pj;
                }
            }
            ItemAtual.codi_origem_mercadoria = combinacao.codi_st_origem_mercadoria;
            ItemAtual.codi_cst_ipi = TipoOperacaoEntradaSaida == "E" ? combinacao.codi_st_ipi_entrada : combinacao.codi_st_ipi_saida;
            ItemAtual.codi_cst_pis = TipoOperacaoEntradaSaida == "E" ? combinacao.codi_st_pis_entrada : combinacao.codi_st_pis_saida;
            ItemAtual.codi_cst_cofins = TipoOperacaoEntradaSaida == "E" ? combinacao.codi_st_pis_entrada : combinacao.codi_st_pis_saida;
            ItemAtual.perc_aliq_pis = TipoOperacaoEntradaSaida == "E" ? combinacao.perc_aliq_pis_entrada : combinacao.perc_aliq_pis_saida;
            ItemAtual.perc_aliq_cofins = TipoOperacaoEntradaSaida == "E" ? combinacao.perc_aliq_cofins_entrada : combinacao.perc_aliq_cofins_saida;
            // Bases are figured here with the previous ICMS. The CST or CSOSN handler called below
            // runs the full chain and recalculates them.
            ItemAtual.valo_bc_pis = ItemAtual.perc_aliq_pis > 0 ? (ItemAtual.valo_total - ItemAtual.valo_desconto) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
            ItemAtual.valo_bc_cofins = ItemAtual.perc_aliq_cofins > 0 ? (ItemAtual.valo_total - ItemAtual.valo_desconto) - (Login.EmpresaRegistrada.codi_regime_tributario != "3" || NotaFiscal.ide_tpNF == "T" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada , Parametros.E_ABATER_ICMS_NORMAL_DA_BASE_DE_CALCULO_DO_PIS_E_COFINS_SN) != "S" ? 0 : ItemAtual.valo_icms) : 0;
            if (Login.EmpresaRegistrada.codi_regime_tributario != "3")
            {
                // Under a regime other than "3" the CSOSN is set: the entry column for entries,
                // otherwise the pf or pj exit column. Its handler then runs the recalculation
                // chain.
                if (TipoOperacaoEntradaSaida == "E") ItemAtual.codi_csosn_icms = combinacao.codi_st_csosn_entrada;
                else ItemAtual.codi_csosn_icms = DestPessoaFisicaJuridica == "F" || NotaFiscal.stat_retirada_balcao ? combinacao.codi_st_csosn_saida_pf : combinacao.codi_st_csosn_saida_pj;
                CsosnComboBox_OnSourceUpdated(null, null);
            }
            else
            {
                // Under regime "3" the CST is set: the entry column for entries, the _est columns
                // for state-scope exits, and the _int columns for any other exit scope.
                if (TipoOperacaoEntradaSaida == "E") ItemAtual.codi_cst_icms = combinacao.codi_st_icms_nf_entrada;
                else if (TipoCfopEstadualInter == "E") ItemAtual.codi_cst_icms = DestPessoaFisicaJuridica == "F" || NotaFiscal.stat_retirada_balcao ? combinacao.codi_st_icms_nf_saida_pf_est : combinacao.codi_st_icms_nf_saida_pj_est;
                else ItemAtual.codi_cst_icms = DestPessoaFisicaJuridica == "F" || NotaFiscal.stat_retirada_balcao ? combinacao.codi_st_icms_nf_saida_pf_int : combinacao.codi_st_icms_nf_saida_pj_int;
                CstComboBox_OnSourceUpdated(null, null);
            }
        }
        /// <summary>
        /// Opens the combination list as a popup that writes its pick into the combination combo.
        /// </summary>
        private void combinacaoTributariaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var window = new Popup(new Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria.ListaCombinacaoTributaria(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = combinacaoTributariaComboBox,
                    TipoComboBoxItem = typeof(CombinacaoTributariaItem)
                }
            }, GetWindow(this));
            window.ShowDialog();
            // Combinations are reloaded from the store so that edits made inside the popup are
            // seen. If the same code is still selected, the guard in the handler skips reapplying
            // it.
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.fiscal_st_combinacao);
            combinacaoTributariaComboBox_OnSourceUpdated(null, null);
        }
        /// <summary>
        /// A CST change reloads rates from the combination and recalculates every tax, in the same
        /// order as the other handlers.
        /// </summary>
        private void CstComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
            CalculaIcmsNormalIcmsST(null, null);
            CalculaIpiPisCofins(null, null);
        }
        /// <summary>
        /// Enables the ICMS panels that match a CST. Both extra panels are hidden first, and only
        /// case "60" can show them again. Codes not listed leave every panel's enabled state as it
        /// was.
        /// </summary>
        private void defineCstEditavel(string codigoCst)
        {
            icmsUfDestinoStackPanel.Visibility = icmsRetidoAnteriorStackPanel.Visibility = Visibility.Collapsed;
            switch (codigoCst)
            {
                // Only the normal ICMS panel is editable, without its base reduction box.
                case ("00"):
                    {
                        icmsNormalStackPanel.IsEnabled = true;
                        redBcIcmsTextBox.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = false;
                        break;
                    }
                // Normal ICMS without reduction, plus the full ST panel with its reduction and MVA
                // boxes.
                case ("10"):
                    {
                        icmsNormalStackPanel.IsEnabled = true;
                        redBcIcmsTextBox.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = true;
                        redBcIcmsStTextBox.IsEnabled = vaIcmsStTextBox.IsEnabled = true;
                        break;
                    }
                // Normal ICMS with base reduction, and no ST.
                case ("20"):
                    {
                        icmsNormalStackPanel.IsEnabled = true;
                        redBcIcmsTextBox.IsEnabled = true;
                        icmsStStackPanel.IsEnabled = false;
                        break;
                    }
                // ST only, with reduction and MVA. Normal ICMS is locked.
                case ("30"):
                    {
                        icmsNormalStackPanel.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = true;
                        redBcIcmsStTextBox.IsEnabled = vaIcmsStTextBox.IsEnabled = true;
                        break;
                    }
                // Both ICMS panels are locked.
                case ("40"):
                case ("41"):
                    {
                        icmsNormalStackPanel.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = false;
                        break;
                    }
                // Normal ICMS with base reduction, and no ST.
                case ("50"):
                case ("51"):
                    {
                        icmsNormalStackPanel.IsEnabled = true;
                        redBcIcmsTextBox.IsEnabled = true;
                        icmsStStackPanel.IsEnabled = false;
                        break;
                    }
                case ("60"):
                    {
                        // For a counter pickup outside state scope, the destination-state ICMS
                        // panel is shown. Its base is filled with the net and the interstate rate
                        // with "12,00" only when perc_icms_uf_destino is exactly 0, since a null
                        // value does not compare equal to 0.
                        if (TipoCfopEstadualInter != "E" && NotaFiscal.stat_retirada_balcao)
                        {
                            icmsUfDestinoStackPanel.Visibility = Visibility.Visible; //exibe campo icms uf destino
                            if (ItemAtual.perc_icms_uf_destino == 0)
                            {
                                baseCalcIcmsUfDestinoTextBox.Text = string.Format("{0:n2}", ItemAtual.valo_total - ItemAtual.valo_desconto);
                                percIcmsInterestadualTextBox.Text = "12,00";
                            }
                        }
                        // All ICMS inputs for "60" are editable only when the static invoice type
                        // is "T".
                        icmsNormalStackPanel.IsEnabled = icmsStStackPanel.IsEnabled = redBcIcmsStTextBox.IsEnabled = vaIcmsStTextBox.IsEnabled = ListaNotasFiscais.TipoNotaFiscal == "T";
                        // The retained ICMS panel appears only for wholesale or distributor logins
                        // on a state-scope exit to a legal-entity recipient that is not a counter
                        // pickup.
                        icmsRetidoAnteriorStackPanel.Visibility = Login.AtividadeAtacadistaDistribuidor && TipoCfopEstadualInter == "E" && DestPessoaFisicaJuridica == "J"
                            && !NotaFiscal.stat_retirada_balcao
                            ? Visibility.Visible : Visibility.Collapsed;
                        break;
                    }
                // Every ICMS and ST input is editable.
                case ("70"):
                case ("90"):
                    {
                        icmsNormalStackPanel.IsEnabled = redBcIcmsTextBox.IsEnabled = icmsStStackPanel.IsEnabled = redBcIcmsStTextBox.IsEnabled = vaIcmsStTextBox.IsEnabled = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// A CSOSN change runs the same recalculation chain as a CST change.
        /// </summary>
        private void CsosnComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
            CalculaIcmsNormalIcmsST(null, null);
            CalculaIpiPisCofins(null, null);
        }
        /// <summary>
        /// Enables the SN credit, normal ICMS and ST panels for a CSOSN. Codes not listed leave
        /// them as they were.
        /// </summary>
        private void defineCsosnEditavel(string codigoCsosn)
        {
            switch (codigoCsosn)
            {
                // The SN credit is editable. Normal ICMS and ST are editable only on entry
                // invoices.
                case ("101"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = true;
                        icmsNormalStackPanel.IsEnabled = TipoOperacaoEntradaSaida == "E";
                        icmsStStackPanel.IsEnabled = TipoOperacaoEntradaSaida == "E";
                        break;
                    }
                // All three panels are locked.
                case ("102"):
                case ("103"):
                case ("300"):
                case ("400"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = icmsNormalStackPanel.IsEnabled = icmsStStackPanel.IsEnabled = false;
                        break;
                    }
                // SN credit and ST are editable, normal ICMS is not.
                case ("201"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = true;
                        icmsNormalStackPanel.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = true;
                        break;
                    }
                // Only ST is editable.
                case ("202"):
                case ("203"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = false;
                        icmsNormalStackPanel.IsEnabled = false;
                        icmsStStackPanel.IsEnabled = true;
                        break;
                    }
                // All three panels are editable only on entries.
                case ("500"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = icmsNormalStackPanel.IsEnabled = icmsStStackPanel.IsEnabled = TipoOperacaoEntradaSaida == "E";
                        break;
                    }
                // Everything, including the reduction and MVA boxes, is editable.
                case ("900"):
                    {
                        icmsCreditoSnStackPanel.IsEnabled = icmsNormalStackPanel.IsEnabled = icmsStStackPanel.IsEnabled = redBcIcmsTextBox.IsEnabled = redBcIcmsStTextBox.IsEnabled = vaIcmsStTextBox.IsEnabled = true;
                        break;
                    }
            }
        }
        /// <summary>
        /// A discount change refreshes the net label. It recalculates only when the net moved away
        /// from the snapshot, then stores the new net.
        /// </summary>
        private void DescontoTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", ItemAtual.valo_total - ItemAtual.valo_desconto);
            if (ValorLiquidoAnterior == ((ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0))) return;
            ValorLiquidoAnterior = (ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0);
            CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
            CalculaIcmsNormalIcmsST(null, null);
            CalculaIpiPisCofins(null, null);
        }
        /// <summary>
        /// Opens the CFOP list as a popup whose item type matches the list in the combo. When the
        /// scope code is not "E", "I" or "N", the type stays null.
        /// </summary>
        private void cfopPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Type tipoComboBoxItem = null;
            if (TipoOperacaoEntradaSaida == "E")
            {
                if (TipoCfopEstadualInter == "E") tipoComboBoxItem = typeof(CfopEntradaEstadualItem);
                if (TipoCfopEstadualInter == "I") tipoComboBoxItem = typeof(CfopEntradaInterestadualItem);
                if (TipoCfopEstadualInter == "N") tipoComboBoxItem = typeof(CfopEntradaExteriorItem);
            }
            else
            {
                if (TipoCfopEstadualInter == "E") tipoComboBoxItem = typeof(CfopSaidaEstadualItem);
                if (TipoCfopEstadualInter == "I") tipoComboBoxItem = typeof(CfopSaidaInterestadualItem);
                if (TipoCfopEstadualInter == "N") tipoComboBoxItem = typeof(CfopSaidaExteriorItem);
            }
            var listaCfop = new Ralritor.Cadastro.TabelasFiscais.Cfop.ListaCfop()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopComboBox,
                    TipoComboBoxItem = tipoComboBoxItem
                },
                Filtro = (p => (p as fiscal_cfop).tipo_entrada_saida == TipoOperacaoEntradaSaida)
            };
            listaCfop.ListaBaseTela.AtualizaLista(false);
            var window = new Popup(listaCfop, GetWindow(this));
            window.ShowDialog();
        }
        /// <summary>
        /// Parses the discount text in the current culture. A discount above the total resets the
        /// text to "0,00". Text that fails to parse reads as 0 and is left as typed.
        /// </summary>
        private void DescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            decimal valorDesconto = 0;
            decimal.TryParse((e.Source as System.Windows.Controls.TextBox).Text, out valorDesconto);
            if (valorDesconto > ItemAtual.valo_total) (e.Source as System.Windows.Controls.TextBox).Text = "0,00";
        }
        /// <summary>
        /// When the retained ICMS panel is visible, the own base is purchase price × quantity (0 if
        /// either is null), the rate is fixed at 17, the substitute value is base × 17 / 100 and
        /// the retained base is base × (1 + MVA / 100). Example: price 10, quantity 5 and MVA 40
        /// give 50, 8.50 and 70.00. Otherwise all four fields are zeroed.
        /// </summary>
        private void CalculaIcmsStRetidoAnteriormente()
        {
            if (icmsRetidoAnteriorStackPanel.Visibility == Visibility.Visible)
            {
                ItemAtual.valo_bc_icms_st_proprio = Produto.prec_compra * ItemAtual.qtde_item ?? 0;
                ItemAtual.perc_aliq_icms_st_retido = 17;
                ItemAtual.valo_icms_st_substituto = Math.Round(ItemAtual.valo_bc_icms_st_proprio * ItemAtual.perc_aliq_icms_st_retido / 100, 2);
                ItemAtual.valo_bc_icms_st_retido = Math.Round(ItemAtual.valo_bc_icms_st_proprio * (1 + (PercentualMva / 100)), 2);
            }
            else
            {
                ItemAtual.valo_bc_icms_st_proprio = ItemAtual.perc_aliq_icms_st_retido = ItemAtual.valo_bc_icms_st_retido = ItemAtual.valo_icms_st_substituto = 0;
            }
        }
        /// <summary>
        /// Opens the revenue nature list as a popup, then rebuilds the combo's list so it stays
        /// filtered by the current PIS situation.
        /// </summary>
        private void naturezaReceitaButton_Click(object sender, RoutedEventArgs e)
        {
            var window = new Popup(new Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins.ListaNaturezaReceitaPisCofins(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = naturezaReceitaComboBox,
                    TipoComboBoxItem = typeof(NaturezaReceitaPisCofinsItem)
                }
            }, GetWindow(this));
            window.ShowDialog();
            naturezaReceitaComboBox_GotKeyboardFocus(null, null);
        }
        /// <summary>
        /// Without a PIS situation the list is left as is. Otherwise only natures whose PIS/COFINS
        /// situation code matches are listed, plus a "Nenhuma" entry, and the previous selection is
        /// restored after ItemsSource is replaced.
        /// </summary>
        private void naturezaReceitaComboBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (ItemAtual.fiscal_st_pis == null) return;

            object cst_pis = naturezaReceitaComboBox.SelectedValue;
            naturezaReceitaComboBox.ItemsSource = new NaturezaReceitaPisCofinsItem(p => p.fiscal_st_pis_cofins.codi_situacao_tributaria == this.ItemAtual.fiscal_st_pis.codi_situacao_tributaria, "Nenhuma").ListaItens;
            naturezaReceitaComboBox.SelectedValue = cst_pis;
        }
        /// <summary>
        /// Opens the NCM list as a popup that writes the chosen nume_codigo_ncm into the NCM text
        /// box.
        /// </summary>
        private void ncmPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var window = new Popup(new Ralritor.Cadastro.TabelasFiscais.Ncm.ListaNcm(Contexto)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    TextBoxRetornoPesquisa = numeroNcmTextBox,
                    NomeCampoRetornoPesquisa = "nume_codigo_ncm"
                }
            }, GetWindow(this));
            window.ShowDialog();
        }
        /// <summary>
        /// The NCM is checked only when focus moves to another text box and the field is not empty.
        /// An unknown code shows an alert and pulls focus back. Moving to a button or combo skips
        /// the check.
        /// </summary>
        private void numeroNcmTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is System.Windows.Controls.TextBox && !string.IsNullOrEmpty(numeroNcmTextBox.Text))
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == numeroNcmTextBox.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NCM não localizado na base de dados.", CorFundo.Vermelha);
                    numeroNcmTextBox.Focus();
                }
        }
        /// <summary>
        /// Fills the estimated tax percentage boxes from the NCM row. An unknown NCM leaves them
        /// unchanged. confirmarButton_OnClick writes these boxes back onto the NCM row.
        /// </summary>
        private void numeroNcmTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemNcm = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == ItemAtual.nume_ncm);
            if (itemNcm == null) return;
            percImpEstTextBox.Text = itemNcm.perc_imposto_estadual;
            percImpNacTextBox.Text = itemNcm.perc_imposto_nacional;
            percImpImpTextBox.Text = itemNcm.perc_imposto_importacao;
        }
        /// <summary>
        /// Quantity cannot be entered before a product: focus is sent back to the product box while
        /// it is empty.
        /// </summary>
        private void quantidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text)) produtoTextBox.Focus();
        }
        /// <summary>
        /// With a positive quantity, the unit price is derived from the total, rounded to the
        /// configured places with a minimum of 2. Example: total 100, quantity 3 and 4 places give
        /// 33.3333. A zero or null quantity leaves the unit price unchanged. The net gate then
        /// works as in the discount handler.
        /// </summary>
        private void valorTotalTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (ItemAtual == null) return;
            if (ItemAtual.qtde_item > 0) ItemAtual.valo_unitario = Math.Round((ItemAtual.valo_total / ItemAtual.qtde_item).Value, QtdeCasasDecimaisPrecoUnitario >= 2 ? QtdeCasasDecimaisPrecoUnitario : 2);
            if (ItemAtual.valo_desconto == null) ItemAtual.valo_desconto = 0;
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", ItemAtual.valo_total - ItemAtual.valo_desconto);
            if (ValorLiquidoAnterior == ((ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0))) return;
            ValorLiquidoAnterior = (ItemAtual.valo_total ?? 0) - (ItemAtual.valo_desconto ?? 0);
            CarregaIcmsPisCofinsIpiDaCombinacaoTributaria();
            CalculaIcmsNormalIcmsST(null, null);
            CalculaIpiPisCofins(null, null);
        }
        /// <summary>
        /// Validates in a fixed order, stopping at the first failure with focus on the field
        /// concerned. Only after every check passes are derived fields copied onto the item and
        /// SelecaoSucesso raised.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.valo_total) && MensagemAlerta.Pergunta("Confirma a inclusão do item com Valor TOTAL igual a " + "R$ 0,00" + " ?", CorFundo.Azul) == BotaoSelecao.Nao)
            {
                produtoTextBox.Focus();
                return;
            }
            // A zero or null quantity is refused outright when ide_finNFe occurs within "1_4", for
            // example "1" or "4". For other purposes the user is asked to accept it.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.qtde_item))
            {
                if ("1_4".Contains(NotaFiscal.ide_finNFe))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade NÃO foi informada corretamente." , CorFundo.Vermelha);
                    quantidadeTextBox.Focus();
                    return;
                }
                if (MensagemAlerta.Pergunta("Confirma a inclusão do item com QUANTIDADE = 0 ?", CorFundo.Azul) == BotaoSelecao.Nao)
                {
                    quantidadeTextBox.Focus();
                    return;
                }
            }

            // A unit price of 10000 or more asks for confirmation. A null price also fails the <
            // comparison and so also asks.
            var confirmaValorUnitario = (ItemAtual.valo_unitario < 10000) ? true
                : (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", atenção! Você confirma o Valor Unitário de R$ " + string.Format("{0:n2}", ItemAtual.valo_unitario) + " ?", CorFundo.Amarela) == BotaoSelecao.Sim);
            if (confirmaValorUnitario == false)
            {
                if (valorUnitarioTextBox.Focusable) valorUnitarioTextBox.Focus();
                else produtoTextBox.Focus();
                return;
            }
            // Product checks run again here because in edit mode Produto comes from the item
            // without passing through ValidarProduto.
            if (GerenciadorObjetos.EstaNuloOuZero(ItemAtual.codi_produto) || Produto == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Produto NÃO foi informado corretamente.", CorFundo.Vermelha);
                produtoTextBox.Focus();
                return;
            }
            if (Produto.tipo_controle_estoque == "E")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Produto está EM EXPOSIÇÃO.", CorFundo.Vermelha);
                produtoTextBox.Focus();
                return;
            }
            if (Produto.tipo_produto == "S")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o item informado  É SERVIÇO.", CorFundo.Vermelha);
                produtoTextBox.Focus();
                return;
            }
            // The NCM is required unless the static invoice type is "T". It counts as missing only
            // when the product has no NCM and the item's own nume_ncm is also empty.
            if (ListaNotasFiscais.TipoNotaFiscal != "T" && (GerenciadorObjetos.EstaNuloOuZero(Produto.codi_ncm) || Produto.fiscal_ncm == null) && string.IsNullOrEmpty(ItemAtual.nume_ncm))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ",  Falta informar o NCM do Produto.", CorFundo.Vermelha);
                produtoTextBox.Focus();
                return;
            }
            if (cfopComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", CFOP Inválido.", CorFundo.Vermelha);
                cfopComboBox.Focus();
                return;
            }
            // CST and CSOSN are required only for whichever combo is visible.
            if (cstComboBox.SelectedIndex < 0 && cstComboBox.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", C.S.T. Inválida.", CorFundo.Vermelha);
                cstComboBox.Focus();
                return;
            }
            if (csosnComboBox.SelectedIndex < 0 && csosnComboBox.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", C.S.O.S.N. Inválida.", CorFundo.Vermelha);
                csosnComboBox.Focus();
                return;
            }
            if (origemComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Origem Inválida.", CorFundo.Vermelha);
                origemComboBox.Focus();
                return;
            }
            if (stPisComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", situação Tributária do PIS inválida.", CorFundo.Vermelha);
                stPisComboBox.Focus();
                return;
            }
            if (stCofinsComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", situação Tributária do COFINS inválida.", CorFundo.Vermelha);
                stCofinsComboBox.Focus();
                return;
            }
            // Negative rates and reductions are refused. Null values pass, since null < 0 is
            // false.
            if (ItemAtual.perc_aliq_icms < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota do ICMS informada é inválida.", CorFundo.Vermelha);
                percAliqIcmsTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_aliq_icms_st < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota do ICMS ST informada é inválida.", CorFundo.Vermelha);
                percAliqIcmsStTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_reducao_bc_icms < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O percentual de redução da Base de Cálculo do ICMS informada é inválida.", CorFundo.Vermelha);
                redBcIcmsTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_reducao_bc_icms_st < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O percentual de redução da Base de Cálculo do ICMS ST informada é inválida.", CorFundo.Vermelha);
                redBcIcmsStTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_aliq_ipi < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota do IPI informada é inválida.", CorFundo.Vermelha);
                percAliqIpiTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_aliq_pis < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota do PIS informada é inválida.", CorFundo.Vermelha);
                percAliqPisTextBox.Focus();
                return;
            }
            if (ItemAtual.perc_aliq_cofins < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a alíquota do COFINS informada é inválida.", CorFundo.Vermelha);
                percAliqCofinsTextBox.Focus();
                return;
            }
            // Unless the invoice's situation is "IMPORTADA", the name (cut to 75 characters),
            // barcode and unit symbol are copied from the product. First throws
            // InvalidOperationException when the unit code has no row.
            if (this.NotaFiscal.situ_nfe != "IMPORTADA")
            {
                ItemAtual.nome_produto = TrataString.Trunca(Produto.nome_produto, 75);
                ItemAtual.nume_codigo_barras_produto = Produto.codi_barras.ToString();
                ItemAtual.unid_medida = Contexto.geral_unidade_medida.First(p => p.codi_unidade_medida == ItemAtual.codi_unidade_medida).unid_medida;
            }
            ItemAtual.nume_codigo_anp = Produto.nume_produto_anp;
            ItemAtual.desc_produto_anp = Produto.desc_produto_anp;
            ItemAtual.perc_mistura_biodiesel = Produto.perc_mistura_biodiesel;
            ItemAtual.indi_importacao_combustivel = Produto.indi_importacao_combustivel;
            ItemAtual.abre_uf_produtor_importador = Produto.abre_uf_produtor_importador;
            // The consumption state is taken from the company's municipality only for items with
            // an ANP code. The null-conditional leaves null when the company has no municipality.
            if (!string.IsNullOrEmpty(ItemAtual.nume_codigo_anp)) ItemAtual.abre_uf_consumo = Login.EmpresaRegistrada.sistema_municipio?.esta_municipio;
            // The estimated tax percentages shown are written onto the shared NCM entity in the
            // context, not onto the item, so they affect every item that uses the same NCM.
            var ncmObjeto = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == ItemAtual.nume_ncm);
            if (ncmObjeto != null)
            {
                ncmObjeto.perc_imposto_estadual = percImpEstTextBox.Text;
                ncmObjeto.perc_imposto_nacional = percImpNacTextBox.Text;
                ncmObjeto.perc_imposto_importacao = percImpImpTextBox.Text;
            }
            // The import declaration is saved only when its panel is visible and a document number
            // was typed. Both dates must parse, and both transport combos must have a value.
            if (declaracaoDeImportacaoStackPanel.Visibility == Visibility.Visible && !string.IsNullOrEmpty(numeroDocumentoImportacaoTextBox.Text))
            {
                DateTime dataDesembaraco, dataRegistroDI;
                if (!DateTime.TryParse(dataDesembaracoTextBox.Text, out dataDesembaraco) || !DateTime.TryParse(dataRegistroDITextBox.Text, out dataRegistroDI)
                    || tipoIntermedioComboBox.SelectedValue == null || tipoViaTransporteComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", os dados da Declaração de Importação NÃO foram informados corretamente.", CorFundo.Vermelha);
                    numeroDocumentoImportacaoTextBox.Focus();
                    return;
                }
                // The first existing declaration is updated in place. A new one is added only when
                // the collection is empty, so an item never gains a second declaration here.
                var declaracaoDeImportacao = ItemAtual.fiscal_nfe_item_d_i.FirstOrDefault();
                if (declaracaoDeImportacao == null) declaracaoDeImportacao = new fiscal_nfe_item_d_i();
                declaracaoDeImportacao.codi_exportador = codigoExportadorTextBox.Text;
                declaracaoDeImportacao.cida_desembaraco = cidadeDesembaracoTextBox.Text;
                declaracaoDeImportacao.data_desembaraco = dataDesembaraco;
                declaracaoDeImportacao.data_registro_d_i = dataRegistroDI;
                declaracaoDeImportacao.esta_uf_desembaraco = ufDesembaracoTextBox.Text;
                declaracaoDeImportacao.nume_d_i = numeroDocumentoImportacaoTextBox.Text;
                declaracaoDeImportacao.tipo_intermedio_importacao = tipoIntermedioComboBox.SelectedValue.ToString();
                declaracaoDeImportacao.tipo_via_transporte = tipoViaTransporteComboBox.SelectedValue.ToString();
                declaracaoDeImportacao.codi_fabricante = codigoFabricanteTextBox.Text;
                decimal valorAfrmm = 0;
                // Dots are removed before parsing, so with a comma decimal separator "1.234,56"
                // becomes 1234.56. Text that fails to parse stores 0.
                decimal.TryParse(valorAfrmmTextBox.Text.Replace(".", ""), out valorAfrmm);
                declaracaoDeImportacao.valo_afrmm = valorAfrmm;
                if (!ItemAtual.fiscal_nfe_item_d_i.Any()) ItemAtual.fiscal_nfe_item_d_i.Add(declaracaoDeImportacao);
            }
            // Traceability data is saved when its panel is visible and a lot number was typed,
            // reusing the first record the same way as the declaration. DateTime.Parse throws
            // FormatException on text that is not a date.
            if (rastreabilidadeStackPanel.Visibility == Visibility.Visible && !string.IsNullOrEmpty(numeroLoteProdutoTextBox.Text))
            {
                var rastreamentoMedicamento = ItemAtual.fiscal_nfe_item_rastro_medicamento.FirstOrDefault();
                if (rastreamentoMedicamento == null) rastreamentoMedicamento = new fiscal_nfe_item_rastro_medicamento();
                var qtdeProdutoNoLote = 0.0M;
                var precoMaximoConsumidor = 0.0M;
                decimal.TryParse(qtdeProdutoNoLoteTextBox.Text, out qtdeProdutoNoLote);
                decimal.TryParse(precoMaximoConsumidorTextBox.Text, out precoMaximoConsumidor);
                rastreamentoMedicamento.nume_lote_produto = numeroLoteProdutoTextBox.Text;
                rastreamentoMedicamento.qtde_produto_lote = qtdeProdutoNoLote;
                rastreamentoMedicamento.data_fabricacao = DateTime.Parse(dataFabricacaoLoteTextBox.Text);
                rastreamentoMedicamento.data_vencimento = DateTime.Parse(dataVencimentoLoteTextBox.Text);
                rastreamentoMedicamento.nume_codigo_produto_anvisa = codigoProdutoAnvisaTextBox.Text;
                rastreamentoMedicamento.prec_maximo_consumidor = precoMaximoConsumidor;
                if (!ItemAtual.fiscal_nfe_item_rastro_medicamento.Any()) ItemAtual.fiscal_nfe_item_rastro_medicamento.Add(rastreamentoMedicamento);
            }
            SelecaoSucesso(null, null);
        }
        /// <summary>
        /// Enter in the product box: an empty box moves focus to the product combo, and a failed
        /// lookup shows an alert and clears the text. On success, focus goes to the quantity.
        /// </summary>
        private void produtoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.Focus();
                return;
            }
            if (!ValidarProduto())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Produto não foi localizado.", CorFundo.Vermelha);
                produtoTextBox.Text = "";
                return;
            }
            // On the first successful lookup the product list is loaded, and the product code is
            // written again after ItemsSource is assigned.
            if (produtoComboBox.Items.Count == 0)
            {
                MensagemStatus.ExibeStatus("Carregando a Lista de Produtos...", CorFundo.Verde);
                produtoComboBox.ItemsSource = new ProdutoNfeItem().ListaItens;
                ItemAtual.codi_produto = Produto.codi_produto;
            }
            quantidadeTextBox.Focus();
        }
        private bool ValidarProduto()
        {
            // The product found before this lookup is kept, so AtualizarDadosProduto is true
            // only when a different product is chosen.
            var produtoAnterior = Produto;
            Produto = null;
            if (string.IsNullOrEmpty(produtoTextBox.Text)) return false;
            long codigoBarrasBusca;
            Int64.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
            string referenciaBuscar = "";
            // The lookup is by manufacturer reference when the text starts with "R", when
            // reference search is turned on, or when the text is not a nonzero number. Example:
            // "R123" searches reference "123". "ABC" parses to 0 and searches reference "ABC".
            if (produtoTextBox.Text.StartsWith("R") || GridDetalheNotaFiscal.UtilizaBuscaPorReferencia || codigoBarrasBusca == 0)
            {
                referenciaBuscar = produtoTextBox.Text.StartsWith("R") ? produtoTextBox.Text.Substring(1).Trim() : produtoTextBox.Text.Trim();
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar);
                if (Produto != null)
                {
                    produtoTextBox.Text = Produto.codi_barras.ToString();
                    // When several products share the reference, the first one found is used and a
                    // warning gives the count.
                    int totalProdutoAmarrados = Contexto.ralritor_produto.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (totalProdutoAmarrados > 1)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + totalProdutoAmarrados + " produtos com a Referência " + referenciaBuscar + ".\nVou selecionar o 1º que encontrei. Se preferir, escolha outro pela lista de Produtos(F10).", CorFundo.Amarela);
                    }
                }
                else if (produtoTextBox.Text.StartsWith("R")) return false;
            }
            if (Produto == null)
            {
                // Barcode search keeps at most the first 13 digits. Example: "78912345678901"
                // becomes 7891234567890. Services are never matched.
                produtoTextBox.Text = codigoBarrasBusca == 0 ? "" : codigoBarrasBusca.ToString();
                if (produtoTextBox.Text.Length > 13) produtoTextBox.Text = codigoBarrasBusca.ToString().Substring(0, 13);
                Int64.TryParse(produtoTextBox.Text, out codigoBarrasBusca);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => (p.codi_barras == codigoBarrasBusca && p.tipo_produto != "S"));
            }
            if (Produto == null)
            {
                // Inactive products are searched by reference when one was tried, and by barcode
                // otherwise. Several inactive products with one reference fail with a warning. A
                // single match is reactivated and the combo list rebuilt so it includes that
                // product.
                ralritor_produto_inativo produtoInativoExistente = null;
                if (!string.IsNullOrEmpty(referenciaBuscar))
                {
                    produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.nume_referencia_fabricante == referenciaBuscar);
                    if (produtoInativoExistente != null)
                    {
                        int qtdeProdutoInativoAmarrados = Contexto.ralritor_produto_inativo.Count(p => p.nume_referencia_fabricante == referenciaBuscar);
                        if (qtdeProdutoInativoAmarrados > 1)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem " + qtdeProdutoInativoAmarrados + " produtos INATIVOS com a Referência " + referenciaBuscar
                                             + "\nReative o poduto correto no Cadastro de Produtos Inativos.", CorFundo.Amarela);
                            return false;
                        }
                    }
                }
                else produtoInativoExistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca);
                if (produtoInativoExistente == null) return false;
                Ralritor.Cadastro.Produto.GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoInativoExistente);
                Produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == produtoInativoExistente.codi_produto);
                produtoComboBox.ItemsSource = new ProdutoNfeItem().ListaItens;
            }
            AtualizarDadosProduto = produtoAnterior == null || produtoAnterior.codi_produto != Produto.codi_produto;
            ItemAtual.codi_produto = Produto.codi_produto;
            // Products whose stock control is "E" are refused. LimparTela resets the whole item,
            // including Produto.
            if (Produto.tipo_controle_estoque == "E")
            {
                MensagemAlerta.Exibe("Opa ! O Código " + Produto.codi_barras + "-" + Produto.nome_produto + " está em EXPOSIÇÃO.\nNão pode ser incluído em Nota Fiscal .", CorFundo.Laranja);
                ItemAtual.codi_produto = 0;
                LimparTela();
                return false;
            }
            // Unit of measure and NCM come from the product. The NCM uses the product's navigation
            // when loaded, otherwise a lookup by codi_ncm, and an empty string when neither
            // exists.
            unidadeMedidaLabel.Content = Produto.geral_unidade_medida_unitaria.desc_unidade_medida;
            ItemAtual.codi_unidade_medida = Produto.codi_unidade_medida_unitaria;
            ItemAtual.codi_ncm = Produto.codi_ncm;
            if (Produto.fiscal_ncm == null)
            {
                var ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.codi_ncm == ItemAtual.codi_ncm);
                if (ncm != null)
                {
                    ItemAtual.nume_ncm = ncm.nume_codigo_ncm;
                }
                else ItemAtual.nume_ncm = "";
            }
            else ItemAtual.nume_ncm = Produto.fiscal_ncm.nume_codigo_ncm;
            // Prices load only for a different product. Exits use price 1 when NumeroPrecoBase is
            // 1, otherwise price 2 (falling back to price 1 when price 2 is 0). Other operations
            // use the purchase price. A zero price also zeroes discount and total.
            if (AtualizarDadosProduto)
            {
                if (NotaFiscal.tipo_nfe_entrada_saida == "S") ItemAtual.valo_unitario
                    = GridDetalheNotaFiscal.NumeroPrecoBase == 1 ? Produto.prec_unitario1 : (Produto.prec_unitario2 == 0 ? Produto.prec_unitario1 : Produto.prec_unitario2);
                else ItemAtual.valo_unitario = Produto.prec_compra;
                if (ItemAtual.valo_unitario == 0) { ItemAtual.valo_desconto = 0; ItemAtual.valo_total = 0; }
            }
            // Quantity defaults to 1 when null or negative. A quantity of 0 is kept.
            if (ItemAtual.qtde_item == null || ItemAtual.qtde_item < 0) ItemAtual.qtde_item = 1;
            // Runs when the item has no product yet or the box now holds another product's
            // barcode. The quantity handler recalculates first, then the total is set to unit ×
            // quantity without rounding. The combination is copied and applied only when editing
            // is allowed and the product changed.
            if (ItemAtual.ralritor_produto == null || produtoTextBox.Text != ItemAtual.ralritor_produto.codi_barras.ToString())
            {
                QuantidadeTextBox_OnSourceUpdated(null, null);
                ItemAtual.valo_total = ItemAtual.valo_unitario * ItemAtual.qtde_item;
                if (PermiteEditar)
                {
                    if (AtualizarDadosProduto)
                    {
                        ItemAtual.codi_combinacao_tributaria = Produto.codi_combinacao_tributaria;
                        combinacaoTributariaComboBox_OnSourceUpdated(null, null);
                    }
                    AtualizarDadosProduto = true;
                }
            }
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", ItemAtual.valo_total - ItemAtual.valo_desconto);
            // The quantity binding is rebuilt for each product. Non-fractional products show whole
            // units, others four decimals, and QuantidadeTextBox_OnSourceUpdated rounds to match
            // this format.
            var bindQtdeItem = new Binding("qtde_item") { NotifyOnSourceUpdated = true };
            if (!TrataBooleano.EhVerdadeiro(Produto.stat_unidade_fracionavel))
                bindQtdeItem.StringFormat = "{0:###,###,##0}";
            else
                bindQtdeItem.StringFormat = "{0:###,###,##0.0000}";
            quantidadeTextBox.SetBinding(TextBox.TextProperty, bindQtdeItem);
            return true;
        }
        /// <summary>
        /// A base typed below the net, while no reduction is set, is turned into a reduction
        /// percentage and reported. Example: net 200 and base 150 give a 25.00% reduction. ICMS is
        /// then base × rate, so an 18% rate gives 27.00.
        /// </summary>
        private void BcIcmsNormal_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if ((ItemAtual.valo_bc_icms < (ItemAtual.valo_total - ItemAtual.valo_desconto)) && ItemAtual.perc_reducao_bc_icms == 0 && ItemAtual.valo_bc_icms > 0)
            {
                var razao = (ItemAtual.valo_total - ItemAtual.valo_desconto) - ItemAtual.valo_bc_icms;
                var percentualReducao = Math.Round((razao / (ItemAtual.valo_total - ItemAtual.valo_desconto) * 100).Value, 2);
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Base Cálculo do ICMS está menor que o Valor Líquido do Produto. Nesse caso a Redução da Base de Cálculo do ICMS é de " + percentualReducao.ToString() + "%", CorFundo.Amarela);
                ItemAtual.perc_reducao_bc_icms = percentualReducao;
            }
            ItemAtual.valo_icms = Math.Round((ItemAtual.valo_bc_icms * ((ItemAtual.perc_aliq_icms ?? 0) / 100)).Value, 2);
        }
        /// <summary>
        /// Focusing the PIS base while the PIS situation text starts with "70" zeroes the PIS
        /// value, rate and base.
        /// </summary>
        private void bcPisTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (stPisComboBox.Text.StartsWith("70")) ItemAtual.valo_pis = ItemAtual.perc_aliq_pis = ItemAtual.valo_bc_pis = 0;
        }
        /// <summary>
        /// Same rule as the PIS base, for COFINS.
        /// </summary>
        private void bcCofinsTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (stCofinsComboBox.Text.StartsWith("70")) ItemAtual.valo_cofins = ItemAtual.perc_aliq_cofins = ItemAtual.valo_bc_cofins = 0;
        }
        private void valorIcmsNormal_GotFocus(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Figures the destination-state ICMS and FCP from the text boxes. Text that fails to parse
        /// counts as 0. ICMS = base × (destination rate − interstate rate) / 100, with a negative
        /// result shown as 0. Example: base 1000, 18% and 12% give 60.00, and a 2% FCP gives 20.00.
        /// The results go only to text boxes, not to the item.
        /// </summary>
        private void CalculaIcmsFcpUfDestino(object sender, TextChangedEventArgs e)
        {
            decimal baseCalculoUfDestino = 0;
            decimal percIcmsInterEst = 0;
            decimal percIcmsUfDestino = 0;
            decimal percFcpUfDestino = 0;
            decimal.TryParse(baseCalcIcmsUfDestinoTextBox.Text.Replace(".", ""), out baseCalculoUfDestino);
            decimal.TryParse(percIcmsUfDestinoTextBox.Text, out percIcmsUfDestino);
            decimal.TryParse(percIcmsInterestadualTextBox.Text, out percIcmsInterEst);
            decimal.TryParse(percFcpUfDestinoTextBox.Text, out percFcpUfDestino);
            decimal icmsUfDestino = Math.Round(baseCalculoUfDestino * ((percIcmsUfDestino - percIcmsInterEst) / 100), 2);
            if (icmsUfDestino < 0) icmsUfDestino = 0;
            decimal fcpUfDestino = Math.Round(baseCalculoUfDestino * (percFcpUfDestino / 100), 2);
            valorIcmsUfDestinoTextBox.Text = string.Format("{0:n2}", icmsUfDestino);
            valorFcpUfDestinoTextBox.Text = string.Format("{0:n2}", fcpUfDestino);
        }
        /// <summary>
        /// The import declaration panel is shown while the CFOP text contains "3551" and hidden
        /// otherwise. An empty text leaves it as it was.
        /// </summary>
        private void cfopTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(cfopTextBox.Text)) return;
            declaracaoDeImportacaoStackPanel.Visibility = cfopTextBox.Text.Contains("3551") ? Visibility.Visible : Visibility.Collapsed;
        }
        private void numeroNcmTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // Fewer than four characters return early, so the traceability panel keeps its
            // previous state until a full prefix is typed.
            if (string.IsNullOrEmpty(numeroNcmTextBox.Text) || numeroNcmTextBox.Text.Length < 4) return;
            // The NCM is padded to 8 digits, and its first four digits pick out the traceability
            // panel, which is shown for 3001 to 3006. Text that is not numeric counts as 0 and
            // hides the panel.
            int numeroNcm;
            int.TryParse(numeroNcmTextBox.Text.PadLeft(8, '0').Substring(0, 4), out numeroNcm);
            rastreabilidadeStackPanel.Visibility = numeroNcm > 3000 && numeroNcm < 3007 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Loads the product list on first focus, but only while no code has been typed.
        /// </summary>
        private void ProdutoComboBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (produtoComboBox.Items.Count == 0 && string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.ItemsSource = new ProdutoNfeItem().ListaItens;
            }
        }

        /// <summary>
        /// Leaving the product combo for the product text box, the combo's own editable text part
        /// or a search button skips validation. Otherwise any typed code is validated, and a
        /// failure sends focus back to the product box.
        /// </summary>
        private void ProdutoComboBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var textBoxAtivo = e.NewFocus as System.Windows.Controls.TextBox;
            if (textBoxAtivo != null && (textBoxAtivo.Name == "produtoTextBox" || textBoxAtivo.Name == "PART_EditableTextBox")) return;
            var buttonAtivo = e.NewFocus as PesquisaButton;
            if (buttonAtivo != null) return;
            if (!string.IsNullOrEmpty(produtoTextBox.Text) && !ValidarProduto()) produtoTextBox.Focus();
        }

    }
}
