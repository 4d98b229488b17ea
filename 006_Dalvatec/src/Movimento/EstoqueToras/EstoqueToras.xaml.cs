/*
 * Shows one log from the log stock in a view-only detail screen. DetalheEstoqueToras builds the
 * default collection view over the log set, moves it to the chosen item and publishes it through a
 * static field. It then builds GridDetalheEstoqueToras, which reads that static view and fills
 * read-only fields from the log's transport, entry, yard confirmation, sawing and other-exit
 * records. The host then places the grid inside a DetalheBase, hands it the same view and hides
 * the edit, insert and save buttons, so the static view must be set before the grid is
 * constructed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Data;

namespace Dalvatec.Movimento.EstoqueToras
{
    using Titanium;
    using Titanium.Controles;

    public partial class GridDetalheEstoqueToras : System.Windows.Controls.UserControl, IDetalheGrid
    {
        public Enum PermissaoTela { get { return Dalvatec.Permissoes.Dalvatec_Movimento_EstoqueTorasTL; } }
        
        public List<string> ErrosValidacao { get; set; }
        private BindingListCollectionView View;
        public BindingListCollectionView ViewAtual { get { return View; } }

        public System.Windows.Controls.Panel ContainerCampos
        {
            get
            {
                return camposGrid;
            }
        }
        public System.Windows.UIElement PrimeiroCampo
        {
            get
            {
                return this.especieMadeiraBrutaComboBox;
            }
        }

        private DalvatecEntidades Contexto;

        public GridDetalheEstoqueToras(DalvatecEntidades contexto)
        {
            this.Contexto = contexto;
            // The data context is set before InitializeComponent, so the XAML bindings resolve
            // against the log set from the start.
            this.DataContext = this.Contexto.dalvatec_cadastro_tora;
            this.ErrosValidacao = new List<string>();
            this.InitializeComponent();
            // View is copied from the static DetalheEstoqueToras.View, whose constructor sets it
            // before creating this control; building this control any other way leaves View null
            // or pointing at an older screen's view, and the field refresh below then does
            // nothing.
            View = DetalheEstoqueToras.View;

            // Fills the stage fields for the log already current in the view; the handler ignores
            // its null sender and arguments.
            this.atualizaCampos_SelectionChanged(null, null);

            // The result is written to a static flag on ListaEstoqueToras, so it is shared beyond
            // this control; only an exact "S" turns it on, and any other value, including
            // lowercase, leaves it off.
            ListaEstoqueToras.UtilizaNumeracaoDeToras = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Dalvatec.Parametros.E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN) == "S";

            if (!ListaEstoqueToras.UtilizaNumeracaoDeToras)
            {
                this.numeroToraStackPanel.Visibility = System.Windows.Visibility.Collapsed;
                this.statusToraStackPanel.Visibility = System.Windows.Visibility.Collapsed;
            }

            decimal constanteCubicagemGeometricaSemPi = 0;
            // The dot is swapped for a comma so a value stored as "0.5" parses as 0.5 under a
            // comma-decimal culture; if parsing fails, TryParse leaves the value at 0 and the
            // label keeps its XAML text.
            decimal.TryParse(Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Dalvatec.Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out constanteCubicagemGeometricaSemPi);
            
            if (constanteCubicagemGeometricaSemPi != 0)
            {
                // The n4 format prints four decimals in the current culture, e.g. 0.5 becomes
                // "0,5000" under a comma-decimal culture.
                this.formulaCubicagemLabel.Content = "² Cálculo Geométrico: Altura x Largura x Comprimento x " + String.Format("{0:n4}", constanteCubicagemGeometricaSemPi);
            }
        }

        #region InterfaceDetalheGrid
        public void InicializaNovo(object itemPrevio)
        {
            // Nothing is created here; the user only sees a yellow alert, because logs are added
            // from other screens.
            Titanium.Controles.MensagemAlerta.Exibe("Toras só podem ser incluídas em Corte/Extração ou ENTRADAS.", Titanium.Controles.CorFundo.AMARELO, 0);
        }
        /// <summary>
        /// This and the other hooks below all return true and make no checks of their own.
        /// </summary>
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

        #region EventosForm
        /// <summary>
        /// Each stage is looked up by the foreign key on the current log. A stage with no matching
        /// row has its fields cleared, so no values from a log viewed earlier remain.
        /// A found stage row is expected to have its date set, since .Value throws on a
        /// null date.
        /// </summary>
        private void atualizaCampos_SelectionChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // Without a view or a current item, the fields keep whatever they last showed.
            if (View != null && View.CurrentItem != null)
            {
                dalvatec_cadastro_tora estoqueToraAtual = View.CurrentItem as dalvatec_cadastro_tora;

                // The key is copied into a local so the query compares the set against a plain
                // value rather than against the entity.
                var codigoTransporteAtual = estoqueToraAtual.codi_transporte_tora;
                dalvatec_transporte_tora transporte = Contexto.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == codigoTransporteAtual);

                if (transporte != null)
                {
                    // ToShortDateString formats by the current culture, and the vehicle combo box
                    // is selected by the transport's vehicle code.
                    this.dataTransporteToraTextBox.Text = transporte.data_transporte_tora.Value.ToShortDateString();
                    this.caminhaoComboBox.SelectedValue = transporte.codi_veiculo_maquina;
                }
                else
                {
                    this.dataTransporteToraTextBox.Text = string.Empty;
                    this.caminhaoComboBox.SelectedValue = null;
                }

                var codigoEntradaAtual = estoqueToraAtual.codi_entrada_tora;
                dalvatec_entrada_tora entrada = Contexto.dalvatec_entrada_tora.FirstOrDefault(p => p.codi_entrada_tora == codigoEntradaAtual);

                if (entrada != null)
                {
                    this.dataEntradaToraTextBox.Text = entrada.data_entrada_tora.Value.ToShortDateString();
                }
                else
                {
                    this.dataEntradaToraTextBox.Text = string.Empty;
                }

                var codigoConfirmacaoAtual = estoqueToraAtual.codi_confirmacao_tora_patio;
                dalvatec_confirmacao_tora_patio confirmacao = Contexto.dalvatec_confirmacao_tora_patio.FirstOrDefault(p => p.codi_confirmacao_tora_patio == codigoConfirmacaoAtual);

                if (confirmacao != null)
                {
                    this.dataConfirmacaoToraTextBox.Text = confirmacao.data_confirmacao_tora_patio.Value.ToShortDateString();
                }
                else
                {
                    this.dataConfirmacaoToraTextBox.Text = string.Empty;
                }

                var codigoSerragemAtual = estoqueToraAtual.codi_serragem_tora;
                dalvatec_serragem_tora serragem = Contexto.dalvatec_serragem_tora.FirstOrDefault(p => p.codi_serragem_tora == codigoSerragemAtual);


                if (serragem != null)
                {
                    this.dataSerragemToraTextBox.Text = serragem.data_serragem_tora.Value.ToShortDateString();
                    // The sawmill combo box is selected by the production sawmill code stored on
                    // the sawing record.
                    this.serrariaComboBox.SelectedValue = serragem.codi_serraria_producao;
                }
                else
                {
                    this.dataSerragemToraTextBox.Text = string.Empty;
                    this.serrariaComboBox.SelectedValue = null;
                }

                var codigoOutraSaidaAtual = estoqueToraAtual.codi_outra_saida_tora;
                dalvatec_outra_saida_tora outrasaida = Contexto.dalvatec_outra_saida_tora.FirstOrDefault(p => p.codi_outra_saida_tora == codigoOutraSaidaAtual);


                if (outrasaida != null)
                {
                    this.dataSaidaToraTextBox.Text = outrasaida.data_outra_saida_tora.Value.ToShortDateString();
                    this.motivoOutraSaidaTextBox.Text = outrasaida.obse_outra_saida;
                    // The code shown comes from the log itself; it equals the found record's key
                    // because the lookup matched on it.
                    this.codigoOutraSaidaToraTextBox.Text = estoqueToraAtual.codi_outra_saida_tora.ToString();
                }
                else
                {
                    this.dataSaidaToraTextBox.Text = string.Empty;
                    this.motivoOutraSaidaTextBox.Text = string.Empty;
                    this.codigoOutraSaidaToraTextBox.Text = string.Empty;
                }
            }
        }
        #endregion

        
    }

    /// <summary>
    /// Hosts the log-stock detail in a DetalheBase and publishes the shared view that the grid
    /// reads.
    /// </summary>
    public sealed class DetalheEstoqueToras : System.Windows.Controls.UserControl
    {
        const string Titulo = "Estoque de Toras";
        GridDetalheEstoqueToras detalhe;
        /// <summary>
        /// Static, so it holds the view of whichever screen was built last; the grid copies it in
        /// its constructor.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheEstoqueToras(DalvatecEntidades contexto, object ItemEdicao)
        {
            // GetDefaultView returns the same view for the same source, so this control, the grid
            // and DetalheBase all share one current item.
            View = (BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(contexto.dalvatec_cadastro_tora);
            // Must run before the grid is built, since the grid's constructor reads the current
            // item to fill its stage fields.
            View.MoveCurrentTo(ItemEdicao);

            this.detalhe = new GridDetalheEstoqueToras(contexto);
            this.detalheBase = new DetalheBase();
            this.AddChild(detalheBase);

            this.detalheBase.GridDetalheDados.Children.Add(this.detalhe);
            this.detalheBase.Titulo = Titulo;
            // DetalheBase gets the same context and view that the grid uses, keeping navigation
            // and the displayed fields on one record.
            this.detalheBase.inicializaBanco(contexto, View);
            this.detalheBase.iniciaVisualizacao(ItemEdicao);

            // With alter, insert and save hidden, the screen only views existing logs.
            this.detalheBase.alterarButton.Visibility = System.Windows.Visibility.Collapsed;
            this.detalheBase.incluirButton.Visibility = System.Windows.Visibility.Collapsed;
            this.detalheBase.gravarButton.Visibility = System.Windows.Visibility.Collapsed;
        }


    }
}
