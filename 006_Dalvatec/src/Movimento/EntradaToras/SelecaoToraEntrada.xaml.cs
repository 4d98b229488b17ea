/*
 * Dialog that captures one tora for the current entrada: the user picks lote, cortador and
 * espécie, types the number and measures, and on confirm the form fills a dalvatec_cadastro_tora
 * record hung on ItemEntradaTora and raises SelecaoSucesso. The constructor chooses edit or new
 * mode and binds the item, Window_Loaded fills the combos and copies defaults from the last item
 * already entered, and cubicarTora_LostFocus recomputes volumes as each measure field loses focus.
 * toraJaExiste checks a typed number against stored records and may load and lock that record's
 * measures. confirmarButton_Click runs every check in order and writes the fields. All steps share
 * ItensEntrada, EntradaAtual, Contexto and the static switches on GridDetalheEntradaToras.
 */
#region

using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Dalvatec.Cadastro;
using Dalvatec.Cadastro.CortadoresExtracaoMadeira;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.LotesExtracao;
using Dalvatec.Utilitarios;
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using MouseKeyboardLibrary;

#endregion

namespace Dalvatec.Movimento.EntradaToras
{
    /// <summary>
    ///     Interaction logic for SelecaoToraEntrada.xaml
    /// </summary>
    public partial class SelecaoToraEntrada
    {
        /// <summary>
        /// The item passed in for editing; when it is non-null the window runs in edit mode.
        /// </summary>
        public object ItemEntradaToraAlterada = null;
        /// <summary>
        /// True in edit mode. Edit mode skips the defaults in Window_Loaded and reuses the existing
        /// cadastro record on confirm.
        /// </summary>
        public bool AlterarTora;

        /// <summary>
        /// Items already in the current entrada. The last one supplies the defaults for a new tora.
        /// </summary>
        private List<dalvatec_entrada_tora_item> ItensEntrada;
        /// <summary>
        /// The entrada being filled. Its codi_entrada_tora, codi_transporte_tora and
        /// codi_mato_extracao are copied or compared against the tora.
        /// </summary>
        private dalvatec_entrada_tora EntradaAtual;

        /// <summary>
        /// Context used to look up dalvatec_cadastro_tora and dalvatec_entrada_tora_item by tora
        /// number.
        /// </summary>
        private DalvatecEntidades Contexto;

        /// <summary>
        /// Raised just before the window closes after a successful confirm.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Raised during confirm so an outside handler can judge the item. The handler reports back
        /// through ItemValido.
        /// </summary>
        public event EventHandler SolicitaValidacao;

        /// <summary>
        /// The item the form binds to and fills. In edit mode it is the matching instance from
        /// ItensEntrada, not the object passed in.
        /// </summary>
        public dalvatec_entrada_tora_item ItemEntradaTora { get; set; }

        /// <summary>
        /// Read right after SolicitaValidacao is raised. This class only sets it to true, so a
        /// false value must come from a handler of that event.
        /// </summary>
        public bool ItemValido = true;
        #region inicializaçao do objeto

        /// <summary>
        /// In edit mode the item is looked up in itensEntrada by codi_tora. First throws if no item
        /// there carries that code.
        /// </summary>
        public SelecaoToraEntrada(Window owner, List<dalvatec_entrada_tora_item> itensEntrada, dalvatec_entrada_tora entradaAtual, DalvatecEntidades contexto, object itemEntradaToraAlterada = null)
        {
            Owner = owner;

            AlterarTora = (itemEntradaToraAlterada != null);
            ItensEntrada = itensEntrada;
            EntradaAtual = entradaAtual;
            Contexto = contexto;
            ItemEntradaToraAlterada = itemEntradaToraAlterada;
            ItemEntradaTora = AlterarTora ? itensEntrada.First(p => p.codi_tora == (itemEntradaToraAlterada as dalvatec_entrada_tora_item).codi_tora) : new dalvatec_entrada_tora_item();

            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // ItemEntradaTora from the start.
            DataContext = ItemEntradaTora;

            InitializeComponent();

            // With numbering off, the number panel is hidden. Confirm and toraJaExiste then skip
            // their number checks.
            if (!GridDetalheEntradaToras.UtilizaNumeracaoDeToras) numeracaoStackPanel.Visibility = Visibility.Collapsed;
            // A constant of zero leaves the XAML label text unchanged. Any other constant is shown
            // with 4 decimals in the geometric formula.
            if (GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica != 0)
            {
                formulaCubicagemLabel.Content = "² Cálculo Geométrico: Altura x Largura x Comprimento x " + String.Format("{0:n4}", GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica);
            }
            if (GridDetalheEntradaToras.UtilizaControleAmbiental)
                controleAmbientalStackPanel.Visibility = Visibility.Collapsed;
        }

