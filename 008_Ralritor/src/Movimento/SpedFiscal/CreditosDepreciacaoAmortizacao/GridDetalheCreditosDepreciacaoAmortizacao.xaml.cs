/*
 * Supplies the editable fields and record hooks for a depreciation/amortization credit inside the
 * generic detail frame. The constructor binds to the context's credit set and takes its default
 * view. That is the same view object the detail screen moves to the edited item, so CurrentItem is
 * the record being edited. InicializaNovo fills new rows with the company and its tax rates, and a
 * source-updated handler recomputes the base and the taxes. AntesDeGravar and AoAlterarOuIncluir
 * refuse an operation by showing a message and returning false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects;
using Cash;
using Gourmet;
using Ralritor;

namespace Ralritor.Movimento.SpedFiscal.CreditosDepreciacaoAmortizacao
{
	public partial class GridDetalheCreditosDepreciacaoAmortizacao : UserControl, IDetalheGrid
	{
      public RalritorEntidades Contexto;
      public Enum PermissaoTela { get => Permissoes.Ralritor_Movimento_SpedContribuicoes_CreditosPisCofinsTL; }
      private List<string> _erros;
      public List<String> ErrosValidacao { get => _erros; set => _erros = value; }
		private BindingListCollectionView View;
		public BindingListCollectionView ViewAtual { get { return View; } }
      public Panel ContainerCampos { get { return this.camposGrid; } }
      public UIElement PrimeiroCampo { get { return this.tipoBemAtivoImobilizadoComboBox; } }

      public GridDetalheCreditosDepreciacaoAmortizacao(RalritorEntidades contexto)
		{
         this.Contexto = contexto;
         this.DataContext = contexto.fiscal_cred_depreciacao_amortizacao;
         this.ErrosValidacao=new List<string>();
         // Per instance, so each grid keeps the view set by its own constructor.
         View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);              
			this.InitializeComponent();
		}

    /// <summary>
    /// Rates come from the registered company: a tipo_tributacao_lucro of "1" gives PIS 0.65% and
    /// COFINS 3.0%, and any other value gives 1.65% and 7.6%.
    /// </summary>
    public void InicializaNovo(object itemPrevio)
       {
         // Cria novo Registro
         fiscal_cred_depreciacao_amortizacao item = (fiscal_cred_depreciacao_amortizacao)View.AddNew();
         item.codi_empresa = Login.EmpresaRegistrada.codi_empresa; 
         item.orig_credito="0";
         item.perc_aliq_pis = (decimal)(Login.EmpresaRegistrada.tipo_tributacao_lucro=="1"?0.65:1.65);
         item.perc_aliq_cofins = (decimal)(Login.EmpresaRegistrada.tipo_tributacao_lucro=="1"?3.0:7.6);
      }
    public Boolean AntesDeGravar() 
      {
         fiscal_cred_depreciacao_amortizacao item = View.CurrentItem as fiscal_cred_depreciacao_amortizacao;
         // A zero or negative base is refused, and focus moves to the operation value field,
         // because the base is derived from it.
         if (item.valo_bc_pis_cofins <= 0) 
            { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Base de Cálculo de ser MAIOR que ZERO.", CorFundo.Vermelho, 0);
            valorOperacaoTextBox.Focus();
            return false; }
         return true; 
      }

    /// <summary>
    /// Nothing runs after saving; returning true reports success.
    /// </summary>
    public Boolean DepoisDeGravar(Boolean isInsercao, Object item) 
       { 
          return true; 
       }

    public Boolean AoCancelar() { return true; }
    public Boolean AoAlterarOuIncluir() 
       {
         // String.Contains on "1_2" matches codes such as "1" or "2"; these block editing for
         // companies in the Simples Nacional regime, as the message says.
         if ("1_2".Contains(Login.EmpresaRegistrada.codi_regime_tributario))
            {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", essa Empresa é optante pelo SIMPLES NACIONAL," +  
                                 "\nportanto não aproveita créditos de PIS e COFINS."
                                 , CorFundo.Laranja, 0);
            return false;
            }
         // The rates in InicializaNovo depend on tipo_tributacao_lucro, so editing waits until
         // that field is filled in.
         if (string.IsNullOrEmpty(Login.EmpresaRegistrada.tipo_tributacao_lucro))
            {
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta informar o Regime de Tributação do Lucro dessa Empresa." +
                                 "\nAcesse o painel Ambiente, Empresas e complete o Cadastro."
                                 , CorFundo.Amarelo, 0);
            return false;
            }
         return true; 
      }

    public void AlteracaoEncerrada() 
        {
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }
      private void valorExcluirBcTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         fiscal_cred_depreciacao_amortizacao item= View.CurrentItem as fiscal_cred_depreciacao_amortizacao;
         // Returns early while the XAML is still being built or when no row is current. Taxes are
         // recalculated when the excluded portion or the operation value changes.
         if (item==null || this.valorCofinsTextBox==null) return;
         // Example: an operation of 1000.00 minus an excluded 200.00 gives a base of 800.00. At
         // 1.65% and 7.6% that yields PIS 13.20 and COFINS 60.80, each rounded to two decimals.
         item.valo_bc_pis_cofins = item.valo_operacao - item.parc_excluir_bc ;
         item.valo_pis = Math.Round(item.valo_bc_pis_cofins * item.perc_aliq_pis / 100, 2);
         item.valo_cofins = Math.Round(item.valo_bc_pis_cofins * item.perc_aliq_cofins / 100, 2);
      }

   }
}
