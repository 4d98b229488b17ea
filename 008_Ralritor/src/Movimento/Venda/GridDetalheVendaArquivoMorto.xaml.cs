/*
 * Shows an archived sale in a WPF detail panel, together with its items, instalments, totals and
 * status; the sale is the current item of the DetalheVendaArquivoMorto view. The constructor
 * stores the context and the view in static fields and reads company parameters and user
 * permissions into static flags. It uses those flags to show, hide, lock or fill panels, buttons,
 * combos and grid columns. When the control loads, the handler reads the archived instalments and
 * writes the totals and payment labels. It then relinks items to reactivated inactive products and
 * fills the seller, attendant, user and cash-register fields. AtualizaTotais recomputes the header
 * totals after the discount percentage loses focus, and the IDetalheGrid members do nothing and
 * accept every step.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Entity;
using System.Data.Objects.SqlClient;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Cadastro.Produto;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVendaArquivoMorto : UserControl, IDetalheGrid
    {
        #region Variáveis
        /// <summary>
        /// Static, so every instance and handler shares the view set by the most recent
        /// constructor. The handlers read View.CurrentItem as the sale to show and cast it to
        /// ralritor_venda_arquivo.
        /// </summary>
        private static System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// Also static and replaced by each constructor. OnLoaded uses it to query instalments,
        /// inactive products, users and cash-register records.
        /// </summary>
        public static RalritorEntidades Contexto;

        /// <summary>Identifica que o campo CODIGO DO CLIENTE está em modo de alteração manual</summary>
        public static bool EstaAlterandoCliente = false;

        /// <summary>Identifica que o campo CODIGO DO VENDEDOR está em modo de alteração manual</summary>
        public static bool EstaAlterandoVendedor = false;

        /// <summary>Identifica que o campo observacoesTextBox está em modo de alteração manual</summary>
        public static bool EstaAlterandoObservacoes = false;

        /// <summary>Identifica se o usuário pode alterar o preço unitário na hora da venda</summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }

        /// <summary>Identifica quando o usuário tem permissão para alterar o cliente em uma venda finalizada</summary>
        public static bool PermiteAlterarCliente = false;

        /// <summary>Identifica se a empresa registrada possui couvert</summary>
        public static bool UtilizaCouvert = false;

        /// <summary>Identifica se a empresa registrada possui taxa de servico</summary>
        public static bool UtilizaTaxaServico = false;

        /// <summary>
        /// Identifica se a empresa habilitou a baixa de insumos e ingredientes.
        /// <para>Caso essa propriedade esteja false coloca como false todas as propriedades de abixo, o sistema deve baixar somente o PRODUTO VENDIDO.</para>
        /// </summary>
        public static bool UtilizaBaixaDeInsumosIngredientes = false;

        /// <summary>Identifica se a empresa registrada possui gerar parcelas individuais por modalidade</summary>
        public static bool GerarMultiplasParcelasPorModalidade { get; set; }

        /// <summary>Identifica se a empresa registrada permite que a soma das parcelas da venda possui valor maior que venda</summary>
        public static bool PermiteTotalDasParcelasMaiorQueVenda { get; set; }

        /// <summary>Identifica se o sistema utiliza o troco de venda como vale haver</summary>
        public static bool UtilizaTrocoValeHaver { get; set; }

        /// <summary>Identifica se o sistema desabilita Modalidade de Pagamento no fechamento da venda. 
        /// Esta opcao serve para forçar que as modalidades sejam geradas como desejado, sem nenhuma intervenção de usuario.</summary>
        public static bool DesabilitaModalidadeDePagamento { get; set; }

        /// <summary>Identifica se o sistema utiliza controle de estoque</summary>
        public static bool UtilizaControleDeEstoque { get; set; }

        /// <summary>Identifica se o sistema aviso na venda que quando um produto nao tem estoque</summary>
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }

        /// <summary>Parametros para venda de produtos que sera realizado por embalagem.</summary>
        public static bool UtilizaVendaPorEmbalagem { get; set; }

        /// <summary>Parametros para a opcao de buscar por referencia in combo grid lookup</summary>
        public static bool UtilizaBuscaPorReferencia { get; set; }


        /// <summary>Identifica se esta empresa pausa para digitar a quantidade nas vendas</summary>
        public static bool UtilizaPausaParaDigitarQuantidade { get; set; }

        /// <summary>Identifica se esta empresa utiliza balanca com etiqueta para separar peso da peça</summary>
        public static bool UtilizaEtiquetaBalanca { get; set; }

        /// <summary>Identifica se esta empresa utiliza grade em produtos</summary>
        public static bool UtilizaGradeDeProdutos { get; set; }

        /// <summary>Identifica se esta empresa utiliza numero de pedido de compra do cliente (XPED da NFe)</summary>
        public static bool UtilizaNumeroDePedidoCompraCliente { get; set; }

        /// <summary>Identifica se esta empresa utiliza ordem de serviço de oficina aeronautica</summary>
        public static bool UtilizaOrdemServicoOficinaAeronautica { get; set; }

        /// <summary>Identifica se esta empresa utiliza ordem de serviço de oficina automotiva</summary>
        public static bool UtilizaOrdemServicoOficinaAutomotiva { get; set; }

        /// <summary>Identifica se esta empresa utiliza venda de produtos ou serviços não cadastrados</summary>
        public static bool UtilizaProdutoSevicoNaoCadastrado { get; set; }

        /// <summary>Identifica se esta empresa utiliza restaurante para montagem inicial dos itens vendidos</summary>
        public static bool Gourmet = false;

        public static bool EstaIncluindoVenda { get; set; }

        public static int CodigoCaixaDiarioControle = 0;

        public static ralritor_venda_arquivo ItemAlterado;

        public System.Enum PermissaoTela => Permissoes.Ralritor_Movimento_VendaTL;
        public bool PossuiErros = false;
        /// <summary>
        /// Stays 0 when the ticket-number parameter is missing or is not an integer, because the
        /// constructor only assigns it after a successful TryParse.
        /// </summary>
        public int NumeroMaximoSenhaAtendimento = 0;
        public List<string> ErrosValidacao { get; set; }

        #endregion

        /// <summary>
        /// Exposes the shared static view through the IDetalheGrid contract, so every instance
        /// returns the same view.
        /// </summary>
        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Set in the constructor. It is the payment-method combo normally, and the pump-readings
        /// button when the company works as a fuel station.
        /// </summary>
        public UIElement PrimeiroCampo { get; set; }

        /// <summary>
        /// The order matters here. InitializeComponent must run first so the named controls exist,
        /// and View must be set before CurrentItem is read. The DataContext becomes the current
        /// archived sale, or null when the view has no current item of that type.
        /// </summary>
        public GridDetalheVendaArquivoMorto(RalritorEntidades contexto)
        {
            InitializeComponent();
            Contexto = contexto;
            View = DetalheVendaArquivoMorto.View;

            var itemAtual = View.CurrentItem as ralritor_venda_arquivo;
            DataContext = itemAtual;

            PossuiErros = false;
            ErrosValidacao = new List<string>();

            //Regras Parametros
            PermiteAlterarPrecoUnitario = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" && Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.AcessoAllUsers);
            GerarMultiplasParcelasPorModalidade = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GERACAO_DE_MULTIPLAS_PARCELAS_POR_MODALIDADE_DE_PAGTO_SN) == "S";
            PermiteTotalDasParcelasMaiorQueVenda = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_TOTAL_DAS_PARCELAS_PODE_SER_MAIOR_QUE_O_VALOR_DA_VENDA_SN) == "S";
            UtilizaTrocoValeHaver = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.E_UTILIZA_TROCO_VALE_BANCO_CAIXA) == "S";
            DesabilitaModalidadeDePagamento = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESABILITA_MODALIDADE_DE_PAGAMENTO_NO_FECHAMENTO_DA_VENDA_SN) == "S";
            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            // Worked case: stock control is on, the kit/combo parameter is "S" and the
            // production-map parameter is "N", so the result is true. If the production map is "S"
            // or stock control is off, it becomes false.
            UtilizaBaixaDeInsumosIngredientes = UtilizaControleDeEstoque && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S" && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            // Enabled when either of the two scale-load parameters is "S".
            UtilizaEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S";
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            UtilizaNumeroDePedidoCompraCliente = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NUMERO_DO_PEDIDO_DE_COMPRA_XPED_DO_CLIENTE_SN) == "S";
            UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaOrdemServicoOficinaAeronautica = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S";
            // The automotive-workshop flag is read only in the else branch. When the aeronautical
            // flag is on, the static automotive flag keeps whatever value it already held.
            if (UtilizaOrdemServicoOficinaAeronautica)
            {
                //monta a combo aeronave
                aeronaStackPanel.Visibility = Visibility.Visible;
                // Only aircraft with a code above zero are listed in the combo.
                var aeroItens = new Utilitarios.AeronaveItem(X => X.codi_aeronave > 0, "Não informada").ListaItens;
                aeronaveComboBox.ItemsSource = aeroItens;
            }
            else // if (UtilizaOrdemServicoOficinaAeronautica)
            {
                aeronaStackPanel.Visibility = aeronaveButton.Visibility = Visibility.Collapsed;

                UtilizaOrdemServicoOficinaAutomotiva = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AUTOMOTIVA_SN) == "S";
            }

            // Unlike most flags above, this one depends only on the user permission and not on any
            // company parameter.
            PermiteAlterarCliente = GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraClienteEmVendaFinalizadaSN, TipoPermissao.AcessoAllUsers);

            UtilizaCouvert = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_COUVERT_ARTISTICO_SN) == "S";
            UtilizaTaxaServico = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";

            UtilizaProdutoSevicoNaoCadastrado = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_OU_SERVICO_NAO_CADASTRADO_SN) == "S";
            if (UtilizaProdutoSevicoNaoCadastrado)
            {
                // While the item grid has fewer than five rows, the two grids split 240 between
                // them. With 2 items this gives 180-20=160 and 60+20=80; with 0 items it gives 140
                // and 100. From five items on, the heights become 180 and 80 only when the second
                // grid has rows; otherwise they stay as set in XAML.
                if (itensVendaDataGrid.Items.Count < 5)
                {
                    itensVendaDataGrid.Height = 180 - ((4 - itensVendaDataGrid.Items.Count) * 10);
                    itensNaoCadVendaDataGrid.Height = 60 + ((4 - itensVendaDataGrid.Items.Count) * 10);
                }
                else if (itensNaoCadVendaDataGrid.Items.Count > 0)
                {
                    itensVendaDataGrid.Height = 180;
                    itensNaoCadVendaDataGrid.Height = 80;
                }

                itensNaoCadVendaDataGrid.Visibility = Visibility.Visible;
            }
            else
            {
                itensNaoCadVendaDataGrid.Visibility = Visibility.Collapsed;
            }

            // Collapsed removes the whole couvert/fee panel when neither is used. Hidden on a
            // single sub-panel keeps its space, so the other sub-panel stays where it is.
            if (!UtilizaCouvert && !UtilizaTaxaServico)
            {
                couvertTaxaServicoStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (!UtilizaCouvert) CouvertArtisticoStackPanel.Visibility = Visibility.Hidden;
                if (!UtilizaTaxaServico) TaxaServicoStackPanel.Visibility = Visibility.Hidden;
            }

            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_TROCA_DE_VENDEDOR_NAS_VENDAS_SN) == "S")
                vendedorStackPanel.IsEnabled = false;

            if (int.TryParse(GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_NUMERO_MAXIMO_DA_SENHA_DE_ATENDIMENTO), out var numeroMaximoSenhaAtendimento))
            {
                NumeroMaximoSenhaAtendimento = numeroMaximoSenhaAtendimento;
            }

            // When the activity-clients parameter is "S" or the company buys and sells real
            // estate, only active clients with a reduced code above 10 are listed. Otherwise every
            // active client whose type contains "C" is listed.
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.AddE_CLIENTES_DA_ATIVIDADE_VENDA) == "S" || Titanium.Login.AtividadeImobiliariaCompraVenda)
                clienteComboBox.ItemsSource = (new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens);
            else clienteComboBox.ItemsSource = (new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens);

            // Real-estate activity shows the contract-number panel and hides the NFe number; every
            // other activity does the reverse.
            if (Login.AtividadeImobiliariaCompraVenda)
                numeroNFeStackPanel.Visibility = Visibility.Collapsed;
            else numeroContratoStackPanel.Visibility = Visibility.Collapsed;


            // A null ticket layout counts as 0. The mirror button is hidden only when the layout
            // is 0 and the printer model is not 7, and any nonzero layout makes it visible again
            // below.
            var layoutTicket = Login.PontoDeAcesso.layo_ticket ?? 0;
            if (layoutTicket == 0 && Login.PontoDeAcesso.mode_impressora_ticket != 7)
                espelhoButton.Visibility = Visibility.Collapsed;

            if (layoutTicket == 0)
                ticketButton.VisivelAoVisualizar = true;
            else
            {
                espelhoButton.Visibility = Visibility.Visible;
                espelhoButton.VisivelAoVisualizar = true;
            }
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_EMBARQUE_DE_PRODUTOS_SN) != "S")
                ordemEmbarqueButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_PRODUCAO_DE_PRODUTOS_SN) != "S")
                ordemProducaoButton.Visibility = Visibility.Collapsed;
            if (string.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_MODELO_DO_CONTRATO_DE_VENDA)))
                contratoDeVendaButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_NOTA_PROMISSORIA_POR_PARCELA_NA_VENDA_A_PRAZO_CREDIARIO_SN) != "S")
                notaPromissoriaButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) != "S")
                nfeButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) != "S")
                nfceButton.Visibility = Visibility.Collapsed;

            // Builds a right-aligned cell style that inherits column 1's cell style. It is applied
            // to the read-only columns 4 and 5, and to column 7 below.
            var gridCellStyle = new Style(typeof(DataGridCell));
            gridCellStyle.Setters.Add(new Setter(System.Windows.Controls.TextBox.TextAlignmentProperty, TextAlignment.Right));
            gridCellStyle.BasedOn = itensVendaDataGrid.Columns[1].CellStyle;

            itensVendaDataGrid.Columns[4].IsReadOnly = true;
            itensVendaDataGrid.Columns[4].CellStyle = gridCellStyle;
            itensVendaDataGrid.Columns[5].IsReadOnly = true;
            itensVendaDataGrid.Columns[5].CellStyle = gridCellStyle;

            // This lock on column 7 checks only the user permission, not the company parameter
            // that PermiteAlterarPrecoUnitario also requires.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.AcessoAllUsers))
            {
                itensVendaDataGrid.Columns[7].IsReadOnly = true;
                itensVendaDataGrid.Columns[7].CellStyle = gridCellStyle;
            }

            // Outside fuel-station activity, column 5 is hidden and focus starts on the payment
            // method. In fuel-station activity, the item grid shrinks to 150 and focus starts on
            // the readings button.
            if (!Login.AtividadePostoCombustivel)
            {
                itensVendaDataGrid.Columns[5].Visibility = Visibility.Collapsed; //aqui, por enquanto qtde_padrao é a quantidade de padrões da tubulação
                PrimeiroCampo = formaPagamentoComboBox;

            }
            else
            {
                itensVendaDataGrid.Height = 150;
                PrimeiroCampo = leituraAbastecimentosButton;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S")
            {
                //coluna CALC: NUM DECIMAIS
                itensVendaDataGrid.Columns[4].Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) != "S")
            {
                //coluna GRADE
                itensVendaDataGrid.Columns[2].Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_PET_SHOP_E_CLINICA_VETERINARIA)=="S")
            {
                //MOSTRA O CADASTRO DO ANIMAL COMO ELEMENTO VISIVEL DA TELA
                animalPetVetStackPanel.Visibility = Visibility.Visible;
                // Only animals whose stat_vivo_obito is "V" are offered in the combo.
                var ralritorAnimais=new Utilitarios.AnimalPetVetItem(p=> p.stat_vivo_obito== "V", "Não informado").ListaItens;
                animalPetVetComboBox.ItemsSource = ralritorAnimais;
            }
            else
            {
                animalPetVetStackPanel.Visibility = Visibility.Collapsed;
                animalPetVetButton.Visibility = Visibility.Collapsed;
            }

            //necessario este if porque o DataGridComboBoxColumn ticketFrentista é criado por xaml e nao poderia ser criado por codigo
            if (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_FILTRA_PRODUTOS_SIMILARES_PARA_INCLUIR_VARIOS_ITENS_NA_VENDA_SN) != "S" ||
                GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESABILITA_INCLUSAO_DE_ITENS_POR_CODIGO_DE_BARRAS_OU_F10_NA_VENDA_SN) == "S")
                itensVendaDataGrid.Columns.RemoveAt(12);
        }

        /// <summary>
        /// Runs when the control loads, after the constructor. It re-reads View.CurrentItem and
        /// uses its fields without a null check, so a current sale must exist.
        /// </summary>
        private void GridDetalheVenda_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda_arquivo;
            // The instalments are read without tracking because they are only shown, summed and
            // checked here.
            var parcelas = Contexto.ralritor_venda_parcela_arquivo.Where(p => p.codi_venda == itemAtual.codi_venda).AsNoTracking().ToList();
            parcelasDataGrid.ItemsSource = parcelas;
            numeroVendaLabel.Content = itemAtual.nume_venda_empresa;
            valorBrutoLabel.Content = $"{itemAtual.valo_bruto:###,###,##0.00}";
            valorLiquidoLabel.Content = $"{itemAtual.valo_liquido:###,###,##0.00}";
            var valorPago = parcelas.Sum(p => p.valo_parcela);
            valorPagoLabel.Content = $"{valorPago:###,###,##0.00}";
            // The amount paid is the sum of the archived instalments. With a liquid value of 150
            // and instalments of 100, the labels show "Valor a Pagar" and 50.00; with instalments
            // of 170 they show "Troco" and 20.00. When PermiteTotalDasParcelasMaiorQueVenda is
            // set, the amount shown is 0.00.
            tipoPagarTrocoLabel.Content = valorPago >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
            valorPagarTrocoLabel.Content = $"{(PermiteTotalDasParcelasMaiorQueVenda ? 0 : Math.Abs(((View.CurrentItem as ralritor_venda_arquivo).valo_liquido - valorPago) ?? 0)):###,###,##0.00}";
            totalItensLabel.Content = itemAtual.ralritor_venda_item_arquivo.Sum(p => p.qtde_produto)?.ToString("N0");
            // A finalized sale ("F") has its date locked. If it received less than its liquid
            // value, for example 100 against 150, a critical alert is shown.
            if (itemAtual.situ_venda == "F")
            {
                dataVendaTextBox.IsEnabled = false;
                if (itemAtual.valo_liquido > valorPago)
                {
                    MensagemAlerta.Exibe("INCONSISTÊNCIA DETECTADA: O VALOR RECEBIDO ESTÁ MENOR QUE O VALOR LÍQUIDO.", CorFundo.Critica);
                }
            }

            // Items whose product navigation is null point to a product in ralritor_produto_inativo.
            // That product is reactivated and re-read so the grid can show it. Items with no
            // inactive match stay null.
            if (itemAtual.ralritor_venda_item_arquivo.Any(p => p.ralritor_produto == null))
            {
                var listaItens = itemAtual.ralritor_venda_item_arquivo.ToList();
                // The orphan list is copied with ToList before the loop, because assigning
                // ralritor_produto inside it would otherwise change the collection being enumerated.
                var itensOrfaos = listaItens.Where(p => p.ralritor_produto == null).ToList();
                foreach (var itemAusente in itensOrfaos)
                {
                    // Each orphan item is looked up in ralritor_produto_inativo by product code.
                    // When a match is found, it is reactivated through GerenciadorProdutoInativo,
                    // read again from ralritor_produto by the same code and attached to the item.
                    var produtoVendaExorcizado = Contexto.ralritor_produto_inativo.FirstOrDefault(q => q.codi_produto == itemAusente.codi_produto);
                    if (produtoVendaExorcizado != null)
                    {
                        GerenciadorProdutoInativo.ReativarProduto(Contexto, produtoVendaExorcizado);
                        var produtos = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAusente.codi_produto);
                        itemAusente.ralritor_produto = produtos;
                    }
                }
            }

            //Validação de botão para exibição do CARNE
            carneButton.Visibility = Visibility.Collapsed;
            // The carnê button is shown only when the model parameter parses to a positive number
            // and some instalment uses the CarneLoja modality. A failed parse leaves 0, so the
            // button stays hidden.
            int codigoModeloCarne = 0;
            int.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_CARNE_CREDIARIO), out codigoModeloCarne);
            if (codigoModeloCarne > 0 && parcelas.Any(p => p.nume_modalidade == (short)Cash.Utilitarios.TipoMeioDePagamento.CarneLoja))
                carneButton.Visibility = Visibility.Visible;


            // The selected seller is saved before ItemsSource is replaced and restored afterwards.
            // The list holds sellers that are active ("A") or are this sale's seller, so an
            // inactive seller of this sale still appears.
            var codigoSelecionadoVendedor = vendedorComboBox.SelectedValue;
            vendedorComboBox.ItemsSource = (new Titanium.Utilitarios.FuncionariosItem(p => p.stat_vendedor == true && (p.codi_funcionario == itemAtual.codi_funcionario_vendedor || p.stat_funcionario == "A"), "", GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_EXIBE_COLUNA_CONTRATO_NOS_FUNCIONARIOS_SN) != "S").ListaItens);
            vendedorComboBox.SelectedValue = codigoSelecionadoVendedor;

            // The fuel-station panels appear only when both the activity and the attendant-ticket
            // parameter apply. The attendant list follows the seller rule, keyed on
            // codi_frentista.
            if (Login.AtividadePostoCombustivel && GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_TICKET_FRENTISTA_E_LEITURA_DE_BOMBA_DE_COMBUSTIVEL_SN) == "S")
            {
                postoCombustivelStackPanel.Visibility = ticketFrentistaStackPanel.Visibility = Visibility.Visible;
                frentistaComboBox.ItemsSource = (new Titanium.Utilitarios.FuncionariosItem(p => p.stat_vendedor == true && (p.codi_funcionario == itemAtual.codi_frentista || p.stat_funcionario == "A"), "", GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_EXIBE_COLUNA_CONTRATO_NOS_FUNCIONARIOS_SN) != "S").ListaItens);
            }
            else postoCombustivelStackPanel.Visibility = ticketFrentistaStackPanel.Visibility = Visibility.Collapsed;

            // When the responsible-user code is neither 0 nor null, the name is looked up in
            // sistema_usuario, falling back to the code as text. The number and status labels then
            // get yellow text on red for situation "C" and on green otherwise.
            if (!(itemAtual.codi_usuario_responsavel == 0 || itemAtual.codi_usuario_responsavel == null))
            {
                var sistemaUsuario = Contexto.sistema_usuario.FirstOrDefault(p => p.codi_usuario == itemAtual.codi_usuario_responsavel);
                usuarioLabel.Content = usuarioLabel != null && sistemaUsuario != null ? sistemaUsuario.nome_usuario : itemAtual.codi_usuario_responsavel.ToString();
                numeroVendaLabel.Background = statusVenda.Background = itemAtual.situ_venda == "C" ? Brushes.Red : Brushes.Green;
                numeroVendaLabel.Foreground = statusVenda.Foreground = Brushes.Yellow;
            }
            else
            {
                // With no responsible user recorded, the labels show the logged-in user and the
                // current access point instead.
                usuarioLabel.Content = Titanium.Login.UsuarioRegistrado.nome_usuario;
                pontoDeAcessoLabel.Content = Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso;
            }

            // When no cash-control row matches, the label shows "0". Otherwise it joins the
            // control number and the bank's reduced code as text, so 12 and 3 become "123".
            cash_caixa_diario_controle row = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == itemAtual.codi_caixa_diario_controle);
            caixaDiarioLabel.Content = row == null ? "0" : row.nume_caixa_diario_controle.ToString() + row.cash_banco_caixa.nume_codigo_reduzido;
            // Column 5 of the instalment grid is hidden on every load.
            parcelasDataGrid.Columns[5].Visibility = Visibility.Collapsed;
        }


        #region Implementação da interface IDetalheGrid
        /// <summary>
        /// The IDetalheGrid hooks below do nothing. Setting up a new item is empty, and every check
        /// returns true, so this panel never stops a save, cancel or edit.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        { }

        public bool AntesDeGravar()
        {
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }
        #endregion

        /// <summary>
        /// Recomputes the header totals from the items, couvert and service fee, then refreshes the
        /// labels. Worked case: gross 100, discount 10, couvert 45 and fee 10 give a liquid value
        /// of 145.00.
        /// </summary>
        public void AtualizaTotais(ralritor_venda_arquivo itemAtual)
        {
            // Gross adds each item's discount back to its total, so an item with total 90 and
            // discount 10 counts as 100. Items whose total or discount is null add nothing.
            itemAtual.valo_bruto = Math.Round(itemAtual.ralritor_venda_item_arquivo.Sum(p => p.valo_total + p.valo_desconto) ?? 0, 2);

            decimal? valoDesconto;
            // When items carry discounts, the header discount is their sum and the percentage
            // follows it, so 10 of 100 gives 10.00%; the header discount boxes are then locked.
            // With no item discount, the boxes are enabled and percentage editing depends on the
            // header discount being zero.
            if ((valoDesconto = itemAtual.ralritor_venda_item_arquivo.Sum(p => p.valo_desconto)) > 0)
            {
                itemAtual.valo_desconto = Math.Round((decimal)valoDesconto, 2);
                itemAtual.perc_desconto = Math.Round(((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100) ?? 0, 2);
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                valorDescontoVendaTextBox.IsEnabled = percDescontoVendaTextBox.IsEnabled = true;
                percDescontoVendaTextBox.defineEditavel(itemAtual.valo_desconto == 0);
            }

            #region Calculo do valor total do couvert

            // Couvert is people times unit price, with missing values treated as 0: 3 × 15.00 =
            // 45.00.
            itemAtual.valo_total_couvert_artistico = ((decimal?)itemAtual.qtde_pessoas_couvert ?? 0) * (itemAtual.valo_unitario_couvert_artistico ?? 0);

            #endregion

            #region Calcula o valor da taxa de serviço

            decimal percentualTaxaServico = 0;
            // The fee percentage comes from the text box, and unreadable text leaves it at 0, so
            // the fee is 0. A fee of 10% on a gross of 100 gives 10.00.
            decimal.TryParse(percTaxaServicoTextBox.Text, out percentualTaxaServico);
            itemAtual.valo_taxa_servico = Math.Round(((itemAtual.valo_bruto * percentualTaxaServico) / 100) ?? 0, 2);

            #endregion

            // If any operand is null, the nullable sum is null and becomes 0 after the rounding on
            // the next line.
            itemAtual.valo_liquido = (itemAtual.valo_bruto - itemAtual.valo_desconto) + itemAtual.valo_total_couvert_artistico + itemAtual.valo_taxa_servico;
            itemAtual.valo_liquido = Math.Round(itemAtual.valo_liquido ?? 0, 2);

            totalItensLabel.Content = itemAtual.ralritor_venda_item_arquivo.Sum(p => p.qtde_produto).Value.ToString("N0");
            valorBrutoLabel.Content = $"{itemAtual.valo_bruto:###,###,##0.00}";
            valorLiquidoLabel.Content = $"{itemAtual.valo_liquido:###,###,##0.00}";
            var valorPago = itemAtual.valo_liquido;
            valorPagoLabel.Content = $"{valorPago:###,###,##0.00}";
            tipoPagarTrocoLabel.Content = valorPago >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";
            valorTotalCouvertLabel.Content = $"{itemAtual.valo_total_couvert_artistico:###,###,##0.00}";
            valorPagarTrocoLabel.Content = $"{(PermiteTotalDasParcelasMaiorQueVenda ? 0 : Math.Abs(((itemAtual.valo_liquido) - valorPago) ?? 0)):###,###,##0.00}";
        }

        /// <summary>
        /// On leaving the box, text that does not parse, or a value above 100, restores the stored
        /// percentage with two decimals and returns focus. A valid value sets the discount to gross
        /// × percentage / 100 unless the box is read-only, so 8% of 250.00 gives 20.00.
        /// </summary>
        private void PercDescontoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_venda_arquivo;
            decimal valPercentualDesconto = 0;
            if (!decimal.TryParse(percDescontoVendaTextBox.Text, out valPercentualDesconto) || valPercentualDesconto > 100)
            {
                percDescontoVendaTextBox.Text = string.Format("{0:n2}", itemAtual.perc_desconto);
                percDescontoVendaTextBox.Focus();
			}
			else
            {
                if (!percDescontoVendaTextBox.IsReadOnly)
                    itemAtual.valo_desconto = Math.Round(((itemAtual.valo_bruto * valPercentualDesconto) / 100) ?? 0, 2);

                //Alterar preco simultâneo com descontos atualmente nao estao sendo permitidos.
                if (itemAtual.valo_desconto > 0)
                {
                    // The loop covers columns 3 to 7 inclusive.
                    for (int i = 3; i <= 7; i++)
                        itensVendaDataGrid.Columns[i].IsReadOnly = true;
                }
                // If items carry discounts, AtualizaTotais overwrites valo_desconto with their
                // sum. The typed percentage therefore lasts only when the items carry none.
                AtualizaTotais(itemAtual);
            }
        }

        /// <summary>
        /// Scrolls to the last row only when there are 9 or more rows. UpdateLayout forces a layout
        /// pass straight after ScrollIntoView so the scroll takes effect at once.
        /// </summary>
        private void barraRolagemItemFinal()
        {
            if (itensVendaDataGrid.Items.Count < 9)
                return;

            itensVendaDataGrid.ScrollIntoView(itensVendaDataGrid.Items.GetItemAt(itensVendaDataGrid.Items.Count - 1));
            itensVendaDataGrid.UpdateLayout();
        }

        /// <summary>
        /// The parent DetalheBase's cancel button is dimmed to 0.3 while the financial trace for
        /// this sale's code runs. It is reset to 1.0 after the call returns.
        /// </summary>
        private void rastrearFinanceiroButton_Click(object sender, RoutedEventArgs e)
        {
            TreeHelper.TryFindParent<DetalheBase>(this).cancelarButton.Opacity = 0.3;
            ralritor_venda_arquivo row = View.CurrentItem as ralritor_venda_arquivo;
            Cash.VendaRalritor.GridDetalheVendaRalritor.RastrearFinanceiroVendaRalritor(row.codi_venda);
            TreeHelper.TryFindParent<DetalheBase>(this).cancelarButton.Opacity = 1.0;
        }
    }
}