        #endregion

        #region manipulacao de janela

        /// <summary>
        /// Each combo keeps its current SelectedValue across the ItemsSource reload, so reopening
        /// or reloading does not drop a choice already made.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Every combo list is built with the same situação filter "A"; the search buttons
            // below use it too.
            const string SituacaoRegistros = "A";

            var loteSelecionado = loteExtracaoComboBox.SelectedValue;
            loteExtracaoComboBox.ItemsSource = new LoteExtracaoItem(SituacaoRegistros).ListaItens;
            // If only one lote is on offer and none was chosen, that lote is preselected by its
            // numeric key.
            if (loteExtracaoComboBox.Items.Count == 1 && loteSelecionado == null)
                loteSelecionado = (loteExtracaoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
            loteExtracaoComboBox.SelectedValue = loteSelecionado;

            var cortadorSelecionado = cortadorExtracaoComboBox.SelectedValue;
            cortadorExtracaoComboBox.ItemsSource = new CortadorExtracaoItem(SituacaoRegistros).ListaItens;
            cortadorExtracaoComboBox.SelectedValue = cortadorSelecionado;

            var especieSelecionada = especieMadeiraBrutaComboBox.SelectedValue;
            especieMadeiraBrutaComboBox.ItemsSource = new EspecieMadeiraItem(SituacaoRegistros).ListaItens;
            especieMadeiraBrutaComboBox.SelectedValue = especieSelecionada;

            // Defaults come only for a new tora that has a previous item to copy from.
            if (!ItensEntrada.Any()) return;
            if (AlterarTora) return;

            // The next number is the last item's number plus one, so after tora 120 the box shows
            // 121. The last item's cortador, espécie, lote and árvore are repeated as well.
            var ultimaToraSelecionada = ItensEntrada.Last();
            if (GridDetalheEntradaToras.UtilizaNumeracaoDeToras)
            {
                var ultimoNumeroToraEntrada = ultimaToraSelecionada.dalvatec_cadastro_tora.nume_tora.Value;
                numeroToraTextBox.Text = (ultimoNumeroToraEntrada + 1).ToString();
            }
            cortadorExtracaoComboBox.SelectedValue = ultimaToraSelecionada.dalvatec_cadastro_tora.codi_cortador_tora;
            especieMadeiraBrutaComboBox.SelectedValue = ultimaToraSelecionada.dalvatec_cadastro_tora.codi_especie_madeira;
            loteExtracaoComboBox.SelectedValue = ultimaToraSelecionada.dalvatec_cadastro_tora.codi_lote_extracao;
            numeroArvoreTextBox.Text = ultimaToraSelecionada.dalvatec_cadastro_tora.nume_arvore;
        }

        /// <summary>
        /// Pins the window near the top of the screen and makes it fully opaque each time it
        /// becomes active.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Top = 10;
            Opacity = 1;

            // When earlier items exist (defaults already filled) or only one cortador is on offer,
            // focus skips ahead to espécie.
            if (ItensEntrada.Any() || cortadorExtracaoComboBox.Items.Count == 1)

                especieMadeiraBrutaComboBox.Focus();
            else
            {
                cortadorExtracaoComboBox.Focus();
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Sets the owner window back to full opacity as this dialog closes.
            Owner.Opacity = 1;
        }

