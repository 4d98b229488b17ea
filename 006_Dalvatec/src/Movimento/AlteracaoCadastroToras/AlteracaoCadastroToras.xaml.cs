/*
 * WPF detail grid for recording a change to an already registered log (tora). The user types a log
 * number. The log is looked up for the logged-in company, and its current measures are shown next
 * to editable "novo" copies. Its transport, entry, yard confirmation, sawing and other-exit
 * records are displayed read-only. Editing a new dimension recomputes radius and both cubic
 * volumes into the change entity. On save, AntesDeGravar copies the "novo" values onto the log
 * record itself. The collection view comes from DetalheAlteracaoCadastroToras.View, so that static
 * must be set before this control is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.AlteracaoCadastroToras
{
    public partial class GridDetalheAlteracaoCadastroToras : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Same instance as the static DetalheAlteracaoCadastroToras.View; CurrentItem is the
        /// dalvatec_alteracao_tora being edited.
        /// </summary>
        private BindingListCollectionView View;
        private DalvatecEntidades Contexto;
        /// <summary>
        /// Static, so every instance shares one value; each constructor resets it and reloads it
        /// from the company parameter, and cubicarTora_LostFocus passes it to the geometric volume
        /// calculation.
        /// </summary>
        public static decimal ConstanteParaCubicagemGeometrica;

        public Enum PermissaoTela
        {
            get { return Permissoes.Dalvatec_Movimento_AlteracaoCadastroTorasTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return especieMadeiraBrutaComboBox; }
        }

        public GridDetalheAlteracaoCadastroToras(DalvatecEntidades contexto)
        {
            Contexto = contexto;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // the entity set from the start.
            DataContext = Contexto.dalvatec_alteracao_tora;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheAlteracaoCadastroToras.View;
            // Fills the read-only movement fields for the item the parent view was already moved
            // to; returns at once when there is no current item, as on insertion.
            atualizaCampos_SelectionChanged(null, null);
            ConstanteParaCubicagemGeometrica = 0;
            // Dots become commas so a value stored with a dot still parses with a comma decimal
            // separator. On parse failure TryParse leaves the constant at 0.
            decimal.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI).Replace(".", ","), out ConstanteParaCubicagemGeometrica);
            // The formula label is changed only for a non-zero constant, so with 0 the XAML text
            // stays.
            if (ConstanteParaCubicagemGeometrica != 0)
                formulaCubicagemLabel.Content = "² Cálculo Geométrico: Altura x Largura x Comprimento x " + string.Format("{0:n4}", ConstanteParaCubicagemGeometrica);
        }

        public void InicializaNovo(object itemPrevio)
        {
            dalvatec_alteracao_tora novaAlteracao = (dalvatec_alteracao_tora)View.AddNew();
            novaAlteracao.data_alteracao = DateTime.Today;
            // Focus is requested when the first field becomes visible, because WPF will not focus
            // an element that is not yet shown.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Returning false cancels the save. The duplicate-number check runs only when the number
        /// changes, so keeping the same number never collides with the log itself.
        /// </summary>
        public bool AntesDeGravar()
        {
            dalvatec_alteracao_tora itemAtual = View.CurrentItem as dalvatec_alteracao_tora;
            if (itemAtual.nume_tora != itemAtual.nume_tora_novo &&
                Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == itemAtual.nume_tora_novo && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
            {
                MensagemAlerta.Exibe("Opa ! Tora nº " + itemAtual.nume_tora_novo.ToString() + " JÁ CADASTRADA.", CorFundo.Vermelho, 0);
                numeroToraNovoTextBox.Focus();
                return false;
            }

            // The change must point at an existing log, which numeroToraTextBox_LostKeyboardFocus
            // attaches; otherwise there is nothing to update.
            if (itemAtual.dalvatec_cadastro_tora == null)
            {
                MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada !", CorFundo.Vermelho, 0);
                numeroToraTextBox.Focus();
                return false;
            }

            itemAtual.dalvatec_cadastro_tora.nume_tora = itemAtual.nume_tora_novo;
            itemAtual.dalvatec_cadastro_tora.codi_especie_madeira = itemAtual.codi_especie_madeira_novo;
            itemAtual.dalvatec_cadastro_tora.altu_tora_metro = itemAtual.altu_tora_metro_novo;
            itemAtual.dalvatec_cadastro_tora.comp_tora_metro = itemAtual.comp_tora_metro_novo;
            itemAtual.dalvatec_cadastro_tora.larg_tora_metro = itemAtual.larg_tora_metro_novo;
            // The new volumes are nullable on the change entity; a missing value is written to the
            // log as 0.
            itemAtual.dalvatec_cadastro_tora.metr_cubico_aritmetico = itemAtual.metr_cubico_aritmetico_novo.GetValueOrDefault();
            itemAtual.dalvatec_cadastro_tora.metr_cubico_geometrico = itemAtual.metr_cubico_geometrico_novo.GetValueOrDefault();
            itemAtual.dalvatec_cadastro_tora.raio_tora_metro = itemAtual.raio_tora_metro_novo;
            // Records which logged-in user made the change.
            itemAtual.codi_usuario = Login.UsuarioRegistrado.codi_usuario;
            return true;
        }

        /// <summary>
        /// The remaining lifecycle hooks always return true, so they never block saving, cancelling
        /// or editing.
        /// </summary>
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

        /// <summary>
        /// Each movement table is looked up by the foreign key stored on the attached log. Any
        /// record that is not found clears its fields, so values from a previous log are not left
        /// behind.
        /// </summary>
        private void atualizaCampos_SelectionChanged(object sender, RoutedEventArgs e)
        {
            if (View == null || View.CurrentItem == null)
                return;

            dalvatec_alteracao_tora alteracao = View.CurrentItem as dalvatec_alteracao_tora;

            int? codigoTransporteAtual = alteracao.dalvatec_cadastro_tora.codi_transporte_tora;
            dalvatec_transporte_tora transporte = Contexto.dalvatec_transporte_tora.FirstOrDefault(p => p.codi_transporte_tora == codigoTransporteAtual);
            if (transporte != null)
            {
                dataTransporteToraTextBox.Text = transporte.data_transporte_tora.Value.ToShortDateString();
                caminhaoComboBox.SelectedValue = transporte.codi_veiculo_maquina;
            }
            else
            {
                dataTransporteToraTextBox.Text = string.Empty;
                caminhaoComboBox.SelectedValue = null;
            }

            int? codigoEntradaAtual = alteracao.dalvatec_cadastro_tora.codi_entrada_tora;
            dalvatec_entrada_tora entrada = Contexto.dalvatec_entrada_tora.FirstOrDefault(p => p.codi_entrada_tora == codigoEntradaAtual);
            dataEntradaToraTextBox.Text = entrada != null ? entrada.data_entrada_tora.Value.ToShortDateString() : string.Empty;

            int? codigoConfirmacaoAtual = alteracao.dalvatec_cadastro_tora.codi_confirmacao_tora_patio;
            dalvatec_confirmacao_tora_patio confirmacao = Contexto.dalvatec_confirmacao_tora_patio.FirstOrDefault(p => p.codi_confirmacao_tora_patio == codigoConfirmacaoAtual);
            dataConfirmacaoToraTextBox.Text = confirmacao != null ? confirmacao.data_confirmacao_tora_patio.Value.ToShortDateString() : string.Empty;

            int? codigoSerragemAtual = alteracao.dalvatec_cadastro_tora.codi_serragem_tora;
            dalvatec_serragem_tora serragem = Contexto.dalvatec_serragem_tora.FirstOrDefault(p => p.codi_serragem_tora == codigoSerragemAtual);
            if (serragem != null)
            {
                dataSerragemToraTextBox.Text = serragem.data_serragem_tora.Value.ToShortDateString();
                serrariaComboBox.SelectedValue = serragem.codi_serraria_producao;
            }
            else
            {
                dataSerragemToraTextBox.Text = string.Empty;
                serrariaComboBox.SelectedValue = null;
            }

            int? codigoOutraSaidaAtual = alteracao.dalvatec_cadastro_tora.codi_outra_saida_tora;
            dalvatec_outra_saida_tora outraSaida = Contexto.dalvatec_outra_saida_tora.FirstOrDefault(p => p.codi_outra_saida_tora == codigoOutraSaidaAtual);
            if (outraSaida != null)
            {
                dataSaidaToraTextBox.Text = outraSaida.data_outra_saida_tora.Value.ToShortDateString();
                motivoOutraSaidaTextBox.Text = outraSaida.obse_outra_saida;
                codigoOutraSaidaToraTextBox.Text = alteracao.dalvatec_cadastro_tora.codi_outra_saida_tora.ToString();
            }
            else
            {
                dataSaidaToraTextBox.Text = string.Empty;
                motivoOutraSaidaTextBox.Text = string.Empty;
                codigoOutraSaidaToraTextBox.Text = string.Empty;
            }
        }

        private void numeroToraTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A non-numeric entry parses as 0, and 0 skips the lookup entirely, so leaving the
            // field blank raises no alert.
            int numeroTora;
            int.TryParse(numeroToraTextBox.Text, out numeroTora);
            if (numeroTora == 0)
                return;

            // The lookup is limited to the logged-in company, matching the duplicate check in
            // AntesDeGravar.
            dalvatec_cadastro_tora tora = Contexto.dalvatec_cadastro_tora.FirstOrDefault(p => p.nume_tora == numeroTora && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);
            if (tora == null)
            {
                MensagemAlerta.Exibe("Opa ! Essa Tora ainda não foi Cadastrada !", CorFundo.Vermelho, 0);
                numeroToraTextBox.Focus();
                return;
            }

            (View.CurrentItem as dalvatec_alteracao_tora).dalvatec_cadastro_tora = tora;
            numeroArvoreTextBox.Text = tora.nume_arvore;
            alturaToraTextBox.Text = tora.altu_tora_metro.ToString();
            larguraToraTextBox.Text = tora.larg_tora_metro.ToString();
            comprimentoToraTextBox.Text = tora.comp_tora_metro.ToString();
            raioToraTextBox.Text = tora.raio_tora_metro.ToString();
            mCubAritTextBox.Text = tora.metr_cubico_aritmetico.ToString();
            mCubGeomTextBox.Text = tora.metr_cubico_geometrico.ToString();
            especieMadeiraBrutaComboBox.SelectedValue = tora.codi_especie_madeira;
            atualizaCampos_SelectionChanged(null, null);
            // The "novo" fields start as copies of the current values, so unchanged measures are
            // saved as they were.
            alturaToraTextBoxNovo.Text = tora.altu_tora_metro.ToString();
            larguraToraTextBoxNovo.Text = tora.larg_tora_metro.ToString();
            comprimentoToraTextBoxNovo.Text = tora.comp_tora_metro.ToString();
            raioToraTextBoxNovo.Text = tora.raio_tora_metro.ToString();
            mCubAritTextBoxNovo.Text = tora.metr_cubico_aritmetico.ToString();
            mCubGeomTextBoxNovo.Text = tora.metr_cubico_geometrico.ToString();
            especieMadeiraBrutaComboBoxNovo.SelectedValue = tora.codi_especie_madeira;
        }

        /// <summary>
        /// Runs when a "novo" measure field loses focus. The sender must expose a NomeCampo
        /// property, or First throws InvalidOperationException.
        /// </summary>
        public void cubicarTora_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!(View.CurrentItem is dalvatec_alteracao_tora))
                return;

            dalvatec_alteracao_tora alteracao = View.CurrentItem as dalvatec_alteracao_tora;

            decimal altura;
            // Dots become commas and minus signs become spaces, so "-1.5" becomes " 1,5". TryParse
            // accepts the leading space and reads 1.5 with a comma culture; any unparsable text
            // becomes 0.
            decimal.TryParse(alturaToraTextBoxNovo.Text.Replace('.', ',').Replace('-', ' '), out altura);
            decimal largura;
            decimal.TryParse(larguraToraTextBoxNovo.Text.Replace('.', ',').Replace('-', ' '), out largura);
            decimal comprimento;
            decimal.TryParse(comprimentoToraTextBoxNovo.Text.Replace('.', ',').Replace('-', ' '), out comprimento);
            decimal raio;
            decimal.TryParse(raioToraTextBoxNovo.Text.Replace('.', ',').Replace('-', ' '), out raio);

            // With both width and height known, the radius is derived and the radius box is
            // locked. Example: width 0,80 and height 0,60 give (0,80 + 0,60) / 4 = 0,35.
            if (largura > 0 && altura > 0)
                raio = Math.Round((largura + altura) / 4, 4);
            raioToraTextBoxNovo.IsEnabled = !(largura > 0 && altura > 0);

            decimal cubicagemAritmetica = Dalvatec.Utilitarios.Calculos.cubicarToraAritmetico(altura, largura, comprimento);
            decimal cubicagemGeometrica = Dalvatec.Utilitarios.Calculos.cubicarToraGeometrico(altura, largura, raio, comprimento, ConstanteParaCubicagemGeometrica, 0, 0);

            // A volume box is enabled only while an input its formula needs is still zero.
            mCubAritTextBoxNovo.IsEnabled = comprimento == 0 || largura == 0 || altura == 0;
            mCubGeomTextBoxNovo.IsEnabled = comprimento == 0 || raio == 0;
            mCubAritTextBoxNovo.Focusable = mCubAritTextBoxNovo.IsEnabled;
            mCubGeomTextBoxNovo.Focusable = mCubGeomTextBoxNovo.IsEnabled;

            // The parsed values are written back in fixed formats (2 decimals for measures, 4 for
            // radius and volumes), which normalises what the user typed.
            alturaToraTextBoxNovo.Text = string.Format("{0:n2}", altura);
            larguraToraTextBoxNovo.Text = string.Format("{0:n2}", largura);
            comprimentoToraTextBoxNovo.Text = string.Format("{0:n2}", comprimento);
            raioToraTextBoxNovo.Text = string.Format("{0:n4}", raio);
            mCubAritTextBoxNovo.Text = string.Format("{0:n4}", cubicagemAritmetica);
            mCubGeomTextBoxNovo.Text = string.Format("{0:n4}", cubicagemGeometrica);

            alteracao.metr_cubico_aritmetico_novo = cubicagemAritmetica;
            alteracao.metr_cubico_geometrico_novo = cubicagemGeometrica;
            alteracao.altu_tora_metro_novo = altura;
            alteracao.larg_tora_metro_novo = largura;
            alteracao.comp_tora_metro_novo = comprimento;
            alteracao.raio_tora_metro_novo = raio;

            PropertyInfo propriedadeNomeCampo = sender.GetType().GetProperties().First(p => p.Name == "NomeCampo");
            string nomeCampo = propriedadeNomeCampo.GetValue(sender, null).ToString();

            // Height or width above 1,45 m raises only a yellow warning; the value has already
            // been stored on the entity above.
            if (nomeCampo == "Altura" && altura > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Amarelo, 0);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            if (nomeCampo == "Largura" && largura > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Amarelo, 0);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }
            // A length above 18 sends Return with the parent save button focused. Otherwise, on
            // insertion with a radius and a width of at most 1,45 m, focus just moves to the save
            // button.
            if (nomeCampo == "Comprimento" && comprimento > 18)
            {
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
            else if (nomeCampo == "Comprimento" && raio > 0 && View.IsAddingNew && largura <= 1.45m)
            {
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
            }
        }
    }
}
