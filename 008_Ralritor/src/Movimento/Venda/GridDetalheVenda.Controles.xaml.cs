/*
 * Builds the sale detail screen entirely in code. Every control is a field created up front.
 * InitializeComponent nests them into horizontal rows with Preencher and stacks those rows
 * vertically into camposGrid and a main panel, which becomes Content. It then sets the combo
 * paths, binds fields and grid columns to properties of the data context, and attaches the class's
 * event handlers, all once, from the constructor.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using StackPanel = System.Windows.Controls.StackPanel;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Threading;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using TextBox = System.Windows.Controls.TextBox;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Vertical column of header rows: import buttons, source documents, payment, client,
        /// seller and sale identity. It is the first child of the main panel, above the item grids.
        /// </summary>
        internal StackPanel camposGrid = new StackPanel();
        /// <summary>
        /// Row of the three buttons that choose where a sale is imported from: workshop order,
        /// pre-sale or quote.
        /// </summary>
        internal StackPanel selecaoImportacaoStackPanel = new StackPanel();
        internal TitaniumButton selecionarOrdemServicoOficinaButton = new TitaniumButton();
        internal TitaniumButton selecionarPreVendaButton = new TitaniumButton();
        internal TitaniumButton selecionarOrcamentoButton = new TitaniumButton();
        internal StackPanel ordemServicoStackPanel = new StackPanel();
        /// <summary>
        /// Selected value is the item's chaveInteira, as for the pre-sale and quote combos. The
        /// other combos with a value path use chaveNumerica instead.
        /// </summary>
        internal Titanium.Controles.ComboBox ordemServicoOficinaComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton ordemServicoOficinaPesquisaButton = new PesquisaButton();
        internal TitaniumButton confirmarOrdemServicoOficinaButton = new TitaniumButton();
        internal StackPanel preVendaStackPanel = new StackPanel();
        internal Label preVendaLabel = new Label();
        internal Titanium.Controles.ComboBox preVendaComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton preVendaPesquisaButton = new PesquisaButton();
        internal TitaniumButton confirmarPreVendaButton = new TitaniumButton();
        internal StackPanel orcamentoStackPanel = new StackPanel();
        internal Titanium.Controles.ComboBox orcamentoComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton orcamentoPesquisaButton = new PesquisaButton();
        internal TitaniumButton confirmarOrcamentoButton = new TitaniumButton();
        internal StackPanel aeronaStackPanel = new StackPanel();
        internal TitaniumButton aeronaveButton = new TitaniumButton();
        internal Titanium.Controles.ComboBox aeronaveComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton aeronavePesquisaButton = new PesquisaButton();
        internal StackPanel animalPetVetStackPanel = new StackPanel();
        internal TitaniumButton animalPetVetButton = new TitaniumButton();
        internal Titanium.Controles.ComboBox animalPetVetComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton animalPetVetPesquisaButton = new PesquisaButton();
        internal StackPanel ticketFrentistaStackPanel = new StackPanel();
        internal TitaniumButton leituraAbastecimentosButton = new TitaniumButton();
        internal Titanium.Controles.TextBox ticketFrentistaTextBox = new Titanium.Controles.TextBox();
        internal TitaniumButton focarFormaPagamentoButton = new TitaniumButton();
        internal Titanium.Controles.ComboBox formaPagamentoComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton formaPagamentoPesquisaButton = new PesquisaButton();
        internal TitaniumButton clienteButton = new TitaniumButton();
        /// <summary>
        /// Bound to the same sale property as clienteComboBox, so a code typed here and the combo's
        /// selection follow each other through the source. The vendedor and frentista text boxes
        /// pair with their combos the same way.
        /// </summary>
        internal Titanium.Controles.TextBox clienteTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.ComboBox clienteComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton clientePesquisaButton = new PesquisaButton();
        internal Titanium.Controles.TextBox nomeConsumidorTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.TextBox cpfCnpjConsumidorTextBox = new Titanium.Controles.TextBox();
        internal StackPanel vendedorStackPanel = new StackPanel();
        internal TitaniumButton vendedorButton = new TitaniumButton();
        internal Titanium.Controles.TextBox vendedorTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.ComboBox vendedorComboBox = new Titanium.Controles.ComboBox();
        internal PesquisaButton vendedorPesquisaButton = new PesquisaButton();
        internal Label pontoDeAcessoLabel = new Label();
        internal Label usuarioLabel = new Label();
        internal Label caixaDiarioLabel = new Label();
        /// <summary>
        /// Shows data_venda with the short date format "d". horaVendaLabel binds the same property,
        /// so both reflect one DateTime.
        /// </summary>
        internal TextBoxMascarada dataVendaTextBox = new TextBoxMascarada();
        internal Label horaVendaLabel = new Label();
        internal Label numeroVendaLabel = new Label();
        internal Label statusVenda = new Label();
        /// <summary>
        /// Holds the registered-product items. The column order set in InitializeComponent is
        /// relied on by index, so inserting or moving a column shifts every index the handlers use.
        /// </summary>
        internal DataGridEditavel itensVendaDataGrid = new DataGridEditavel();
        internal DataGridEditavel itensNaoCadVendaDataGrid = new DataGridEditavel();
        internal TitaniumButton zerarDescontosButton = new TitaniumButton();
        internal Label totalItensLabel = new Label();
        internal Label valorBrutoLabel = new Label();
        internal Titanium.Controles.TextBox percDescontoVendaTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.TextBox valorDescontoVendaTextBox = new Titanium.Controles.TextBox();
        internal StackPanel couvertTaxaServicoStackPanel = new StackPanel();
        internal StackPanel CouvertArtisticoStackPanel = new StackPanel();
        internal Titanium.Controles.TextBox qtdePessoasMesaTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.TextBox qtdePessoasCouverTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.TextBox valorUnitarioCouvertTextBox = new Titanium.Controles.TextBox();
        internal Label valorTotalCouvertLabel = new Label();
        internal StackPanel TaxaServicoStackPanel = new StackPanel();
        internal Titanium.Controles.TextBox percTaxaServicoTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.TextBox valorTotalTaxaTextBox = new Titanium.Controles.TextBox();
        internal Label valorLiquidoLabel = new Label();
        internal StackPanel postoCombustivelStackPanel = new StackPanel();
        internal StackPanel frentistaStackPanel = new StackPanel();
        internal TitaniumButton frentistaButton = new TitaniumButton();
        internal Titanium.Controles.TextBox frentistaTextBox = new Titanium.Controles.TextBox();
        internal Titanium.Controles.ComboBox frentistaComboBox = new Titanium.Controles.ComboBox();
        /// <summary>
        /// Bound through Text to nome_autorizado rather than through SelectedValue, so the sale
        /// keeps the displayed name rather than a key.
        /// </summary>
        internal Titanium.Controles.ComboBox autorizadoComboBox = new Titanium.Controles.ComboBox();
        internal TitaniumButton observacoesButton = new TitaniumButton();
        internal Titanium.Controles.TextBox observacaoVendaTextBox = new Titanium.Controles.TextBox();
        internal StackPanel numeroContratoStackPanel = new StackPanel();
        internal Titanium.Controles.TextBox numeroContratoTextBox = new Titanium.Controles.TextBox();
        internal StackPanel numeroNFeStackPanel = new StackPanel();
        internal Titanium.Controles.TextBox numeroNFeTextBox = new Titanium.Controles.TextBox();
        internal TitaniumButton detalharParcelasButton = new TitaniumButton();
        internal TitaniumButton rastrearFinanceiroButton = new TitaniumButton();
        /// <summary>
        /// A plain read-only DataGrid rather than DataGridEditavel, so unlike the item grids it
        /// raises no FinalizandoEdicao; its events are double-click, key preview and SourceUpdated.
        /// </summary>
        internal DataGrid itensParcelasDataGrid = new DataGrid();
        internal TitaniumButton ticketButton = new TitaniumButton();
        internal TitaniumButton espelhoButton = new TitaniumButton();
        internal TitaniumButton carneButton = new TitaniumButton();
        internal TitaniumButton nfceButton = new TitaniumButton();
        internal TitaniumButton nfeButton = new TitaniumButton();
        internal TitaniumButton ordemEmbarqueButton = new TitaniumButton();
        internal TitaniumButton contratoDeVendaButton = new TitaniumButton();
        internal TitaniumButton ordemProducaoButton = new TitaniumButton();
        internal TitaniumButton notaPromissoriaButton = new TitaniumButton();
        internal Image carregandoOperacaoParalelaImage = new Image();
        internal TitaniumButton fichaButton = new TitaniumButton();
        internal NavegacaoButton gravaOrcamentoButton = new NavegacaoButton();
        internal Label valorRecebidoLabel = new Label();
        internal Label tipoPagarTrocoLabel = new Label();
        internal Label valorPagarTrocoLabel = new Label();


        public GridDetalheVenda()
        {
            // All bindings are relative to DataContext, so the controls show sale values only once
            // a sale is set as the data context.
            this.InitializeComponent();
        }

        /// <summary>
        /// Panels may be filled before or after being added to a parent, since children are added
        /// by reference. What must hold is that each element gets exactly one parent, because WPF
        /// throws when an element that already belongs to a panel is added to another.
        /// </summary>
        private void InitializeComponent()
        {
            Preencher(selecaoImportacaoStackPanel, selecionarOrdemServicoOficinaButton, selecionarPreVendaButton, selecionarOrcamentoButton);
            Preencher(ordemServicoStackPanel, ordemServicoOficinaComboBox, ordemServicoOficinaPesquisaButton, confirmarOrdemServicoOficinaButton);
            Preencher(preVendaStackPanel, preVendaLabel, preVendaComboBox, preVendaPesquisaButton, confirmarPreVendaButton);
            Preencher(orcamentoStackPanel, orcamentoComboBox, orcamentoPesquisaButton, confirmarOrcamentoButton);
            Preencher(aeronaStackPanel, aeronaveButton, aeronaveComboBox, aeronavePesquisaButton);
            Preencher(animalPetVetStackPanel, animalPetVetButton, animalPetVetComboBox, animalPetVetPesquisaButton);
            Preencher(ticketFrentistaStackPanel, leituraAbastecimentosButton, ticketFrentistaTextBox);
            Preencher(vendedorStackPanel, vendedorButton, vendedorTextBox, vendedorComboBox, vendedorPesquisaButton);

            camposGrid.Orientation = Orientation.Vertical;
            camposGrid.Children.Add(selecaoImportacaoStackPanel);
            camposGrid.Children.Add(ordemServicoStackPanel);
            camposGrid.Children.Add(preVendaStackPanel);
            camposGrid.Children.Add(orcamentoStackPanel);
            camposGrid.Children.Add(aeronaStackPanel);
            camposGrid.Children.Add(animalPetVetStackPanel);
            camposGrid.Children.Add(ticketFrentistaStackPanel);
            camposGrid.Children.Add(Preencher(new StackPanel(), focarFormaPagamentoButton, formaPagamentoComboBox, formaPagamentoPesquisaButton));
            camposGrid.Children.Add(Preencher(new StackPanel(), clienteButton, clienteTextBox, clienteComboBox, clientePesquisaButton, nomeConsumidorTextBox, cpfCnpjConsumidorTextBox));
            camposGrid.Children.Add(vendedorStackPanel);
            camposGrid.Children.Add(Preencher(new StackPanel(), pontoDeAcessoLabel, usuarioLabel, caixaDiarioLabel, dataVendaTextBox, horaVendaLabel, numeroVendaLabel, statusVenda));

            Preencher(CouvertArtisticoStackPanel, qtdePessoasMesaTextBox, qtdePessoasCouverTextBox, valorUnitarioCouvertTextBox, valorTotalCouvertLabel);
            Preencher(TaxaServicoStackPanel, percTaxaServicoTextBox, valorTotalTaxaTextBox);
            Preencher(couvertTaxaServicoStackPanel, CouvertArtisticoStackPanel, TaxaServicoStackPanel);

            Preencher(frentistaStackPanel, frentistaButton, frentistaTextBox, frentistaComboBox);
            Preencher(postoCombustivelStackPanel, frentistaStackPanel, autorizadoComboBox);

            Preencher(numeroContratoStackPanel, numeroContratoTextBox);
            Preencher(numeroNFeStackPanel, numeroNFeTextBox);

            var layoutPrincipal = new StackPanel { Orientation = Orientation.Vertical };
            layoutPrincipal.Children.Add(camposGrid);
            layoutPrincipal.Children.Add(itensVendaDataGrid);
            layoutPrincipal.Children.Add(itensNaoCadVendaDataGrid);
            layoutPrincipal.Children.Add(Preencher(new StackPanel(), zerarDescontosButton, totalItensLabel, valorBrutoLabel, percDescontoVendaTextBox, valorDescontoVendaTextBox));
            layoutPrincipal.Children.Add(couvertTaxaServicoStackPanel);
            layoutPrincipal.Children.Add(valorLiquidoLabel);
            layoutPrincipal.Children.Add(postoCombustivelStackPanel);
            layoutPrincipal.Children.Add(Preencher(new StackPanel(), observacoesButton, observacaoVendaTextBox));
            layoutPrincipal.Children.Add(numeroContratoStackPanel);
            layoutPrincipal.Children.Add(numeroNFeStackPanel);
            layoutPrincipal.Children.Add(Preencher(new StackPanel(), detalharParcelasButton, rastrearFinanceiroButton));
            layoutPrincipal.Children.Add(itensParcelasDataGrid);
            layoutPrincipal.Children.Add(Preencher(new StackPanel(), ticketButton, espelhoButton, carneButton, nfceButton, nfeButton, ordemEmbarqueButton, contratoDeVendaButton, ordemProducaoButton, notaPromissoriaButton, carregandoOperacaoParalelaImage, fichaButton, gravaOrcamentoButton));
            layoutPrincipal.Children.Add(Preencher(new StackPanel(), valorRecebidoLabel, tipoPagarTrocoLabel, valorPagarTrocoLabel));
            this.Content = layoutPrincipal;

            // The fields bind the sale (ralritor_venda) that the constructor sets as DataContext. The
            // pre-sale and workshop-order combos only list: their SelectionChanged handlers store the
            // code on the sale. The totals labels and the user and cash labels are filled by code.
            ordemServicoOficinaComboBox.DisplayMemberPath = preVendaComboBox.DisplayMemberPath = orcamentoComboBox.DisplayMemberPath = aeronaveComboBox.DisplayMemberPath = animalPetVetComboBox.DisplayMemberPath =
                formaPagamentoComboBox.DisplayMemberPath = clienteComboBox.DisplayMemberPath = vendedorComboBox.DisplayMemberPath = frentistaComboBox.DisplayMemberPath = autorizadoComboBox.DisplayMemberPath = "texto";
            ordemServicoOficinaComboBox.SelectedValuePath = preVendaComboBox.SelectedValuePath = orcamentoComboBox.SelectedValuePath = "chaveInteira";
            aeronaveComboBox.SelectedValuePath = animalPetVetComboBox.SelectedValuePath = formaPagamentoComboBox.SelectedValuePath =
                clienteComboBox.SelectedValuePath = vendedorComboBox.SelectedValuePath = frentistaComboBox.SelectedValuePath = "chaveNumerica";
            formaPagamentoComboBox.ItemsSource = new Cash.Utilitarios.FormasPagamentoItem().ListaItens;
            orcamentoComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_orcamento"));
            aeronaveComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_aeronave") { NotifyOnSourceUpdated = true });
            animalPetVetComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_animal") { NotifyOnSourceUpdated = true });
            ticketFrentistaTextBox.SetBinding(TextBox.TextProperty, new Binding("nume_ticket_frentista"));
            formaPagamentoComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_forma_pagamento") { NotifyOnSourceUpdated = true });
            clienteTextBox.SetBinding(TextBox.TextProperty, new Binding("codi_relacionamento_cliente"));
            clienteComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_relacionamento_cliente"));
            nomeConsumidorTextBox.SetBinding(TextBox.TextProperty, new Binding("nome_consumidor"));
            cpfCnpjConsumidorTextBox.SetBinding(TextBox.TextProperty, new Binding("nume_cpf_cnpj"));
            vendedorTextBox.SetBinding(TextBox.TextProperty, new Binding("codi_funcionario_vendedor"));
            vendedorComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_funcionario_vendedor"));
            pontoDeAcessoLabel.SetBinding(ContentProperty, new Binding("sistema_ponto_de_acesso.nome_ponto_de_acesso"));
            dataVendaTextBox.SetBinding(TextBox.TextProperty, new Binding("data_venda") { StringFormat = "d" });
            // The content stays the DateTime, whose text dataVendaTextBox_LostKeyboardFocus reads for "00:00:00".
            horaVendaLabel.SetBinding(ContentProperty, new Binding("data_venda"));
            horaVendaLabel.ContentStringFormat = "HH:mm:ss";
            numeroVendaLabel.SetBinding(ContentProperty, new Binding("nume_venda_empresa"));
            statusVenda.SetBinding(ContentProperty, new Binding("situ_venda"));
            percDescontoVendaTextBox.SetBinding(TextBox.TextProperty, new Binding("perc_desconto") { StringFormat = "n2" });
            valorDescontoVendaTextBox.SetBinding(TextBox.TextProperty, new Binding("valo_desconto") { StringFormat = "n2" });
            qtdePessoasMesaTextBox.SetBinding(TextBox.TextProperty, new Binding("qtde_pessoas"));
            qtdePessoasCouverTextBox.SetBinding(TextBox.TextProperty, new Binding("qtde_pessoas_couvert"));
            valorUnitarioCouvertTextBox.SetBinding(TextBox.TextProperty, new Binding("valo_unitario_couvert_artistico") { StringFormat = "n2" });
            percTaxaServicoTextBox.SetBinding(TextBox.TextProperty, new Binding("perc_taxa_servico") { StringFormat = "n2" });
            valorTotalTaxaTextBox.SetBinding(TextBox.TextProperty, new Binding("valo_taxa_servico") { StringFormat = "n2" });
            frentistaTextBox.SetBinding(TextBox.TextProperty, new Binding("codi_frentista"));
            frentistaComboBox.SetBinding(Selector.SelectedValueProperty, new Binding("codi_frentista"));
            autorizadoComboBox.SetBinding(System.Windows.Controls.ComboBox.TextProperty, new Binding("nome_autorizado"));
            observacaoVendaTextBox.SetBinding(TextBox.TextProperty, new Binding("obse_venda"));
            numeroContratoTextBox.SetBinding(TextBox.TextProperty, new Binding("nume_contrato"));
            numeroNFeTextBox.SetBinding(TextBox.TextProperty, new Binding("nume_nfe"));

            // Column order is the one the code-behind indexes: 2 grade, 4 piece length, 5 the pump
            // nozzle (fuel stations), 7 to 10 the values a sale discount locks, 11 the Ins button
            // the date field hands focus to, 12 the several-items button (removed with that option).
            var incluirItemButton = new TitaniumButton("Incluir", "Ins", incluirUnicoItemButton_OnClick);
            incluirItemButton.GotFocus += incluirItemButton_GotFocus;
            itensVendaDataGrid.AutoGenerateColumns = itensNaoCadVendaDataGrid.AutoGenerateColumns = itensParcelasDataGrid.AutoGenerateColumns = false;
            itensVendaDataGrid.CanUserAddRows = itensNaoCadVendaDataGrid.CanUserAddRows = false;
            itensVendaDataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ralritor_venda_item"));
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Código", Binding = new Binding("codi_produto"), IsReadOnly = true });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Produto", Binding = new Binding("ralritor_produto.nome_produto"), IsReadOnly = true });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Grade", Binding = new Binding("codi_combinacao_grade"), IsReadOnly = true });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Quantidade", Binding = new Binding("qtde_produto") { StringFormat = "n3" } });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Comprimento", Binding = new Binding("comp_peca_metro") { StringFormat = "n3" } });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Bico", Binding = new Binding("nume_bico_abastecimento") });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Unidade", Binding = new Binding("geral_unidade_medida.unid_medida"), IsReadOnly = true });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Valor Unitário", Binding = new Binding("valo_unitario") { StringFormat = "n2" } });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Desconto (R$)", Binding = new Binding("valo_desconto") { StringFormat = "n2" } });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Desconto (%)", Binding = new Binding("perc_desconto") { StringFormat = "n2" } });
            itensVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Valor Total", Binding = new Binding("valo_total") { StringFormat = "n2" } });
            itensVendaDataGrid.Columns.Add(new DataGridTemplateColumn { Header = incluirItemButton });
            itensVendaDataGrid.Columns.Add(new DataGridTemplateColumn { Header = new TitaniumButton("Vários", "+", incluirGrupoItemButton_OnClick) });
            itensNaoCadVendaDataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ralritor_venda_item_nao_cad"));
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Descrição", Binding = new Binding("desc_produto_servico"), IsReadOnly = true });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Unidade", Binding = new Binding("geral_unidade_medida.unid_medida"), IsReadOnly = true });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Quantidade", Binding = new Binding("qtde_produto") { StringFormat = "n3" } });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Valor Unitário", Binding = new Binding("valo_unitario") { StringFormat = "n2" } });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Desconto (R$)", Binding = new Binding("valo_desconto") { StringFormat = "n2" } });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Desconto (%)", Binding = new Binding("perc_desconto") { StringFormat = "n2" } });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTextColumn { Header = "Valor Total", Binding = new Binding("valo_total") { StringFormat = "n2" } });
            itensNaoCadVendaDataGrid.Columns.Add(new DataGridTemplateColumn { Header = new TitaniumButton("Incluir", "Ctrl Ins", incluirItemNaoCadButton_OnClick) });
            // Column 5 shows the boleto and 6 the card payment's NSU, the two the code hides.
            itensParcelasDataGrid.IsReadOnly = true;
            itensParcelasDataGrid.SetBinding(ItemsControl.ItemsSourceProperty, new Binding("ralritor_venda_parcela"));
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Parcela", Binding = new Binding("nume_parcela") });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Vencimento", Binding = new Binding("data_vencimento") { StringFormat = "d" } });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Modalidade", Binding = new Binding("nume_modalidade") });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Valor", Binding = new Binding("valo_parcela") { StringFormat = "n2" } });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Documento", Binding = new Binding("cash_conta_receber.nume_documento") });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "Boleto", Binding = new Binding("cash_conta_receber.nume_boleto") });
            itensParcelasDataGrid.Columns.Add(new DataGridTextColumn { Header = "NSU", Binding = new Binding("nume_nsu_meio_eletronico") });

            this.Loaded += GridDetalheVenda_OnLoaded;
            this.PreviewKeyDown += GridDetalheVenda_OnPreviewKeyDown;

            selecionarOrdemServicoOficinaButton.Click += selecionarOrdemServicoOficinaButton_OnClick;
            selecionarPreVendaButton.Click += SelecionarPreVendaButton_OnClick;
            selecionarOrcamentoButton.Click += SelecionarOrcamentoButton_OnClick;

            ordemServicoOficinaComboBox.GotFocus += ordemServicoOficinaComboBox_GotFocus;
            ordemServicoOficinaComboBox.SelectionChanged += ordemServicoOficinaComboBox_SelectionChanged;
            ordemServicoOficinaComboBox.LostKeyboardFocus += ordemServicoOficinaComboBox_LostKeyboardFocus;
            ordemServicoOficinaPesquisaButton.Click += ordemServicoOficinaButton_Click;
            confirmarOrdemServicoOficinaButton.GotKeyboardFocus += confirmarOrdemServicoOficinaButton_GotKeyboardFocus;
            confirmarOrdemServicoOficinaButton.Click += confirmarOrdemServicoOficinaButton_Click;

            preVendaComboBox.LostKeyboardFocus += prevendaComboBox_LostKeyboardFocus;
            preVendaComboBox.GotFocus += prevendaComboBox_GotFocus;
            preVendaComboBox.SelectionChanged += prevendaComboBox_SelectionChanged;
            preVendaPesquisaButton.Click += preVendaPesquisaButton_Click;
            confirmarPreVendaButton.Click += confirmarPreVendaButton_Click;
            confirmarPreVendaButton.GotKeyboardFocus += confirmarPreVendaButton_GotKeyboardFocus;

            orcamentoComboBox.GotFocus += orcamentoComboBox_GotFocus;
            orcamentoComboBox.LostKeyboardFocus += orcamentoComboBox_LostKeyboardFocus;
            orcamentoPesquisaButton.Click += orcamentoPesquisaButton_Click;
            confirmarOrcamentoButton.Click += confirmarOrcamentoButton_Click;
            confirmarOrcamentoButton.GotKeyboardFocus += confirmarOrcamentoButton_GotKeyboardFocus;

            aeronaveButton.Click += FocarAeronaveButton_OnClick;
            aeronaveComboBox.SourceUpdated += aeronaveComboBox_OnSourceUpdated;
            aeronaveComboBox.LostKeyboardFocus += aeronave_LostKeyboardFocus;
            aeronavePesquisaButton.Click += AeronavePesquisaButton_Click;

            animalPetVetButton.Click += focarAnimalPetVetButton_OnClick;
            animalPetVetComboBox.SourceUpdated += animalPetVetComboBox_OnSourceUpdated;
            animalPetVetComboBox.LostKeyboardFocus += animalPetVet_LostKeyboardFocus;
            animalPetVetPesquisaButton.Click += animalPetVetPesquisaButton_Click;

            leituraAbastecimentosButton.Click += leituraAbastecimentoButton_OnClick;
            ticketFrentistaTextBox.LostKeyboardFocus += ticketFrentistaTextBox_LostKeyboardFocus;

            focarFormaPagamentoButton.Click += FocarFormaPagamentoButton_OnClick;
            formaPagamentoComboBox.GotFocus += formaPagamentoComboBox_GotFocus;
            formaPagamentoComboBox.LostFocus += formaPagamentoComboBox_LostFocus;
            formaPagamentoComboBox.SourceUpdated += formaPagamentoComboBox_OnSourceUpdated;
            formaPagamentoComboBox.LostKeyboardFocus += formaPagamentoComboBox_LostKeyboardFocus;
            formaPagamentoPesquisaButton.Click += FormaPagamentoPesquisaButton_Click;

            clienteButton.Click += clienteButton_OnClick;
            clienteComboBox.LostFocus += clienteComboBox_LostFocus;
            clienteComboBox.GotFocus += clienteComboBox_GotFocus;
            clientePesquisaButton.Click += clientePesquisaButton_Click;
            nomeConsumidorTextBox.GotFocus += nomeConsumidorTextBox_GotFocus;
            nomeConsumidorTextBox.LostKeyboardFocus += NomeConsumidorTextBox_OnLostKeyboardFocus;

            vendedorButton.Click += vendedorButton_OnClick;
            vendedorTextBox.LostFocus += vendedorTextBox_LostFocus;
            vendedorComboBox.LostKeyboardFocus += vendedorComboBox_LostKeyboardFocus;
            vendedorPesquisaButton.Click += vendedorPesquisaButton_Click;

            dataVendaTextBox.LostKeyboardFocus += dataVendaTextBox_LostKeyboardFocus;

            itensVendaDataGrid.FinalizandoEdicao += ItensVendaDataGrid_OnFinalizandoEdicao;
            itensVendaDataGrid.PreviewKeyDown += ItensVendaDataGrid_OnPreviewKeyDown;
            itensNaoCadVendaDataGrid.FinalizandoEdicao += ItensNaoCadVendaDataGrid_OnFinalizandoEdicao;
            itensNaoCadVendaDataGrid.PreviewKeyDown += ItensNaoCadVendaDataGrid_OnPreviewKeyDown;

            zerarDescontosButton.Click += zerarDescontosButton_OnClick;
            percDescontoVendaTextBox.LostFocus += PercDescontoTextBox_OnLostFocus;
            valorDescontoVendaTextBox.LostFocus += valorDescontoTextBox_LostFocus;
            valorDescontoVendaTextBox.LostKeyboardFocus += valorDescontoTextBox_LostKeyBoardFocus;
            valorDescontoVendaTextBox.TextChanged += valorDescontoVendaTextBox_TextChanged;

            qtdePessoasMesaTextBox.LostKeyboardFocus += QtdePessoasMesaTextBox_OnLostKeyboardFocus;
            qtdePessoasCouverTextBox.LostKeyboardFocus += QtdePessoasCouverTextBox_OnLostKeyboardFocus;
            valorUnitarioCouvertTextBox.LostKeyboardFocus += ValorUnitarioCouvertTextBox_OnLostKeyboardFocus;
            percTaxaServicoTextBox.LostKeyboardFocus += PercTaxaServicoTextBox_OnLostKeyboardFocus;
            valorTotalTaxaTextBox.LostKeyboardFocus += ValorTotalTaxaTextBox_OnLostKeyboardFocus;

            frentistaButton.Click += frentistaButton_OnClick;
            frentistaTextBox.GotFocus += frentistaTextBox_GotFocus;
            frentistaComboBox.LostKeyboardFocus += frentistaComboBox_LostKeyboardFocus;

            observacoesButton.Click += observacoesButton_OnClick;
            observacaoVendaTextBox.GotFocus += ObservacaoVendaTextBox_OnGotFocus;
            observacaoVendaTextBox.LostKeyboardFocus += ObservacaoVendaTextBox_OnLostKeyboardFocus;

            numeroContratoTextBox.LostKeyboardFocus += notaFiscalTextBox_LostKeyboardFocus;
            numeroNFeTextBox.LostKeyboardFocus += notaFiscalTextBox_LostKeyboardFocus;

            detalharParcelasButton.Click += DetalharParcelasButton_OnClick;
            rastrearFinanceiroButton.Click += rastrearFinanceiroButton_Click;
            itensParcelasDataGrid.MouseDoubleClick += ParcelasDataGrid_OnMouseDoubleClick;
            itensParcelasDataGrid.AddHandler(Binding.SourceUpdatedEvent, new EventHandler<DataTransferEventArgs>(ParcelasDataGrid_OnSourceUpdated));
            itensParcelasDataGrid.PreviewKeyDown += ItensParcelasDataGrid_OnPreviewKeyDown;

            ticketButton.Click += ticketButton_OnClick;
            espelhoButton.Click += espelhoButton_OnClick;
            carneButton.Click += carneButton_Click;
            nfceButton.Click += nfceButton_OnClick;
            nfeButton.Click += nfeButton_OnClick;
            ordemEmbarqueButton.Click += ordemEmbarqueButton_OnClick;
            contratoDeVendaButton.Click += contratoDeVendaButton_OnClick;
            ordemProducaoButton.Click += ordemProducaoButton_OnClick;
            notaPromissoriaButton.Click += notaPromissoriaButton_OnClick;
            fichaButton.Click += fichaButton_OnClick;
            gravaOrcamentoButton.Click += gravaOrcamentoButton_Click;
        }

        /// <summary>
        /// Sets the panel horizontal, appends the elements in argument order and returns the same
        /// panel, so a new StackPanel can be filled and added in one expression. Example:
        /// Preencher(new StackPanel(), observacoesButton, observacaoVendaTextBox) yields a row with
        /// the button to the left of the text box.
        /// </summary>
        private static StackPanel Preencher(StackPanel painel, params UIElement[] elementos)
        {
            // Applied to every panel passed in, including containers, so
            // couvertTaxaServicoStackPanel lays its two sub-panels side by side.
            painel.Orientation = Orientation.Horizontal;
            foreach (var elemento in elementos)
            {
                // With no elements the panel is only reoriented. An element that is already a
                // child of another panel makes this call throw.
                painel.Children.Add(elemento);
            }
            return painel;
        }

    }
}