        /// <summary>
        /// PreviewKeyDown sees the key before child controls do, so Escape cancels and F9 confirms
        /// from any field. Handled stops the key going further.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }
        #endregion

        /// <summary>
        /// Checks run in a fixed order, and each failure shows an alert, moves focus to the field
        /// and returns without closing. The order is binding errors, the external validation,
        /// number, main volume, environmental base, lote, cortador, espécie, then the stored-number
        /// check.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Looks only at the direct children of painelGeral for WPF validation errors.
            if (painelGeral.Children.Cast<UIElement>().Any(Validation.GetHasError))
            {
                MensagemAlerta.Exibe("Por favor, corrija os campos destacados em vermelho.");
                cortadorExtracaoComboBox.Focus();
                return;
            }
            SolicitaValidacao(null, null);
            if (!ItemValido)
            {
                cortadorExtracaoComboBox.Focus();
                return;
            }

            // Text that does not parse gives 0, which the range check below refuses when numbering
            // is on.
            int.TryParse(numeroToraTextBox.Text, out int numeroTora);

            // Valid numbers run from 1 to 999999999.
            if (GridDetalheEntradaToras.UtilizaNumeracaoDeToras)
                if (numeroTora == 0 || numeroTora > 999999999)
                {
                    Titanium.Controles.MensagemAlerta.Exibe("Opa! Nº da Tora RECUSADO !", CorFundo.Vermelho);
                    numeroToraTextBox.Focus();
                    return;
                }

            decimal.TryParse(alturaToraTextBox.Text, out decimal alturaTora);
            decimal.TryParse(larguraToraTextBox.Text, out decimal larguraTora);
            decimal.TryParse(comprimentoToraTextBox.Text, out decimal comprimentoTora);
            decimal.TryParse(raioToraTextBox.Text, out decimal raioTora);

            // The radius is a quarter of width plus height, rounded to 4 places. For example,
            // width 0.80 and height 0.60 give 1.40 / 4 = 0.35. Without both, the typed radius is
            // used.
            if (larguraTora > 0 && alturaTora > 0)
                raioTora = Math.Round((larguraTora + alturaTora) / 4, 4);


            // The main volume gets zero base measures, while the environmental volume below passes
            // the base height and width.
            var mCubico = Calculos.cubicarToraAritmetico(alturaTora, larguraTora, comprimentoTora);
            var mCubGeomToraCasca = Calculos.cubicarToraGeometrico(alturaTora, larguraTora, raioTora, comprimentoTora,
                                                                GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica,
                                                                0,0);

            decimal alturaBaseTora;
            decimal.TryParse(alturaBaseToraTextBox.Text, out alturaBaseTora);
            decimal larguraBaseTora;
            decimal.TryParse(larguraBaseToraTextBox.Text, out larguraBaseTora);
            decimal alturaPontaTora;
            decimal.TryParse(alturaToraAmbTextBox.Text, out alturaPontaTora);
            decimal larguraPontaTora;
            decimal.TryParse(larguraToraAmbTextBox.Text, out larguraPontaTora);
            decimal comprimentoToraAmb;
            decimal.TryParse(comprimentoToraAmbTextBox.Text, out comprimentoToraAmb);

            decimal raioTora_metro_amb = 0;
            if (larguraPontaTora > 0 && alturaPontaTora > 0)
                raioTora_metro_amb = Math.Round((larguraPontaTora + alturaPontaTora) / 4, 4);

            var mCubGeomToraCascaAmbiental = Calculos.cubicarToraGeometrico(alturaPontaTora, larguraPontaTora,
                                                                        raioTora_metro_amb, comprimentoToraAmb,
                                                                GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica,
                                                                alturaBaseTora,larguraBaseTora);

