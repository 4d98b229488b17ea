/*
 * Builds the sale detail panel around the record currently selected in the shared sale view. It
 * reads per-company parameters and user permissions into static flags that the rest of the class
 * can consult. Those flags then decide which panels, buttons and grid columns are shown, hidden or
 * read-only, and which client, aircraft and animal lists the combo boxes get. The flags are
 * static, so every instance sees the values written by the most recent construction.
 */
namespace Ralritor.Movimento.Venda
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Ralritor;
    using System.Windows;
    using System.Windows.Documents;
    using System.Windows.Controls;
    using Ralritor.Movimento;
    using Titanium;
    using Titanium.Controles;
    using Ralritor.Utilitarios;
    using Titanium.Utilitarios;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Shared;
    using System.Drawing.Printing;
    using Unimake.Business.DFe.Xml.NFCe;
    using System.Xml.Serialization;
    using BarcodeLib.Barcode;
    using Unimake.Business.DFe.Xml.NFe;
    using Unimake.Business.DFe.Servicos.Enums;
    using Unimake.Business.DFe.Driver;
    using Unimake.Business.DFe.Utility;
    using Unimake.Business.DFe.Servicos;
    using System.Web.UI;
    using Parametros = Ralritor.Parametros;
    using Permissoes = Ralritor.Permissoes;
    using TextBox = System.Windows.Controls.TextBox;

    /// <summary>
    /// Interação lógica para GridDetalheVenda.xam
    /// </summary>
    public partial class GridDetalheVenda : System.Windows.Controls.UserControl, IDetalheGrid
    {
        public GridDetalheVenda(RalritorEntidades contexto)
        {
            // Gives the field a starting value, though the TryParse further down always overwrites
            // it and stores 0 when the parameter text is not a valid integer.
            this.NumeroMaximoSenhaAtendimento = 0;
            // Must run before any named control is touched, because the visibility, height and
            // column settings below all rely on the XAML elements existing.
            this.InitializeComponent();
            GridDetalheVenda.Contexto = contexto;
            GridDetalheVenda.View = DetalheVenda.View;
            // The as-cast yields null when there is no current item or it is another type, so the
            // DataContext and the client filter below must tolerate a null entity.
            ralritor_venda entidade = GridDetalheVenda.View.CurrentItem as ralritor_venda;

            this.DataContext = entidade;
            this.PossuiErros = false; // quando está false (valores padrão) aceita os erros "normais" de validação e permite gerenciar (salvar os dados, por exemplo)
            // Starts each instance with an empty error list, so no messages carry over from an
            // earlier construction.
            this.ErrosValidacao = new List<string>();
            // Unit price editing in a sale needs both the company parameter set to "S" and the
            // current user holding the price permission; either one alone leaves it off.
            GridDetalheVenda.PermiteAlterarPrecoUnitario = ((GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S")) && Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.RequerPermissaoAlterarValor);
            GridDetalheVenda.GerarMultiplasParcelasPorModalidade = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GERACAO_DE_MULTIPLAS_PARCELAS_POR_MODALIDADE_DE_PAGTO_SN) == "S");
            GridDetalheVenda.PermiteTotalDasParcelasMaiorQueVenda = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_TOTAL_DAS_PARCELAS_PODE_SER_MAIOR_QUE_O_VALOR_DA_VENDA_SN) == "S");
            GridDetalheVenda.UtilizaTrocoValeHaver = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.E_UTILIZA_TROCO_DO_CAIXA_PARA_VALE_HAVER_SN) == "S");
            GridDetalheVenda.DesabilitaModalidadeDePagamento = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESABILITA_MODALIDADE_DE_PAGAMENTO_NO_FECHAMENTO_DA_VENDA_SN) == "S");
            GridDetalheVenda.UtilizaControleDeEstoque = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S");
            // Ingredient write-off is on only when stock control, kit or recipe selling are
            // enabled and the production-map parameter is not "S"; for example, stock "S", kit
            // "S", map "S" gives false.
            GridDetalheVenda.UtilizaBaixaDeInsumosIngredientes = (UtilizaControleDeEstoque && (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_DE_KIT_COMBO_PACOTE_OU_RECEITA_SN) == "S") && (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_MAPA_DE_PRODUCAO_NA_BAIXA_DE_INSUMOS_E_INGREDIENTES_SN) != "S"));
            GridDetalheVenda.UtilizaAvisoEstoqueNaoDisponivelNaVenda = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S");
            GridDetalheVenda.UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            GridDetalheVenda.UtilizaEtiquetaBalanca = ((GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S") || (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S"));
            GridDetalheVenda.UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            GridDetalheVenda.UtilizaNumeroDePedidoCompraCliente = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NUMERO_DO_PEDIDO_DE_COMPRA_XPED_DO_CLIENTE_SN) == "S";
            GridDetalheVenda.UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
            GridDetalheVenda.UtilizaBuscaPorReferencia = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S");
            GridDetalheVenda.UtilizaOrdemServicoOficinaAeronautica = (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S");

            if(GridDetalheVenda.UtilizaOrdemServicoOficinaAeronautica)
            {
                aeronaStackPanel.Visibility = Visibility.Visible;
                // Fills the aircraft list with codes above zero, using "Não informada" as the
                // empty choice text.
                List<ItemCaixaCombinacao> itensAeronave = new AeronaveItem(i => i.codi_aeronave > 0, "Não informada").ListaItens;
                aeronaveComboBox.ItemsSource = itensAeronave;
            }
            else
            {
                // Also hides the aircraft button so it cannot be used without the panel. The
                // automotive flag is read only on this branch, so with aeronautical mode on it
                // keeps whatever static value it already had.
                aeronaStackPanel.Visibility = aeronaveButton.Visibility = Visibility.Collapsed;
                GridDetalheVenda.UtilizaOrdemServicoOficinaAutomotiva = (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Ralritor.Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AUTOMOTIVA_SN) == "S");
            }

            GridDetalheVenda.PermiteAlterarCliente = Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraClienteEmVendaFinalizadaSN, TipoPermissao.RequerPermissaoAlterarValor);
            GridDetalheVenda.UtilizaCouvert = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_COUVERT_ARTISTICO_SN) == "S";
            GridDetalheVenda.UtilizaTaxaServico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";
            GridDetalheVenda.UtilizaProdutoSevicoNaoCadastrado = (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_OU_SERVICO_NAO_CADASTRADO_SN) == "S");
            if (GridDetalheVenda.UtilizaProdutoSevicoNaoCadastrado)
            {
                // Splits a fixed 200 units of height between the two item grids. With 2 items: 140
                // − (4 − 2) × 10 = 120 for registered items and 60 + 2 × 10 = 80 for unregistered
                // ones. With 0 items: 100 and 100.
                if (this.itensVendaDataGrid.Items.Count < 5)
                {
                    this.itensVendaDataGrid.Height = 140 - (4 - this.itensVendaDataGrid.Items.Count) * 10;
                    this.itensNaoCadVendaDataGrid.Height = 60 + (4 - this.itensVendaDataGrid.Items.Count) * 10;
                }
                // From five registered items on, and only when unregistered items exist, the grids
                // get 140 and 80. Otherwise the heights stay as the XAML set them.
                if (this.itensVendaDataGrid.Items.Count >= 5 && this.itensNaoCadVendaDataGrid.Items.Count > 0)
                {
                    this.itensVendaDataGrid.Height = 140;
                    this.itensNaoCadVendaDataGrid.Height = 80;
                }
                this.itensNaoCadVendaDataGrid.Visibility = Visibility.Visible;
            }
            else
                this.itensNaoCadVendaDataGrid.Visibility = Visibility.Collapsed;

            if (!GridDetalheVenda.UtilizaCouvert && !GridDetalheVenda.UtilizaTaxaServico)
            {
                this.couvertTaxaServicoStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                if (!GridDetalheVenda.UtilizaCouvert)
                    this.CouvertArtisticoStackPanel.Visibility = Visibility.Hidden;
                if (!GridDetalheVenda.UtilizaTaxaServico)
                    this.TaxaServicoStackPanel.Visibility = Visibility.Hidden;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_TROCA_DE_VENDEDOR_NAS_VENDAS_SN) == "S")
                this.vendedorStackPanel.IsEnabled = false;
            // A blank or non-numeric parameter makes TryParse store 0 in the field.
            Int32.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_NUMERO_MAXIMO_DA_SENHA_DE_ATENDIMENTO), out this.NumeroMaximoSenhaAtendimento);
