/*
 * Edits one log-extraction record (dalvatec_extracao_tora) and the log registration linked to it
 * (dalvatec_cadastro_tora), always working on the current item of the view taken from
 * DetalheExtracaoToras. Through its IDetalheGrid members it seeds a new record from an optional
 * previous one, validates and copies the typed values before a save, and stores the generated
 * extraction key in the registration after an insert. Lost-focus handlers recompute radius and
 * cubic volumes with the Calculos helpers, reformat the boxes and move focus or simulate keys. The
 * combo SelectionChanged handlers write the chosen codes into the linked registration. An
 * environmental section for base and tip measures appears only when a company parameter is "S".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static System.Convert;
using static Dalvatec.Movimento.ExtracaoToras.ListaExtracaoToras;
using static Dalvatec.Utilitarios.Calculos;
namespace Dalvatec.Movimento.ExtracaoToras
{
    /// <summary>
    /// This interface is used by the framework to get some infos about this detail.
    /// Lógica interna para GridDetalheExtracaoToras.xaml
    /// </summary>
    public partial class GridDetalheExtracaoToras : IDetalheGrid
    {
        #region Properties gerenciadas automaticamente porem usadas pelo framework

        public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_ExtracaoTorasTL;

        /// <summary>
        /// Recebe as mensagens de erros vindas do banco. São jogadas direto na lista ( sendo criada na mão).
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        #endregion

        #region Properties adicionais

        /// <summary>
        /// Objeto que mantem os dados atuais do grid da tela de Lista, usado no detalhe.
        /// </summary>
        private BindingListCollectionView View;

        /// <summary>
        /// Exposes the same view object the constructor took from DetalheExtracaoToras, so callers
        /// see the same current item and pending new item that every handler here reads through
        /// View.CurrentItem.
        /// </summary>
        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// The species combo is reported as the first field of the panel.
        /// </summary>
        public UIElement PrimeiroCampo => especieMadeiraBrutaComboBox;

        /// <summary>
        /// Entity context received from the creator; used for the duplicate log-number queries and
        /// for the extra SaveChanges after an insert.
        /// </summary>
        private readonly DalvatecEntidades Contexto;
        #endregion

        #region Construtor e afins
        /// <summary>
        /// Binds the panel to the view's current item and starts an empty error list. The
        /// geometric-formula label is rewritten with the constant at four decimals only when the
        /// constant is non-zero. The environmental section is collapsed unless the company
        /// parameter is exactly "S".
        /// </summary>
        public GridDetalheExtracaoToras(DalvatecEntidades contexto)
        {
            InitializeComponent();

            View = DetalheExtracaoToras.View;
            Contexto = contexto;

            // If the current item is not a dalvatec_extracao_tora, the as-cast gives null and the
            // panel binds to nothing.
            var item = View.CurrentItem as dalvatec_extracao_tora;
            DataContext = item;

            ErrosValidacao = new List<string>();

            // Feito pois era a única saida de modificar a label via código sem criar uma nova Property neste contexto.
            if (ConstanteParaCubicagemGeometrica != 0)
                formulaCubicagemLabel.Content =  "² Cálculo Geométrico: Altura x Largura x Comprimento x " + string.Format("{0:n4}", ConstanteParaCubicagemGeometrica);

            // Any value other than "S", null included, hides the section. cubicarTora_LostFocus
            // then skips the environmental volume, but AntesDeGravar still parses those boxes.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN) != "S")
                controleAmbientalStackPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Copies the four codes of the linked registration into the combos once the panel has
        /// loaded. The early return covers a call made before the combo exists. Setting
        /// SelectedValue raises the SelectionChanged handlers below, which write the same codes
        /// back into the registration.
        /// </summary>
        private void GridDetalheExtracaoToras_OnLoaded(object sender, RoutedEventArgs e)
        {
            if (cortadorExtracaoComboBox == null) return;

            var tora = View.CurrentItem as dalvatec_extracao_tora;

            cortadorExtracaoComboBox.SelectedValue = tora.dalvatec_cadastro_tora.codi_cortador_tora;
            especieMadeiraBrutaComboBox.SelectedValue = tora.dalvatec_cadastro_tora.codi_especie_madeira;
            loteExtracaoComboBox.SelectedValue = tora.dalvatec_cadastro_tora.codi_lote_extracao;
            matoExtracaoComboBox.SelectedValue = tora.dalvatec_cadastro_tora.codi_mato_extracao;
        }
        #endregion

        #region Comandos Detalhe
        /// <summary>
        /// View.AddNew creates the pending record, and MoveCurrentTo makes it the current item that
        /// AntesDeGravar and the handlers read. The linked registration gets today's date and the
        /// logged-in company. When itemPrevio is null, only these defaults are set.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemPrevioConvertido = itemPrevio as dalvatec_extracao_tora;
            var registro = (dalvatec_extracao_tora) View.AddNew();

            DataContext = registro;

            View.MoveCurrentTo(registro);

            // A new dalvatec_cadastro_tora is created for every new extraction. The handlers and save
            // code dereference it without a null check.
            registro.dalvatec_cadastro_tora = new dalvatec_cadastro_tora();
            registro.dalvatec_cadastro_tora.data_cadastro_tora = DateTime.Today;
            registro.data_corte_tora = DateTime.Today;
            registro.dalvatec_cadastro_tora.codi_empresa = Login.EmpresaRegistrada.codi_empresa;

            // Ao inserir uma nova tora, caso exista uma previa, herda os campos abaixo para agilizar o processo de inserção.
            if(itemPrevio != null)
            {
                // The lot, cutter and species combos are reloaded with situation "A" before the
                // previous codes are selected, so each selection is made against the new list. The
                // mato combo keeps its current list.
                var situacaoA = "A";

                loteExtracaoComboBox.ItemsSource          = new LoteExtracaoItem(situacaoA).ListaItens;
                cortadorExtracaoComboBox.ItemsSource      = new CortadorExtracaoItem(situacaoA).ListaItens;
                especieMadeiraBrutaComboBox.ItemsSource   = new EspecieMadeiraItem(situacaoA).ListaItens;

                registro.data_corte_tora = itemPrevioConvertido.data_corte_tora;
                registro.dalvatec_cadastro_tora.tipo_origem_tora = "E";

                // "M" is the same status that AntesDeGravar writes into stat_tora for a new log.
                statusToraComboBox.SelectedValue = "M";

                // .Value needs the previous log number to be set. Example: a previous number of 41
                // puts "42" in the number box.
                var numero = itemPrevioConvertido.dalvatec_cadastro_tora.nume_tora.Value;

                numeroToraTextBox.Text = (numero + 1) + "";

                cortadorExtracaoComboBox.SelectedValue = itemPrevioConvertido.dalvatec_cadastro_tora.codi_cortador_tora;
                especieMadeiraBrutaComboBox.SelectedValue = itemPrevioConvertido.dalvatec_cadastro_tora.codi_especie_madeira;
                loteExtracaoComboBox.SelectedValue = itemPrevioConvertido.dalvatec_cadastro_tora.codi_lote_extracao;
                matoExtracaoComboBox.SelectedValue = itemPrevioConvertido.dalvatec_cadastro_tora.codi_mato_extracao;

                // The tree number is inherited as well, and focus goes straight to it, past the
                // fields that were already filled.
                numeroArvoreTextBox.Text = itemPrevioConvertido.dalvatec_cadastro_tora.nume_arvore;
                numeroArvoreTextBox.Focus();
            }
        }

        /// <summary>
        /// Checks run in a fixed order: date, log number, the three dimensions, geometric volume,
        /// the combos (new records only), then duplicates. The first failure shows a red alert,
        /// focuses the field and returns false. Only for a pending new record are the parsed values
        /// copied into the linked registration.
        /// </summary>
        public bool AntesDeGravar()
        {
            // Text that is not a date, dates after today or dates before 2014 are refused.
            DateTime dataCorte;
            // Example: a cut date of 31/12/2013 parses but fails the year test, and tomorrow's
            // date fails the Today test.
            if (!DateTime.TryParse(dataCorteToraTextBox.Text, out dataCorte)
                || dataCorte > DateTime.Today
                || dataCorte.Year < 2014)
            {
                MensagemAlerta.Exibe("Data do Corte/Extração RECUSADA !", CorFundo.Vermelha);
                dataCorteToraTextBox.Focus();
                return false;
            }

            // int.Parse throws on empty or non-numeric text. numeroTora_LostFocus normally leaves
            // an integer in the box, and the range test then refuses 0 and anything above
            // 999999999.
            var numeroTora = int.Parse(numeroToraTextBox.Text);

            if (numeroTora == 0 || numeroTora > 999999999)
            {
                MensagemAlerta.Exibe("Nº da Tora RECUSADO !", CorFundo.Vermelha);
                numeroToraTextBox.Focus();
                return false;
            }

            var nova = View.CurrentItem as dalvatec_extracao_tora;

            // Uma checagem de última hora. Uma vez que no ConverteToras está forçando alguns campos a entrar de ponta cabeça.
            // Porem, somente para os campos que NAO estao com digitação disabled.
            decimal alturaToraMetro;
            // TryParse leaves 0 on unreadable text, so a bad dimension reaches the range checks
            // below as zero and is refused there.
            decimal.TryParse(alturaToraTextBox.Text, out alturaToraMetro);

            decimal larguraToraMetro;
            decimal.TryParse(larguraToraTextBox.Text, out larguraToraMetro);

            decimal comprimentoToraMetro;
            decimal.TryParse(comprimentoToraTextBox.Text, out comprimentoToraMetro);

            decimal raioToraMetro;
            decimal.TryParse(raioToraTextBox.Text, out raioToraMetro);

            // The radius is a quarter of width plus height. Example: width 0.60 and height 0.40
            // give 1.00 / 4 = 0.2500. When either is zero, the typed radius is kept.
            if (larguraToraMetro > 0 && alturaToraMetro > 0 )
                raioToraMetro = Math.Round((larguraToraMetro + alturaToraMetro) / 4, 4);

            raioToraTextBox.IsEnabled = larguraToraMetro > 0 && alturaToraMetro > 0;

            // Both volumes are computed before any dimension is validated. Only the geometric one
            // is tested below, and for a new record both are stored.
            var mCubicoArit = cubicarToraAritmetico(alturaToraMetro, larguraToraMetro, comprimentoToraMetro);
            var mCubicoGeom = cubicarToraGeometrico(alturaToraMetro, larguraToraMetro, raioToraMetro, comprimentoToraMetro, ConstanteParaCubicagemGeometrica);

            decimal alturaBase;
            decimal larguraBase;
            decimal alturaTopo;
            decimal larguraTopo;
            decimal comprimentoTora;

            decimal.TryParse(alturaBaseToraTextBox.Text, out alturaBase);
            decimal.TryParse(larguraBaseToraTextBox.Text, out larguraBase);
            decimal.TryParse(alturaToraAmbTextBox.Text, out alturaTopo);
            decimal.TryParse(larguraToraAmbTextBox.Text, out larguraTopo);
            decimal.TryParse(comprimentoToraAmbTextBox.Text, out comprimentoTora);

            // The environmental volume is computed even when its section is hidden; empty boxes
            // parse to 0. It passes 0 for radius and constant and adds the base measures.
            var metroCubicoGeometricoAmbiental = cubicarToraGeometrico(alturaTopo, larguraTopo, 0, comprimentoTora, 0, alturaBase, larguraBase);

            // Forçando o uso de cálculos e validações manuais via código pois os Bindings do campo Altura e Largura nao estavam funcionando adequadamente
            if (alturaToraMetro > 1.45m || alturaToraMetro <= 0)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Vermelha);
                alturaToraTextBox.Focus();
                return false;
            }

            if (larguraToraMetro > 1.45m || larguraToraMetro <= 0)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Vermelha);
                larguraToraTextBox.Focus();
                return false;
            }

            if (comprimentoToraMetro > 18 || comprimentoToraMetro <= 0)
            {
                MensagemAlerta.Exibe("Comprimento da TORA fora do padrão (até 18 metros).", CorFundo.Vermelha);
                comprimentoToraTextBox.Focus();
                return false;
            }

            // The dimensions can pass and the geometric volume still be zero or negative, so the
            // height field is focused for a re-entry.
            if (mCubicoGeom <= 0)
            {
                MensagemAlerta.Exibe("Cubicagem da Tora Recusada !", CorFundo.Vermelha);
                alturaToraTextBox.Focus();
                return false;
            }

            var novaTora = nova.dalvatec_cadastro_tora;

            // For an edit nothing is copied here, so the registration keeps the values already
            // written into it, for example by the SelectionChanged handlers.
            if (View.IsAddingNew)
            {
                if (especieMadeiraBrutaComboBox.SelectedValue == null || matoExtracaoComboBox.SelectedValue == null
                    || loteExtracaoComboBox.SelectedValue == null || cortadorExtracaoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe("Selecione Espécie, Mato, Lote e Cortador !", CorFundo.Vermelha);
                    especieMadeiraBrutaComboBox.Focus();
                    return false;
                }

                novaTora.data_cadastro_tora = DateTime.Today;
                novaTora.nume_tora = int.Parse(numeroToraTextBox.Text);

                novaTora.larg_tora_metro = larguraToraMetro;
                novaTora.altu_tora_metro = alturaToraMetro;
                novaTora.comp_tora_metro = comprimentoToraMetro;
                // The radius comes from the box, not from the value computed above, so it stores
                // what cubicarTora_LostFocus last wrote there. decimal.Parse throws on empty text.
                novaTora.raio_tora_metro = decimal.Parse(raioToraTextBox.Text);

                novaTora.metr_cubico_aritmetico = mCubicoArit;
                novaTora.metr_cubico_geometrico = mCubicoGeom;

                // Mesclado Ambiental 2018.11.30
                novaTora.larg_base_tora_metro = larguraBase;
                novaTora.altu_base_tora_metro = alturaBase;

                novaTora.larg_tora_metro_amb = larguraTopo;
                novaTora.altu_tora_metro_amb = alturaTopo;
                novaTora.comp_tora_metro_amb = comprimentoTora;

                novaTora.metr_cubico_geometrico_amb = metroCubicoGeometricoAmbiental;

                // These casts need every combo to have a selection, which is checked above.
                novaTora.codi_especie_madeira = (short)especieMadeiraBrutaComboBox.SelectedValue;
                novaTora.codi_mato_extracao = (short)matoExtracaoComboBox.SelectedValue;
                novaTora.codi_lote_extracao = (short)loteExtracaoComboBox.SelectedValue;
                novaTora.codi_cortador_tora = (short)cortadorExtracaoComboBox.SelectedValue;
                novaTora.nume_arvore = numeroArvoreTextBox.Text;

                novaTora.stat_tora = "M"; // Em Estoque
                novaTora.tipo_origem_tora = "E"; // Extraida
            }

            // Evita Tora Duplicada.
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == novaTora.nume_tora && p.codi_tora != novaTora.codi_tora))
            {
                MensagemAlerta.Exibe("Opa ! Tora Já Cadastrada !", CorFundo.Vermelha);
                numeroToraTextBox.Focus();

                return false;
            }

            return true;
        }

        /// <summary>
        /// Only after an insert, the extraction key is copied into the registration and saved
        /// again. This needs item to be the saved dalvatec_extracao_tora with its key already
        /// filled. The method returns true in every case.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            if (isInsercao)
            {
                var nova = item as dalvatec_extracao_tora;
                nova.dalvatec_cadastro_tora.codi_extracao_tora = nova.codi_extracao_tora;

                Contexto.SaveChanges();
            }

            return true;
        }


        /// <summary>
        /// These hooks accept every cancel or edit start without doing anything.
        /// </summary>
        public bool AoCancelar() { return true; }
        public bool AoAlterarOuIncluir() { return true; }
        public void AlteracaoEncerrada() { }

        /// <summary>
        /// Opens the species list as a modal popup that returns its choice into the species combo.
        /// After it closes, the combo is reloaded with situation "A" items only while a new record
        /// is pending.
        /// </summary>
        private void especieMadeiraBrutaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaPesquisa = new Dalvatec.Cadastro.EspeciesMadeira.ListaEspeciesMadeira
            {
                ListaBaseTela =
                               {
                                   AbertaComoPopup = true,
                                   ComboBoxRetornoPesquisa = especieMadeiraBrutaComboBox,
                                   TipoComboBoxItem = typeof(EspecieMadeiraItem)
                               }
            };

            var popup = new Popup(janelaPesquisa, Window.GetWindow(this));
            popup.ShowDialog();

            if(View.IsAddingNew)
                especieMadeiraBrutaComboBox.ItemsSource = new EspecieMadeiraItem("A").ListaItens;
        }

        /// <summary>
        /// Unlike the other lookup buttons, the mato combo is not reloaded after the popup closes.
        /// </summary>
        private void matoExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaPesquisa = new Dalvatec.Cadastro.MatosExtracao.ListaMatosExtracao
            {
                ListaBaseTela =
                               {
                                   AbertaComoPopup = true,
                                   ComboBoxRetornoPesquisa = matoExtracaoComboBox,
                                   TipoComboBoxItem = typeof(MatoExtracaoItem)
                               }
            };

            var popup = new Popup(janelaPesquisa, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Same pattern as the species lookup: a modal popup returns into the lot combo, which is
        /// reloaded while adding.
        /// </summary>
        private void loteExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaPesquisa = new Dalvatec.Cadastro.LotesExtracao.ListaLotesExtracao
            {
                ListaBaseTela =
                               {
                                   AbertaComoPopup = true,
                                   ComboBoxRetornoPesquisa = loteExtracaoComboBox,
                                   TipoComboBoxItem = typeof(LoteExtracaoItem)
                               }
            };

            var popup = new Popup(janelaPesquisa, Window.GetWindow(this));
            popup.ShowDialog();

            if(View.IsAddingNew)
                loteExtracaoComboBox.ItemsSource = new LoteExtracaoItem("A").ListaItens;
        }

        /// <summary>
        /// Same pattern for the cutter combo, reloaded after the popup while a new record is
        /// pending.
        /// </summary>
        private void cortadorExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var janelaPesquisa = new Dalvatec.Cadastro.CortadoresExtracaoMadeira.ListaCortadoresExtracao
            {
                ListaBaseTela =
                               {
                                   AbertaComoPopup = true,
                                   ComboBoxRetornoPesquisa = cortadorExtracaoComboBox,
                                   TipoComboBoxItem = typeof(CortadorExtracaoItem)
                               }
            };

            var popup = new Popup(janelaPesquisa, Window.GetWindow(this));
            popup.ShowDialog();

            if (View.IsAddingNew)
                cortadorExtracaoComboBox.ItemsSource = new CortadorExtracaoItem("A").ListaItens;
        }


        /// <summary>
        /// Shared lost-focus handler of the dimension boxes. The sender must expose a NomeCampo
        /// property, otherwise First throws. It recomputes radius and volumes the same way
        /// AntesDeGravar does, reformats the boxes, warns about out-of-range measures and moves the
        /// user on.
        /// </summary>
        public void cubicarTora_LostFocus(object sender, RoutedEventArgs e)
        {
            // Without a current record there is nothing to recompute, so the boxes stay as typed.
            var toraAtual = View.CurrentItem as dalvatec_extracao_tora;

            if (toraAtual == null)
                return;

            decimal alturaToraMetro;
            decimal.TryParse(alturaToraTextBox.Text, out alturaToraMetro);

            decimal larguraToraMetro;
            decimal.TryParse(larguraToraTextBox.Text, out larguraToraMetro);

            decimal comprimentoToraMetro;
            decimal.TryParse(comprimentoToraTextBox.Text, out comprimentoToraMetro);

            decimal raioToraMetro;
            decimal.TryParse(raioToraTextBox.Text, out raioToraMetro);

            if (larguraToraMetro > 0 && alturaToraMetro > 0)
                raioToraMetro = Math.Round((larguraToraMetro + alturaToraMetro) / 4, 4);

            raioToraTextBox.IsEnabled = larguraToraMetro > 0 && alturaToraMetro > 0;

            var mCubicoArit = cubicarToraAritmetico(alturaToraMetro, larguraToraMetro, comprimentoToraMetro);
            var mCubicoGeom = cubicarToraGeometrico(alturaToraMetro, larguraToraMetro, raioToraMetro, comprimentoToraMetro, ConstanteParaCubicagemGeometrica);

            // A volume box becomes typable only when one of its inputs is zero. Example: with the
            // length at 0, both volume boxes are enabled so the volume can be typed by hand.
            mCubAritTextBox.IsEnabled = comprimentoToraMetro == 0 || larguraToraMetro == 0 || alturaToraMetro == 0;
            mCubGeomTextBox.IsEnabled = comprimentoToraMetro == 0 || raioToraMetro == 0;

            mCubAritTextBox.Focusable = mCubAritTextBox.IsEnabled;
            mCubGeomTextBox.Focusable = mCubGeomTextBox.IsEnabled;

            // Reformatting makes what the user sees match the parsed value. Example: "1,5" or
            // unreadable text is shown as 1,50 or 0,00 in the current culture.
            alturaToraTextBox.Text = string.Format("{0:n2}", alturaToraMetro);
            larguraToraTextBox.Text = string.Format("{0:n2}", larguraToraMetro);
            comprimentoToraTextBox.Text = string.Format("{0:n2}", comprimentoToraMetro);
            raioToraTextBox.Text = string.Format("{0:n4}", raioToraMetro);
            mCubAritTextBox.Text = string.Format("{0:n4}", mCubicoArit);
            mCubGeomTextBox.Text = string.Format("{0:n4}", mCubicoGeom);

            decimal alturaTopo = 0;
            decimal larguraTopo = 0;
            decimal comprimentoTora = 0;
            decimal alturaBase = 0;
            decimal larguraBase = 0;

            // The environmental volume is only refreshed while its section is visible. The five
            // local measures stay 0 otherwise, so the environmental warnings below cannot fire.
            if (controleAmbientalStackPanel.Visibility == Visibility.Visible)
            {
                decimal.TryParse(alturaBaseToraTextBox.Text, out alturaBase);
                decimal.TryParse(larguraBaseToraTextBox.Text, out larguraBase);

                decimal.TryParse(alturaToraAmbTextBox.Text, out alturaTopo);
                decimal.TryParse(larguraToraAmbTextBox.Text, out larguraTopo);
                decimal.TryParse(comprimentoToraAmbTextBox.Text, out comprimentoTora);

                var metroCubico = cubicarToraGeometrico(alturaTopo, larguraTopo, 0, comprimentoTora, 0, alturaBase, larguraBase);
                mCubGeomAmbTextBox.Text = string.Format("{0:n4}", metroCubico);
            }

            // NomeCampo is read by reflection, and its text decides which of the warnings and
            // focus moves below apply.
            var propriedadeAtual = sender.GetType().GetProperties().First(p => p.Name == "NomeCampo");
            var campoAtual = propriedadeAtual.GetValue(sender, null).ToString();

            // Valida Cubagem não errada.
            if (campoAtual == "Altura" && alturaToraMetro > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            if (campoAtual == "Largura" && larguraToraMetro > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            if (campoAtual == "AlturaBaseAmb" && alturaBase > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            if (campoAtual == "LarguraBaseAmb" && larguraBase > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            if (campoAtual == "AlturaPontaAmb" && alturaTopo > 1.45m)
            {
                MensagemAlerta.Exibe("Altura da Tora fora do Padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            if (campoAtual == "LarguraPontaAmb" && larguraTopo > 1.45m)
            {
                MensagemAlerta.Exibe("Largura da TORA fora do padrão (até 1,45m).", CorFundo.Amarela);
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Up);
            }

            // A main length over 18 m focuses the parent DetalheBase's save button and simulates
            // Return, so the keystroke goes to that button and AntesDeGravar then refuses the
            // length.
            if (campoAtual == "Comprimento" && comprimentoToraMetro > 18)
            {
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }

            // This else belongs only to the environmental-length test, so a "Comprimento" field
            // over 18 m can still reach the branch below.
            if (campoAtual == "Compr.Ambiental" && comprimentoTora > 18)
            {
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }
            // Move p/ cubicagem ambiental
            else
            {
                // This applies only after the main length on a pending new record with a positive
                // radius and a width within limit. Focus goes to the save button when the
                // environmental section is hidden, otherwise to the base height box.
                if (campoAtual == "Comprimento" && raioToraMetro > 0
                    && View.IsAddingNew && larguraToraMetro <= 1.45m)
                {
                    if (controleAmbientalStackPanel.Visibility == Visibility.Collapsed)
                        TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();
                    else
                    {
                        alturaBaseToraTextBox.Focus();
                        // Manter o return disabled parece fazer mais sentido na operação já que o usuário estará usando dispositivos específicos
                        // Sem ser o teclado.
                    }
                }
            }
        }

        /// <summary>
        /// The text is normalised, and unreadable text becomes "0", which AntesDeGravar refuses.
        /// Example: "-15" becomes " 15", which parses to 15 because leading white space is allowed.
        /// "1.5" becomes "1,5", which fails as an integer and gives 0.
        /// </summary>
        private void numeroTora_LostFocus(object sender, RoutedEventArgs e)
        {
            int numero;

            int.TryParse(numeroToraTextBox.Text.Replace('.', ',').Replace('-', ' '), out numero);

            numeroToraTextBox.Text = numero + "";
        }

        /// <summary>
        /// Checks the log number again when the height box gains focus. Both alerts may show, but
        /// neither stops the move into the height field. The duplicate query leaves out
        /// registrations whose codi_tora equals the extraction's codi_tora, or 0 when that is null.
        /// </summary>
        private void alturaTora_GotFocus(object sender, RoutedEventArgs e)
        {
            var tora = View.CurrentItem as dalvatec_extracao_tora;
            var codigoTora = tora.codi_tora ?? 0;
            int numeroTora;
            int.TryParse(numeroToraTextBox.Text, out numeroTora);

            if (numeroTora == 0 || numeroTora > 999999999)
            {
                MensagemAlerta.Exibe("Opa ! Nº de Tora RECUSADO !", CorFundo.Vermelha);
                numeroToraTextBox.Focus();
            }

            // Forçando aqui a ser mais rígido em comparação ao atual ou alterado.
            if (Contexto.dalvatec_cadastro_tora.Any(p => p.nume_tora == numeroTora && p.codi_tora != codigoTora))
            {
                MensagemAlerta.Exibe("Opa ! Tora Já Cadastrada !", CorFundo.Vermelha);
                numeroToraTextBox.Focus();
            }
        }
        #endregion

    
        #region SelectionChanged hack
        /// <summary>
        /// Writes the selected mato code straight into the linked registration. It returns early
        /// when the view, current item, selection or registration is missing. SelectedValue must
        /// hold a boxed short, or the cast throws.
        /// </summary>
        private void matoExtracao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null || matoExtracaoComboBox.SelectedValue == null
               || (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora == null)
                return;

            (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_mato_extracao = (short)matoExtracaoComboBox.SelectedValue;
        }

        /// <summary>
        /// Same guard and write for the cutter code.
        /// </summary>
        private void cortadorExtracao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null
                || cortadorExtracaoComboBox.SelectedValue == null || (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora == null)
                return;

            (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_cortador_tora = (short)cortadorExtracaoComboBox.SelectedValue;
        }

        /// <summary>
        /// Same guard and write for the lot code.
        /// </summary>
        private void loteExtracao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null
               || loteExtracaoComboBox.SelectedValue == null || (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora == null)
                return;

            (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_lote_extracao = (short)loteExtracaoComboBox.SelectedValue;
        }

        /// <summary>
        /// Same guard and write for the species code. AntesDeGravar later overwrites all four codes
        /// from the combos for a new record.
        /// </summary>
        private void especieMadeiraBruta_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null
               || especieMadeiraBrutaComboBox.SelectedValue == null || (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora == null)
                return;

            (View.CurrentItem as dalvatec_extracao_tora).dalvatec_cadastro_tora.codi_especie_madeira = (short)especieMadeiraBrutaComboBox.SelectedValue;
        }
        #endregion
    }
}
