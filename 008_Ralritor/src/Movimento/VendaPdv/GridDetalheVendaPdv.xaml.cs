/*
 * Runs the point-of-sale sale screen. It holds a draft sale (ralritor_venda_base) in a view shared
 * through the static View. The operator adds items through a selection dialog, edits their cells,
 * and sets the discount and service fee. Payment parcels are then validated and collected, and on
 * save the draft is copied into final ralritor_venda records, deleted, and replaced by a new
 * draft. Stock moves go through GerenciadorEstoqueProdutos as items are added, edited, removed, or
 * as the sale date changes. Static flags loaded in GridDetalheVenda_OnLoaded from company
 * parameters and user permissions steer all of this, and the IDetalheGrid hooks call back into the
 * parent DetalheBase to validate and save.
 */
using Cash;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Estoque;
using Ralritor.Movimento.Venda;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Ambiente.Empresa;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.VendaPdv
{
    public partial class GridDetalheVendaPdv : UserControl, IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Shared draft-sale view, copied from DetalheVendaPdv.View in the constructor. Every
        /// handler reads View.CurrentItem as the sale being worked on, so that view must exist and
        /// point at the draft before any handler runs.
        /// </summary>
        private static System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// Entity context passed in by the caller. All queries, stock lookups and SaveChanges calls
        /// in this control go through it, and it also supplies the DataContext.
        /// </summary>
        public RalritorEntidades Contexto;
        public static short NumeroPrecoBase;
        /// <summary>
        /// These static switches are filled in GridDetalheVenda_OnLoaded from company parameters
        /// that hold "S" and from user permissions. Being static, they keep the values of the last
        /// load across instances of the control.
        /// </summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }
        public static bool PermiteDescontoNoPdv { get; set; }
        public static bool PermiteDescontoEmReais { get; set; }
        public static bool PermiteCarregarProdutosF7 { get; set; }
        /// <summary>
        /// Starts false and is recomputed on each load. It is true only when the company parameter
        /// blocks barcode typing and the current user lacks the permission that allows it.
        /// </summary>
        public static bool BloquearDigitacaoCodigoBarras = false;
        public static bool UtilizaTaxaDeServico { get; set; }
        public static bool UtilizaMapaDeMesa { get; set; }
        public static bool UtilizaGradeEmProdutos { get; set; }
        public static bool UtilizaGavetaEletronica { get; set; }
        public static bool UtilizaControleDeEstoque { get; set; }
        /// <summary>
        /// Starts false and is recomputed on load. When true, every stock move of a product is
        /// repeated for each item of the product's composition, using the ingredient quantity per
        /// sold unit.
        /// </summary>
        public static bool UtilizaBaixaDeInsumosIngredientes = false;
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }
        public static bool UtilizaVendaPorEmbalagem { get; set; }
        public static bool UtilizaPausaParaDigitarQuantidade { get; set; }
        public static bool UtilizaSenhaDeSupervisorDeCaixa { get; set; }
        /// <summary>
        /// Set to true each time InicializaNovo starts a new draft.
        /// </summary>
        public static bool EstaIncluindoVenda { get; set; }
        /// <summary>
        /// Holds only the data_venda of the sale as last stored. It is refreshed in
        /// AoAlterarOuIncluir and DepoisDeGravar, and seeded from the draft in
        /// incluirItemButton_OnClick for new sales. A difference against the draft's date blocks
        /// adding and removing items, and makes AntesDeGravar move stock between the two dates.
        /// </summary>
        public static ralritor_venda_base ItemAlterado;
        /// <summary>
        /// Cached cash session code that the sale is tied to. Zero means not yet obtained. It is
        /// reset to zero when no session is found and after each completed sale, so the next sale
        /// asks again.
        /// </summary>
        public static int CodigoCaixaDiarioControle = 0;
        /// <summary>
        /// Base height of the items grid, set in the constructor from the screen resolution factor.
        /// The load handler adds 50 when the fee and discount panel is hidden, and
        /// incluirItemButton_OnClick derives its temporary heights from it.
        /// </summary>
        public static short ItensVendaPdvDataGridAltura { get; set; }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Permission entry the framework checks to decide whether the user may open this screen.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Movimento_VendaPdvTL; }
        }

        private List<string> _ErrosValidacao;

        /// <summary>
        /// <see cref="IDetalheGrid.ErrosValidacao"/>
        /// </summary>
        public List<string> ErrosValidacao
        {
            // List the IDetalheGrid host reads for validation messages. The constructor starts it
            // empty.
            get { return this._ErrosValidacao; }
            set { this._ErrosValidacao = value; }
        }

        /// <summary>
        /// <see cref="IDetalheGrid.ViewAtual"/>
        /// </summary>
        public System.Windows.Data.BindingListCollectionView ViewAtual
        {
            // Exposes the static shared view, so every instance reports the same view.
            get { return View; }
        }

        /// <summary>
        /// <see cref="IDetalheGrid.ContainerCampos"/>
        /// </summary>
        public Panel ContainerCampos
        {
            get { return this.camposGrid; }
        }

        /// <summary>
        /// <see cref="IDetalheGrid.PrimeiroCampo"/>
        /// </summary>
        public UIElement PrimeiroCampo
        {
            // The payment-form code box is the first field. InicializaNovo hooks focus to it, and
            // most validation failures send focus back to it.
            get { return this.formaPagamentoTextBox; }
        }

        /// <summary>
        /// The DataContext is set before InitializeComponent so that the XAML bindings resolve
        /// against the sale entity set as the markup loads.
        /// </summary>
        public GridDetalheVendaPdv(RalritorEntidades contexto)
        {
            this.Contexto = contexto;
            this.DataContext = contexto.ralritor_venda_base;
            this.InitializeComponent();
            this.ErrosValidacao = new List<string>();
            // Borrows the view built by DetalheVendaPdv, so that object must already have created
            // it when this control is constructed.
            View = DetalheVendaPdv.View;
            // The control spans the whole virtual desktop width. Its height leaves 120 pixels for
            // the surrounding window chrome.
            this.Width = System.Windows.Forms.SystemInformation.VirtualScreen.Width;
            this.Height = System.Windows.Forms.SystemInformation.VirtualScreen.Height - 120;
            // The grid height is 29 pixels per unit of the resolution factor. For example, a
            // factor of 20 gives 580, which is then narrowed to short.
            ItensVendaPdvDataGridAltura = (short)(GerenciadorHardware.ResolucaoTela() * 29);
        }

        /// <summary>
        /// Runs once the visual tree is ready. It fills the header labels, loads optional images,
        /// reads every static switch, and prepares the grid columns before the first totals pass.
        /// </summary>
        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The system version string is shortened by turning its "Versão " prefix into "v".
            this.versaoSistemaLabel.Content = Login.VersaoSistema.Replace("Versão ", "v");
            this.nomeEmpresaLabel.Content = Login.EmpresaRegistrada.nome_fantasia;
            this.foneEmpresaLabel.Content = TrataString.FormataTelefone(Login.EmpresaRegistrada.fone_primario);

            // The logo is shown only when a file path is configured. Any failure to build the
            // image is swallowed, which leaves the image control empty.
            if (!string.IsNullOrEmpty(Login.PastaArquivoImagemLogotipo))
            {
                try
                {
                    BitmapImage logo = new BitmapImage();
                    logo.BeginInit();
                    logo.CacheOption = BitmapCacheOption.Default;
                    logo.UriSource = new Uri(Login.PastaArquivoImagemLogotipo);
                    logo.EndInit();
                    if (this.empresaImage != null)
                        this.empresaImage.Source = logo;
                }
                catch { }
            }

            // The background picture is applied only if the grid's Background is already an
            // ImageBrush from the markup. Otherwise the loaded bitmap is dropped.
            if (!string.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.C_IMAGEM_FUNDO_DETALHES_TELA_DE_VENDA_DO_PDV)))
            {
                try
                {
                    BitmapImage logo = new BitmapImage();
                    logo.BeginInit();
                    logo.CacheOption = BitmapCacheOption.Default;
                    logo.UriSource = new Uri(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.C_IMAGEM_FUNDO_DETALHES_TELA_DE_VENDA_DO_PDV));
                    logo.EndInit();
                    ImageBrush imageBrush = this.itensVendaPdvDataGrid.Background as ImageBrush;
                    if (imageBrush != null)
                        imageBrush.ImageSource = logo;
                }
                catch { }
            }
            
            // The company switch button stays visible only when more than one company is active
            // and the client-level parameter allows switching. Either condition failing collapses
            // it.
            if (Login.ContextoTitanium.sistema_empresa.Count(p => p.stat_ativa) <= 1 ||
                GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.C_PERMITE_TROCAR_DE_EMPRESA_NA_TELA_DE_VENDA_DO_PDV_SN) != "S")
                this.trocarEmpresaButton.Visibility = Visibility.Collapsed;

            this.pdvAtivoLabel.Content = Login.PontoDeAcesso.nome_ponto_de_acesso;
            BloquearDigitacaoCodigoBarras = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_DIGITACAO_DE_CODIGO_DE_BARRAS_NO_PDV_SN) == "S" && 
                                            !GerenciadorPermissoes.UsuarioAtualPossui(Titanium.Permissoes.RalritorMovimentoVendaPdv_PermiteDigitarCodBarras);
            // Editing the unit price below the product's price needs both the company parameter
            // and the user permission. ItensVendaDataGrid_OnFinalizandoEdicao reads this flag.
            PermiteAlterarPrecoUnitario = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" &&
                                          GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN);
            PermiteDescontoNoPdv = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_DESCONTO_NO_PDV_SN) == "S";
            // Discount in currency is offered only on top of the general discount switch, so it is
            // false whenever discounts are off.
            PermiteDescontoEmReais = PermiteDescontoNoPdv && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_DESCONTO_NO_PDV_EM_REAIS_SN) == "S";
            PermiteCarregarProdutosF7 = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_CarregaProdutos_F7SN);
            UtilizaGavetaEletronica = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GAVETA_DINHEIRO_ELETRONICA_SN) == "S";
            UtilizaGradeEmProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            // The table-map feature also depends on the running system name being "Ralritor", not
            // only on the parameter.
            UtilizaMapaDeMesa = Login.NomeSistema == "Ralritor" && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_MESAS_GOURMET_SN) == "S";
            UtilizaTaxaDeServico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            // Ingredient write-offs need stock control and the kit parameter on, while the
            // production-map parameter must not be "S".
            UtilizaBaixaDeInsumosIngredientes = UtilizaControleDeEstoque
                                                && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S"
                                                && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
            UtilizaSenhaDeSupervisorDeCaixa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SENHA_PARA_SUPERVISOR_DE_CAIXA_SN) == "S";
            // The units caption keeps its markup text unless the ticket volume description
            // parameter holds a value.
            string unidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
            if (!string.IsNullOrEmpty(unidade))
            {
                this.descricaoUnidadeLabel.Content = unidade;
            }

            // The client picker lists active relationships whose type text contains "C". The
            // payment picker lists forms that are not marked inactive.
            this.clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo).ListaItens;
            this.formaPagamentoComboBox.ItemsSource = new FormasPagamentoItem(p => p.stat_inativa == false).ListaItens;
            // Builds a right-aligned cell style based on column 1's style. It is applied to column
            // 7, which is always read-only, and to column 3 when the user lacks the unit-price
            // permission. This check uses the permission alone, not PermiteAlterarPrecoUnitario.
            Style estilo = new Style(typeof(DataGridCell));
            estilo.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Right));
            estilo.BasedOn = this.itensVendaPdvDataGrid.Columns[1].CellStyle;
            this.itensVendaPdvDataGrid.Columns[7].IsReadOnly = true;
            this.itensVendaPdvDataGrid.Columns[7].CellStyle = estilo;
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN))
            {
                this.itensVendaPdvDataGrid.Columns[3].IsReadOnly = true;
                this.itensVendaPdvDataGrid.Columns[3].CellStyle = estilo;
            }

            // Columns 5 and 6 and the fee/discount panel are shown when either feature is on, and
            // inside the panel only the enabled part is visible. When both are off, the grid takes
            // the freed 50 pixels.
            if (PermiteDescontoNoPdv || UtilizaTaxaDeServico)
            {
                this.taxaServicoEDescontoPdvStackPanel.Visibility = this.itensVendaPdvDataGrid.Columns[5].Visibility =
                    this.itensVendaPdvDataGrid.Columns[6].Visibility = Visibility.Visible;
                this.taxaServicoStackPanel.Visibility = UtilizaTaxaDeServico ? Visibility.Visible : Visibility.Collapsed;
                this.descontoPdvStackPanel.Visibility = PermiteDescontoNoPdv ? Visibility.Visible : Visibility.Collapsed;
            }
            else
            {
                this.taxaServicoEDescontoPdvStackPanel.Visibility = this.itensVendaPdvDataGrid.Columns[5].Visibility =
                    this.itensVendaPdvDataGrid.Columns[6].Visibility = Visibility.Collapsed;
                ItensVendaPdvDataGridAltura += 50;
            }

            this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura;
            // Computes initial totals. The method does nothing if the view has no current item
            // yet.
            this.AtualizaTotaisVenda();
        }

        /// <summary>
        /// Starts a draft sale. It adds a new row to the shared view, binds the items grid to that
        /// row's item collection, fills defaults, and picks the client and seller. It finally
        /// simulates Insert, which GridDetalheVenda_OnPreviewKeyDown turns into the item selection
        /// dialog because the new status is "N".
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {            
            EstaIncluindoVenda = true;
            // AddNew leaves the view in adding-new mode. AntesDeGravar and
            // incluirItemButton_OnClick test IsAddingNew to tell a new sale from an edited one.
            ralritor_venda_base item = (ralritor_venda_base)View.AddNew();
            this.itensVendaPdvDataGrid.ItemsSource = item.ralritor_venda_base_item;
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.data_venda = DateTime.Now;
            item.situ_venda = "N";
            item.valo_desconto = 0;
            item.perc_desconto = 0;
            item.valo_bruto = 0;
            item.valo_liquido = 0;
            item.codi_prevenda = 0;
            item.codi_orcamento = 0;
            item.valo_custo_venda = 0;
            item.qtde_unidades_vendidas = 0;
            item.codi_frentista = 0;
            item.nome_consumidor = "CLIENTE A VISTA";
            // The first payment form flagged as the sale default supplies the payment code and its
            // default client. Without one, code 1 is used and the client is left unset for the
            // lookups below.
            cash_forma_pagamento forma = this.Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda.Value);
            if (forma == null)
                item.codi_forma_pagamento = 1;
            else
            {
                item.codi_forma_pagamento = forma.codi_forma_pagamento;
                item.codi_relacionamento_cliente = forma.codi_cliente_padrao;
            }
            geral_relacionamento cliente;
            // A known client replaces the placeholder consumer name with its name, cut to 45
            // characters.
            cliente = this.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item.codi_relacionamento_cliente);
            if (cliente != null)
                item.nome_consumidor = TrataString.Trunca(cliente.nome_razao_social, 45);
            // With still no client, the first relationship whose name contains both "CLIENTE" and
            // "VISTA" is used, if any.
            if (GerenciadorObjetos.EstaNuloOuZero(item.codi_relacionamento_cliente))
            {
                geral_relacionamento clienteVista = this.Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE") &&
                                                                                                           p.nome_razao_social.Contains("VISTA"));
                if (clienteVista != null)
                    item.codi_relacionamento_cliente = clienteVista.codi_relacionamento;
            }

            item.codi_ponto_de_acesso = Login.PontoDeAcesso.codi_ponto_de_acesso;
            item.codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;
            this.nomeOperadorAtivoLabel.Content = Login.UsuarioRegistrado.nome_usuario;
            // The seller is the employee linked to the user. Otherwise it is the only employee
            // marked as seller with a status found in "AEV", or the first such one when the login
            // is "SUPORTE". In any other case the seller stays unset.
            if (Login.UsuarioRegistrado.geral_funcionario.Any())
                item.codi_funcionario_vendedor = Login.UsuarioRegistrado.geral_funcionario.First().codi_funcionario;
            else if (this.Contexto.geral_funcionario.Count(p => p.stat_vendedor.Value && "AEV".Contains(p.stat_funcionario)) == 1 ||
                     Login.UsuarioRegistrado.logi_usuario.Equals("SUPORTE"))
            {
                item.codi_funcionario_vendedor = this.Contexto.geral_funcionario.First(p => p.stat_vendedor.Value && "AEV".Contains(p.stat_funcionario)).codi_funcionario;
            }
            // The fee percent stays 0 when the service fee is off or the parameter text does not
            // parse as a decimal.
            decimal tx = 0;
            if (UtilizaTaxaDeServico)
            {
                decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_TAXA_SERVICO), out tx);
            }
            item.perc_taxa_servico = tx;
            // Binds the net value and unit count labels to the draft. DepoisDeGravar overwrites
            // them with plain text, and they are bound again here on the next draft.
            this.valorLiquidoLabel.SetBinding(ContentProperty, new Binding("valo_liquido"));
            this.qtdeItensLabel.SetBinding(ContentProperty, new Binding("qtde_unidades_vendidas"));
            // Each call subscribes one more handler that focuses the payment field whenever its
            // visibility changes, such as after the item inclusion panel closes.
            this.PrimeiroCampo.IsVisibleChanged += (sender, args) => this.PrimeiroCampo.Focus();
            // The simulated Insert goes through the keyboard queue, so the item dialog opens after
            // this method returns and after the host has finished its own setup.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Insert);
        }

        /// <summary>
        /// Called before an edit or insert starts. It rebuilds the date snapshot from the stored
        /// copy of the current sale, so later date comparisons measure against what was last saved.
        /// It returns true every time.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_venda_base();
            if (View.CurrentItem != null)
            {
                // A new draft has codi_venda 0, so the lookup normally finds nothing and the
                // snapshot date stays null until incluirItemButton_OnClick seeds it.
                int codigoItemAtual = ((ralritor_venda_base)View.CurrentItem).codi_venda;
                ralritor_venda_base itemELER = this.Contexto.ralritor_venda_base.FirstOrDefault(p => p.codi_venda == codigoItemAtual);
                if (itemELER != null)
                {
                    ItemAlterado.data_venda = itemELER.data_venda;
                }
            }

            return true;
        }

        /// <summary>
        /// Runs before the host saves. It checks, in order, the value, client, payment form,
        /// registered-client rule, CPF/CNPJ, consumer name, user discount, and cash session. It
        /// then moves stock if the date changed, recounts units, and opens the payment dialog. Any
        /// failed check refocuses a field and returns false.
        /// </summary>
        public bool AntesDeGravar()
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base)View.CurrentItem;

            // A zero net value gives no message. It reopens item inclusion through the simulated
            // Insert. Only a negative value shows the red warning.
            if (itemAtual.valo_liquido <= 0)
            {
                if (itemAtual.valo_liquido < 0)
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda não pode ter valor igual ou menor que zero.", CorFundo.Vermelho);
                this.formaPagamentoTextBox.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Insert);
                return false;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Cliente está incorreto.", CorFundo.Vermelho);
                this.clienteTextBox.Focus();
                return false;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_forma_pagamento))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Forma de Pagamento está incorreta.", CorFundo.Vermelho);
                this.formaPagamentoTextBox.Focus();
                return false;
            }

            // Forms that require a registered client reject relationships whose reduced code is
            // below 11, which the message names as the default clients. First assumes both records
            // exist, since the checks above passed.
            cash_forma_pagamento formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);
            if (TrataBooleano.EhVerdadeiro(formaPagamento.exig_cliente_cadastrado))
            {
                geral_relacionamento clienteAtual = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
                if (clienteAtual.nume_codigo_reduzido < 11)
                {
                    MensagemAlerta.Exibe("Essa forma de pagamento exige um cliente cadastrado. Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).",
                                         CorFundo.Vermelho);
                    this.clienteTextBox.Focus();
                    return false;
                }
            }

            // The document is stripped to digits. 11 digits are checked as CPF and 14 as CNPJ, and
            // any other length fails. For example, "123.456.789-09" becomes an 11-digit CPF
            // candidate.
            if (!string.IsNullOrEmpty(itemAtual.nume_cpf_cnpj))
            {
                itemAtual.nume_cpf_cnpj = TrataString.RemoveNaoNumeros(itemAtual.nume_cpf_cnpj);
                bool isCpfCnpjVaido = false;
                if (itemAtual.nume_cpf_cnpj.Length == 11 && new ValidaCPF().Validate(itemAtual.nume_cpf_cnpj, System.Globalization.CultureInfo.CurrentCulture) == ValidationResult.ValidResult)
                {
                    isCpfCnpjVaido = true;
                }

                else if (itemAtual.nume_cpf_cnpj.Length == 14 && new ValidaCNPJ().Validate(itemAtual.nume_cpf_cnpj, System.Globalization.CultureInfo.CurrentCulture) == ValidationResult.ValidResult)
                {
                    isCpfCnpjVaido = true;
                }

                if (!isCpfCnpjVaido)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Cpf/Cnpj informado é inválido.", CorFundo.Vermelho);
                    this.cpfCnpjConsumidorTextBox.Focus();
                    return false;
                }
            }

            // An empty consumer name falls back to the client's name, cut to 45 characters.
            if (string.IsNullOrEmpty(this.nomeConsumidorTextBox.Text))
                this.nomeConsumidorTextBox.Text = TrataString.Trunca(itemAtual.geral_relacionamento.nome_razao_social, 45);

            // Uses the shared discount rule of the regular sale screen. A false result stops the
            // save without another message here.
            if (!GridDetalheVenda.VerificaDescontoUsuario(null, itemAtual))
                return false;

            // The sale takes the open cash session of the access point (a pending one is opened), as the sale screen
            // does; the money entries of its payment post to it.
            if (CodigoCaixaDiarioControle == 0)
                using (var cashEntidade = new CashEntidades(Login.ConexaoStringCash))
                    CodigoCaixaDiarioControle = Cash.Movimento.CaixaDiario.GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(cashEntidade, 0, itemAtual.data_venda.Value.Date);
            // Any code below 1 means no open session was found. The cache is cleared so the next
            // save tries again.
            if (CodigoCaixaDiarioControle < 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há Movimento de Caixa ABERTO para vincular a Venda.", CorFundo.Vermelho);
                CodigoCaixaDiarioControle = 0;
                return false;
            }
            itemAtual.codi_caixa_diario_controle = CodigoCaixaDiarioControle;

            // Se esta trocando de data e itemAlterado nao é nulo e a data original for diferente da nova
            bool adicionaSubtraiEstoque = !View.IsAddingNew && ItemAlterado != null && ItemAlterado.data_venda != null && itemAtual.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date;

            // Verificar se os itens mudaram e atualizar
            if (adicionaSubtraiEstoque)
            {
                // Subtrair itens antigos e incrementar novos itens
                List<ralritor_venda_base_item> listaItens = itemAtual.ralritor_venda_base_item.ToList();
                // First pass for a date change. Each item's quantity goes back into stock on the
                // old date with a negative cost value, its composition items likewise, and the
                // context is saved after each item. The second pass then writes the same items off
                // on the new date.
                foreach (ralritor_venda_base_item itemPESQ in listaItens)
                {
                    ralritor_venda_base_item itemVenda = itemPESQ;
                    short? codigoUnidadeVenda = itemVenda.codi_unidade_medida;
                    decimal? quantidadeVenda = itemVenda.qtde_produto;
                    // A sale in the product's packaging unit is converted to base units. For
                    // example, 3 boxes of 12 count as 36.
                    if (codigoUnidadeVenda == itemVenda.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidadeVenda = itemVenda.qtde_produto * itemVenda.ralritor_produto.qtde_unidade_embalagem;
                    decimal custoUnitario = (itemVenda.cust_unitario ?? 0);
                    // The stock value is cost times converted quantity, rounded to cents. For
                    // example, 36 units at 1.255 give 45.18.
                    decimal valorTotalItemVenda = Math.Round((decimal)(custoUnitario * quantidadeVenda), 2);
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemVenda.ralritor_produto, itemVenda.codi_combinacao_grade ?? 0, ItemAlterado.data_venda.Value.Date,
                                                                                                                     quantidadeVenda ?? 0, -valorTotalItemVenda, "VENDA",
                                                                                                                     Login.SeparaEstoquePorEmpresa ? (int)ItemAlterado.codi_empresa : 0, false, "B");
                    // Adicionar nova baixa e credito de estoque
                    if (UtilizaBaixaDeInsumosIngredientes && itemVenda.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        foreach (ralritor_produto_composicao_item itemIngrediente in itemVenda.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            // Each composition item moves the sold quantity times its quantity per
                            // unit. For example, 36 units using 0.5 each move 18, valued at that
                            // ingredient's current unit cost.
                            ralritor_produto itemProduto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, ItemAlterado.data_venda.Value.Date,
                                                                       ((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                       itemIngrediente.ralritor_produto.prec_custo_atual_unitario * ((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                       "VENDA", Login.SeparaEstoquePorEmpresa ? (int)ItemAlterado.codi_empresa : 0, false, "B");
                        }
                    }
                    // Saves inside the first loop so each returned item is stored before the next
                    // one. The second loop's moves are saved later by the host.
                    this.Contexto.SaveChanges();
                }

                // Acrescentar pois esta trocando de data e estava somando o estoque anterior
                foreach (ralritor_venda_base_item itemPESQ in listaItens)
                {
                    // Second pass. It writes the same converted quantities and rounded values out
                    // of stock on the sale's current date, with negative quantity and value.
                    ralritor_venda_base_item itemVenda = itemPESQ;
                    short? codigoUnidadeVenda = itemVenda.codi_unidade_medida;
                    decimal? quantidadeVenda = itemVenda.qtde_produto;
                    if (codigoUnidadeVenda == itemVenda.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidadeVenda = (itemVenda.qtde_produto ?? 0) * itemVenda.ralritor_produto.qtde_unidade_embalagem;
                    decimal custoUnitario = (itemVenda.cust_unitario ?? 0);
                    decimal valorTotalItemVenda = Math.Round((decimal)(custoUnitario * quantidadeVenda), 2);
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemVenda.ralritor_produto, itemVenda.codi_combinacao_grade ?? 0, itemAtual.data_venda.Value.Date, -(quantidadeVenda ?? 0),
                                                                                                                     -valorTotalItemVenda, "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
                    // Adicionar nova baixa e credito de estoque
                    if (UtilizaBaixaDeInsumosIngredientes && itemVenda.ralritor_produto.ralritor_produto_composicao_item.Any())
                    {
                        foreach (ralritor_produto_composicao_item itemIngrediente in itemVenda.ralritor_produto.ralritor_produto_composicao_item)
                        {
                            ralritor_produto itemProduto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            // In this pass the ingredient value is rounded to cents before it is
                            // sent, with its sign reversed.
                            decimal valorTotalItemIngrediente = Math.Round(itemProduto.prec_custo_atual_unitario * ((quantidadeVenda ?? 0) * itemIngrediente.qtde_produto), 2);
                            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, itemAtual.data_venda.Value.Date,
                                                                       -((quantidadeVenda ?? 0) * itemIngrediente.qtde_produto), -valorTotalItemIngrediente, "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
                        }
                    }
                }
            }

            // Somar para mostrar nos detalhes da venda
            itemAtual.qtde_unidades_vendidas = 0;
            // The count adds raw item quantities in the unit they were sold in, without the
            // packaging conversion used for stock.
            foreach (ralritor_venda_base_item itemNew in itemAtual.ralritor_venda_base_item)
            {
                itemAtual.qtde_unidades_vendidas += itemNew.qtde_produto ?? 0;
            }

            // The flag is set by the dialog's Closed handler. ShowDialog blocks until that handler
            // has run, so it is final when read below.
            bool parcelasOk = false;
            SelecaoParcelas selecaoParcela = new SelecaoParcelas(itemAtual, this.Contexto);
            // Clears the static card brand left by a previous payment before the dialog opens.
            SelecaoParcelas.CodigoBandeiraCartao = 0;
            selecaoParcela.Owner = Window.GetWindow(this);
            selecaoParcela.Closed +=
                (o, closedEventArgs) =>
                {
                    // Totals are refreshed before checking payment, because the dialog may change
                    // fee or parcels.
                    this.AtualizaTotaisVenda();
                    ralritor_venda_base item = (ralritor_venda_base)View.CurrentItem;
                    // Payment counts as accepted only when the dialog reports it finished and the
                    // checks below pass. Closing without finishing leaves the flag false.
                    if (selecaoParcela.pagamentoFinalizado)
                    {
                        // Received is the sum of all parcel values. It is compared with the net
                        // value in order: underpayment fails, then the cheque requirement, then
                        // excess change.
                        decimal valorTotalRecebido = item.ralritor_venda_base_parcela.Sum(p => p.valo_parcela).Value;
                        decimal valorTotalVenda = item.valo_liquido.Value;
                        parcelasOk = true;

                        if (valorTotalRecebido < valorTotalVenda)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Valor RECEBIDO está MENOR que o Valor Líquido da Venda.", CorFundo.Vermelho);
                            parcelasOk = false;
                        }
                        else if (TrataBooleano.EhVerdadeiro(formaPagamento.exig_cheques) &&
                                 !item.ralritor_venda_base_parcela.Any(p => p.nume_modalidade == 4 || p.nume_modalidade == 5))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Forma de Pagamnento selecionada EXIGE informações de CHEQUES RECEBIDOS.", CorFundo.Vermelho);
                            parcelasOk = false;
                        }
                        else if (valorTotalRecebido > valorTotalVenda)
                        {
                            // Change is allowed up to the sum of modality 1 parcels. For example,
                            // a sale of 100 paid with 50 in modality 1 and 70 in another gives
                            // change 20, which is accepted. With 10 and 110, the change of 20
                            // exceeds 10 and asks for confirmation.
                            decimal recebidoEmDinheiro = itemAtual.ralritor_venda_base_parcela.Where(p => p.nume_modalidade == 1).Sum(q => q.valo_parcela ?? 0);
                            if ((valorTotalRecebido - valorTotalVenda) > recebidoEmDinheiro)
                            {
                                BotaoSelecao resulPerg = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                                                                 ", você confirma o Troco MAIOR que o valor recebido em Dinheiro ?", CorFundo.Laranja);
                                parcelasOk = resulPerg == BotaoSelecao.Sim;
                            }
                        }
                    }
                };
            selecaoParcela.ShowDialog();
            // A paid sale becomes "F" and takes the current time as its date. Otherwise it goes
            // back to "A" so items can still be changed.
            itemAtual.situ_venda = parcelasOk ? "F" : "A";
            if (parcelasOk)
                itemAtual.data_venda = DateTime.Now;
            else
                this.formaPagamentoTextBox.Focus();
            return parcelasOk;
        }

        /// <summary>
        /// Runs after the host saves the draft. It copies the draft into a final sale with parcels
        /// and items, labels linked cash, receivable and cheque records with the sale number, and
        /// deletes the draft. It then offers printing, releases locks, clears the cash cache, and
        /// starts the next draft with item inclusion open. It returns true every time.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            ItemAlterado = new ralritor_venda_base();
            if (View.CurrentItem != null)
            {
                int codigoItemAtual = ((ralritor_venda_base) View.CurrentItem).codi_venda;
                // Reloads the stored date into a fresh snapshot, as AoAlterarOuIncluir does. First
                // expects the saved draft to still be in the context.
                ralritor_venda_base itemELER = this.Contexto.ralritor_venda_base.First(p => p.codi_venda == codigoItemAtual);
                ItemAlterado.data_venda = itemELER.data_venda;
            }
            
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;

            ralritor_venda vendaFinalizada = new ralritor_venda();
            vendaFinalizada.codi_caixa_diario_controle = itemAtual.codi_caixa_diario_controle;
            vendaFinalizada.codi_empresa = itemAtual.codi_empresa;
            // Final sales made here are always of attendance type "B".
            vendaFinalizada.tipo_atend_balcao_delivery = "B";
            vendaFinalizada.codi_forma_pagamento = itemAtual.codi_forma_pagamento;
            vendaFinalizada.codi_funcionario_vendedor = itemAtual.codi_funcionario_vendedor;
            vendaFinalizada.codi_ponto_de_acesso = itemAtual.codi_ponto_de_acesso;
            vendaFinalizada.codi_relacionamento_cliente = itemAtual.codi_relacionamento_cliente;
            vendaFinalizada.codi_usuario_responsavel = itemAtual.codi_usuario_responsavel;
            vendaFinalizada.data_venda = DateTime.Now;
            vendaFinalizada.nome_consumidor = itemAtual.nome_consumidor;
            vendaFinalizada.nume_cpf_cnpj = itemAtual.nume_cpf_cnpj;
            vendaFinalizada.obse_venda = itemAtual.obse_venda;
            vendaFinalizada.valo_bruto = itemAtual.valo_bruto;
            vendaFinalizada.valo_custo_venda = itemAtual.valo_custo_venda;
            vendaFinalizada.valo_desconto = itemAtual.valo_desconto;
            vendaFinalizada.valo_taxa_servico = itemAtual.valo_taxa_servico;
            vendaFinalizada.perc_taxa_servico = itemAtual.perc_taxa_servico;
            vendaFinalizada.valo_liquido = itemAtual.valo_liquido;
            vendaFinalizada.qtde_unidades_vendidas = itemAtual.qtde_unidades_vendidas;
            vendaFinalizada.codi_frentista = itemAtual.codi_frentista;
            this.Contexto.ralritor_venda.AddObject(vendaFinalizada);
            // The first save assigns the final sale's key. That key becomes the company sale
            // number, which the second save below stores.
            this.Contexto.SaveChanges();
            vendaFinalizada.nume_venda_empresa = vendaFinalizada.codi_venda;
            // Each draft parcel is copied onto the final sale, keeping its links to cash entries,
            // receivables and cheques.
            foreach (ralritor_venda_base_parcela itemParcela in itemAtual.ralritor_venda_base_parcela)
            {
                ralritor_venda_parcela parcelaFinalizada = new ralritor_venda_parcela();
                parcelaFinalizada.codi_forma_pagamento = itemParcela.codi_forma_pagamento;
                parcelaFinalizada.codi_venda = vendaFinalizada.codi_venda;
                parcelaFinalizada.codi_caixa_diario = itemParcela.codi_caixa_diario;
                parcelaFinalizada.codi_cheque_recebido = itemParcela.codi_cheque_recebido;
                parcelaFinalizada.codi_cliente = itemParcela.codi_cliente;
                parcelaFinalizada.codi_conta_corrente = itemParcela.codi_conta_corrente;
                parcelaFinalizada.codi_conta_receber = itemParcela.codi_conta_receber;
                parcelaFinalizada.codi_devolucao_venda = itemParcela.codi_devolucao_venda;
                parcelaFinalizada.data_vencimento = itemParcela.data_vencimento;
                parcelaFinalizada.nume_modalidade = itemParcela.nume_modalidade;
                parcelaFinalizada.nume_parcela = itemParcela.nume_parcela;
                parcelaFinalizada.codi_instituicao_financeira = itemParcela.codi_instituicao_financeira;
                parcelaFinalizada.valo_parcela = itemParcela.valo_parcela;
                parcelaFinalizada.nume_autorizacao_meio_eletronico = itemParcela.nume_autorizacao_meio_eletronico;
                parcelaFinalizada.nume_nsu_meio_eletronico = itemParcela.nume_nsu_meio_eletronico;
                vendaFinalizada.ralritor_venda_parcela.Add(parcelaFinalizada);
                this.Contexto.ralritor_venda_parcela.AddObject(parcelaFinalizada);
                // Only one branch runs per parcel, in the order cash entry, receivable, cheque.
                if (itemParcela.cash_caixa_diario != null)
                {
                    // The cash history reads "VENDA", the number, the client name, then the
                    // consumer name unless the client name already contains it. It is cut to 150
                    // characters.
                    string historicoCaixa = "VENDA " + vendaFinalizada.nume_venda_empresa + "  " +
                                            vendaFinalizada.geral_relacionamento.nome_razao_social + " " +
                                            (vendaFinalizada.geral_relacionamento.nome_razao_social.Contains(vendaFinalizada.nome_consumidor)
                                                 ? ""
                                                 : vendaFinalizada.nome_consumidor);
                    // Document numbers join sale number and parcel number with a dash. For
                    // example, sale 1532 parcel 2 gives "1532-2".
                    itemParcela.cash_caixa_diario.nume_documento = vendaFinalizada.nume_venda_empresa.ToString() + "-" + itemParcela.nume_parcela;
                    itemParcela.cash_caixa_diario.hist_movimento = TrataString.Trunca(historicoCaixa, 150);
                }

                else if (itemParcela.cash_conta_receber != null)
                {
                    itemParcela.cash_conta_receber.codi_venda_ralritor = vendaFinalizada.codi_venda;
                    // Receivables get the sale id, and a note with the number and the date in the
                    // current culture's short format.
                    itemParcela.cash_conta_receber.obse_documento = "VENDA Nº " + vendaFinalizada.nume_venda_empresa + " DE " + vendaFinalizada.data_venda.Value.ToShortDateString();
                    itemParcela.cash_conta_receber.nume_documento = vendaFinalizada.nume_venda_empresa.ToString() + "-" + itemParcela.nume_parcela;
                }

                else if (itemParcela.cash_cheque_recebido != null)
                {
                    itemParcela.cash_cheque_recebido.codi_venda_ralritor = vendaFinalizada.codi_venda;
                    itemParcela.cash_cheque_recebido.obse_cheque = "VENDA Nº " + vendaFinalizada.nume_venda_empresa + " DE " +
                                                                   vendaFinalizada.data_venda.Value.ToShortDateString();
                    if (itemParcela.cash_conta_receber != null)
                        itemParcela.cash_conta_receber.nume_documento = vendaFinalizada.nume_venda_empresa.ToString() + "-" + itemParcela.nume_parcela;
                }
            }

            // Items are copied field by field. Their stock was already moved when they were
            // included or edited, so nothing moves here.
            foreach (ralritor_venda_base_item itemAtualItem in itemAtual.ralritor_venda_base_item)
            {
                ralritor_venda_item itemFinalizado = new ralritor_venda_item();
                itemFinalizado.codi_venda = vendaFinalizada.codi_venda;
                itemFinalizado.codi_combinacao_grade = itemAtualItem.codi_combinacao_grade;
                itemFinalizado.codi_produto = itemAtualItem.codi_produto;
                itemFinalizado.codi_unidade_medida = itemAtualItem.codi_unidade_medida;
                itemFinalizado.comp_peca_metro = itemAtualItem.comp_peca_metro;
                itemFinalizado.cust_unitario = itemAtualItem.cust_unitario;
                itemFinalizado.perc_desconto = itemAtualItem.perc_desconto;
                itemFinalizado.qtde_produto = itemAtualItem.qtde_produto;
                itemFinalizado.valo_desconto = itemAtualItem.valo_desconto;
                itemFinalizado.valo_total = itemAtualItem.valo_total;
                itemFinalizado.valo_unitario = itemAtualItem.valo_unitario;
                itemFinalizado.cust_unitario = itemAtualItem.cust_unitario;
                itemFinalizado.perc_encargos_sobre_venda = itemAtualItem.perc_encargos_sobre_venda;
                vendaFinalizada.ralritor_venda_item.Add(itemFinalizado);
                this.Contexto.ralritor_venda_item.AddObject(itemFinalizado);
            }

            vendaFinalizada.situ_venda = "F";
            itemAtual.data_venda = DateTime.Now;
            // Writing the labels directly replaces their bindings with the finished sale's totals.
            // InicializaNovo binds them again below.
            this.qtdeItensLabel.Content = string.Format("{0:N0}", itemAtual.qtde_unidades_vendidas);
            this.valorLiquidoLabel.Content = string.Format("{0:N2}", itemAtual.valo_liquido);
            // The draft row is deleted, and the final sale is saved in the same call.
            this.Contexto.ralritor_venda_base.DeleteObject(itemAtual);
            this.Contexto.SaveChanges();
           
            // The print document choice is offered unless the company parameter hides it after a
            // sale.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_OPCAO_DE_IMPRESSAO_APOS_INCLUIR_VENDA_SN) != "S")
            {
                SelecaoDocumentoVenda impressao = new SelecaoDocumentoVenda(vendaFinalizada, this.Contexto)
                                                  {Owner = Window.GetWindow(this)};
                impressao.ShowDialog();
            }

            // Releases the record locks the current user holds on the finished sale.
            Trava.LiberaTravas(vendaFinalizada, Login.UsuarioRegistrado.codi_usuario);
            CodigoCaixaDiarioControle = 0;
            GerenciadorMemoria.ColetaLixo();
            // Puts the parent screen back in inserting mode before the new draft is created.
            TreeHelper.TryFindParent<DetalheBase>(this).EstaInserindo = true;
            this.InicializaNovo(null);
            // Opens the item selection for the new draft at once, in addition to the simulated
            // Insert queued by InicializaNovo.
            incluirItemButton_OnClick(null, null);
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Recomputes the sale totals from its items. Gross adds back item discounts, and item
        /// discounts take over the sale discount and lock the discount fields. Fee comes from its
        /// percent, and net is gross minus discount plus fee. Returns at once when the view has no
        /// current item.
        /// </summary>
        public void AtualizaTotaisVenda()
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            if (itemAtual == null)
                return;
            // Gross is the sum of item total plus item discount, rounded. For example, an item of
            // 3 at 10.00 with 5.00 off has total 25.00 and adds 30.00.
            itemAtual.valo_bruto = Math.Round(itemAtual.ralritor_venda_base_item.Sum(
                                                                                 p =>
                                                                                 (p.valo_total ?? 0) +
                                                                                 (p.valo_desconto ?? 0)), 2);
            this.valorBrutoLabel.Content = String.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
            itemAtual.qtde_unidades_vendidas = itemAtual.ralritor_venda_base_item.Sum(p => p.qtde_produto ?? 0);
            decimal totalDescontoPromocaoItens = itemAtual.ralritor_venda_base_item.Sum(p => p.valo_desconto ?? 0);
            // Any item discount makes the sale discount equal their sum, with percent over gross.
            // For example, 20 off 200 gives 10, and both sale discount boxes are disabled.
            if (totalDescontoPromocaoItens > 0)
            {
                itemAtual.valo_desconto = totalDescontoPromocaoItens;
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_bruto))
                    itemAtual.perc_desconto = Math.Round((decimal)(itemAtual.valo_desconto / itemAtual.valo_bruto * 100), 2);
                this.percDescontoVendaTextBox.IsEnabled = this.valorDescontoVendaTextBox.IsEnabled = false;
            }

            else if (!PermiteDescontoEmReais)
            {
                this.percDescontoVendaTextBox.IsEnabled = true;
                this.valorDescontoVendaTextBox.IsEnabled = false;
            }

            else
            {
                this.percDescontoVendaTextBox.IsEnabled = this.valorDescontoVendaTextBox.IsEnabled = true;

                if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_desconto))
                    itemAtual.perc_desconto = 0;
            }

            // The fee is recomputed only while a percent is set, so a percent of null or zero
            // leaves the last fee value in place. For example, 10 percent of 200 gives 20.
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.perc_taxa_servico))
            {
                itemAtual.valo_taxa_servico = Math.Round((decimal)(itemAtual.valo_bruto * ((itemAtual.perc_taxa_servico ?? 0)/ 100)), 2);
            }

            // For example, gross 200, discount 20 and fee 20 give a net of 200.
            itemAtual.valo_liquido = itemAtual.valo_bruto - (itemAtual.valo_desconto ?? 0) + (itemAtual.valo_taxa_servico ?? 0);
            // Re-checks the user's discount limit with the shared rule, passing false as its third
            // argument.
            GridDetalheVenda.VerificaDescontoUsuario(null, itemAtual, false);
        }

        /// <summary>
        /// Opens the payment form list as a popup. The chosen form is returned into the payment
        /// combo box.
        /// </summary>
        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaFormaPagamento listaFormaPgto = new ListaFormaPagamento
                                                {
                                                    ListaBaseTela =
                                                        {
                                                            AbertaComoPopup = true,
                                                            ComboBoxRetornoPesquisa = this.formaPagamentoComboBox,
                                                            TipoComboBoxItem = typeof(FormasPagamentoItem)
                                                        }
                                                };
            Popup consultaPopup = new Popup(listaFormaPgto, Window.GetWindow(this));
            consultaPopup.ShowDialog();
        }

        /// <summary>
        /// Screen shortcuts. Insert opens item inclusion only while the sale status is "A" or "N",
        /// Ctrl+Z clears discounts, F4 opens the cash drawer, and F8 opens the payment search while
        /// its focus button is visible.
        /// </summary>
        private void GridDetalheVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && ((View.CurrentItem as ralritor_venda_base).situ_venda == "A" || (View.CurrentItem as ralritor_venda_base).situ_venda == "N"))
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }

            if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control)
            {
                e.Handled = true;
                zerarDescontosButton_OnClick(null, null);
            }

            if (e.Key == Key.F4)
            {
                e.Handled = true;
                GerenciadorImpressoras.AcionaGaveta();
            }

            if (e.Key == Key.F8 && this.focarFormaPagamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                FormaPagamentoPesquisaButton_Click(null, null);
            }
        }

        /// <summary>
        /// Removes the selected item from an open sale. It checks status, edit mode, existing
        /// parcels, date change, selection, and permission or supervisor approval. It then returns
        /// the item's stock, deletes it, recomputes promotions and totals, and saves through the
        /// parent.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base venda = (ralritor_venda_base)View.CurrentItem;
            // Only status "A" allows removal, so a new draft in status "N" also gets the
            // finished-or-cancelled message.
            if (venda.situ_venda != "A")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda já foi Finalizada ou Cancelada.\nOs itens não podem ser Alterados ou Excluídos.", CorFundo.Amarelo);
                return;
            }

            // The parent's visible edit button means the screen is not in edit mode.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarelo);
                return;
            }

            // Items cannot be removed while payments exist. A simulated F9 is sent after the
            // message.
            if (venda.ralritor_venda_base_parcela.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe Recebimento lançado. \nÉ necessário EXCLUIR o Recebimento antes de Excluir o item.", CorFundo.Amarelo);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                return;
            }

            // Removal is refused while the sale date differs from the stored one.
            if (ItemAlterado != null && venda.data_venda.Value.Date != ItemAlterado.data_venda.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da Venda NÃO é permitido EXCLUIR ITENS.", CorFundo.Amarelo);
                return;
            }

            if (!this.itensVendaPdvDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe("Opa! É Necessario Selecionar o Item que deseja Excluir.");
                return;
            }

            bool possuiPermissaoExcluirItem = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_ExcluirItemDaVendaSN);
            // Users without the removal permission need a supervisor approval, through the cash
            // supervisor password dialog when that option is on and through the item removal
            // dialog otherwise. Closing either without approval stops here.
            if (!possuiPermissaoExcluirItem)
            {
                if (UtilizaSenhaDeSupervisorDeCaixa)
                {
                    AutorizacaoSupervisorDeCaixa autorizacaoExclusao = new AutorizacaoSupervisorDeCaixa();
                    autorizacaoExclusao.Owner = Window.GetWindow(this);
                    autorizacaoExclusao.ShowDialog();
                    if (!autorizacaoExclusao.AutorizadoPeloSupervisor)
                        return;
                }

                else
                {
                    AutorizacaoExclusaoItem autorizacaoExclusao = new AutorizacaoExclusaoItem();
                    autorizacaoExclusao.Owner = Window.GetWindow(this);
                    autorizacaoExclusao.ShowDialog();
                    if (!autorizacaoExclusao.AutorizadoPeloSupervisor)
                        return;
                }
            }

            // The item of the first selected cell is the one removed.
            ralritor_venda_base_item itemCorrente = (ralritor_venda_base_item) this.itensVendaPdvDataGrid.SelectedCells.First().Item;
            try
            {
                short? codigoUnidadeVenda = itemCorrente.codi_unidade_medida;
                decimal? quantidadeVenda = itemCorrente.qtde_produto;
                // The packaging conversion is skipped when the item has no product, which keeps
                // the quantity unchanged.
                if (itemCorrente.ralritor_produto != null && codigoUnidadeVenda == itemCorrente.ralritor_produto.codi_unidade_medida_embalagem)
                    quantidadeVenda = itemCorrente.qtde_produto * itemCorrente.ralritor_produto.qtde_unidade_embalagem;
                decimal custoUnitario = (itemCorrente.cust_unitario ?? 0);
                decimal valorTotalItemVenda = Math.Round((decimal)(custoUnitario * quantidadeVenda), 2);
                // The quantity goes back into stock on the sale date, with the negative rounded
                // cost value.
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemCorrente.ralritor_produto, itemCorrente.codi_combinacao_grade ?? 0, venda.data_venda.Value.Date,
                                                                                                                 quantidadeVenda ?? 0, -valorTotalItemVenda, "VENDA",
                                                                                                                 Login.SeparaEstoquePorEmpresa ? (int)venda.codi_empresa : 0, false, "B");
                // Composition items are returned in the same way, using the converted quantity
                // times the ingredient quantity.
                if (UtilizaBaixaDeInsumosIngredientes && itemCorrente.ralritor_produto.ralritor_produto_composicao_item.Any())
                {
                    foreach (ralritor_produto_composicao_item itemIngrediente in itemCorrente.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        ralritor_produto itemProduto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                        GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, venda.data_venda.Value.Date,
                                                                   ((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                   itemIngrediente.ralritor_produto.prec_custo_atual_unitario * ((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                   "VENDA", Login.SeparaEstoquePorEmpresa ? (int)venda.codi_empresa : 0, false, "B");
                    }
                }
                // After removal the sale discount is cleared and promotions are recomputed, since
                // the grouped quantities changed.
                venda.ralritor_venda_base_item.Remove(itemCorrente);
                this.Contexto.ralritor_venda_base_item.DeleteObject(itemCorrente);
                venda.valo_desconto = 0;
                this.CalculaPromocaoProduto();
                this.AtualizaTotaisVenda();
                // The success message appears only when the parent reports the save worked.
                if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
            }
            catch (Exception exception)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + exception.Message);
            }

            this.formaPagamentoTextBox.Focus();
        }

        /// <summary>
        /// Delete is always marked handled, so it never reaches the grid or an open cell editor. It
        /// removes the item only when a cell is selected and not being edited.
        /// </summary>
        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (this.itensVendaPdvDataGrid.CelulaSelecionada != null && !this.itensVendaPdvDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }
        }

        /// <summary>
        /// Opens the item selection dialog for a sale in status "A" or "N" in edit mode. The sale
        /// must pass the parent's validation, have no payments, keep its date, and have a valid
        /// payment form. Every item chosen in the dialog is added, written out of stock and saved
        /// at once, and promotions and totals are refreshed after the dialog closes.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
        
            if (itemAtual.situ_venda != "A" && itemAtual.situ_venda != "N")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda já foi finalizada ou cancelada e seus itens não podem ser alterados.", CorFundo.Amarelo);
                return;
            }

            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarelo);
                return;
            }


            if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                this.formaPagamentoTextBox.Focus();
                return;
            }

            if (itemAtual.ralritor_venda_base_parcela.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe Recebimento lançado. \nÉ necessário EXCLUIR o Recebimento antes de INCLUIR novos itens.", CorFundo.Amarelo);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
                return;
            }

            // For a new sale the snapshot date is seeded from the draft, so the date check below
            // passes.
            if (View.IsAddingNew && ItemAlterado != null)
                ItemAlterado.data_venda = itemAtual.data_venda;

            if (ItemAlterado != null && ItemAlterado.data_venda.Value.Date != itemAtual.data_venda.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.", CorFundo.Amarelo);
                return;
            }

            short? codiFormaPagamento = itemAtual.codi_forma_pagamento;
            if (!this.Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Amarelo);
                this.formaPagamentoTextBox.Focus();
                return;
            }

            // A missing client is taken from the payment form's default client, or 0 when it has
            // none.
            cash_forma_pagamento formaPagamentoBase = this.Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                itemAtual.codi_relacionamento_cliente = 1;
                itemAtual.codi_relacionamento_cliente = formaPagamentoBase.codi_cliente_padrao ?? 0;
            }

            if (string.IsNullOrEmpty(this.nomeConsumidorTextBox.Text) && itemAtual.geral_relacionamento != null)
                this.nomeConsumidorTextBox.Text = TrataString.Trunca(itemAtual.geral_relacionamento.nome_razao_social, 45);
            this.inclusaoItemStackPanel.Visibility = Visibility.Visible;
            this.formaPagamentoStackPanel.Visibility = Visibility.Collapsed;
            this.itensVendaPdvDataGrid.Columns[9].Visibility = Visibility.Collapsed;
            // While including, the grid shrinks and the inclusion panel grows: 145 pixels with
            // product grades, 75 without. The grid loses 10 or 70 pixels, or 0 or 50, depending on
            // whether the fee and discount panel is used.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S")
            {
                if (PermiteDescontoNoPdv || UtilizaTaxaDeServico)
                    this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura - 10;
                else
                    this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura - 70;
                this.itensVendaPdvDataGrid.Margin = new Thickness(0, 5, 0, 0);
                this.inclusaoItemStackPanel.Height = 145;
            }

            else
            {
                if (PermiteDescontoNoPdv || UtilizaTaxaDeServico)
                    this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura;
                else
                    this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura - 50;
                this.itensVendaPdvDataGrid.Margin = new Thickness(0, 35, 0, 0);
                this.inclusaoItemStackPanel.Height = 75;
            }

            // The item count before the dialog decides below whether promotions need a new pass.
            int quantidadeDeItens = itemAtual.ralritor_venda_base_item.Count;
            // The sale discount is cleared before new items come in.
            itemAtual.valo_desconto = 0;
            this.taxaServicoEDescontoPdvStackPanel.Visibility = Visibility.Collapsed;
            SelecaoItemVendaPdv selecao = new SelecaoItemVendaPdv(itemAtual.data_venda.Value.Date, this.Contexto);
            selecao.Owner = Window.GetWindow(this);
            // Runs once for each item the dialog confirms, while the dialog stays open and clears
            // itself for the next one. The item is added, written out of stock, added to net and
            // unit count, and the sale moves to "A" with the current time before saving through
            // the parent.
            selecao.SelecaoSucesso += (o, closedEventArgs) =>
                {
                    itemAtual.ralritor_venda_base_item.Add(selecao.ItemAtual);
                    short? codigoUnidadeVenda = selecao.ItemAtual.codi_unidade_medida;
                    ralritor_produto prod = selecao.ItemAtual.ralritor_produto;

                    decimal? quantidadeVenda = selecao.ItemAtual.qtde_produto;
                    if (codigoUnidadeVenda == prod.codi_unidade_medida_embalagem)
                        quantidadeVenda = selecao.ItemAtual.qtde_produto * prod.qtde_unidade_embalagem;
                    decimal custoUnitario = (selecao.ItemAtual.cust_unitario ?? 0);
                    decimal valorTotalItemVenda = Math.Round((decimal)(custoUnitario * quantidadeVenda), 2);
            
                    // The converted quantity and rounded cost value leave stock on the sale date
                    // with both signs reversed.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(prod, selecao.ItemAtual.codi_combinacao_grade ?? 0, itemAtual.data_venda.Value.Date,
                                                                                                    -quantidadeVenda ?? 0, -valorTotalItemVenda,
                                                                                                    "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
                    // Composition items are written off here without first checking that the
                    // product has any.
                    if (UtilizaBaixaDeInsumosIngredientes)
                    {
                        foreach (ralritor_produto_composicao_item itemIngrediente in prod.ralritor_produto_composicao_item)
                        {
                            ralritor_produto itemProduto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                            GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, itemAtual.data_venda.Value.Date,
                                                                       -((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                       -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * ((decimal)quantidadeVenda * itemIngrediente.qtde_produto),
                                                                       "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
                        }
                    }

                    // Net and count grow by the item's total and raw quantity. AtualizaTotaisVenda
                    // recomputes both after the dialog.
                    itemAtual.valo_liquido += selecao.ItemAtual.valo_total;
                    itemAtual.qtde_unidades_vendidas += (selecao.ItemAtual.qtde_produto ?? 0);
                    itemAtual.situ_venda = "A";
                    itemAtual.data_venda = DateTime.Now;
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    this.barraRolagemItemFinal();
                    selecao.LimparTela();
                };
            selecao.ShowDialog();
            // Restores the normal layout and column 9 once the dialog closes.
            this.taxaServicoEDescontoPdvStackPanel.Visibility = PermiteDescontoNoPdv || UtilizaTaxaDeServico ? Visibility.Visible : Visibility.Collapsed;
            this.itensVendaPdvDataGrid.Height = ItensVendaPdvDataGridAltura;
            this.itensVendaPdvDataGrid.Margin = new Thickness(0, 00, 0, 00);
            this.itensVendaPdvDataGrid.Columns[9].Visibility = Visibility.Visible;

            // Promotions are recomputed only when the number of items changed.
            if (!(quantidadeDeItens == itemAtual.ralritor_venda_base_item.Count))
                this.CalculaPromocaoProduto();
            this.AtualizaTotaisVenda();
            this.inclusaoItemStackPanel.Visibility = Visibility.Collapsed;
            this.formaPagamentoStackPanel.Visibility = Visibility.Visible;
            this.formaPagamentoTextBox.Focus();
        }

        /// <summary>
        /// Applies the promotions active now to the sale items. Items of promoted products are
        /// first reset to price 1 with no discount. Quantities are then pooled per promotion, and
        /// for type "A" the units in whole multiples of the starting quantity get the promotional
        /// price. Totals are refreshed and saved at the end.
        /// </summary>
        private void CalculaPromocaoProduto()
        {
            // Returns at once when no promotion is registered at all.
            if (!this.Contexto.ralritor_promocao_produto.Any())
                return;

            ralritor_venda_base venda = (ralritor_venda_base) View.CurrentItem;
            if (venda == null)
                return;
            DateTime dataHoraAtual = DateTime.Now;
            List<ItemPromocaoProduto> produtosEmPromocaoVenda = new List<ItemPromocaoProduto>();
            // Items are grouped by product. Items without a product are skipped.
            foreach (var item in venda.ralritor_venda_base_item.GroupBy(p => p.codi_produto))
            {
                if (item.Key == null)
                    continue;
                ItemPromocaoProduto novoItem = new ItemPromocaoProduto();
                novoItem.codigoProduto = item.Key.Value;
                // Takes the first association of the product whose promotion window contains the
                // current time.
                var associacaoProduto =
                    this.Contexto.ralritor_promocao_produto_associacao.FirstOrDefault(
                                                                                   p => p.codi_produto == novoItem.codigoProduto && p.ralritor_promocao_produto.data_hora_inicio <= dataHoraAtual &&
                                                                                        p.ralritor_promocao_produto.data_hora_final >= dataHoraAtual);
                if (associacaoProduto != null)
                {
                    novoItem.codigoPromocaoVigente = (short) associacaoProduto.codi_promocao;
                    novoItem.tipoPromocao = associacaoProduto.ralritor_promocao_produto.tipo_promocao;
                    novoItem.qtdeInicial = associacaoProduto.ralritor_promocao_produto.qtde_inicial.Value;
                    novoItem.qtdeFinal = associacaoProduto.ralritor_promocao_produto.qtde_final.Value;
                    novoItem.precoUnitarioPromocao = associacaoProduto.ralritor_promocao_produto.prec_unitario_promocao.Value;
                    produtosEmPromocaoVenda.Add(novoItem);
                    // Every item of a promoted product is reset to its price 1 without discount
                    // before the promotion is applied.
                    foreach (ralritor_venda_base_item itemProd in venda.ralritor_venda_base_item.Where(p => p.codi_produto == novoItem.codigoProduto))
                    {
                        itemProd.valo_unitario = itemProd.ralritor_produto.prec_unitario1;
                        itemProd.perc_desconto = 0;
                        itemProd.valo_desconto = 0;
                        itemProd.valo_total = itemProd.qtde_produto * itemProd.valo_unitario;
                    }
                }
            }

            if (produtosEmPromocaoVenda.Any())
            {
                List<ItemPromocaoProduto> listaOrdenadaSomaProdutosPromocionados = produtosEmPromocaoVenda.OrderBy(p => p.codigoPromocaoVigente).ToList();
                // The index advances inside the while loop, so each pass handles one promotion
                // code, as the list is sorted by code. The quantities of all its products are
                // pooled and cast to int, which drops fractions.
                for (int i = 0; i <= listaOrdenadaSomaProdutosPromocionados.Count - 1;)
                {
                    ItemPromocaoProduto itemEmAndamento = listaOrdenadaSomaProdutosPromocionados[i];
                    int j = i;
                    int totalAdicionado = 0;
                    while (j <= listaOrdenadaSomaProdutosPromocionados.Count - 1 && itemEmAndamento.codigoPromocaoVigente == listaOrdenadaSomaProdutosPromocionados[j].codigoPromocaoVigente)
                    {
                        int codigoProduto = listaOrdenadaSomaProdutosPromocionados[j].codigoProduto;
                        totalAdicionado += (int)venda.ralritor_venda_base_item.Where(p => p.codi_produto == codigoProduto).Sum(p => p.qtde_produto);
                        j++;
                        i++;
                    }

                    // Type "A" rounds the pooled quantity down to a multiple of the starting
                    // quantity. For example, with a starting quantity of 3 and 7 units, the
                    // remainder is 1 and 6 units are promoted. Below the starting quantity nothing
                    // is discounted.
                    if (itemEmAndamento.tipoPromocao == "A" && totalAdicionado >= itemEmAndamento.qtdeInicial)
                    {
                        int intRestoDivisao = 0;
                        Math.DivRem(totalAdicionado, itemEmAndamento.qtdeInicial, out intRestoDivisao);
                        int totalAdicionadoPromocao = totalAdicionado - intRestoDivisao;
                        int promocionados = totalAdicionadoPromocao;
                        decimal precoUnitarioPromocao = itemEmAndamento.precoUnitarioPromocao;
                        foreach (ItemPromocaoProduto itemPrincipal in produtosEmPromocaoVenda)
                        {
                            if (itemPrincipal.codigoPromocaoVigente == itemEmAndamento.codigoPromocaoVigente)
                            {
                                int codigoProdutoPrincipal = itemPrincipal.codigoProduto;
                                foreach (ralritor_venda_base_item itemVenda in venda.ralritor_venda_base_item.Where(p => p.codi_produto == codigoProdutoPrincipal))
                                {
                                    decimal valoUniProduto = itemVenda.ralritor_produto.prec_unitario1;
                                    decimal? totalProduto = valoUniProduto * itemVenda.qtde_produto;
                                    // Promoted units are handed out item by item. For example, at
                                    // price 10.00 and promotional price 8.00, an item of 4 takes 4
                                    // units for 8.00 off, leaving 2. An item of 3 then takes the
                                    // last 2 for 4.00 off. Later items get 0.
                                    if (itemVenda.qtde_produto <= promocionados)
                                    {
                                        itemVenda.valo_desconto = totalProduto - (itemVenda.qtde_produto * precoUnitarioPromocao);
                                        promocionados -= (int)itemVenda.qtde_produto;
                                    }

                                    else if (itemVenda.qtde_produto > promocionados)
                                    {
                                        totalProduto = itemVenda.ralritor_produto.prec_unitario1 * promocionados;
                                        itemVenda.valo_desconto = totalProduto - (promocionados * precoUnitarioPromocao);
                                        promocionados = 0;
                                    }

                                    // The item percent is discount over unit price times quantity.
                                    // For example, 4.00 off 3 at 10.00 gives about 13.33, and the
                                    // total becomes 26.00.
                                    itemVenda.perc_desconto = itemVenda.valo_desconto != 0
                                                                  ? itemVenda.valo_desconto * 100 /
                                                                    (itemVenda.valo_unitario * itemVenda.qtde_produto)
                                                                  : 0;
                                    itemVenda.valo_total = (itemVenda.valo_unitario * itemVenda.qtde_produto) - itemVenda.valo_desconto;
                                }
                            }
                        }
                    }

                    else if (itemEmAndamento.tipoPromocao == "Q")
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", ATENÇÃO ! Promoção por Quantidade foi desativada. Avise a Gerência URGENTE", CorFundo.Vermelho);
                    }
                }
            }

            this.AtualizaTotaisVenda();
            this.Contexto.SaveChanges();
        }

        /// <summary>
        /// On entering the consumer name, the name and document are copied from the client. This
        /// happens only when the client's reduced code is above 10 or the current text starts with
        /// "CLIENTE", and CNPJ is preferred over CPF.
        /// </summary>
        private void nomeConsumidorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            if (!(itemAtual.geral_relacionamento != null && (itemAtual.geral_relacionamento.nume_codigo_reduzido > 10 || this.nomeConsumidorTextBox.Text.StartsWith("CLIENTE"))))
                return;
            this.nomeConsumidorTextBox.Text = TrataString.Trunca(itemAtual.geral_relacionamento.nome_razao_social, 45);
            if (!string.IsNullOrEmpty(itemAtual.geral_relacionamento.nume_cnpj))
                this.cpfCnpjConsumidorTextBox.Text = itemAtual.geral_relacionamento.nume_cnpj;
            else if (!string.IsNullOrEmpty(itemAtual.geral_relacionamento.nume_cpf))
                this.cpfCnpjConsumidorTextBox.Text = itemAtual.geral_relacionamento.nume_cpf;
        }

        /// <summary>
        /// Scrolls to the last item only when the grid holds at least 10 items.
        /// </summary>
        private void barraRolagemItemFinal()
        {
            if (this.itensVendaPdvDataGrid.Items.Count < 10)
                return;
            this.itensVendaPdvDataGrid.ScrollIntoView(this.itensVendaPdvDataGrid.Items.GetItemAt(this.itensVendaPdvDataGrid.Items.Count - 1));
            this.itensVendaPdvDataGrid.UpdateLayout();
        }

        private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.formaPagamentoTextBox.Focus();
        }

        /// <summary>
        /// Opens the relationship list filtered by 'C' as a popup, returning the choice into the
        /// client combo box.
        /// </summary>
        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos relacionamentos = new ListaRelacionamentos('C')
                                                   {
                                                       ListaBaseTela =
                                                           {
                                                               AbertaComoPopup = true,
                                                               ComboBoxRetornoPesquisa = this.clienteComboBox,
                                                               TipoComboBoxItem = typeof(RelacionamentosItem)
                                                           }
                                                   };
            Popup consultaPopup = new Popup(relacionamentos, Window.GetWindow(this));
            consultaPopup.ShowDialog();
        }

        /// <summary>
        /// Clears every item discount, rebuilds item totals as unit price times quantity, and
        /// clears the sale discount. Promotions are then applied again, so promotional discounts
        /// return.
        /// </summary>
        private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            foreach (ralritor_venda_base_item item in itemAtual.ralritor_venda_base_item)
            {
                item.valo_desconto = 0;
                item.perc_desconto = 0;
                item.valo_total = item.valo_unitario * item.qtde_produto;
            }

            itemAtual.perc_desconto = 0;
            itemAtual.valo_desconto = 0;
            this.CalculaPromocaoProduto();
            this.AtualizaTotaisVenda();
        }

        /// <summary>
        /// Validates and applies a cell edit by column header, then moves stock when the quantity
        /// changed. It recomputes promotions and totals and saves through the parent. A rejected
        /// edit sets Cancel, which keeps the grid in edit mode on that cell.
        /// </summary>
        private void ItensVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            ralritor_venda_base_item itemEditado = this.itensVendaPdvDataGrid.SelectedCells.First().Item as ralritor_venda_base_item;

            if (itemEditado == null || itemAtual.situ_venda == "F")
            {
                e.Cancel = true;
                return;
            }

            decimal valor = 0;
            // Only text that parses as a decimal is accepted, and negatives are rejected in every
            // column. Quantity must also be above zero.
            if (!decimal.TryParse(((System.Windows.Controls.TextBox) e.EditingElement).Text, out valor))
            {
                e.Cancel = true;
                return;
            }

            string nomeColuna = e.Column.Header.ToString();
            if (valor < 0 || (nomeColuna == "Quantidade" && valor <= 0) ||
                (nomeColuna == "Valor Unitário" && valor < 0) || (nomeColuna == "Valor Total" && valor < 0))
            {
                e.Cancel = true;
                return;
            }

            // Without permission to change prices, a unit price below the product's original price
            // is replaced by that price and the edit is cancelled.
            if (nomeColuna == "Valor Unitário" && !PermiteAlterarPrecoUnitario)
            {
                decimal precoOriginalDoProduto = Ralritor.Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, itemEditado.codi_unidade_medida, itemAtual.cash_forma_pagamento);
                if (valor < precoOriginalDoProduto)
                {
                    itemEditado.valo_unitario = precoOriginalDoProduto;
                    e.Cancel = true;
                    return;
                }
            }

            decimal qtdeAntesAlt = (itemEditado.qtde_produto ?? 0), qtdeDepoisAlt = (itemEditado.qtde_produto ?? 0);
            decimal totalItemAntesAlt = (itemEditado.valo_total ?? 0), totalItemDepoisAlt = (itemEditado.valo_total ?? 0);
            decimal valorUnitario = 0, valorDesconto = 0, percDesconto = 0;
            switch (nomeColuna)
            {
                // Quantities of products not marked fractional are rounded with banker's rounding,
                // and a result of 0 becomes 1. For example, 2.5 gives 2 and 0.4 gives 1. Item and
                // sale discounts are cleared.
                case "Quantidade":
                    bool unidadeFracionada = false;
                    // The fractional flag is read only when it has a value. A null flag counts as
                    // not fractional.
                    if ((this.Contexto.ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto).stat_unidade_fracionavel.HasValue))
                        unidadeFracionada = TrataBooleano.EhVerdadeiro(this.Contexto.ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto).stat_unidade_fracionavel);
                    if (!unidadeFracionada)
                    {
                        valor = Math.Round(valor);
                        if (valor == 0)
                            valor = 1;
                    }
                    
                    valorUnitario = itemEditado.valo_unitario ?? 0;
                    itemEditado.qtde_produto = qtdeDepoisAlt = valor;
                    valorDesconto = itemEditado.valo_desconto ?? 0;
                    itemEditado.valo_desconto = 0;
                    itemEditado.perc_desconto = 0;
                    itemAtual.valo_desconto = 0;
                    itemEditado.valo_total = (valorUnitario * qtdeDepoisAlt) - valorDesconto;
                    break;

                case "Valor Unitário":
                    // Unit prices above 10000 are rejected.
                    if (valor > 10000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_unitario = valorUnitario = valor;
                    qtdeDepoisAlt = itemEditado.qtde_produto ?? 0;
                    valorDesconto = itemEditado.valo_desconto ?? 0;
                    itemEditado.valo_desconto = 0;
                    itemEditado.perc_desconto = 0;
                    itemAtual.valo_desconto = 0;
                    itemEditado.valo_total = (valorUnitario * qtdeDepoisAlt) - valorDesconto;
                    break;

                case "Desconto (R$)":
                    valorUnitario = itemEditado.valo_unitario ?? 0;
                    qtdeDepoisAlt = itemEditado.qtde_produto ?? 0;
                    // A currency discount needs that permission and may not exceed unit price
                    // times quantity. For example, 6.00 off 3 at 10.00 gives 20 percent.
                    if (!PermiteDescontoEmReais || (valorUnitario * qtdeDepoisAlt) - valor < 0)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.valo_desconto = valorDesconto = valor;
                    itemEditado.perc_desconto = valorDesconto == 0 ? 0 : Math.Round((valorDesconto * 100) / (valorUnitario * qtdeDepoisAlt), 2);
                    itemEditado.valo_total = (valorUnitario * qtdeDepoisAlt) - valorDesconto;
                    break;

                case "Desconto (%)":
                    valorUnitario = itemEditado.valo_unitario ?? 0;
                    qtdeDepoisAlt = itemEditado.qtde_produto ?? 0;
                    // A percent discount needs the discount permission and at most 100. For
                    // example, 15 percent of 30.00 gives 4.50.
                    if (!PermiteDescontoNoPdv || valor > 100)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemEditado.perc_desconto = percDesconto = valor;
                    itemEditado.valo_desconto = Math.Round((valorUnitario * qtdeDepoisAlt * (percDesconto / 100)), 2);
                    itemEditado.valo_total = (valorUnitario * qtdeDepoisAlt) - itemEditado.valo_desconto;
                    break;

                case "Valor Total":
                    // A new total is rejected when it implies a unit price above 10000. A lower
                    // total is also rejected unless both discount permissions are on.
                    if (((valor / itemEditado.qtde_produto) > 10000) ||
                        (valor < itemEditado.valo_total && !(PermiteDescontoNoPdv && PermiteDescontoEmReais)))
                    {
                        e.Cancel = true;
                        return;
                    }

                    itemEditado.valo_total = totalItemDepoisAlt = valor;
                    qtdeDepoisAlt = itemEditado.qtde_produto ?? 0;
                    itemEditado.valo_desconto = 0;
                    itemEditado.perc_desconto = 0;
                    itemAtual.valo_desconto = 0;

                    decimal diferenca = totalItemDepoisAlt - totalItemAntesAlt;
                    // A higher total is spread into the unit price. For example, 4 at 25.00 raised
                    // to a total of 110.00 makes the unit price 27.50.
                    if (diferenca > 0)
                    {
                        itemEditado.valo_unitario += diferenca/qtdeDepoisAlt;
                    }

                    else if (diferenca < 0)
                    {
                        // A lower total becomes discount off the original price (4 units at 25.00 and a
                        // total of 90.00 give 10.00); the unit price keeps the rebuilt total as typed.
                        itemEditado.valo_desconto = Math.Max(Ralritor.Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, itemEditado.codi_unidade_medida, itemAtual.cash_forma_pagamento) * qtdeDepoisAlt - totalItemDepoisAlt, 0);
                        // Nao deixa criar desconto alterando o total do item, passar para o desconto.
                        decimal valorDigitado = itemEditado.valo_desconto ?? 0;
                        // The unit price is rebuilt from the typed total plus the computed
                        // discount, and the percent is taken over that rebuilt amount.
                        itemEditado.valo_unitario = (totalItemDepoisAlt + valorDigitado) / qtdeDepoisAlt;
                        itemEditado.perc_desconto = valorDigitado != 0 ? (valorDigitado * 100) / (itemEditado.valo_unitario * qtdeDepoisAlt) : 0;
                    }
                    break;
            }

            // Every column ends with the total rebuilt as unit price times quantity, rounded,
            // minus the item discount. This replaces the totals set in the cases above.
            itemEditado.valo_total = Math.Round((decimal)itemEditado.valo_unitario * (decimal)itemEditado.qtde_produto, 2) - itemEditado.valo_desconto;
            // Stock moves only when the quantity changed, by before minus after in base units. For
            // example, 2 to 5 moves -3, and boxes of 12 move -36. The value passed is the
            // difference of the two totals captured before the switch, and only the "Valor Total"
            // case updates one of them.
            if (qtdeAntesAlt != qtdeDepoisAlt)
            {
                short? codigoUnidadeVenda = itemEditado.codi_unidade_medida;
                decimal quantidadeVenda = qtdeAntesAlt;
                decimal quantidadeVendaOriginal = qtdeDepoisAlt;
                if (codigoUnidadeVenda == itemEditado.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    quantidadeVenda = qtdeAntesAlt * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                    quantidadeVendaOriginal = qtdeDepoisAlt * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                }
                GerenciadorEstoqueProdutos.AtualizaEstoque(itemEditado.ralritor_produto, itemEditado.codi_combinacao_grade ?? 0, itemAtual.data_venda.Value.Date, quantidadeVenda - quantidadeVendaOriginal,
                                                                                                            totalItemDepoisAlt - totalItemAntesAlt,
                                                                                                            "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
   
                // Estornar e Cobrar Estoque dos Itens da Composicao
                if (UtilizaBaixaDeInsumosIngredientes && itemEditado.ralritor_produto.ralritor_produto_composicao_item.Any())
                {
                    foreach (ralritor_produto_composicao_item itemIngrediente in itemEditado.ralritor_produto.ralritor_produto_composicao_item)
                    {
                        ralritor_produto itemProduto = this.Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngrediente.codi_produto_item);
                        GerenciadorEstoqueProdutos.AtualizaEstoque(itemProduto, 0, ItemAlterado.data_venda.Value.Date,
                                                                   ((quantidadeVenda - quantidadeVendaOriginal)) * itemIngrediente.qtde_produto,
                                                                   itemIngrediente.ralritor_produto.prec_custo_atual_unitario * ((quantidadeVenda - quantidadeVendaOriginal) * itemIngrediente.qtde_produto),
                                                                   "VENDA", Login.SeparaEstoquePorEmpresa ? (int)itemAtual.codi_empresa : 0, false, "B");
                    }
                }
            }

            // Promotions and totals are recomputed, and with a sale discount its percent over
            // gross is refreshed before the parent saves.
            this.CalculaPromocaoProduto();
            this.AtualizaTotaisVenda();
            if (itemAtual.valo_desconto > 0)
                itemAtual.perc_desconto = Math.Round((decimal) ((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100), 2);
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        /// <summary>
        /// Highlights the focused cell. A white cell turns black with yellow text and a
        /// green-yellow border, and any other cell turns light blue with black text. Brushes are
        /// compared by reference to the shared Brushes instances.
        /// </summary>
        private void ItensDataGridCell_GotFocus(object sender, RoutedEventArgs e)
        {
            ((DataGridCell) sender).BorderThickness = new Thickness(1);
            ((DataGridCell) sender).BorderBrush = Brushes.Red;
            if (((DataGridCell) sender).Background == Brushes.White)
            {
                ((DataGridCell) sender).BorderBrush = Brushes.GreenYellow;
                ((DataGridCell) sender).Background = Brushes.Black;
                ((DataGridCell) sender).Foreground = Brushes.Yellow;
            }

            else
            {
                ((DataGridCell) sender).Foreground = Brushes.Black;
                ((DataGridCell) sender).Background = Brushes.LightBlue;
            }
        }

        /// <summary>
        /// Restores a cell on losing focus. A black cell goes back to white with blue text, and any
        /// other cell becomes medium spring green with black text.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            ((DataGridCell) sender).BorderThickness = new Thickness(1);
            ((DataGridCell) sender).BorderBrush = Brushes.White;
            ((DataGridCell) sender).Foreground = Brushes.Blue;
            if (((DataGridCell) sender).Background == Brushes.Black)
            {
                ((DataGridCell) sender).Background = Brushes.White;
                ((DataGridCell) sender).Foreground = Brushes.Blue;
            }

            else
            {
                ((DataGridCell) sender).Background = Brushes.MediumSpringGreen;
                ((DataGridCell) sender).Foreground = Brushes.Black;
            }
        }

        /// <summary>
        /// Opens a fixed web address through the shell, which uses the system's default handler.
        /// </summary>
        private void AbrirSite(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.ProcessStartInfo pagina = new System.Diagnostics.ProcessStartInfo("http://www.fornecedor.example");
            System.Diagnostics.Process.Start(pagina);
        }

        /// <summary>
        /// A sale percent that does not parse or exceeds 100 restores the shown value and keeps
        /// focus. Otherwise discount is gross times percent, rounded. For example, 10 percent of
        /// 250.00 gives 25.00, and any positive discount makes columns 3 to 6 read-only.
        /// </summary>
        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            decimal percDesconto = 0;
            if (!decimal.TryParse(this.percDescontoVendaTextBox.Text, out percDesconto) || percDesconto > 100)
            {
                this.percDescontoVendaTextBox.Text = string.Format("{0:n2}", itemAtual.perc_desconto);
                this.percDescontoVendaTextBox.Focus();
                return;
            }
            itemAtual.valo_desconto = Math.Round((decimal) ((itemAtual.valo_bruto * percDesconto)/100), 2);
            if (itemAtual.valo_desconto > 0)
            {
                for (int c = 3; c <= 6; c++)
                    this.itensVendaPdvDataGrid.Columns[c].IsReadOnly = true;
            }

            this.AtualizaTotaisVenda();
        }

        /// <summary>
        /// A value that does not parse or exceeds gross restores the shown value and keeps focus. A
        /// changed value with a nonzero gross sets the discount and its percent, for example 25.00
        /// of 250.00 gives 10. Columns 3 to 6 are read-only exactly while the discount is positive.
        /// </summary>
        private void valorDescontoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            decimal valorDesconto = 0;
            if (!(decimal.TryParse(this.valorDescontoVendaTextBox.Text, out valorDesconto) && (valorDesconto <= itemAtual.valo_bruto)))
            {
                this.valorDescontoVendaTextBox.Text = string.Format("{0:n2}", itemAtual.valo_desconto);
                this.valorDescontoVendaTextBox.Focus();
                return;
            }

            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_bruto) && itemAtual.valo_desconto != valorDesconto)
            {
                itemAtual.valo_desconto = valorDesconto;
                itemAtual.perc_desconto = Math.Round((decimal)((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100), 2);
            }

            for (int c = 3; c <= 6; c++)
                this.itensVendaPdvDataGrid.Columns[c].IsReadOnly = itemAtual.valo_desconto > 0;
            this.AtualizaTotaisVenda();
        }

        /// <summary>
        /// When focus moves from the discount box to a TitaniumButton, a Return key press is
        /// simulated.
        /// </summary>
        private void valorDescontoTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }

        /// <summary>
        /// Skipped with no sale, a finished sale, or outside edit mode. An invalid or above-100
        /// percent restores the shown value. With a nonzero gross and a changed percent, the fee
        /// becomes gross times percent, rounded, and totals are refreshed.
        /// </summary>
        private void PercTaxaServicoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            if (itemAtual == null || itemAtual.situ_venda == "F" || TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;

            decimal percTaxaServico = 0;
            if (!decimal.TryParse(this.percTaxaServicoTextBox.Text, out percTaxaServico) || percTaxaServico > 100)
            {
                this.percTaxaServicoTextBox.Text = string.Format("{0:n2}", itemAtual.perc_taxa_servico);
                this.percTaxaServicoTextBox.Focus();
                return;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_bruto) || itemAtual.perc_taxa_servico == percTaxaServico)
                return;

            itemAtual.valo_taxa_servico = Math.Round((decimal)((itemAtual.valo_bruto * percTaxaServico) / 100), 2);
            itemAtual.perc_taxa_servico = percTaxaServico;
            this.AtualizaTotaisVenda();
        }

        /// <summary>
        /// Same guards as the fee percent. The fee may not exceed gross, and a changed value sets
        /// the percent, for example 15.00 of 150.00 gives 10. A Return press is simulated when
        /// focus moves to a TitaniumButton.
        /// </summary>
        private void ValorTotalTaxaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            if (itemAtual == null || itemAtual.situ_venda == "F" || TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;
            decimal valorTaxaServico = 0;
            if (!(decimal.TryParse(this.valorTotalTaxaTextBox.Text, out valorTaxaServico) && (valorTaxaServico <= itemAtual.valo_bruto)))
            {
                this.valorTotalTaxaTextBox.Text = string.Format("{0:n2}", itemAtual.valo_taxa_servico);
                this.valorTotalTaxaTextBox.Focus();
                return;
            }
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.valo_bruto) && itemAtual.valo_taxa_servico != valorTaxaServico)
            {
                itemAtual.valo_taxa_servico = valorTaxaServico;
                itemAtual.perc_taxa_servico = Math.Round((decimal)((itemAtual.valo_taxa_servico / itemAtual.valo_bruto) * 100), 2);
                this.AtualizaTotaisVenda();
            }
            if (e.NewFocus is TitaniumButton)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
        }

        /// <summary>
        /// Shows a birthday greeting when the typed client code is above 10. The lookup uses the
        /// client code already on the sale. The client must be a person of type "F" with a birth
        /// year after 1900 whose month and day, as "MMdd", match today; for example "0315" on March
        /// 15.
        /// </summary>
        private void ClienteComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            int codigoDigitacaoCliente = 0;
            int.TryParse(this.clienteTextBox.Text, out codigoDigitacaoCliente);
            if (codigoDigitacaoCliente > 10)
            {
                geral_relacionamento cliente;
                cliente = this.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
                if (cliente != null && cliente.tipo_fisica_juridica == "F" && !GerenciadorObjetos.EstaNullOuMinValue(cliente.data_nascimento) && cliente.data_nascimento.Value.Year > 1900 && cliente.data_nascimento.Value.ToString("MMdd") == DateTime.Today.ToString("MMdd"))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", tem ANIVERSARIANTE na área !\nParabéns " + cliente.nome_razao_social, CorFundo.Azul);
                }
            }
        }

        /// <summary>
        /// Leaving the payment box runs the same client update as a binding update.
        /// </summary>
        private void FormaPagamentoComboBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.FormaPagamentoComboBox_OnSourceUpdated(null, null);
        }

        /// <summary>
        /// Applies a typed payment form's default client. This happens only when the sale has no
        /// client, its client is some form's default, or its reduced code is below 11, so
        /// registered clients are kept. A form without a default client sets client 1 when its sale
        /// modality is 1, and 0 otherwise. A code of zero, or one that does not parse or is
        /// unknown, does nothing.
        /// </summary>
        private void FormaPagamentoComboBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            short codigoFormaPagamento = 0;
            short.TryParse(this.formaPagamentoTextBox.Text, out codigoFormaPagamento);
            if (codigoFormaPagamento == 0)
                return;
            var formaPagamentoBase = this.Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == codigoFormaPagamento);
            if (formaPagamentoBase == null)
                return;
            ralritor_venda_base itemAtual = (ralritor_venda_base) View.CurrentItem;
            geral_relacionamento clienteAtual = this.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
            if (clienteAtual == null ||
                this.Contexto.cash_forma_pagamento.Any(p => p.codi_cliente_padrao == itemAtual.codi_relacionamento_cliente) ||
                clienteAtual.nume_codigo_reduzido < 11)
            {
                if (GerenciadorObjetos.EstaNuloOuZero(formaPagamentoBase.codi_cliente_padrao))
                    itemAtual.codi_relacionamento_cliente = (short?) (formaPagamentoBase.codi_modalidade_venda == 1 ? 1 : 0);
                else
                    itemAtual.codi_relacionamento_cliente = formaPagamentoBase.codi_cliente_padrao;
            }
        }

        /// <summary>
        /// F10 reaches WPF as a system key, so it is matched through SystemKey here to open the
        /// payment form search.
        /// </summary>
        private void formaPagamentoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                FormaPagamentoPesquisaButton_Click(null, null);
            }
        }

        /// <summary>
        /// Switches the logged-in company, allowed only for a sale not yet stored, with a
        /// codi_venda of 0 or less.
        /// </summary>
        private void TrocarEmpresaButton_Click(object sender, RoutedEventArgs e)
        {
            ralritor_venda_base itemAtual = (ralritor_venda_base)View.CurrentItem;
            if(itemAtual.codi_venda > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esta venda já foi inicializada !", CorFundo.Vermelho);
            }
            else
            {
                short codigoEmpresaAnterior = Titanium.Login.EmpresaRegistrada.codi_empresa;
                SelecaoTrocaEmpresa selecaoTrocaEmpresa = new SelecaoTrocaEmpresa(Titanium.Login.EmpresaRegistrada.codi_empresa);
                selecaoTrocaEmpresa.Owner = null;

                // After a successful choice, permissions of all users are initialized for the new
                // company for the three permission sets. If the company had no permission rows
                // before, each user's rows are cloned from the previous company. Errors are
                // reported and the switch goes on.
                selecaoTrocaEmpresa.SelecaoSucesso += (o, closedEventArgs) =>
                {
                    selecaoTrocaEmpresa.Close();
                    this.trocarEmpresaButton.Focus();
                    try
                    {
                        short codigoEmpresaAtual = Titanium.Login.EmpresaRegistrada.codi_empresa;
                        bool empresaSemPermissoes = !Titanium.Login.ContextoTitanium.sistema_permissao.Any(p => p.codi_empresa == codigoEmpresaAtual);
                        foreach (Titanium.sistema_usuario usuario in Titanium.Login.ContextoTitanium.sistema_usuario.ToList())
                        {
                            Titanium.Utilitarios.GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Titanium.Permissoes));
                            Titanium.Utilitarios.GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Cash.Permissoes));
                            Titanium.Utilitarios.GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Permissoes));
                        }

                        if (empresaSemPermissoes)
                        {
                            foreach (Titanium.sistema_usuario usuario in Titanium.Login.ContextoTitanium.sistema_usuario.ToList())
                                Titanium.Utilitarios.GerenciadorPermissoes.ClonaPermissoes(usuario, usuario, codigoEmpresaAnterior, codigoEmpresaAtual);
                        }
                    }
                    catch (Exception exception)
                    {
                        ExcecaoValrazo.mostrarMensagem("Troca de Empresa", null, exception);
                    }
                    // Stores the new company code as the user's last sale company.
                    GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Titanium.Parametros.E_CODIGO_EMPRESA_ULTIMA_VENDA, Titanium.Login.EmpresaRegistrada.codi_empresa.ToString());
                    try
                    {
                        this.empresaImage.Source = null;
                        BitmapImage logo = new BitmapImage();
                        logo.BeginInit();
                        // OnLoad with IgnoreImageCache reads the logo file afresh, so a different
                        // company's logo at the same path is not taken from the image cache.
                        logo.CacheOption = BitmapCacheOption.OnLoad;
                        logo.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        logo.UriSource = new Uri(GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_LOGO_EMPRESA));
                        logo.EndInit();
                        this.empresaImage.Source = logo;
                    }
                    catch { }
                    // Simulated Escape then Return are sent after the switch.
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                };

                selecaoTrocaEmpresa.ShowDialog();
            }
        }
    }
}
