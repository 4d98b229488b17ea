/*
 * Runs the WPF detail screen of a pre-sale (ralritor_prevenda): its header, item grid,
 * installments and discounts, and the printed mirror, delivery order and contract. Each handler
 * works on the current item of the BindingListCollectionView taken from DetalhePreVenda and on the
 * entity context passed to the constructor. Adding, editing or deleting items and changing the
 * sale date move stock through GerenciadorEstoqueProdutos.AtualizaEstoque. AtualizaTotais then
 * recomputes the header totals, and the enclosing DetalheBase saves through GravaRegistro.
 * AntesDeGravar reads the static ItemAlterado, which AoAlterarOuIncluir and DepoisDeGravar fill
 * with the stored sale date, so one of them must run before an existing pre-sale is saved.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Cash;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using MouseKeyboardLibrary;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.PreVenda.Relatorios;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.Venda.Relatorios;
using Ralritor.Movimento.Estoque;
using Ralritor.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.PreVenda
{
    /// <summary>
    /// Descrição da interação para Detalhe.xaml
    /// </summary>
    public partial class GridDetalhePreVenda : UserControl, IDetalheGrid
    {
        private List<string> errosValidacao = new List<string>();
        public List<string> ErrosValidacao
        {
            get { return errosValidacao; }
            set { errosValidacao = value; }
        }
        //Define o papel de acesso a tela
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_PreVendaTL; } }
        
        /// <summary>
        /// Per instance, so each control keeps the view that its own constructor took from
        /// DetalhePreVenda.
        /// </summary>
        private BindingListCollectionView View;
        
        /// <summary>
        /// Read by the mirror and delivery-order buttons, which take the pre-sale to print from its
        /// CurrentItem.
        /// </summary>
        public BindingListCollectionView ViewAtual { get { return View; } }
                 
        /// <summary>
        /// The context handed over by the constructor. Every query, SaveChanges, Refresh and
        /// DeleteObject in this control goes through it, and the pre-sale objects reached through
        /// View are the ones it tracks and saves.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// Static, so all instances of this control share it. Only data_prevenda is ever filled:
        /// the sale date as it was stored when editing began or after the last save. Item inclusion
        /// and exclusion and AntesDeGravar compare it with the current date to detect a date
        /// change. It starts as null, and AntesDeGravar dereferences it for existing records
        /// without a null check.
        /// </summary>
        public static ralritor_prevenda ItemAlterado = null;

        /// <summary>
        /// Define visibilidade publica do campo na tela de Detalhe
        /// </summary>
        public Panel ContainerCampos { get { return camposGrid; } }
        /// <summary>
        /// Define o primeiro elemento da tela de Detalhe que deverá ganhar o foco quando ela carregar
        /// </summary>
        public UIElement PrimeiroCampo { get { return formaPagamentoComboBox; } }

        /// <summary>
        /// Diz se o valor unitário do produto pode ser editado
        /// </summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }

        /// <summary>
        /// Diz se o sistema utiliza controle de estoque
        /// </summary>
        public static bool UtilizaControleDeEstoque { get; set; }

        /// <summary>
        /// Diz se o sistema vai exibir um AVISO quando tentar incluir um produto sem estoque ativo
        /// </summary>
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }

        /// <summary>
        /// Diz se o sistema utiliza venda de produto por embalagem
        /// </summary>
        public static bool UtilizaVendaPorEmbalagem { get; set; }

        /// <summary>
        /// Informa se o sistema utiliza busca de produtos por referencia
        /// </summary>
        public static bool UtilizaBuscaPorReferencia { get; set; }

        /// <summary>
        /// Informa se o sistema utiliza pausa de leitor para inserir quantidade
        /// </summary>
        public static bool UtilizaPausaParaDigitarQuantidade { get; set; }

        /// <summary>
        /// Informa se o sistema utiliza o padrão EAN13 para códigos de produto na hora da venda
        /// </summary>
        public static bool UtilizaEtiquetaBalanca { get; set; }

        /// <summary>
        /// Informa se o sistema utiliza grade de produtos
        /// </summary>
        public static bool UtilizaGradeDeProdutos { get; set; }
        /// <summary>
        /// Takes the shared static view from DetalhePreVenda, so this control edits whatever item
        /// that view points at; DataContext is null when the view has no current item. Every static
        /// flag below is reloaded from the registered company's parameters each time a control is
        /// constructed, so the values from the most recent construction apply to all instances.
        /// </summary>
        public GridDetalhePreVenda(RalritorEntidades contexto)
        {
            InitializeComponent();
            View = DetalhePreVenda.View;
            Contexto = contexto;
            DataContext = View.CurrentItem as ralritor_prevenda;
            // Unit-price editing needs both the company parameter set to "S" and the current user
            // holding the price-change permission. If either is missing, the grid-edit handler
            // resets any lowered unit price to the product's original price.
            PermiteAlterarPrecoUnitario = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" && Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN);
            
            UtilizaControleDeEstoque = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaVendaPorEmbalagem = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            // The scale-label flag is set when either of the two scale-load parameters is "S";
            // with neither set it stays false.
            UtilizaEtiquetaBalanca = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S";
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
            // The contract button is only visible when a contract model is configured;
            // contratoDeVendaButton_OnClick reads the same parameter to choose the report.
            if (String.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_DO_CONTRATO_DE_VENDA)))
                contratoDeVendaButton.Visibility = Visibility.Collapsed;

            //Popular o combobox de busca por cliente usando a classe "RelacionamentosItem" e trazendo itens "C" de relacionamento e status ativo
            var cliCmb = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "");
            clienteComboBox.ItemsSource = cliCmb.ListaItens;
        }

        /// <summary>
        /// Fills the summary labels of an existing pre-sale and repairs items whose product
        /// navigation is empty. For each such item the product code is looked up in
        /// ralritor_produto_inativo. When found, it is reactivated through
        /// GerenciadorProdutoInativo and the navigation is reloaded from ralritor_produto, so later
        /// stock, price and contract code finds a product. Then it adjusts the price column, the
        /// vendor list and the real-estate buttons.
        /// </summary>
        private void GridDetalhePreVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            #region Carrega informações de tela
            
            // Skipped while a new record is being added, because InicializaNovo sets the labels to
            // zero itself.
            if (!View.IsAddingNew && View.CurrentItem != null)
            {
                // Sum over the nullable quantities returns a non-null total (zero for no items),
                // so .Value is read from a value that is present; "N0" prints it without decimals.
                totalItensLabel.Content = itemAtual.ralritor_prevenda_item.Sum(p => p.qtde_produto).Value.ToString("N0");
                valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", (View.CurrentItem as ralritor_prevenda).valo_bruto);
                valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", (View.CurrentItem as ralritor_prevenda).valo_liquido);
                var valorRecebido = (View.CurrentItem as ralritor_prevenda).ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
                valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", valorRecebido);
                // The label flips to "Troco" once the installments cover the net value. For
                // example, net 100,00 with 120,00 received shows "Troco" and 20,00, while 70,00
                // received shows "Valor a Pagar" and 30,00; Math.Abs keeps both amounts positive.
                tipoPagarTrocoLabel.Content = valorRecebido >= (View.CurrentItem as ralritor_prevenda).valo_liquido ? "Troco" : "Valor a Pagar";
                valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs(((View.CurrentItem as ralritor_prevenda).valo_liquido - valorRecebido).Value));
                // Only items whose product is missing from ralritor_produto are visited. A code
                // found in neither table leaves the item without a product.
                foreach (var itemAusente in itemAtual.ralritor_prevenda_item.Where(p => p.ralritor_produto == null))
                {
                    var prodAusente = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                    if (prodAusente != null)
                    {
                        GerenciadorProdutoInativo.ReativarProduto(Contexto, prodAusente);
                        itemAusente.ralritor_produto =
                            Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                    }
                }
            }
            // The check uses only the user permission, not the company parameter. The column at
            // index 3 becomes read-only and gets a right-aligned style that builds on the style of
            // column 1, so it keeps that column's look.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN))
            {
                itensVendaDataGrid.Columns[3].IsReadOnly = true;
                var alingStyle = new Style(typeof(DataGridCell));
                alingStyle.Setters.Add(new Setter{Property = System.Windows.Controls.TextBox.TextAlignmentProperty, Value = TextAlignment.Right});
                alingStyle.BasedOn = itensVendaDataGrid.Columns[1].CellStyle;
                itensVendaDataGrid.Columns[3].CellStyle = alingStyle;
            }
            #endregion

            // Replacing ItemsSource can drop the current selection, so the selected vendor is
            // saved first and restored afterwards.
            object currentSelectedValue = vendedorComboBox.SelectedValue;            
            // The list holds employees flagged as vendors that are either active ("A") or already
            // the pre-sale's vendor, so an inactive vendor still shows on older records. The last
            // argument is true unless the company manages vendors per business unit.
            vendedorComboBox.ItemsSource = new FuncionariosItem(p => p.stat_vendedor == true && (p.codi_funcionario == itemAtual.codi_funcionario_vendedor || p.stat_funcionario=="A"), "", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_GERENCIAR_VENDEDORES_POR_UNIDADE_DE_NEGOCIO_SN) != "S").ListaItens;
            vendedorComboBox.SelectedValue = currentSelectedValue;

            // In real-estate mode the delivery-order button is hidden and the cancellation
            // (distrato) button is shown.
            if (Titanium.Login.AtividadeImobiliariaCompraVenda)
            {
                //esconde o botão de ordem de entrega
                ordemEntregaButton.Visibility = Visibility.Collapsed;
                
                //exibe o botão de distrato de venda
                distratoVendaButton.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Adds a new pre-sale through the view, makes it current and the DataContext, and fills
        /// defaults. These are today's date and time, status "N" (the value item inclusion later
        /// switches to "A"), zero values and codes, the responsible user, a vendor, a payment form
        /// and client, and the next contract number. itemPrevio is not used.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {

            // AddNew puts the view into IsAddingNew, which OnLoaded, AntesDeGravar,
            // incluirItemButton_OnClick and AoAlterarOuIncluir test to tell a new record from an
            // edited one.
            var novoBindObject = View.AddNew() as ralritor_prevenda;
            //Cria um novo objeto e adiciona a ItemsSource
            DataContext = novoBindObject;
            View.MoveCurrentTo(novoBindObject);
            novoBindObject.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            novoBindObject.data_prevenda = DateTime.Today;
            novoBindObject.situ_prevenda = "N";
            novoBindObject.valo_desconto = 0;
            novoBindObject.perc_desconto = 0;
            novoBindObject.valo_bruto = 0;
            novoBindObject.valo_liquido = 0;
            novoBindObject.codi_prevenda = 0;
            novoBindObject.codi_orcamento = 0;
            novoBindObject.valo_custo_prevenda = 0;
            novoBindObject.hora_prevenda = DateTime.Now.TimeOfDay;
            // The default payment form is the first one flagged as default for sales. Its default
            // client is copied as well and may be null, which the lookup below then fills.
            var formaPagamentoPadrao = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda.Value);
            if (formaPagamentoPadrao != null)
            {
                novoBindObject.codi_forma_pagamento = formaPagamentoPadrao.codi_forma_pagamento;
                novoBindObject.codi_relacionamento_cliente = formaPagamentoPadrao.codi_cliente_padrao;
            }
            else novoBindObject.codi_forma_pagamento = 1;
            // With no client yet, the first relationship whose name contains "CLIENTE A VISTA" is
            // used; if there is none, the client stays empty and AntesDeGravar will refuse the
            // save.
            if (novoBindObject.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                var clienteVistaPadrao = Contexto.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE A VISTA"));
                if (clienteVistaPadrao != null)
                    novoBindObject.codi_relacionamento_cliente = clienteVistaPadrao.codi_relacionamento;
            }

            novoBindObject.codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario;
            // A user linked to employee records becomes the vendor through the first linked
            // employee.
            if (Login.UsuarioRegistrado.geral_funcionario.Any())
                novoBindObject.codi_funcionario_vendedor = Login.UsuarioRegistrado.geral_funcionario.First().codi_funcionario;
            else if (Contexto.geral_funcionario.Where(p => p.stat_vendedor == true).Count() == 1)
            {
                // When the user has no employee record and exactly one vendor exists, no vendor
                // code is set here; two simulated Enter key presses are sent to whichever control
                // has keyboard focus.
                KeyboardSimulator.KeyPress(Keys.Return);
                KeyboardSimulator.KeyPress(Keys.Return);
            }

            // OnLoaded skips its label filling while adding, so the money labels are reset here
            // explicitly.
            valorBrutoLabel.Content = "0,00";
            valorLiquidoLabel.Content = "0,00";
            valorPagarTrocoLabel.Content = "0,00";
            valorPagarTrocoLabel.Content = "0,00";

            // The contract number continues the company's sequence: if its highest nume_contrato
            // is 41, the new pre-sale gets 42. The sum is computed as int and cast back to short.
            // A company with no pre-sales yet leaves the field at its default.
            if (Contexto.ralritor_prevenda.Any(p=>p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                novoBindObject.nume_contrato =(short) (Contexto.ralritor_prevenda.Where(p=>p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(q=>q.nume_contrato)+1);
            // Each call subscribes another anonymous handler, and every one of them focuses the
            // first field whenever its visibility changes.
            PrimeiroCampo.IsVisibleChanged += delegate { PrimeiroCampo.Focus(); };
        }

        /// <summary>
        /// Runs before the parent saves. It validates the header and item prices, moves stock when
        /// an existing pre-sale's date was changed, saves, checks the user's discount limit and
        /// opens the installment dialog. It returns true only when payment was completed, setting
        /// the status to "F", or "A" otherwise. Each failed check shows a red alert, focuses the
        /// field involved and returns false.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            #region Verifica consistência das informações
            // A future date or a year before 2014 is refused. A null date also fails here, because
            // Convert.ToDateTime of a null value gives DateTime.MinValue, whose year is 1.
            if (itemAtual.data_prevenda > DateTime.Today || Convert.ToDateTime(itemAtual.data_prevenda).Year < 2014)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data da Pré-venda RECUSADA !", CorFundo.Vermelho, 0);
                dataVendaTextBox.Focus();
                return false;
            }

            // A net value of zero or less is refused, so a pre-sale with no items or with its
            // whole value discounted cannot be saved.
            if (itemAtual.valo_liquido <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda não pode ter valor igual ou menor que zero.", CorFundo.Vermelho, 0);
                dataVendaTextBox.Focus();
                // The simulated Tab moves focus one step past the date box.
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                return false;
            }

            if (itemAtual.codi_relacionamento_cliente == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cliente inválido.", CorFundo.Vermelho, 0);
                clienteTextBox.Focus();
                return false;
            }

            if (itemAtual.codi_forma_pagamento == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Forma de Pagamento inválida.", CorFundo.Vermelho, 0);
                formaPagamentoTextBox.Focus();
                return false;
            }

            // Both lookups use First, which throws if the stored code has no row; the two null
            // checks above only rule out missing codes.
            int codigoFormaPagamento = (int)itemAtual.codi_forma_pagamento;
            int codigoCliente = (int)itemAtual.codi_relacionamento_cliente;
            cash_forma_pagamento formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);
            geral_relacionamento cliente = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoCliente);

            // A payment form that requires a registered client refuses clients whose
            // nume_codigo_reduzido is below 11; the alert text names these as the standard
            // clients.
            if (formaPagamento.exig_cliente_cadastrado.Value && cliente.nume_codigo_reduzido < 11)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa forma de pagamento exige um cliente cadastrado. Não é possível selecionar um dos clientes padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).", CorFundo.Vermelho, 0);
                clienteTextBox.Focus();
                return false;
            }
            
            //se o nome do consumidor estiver em branco voltar o nome do cliente como nome do consumidor
            if (string.IsNullOrEmpty(itemAtual.nome_consumidor))
                itemAtual.nome_consumidor = itemAtual.geral_relacionamento.nome_razao_social.Trunca(45);
            
            // The minimum-price check runs only when the company enables minimum prices, the user
            // lacks the permission to sell below them, and at least one item's product has a
            // positive minimum.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRECO_MINIMO_DE_VENDA_SN) == "S" && !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_PermiteVendaAbaixoDoPrecoMinimoSN) && itemAtual.ralritor_prevenda_item.Any(p => p.ralritor_produto.prec_unitario_minimo > 0))
            {
                // True when a percentage discount exists only on the header while every item
                // discount is zero, so the item totals alone do not show the price actually
                // charged.
                var descontoSomenteNaVenda = itemAtual.perc_desconto > 0 && itemAtual.ralritor_prevenda_item.Sum(q => q.valo_desconto.Value) == 0;
                foreach (var itemProduto in itemAtual.ralritor_prevenda_item.Where(p => p.ralritor_produto.prec_unitario_minimo > 0))
                {
                    // The effective unit price is the item total divided by its quantity, rounded
                    // to four places. For example, 95,00 for 10 units gives 9,5, which is below a
                    // minimum of 9,80.
                    var versaoTipo1 = Math.Round((itemProduto.valo_total ?? 0)/(itemProduto.qtde_produto ?? 0), 4);
                    var produto = itemProduto.ralritor_produto;
                    var abaixoDoMinimo = versaoTipo1 < produto.prec_unitario_minimo;
                    // When the discount lives only on the header, the unit price is also tested
                    // after applying the header percentage. For example, 10,00 at 5% gives 9,5000,
                    // which still fails a 9,80 minimum. The first failing product stops the save.
                    if (!abaixoDoMinimo && descontoSomenteNaVenda)
                        abaixoDoMinimo = Math.Round((itemProduto.valo_unitario ?? 0) * (1 - (itemAtual.perc_desconto ?? 0)/100),4) < produto.prec_unitario_minimo;
                    if (abaixoDoMinimo)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Valor Unitário do produto " + produto.codi_barras + "-" + produto.nome_produto + "\nestá abaixo do PREÇO MÍNIMO PERMITIDO (R$" + produto.prec_unitario_minimo + ")", CorFundo.Vermelho, 0);
                        return false;
                    }
                }
            }
            #endregion

            // Only when an existing pre-sale's date differs from the stored date in ItemAlterado.
            // Stock is first returned at the old date, then taken again at the new date, so the
            // movement appears on the right day.
            if (!View.IsAddingNew && itemAtual.data_prevenda != ItemAlterado.data_prevenda)
            {
                // The items are copied to a list so both loops visit the same set while the
                // context is saved in between.
                var itensPrevenda = itemAtual.ralritor_prevenda_item.ToList();

                //Nessa hora estão sendo devolvidos os itens do estoque pela data antiga            
                foreach (var itemPrevenda in itensPrevenda)
                {
                    decimal? qtdeParaBaixar = itemPrevenda.qtde_produto;
                    // A quantity sold in the product's package unit is converted to base units: 3
                    // boxes of 12 move 36.
                    if (itemPrevenda.codi_unidade_medida == itemPrevenda.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeParaBaixar = itemPrevenda.qtde_produto * itemPrevenda.ralritor_produto.qtde_unidade_embalagem;
                    // The stock value is unit cost times converted quantity, rounded to cents;
                    // 1,50 of cost for 36 units gives 54,00, passed negated in both loops.
                    decimal valorItem = Math.Round(((itemPrevenda.cust_unitario ?? 0) * (qtdeParaBaixar ?? 0)), 2);
                    // A positive quantity returns stock at the old date. The company code is
                    // passed only when stock is kept per company; otherwise it is 0.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemPrevenda.ralritor_produto,
                        itemPrevenda.codi_combinacao_grade ?? 0, ItemAlterado.data_prevenda.Value, (decimal)qtdeParaBaixar,
                        -valorItem, "PREVENDA", Login.SeparaEstoquePorEmpresa ? (itemAtual.codi_empresa ?? 0) : (short)0, false,"B");
                    // Each returned item is saved at once; the takings of the second loop are
                    // persisted by the GravaRegistro call further down.
                    Contexto.SaveChanges();
                }
                //Depois, os itens são deduzidos do estoque pela data nova
                foreach (var itemPrevenda in itensPrevenda)
                {
                    // The same conversion as above, but the quantity is negated so stock is taken
                    // at the new date.
                    decimal? qtdeParaBaixar = itemPrevenda.qtde_produto;
                    if (itemPrevenda.codi_unidade_medida == itemPrevenda.ralritor_produto.codi_unidade_medida_embalagem)
                        qtdeParaBaixar = itemPrevenda.qtde_produto * itemPrevenda.ralritor_produto.qtde_unidade_embalagem;
                    decimal valorItem = Math.Round(((itemPrevenda.cust_unitario ?? 0) * (qtdeParaBaixar ?? 0)), 2);
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemPrevenda.ralritor_produto,
                        itemPrevenda.codi_combinacao_grade ?? 0, itemAtual.data_prevenda.Value, -(decimal)qtdeParaBaixar,
                        -valorItem, "PREVENDA", Login.SeparaEstoquePorEmpresa ? (itemAtual.codi_empresa ?? 0) : (short)0, false,"B");
                }
            }

            // Header gross, discount and net are recomputed from the items so the saved record and
            // the installment dialog see matching values.
            AtualizaTotais();

            // The record is written before the discount check and the installment dialog. If
            // either later fails, this save stays in place and only the return value tells the
            // parent to stop.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

            //VERIFICA O USUÁRIO E OS DESCONTOS PERCENTUAIS DA VENDA. Se tiver sem usuário marca o usuário atual, verifica o limite de desconto e se usuario atual tem limite, pede senha de gerente se tiver necessidade.
            if (!VerificaDescontoUsuario(true)) return false;

            // Set inside the Closed handler, which runs before ShowDialog returns, so it is final
            // by the time the status is chosen.
            var resultado = false;
            //Sempre exibe a seleção de parcela
            var selecaoParcela = new SelecaoParcelas(itemAtual, Contexto);

            // On close the totals are refreshed and payment is accepted only if the dialog
            // reported it finished and the installments cover the net value. If the payment form
            // requires cheques, at least one installment must also have modality 4 or 5. For
            // example, a net of 100,00 paid as 60,00 + 40,00 passes, while 60,00 alone fails.
            selecaoParcela.Closed += delegate
                    {
                        AtualizaTotais();                                        
                        if (selecaoParcela.pagamentoFinalizado)
                        {
                            var valorRecebido = itemAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
                            if (valorRecebido >= itemAtual.valo_liquido
                                && (!formaPagamento.exig_cheques.EhVerdadeiro()
                                    || (formaPagamento.exig_cheques.EhVerdadeiro()
                                        && itemAtual.ralritor_prevenda_parcela.Any(p=>p.nume_modalidade == 4 || p.nume_modalidade == 5))))
                                resultado = true;
                        }
                        else MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário concluir o pagamento da venda para gravá-la.", CorFundo.Vermelho, 0);

                        // Once installments exist, the header discount fields are locked and the
                        // zero-discount button is hidden, so the paid amount cannot drift from the
                        // net value; with no installments they are unlocked again.
                        if (itemAtual.ralritor_prevenda_parcela.Any())
                        {
                            zerarDescontosButton.Visibility = Visibility.Hidden;
                            percDescontoVendaTextBox.defineEditavel(false);
                            valorDescontoVendaTextBox.defineEditavel(false);
                        }
                        else
                        {
                            zerarDescontosButton.Visibility = Visibility.Visible;
                            percDescontoVendaTextBox.defineEditavel(true);
                            valorDescontoVendaTextBox.defineEditavel(true);
                        }
                    };

            // The owner keeps the dialog above this window; ShowDialog blocks until it closes.
            selecaoParcela.Owner = Window.GetWindow(this);
            selecaoParcela.ShowDialog();
            // "F" marks an accepted payment; any other outcome leaves or sets "A".
            itemAtual.situ_prevenda = resultado ? "F" : "A";
            // Store values win, so installment objects are reloaded from the database and local
            // changes to them are discarded.
            Contexto.Refresh(RefreshMode.StoreWins, itemAtual.ralritor_prevenda_parcela);
            if (!resultado) vendedorTextBox.Focus();

            return resultado;
        }

        /// <summary>
        /// Runs after a successful save. It records the stored date of the saved pre-sale in a
        /// fresh ItemAlterado, so later edits compare against the saved date. It also offers the
        /// print choice when the company parameter asks for it and releases the locks held on the
        /// record by the current user. It returns true unconditionally.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {

            // A new object replaces the shared one each time; without a current item its date
            // stays null.
            ItemAlterado = new ralritor_prevenda();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = ((ralritor_prevenda) View.CurrentItem).codi_prevenda;
                var itemTemp = Contexto.ralritor_prevenda.First(p => p.codi_prevenda == codigoItemAtual);
                ItemAlterado.data_prevenda = itemTemp.data_prevenda;
            }
            //mostra a opção de imprimir a pre-venda se o parametro permitir
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EXIBE_OPCAO_DE_IMPRESSAO_APOS_INCLUIR_PRE_VENDA_SN) == "S")
            {
                // The dialog receives the current pre-sale and the shared context and blocks until
                // closed.
                var aviso = new SelecaoDocumentoPreVenda(View.CurrentItem as ralritor_prevenda, Contexto);
                aviso.Owner = Window.GetWindow(this);
                aviso.ShowDialog();
            }
            
            // The locks are released for the current pre-sale and the logged-in user after the
            // optional print dialog has closed.
            Titanium.Utilitarios.Trava.LiberaTravas(View.CurrentItem as ralritor_prevenda, Titanium.Login.UsuarioRegistrado.codi_usuario);
            Titanium.Utilitarios.GerenciadorMemoria.LimpaLixo();
            return true;
        }

        /// <summary>
        /// Compares the discount on the current pre-sale with the maximum of its responsible user,
        /// read from the Titanium database. It returns true when there is no user, the user is not
        /// found, the item gross is zero, or the limit is kept. On a violation it either warns
        /// (pedeSenhaGerente false, used by AtualizaTotais) or opens the manager authorization
        /// dialog and returns its outcome (true, used by AntesDeGravar).
        /// </summary>
        private bool VerificaDescontoUsuario(bool pedeSenhaGerente = false)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            #region Verificação do Usuário colocado na venda e seus descontos máximos
            var codigoUsuario = itemAtual.codi_usuario_responsavel;
            
            if (codigoUsuario == 0) return true; //Se o código do usuário não tiver sido informado, não há de se fazer outra coisa. Só liberar a gravação da venda

            // An empty warning at the end of both checks means the limit was respected.
            var letraAdvertencia = "";
            var percentualDescontoAtual = 0M;
            using (var dbLogin = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var usuarioResponsavelVenda = dbLogin.sistema_usuario.FirstOrDefault(p => p.codi_usuario == codigoUsuario);

                if (usuarioResponsavelVenda == null) return true; //Se não conseguiu achar os dados do usuário sai pela metade.

                // A user with no configured maximum gets 0%, so any discount above zero is a
                // violation.
                var percentualMaximo = usuarioResponsavelVenda.perc_desconto_maximo_venda ?? 0;
                var valorBrutoProdutos = 0m;
                percentualDescontoAtual = (decimal) itemAtual.perc_desconto;

                // The first check uses the header percentage as typed or computed.
                if (percentualDescontoAtual > percentualMaximo) letraAdvertencia = "O usuário " + usuarioResponsavelVenda.nome_usuario + " não pode conceder descontos na venda superiores a " + string.Format("{0:###,##0.00}", percentualMaximo) + "%.";

                // Item gross is the sum of unit price times quantity, each rounded to cents,
                // independent of the item discounts.
                itemAtual.ralritor_prevenda_item.ToList().ForEach(p => valorBrutoProdutos += Math.Round((decimal)(p.valo_unitario * p.qtde_produto), 2));
                // With no gross, a percentage cannot be computed, and the discount is accepted.
                if (valorBrutoProdutos == 0) return true; //Evita a divisão por zero
                var valorTotalLiquido = itemAtual.ralritor_prevenda_item.Sum(p => p.valo_total);
                // The ratio is rounded to two places before multiplying by 100, so the result is
                // in whole percent. For example, gross 300,00 with items totalling 280,00 gives
                // 0,0667, then 0,07, then 7%, which exceeds a 6,5% maximum.
                percentualDescontoAtual = Math.Round((valorBrutoProdutos - (decimal) valorTotalLiquido)/valorBrutoProdutos, 2) * 100;
                // When both checks fail, this item-based message replaces the header one, because
                // the text is assigned rather than appended.
                if (percentualDescontoAtual > percentualMaximo) letraAdvertencia = "O desconto total dos itens da venda é igual a " + string.Format("{0:###,##0.0000}", percentualDescontoAtual) + "%. O usuário " + usuarioResponsavelVenda.nome_usuario + " não pode conceder descontos na venda superiores a " + string.Format("{0:###,##0.00}", percentualMaximo) + "%.";

                if (string.IsNullOrEmpty(letraAdvertencia)) return true; //se não houve a violação do desconto usa esse usuário mesmo e pode sair da verificação.
                
                if (!pedeSenhaGerente)
                    MensagemAlerta.Exibe(letraAdvertencia, CorFundo.Amarelo, 0);
                else
                {
                    //Se era para pedir a senha de gerente, vai pedir a senha de gerente
                    var autorizacaoDesconto = new AutorizacaoDesconto(percentualDescontoAtual, percentualMaximo);
                    // Stays false unless the dialog raises SelecaoSucesso, so closing it any other
                    // way refuses the save.
                    bool resultadoAutorizacaoDesconto = false;
                    autorizacaoDesconto.Owner = Window.GetWindow(this);
                    // An authorized discount makes the authorizing user the responsible user of
                    // the pre-sale.
                    autorizacaoDesconto.SelecaoSucesso += delegate { itemAtual.codi_usuario_responsavel = autorizacaoDesconto.CodigoUsuarioAutorizacaoDesconto; resultadoAutorizacaoDesconto = true; };
                    autorizacaoDesconto.ShowDialog();
                    return resultadoAutorizacaoDesconto;
                }

                // Only reached on the warning path; focus moves to the zero-discount button so the
                // user can clear the discount.
                zerarDescontosButton.Focus();
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Ação ao reverter alterações e sair da tela de Detalhe
        /// </summary>
        /// <returns></returns>
        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Called when editing or inclusion starts. It resets ItemAlterado and stores the current
        /// pre-sale's date as saved in the database. FirstOrDefault lets a pre-sale that is not yet
        /// stored leave the date null instead of throwing.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_prevenda();
            if (View.CurrentItem != null)
            {
                var codigoItemAtual = ((ralritor_prevenda) View.CurrentItem).codi_prevenda;
                var itemTemp = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == codigoItemAtual);
                if (itemTemp != null)
                    ItemAlterado.data_prevenda = itemTemp.data_prevenda;
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {

        }

        /// <summary>
        /// Opens the employee search as a popup that writes its choice into vendedorComboBox.
        /// </summary>
        private void vendedorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var funcionarios = new ListaFuncionarios {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = vendedorComboBox, TipoComboBoxItem = typeof (FuncionariosItem)}};
            //abre o popup com a tela de pesquisa dos Funcionario
            new Popup(funcionarios, Window.GetWindow(this)).ShowDialog();
            // Store values win, so employee entities are reloaded from the database after the
            // popup closes and local changes to them are discarded.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_funcionario);
        }

        /// <summary>
        /// Recomputes the header from the items: gross, header discount when items carry discounts,
        /// and net. It refreshes every summary label and then warns, without asking for
        /// authorization, if the responsible user's discount limit is exceeded. Callers run it
        /// after any change to items, discounts or installments.
        /// </summary>
        public void AtualizaTotais()
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;

            //Bruto = Soma de (Total) - Soma(Desconto) Para o usuário final ou a coluna total tem que ser a soma de ((unitário * quantidade) - desconto)
            itemAtual.valo_bruto = itemAtual.ralritor_prevenda_item.Sum(p => p.valo_total + p.valo_desconto.Value);

            var descontoItensTotal = itemAtual.ralritor_prevenda_item.Sum(p => p.valo_desconto); //Se for um valor maior que zero...
            // Item discounts take over the header: their sum becomes the header discount and its
            // share of gross the percentage, e.g. 10,00 of 150,00 gives 6,67%. The header discount
            // boxes are disabled while this holds. Without item discounts the boxes are enabled
            // and the header discount keeps whatever was typed.
            if (descontoItensTotal > 0)
            {
                itemAtual.valo_desconto = descontoItensTotal;
                itemAtual.perc_desconto = Math.Round(((decimal) itemAtual.valo_desconto/(decimal) itemAtual.valo_bruto)*100, 2);
                valorDescontoVendaTextBox.IsEnabled = percDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                valorDescontoVendaTextBox.IsEnabled = percDescontoVendaTextBox.IsEnabled = true;                
            }                
            // Net is gross minus the header discount, e.g. 150,00 - 10,00 = 140,00.
            itemAtual.valo_liquido = itemAtual.valo_bruto - itemAtual.valo_desconto;
            
            totalItensLabel.Content = itemAtual.ralritor_prevenda_item.Sum(p => p.qtde_produto).Value.ToString("N0");
            valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
            // Received value is the sum of the installments; the two labels after it use the same
            // Troco or Valor a Pagar rule as OnLoaded.
            var valorRecebido = itemAtual.ralritor_prevenda_parcela.Sum(p => p.valo_parcela);
            valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", valorRecebido);
            tipoPagarTrocoLabel.Content = valorRecebido >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
            valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", Math.Abs((itemAtual.valo_liquido - valorRecebido).Value));

            // Called with authorization off, so an excess only produces a yellow warning here;
            // AntesDeGravar repeats the check with the manager dialog.
            VerificaDescontoUsuario();
        }

        /// <summary>
        /// Opens the payment-form search as a popup that writes its choice into
        /// formaPagamentoComboBox.
        /// </summary>
        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var formaPagamento = new ListaFormaPagamento {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = formaPagamentoComboBox, TipoComboBoxItem = typeof (FormasPagamentoItem)}};
            //abre o popup com a tela de pesquisa das Formas de Pagamento
            var popProd = new Popup(formaPagamento, Window.GetWindow(this));
            popProd.ShowDialog();
        }

        /// <summary>
        /// Previewed at the control level, so these shortcuts fire whichever child has focus:
        /// Insert adds an item, Ctrl+Z zeroes discounts and Ctrl+D opens installments. Each is
        /// marked handled so the focused control does not also act on the key. The last two work
        /// only while their buttons are visible.
        /// </summary>
        private void GridDetalheVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
            if (e.Key == Key.Z && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && zerarDescontosButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                zerarDescontosButton_OnClick(null,null);
            }
            if (e.Key == Key.D && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control && detalharParcelasButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                DetalharParcelasButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Deletes the item selected in the grid. It refuses pre-sales already turned into a sale,
        /// the screen outside edit mode, and a pending date change. Otherwise it deletes the
        /// installments, returns the item's stock, frees a real-estate product, removes the item,
        /// recomputes totals and saves through the parent.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {            
            var itemAtual = View.CurrentItem as ralritor_prevenda;

            //essa checagem é necessaria pois algumas informações
            //do item da venda influenciam valores de contrato que afetam recebimento por parcelas
            if (itemAtual.ralritor_venda.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa pré-venda já virou venda e seus itens não podem ser alterados.", CorFundo.Amarelo, 0);
            }
            else if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {                
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarelo, 0);
            }
            else
            {
                // With ItemAlterado still null the date comparison is skipped and deletion is
                // allowed.
                if(ItemAlterado != null && itemAtual.data_prevenda != ItemAlterado.data_prevenda)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ",  Quando está ALTERANDO a DATA da Venda NÃO é permitido EXCLUIR ITENS.", CorFundo.Amarelo, 0);
                }
                else
                {
                    // The item comes from the first selected cell; with nothing selected the
                    // method returns without changing anything.
                    var itemVenda = itensVendaDataGrid.SelectedCells.Select(c => c.Item).FirstOrDefault() as ralritor_prevenda_item;
                    if (itemVenda == null) return;
                    //Só exclui parcelas se existirem
                    if (itemAtual.ralritor_prevenda_parcela.Any())
                    {
                        //utiliza o ToList pois a coleção itemAtual.ralritor_prevenda_parcela é modificada internamente pelo linq.

                        foreach (var sparcela in itemAtual.ralritor_prevenda_parcela.ToList())
                            Contexto.ralritor_prevenda_parcela.DeleteObject(sparcela);
                    }
                    // Any exception from the stock update, removal or save is caught and shown in
                    // a message box; focus still moves to the date box afterwards.
                    try
                    {
                        // Package units are converted to base units as in AntesDeGravar, e.g. 2
                        // boxes of 6 return 12.
                        decimal? qtdeParaBaixar = itemVenda.qtde_produto;
                        if (itemVenda.codi_unidade_medida == itemVenda.ralritor_produto.codi_unidade_medida_embalagem)
                            qtdeParaBaixar = itemVenda.qtde_produto * itemVenda.ralritor_produto.qtde_unidade_embalagem;
                        decimal valorItem = Math.Round(((itemVenda.cust_unitario ?? 0) * (qtdeParaBaixar ?? 0)), 2);


                        #region Estorno
                        // A positive quantity returns the item's stock at the pre-sale's current
                        // date, with the negated cost value.
                        GerenciadorEstoqueProdutos.AtualizaEstoque(itemVenda.ralritor_produto,
                                                               itemVenda.codi_combinacao_grade ?? 0,itemAtual.data_prevenda.Value, (decimal) qtdeParaBaixar,
                                                               -valorItem, "PREVENDA", Login.SeparaEstoquePorEmpresa ? (itemAtual.codi_empresa ?? 0) : (short)0, false,"B");

                        //se é imobiliária ao excluir um produto da venda alterar de VENDIDO para Disponivel
                        if (Titanium.Login.AtividadeImobiliariaCompraVenda)
                        {
                            // Undoes what item inclusion writes on a real-estate product: status
                            // back to "D", dates cleared, notes emptied, and the vendor and client
                            // codes stored in codi_fornecedor_exclusivo and codi_ncm set to 0.
                            itemVenda.ralritor_produto.stat_atual_imovel = "D";
                            itemVenda.ralritor_produto.data_alteracao = itemVenda.ralritor_produto.data_preco = null;
                            itemVenda.ralritor_produto.info_adicionais = "";
                            itemVenda.ralritor_produto.codi_ncm = itemVenda.ralritor_produto.codi_fornecedor_exclusivo = 0;
                        }
                        #endregion

                        (View.CurrentItem as ralritor_prevenda).ralritor_prevenda_item.Remove(itemVenda);

                        //Só exclui parcelas se existirem
                        if (itemAtual.ralritor_prevenda_parcela.Any())
                        {
                            //utiliza o ToList pois a coleção itemAtual.ralritor_prevenda_parcela é modificada internamente pelo linq.

                            foreach (var sparcela in itemAtual.ralritor_prevenda_parcela.ToList())
                                itemAtual.ralritor_prevenda_parcela.Remove(sparcela);
                        }

                        // Totals are recomputed after removal so the saved header matches the
                        // remaining items.
                        AtualizaTotais();

                        // The success alert appears only when the parent's save reports success.
                        if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde, 0);
                    }
                    catch (Exception a)
                    {
                        
                        MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + a.Message);
                    }
                    
                    // The simulated Tab moves focus one step past the date box.
                    dataVendaTextBox.Focus();
                    KeyboardSimulator.KeyPress(Keys.Tab);
                }
            }
        }

        /// <summary>
        /// Chooses the print path from the access point's ticket layout: 0 or unset shows the
        /// mirror report, 1 prints a ticket through GeradorTicketPreVenda, and any other value does
        /// nothing.
        /// </summary>
        private void ticketButton_OnClick(object sender, RoutedEventArgs e)
        {

            var layoutTicketEscolhido = Login.PontoDeAcesso.layo_ticket ?? 0;
            if (layoutTicketEscolhido == 0)
            {
                espelhoButton_OnClick(null, null);
            }
            if (layoutTicketEscolhido == 1)
            {
                var itemAtual = View.CurrentItem as ralritor_prevenda;
                var ticketPreVenda = new GeradorTicketPreVenda(itemAtual, Contexto);
                ticketPreVenda.ImprimeTicket(1);
            }
        }

        /// <summary>
        /// The Delete key is always marked handled in the grid. It removes the selected item only
        /// when the current cell is not being edited.
        /// </summary>
        private void ItensVendaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (!itensVendaDataGrid.CelulaSelecionada.IsEditing)
                {
                    excluirItemButton_OnClick(null, null);
                }
            }            
        }

        /// <summary>
        /// Validates the typed header percentage. Text that is not a number, or above 100, is
        /// replaced by the stored percentage and focus returns to the box. A valid value sets the
        /// header discount to gross times percentage over 100, rounded to cents, e.g. 3% of 250,00
        /// gives 7,50. Net is not recomputed here; it changes on the next AtualizaTotais.
        /// </summary>
        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            decimal percDesconto = 0m;
            if (!decimal.TryParse(percDescontoVendaTextBox.Text, out percDesconto) || percDesconto > 100)
            {
                percDescontoVendaTextBox.Text = string.Format("{0:n2}", itemAtual.perc_desconto);
                percDescontoVendaTextBox.Focus();
                return;
            }
            itemAtual.valo_desconto = Math.Round(((itemAtual.valo_bruto ?? 0) * percDesconto)/100, 2);

            // Grid columns 3 to 6 are read-only while a header discount is positive and editable
            // again when it is zero.
            for (int i = 3; i <= 6; i++)
            {
                var coluna = itensVendaDataGrid.Columns[i];
                coluna.IsReadOnly = itemAtual.valo_desconto > 0;
            }
        }

        /// <summary>
        /// Validates the typed header discount value. Text that is not a number, or above gross, is
        /// replaced by the stored value. A changed value on a non-zero gross also sets the
        /// percentage, e.g. 7,50 of 250,00 gives 3,00%. It then locks or unlocks grid columns 3 to
        /// 6 and recomputes totals.
        /// </summary>
        private void valorDescontoTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            decimal valorDesconto = 0m;
            if (!decimal.TryParse(valorDescontoVendaTextBox.Text, out valorDesconto) || valorDesconto > itemAtual.valo_bruto)
            {
                valorDescontoVendaTextBox.Text = string.Format("{0:n2}", itemAtual.valo_desconto);
                valorDescontoVendaTextBox.Focus();
                return;
            }
            // With a zero gross no percentage can be derived, so the stored discount is left as it
            // was.
            if ((!(itemAtual.valo_bruto ?? 0).EstaNuloOuZero()) && (itemAtual.valo_desconto != valorDesconto))
            {                
                itemAtual.valo_desconto = valorDesconto;
                itemAtual.perc_desconto = Math.Round(((decimal) itemAtual.valo_desconto/(decimal) itemAtual.valo_bruto)*100, 2);
            }                       

            for (int i = 3; i <= 6; i++)
            {
                var coluna = itensVendaDataGrid.Columns[i];                
                coluna.IsReadOnly = (itemAtual.valo_desconto??0) > 0;
            }
            // AtualizaTotais overwrites the header discount with the item discounts whenever those
            // are positive.
            AtualizaTotais();
        }

        /// <summary>
        /// A double click on the installment grid opens the installment dialog, but only while its
        /// button is enabled.
        /// </summary>
        private void ParcelasDataGrid_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (detalharParcelasButton.IsEnabled) DetalharParcelasButton_OnClick(null, null);
        }

        /// <summary>
        /// Rotina para inserir um novo item na "venda"
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Adds products through the SelecaoItemPreVenda dialog. It refuses a pre-sale already
            // turned into a sale, one under cancellation ("D"), the screen outside edit mode, a
            // missing vendor, failed parent validation and a pending date change. Otherwise it
            // checks the payment form, deletes existing installments, fills a missing client and
            // opens the dialog, which can add several products before closing.
            var itemAtual = View.CurrentItem as ralritor_prevenda;

            //essa checagem é necessaria pois algumas informações
            //do item da venda influenciam valores de contrato que afetam recebimento por parcelas
            if (itemAtual.ralritor_venda.Any())
            {
                // An item change would alter values the sale already derived from this pre-sale,
                // so inclusion is blocked once any sale exists.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa pré-venda já virou venda. Seus itens não podem ser alterados.", CorFundo.Amarelo, 0);
            }
            else if (itemAtual.situ_prevenda == "D")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já foi registrado o DISTRATO.", CorFundo.Vermelho, 0);
            }
            else if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarelo, 0);
            }
            else if (vendedorComboBox.SelectedValue == null)
            {
                // A vendor must be chosen first; focus goes to the vendor text box.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Informe o VENDEDOR antes de se inserir novos produtos.", CorFundo.Amarelo, 0);
                vendedorTextBox.Focus();
            }
            else if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade())
            {
                // VerificaValidade on the parent DetalheBase reported a problem; focus returns to
                // the vendor field.
                vendedorComboBox.Focus();
            } 
            else
            {
                var codiFormaPagamento = itemAtual.codi_forma_pagamento; //Utilizado para controlar se modificará preço ou não
                #region Exclui o item do estoque se era uma venda modificada

                if (View.IsAddingNew) //Anula a regra caso a venda seja nova.
                    ItemAlterado.data_prevenda = itemAtual.data_prevenda;

                // An edited pre-sale whose date differs from the stored one cannot receive items
                // until it is saved, because AntesDeGravar moves the existing stock between the
                // two dates.
                if (ItemAlterado != null && itemAtual.data_prevenda != ItemAlterado.data_prevenda)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Quando está ALTERANDO a DATA da  NÃO é permitido INCLUIR ITENS.", CorFundo.Amarelo, 0);
                }
                else
                {

                    #endregion
                    // Checked with Any first so the First below cannot throw for a missing code.
                    if (!Contexto.cash_forma_pagamento.Any(p => p.codi_forma_pagamento == codiFormaPagamento))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente a FORMA DE PAGAMENTO.", CorFundo.Amarelo, 0);
                        formaPagamentoTextBox.Focus();
                        return;
                    }
                    var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codiFormaPagamento);
                    //Só exclui parcelas se existirem
                    if (itemAtual.ralritor_prevenda_parcela.Any())
                    {
                        //utiliza o ToList pois a coleção itemAtual.ralritor_prevenda_parcela é modificada internamente pelo linq.

                        foreach (var sparcela in itemAtual.ralritor_prevenda_parcela.ToList())
                            Contexto.ralritor_prevenda_parcela.DeleteObject(sparcela);
                    }
                    //adicionar o cliente a venda

                    //Verifica a forma de pagamento e se tiver o checkbox de alteração de preco da forma de pagamento marcar além disso define o cliente como sendo o padrão da forma de pagamento e senão tiver um cliente padrão vincula como cliente de numero 1
                    if(itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
                    {
                        // A missing client becomes relationship 1, or the payment form's default
                        // client when it has one.
                        itemAtual.codi_relacionamento_cliente = 1;
                        if (!formaPagamento.codi_cliente_padrao.EstaNuloOuZero())
                            itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao;
                    }

                    // The dialog receives the payment form, client and date, so the product prices
                    // it offers depend on them; a null sale date throws here.
                    var selecao = new SelecaoItemPreVenda(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0, itemAtual.data_prevenda.Value, itemAtual){Owner = Window.GetWindow(this)};
                    // Runs for every product the user confirms in the dialog, which stays open and
                    // is cleared for the next one.
                    selecao.SelecaoSucesso += delegate
                        {
                            //Verica se o item já existe na sessão atual da grid e soma a quantidade definida aos itens ja existentes;                            
                            var item = itemAtual.ralritor_prevenda_item.FirstOrDefault(p => p.codi_produto == selecao.ItemAtual.codi_produto && (p.codi_combinacao_grade ?? 0) == (selecao.ItemAtual.codi_combinacao_grade ?? 0) && p.codi_unidade_medida == selecao.ItemAtual.codi_unidade_medida && p.valo_unitario == selecao.ItemAtual.valo_unitario && p.info_adicionais == selecao.ItemAtual.info_adicionais);
                            //caso exista, soma as figuras dos itens
                            if (item != null)
                            {                            
                                // Quantity, total and discount of the new selection are added to
                                // the existing line.
                                item.qtde_produto += selecao.ItemAtual.qtde_produto;
                                item.valo_total += selecao.ItemAtual.valo_total;
                                item.valo_desconto += selecao.ItemAtual.valo_desconto;
                                // The merged percentage divides the summed discount by the summed
                                // total, e.g. 2,00 over 38,00 gives 5,26.
                                item.perc_desconto = Math.Round((decimal)(item.valo_desconto / item.valo_total * 100), 2);
                            }
                            else itemAtual.ralritor_prevenda_item.Add(selecao.ItemAtual);                            

                            // The product is loaded from the context to read its package unit and
                            // to mark it on real-estate sales.
                            var ralritorProduto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == (int?)selecao.ItemAtual.codi_produto);

                            var unidadeUtilizada = selecao.ItemAtual.codi_unidade_medida;
                            decimal? qtdeParaBaixar = selecao.ItemAtual.qtde_produto;
                            // Package quantities are converted to base units, e.g. 2 boxes of 12
                            // take 24.
                            if (unidadeUtilizada == ralritorProduto.codi_unidade_medida_embalagem)
                                qtdeParaBaixar = selecao.ItemAtual.qtde_produto * ralritorProduto.qtde_unidade_embalagem;
                           
                            // Stock value is cost times converted quantity, rounded to cents, and
                            // both quantity and value are passed negated so stock is taken at the
                            // pre-sale's date.
                            var valorItem = Math.Round(((selecao.ItemAtual.cust_unitario ?? 0) * (qtdeParaBaixar ?? 0)), 2);
                            GerenciadorEstoqueProdutos.AtualizaEstoque(ralritorProduto,
                                selecao.ItemAtual.codi_combinacao_grade ?? 0, itemAtual.data_prevenda.Value,
                                -(decimal) qtdeParaBaixar,
                                -valorItem, "PREVENDA",
                                Login.SeparaEstoquePorEmpresa ? (itemAtual.codi_empresa ?? 0) : (short)0, false,"B");
                            // Totals are recomputed before the save so the stored header includes
                            // the new line.
                            AtualizaTotais();


                            //Atualiza o status e insere o código conforme código da PreVenda se a venda ainda estiver com o statu "N" = Nova
                            if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true) && itemAtual.situ_prevenda == "N")
                            {
                                // A pre-sale still in status "N" is being stored for the first
                                // time. Its new code is copied onto the first item, the status
                                // becomes "A" and the context is saved again; later saves skip
                                // this block.
                                itemAtual.ralritor_prevenda_item.First().codi_prevenda = itemAtual.codi_prevenda;
                                itemAtual.situ_prevenda = "A";
                                Contexto.SaveChanges();
                            }

                            //se é imobiliária ao incluir um produto na venda alterar o produto para que ele fique marcado como VENDIDO
                            if (Login.AtividadeImobiliariaCompraVenda)
                            {
                                // In real-estate mode the product is marked sold ("V"). It records
                                // today's price date, a note with client, pre-sale number, time
                                // and user, the vendor in codi_fornecedor_exclusivo and the client
                                // in codi_ncm. Item exclusion and the cancellation undo these
                                // fields.
                                ralritorProduto.stat_atual_imovel = "V";
                                ralritorProduto.data_preco = DateTime.Today;
                                ralritorProduto.info_adicionais = (itemAtual.geral_relacionamento.nome_razao_social + @"-PRÉ-VENDA Nº " + itemAtual.codi_prevenda + @" " + DateTime.Now + @" " + Login.UsuarioRegistrado.nome_usuario.Trunca(15)).Trunca(120);
                                ralritorProduto.codi_fornecedor_exclusivo = itemAtual.codi_funcionario_vendedor;
                                ralritorProduto.codi_ncm = itemAtual.codi_relacionamento_cliente;
                            }

                            // The dialog is cleared for the next product, and the grid scrolls to
                            // its last row.
                            selecao.LimparTela();
                            barraRolagemItemFinal();
                        };
                    selecao.Owner = Window.GetWindow(this);                    
                    selecao.ShowDialog();
                    // After the dialog closes, focus passes through the date box and lands on the
                    // discount percentage when it can take focus, or the payment text box
                    // otherwise, provided the grid has items.
                    dataVendaTextBox.Focus();
                    if (itensVendaDataGrid.Items.Count > 0)
                        if (percDescontoVendaTextBox.Focusable)
                            percDescontoVendaTextBox.Focus();
                        else formaPagamentoTextBox.Focus();
                }
            }
        }

        private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
        {
            formaPagamentoComboBox.Focus();
        }

        /// <summary>
        /// Opens the installment dialog for the current pre-sale without the save checks of
        /// AntesDeGravar.
        /// </summary>
        private void DetalharParcelasButton_OnClick(object sender, RoutedEventArgs e)
        {
            var selecaoParcela = new SelecaoParcelas((ralritor_prevenda)View.CurrentItem, Contexto);

            // When payment was finished on a pre-sale with a positive gross, totals are recomputed
            // and the pre-sale is then reloaded with store values winning, which replaces those
            // recomputed values with the stored ones.
            selecaoParcela.Closed += delegate
                     {
                         if (selecaoParcela.pagamentoFinalizado)
                         {
                             var totalProdutos = (View.CurrentItem as ralritor_prevenda).valo_bruto;
                             if (totalProdutos > 0)
                             {
                                 AtualizaTotais();

                                 // Atualiza a pré-venda com os dados gravados:
                                 Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem as ralritor_prevenda);
                             }
                         }
                     };

            selecaoParcela.Owner = Window.GetWindow(this);
            selecaoParcela.ShowDialog();
            // Installments are reloaded from the database after the dialog closes, whatever its
            // outcome.
            Contexto.Refresh(RefreshMode.StoreWins, (View.CurrentItem as ralritor_prevenda).ralritor_prevenda_parcela);
        }

        /// <summary>
        /// Any edit pushed from the installment grid to its source recomputes totals and the Troco
        /// or Valor a Pagar labels.
        /// </summary>
        private void ParcelasDataGrid_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            AtualizaTotais();
        }

        /// <summary>
        /// Clears every item discount and resets each total to unit price times quantity rounded to
        /// cents, e.g. 3 at 4,99 gives 14,97. It then zeroes both header discount fields and
        /// recomputes totals.
        /// </summary>
        private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
        {
            foreach (var itemProd in (View.CurrentItem as ralritor_prevenda).ralritor_prevenda_item)
            {
                itemProd.valo_desconto = itemProd.perc_desconto = 0;
                itemProd.valo_total = Math.Round(((decimal) itemProd.valo_unitario*(decimal) itemProd.qtde_produto), 2);
            }
            (View.CurrentItem as ralritor_prevenda).perc_desconto = 0;
            (View.CurrentItem as ralritor_prevenda).valo_desconto = 0;
            AtualizaTotais();
        }

        /// <summary>
        /// Grids with fewer than 8 rows are left as they are.
        /// </summary>
        void barraRolagemItemFinal()
        {
            if (itensVendaDataGrid.Items.Count < 8) return;
            #region Ajustar a barra de rolagem para posicionar no fim dos itens da grid SE a venda tiver produtos
            // ScrollIntoView brings the last row into sight, and UpdateLayout applies it
            // immediately, while the dialog is still open.
            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
            #endregion Fim do ajuste da barra de rolagem ao produto recém inserido
        }

        /// <summary>
        /// Validates and applies a cell edit on an item and then adjusts stock, totals and the
        /// header percentage and saves. The branch is chosen by the column header text, so renaming
        /// a header in the XAML silently disables its branch. Any refused value cancels the edit
        /// and leaves the item unchanged, except the unit-price floor, which resets the price.
        /// </summary>
        private void ItensVendaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            #region Verifica a integridade dos dados a serem gravados
            var itemEditado = itensVendaDataGrid.SelectedCells.First().Item as ralritor_prevenda_item;
            var itemAtual = View.CurrentItem as ralritor_prevenda;

            // Edits are refused for an unknown row or when the pre-sale already became a sale.
            if (itemEditado == null || itemAtual.ralritor_venda.Any())
            {
                e.Cancel = true;
                return;
            }

            var data = itemAtual.data_prevenda;
            var idEmpresa = itemAtual.codi_empresa;

            decimal result;
            // Rejects text that is not a number, any negative value and a quantity of zero.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out result) || result < 0 || (e.Column.Header.ToString() == "Quantidade" && result <= 0) || (e.Column.Header.ToString() == "Valor Unitário" && result < 0) || (e.Column.Header.ToString() == "Valor Total" && result < 0))
            {
                e.Cancel = true;                
                return;
            }

            #region Valida preço unitário com o preço original do produto
            // Without price-change rights, a unit price below the product's original price for
            // that unit and payment form is refused and the original price restored; raising the
            // price is allowed.
            if (e.Column.Header.ToString() == "Valor Unitário" && !PermiteAlterarPrecoUnitario)
            {
                var precoOriginal = Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, itemEditado.codi_unidade_medida, itemAtual.cash_forma_pagamento);
                if (result < precoOriginal)
                {
                    itemEditado.valo_unitario = precoOriginal;
                    e.Cancel = true;
                    return;
                }
            }
            #endregion
            // Snapshots before the change feed the stock adjustment below: quantities for the
            // quantity delta and totals for its value.
            decimal valorTotalAnterior = itemEditado.valo_total??0, valorTotalAtual = itemEditado.valo_total ?? 0;
            decimal qtdeAntiga = itemEditado.qtde_produto ?? 0;
            decimal qtdeAtual = itemEditado.qtde_produto ?? 0;
            decimal valorUnitario = 0, qtde = 0, descPercerc = 0, descPerc = 0;
            switch (e.Column.Header.ToString())
            {
                case "Quantidade": //Coluna da quantidade
                    // The fraction flag is read through a new context on the Ralritor connection
                    // string rather than Contexto.
                    var stat_unidade_fracionavel =
                        new RalritorEntidades(Login.ConexaoStringRalritor).ralritor_produto.First(p => p.codi_produto == itemEditado.codi_produto)
                            .stat_unidade_fracionavel;
                    // Products that cannot be fractioned get a rounded quantity with a floor of 1.
                    // For example, 2,6 becomes 3, and 0,4 rounds to 0 and becomes 1.
                    if (stat_unidade_fracionavel == null || !(bool) stat_unidade_fracionavel)
                    {
                        result = Math.Round(result);
                        if (result.EstaNuloOuZero()) result = 1;
                    }
                    valorUnitario = (decimal) itemEditado.valo_unitario;
                    itemEditado.qtde_produto = qtde = result;
                    descPercerc = (decimal) itemEditado.valo_desconto;
                    // The percentage is discount over unit price times quantity, and the total is
                    // that product rounded minus the discount. For example, 4 at 12,50 with 5,00
                    // off gives 10% and 45,00.
                    itemEditado.perc_desconto = descPercerc == 0 ? 0 : (descPercerc*100)/(valorUnitario*qtde);
                    itemEditado.valo_total = (Math.Round(valorUnitario*qtde, 2)) - descPercerc;
                    qtdeAtual = (decimal) itemEditado.qtde_produto;
                    break;
                case "Valor Unitário": //Coluna do valor unitário
                    // A unit price above 100000 is refused.
                    if (result > 100000)
                    {
                        e.Cancel = true;                        
                        return;
                    }
                    // The new unit price keeps the existing discount value and recomputes the
                    // percentage and total the same way as the quantity branch.
                    itemEditado.valo_unitario = valorUnitario = result;
                    qtde = (decimal) itemEditado.qtde_produto;
                    descPercerc = (decimal) itemEditado.valo_desconto;
                    itemEditado.perc_desconto = descPercerc == 0 ? 0 : (descPercerc*100)/(valorUnitario*qtde);
                    itemEditado.valo_total = (Math.Round(valorUnitario*qtde, 2)) - descPercerc;                                        
                    break;
                case "Desconto (R$)": //Coluna dscPercerc
                    valorUnitario = (decimal) itemEditado.valo_unitario;
                    qtde = (decimal) itemEditado.qtde_produto;
                    // A discount larger than unit price times quantity is refused, so the total
                    // cannot go negative.
                    if ((valorUnitario*qtde - result) < 0)
                    {
                        e.Cancel = true;                        
                        return;
                    }
                    itemEditado.valo_desconto = descPercerc = result;
                    itemEditado.perc_desconto = descPercerc == 0 ? 0 : (descPercerc*100)/(valorUnitario*qtde);
                    itemEditado.valo_total = (Math.Round(valorUnitario*qtde, 2)) - descPercerc;                    
                    break;
                case "Desconto (%)":
                    valorUnitario = (decimal) itemEditado.valo_unitario;
                    qtde = (decimal) itemEditado.qtde_produto;
                    // A percentage above 100 is refused.
                    if (result > 100)
                    {
                        e.Cancel = true;                        
                        return;
                    }
                    itemEditado.perc_desconto = descPerc = result;
                    // The discount value is not rounded. For example, 3 at 9,99 with 15% gives
                    // 4,4955 off and a total of 25,4745.
                    itemEditado.valo_desconto = valorUnitario*qtde*(descPerc/100);
                    itemEditado.valo_total = Math.Round(valorUnitario*qtde, 2) - itemEditado.valo_desconto;                    
                    break;
                case "Valor Total":
                    var valorTotal = result;                    
                    var quantidade = itemEditado.qtde_produto ?? 0;
                    // The unit price implied by the typed total is checked against the same 100000
                    // ceiling as direct unit-price edits.
                    var valorUni = result/quantidade;
                    if (valorUni > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }

                    itemEditado.valo_total = result = valorTotal;

                    valorTotalAtual = result;

                    // A higher total raises the unit price by the difference per unit. A lower
                    // total is taken as discount off the original price, and the unit price is set
                    // so that price times quantity minus discount gives the typed total. For
                    // example, 10 units at an original 10.00 and a total of 90.00 give 10.00 of
                    // discount; a total still at or above the original value keeps no discount.
                    var diferencaValorTotal = valorTotalAtual - valorTotalAnterior;
                    if (diferencaValorTotal > 0)
                    {
                        itemEditado.valo_unitario += diferencaValorTotal / quantidade;
                        // Não altera valor do desconto já que os valores que já estão lá permanecem válidos.
                    }
                    else if (diferencaValorTotal < 0)
                    {
                        itemEditado.valo_desconto = Math.Max(Utilitarios.GerenciadorProdutos.PrecoOriginalDoProduto(itemEditado.ralritor_produto, itemEditado.codi_unidade_medida, itemAtual.cash_forma_pagamento) * quantidade - valorTotalAtual, 0);
                        itemEditado.valo_unitario = (valorTotalAtual + itemEditado.valo_desconto) / quantidade;
                        itemEditado.perc_desconto = itemEditado.valo_desconto == 0 ? 0 : (((decimal)itemEditado.valo_desconto * 100) /((decimal)itemEditado.valo_unitario * quantidade));
                    }
                    break;
            }
            
            #region Dá baixa neste produto de acordo com a quantidade se ela for diferente
            // Stock moves only when the quantity changed, i.e. in the quantity branch. Old minus
            // new quantity is passed, so raising 2 boxes to 3 boxes of 12 takes 12 units (24 -
            // 36), and lowering returns them. In that branch the total snapshot is unchanged, so
            // the value argument is 0.
            if (qtdeAtual != qtdeAntiga)
            {
                var unidadeUtilizada = itemEditado.codi_unidade_medida;
                decimal qtdeAntigaBaixa = qtdeAntiga, qtdeBaixa = qtde;
                

                if (unidadeUtilizada == itemEditado.ralritor_produto.codi_unidade_medida_embalagem)
                {
                    qtdeAntigaBaixa = qtdeAntiga * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                    qtdeBaixa = qtde * itemEditado.ralritor_produto.qtde_unidade_embalagem;
                }

                GerenciadorEstoqueProdutos.AtualizaEstoque(itemEditado.ralritor_produto,
                    itemEditado.codi_combinacao_grade ?? 0, (DateTime) data, qtdeAntigaBaixa - qtdeBaixa,
                    valorTotalAtual - valorTotalAnterior, "PREVENDA",
                    Login.SeparaEstoquePorEmpresa ? (idEmpresa ?? 0) : (short) 0, false,"B");
            }
            #endregion Fim da baixa do produto
            // After the header totals are recomputed, a positive header discount gets its
            // percentage recomputed against the new gross, which also covers discounts typed only
            // on the header.
            AtualizaTotais();

            //atualiza o percentual somente se tiver algum desconto lançado na tela
            if ((View.CurrentItem as ralritor_prevenda).valo_desconto > 0)
            {
                (View.CurrentItem as ralritor_prevenda).perc_desconto =
                    Math.Round((((decimal) (View.CurrentItem as ralritor_prevenda).valo_desconto)/
                     (decimal) (View.CurrentItem as ralritor_prevenda).valo_bruto)*100, 2);    
            }
            

            // Every accepted edit is saved at once through the enclosing DetalheBase.
            Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).GravaRegistro(true);
            #endregion
        }

        /// <summary>
        /// Highlights the focused cell with a red border. Brushes are compared by reference, so
        /// only a cell whose background is the shared Brushes.White object switches to black with
        /// yellow text and a green-yellow border; any other cell gets black text on light blue.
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
        /// Restores the look on focus loss: a black background goes back to white, anything else
        /// becomes MediumSpringGreen, with blue text and a white border either way.
        /// </summary>
        private void ItensDataGridCell_LostFocus(object sender, RoutedEventArgs e)
        {
            (sender as DataGridCell).BorderThickness = new Thickness(1);
            (sender as DataGridCell).BorderBrush = Brushes.White;
            (sender as DataGridCell).Foreground = Brushes.Blue;
            if ((sender as DataGridCell).Background == Brushes.Black)
            {
                (sender as DataGridCell).Background = Brushes.White;
            }
            else
            {
                (sender as DataGridCell).Background = Brushes.MediumSpringGreen;
            }
        }

        /// <summary>
        /// Applies a change of payment form. A client code below 5 is replaced by the form's
        /// default client, or, when the form has none, by 1 for modality 1 and 0 otherwise. A null
        /// client compares false and is kept. Item prices are then rebuilt for the new form when
        /// any form in the table has a price base above 1 or an automatic increase.
        /// </summary>
        private void FormaPagamentoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            var codigoFormaPagamento = itemAtual.codi_forma_pagamento;
            // Without a payment code there is nothing to apply.
            if (!codigoFormaPagamento.HasValue) return;
            var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

            //Verifica a forma de pagamento e se tiver o checkbox de alteração de preco da forma de pagamento marcar além disso define o cliente como sendo o padrão da forma de pagamento e senão tiver um cliente padrão vincula como cliente de numero 1
            if (itemAtual.codi_relacionamento_cliente < 5)
            {
                if (formaPagamento.codi_cliente_padrao.EstaNuloOuZero())
                {
                    itemAtual.codi_relacionamento_cliente = formaPagamento.codi_modalidade_venda == 1 ? (short)1 : (short)0;
                }
                else
                {
                    itemAtual.codi_relacionamento_cliente = formaPagamento.codi_cliente_padrao;
                }
            }
            #region recalcular preço unitario de acordo com form de pagamento

            if (itemAtual.ralritor_prevenda_item.Any() &&
                Contexto.cash_forma_pagamento.Any(p => (p.nume_preco_base > 1) || (p.perc_auto_acrescimo > 0)))
            {
                // Promotions are applied only when some promotion of type "F" is active at this
                // moment.
                bool possuiPromocao = Contexto.ralritor_promocao_produto.Any(
                        p =>
                            p.tipo_promocao == "F" &&
                            p.data_hora_inicio <= DateTime.Now &&
                            p.data_hora_final >= DateTime.Now);
                // Holds the sum of the item discounts before repricing; it is compared with the
                // sum afterwards.
                decimal valorBruto = itemAtual.ralritor_prevenda_item.Sum(p => p.valo_desconto) ?? 0;
                foreach (var item in itemAtual.ralritor_prevenda_item.ToList())
                {
                    // Items with a manually set price keep their price and discount.
                    if (Titanium.Utilitarios.TrataBooleano.EhVerdadeiro(item.stat_preco_manual))
                    {
                        continue;
                    }
                    // Other items lose their discount, take the original price for their unit
                    // under the new payment form and get the total recomputed; the promotion rule
                    // may then change them again.
                    item.valo_desconto = item.perc_desconto = 0;
                    item.valo_unitario =
                        GerenciadorProdutos.PrecoOriginalDoProduto(item.ralritor_produto, item.codi_unidade_medida, formaPagamento);
                    item.valo_total = Math.Round((item.valo_unitario ?? 0)*(item.qtde_produto ?? 0), 2) -
                                      (item.valo_desconto ?? 0);

                    if(possuiPromocao)
                        GridDetalheVenda.AplicaRegraPrecoPromocao(
                            Contexto,
                            formaPagamento,
                            itemAtual.codi_relacionamento_cliente ?? 0,
                            itemAtual.data_prevenda ?? DateTime.Today,
                            item.codi_produto ?? 0,
                            null, null,
                            item);
                }
                decimal valorDesconto = itemAtual.ralritor_prevenda_item.Sum(p => p.valo_desconto) ?? 0;
                // If repricing changed the total item discount, the header discount is cleared so
                // it does not mix with the new prices.
                if(valorBruto != valorDesconto)
                {
                    itemAtual.valo_desconto = 0;
                    itemAtual.perc_desconto = 0;
                }
                AtualizaTotais();
                
            }
            #endregion
        } 

        /// <summary>
        /// F10 reaches WPF as Key.System with the real key in SystemKey, so both are checked; F10
        /// in the payment box opens the payment search.
        /// </summary>
        private void formaPagamentoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                FormaPagamentoPesquisaButton_Click(null, null);
            }
        }

        private void clienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            clienteTextBox.Focus();
        }


        /// <summary>
        /// Opens the relationship search filtered with 'C' as a popup that writes its choice into
        /// clienteComboBox.
        /// </summary>
        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var relacionamentos = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            //abre o popup com a tela de pesquisa dos Relacionamentos
            var popRelacionamentos = new Popup(relacionamentos, Window.GetWindow(this));
            popRelacionamentos.ShowDialog();
        }

        /// <summary>
        /// When focus moves from the vendor combo to the date box, a simulated Enter key press is
        /// sent.
        /// </summary>
        private void vendedorComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == dataVendaTextBox)
                KeyboardSimulator.KeyPress(Keys.Return);
        }

        /// <summary>
        /// When focus moves from the observation box to a TitaniumButton, a simulated F9 key press
        /// is sent.
        /// </summary>
        private void observacaoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                KeyboardSimulator.KeyPress(Keys.F9);
            }
        }

        private void incluirItemButton_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = true;
        }

        private void vendedorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = true;
        }

        /// <summary>
        /// When focus moves from the date box to a TitaniumButton, an empty grid opens item
        /// inclusion directly; otherwise a simulated Tab moves focus on.
        /// </summary>
        private void dataVendaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                if (itensVendaDataGrid.Items.Count == 0) incluirItemButton_OnClick(null,null);
                else KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

        /// <summary>
        /// Reuses the payment-change handler, which does not read its arguments, so leaving the
        /// combo reapplies the payment rules.
        /// </summary>
        void formaPagamentoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            FormaPagamentoComboBox_OnSourceUpdated(null, null);
        }


        /// <summary>
        /// Moving from the payment combo onto a TitaniumButton sends focus to the client text box
        /// instead.
        /// </summary>
        void formaPagamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
            {
                clienteTextBox.Focus();
            }
        }

        /// <summary>
        /// Reprices every item for the chosen client, but only while a promotion of type "F" is
        /// active. Unlike the payment handler, manually priced items are reset too. Each item goes
        /// back to table price 1 (the package price when sold by package and positive), loses its
        /// discount and gets the promotion rule applied for this client.
        /// </summary>
        void clienteComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            #region Recalcula o preço de acordo com cliente se o cliente não for o "CLIENTE A VISTA" e tiver regra de promoção para recalcular o preço.
            if (Contexto.ralritor_promocao_produto.Any(
                        p =>
                            p.tipo_promocao == "F" &&
                            p.data_hora_inicio <= DateTime.Now &&
                            p.data_hora_final >= DateTime.Now))
            {
                var itemAtual = View.CurrentItem as ralritor_prevenda;

                var formaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento);
                decimal valorBruto = 0;
                foreach (var item in itemAtual.ralritor_prevenda_item)
                {
                    // A zero table price leaves the item's current unit price in place.
                    if (item.ralritor_produto.codi_unidade_medida_embalagem == item.codi_unidade_medida &&
                        item.ralritor_produto.prec_embalagem1 > 0)
                        item.valo_unitario = item.ralritor_produto.prec_embalagem1;
                    else if (item.ralritor_produto.prec_unitario1 > 0)
                        item.valo_unitario = item.ralritor_produto.prec_unitario1;

                    item.perc_desconto = 0;
                    item.valo_desconto = 0;
                    item.valo_total = Math.Round((item.valo_unitario ?? 0) * (item.qtde_produto ?? 0), 2);
                    GridDetalheVenda.AplicaRegraPrecoPromocao(Contexto, formaPagamento, itemAtual.codi_relacionamento_cliente ?? 0,
                    itemAtual.data_prevenda ?? DateTime.MinValue, item.codi_produto ?? 0, null, null,
                    item);
                    // The sum of the new item totals is compared with the stored net below.
                    valorBruto += item.valo_total ?? 0;
                }
                // If the repriced total differs from the stored net, the header discount is
                // cleared so it does not stack on promotion prices.
                if(valorBruto != itemAtual.valo_liquido)
                {
                    //Reinicia o desconto caso o valor bruto ja desconte algum valor anterior da promoção
                    itemAtual.valo_desconto = 0;
                    itemAtual.perc_desconto = 0;
                }
                AtualizaTotais();
            }

            #endregion
        }

        /// <summary>
        /// Fills the consumer name and document from the client when the box gains focus. This
        /// happens when the client's nume_codigo_reduzido is above 10 or the current name starts
        /// with "CLIENTE". CNPJ is preferred; CPF is used only when the CNPJ is empty.
        /// </summary>
        void nomeConsumidorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_prevenda;
            if (!itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                var cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
                if (cliente != null && (cliente.nume_codigo_reduzido > 10 || nomeConsumidorTextBox.Text.StartsWith("CLIENTE")))
                {
                    nomeConsumidorTextBox.Text = cliente.nome_razao_social.Trunca(45);
                    if (!string.IsNullOrEmpty(cliente.nume_cnpj)) cpfCnpjConsumidorTextBox.Text = cliente.nume_cnpj;
                    else if (!string.IsNullOrEmpty(cliente.nume_cpf)) cpfCnpjConsumidorTextBox.Text = cliente.nume_cpf;
                }
            }
        }

        /// <summary>
        /// Builds and shows the mirror report of the current pre-sale from local data, with a
        /// loading image visible while it is built.
        /// </summary>
        void espelhoButton_OnClick(object sender,RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var prevenda = (this.ViewAtual.CurrentItem as ralritor_prevenda);
            var relatorio = new RelatorioBase("Espelho de Pré-Venda", "", new EspelhoPreVenda(), false)
            {
                FonteDeDadosLocal = true,
            };

            var listaDePrevendas = new List<TicketPreVenda>();
            listaDePrevendas.Add(new TicketPreVenda(prevenda));
            // Table 0 receives a one-element list with the pre-sale and table 1 that ticket's item
            // list.
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(listaDePrevendas);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(listaDePrevendas[0].EspelhoPreVendaItemLista);
                        // totalItens counts lines and totalUnidades sums quantities, so lines of
                        // 2, 1,5 and 4 units give 3 and 7,5.
                        var totalItens = prevenda.ralritor_prevenda_item.Count;
            var totalUnidades = prevenda.ralritor_prevenda_item.Sum(p => p.qtde_produto ?? 0);

            // The unit caption comes from a company parameter and falls back to "Unidades" when
            // empty.
            var aviso = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESCRICAO_VOLUMES_TICKET_NFE);
            if (string.IsNullOrEmpty(aviso)) aviso = "Unidades";

            relatorio.DefineParametro("totalItens", totalItens.ToString());
            relatorio.DefineParametro("totalUnidades", totalUnidades.FormataDecimais(9,9));
            relatorio.DefineParametro("descUnidade", aviso);
            relatorio.DefineParametro("UtilizaReferencia", UtilizaBuscaPorReferencia);
            
            relatorio.DefineParametro("msgRodape", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            relatorio.DefineParametro("OcultaMarcaFabricante", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_MARCA_FABRICANTE_NO_ESPELHO_DE_VENDA_E_PREVENDA_SN) == "S");
            // Constructing Report is the step that displays the report; the loading image is
            // hidden once it returns.
            var report = new Report(relatorio, true, false);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void valorDescontoTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus is TitaniumButton)
                KeyboardSimulator.KeyPress(Keys.Return);
        }

        /// <summary>
        /// Builds and shows the delivery-order report from the same two tables as the mirror, with
        /// only the footer message as a parameter.
        /// </summary>
        private void OrdemEntregaButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var prevenda = (this.ViewAtual.CurrentItem as ralritor_prevenda);
            var relatorio = new RelatorioBase("Ordem de Entrega de Pré-Venda", "", new OrdemDeEntregaPreVenda(), false)
            {
                FonteDeDadosLocal = true,
            };

            var listaDePrevendas = new List<TicketPreVenda>();
            listaDePrevendas.Add(new TicketPreVenda(prevenda));
            relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(listaDePrevendas);
            relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(listaDePrevendas[0].EspelhoPreVendaItemLista);

            relatorio.DefineParametro("msgRodape", Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            var report = new Report(relatorio, true, false);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Função que gera o contrato de venda em um relatório formatado.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contratoDeVendaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The configured contract model; only the single model tested further down produces a
            // report.
            var modeloDoContrato = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_DO_CONTRATO_DE_VENDA);

            var itemAtual = View.CurrentItem as ralritor_prevenda;
            // A pre-sale already under cancellation ("D") cannot print a contract.
            if (itemAtual.situ_prevenda == "D")
            {
                MensagemAlerta.Exibe("Esta Pré-venda já foi colocada em DISTRATO", CorFundo.Vermelho);
                return;
            }

            //------------------------------------------------------------------------
            // TELA DE DIGITAÇÃO DOS DADOS DO CONTRATO PARA OS "MODELOS DE CONTRATO" ESCOLHIDOS
            //------------------------------------------------------------------------

            var viaContrato = "1"; //(1-Via Comprador)
            var dadosOk = false; //informa se a digitação dos dados no modelo escolhido segundo o parâmetro foi feita
            
            // The dialog is prefilled with the contract fields stored on the pre-sale, so
            // reprinting keeps earlier answers.
            var selecao = new SelecaoDadosContratoImovel(
                itemAtual.form_pagto_contrato,itemAtual.valo_bruto??0,itemAtual.valo_desconto??0,
                itemAtual.desc_valor_total_contrato,itemAtual.codi_comprador2_contrato??0,
                itemAtual.nume_contrato);
            selecao.Owner = Window.GetWindow(this);
            // Runs when the user confirms the contract data. The text fields, second buyer, total
            // and copy label are copied first. The contract number is then checked against the
            // company's other pre-sales. A number already in use shows the owning client and
            // leaves dadosOk false, so nothing is printed, though the copied fields remain changed
            // in memory.
            selecao.SelecaoSucesso += delegate
            {
                //define os campos para salvar na venda para serem obtidos no futuro
                itemAtual.form_pagto_contrato = selecao.descricaoFormaPagamentoTextBox.Text;
                itemAtual.desc_valor_total_contrato = selecao.descricaoValorTotalTextBox.Text;

                // The second buyer comes from the dialog's client combo as a short code.
                itemAtual.codi_comprador2_contrato = short.Parse(selecao.clienteComboBox.SelectedValue.ToString());
                itemAtual.valo_total_contrato = itemAtual.valo_liquido ?? 0;

                viaContrato = selecao.viaContratoTextBox.Text;

                short numeroContrato = 0;
                // Text that does not parse leaves the number at 0, which is accepted with a
                // warning.
                short.TryParse(selecao.numeroContratoTextBox.Text, out numeroContrato);
                if (numeroContrato == 0)
                {
                    //Deixa gravar o contrato sem número, isso é proposital
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Nº do Contrato não foi informado.", CorFundo.Vermelho);
                }
                var formComNumeroContratoCadastradoAntes = Contexto.ralritor_prevenda.FirstOrDefault(p => p.nume_contrato == numeroContrato && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.codi_prevenda != itemAtual.codi_prevenda);
                // A number that is free or 0 is stored and saved at once, so the number survives
                // even if printing fails later.
                if(formComNumeroContratoCadastradoAntes == null || numeroContrato == 0)
                {
                    //salva no banco para caso precise imprimir depois e só cai aqui se tudo ocorreu bem na tela acima
                    itemAtual.nume_contrato = numeroContrato;
                    Contexto.SaveChanges();
                    dadosOk = true;
                }
                else
                {
                    MensagemAlerta.Exibe(
                     $"{Login.UsuarioRegistrado.nome_usuario}, o Contrato  nº {numeroContrato} já foi cadastrado para {formComNumeroContratoCadastradoAntes.geral_relacionamento.nome_razao_social}.", CorFundo.Vermelho);
                }
            };
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();
            // Without accepted data the contract is not printed.
            if (!dadosOk) return;

            //cria uma venda vazia na memória prenchendo os campos necessários para conseguir imprimir o contrato
            var itemVenda = new ralritor_venda();
            itemVenda.tipo_atend_balcao_delivery = "B";
            itemVenda.codi_venda = itemAtual.codi_prevenda;
            itemVenda.data_venda = itemAtual.data_prevenda;
            itemVenda.geral_relacionamento = itemAtual.geral_relacionamento;
            itemVenda.nome_consumidor = itemAtual.nome_consumidor;
            itemVenda.cash_forma_pagamento = itemAtual.cash_forma_pagamento;
            itemVenda.geral_funcionario = itemAtual.geral_funcionario;
            itemVenda.valo_bruto = itemAtual.valo_bruto;
            itemVenda.valo_desconto = itemAtual.valo_desconto;
            itemVenda.valo_liquido = itemAtual.valo_liquido;
            itemVenda.situ_venda = itemAtual.situ_prevenda;

            #region "Formata" os campos da venda para a impressão
            // The contract date is written as day, month name from ConversorMesExtenso and year,
            // joined by "de".
            var dataDoContrato = itemVenda.data_venda.Value.Day + " de " + new ConversorMesExtenso().MesPorExtenso((short)itemVenda.data_venda.Value.Month) + " de " + itemVenda.data_venda.Value.Year;
            #endregion

            #region Busca dados do banco e conta-corrente do cedente e monta a string que será impressa do contrato
            var caminhoMapaTaruma1 = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_URL_IMAGEM_1_MAPA_DO_LOTEAMENTO_NO_CONTRATO);

            var agenciaConta = "";            
            // The first cash account of type "B" supplies the bank data. Its agency text is split
            // after four characters with a dash, so "12345" prints as "1234-5"; shorter text makes
            // Substring throw.
            var bancoCaixa = Contexto.cash_banco_caixa.FirstOrDefault(p => p.tipo_banco_caixa == "B");
            if (bancoCaixa != null)
            {
                agenciaConta += "\n\nAgência:" + bancoCaixa.nume_banco_agencia.Substring(0,4) + "-" + bancoCaixa.nume_banco_agencia.Substring(4,1) + " Conta Corrente:" + bancoCaixa.nume_banco_conta_corrente + "\n\n";
                // The bank name is read from the Titanium database by the account's bank number
                // and added only when found.
                using (var dbLogin = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    var banco = dbLogin.sistema_banco.FirstOrDefault(p => p.codi_banco == bancoCaixa.nume_banco);
                    if (banco != null)
                        agenciaConta += banco.nome_banco + "\n\n";
                }
                agenciaConta += "Razão Social:" + bancoCaixa.nome_razao_social_cedente;
                agenciaConta += "\n\nCNPJ:" + bancoCaixa.nume_cnpj_cedente.FormataCnpj();
            }
            #endregion

            var currentCliente = itemAtual.geral_relacionamento;

            // Individuals ("F") print profession from func_contato; other clients print a legal
            // representative from nome_contato.
            var profissaoCliente = currentCliente.tipo_fisica_juridica == "F"
                ? "PROFISSÃO:" + itemAtual.geral_relacionamento.func_contato
                : "REPRESENTANTE LEGAL:" + itemAtual.geral_relacionamento.nome_contato;
            
            // The label reads birth date for individuals and opening date otherwise; a missing
            // date prints DateTime.MinValue.
            var dataNascCliente = itemAtual.geral_relacionamento.tipo_fisica_juridica == "F" ? "DATA DE NASCIMENTO:" : "DATA DE ABERTURA:";
            dataNascCliente += itemAtual.geral_relacionamento.data_nascimento.GetValueOrDefault().ToShortDateString();
            
            var estadoCivilCliente = "";
            var emailCliente = itemAtual.geral_relacionamento.mail_relacionamento ?? "";
            var referenciaPessoalCliente = itemAtual.geral_relacionamento.refe_pessoal1 ?? "";

            if (currentCliente.tipo_fisica_juridica == "F")
            {
                estadoCivilCliente = "ESTADO CIVIL:";
                // The single-letter marital status maps to text, and any unknown letter prints
                // "Não Informado"; companies get no marital status.
                switch (currentCliente.esta_civil)
                {
                    case "S":
                        estadoCivilCliente += "Solteiro(a)";
                        break;
                    case "C":
                        estadoCivilCliente += "Casado(a)";
                        break;
                    case "U":
                        estadoCivilCliente += "União Estável";
                        break;
                    case "E":
                        estadoCivilCliente += "Separado(a)";
                        break;
                    case "D":
                        estadoCivilCliente += "Divorciado(a)";
                        break;
                    case "V":
                        estadoCivilCliente += "Viúvo(a)";
                        break;
                    default:
                        estadoCivilCliente += "Não Informado";
                        break;
                }                    
            }
            
            #region Monta o Relatório-Modelo para ser impresso

            var listaVenda = new List<TicketVenda> { new TicketVenda(itemVenda, false) };

            // The document fields built by TicketVenda get CPF/RG labels for individuals and
            // CNPJ/IE labels for companies.
            listaVenda[0].NumeCpfCnpjCampo = (currentCliente.tipo_fisica_juridica == "F" ? "CPF:" : "CNPJ:") + listaVenda[0].NumeCpfCnpjCampo;
            listaVenda[0].NumeRgIeCampo = (currentCliente.tipo_fisica_juridica == "F" ? "RG:" : "INSCRIÇÃO ESTADUAL:") + listaVenda[0].NumeRgIeCampo;

            var relatorio = new RelatorioBase("Contrato de Venda", "", null, false);            
            // "ELVILIX TARUMA1" is the only model that produces a report. Any other model shows a
            // message and prints nothing.
            if (modeloDoContrato == "ELVILIX TARUMA1")
            {
                relatorio = new RelatorioBase("Contrato de Venda", "", new ContratoElviLixTaruma1(), false);
            }
            else
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, o Modelo de Contrato {modeloDoContrato} não está implementado no sistema",CorFundo.Azul);
                return;
            }
            // Report data is supplied locally: a one-element list with the ticket built from the
            // transient sale.
            relatorio.FonteDeDadosLocal = true;
            relatorio.ClasseRelatorio.SetDataSource(listaVenda);
            
            // These parameters come from the fields the contract dialog just stored, plus the net
            // value in figures and in words.
            relatorio.DefineParametro("numeroContrato", itemAtual.nume_contrato.ToString());
            relatorio.DefineParametro("descricaoFormaPagamento", itemAtual.form_pagto_contrato);
            relatorio.DefineParametro("descricaoValorTotal", itemAtual.desc_valor_total_contrato);
            relatorio.DefineParametro("valorTotal", itemAtual.valo_liquido ?? 0);
            relatorio.DefineParametro("valorTotalExtenso", ConverteValorPorExtenso.MoedaPorExtenso(itemAtual.valo_liquido ?? 0));
            relatorio.DefineParametro("dataDoContrato", dataDoContrato);
            relatorio.DefineParametro("caminhoMapaTaruma1", caminhoMapaTaruma1);

            relatorio.DefineParametro("profissaoCliente", profissaoCliente);
            relatorio.DefineParametro("dataNascCliente", dataNascCliente);
            relatorio.DefineParametro("estadoCivilCliente", estadoCivilCliente);
            relatorio.DefineParametro("emailCliente", emailCliente);
            relatorio.DefineParametro("referenciaPessoal", referenciaPessoalCliente);
            relatorio.DefineParametro("viaContrato", viaContrato);
            relatorio.DefineParametro("agenciaConta", agenciaConta);

            #region Caso exista inclusão do 2º comprador no contrato, buscar os dados do banco e imprimir.
            //Busca os dados do banco segundo as configurações de segundo comprador do contrato definidas antes na tela inicial de contrato
            var comprador2Contrato = "";
            var rgComprador2 = "";
            var cpfComprador2 = "";
            var endereco2 = "";
            var telefone2 = "";
            var dataNascimento2 = "";
            var profissao2 = "";
            var email2 = "";
            var estadocivil2 = "";
            var refPessoal2 = "";

            //Checa se o 2º comprador foi informado
            if(!itemAtual.codi_comprador2_contrato.EstaNuloOuZero() )
            {
                // The second buyer's data is loaded only when a code is set and found. Otherwise
                // every second-buyer parameter below is an empty string.
                var sist = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_comprador2_contrato);
                if (sist != null)
                {
                    comprador2Contrato = sist.nome_razao_social;
                    // Individuals print RG and formatted CPF; companies print IE and formatted
                    // CNPJ.
                    if (sist.tipo_fisica_juridica == "F")
                    {
                        rgComprador2 = sist.nume_rg ?? "";
                        cpfComprador2 = sist.nume_cpf != null ? sist.nume_cpf.FormataCpf() : "";
                    }
                    else
                    {
                        rgComprador2 = sist.nume_ie ?? "";
                        cpfComprador2 = sist.nume_cnpj != null ? sist.nume_cnpj.FormataCnpj() : "";
                    }

                    endereco2 = sist.ende_logradouro ?? "";
                    endereco2 += @", Nº " + sist.ende_nume ?? "";
                    endereco2 += @" - " + sist.ende_bairro ?? "";
                    endereco2 += sist.sistema_municipio == null ? "" : @" " + sist.sistema_municipio.nome_municipio + "/" + sist.sistema_municipio.esta_municipio;
                    endereco2 += " Cep:" + sist.ende_cep.FormataCep();

                    // Both phones are formatted and joined with a space.
                    telefone2 = sist.fone_primario.FormataTelefone() + " " + sist.fone_celular.FormataTelefone();

                    // A missing or minimum birth date prints as empty.
                    dataNascimento2 = sist.data_nascimento.EstaNullOuMinValue()? "": sist.data_nascimento.Value.ToShortDateString();
                    refPessoal2 = sist.refe_pessoal1 ?? "";

                    // Same letter mapping as for the main buyer.
                    var estadocivil = sist.esta_civil;
                    switch (estadocivil)
                    {
                        case "S":
                            estadocivil2 = "Solteiro(a)";
                            break;
                        case "C":
                            estadocivil2 = "Casado(a)";
                            break;
                        case "U":
                            estadocivil2 = "União Estável";
                            break;
                        case "E":
                            estadocivil2 = "Separado(a)";
                            break;
                        case "D":
                            estadocivil2 = "Divorciado(a)";
                            break;
                        case "V":
                            estadocivil2 = "Viúvo(a)";
                            break;
                        default:
                            estadocivil2 = "Não Informado";
                            break;
                    }

                    profissao2 = sist.func_contato ?? "";
                    email2 = sist.mail_relacionamento;
                }
            }
            relatorio.DefineParametro("nomeComprador2", comprador2Contrato);
            relatorio.DefineParametro("rgComprador2", rgComprador2);
            relatorio.DefineParametro("cpfComprador2", cpfComprador2);
            relatorio.DefineParametro("profissaoComprador2", profissao2);
            relatorio.DefineParametro("dataNascimentoComprador2", dataNascimento2);
            relatorio.DefineParametro("estadoCivilComprador2", estadocivil2);
            relatorio.DefineParametro("enderecoComprador2", endereco2);
            relatorio.DefineParametro("telefoneComprador2", telefone2);
            relatorio.DefineParametro("emailComprador2", email2);
            relatorio.DefineParametro("refPessoalComprador2", refPessoal2);
            #endregion
            #region Busca os dados do campo produto para impressão no contrato de venda para imobiliária

            // The first item whose product has a non-empty real-estate status supplies the street,
            // block, lot, side lengths and area. The loop stops there, and with no such item these
            // parameters are never defined.
            foreach (var produto in itemAtual.ralritor_prevenda_item.ToList())
            {
                if (!string.IsNullOrEmpty(produto.ralritor_produto.stat_atual_imovel))
                {
                    relatorio.DefineParametro("nomeRuaImovel", produto.ralritor_produto.nome_rua_imovel);
                    relatorio.DefineParametro("quadraImovel", produto.ralritor_produto.quad_imovel);
                    relatorio.DefineParametro("loteImovel", produto.ralritor_produto.lote_imovel);
                    relatorio.DefineParametro("metrFrente", string.Format("{0:n2}", produto.ralritor_produto.metr_frente) + " m");
                    relatorio.DefineParametro("metrFundo", string.Format("{0:n2}", produto.ralritor_produto.metr_fundo) + " m");
                    relatorio.DefineParametro("metrDireita", string.Format("{0:n2}", produto.ralritor_produto.metr_direita) + " m");
                    relatorio.DefineParametro("metrEsquerda", string.Format("{0:n2}", produto.ralritor_produto.metr_esquerda) + " m");
                    relatorio.DefineParametro("areaImovel", string.Format("{0:n2}", produto.ralritor_produto.area_imovel) + " m²");
                    break;
                }
            }

            #endregion

            //mostra o relatório na tela com o botão de imprimir ativo para enviar outro documento + item da venda que foi imprimido
            new Report(relatorio, true, false);
            #endregion
            //Única solução encontrada para o fato da venda sendo gravada na tabela sem imprimir.
            Contexto.DeleteObject(itemVenda);
        }

        /// <summary>
        /// Comando que é disparado quando é clicado no botão de "Distrato de Venda". O distrato é obrigatorio quando uma das pré-venda que virou uma venda seja excluida do sistema segundo a legislação de venda de imoveis p/ pessoa fisica.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DistratoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Records a cancellation (distrato) of a finalized or invoiced pre-sale. A
            // justification dialog is shown, the note is stored in obse_prevenda, the status is
            // set to "D", the products are freed for sale and the changes are saved.
            var itemAtual = View.CurrentItem as ralritor_prevenda;

            // Proceeds when situ_prevenda is a substring of "UF", such as "U" or "F".
            if(!"UF".Contains(itemAtual.situ_prevenda))
            {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado}, só é possível fazer Distrato em Pré-venda FATURADA ou FINALIZADA.",CorFundo.Azul);
                distratoVendaButton.Focus();
                return;
            }

            // The justification dialog blocks until closed; nothing changes unless it raises
            // SelecaoSucesso.
            var selecao = new SelecaoJustificaDistrato(itemAtual, Contexto);
            selecao.Owner = Window.GetWindow(this);
            // The observation is replaced by the cancellation note with user, time and
            // justification. The status becomes "D", which then blocks item inclusion and contract
            // printing.
            selecao.SelecaoSucesso += delegate
            {
                //Salva a justificativa
                itemAtual.obse_prevenda = "Distrato:" + Login.UsuarioRegistrado.nome_usuario.Trunca(15) + " " + DateTime.Now + " Just:" + selecao.justificativaTextBox.Text;
                //Modificar status para "Distrato"
                itemAtual.situ_prevenda = "D";
                
                //loop que percorre os imoveis para poderem ser vendidos novamente bastando ir na pre-venda ou venda e incluir novos itens
                itemAtual.ralritor_prevenda_item.ToList().ForEach(itemProduto =>
                {
                    // Each product is freed as in item exclusion: status "D", dates cleared, a
                    // cancellation note, and the vendor and client codes in
                    // codi_fornecedor_exclusivo and codi_ncm set to 0.
                    itemProduto.ralritor_produto.stat_atual_imovel = "D";
                    itemProduto.ralritor_produto.data_alteracao = itemProduto.ralritor_produto.data_preco = null;
                    itemProduto.ralritor_produto.info_adicionais = "DISTRATO DA PRÉ-VENDA Nº " + itemAtual.codi_prevenda + " em " + DateTime.Now + " " + Login.UsuarioRegistrado.nome_usuario.Trunca(15);
                    itemProduto.ralritor_produto.codi_ncm = itemProduto.ralritor_produto.codi_fornecedor_exclusivo = 0;
                });                                
                //salva tudo
                Contexto.SaveChanges();
                // After saving, a simulated Escape key press is sent.
                KeyboardSimulator.KeyPress(Keys.Escape);
            };
            selecao.Owner = Window.GetWindow(this);
            selecao.ShowDialog();            
        }


    }
}
