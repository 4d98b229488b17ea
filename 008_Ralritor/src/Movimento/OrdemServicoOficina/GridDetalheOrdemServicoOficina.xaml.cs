/*
 * Constructor of a WPF detail panel for a workshop service order. It binds the panel to the
 * current item of a collection view taken from DetalheOrdemServicoOficina. It reads company
 * parameters and user permissions into static flags. It then shows, hides or resizes grids,
 * buttons and panels, choosing between an aircraft layout and a vehicle layout. The view and the
 * flags are static, so every instance shares them, and each new construction overwrites the values
 * set by the previous one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;

namespace Ralritor.Movimento.OrdemServicoOficina
{
    public partial class GridDetalheOrdemServicoOficina : INotifyPropertyChanged, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_OrdemServicoOficinaTL; } }
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Static and shared by all instances, so ViewAtual returns whatever view the most recently
        /// constructed panel assigned.
        /// </summary>
        private static System.Windows.Data.BindingListCollectionView View;
        public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }

        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }
        public RalritorEntidades Contexto;

        public static ralritor_o_s_oficina ItemAlterado;

        public System.Windows.UIElement PrimeiroCampo { get; set; }

        /// <summary>
        /// These flags are set again on every construction, so any reader sees the parameters as
        /// they were when the latest panel was built.
        /// </summary>
        public static bool PermiteAlterarPrecoUnitario { get; set; }

        public static bool UtilizaControleDeEstoque { get; set; }

        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }

        public static bool UtilizaVendaPorEmbalagem { get; set; }

        public static bool UtilizaBuscaPorReferencia { get; set; }

        public static bool UtilizaPausaParaDigitarQuantidade { get; set; }

        public static bool UtilizaEtiquetaBalanca { get; set; }

        public static bool UtilizaGradeDeProdutos { get; set; }

        public static bool UtilizaProdutoSevicoNaoCadastrado { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        public GridDetalheOrdemServicoOficina(RalritorEntidades contexto)
        {
            InitializeComponent();

            ErrosValidacao = new List<string>();

            // The view must be assigned before DataContext is set, because DataContext is read
            // from View.CurrentItem; if that item is not a ralritor_o_s_oficina, the as cast makes
            // DataContext null.
            View = DetalheOrdemServicoOficina.View;

            Contexto = contexto; 

            DataContext = View.CurrentItem as ralritor_o_s_oficina;

            // Price editing needs both the company parameter equal to "S" and the user permission.
            // Any other parameter value, including null, leaves the flag false.
            PermiteAlterarPrecoUnitario = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" &&
                                           GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Venda_AlteraPrecoUnitarioSN, TipoPermissao.Sim);
            UtilizaControleDeEstoque =  GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            // Scale labels count as enabled when either of the two scale-load parameters is "S".
            UtilizaEtiquetaBalanca = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_FILIZOLA_SN) == "S" ||
                                     GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CARGA_PARA_BALANCA_TOLEDO_SN) == "S";
            UtilizaGradeDeProdutos = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S";
            UtilizaBuscaPorReferencia = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_BUSCA_POR_REFERENCIA_EM_VENDAS_SN) == "S";
            UtilizaPausaParaDigitarQuantidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PAUSAR_PARA_DIGITAR_QUANTIDADE_NAS_VENDAS_SN) == "S";
            UtilizaProdutoSevicoNaoCadastrado = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_OU_SERVICO_NAO_CADASTRADO_SN) == "S";

            if (UtilizaProdutoSevicoNaoCadastrado)
            {
                itensNaoCadVendaDataGrid.Visibility = System.Windows.Visibility.Visible;

                // Item counts are read once at construction. Below five items, the two grids
                // always share 240 units of height. With 2 items the result is 120 - 2*10 = 100
                // and 140; with 0 items it is 80 and 160; with 4 items it is 120 and 120. With
                // five or more items, the heights become 140 and 120 only if the other grid
                // already has rows; otherwise they are left unchanged.
                if (itensVendaDataGrid.Items.Count < 5)
                {
                    itensVendaDataGrid.Height = 120 - ((4 - itensVendaDataGrid.Items.Count) * 10);
                    itensNaoCadVendaDataGrid.Height = 120 + ((4 - itensVendaDataGrid.Items.Count) * 10);
                }
                else if (itensNaoCadVendaDataGrid.Items.Count > 0)
                {
                    itensVendaDataGrid.Height = 140;
                    itensNaoCadVendaDataGrid.Height = 120;
                }
            }
            else
            {
                itensNaoCadVendaDataGrid.Visibility = System.Windows.Visibility.Collapsed;
            }

            // The cost grid always starts collapsed, whatever mode or permission applies.
            itensCustoOSDataGrid.Visibility = System.Windows.Visibility.Collapsed;

            // Stored on ListaOrdemServicoOficina and read immediately below to pick the layout
            // mode.
            ListaOrdemServicoOficina.UtilizaOficinaAeronautica = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S";

            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_ServicoAExecutarTL, TipoPermissao.Visualizar))
            {
                // Hidden keeps the button's layout space, while Collapsed removes it.
                servicoExecutarButton.Visibility = System.Windows.Visibility.Hidden;
            }

            if (ListaOrdemServicoOficina.UtilizaOficinaAeronautica)
            {
                if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_OrdemServicoOficina_CustoDaOSTL, TipoPermissao.Visualizar))
                    custoOSButton.Visibility = System.Windows.Visibility.Hidden;

                FocarAeronaveVeiculoButton.Titulo = "Aeronave";
                // The chained assignment gives every listed element the final Collapsed value.
                veiculoStackPanel.Visibility = kmVeiculoStackPanel.Visibility = 
                faturarButton.Visibility = nfeButton.Visibility = System.Windows.Visibility.Collapsed;
                capaOsAnacStackPanel.Visibility =
                aeronaveStackPanel.Visibility = anacCheckBox.Visibility = numeroOsAnacStackPanel.Visibility = System.Windows.Visibility.Visible;

                // This overrides the Visible set just above: an empty or null generator path
                // removes the ANAC checkbox.
                if (string.IsNullOrEmpty(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_DO_EXECUTAVEL_DO_GERADOR_XML_DA_NFE_ANAC)))
                    anacCheckBox.Visibility = System.Windows.Visibility.Collapsed;

                PrimeiroCampo = aeronaveComboBox;
            }
            else
            {
                FocarAeronaveVeiculoButton.Titulo = "Veículo";
                PrimeiroCampo = veiculoComboBox;
                capaOsAnacStackPanel.Visibility =
                aeronaveStackPanel.Visibility = anacCheckBox.Visibility = numeroOsAnacStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                // Vehicle and mileage panels stay visible only when the automotive parameter is
                // exactly "S".
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AUTOMOTIVA_SN) != "S")
                    veiculoStackPanel.Visibility = kmVeiculoStackPanel.Visibility = System.Windows.Visibility.Collapsed;

                // Outside aircraft mode the cost button is always hidden, regardless of the user's
                // permission.
                custoOSButton.Visibility = System.Windows.Visibility.Hidden;
            }
        }
    }
}
