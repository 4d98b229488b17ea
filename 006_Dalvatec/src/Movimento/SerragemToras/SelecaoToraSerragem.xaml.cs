/*
 * Dialog that lets the user pick a log (tora) by number for the current sawing record. The number
 * is range-checked, then toraNoPatio looks the log up for the logged-in company, accepts it only
 * with status "P" and copies its stored measurements into the form. On confirm the log is linked
 * to the sawing, set to status "B" with the sawing date, SelecaoSucesso is raised and the window
 * closes. Changes go to tracked entities of the shared context passed in, and no save is called
 * here.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;

namespace Dalvatec.Movimento.SerragemToras
{
    public partial class SelecaoToraSerragem : Window
    {
        #region Fields

        public bool ItemValido = true;
        private List<dalvatec_serragem_tora_item> ItensSerragem;
        /// <summary>
        /// Holds the argument cast with as, so it is null when anything other than a
        /// dalvatec_serragem_tora is passed; confirm casts it back to read its code and date.
        /// </summary>
        private object SerragemAtual;

        private DalvatecEntidades Contexto;

        #endregion

        #region Properties

        public dalvatec_serragem_tora_item ItemSerragemTora { get; set; }

        #endregion

        #region Events

        public event System.EventHandler SelecaoSucesso;

        #endregion

        #region Constructors

        public SelecaoToraSerragem(System.Windows.Window owner, List<dalvatec_serragem_tora_item> itensSerragem, object serragemAtual, DalvatecEntidades contexto)
        {
            Owner = owner;
            ItensSerragem = itensSerragem;
            SerragemAtual = serragemAtual as dalvatec_serragem_tora;
            Contexto = contexto;

            // The new item becomes the DataContext before InitializeComponent, so bindings in the
            // XAML resolve against it from the start.
            ItemSerragemTora = new dalvatec_serragem_tora_item();
            DataContext = ItemSerragemTora;

            InitializeComponent();

            // Shows the constant with four decimals, e.g. 0.5 appears as 0.5000 with the current
            // culture's decimal separator.
            if (GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica != 0)
            {
                formulaCubicagemLabel.Content =
                    "² Cálculo Geométrico: Altura x Largura x Comprimento x " + string.Format("{0:n4}", GridDetalheSerragemToras.ConstanteParaCubicagemGeometrica);
            }
            if (!ListaSerragemToras.UtilizaControleAmbiental)
                controleAmbientalStackPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Restores the owner's opacity whenever this window stops being the active one.
        /// </summary>
        private void Window_Deactivated(object sender, System.EventArgs e)
        {
            if (null != Owner)
                Owner.Opacity = 1;
        }

        /// <summary>
        /// Marking the key handled keeps Escape from reaching other handlers before the window
        /// closes.
        /// </summary>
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
            // Only direct children of painelGeral are checked for binding validation errors;
            // nested controls are not inspected.
            if (painelGeral.Children.Cast<UIElement>().Any(System.Windows.Controls.Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.", CorFundo.Amarelo);
                numeroToraTextBox.Focus();
                return;
            }

            // numeroTora_LostFocus has already rewritten the text as a plain integer, so
            // unreadable input arrives here as 0 and is rejected below together with values from
            // 1000000000 up.
            int numeroTora = int.Parse(numeroToraTextBox.Text);
            if (numeroTora == 0 || numeroTora > 999999999)
            {
                MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                numeroToraTextBox.Focus();
                return;
            }

            // toraNoPatio shows its own alert on failure and fills the fields on success; the log
            // is then queried again to get the tracked entity to change.
            if (toraNoPatio(numeroTora))
            {
                var tora = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa);

                ItemSerragemTora.dalvatec_cadastro_tora = tora;

                // Links the log to the sawing so it can be traced back from it.
                tora.codi_serragem_tora = (SerragemAtual as dalvatec_serragem_tora).codi_serragem_tora;

                tora.stat_tora = "B"; //colocar o status BAIXADA

                tora.data_baixa_tora = (SerragemAtual as dalvatec_serragem_tora).data_serragem_tora;

                // Subscribers are notified while ItemSerragemTora already references the chosen
                // log.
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
        /// Returns true only for an existing log of the current company with status "P". For "M",
        /// "N" and "B" it shows a specific message, and any other status gets a generic one; every
        /// false path shows exactly one alert.
        /// </summary>
        private bool toraNoPatio(int numeroTora)
        {
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa))
            {
                var tora = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa);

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

                else
                {
                    // Copies the stored dimensions, volumes and species into the form so the user
                    // sees the log before confirming.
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
            }
            else
            {
                MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada !", CorFundo.Vermelho);
                return false;
            }
        }

        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            int i;
            // Dots become commas and hyphens become spaces before parsing, so "-5" is read as " 5"
            // and stored as 5; text that still fails to parse leaves i at 0.
            int.TryParse(numeroToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out i);
            numeroToraTextBox.Text = i.ToString();
        }

        private void Window_Activated(object sender, System.EventArgs e)
        {
            Opacity = 1;

            // Pins the window 10 pixels from the top of the screen each time it is activated.
            Top = 10;
            numeroToraTextBox.Focus();
        }

        /// <summary>
        /// Enter on the confirm button only runs the range check and the lookup that fills the
        /// fields; the log itself is changed only by the click handler.
        /// </summary>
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
