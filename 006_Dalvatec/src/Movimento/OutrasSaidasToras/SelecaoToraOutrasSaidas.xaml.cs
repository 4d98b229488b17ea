using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.OutrasSaidasToras
{
    /// <summary>
    /// Selection of a numbered log for an other exit, as SelecaoToraSerragem does for a sawing: the
    /// log must be in the yard, and on confirmation it is linked to the exit and written off.
    /// </summary>
    public partial class SelecaoToraOutrasSaidas : Window
    {
        #region Fields

        public bool ItemValido = true;
        private List<dalvatec_outra_saida_tora_item> ItensOutraSaida;
        private object OutraSaidaAtual;

        private DalvatecEntidades Contexto;

        #endregion

        #region Properties

        public dalvatec_outra_saida_tora_item ItemOutraSaidaTora { get; set; }

        #endregion

        #region Events

        public event System.EventHandler SelecaoSucesso;

        #endregion

        #region Constructors

        public SelecaoToraOutrasSaidas(System.Windows.Window owner, List<dalvatec_outra_saida_tora_item> itensOutraSaida, object outraSaidaAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            ItensOutraSaida = itensOutraSaida;
            OutraSaidaAtual = outraSaidaAtual as dalvatec_outra_saida_tora;
            Contexto = contexto;

            ItemOutraSaidaTora = new dalvatec_outra_saida_tora_item();
            DataContext = ItemOutraSaidaTora;

            InitializeComponent();

            if (GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica != 0)
            {
                formulaCubicagemLabel.Content =
                    "² Cálculo Geométrico: Altura x Largura x Comprimento x " + string.Format("{0:n4}", GridDetalheOutrasSaidasToras.ConstanteParaCubicagemGeometrica);
            }
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) != "S")
                controleAmbientalStackPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Methods

        private void Window_Deactivated(object sender, System.EventArgs e)
        {
            if (null != Owner)
                Owner.Opacity = 1;
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (painelGeral.Children.Cast<UIElement>().Any(System.Windows.Controls.Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.", CorFundo.Amarelo);
                numeroToraTextBox.Focus();
                return;
            }

            int numeroTora = int.Parse(numeroToraTextBox.Text);
            if (numeroTora == 0 || numeroTora > 999999999)
            {
                MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                numeroToraTextBox.Focus();
                return;
            }

            if (toraNoPatio(numeroTora))
            {
                var tora = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                ItemOutraSaidaTora.dalvatec_cadastro_tora = tora;

                tora.codi_outra_saida_tora = (OutraSaidaAtual as dalvatec_outra_saida_tora).codi_outra_saida_tora;

                tora.stat_tora = "B"; //colocar o status BAIXADA

                tora.data_baixa_tora = (OutraSaidaAtual as dalvatec_outra_saida_tora).data_outra_saida_tora;

                SelecaoSucesso(null, null);
                Close();
            }
            else
                numeroToraTextBox.Focus();
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Returns true only for a registered log with status "P" (in the yard), and fills the
        /// read-only fields from it. Every other case shows an alert and returns false.
        /// </summary>
        private bool toraNoPatio(int numeroTora)
        {
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                var tora = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                if (tora.stat_tora != "P")
                {
                    if (tora.stat_tora == "M")
                        MensagemAlerta.Exibe("Opa ! Esta Tora AINDA está 'no Mato' !", CorFundo.Vermelho);

                    if (tora.stat_tora == "N")
                        MensagemAlerta.Exibe("Opa ! Esta Tora AINDA está em 'Trânsito' !", CorFundo.Vermelho);

                    if (tora.stat_tora == "B")
                        MensagemAlerta.Exibe("Opa ! Esta Tora JÁ FOI 'Baixada' !", CorFundo.Vermelho);

                    if (!"MNB".Contains(tora.stat_tora))
                        MensagemAlerta.Exibe("Opa ! Esta Tora NÃO ESTÁ 'no Pátio' !", CorFundo.Vermelho);

                    return false;
                }

                numeroArvoreTextBox.Text = tora.nume_arvore;
                alturaToraTextBox.Text = tora.altu_tora_metro.ToString();
                larguraToraTextBox.Text = tora.larg_tora_metro.ToString();
                alturaToraAmbTextBox.Text = tora.altu_tora_metro_amb.ToString();
                larguraToraAmbTextBox.Text = tora.larg_tora_metro_amb.ToString();
                alturaBaseToraTextBox.Text = tora.altu_base_tora_metro.ToString();
                larguraBaseToraTextBox.Text = tora.larg_base_tora_metro.ToString();
                comprimentoToraTextBox.Text = tora.comp_tora_metro.ToString();
                comprimentoToraAmbTextBox.Text = tora.comp_tora_metro_amb.ToString();
                raioToraTextBox.Text = tora.raio_tora_metro.ToString();
                mCubAritTextBox.Text = tora.metr_cubico_aritmetico.ToString();
                mCubGeomTextBox.Text = tora.metr_cubico_geometrico.ToString();
                mCubGeomAmbTextBox.Text = tora.metr_cubico_geometrico_amb.ToString();
                especieMadeiraBrutaComboBox.SelectedValue = tora.codi_especie_madeira;
                return true;
            }

            MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada !", CorFundo.Vermelho);
            return false;
        }

        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            int i;
            int.TryParse(numeroToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out i);
            numeroToraTextBox.Text = i.ToString();
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            Opacity = 1;
            Top = 10;
            numeroToraTextBox.Focus();
        }

        private void confirmaButton_KeyUp(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                var codigoTora = int.Parse(numeroToraTextBox.Text);

                if (codigoTora == 0 || codigoTora > 999999999)
                {
                    MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                    numeroToraTextBox.Focus();
                    return;
                }

                if (!toraNoPatio(codigoTora))
                    numeroToraTextBox.Focus();
            }
        }

        #endregion
    }
}