            // Only the geometric volume must be positive; the arithmetic one is not checked.
            if (mCubGeomToraCasca <= 0)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa! Cubicagem da Tora Recusada !", CorFundo.Vermelho);
                alturaToraTextBox.Focus();
                return;
            }
            // Base height and width are required only while the environmental panel is visible.
            if (controleAmbientalStackPanel.Visibility == Visibility.Visible &&
                (alturaBaseTora <= 0 || larguraBaseTora <= 0))
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa! Cubicagem AMBIENTAL da Tora Recusada !", CorFundo.Vermelho);
                alturaBaseToraTextBox.Focus();
                return;
            }

            if (loteExtracaoComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa! Mato ou Lote NÃO informados Corretamente !",
                                                        CorFundo.Vermelho);
                loteExtracaoComboBox.Focus();
                return;
            }
            if (cortadorExtracaoComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa! Cortador NÃO informado Corretamente !", CorFundo.Vermelho);
                cortadorExtracaoComboBox.Focus();
                return;
            }
            if (especieMadeiraBrutaComboBox.SelectedValue == null)
            {
                Titanium.Controles.MensagemAlerta.Exibe("Opa! Espécie de Madeira NÃO informada Corretamente !",
                                                        CorFundo.Vermelho);
                especieMadeiraBrutaComboBox.Focus();
                return;
            }

            // toraJaExiste is called only for a new tora, so its edit-mode branch is reached only
            // from alturaTora_GotFocus. A true result has already shown its own alert.
            var toraRecusada = !AlterarTora && toraJaExiste(numeroTora);
            if (toraRecusada) return;

            // In edit mode the item's own record is reused. Otherwise, with numbering on, an
            // existing record with this number for the company is reused and overwritten. Without
            // a match, or with numbering off, a new record is created.
            var toraCadastrada = AlterarTora
                                     ? ItemEntradaTora.dalvatec_cadastro_tora
                                     : (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_empresa == EmpresaRegistrada.codi_empresa && GridDetalheEntradaToras.UtilizaNumeracaoDeToras)
                                           ? Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroTora && p.codi_empresa == EmpresaRegistrada.codi_empresa)
                                           : new dalvatec_cadastro_tora());

            if (!AlterarTora) ItemEntradaTora.dalvatec_cadastro_tora = toraCadastrada;

            toraCadastrada.codi_empresa = EmpresaRegistrada.codi_empresa;
            toraCadastrada.codi_entrada_tora = EntradaAtual.codi_entrada_tora;
            // The creation date is kept when the record already has one; otherwise today's date is
            // used.
            toraCadastrada.data_cadastro_tora = toraCadastrada.data_cadastro_tora ?? DateTime.Today;
            toraCadastrada.nume_tora = numeroTora;
            toraCadastrada.larg_tora_metro = larguraTora;
            toraCadastrada.altu_tora_metro = alturaTora;
            toraCadastrada.comp_tora_metro = comprimentoTora;
            toraCadastrada.metr_cubico_geometrico = mCubGeomToraCasca;
            toraCadastrada.metr_cubico_aritmetico = mCubico;

            toraCadastrada.larg_tora_metro_amb = larguraPontaTora;
            toraCadastrada.altu_tora_metro_amb = alturaPontaTora;
            toraCadastrada.altu_base_tora_metro = alturaBaseTora;
            toraCadastrada.larg_base_tora_metro = larguraBaseTora;
            
            toraCadastrada.comp_tora_metro_amb = comprimentoToraAmb;
            toraCadastrada.metr_cubico_geometrico_amb = mCubGeomToraCascaAmbiental;

            toraCadastrada.raio_tora_metro = raioTora;
            // These casts unbox SelectedValue as short, so the combos must hold short keys or the
            // cast throws.
            toraCadastrada.codi_especie_madeira = (short)especieMadeiraBrutaComboBox.SelectedValue;
            toraCadastrada.codi_lote_extracao = (short)loteExtracaoComboBox.SelectedValue;
            toraCadastrada.codi_cortador_tora = (short)cortadorExtracaoComboBox.SelectedValue;
            toraCadastrada.nume_arvore = numeroArvoreTextBox.Text;
            // Status "P" is the value toraJaExiste treats as already 'no Pátio'.
            toraCadastrada.stat_tora = "P";

            // Closing happens only after toraJaExiste passes. It is checked before the record
            // fields above are assigned, so a refused confirm leaves the entity untouched.
            if (!toraRecusada)
            {
                SelecaoSucesso(null, null);
                Close();
            }
        }

        /// <summary>
        /// Closes without raising SelecaoSucesso, so the item is not handed back.
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This handler is shared by the measure fields. It recomputes the radius and both volumes,
        /// reformats the boxes, then checks limits for the field named by the sender's NomeCampo.
        /// </summary>
        public void cubicarTora_LostFocus(object sender, RoutedEventArgs e)
        {
            decimal.TryParse(alturaToraTextBox.Text, out decimal alturaTora);
            decimal.TryParse(larguraToraTextBox.Text, out decimal larguraTora);
            decimal.TryParse(comprimentoToraTextBox.Text, out decimal comprimentoTora);
            decimal.TryParse(raioToraTextBox.Text, out decimal raio);

            if (larguraTora > 0 && alturaTora > 0)
                raio = Math.Round((larguraTora + alturaTora) / 4, 4);

            // a edição de campos da cubagem só será possível caso altura & largura, 
            // comprimento & raio NÃO estiverem preenchidos com valores
            raioToraTextBox.IsEnabled = !(larguraTora > 0 && alturaTora > 0);
            // The volumes use the radius derived above, so they are consistent with the
            // reformatted radius box.
            var mCubArit = Calculos.cubicarToraAritmetico(alturaTora, larguraTora, comprimentoTora);
            var mCubGeom = Calculos.cubicarToraGeometrico(alturaTora, larguraTora, raio, comprimentoTora, 
                                                       GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica,
                                                       0,0);

            // The volume boxes can be typed into by hand only while their inputs are incomplete.
            // The arithmetic box needs length, width and height; the geometric box needs length
            // and radius.
            mCubAritTextBox.IsEnabled = ((comprimentoTora == 0 || larguraTora == 0) || alturaTora == 0);
            mCubGeomTextBox.IsEnabled = (comprimentoTora == 0 || raio == 0);

            mCubAritTextBox.Focusable = mCubAritTextBox.IsEnabled;
            mCubGeomTextBox.Focusable = mCubGeomTextBox.IsEnabled;

            // Reformatting uses the current culture: 2 decimals for measures, 4 for radius and
            // volumes.
            alturaToraTextBox.Text = string.Format("{0:n2}", alturaTora);
            larguraToraTextBox.Text = string.Format("{0:n2}", larguraTora);
            comprimentoToraTextBox.Text = string.Format("{0:n2}", comprimentoTora);
            raioToraTextBox.Text = string.Format("{0:n4}", raio);

            mCubAritTextBox.Text = string.Format("{0:n4}", mCubArit);
            mCubGeomTextBox.Text = string.Format("{0:n4}", mCubGeom);

            // The environmental values stay 0 while the panel is hidden, so the limit checks below
            // cannot fire for those fields.
            decimal alturaBaseTora = 0;
            decimal larguraBaseTora = 0;
            decimal alturaPontaTora = 0;
            decimal larguraPontaTora = 0;
            decimal comprimentoToraAmb = 0;
            decimal raioTora_metro_amb = 0;

            if (controleAmbientalStackPanel.Visibility == Visibility.Visible)
            {
                decimal.TryParse(alturaBaseToraTextBox.Text, out alturaBaseTora);
                decimal.TryParse(larguraBaseToraTextBox.Text, out larguraBaseTora);

                decimal.TryParse(alturaToraAmbTextBox.Text, out alturaPontaTora);
                decimal.TryParse(larguraToraAmbTextBox.Text, out larguraPontaTora);
                decimal.TryParse(comprimentoToraAmbTextBox.Text, out comprimentoToraAmb);

                if (larguraPontaTora > 0 && alturaPontaTora > 0)
                    raioTora_metro_amb = Math.Round((larguraPontaTora + alturaPontaTora) / 4, 4);

                var mCubGeomAmbTemp = Calculos.cubicarToraGeometrico(alturaPontaTora, larguraPontaTora, raioTora_metro_amb, comprimentoToraAmb,
                                                                  GridDetalheEntradaToras.ConstanteParaCubicagemGeometrica,
                                                                  alturaBaseTora, larguraBaseTora);
                mCubGeomAmbTextBox.Text = string.Format("{0:n4}", mCubGeomAmbTemp);
            }

            // Reflection reads the sender's NomeCampo property. First throws if a control wired to
            // this handler lacks it.
            var propInfo =
                sender.GetType()
                      .GetProperties()
                      .First(p => p.Name == "NomeCampo");

            var attributeValue =
                propInfo.GetValue(sender, null).ToString();

            // Height and width limits are 1.45 m, and length runs from 0.5 m to 18 m. A value out
            // of range is reset to "0,00" and an Up key press is simulated through
            // KeyboardSimulator.
            if (attributeValue == "Altura" && alturaTora > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45 m).");
                alturaToraTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue == "AlturaBase" && alturaBaseTora > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45 m).");
                alturaBaseToraTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue == "AlturaPontaAmb" && alturaPontaTora > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45 m).");
                alturaToraAmbTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue == "Largura" && larguraTora > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45 m).");
                larguraToraTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue == "LarguraBase" && larguraBaseTora > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45 m).");
                // This branch resets the field but sends no simulated key press.
                larguraBaseToraTextBox.Text = "0,00";
            }
            else if (attributeValue == "LarguraPontaAmb" && larguraPontaTora > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45 m).");
                larguraToraAmbTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue == "Comprimento" && (comprimentoTora > 18 || comprimentoTora < 0.5m) && larguraTora <= 1.45m)
            {
                MensagemAlerta.Exibe("Comprimento da TORA fora do padrão (0,5m até 18 m).");
                comprimentoToraTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            else if (attributeValue  == "Compr.Ambiental" && (comprimentoToraAmb > 18 || comprimentoToraAmb < 0.5m) && larguraBaseTora <=1.45m)
            {
                MensagemAlerta.Exibe("Comprimento da TORA fora do padrão (0,5m até 18 m).");
                comprimentoToraAmbTextBox.Text = "0,00";
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            // A valid length with a known radius, or a typed positive radius, ends the main
            // measures. Focus then jumps to confirm, or to the environmental base height when that
            // panel is shown.
            if (attributeValue == "Comprimento" && raio > 0 && larguraTora <= 1.45m)
                if (controleAmbientalStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                    alturaBaseToraTextBox.Focus();

            if (attributeValue == "Raio" && raio > 0)
                if (controleAmbientalStackPanel.Visibility == Visibility.Collapsed)
                    confirmarButton.Focus();
                else
                    alturaBaseToraTextBox.Focus();
        }

        /// <summary>
        /// Returns true to refuse the number and false to accept it. On acceptance of a stored tora
        /// it first loads that record's measures into the form and locks them.
        /// </summary>
        private bool toraJaExiste(int numeroNovaTora)
        {
            // Unlocks the main measure fields first, so a lock left by an earlier lookup does not
            // carry over to a different number.
            alturaToraTextBox.IsEnabled = true;
            larguraToraTextBox.IsEnabled = true;
            comprimentoToraTextBox.IsEnabled = true;
            raioToraTextBox.IsEnabled = true;

            if (!GridDetalheEntradaToras.UtilizaNumeracaoDeToras) return false;

            // A stored tora is compared against the three combos below, so all three must be
            // chosen first.
            if ((especieMadeiraBrutaComboBox.SelectedValue == null || cortadorExtracaoComboBox.SelectedValue == null) || loteExtracaoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Opa ! Há pelo menos um CAMPO PREENCHIDO INCORRETAMENTE !", CorFundo.Vermelho);
                return true;
            }

            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroNovaTora && p.codi_empresa == EmpresaRegistrada.codi_empresa))
            {
                var toraExistente = Contexto.dalvatec_cadastro_tora.First(p => p.nume_tora == numeroNovaTora && p.codi_empresa == EmpresaRegistrada.codi_empresa);
                // The stored status decides the path: "B" is always refused. "P" with any entrada
                // item using this number is refused, except in edit mode when codi_extracao_tora
                // is not positive. "N" is refused when the transporte differs from the current
                // entrada.
                if (toraExistente.stat_tora == "B")
                {
                    MensagemAlerta.Exibe("Opa ! Esta Tora Já foi Cadastrada e Baixada !", CorFundo.Vermelho);
                    return true;
                }
                if (toraExistente.stat_tora == "P" && Contexto.dalvatec_entrada_tora_item.Any(p => p.dalvatec_cadastro_tora.nume_tora == numeroNovaTora))
                {
                    if (AlterarTora)
                    {
                        if (toraExistente.codi_extracao_tora > 0)
                        {
                            MensagemAlerta.Exibe("Opa ! Esta Tora é de EXTRAÇÃO PRÓPRIA e Já está 'no Pátio' !", CorFundo.Vermelho);
                            return true;
                        }
                        return false;
                    }
                    MensagemAlerta.Exibe("Opa ! Esta Tora Já está 'no Pátio' !", CorFundo.Vermelho);
                    return true;
                }
                if (toraExistente.stat_tora == "N" && toraExistente.codi_transporte_tora != EntradaAtual.codi_transporte_tora)
                {
                    MensagemAlerta.Exibe("Opa ! Esta Tora Já está em 'Trânsito' na Viagem " + toraExistente.codi_transporte_tora, CorFundo.Vermelho);
                    return true;
                }

                // Espécie, cortador, lote and the entrada's mato must all match the stored record,
                // or the number is refused with a yellow alert naming the stored value.
                if (toraExistente.codi_especie_madeira != (short)especieMadeiraBrutaComboBox.SelectedValue)
                {
                    MensagemAlerta.Exibe(
                        "Opa ! A Espécie informada está DIFERENTE do CADASTRO DA TORA: " +
                        toraExistente.dalvatec_especie_madeira.nome_especie_madeira,
                        Titanium.Controles.CorFundo.Amarelo);
                    return true;
                }

                if (toraExistente.codi_cortador_tora != (short)cortadorExtracaoComboBox.SelectedValue)
                {
                    MensagemAlerta.Exibe(
                        "Opa ! O Cortador informado está DIFERENTE do CADASTRO DA TORA: " +
                        toraExistente.dalvatec_cortador_tora.nome_cortador_tora,
                        Titanium.Controles.CorFundo.Amarelo);
                    return true;
                }

                if (toraExistente.codi_lote_extracao != (short)loteExtracaoComboBox.SelectedValue)
                {
                    MensagemAlerta.Exibe(
                        "Opa ! O Lote informado está DIFERENTE do CADASTRO DA TORA: " +
                        toraExistente.dalvatec_lote_extracao.nome_lote_extracao,
                        Titanium.Controles.CorFundo.Amarelo);
                    return true;
                }

                if (toraExistente.codi_mato_extracao != EntradaAtual.codi_mato_extracao)
                {
                    MensagemAlerta.Exibe(
                        "Opa ! O Mato informado está DIFERENTE do CADASTRO DA TORA: " +
                        toraExistente.dalvatec_mato_extracao.nome_mato_extracao,
                        Titanium.Controles.CorFundo.Amarelo);
                    return true;
                }

                // A stored tora that passes every check supplies its árvore, measures and volumes.
                // The main measure boxes are then locked so those values are kept.
                numeroArvoreTextBox.Text = toraExistente.nume_arvore;
                alturaToraTextBox.Text = toraExistente.altu_tora_metro.ToString();
                larguraToraTextBox.Text = toraExistente.larg_tora_metro.ToString();
                comprimentoToraTextBox.Text = toraExistente.comp_tora_metro.ToString();
                comprimentoToraAmbTextBox.Text = toraExistente.comp_tora_metro_amb.ToString();
                raioToraTextBox.Text = toraExistente.raio_tora_metro.ToString();
                mCubAritTextBox.Text = toraExistente.metr_cubico_aritmetico.ToString();
                mCubGeomTextBox.Text = toraExistente.metr_cubico_geometrico.ToString();

                alturaToraTextBox.IsEnabled = false;
                larguraToraTextBox.IsEnabled = false;
                comprimentoToraTextBox.IsEnabled = false;
                raioToraTextBox.IsEnabled = false;
                confirmarButton.IsEnabled = true;
                confirmarButton.Focus();
            }
            return false;
        }

        /// <summary>
        /// Sends focus back to espécie when none is chosen, so the árvore number cannot be reached
        /// first.
        /// </summary>
        private void numeroArvore_GotFocus(object sender, RoutedEventArgs e)
        {
            if (especieMadeiraBrutaComboBox.SelectedIndex < 0) especieMadeiraBrutaComboBox.Focus();
        }

        /// <summary>
        /// A dot becomes a comma and a dash becomes a space before parsing. For example, "-5"
        /// becomes " 5" and is shown as 5. Text that does not parse becomes "0".
        /// </summary>
        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            int.TryParse(numeroToraTextBox.Text.Replace('.', ',').Replace('-',' '), out int numTora);
            numeroToraTextBox.Text = numTora.ToString();
        }

        /// <summary>
        /// Entering the height field triggers the number checks early. Even after the range alert,
        /// toraJaExiste still runs for the same number.
        /// </summary>
        private void alturaTora_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!GridDetalheEntradaToras.UtilizaNumeracaoDeToras) return;

            int.TryParse(numeroToraTextBox.Text, out int numeroNovaTora);

            if (numeroNovaTora == 0 || numeroNovaTora > 999999999)
            {
                MensagemAlerta.Exibe("Opa ! Nº de Tora RECUSADO !", CorFundo.Vermelho);
                numeroToraTextBox.Focus();
            }
            if (toraJaExiste(numeroNovaTora)) numeroToraTextBox.Focus();
        }

        /// <summary>
        /// Opens the espécie list as a modal popup that writes the choice back into the combo, then
        /// reloads the combo with "A" items.
        /// </summary>
        private void especieMadeiraBrutaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var telaEspecieMadeira
                = new ListaEspeciesMadeira
                    {
                        ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = especieMadeiraBrutaComboBox,
                                TipoComboBoxItem = typeof (EspecieMadeiraItem)
                            }
                    };

            var telaPopup = new Popup(telaEspecieMadeira, GetWindow(this));
            telaPopup.ShowDialog();

            especieMadeiraBrutaComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
        }

        /// <summary>
        /// Same flow as the espécie search, for lotes.
        /// </summary>
        private void loteExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var telaLoteExtracao
                = new ListaLotesExtracao
                    {
                        ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = loteExtracaoComboBox,
                                TipoComboBoxItem = typeof (LoteExtracaoItem)
                            }
                    };

            var telaPopup = new Popup(telaLoteExtracao, GetWindow(this));
            telaPopup.ShowDialog();

            loteExtracaoComboBox.ItemsSource = new LoteExtracaoItem("A").ListaItens;
        }

        /// <summary>
        /// Same flow as the espécie search, for cortadores.
        /// </summary>
        private void cortadorExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var telaCortadorExtracao
                = new ListaCortadoresExtracao
                    {
                        ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = cortadorExtracaoComboBox,
                                TipoComboBoxItem = typeof (CortadorExtracaoItem)
                            }
                    };

            var telaPopup = new Popup(telaCortadorExtracao, GetWindow(this));
            telaPopup.ShowDialog();

            cortadorExtracaoComboBox.ItemsSource = new CortadorExtracaoItem("A").ListaItens;
        }
    }
}