#region ComboBox de Clientes
            // With per-client service orders or real-estate buy and sell active, the list holds
            // only active clients whose reduced code is above 10.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ATIVA_A_CRIACAO_DE_ORDENS_DE_SERVICO_POR_CLIENTE) == "S" || Login.AtividadeImobiliariaCompraVenda)
            {
                clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;
            }
            else
            {
                // Keeps the sale's current client in the list even when inactive, so the combo can
                // still show it. With no entity the code is 0, and the extra clause matches only a
                // record whose code is 0.
                int codigoClienteAtual = (entidade?.codi_relacionamento_cliente ?? 0);
                clienteComboBox.ItemsSource = new RelacionamentosItem(p => (p.tipo_relacionamento.Contains("C")) && ((p.stat_ativo) || p.codi_relacionamento == codigoClienteAtual), "").ListaItens;
            }
#endregion
            // Real-estate activity shows the contract number in place of the NF-e number; every
            // other activity does the reverse.
            if (Login.AtividadeImobiliariaCompraVenda)
                this.numeroNFeStackPanel.Visibility = Visibility.Collapsed;
            else
                this.numeroContratoStackPanel.Visibility = Visibility.Collapsed;

            // A ticket layout that is null or 0 hides the ticket button.
            if ((Login.PontoDeAcesso.layo_ticket ?? 0) == 0)
                ticketButton.Visibility = Visibility.Collapsed;

            espelhoButton.Visibility = Visibility.Visible;
            // Keeps the mirror button visible also while the record is only being viewed.
            espelhoButton.VisivelAoVisualizar = true;

            this.fichaButton.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_FICHA_PARA_RETIRADA_DE_PRODUTO_VENDIDOS_SN) == "S" ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            this.gravaOrcamentoButton.Visibility = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_GRAVAR_ORCAMENTO_A_PARTIR_DA_TELA_DE_VENDAS_SN) == "S" ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_EMBARQUE_DE_PRODUTOS_SN) != "S")
                ordemEmbarqueButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_PRODUCAO_DE_PRODUTOS_SN) != "S")
                ordemProducaoButton.Visibility = Visibility.Collapsed;
            // An empty or null contract model hides the sale contract button, since there is no
            // template to fill.
            if (string.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_DO_CONTRATO_DE_VENDA)))
                contratoDeVendaButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NOTA_PROMISSORIA_POR_PARCELA_NA_VENDA_A_PRAZO_CREDIARIO_SN) != "S")
                notaPromissoriaButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) != "S")
                nfeButton.Visibility = Visibility.Collapsed;
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) != "S")
                nfceButton.Visibility = Visibility.Collapsed;
            #region Códigos a cada migração
            // CONFIGURAR ALINHAMENTO PARA DIREITA DE CAMPOS NUMÉRICOS

            Style rightAlignStyle = new Style(typeof(DataGridCell));
            // Builds on column 1's cell style so the existing look is kept and only right
            // alignment is added. The columns are addressed by position, so reordering the XAML
            // columns changes which ones get these settings.
            rightAlignStyle.Setters.Add(new Setter(TextBox.TextAlignmentProperty, TextAlignment.Right));
            rightAlignStyle.BasedOn = this.itensVendaDataGrid.Columns[1].CellStyle;

            this.itensVendaDataGrid.Columns[4].IsReadOnly = true;
            this.itensVendaDataGrid.Columns[4].CellStyle = rightAlignStyle;
            this.itensVendaDataGrid.Columns[5].IsReadOnly = true;
            this.itensVendaDataGrid.Columns[5].CellStyle = rightAlignStyle;
            // Only the permission is checked here, not the company parameter used for the price
            // flag above. A user without it gets a locked column 7 even if the parameter is "S".
            if (!Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.RequerPermissaoAlterarValor))
            {
                this.itensVendaDataGrid.Columns[7].IsReadOnly = true;
                this.itensVendaDataGrid.Columns[7].CellStyle = rightAlignStyle;
            }
            #endregion
            // Outside fuel-station activity the pump column is hidden and focus starts at the
            // payment method. Fuel stations start at the fuel reading button instead.
            if (Login.AtividadePostoCombustivel == false)
            {
                this.itensVendaDataGrid.Columns[5].Visibility = System.Windows.Visibility.Collapsed;
                this.PrimeiroCampo = this.formaPagamentoComboBox;
            }
            else
            {
                // Replaces any height set earlier for the unregistered-items case, leaving room
                // for the fuel-specific controls.
                this.itensVendaDataGrid.Height = 110;
                this.PrimeiroCampo = this.leituraAbastecimentosButton;
            }
            // Column 4 (linear-metre selling) was already set read-only above. Here it is also
            // hidden when that selling mode is off.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_METRO_LINEAR_SN) != "S")
            {
                this.itensVendaDataGrid.Columns[4].Visibility = System.Windows.Visibility.Collapsed;
            }
            // The grid column follows the same parameter stored earlier in the static grid flag.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) != "S")
            {
                this.itensVendaDataGrid.Columns[2].Visibility = System.Windows.Visibility.Collapsed;
            }
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_UTILIZA_ANIMAIS_PETS) == "S")
            {
                animalPetVetStackPanel.Visibility = Visibility.Visible;

                // Offers only animals marked "V", using "Não informado" as the empty choice text.
                List<ItemCaixaCombinacao> itensAnimalVet = new AnimalPetVetItem(p => p.stat_vivo_obito == "V", "Não informado").ListaItens;
                animalPetVetComboBox.ItemsSource = itensAnimalVet;
            }
            else
                animalPetVetStackPanel.Visibility = animalPetVetButton.Visibility = Visibility.Collapsed;
            // Removes column 12 when similar-product filtering is off or barcode and F10 item
            // inclusion is disabled. It comes after every index-based column access above, so
            // their positions are read before the removal.
            if(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_FILTRA_PRODUTOS_SIMILARES_PARA_INCLUIR_VARIOS_ITENS_NA_VENDA_SN) != "S" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESABILITA_INCLUSAO_DE_ITENS_POR_CODIGO_DE_BARRAS_OU_F10_NA_VENDA_SN) == "S")
                this.itensVendaDataGrid.Columns.RemoveAt(12);
        }
    }
}
