/*
 * Edits one bank or cash account record (cash_banco_caixa) in a WPF panel, using the collection
 * view shared through DetalheBancosCaixa.View and the entity context passed in by the caller. When
 * the panel loads, login flags and the current record decide which sections are visible and the
 * combo sources are filled. The type and PIX handlers are then replayed with null arguments so the
 * layout matches the stored values. InicializaNovo adds a record with defaults. AntesDeGravar
 * checks and normalizes the current record before saving, and on the first failed check it shows a
 * message, focuses the field and returns false. Checkbox, combo, CEP and popup handlers switch
 * dependent panels on and off and keep the state and municipality combos matched to the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Cadastro.InstituicaoFinanceira;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using Titanium.Utilitarios;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

namespace Cash.Cadastro.BancosCaixa
{
    public partial class GridDetalheBancosCaixa : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the collection view taken from
        /// DetalheBancosCaixa.View in its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context supplied by the owner. It is the DataContext source, the set searched for
        /// duplicate reduced codes, and the source for looking up municipalities.
        /// </summary>
        private readonly CashEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Cash_Cadastro_BancosEContasDeCaixaTL;

        /// <summary>
        /// Created empty in the constructor; nothing in this panel adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Control that UfComboBox_OnLostFocus sends focus back to after it reloads municipalities.
        /// </summary>
        public UIElement PrimeiroCampo => nume_codigo_reduzidoTextBox;

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// DataContext is assigned before InitializeComponent so the XAML bindings resolve against
        /// the account set. View is read last, so DetalheBancosCaixa.View must already be set
        /// before this panel is constructed.
        /// </summary>
        public GridDetalheBancosCaixa(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.cash_banco_caixa;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = DetalheBancosCaixa.View;
        }

        private void UserControlLoaded(object sender, RoutedEventArgs e)
        {
            if (!Login.UtilizaContabilidade)
                contabilidadeStackPanel.Visibility = Visibility.Collapsed;

            // Fuel-station companies see the pump-map option in place of the multi-date option,
            // and other companies see the reverse.
            if(!Login.AtividadePostoCombustivel)
            {
                mapaDeBombaStackPanel.Visibility = Visibility.Collapsed;
                multiDataStackPanel.Visibility = Visibility.Visible;
            }
            else
            {
                mapaDeBombaStackPanel.Visibility = Visibility.Visible;
                multiDataStackPanel.Visibility = Visibility.Collapsed;
            }

            // Requires the view to have a current cash_banco_caixa. The rest of the handler
            // dereferences itemAtual without a null check.
            var itemAtual = View.CurrentItem as cash_banco_caixa;
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_municipio_cedente))
            {
                // A municipality code of -1 marks an address abroad. For example, -1 selects
                // "EXTERIOR" in the state combo, while a real code selects that municipality's
                // state.
                if (itemAtual.codi_municipio_cedente == -1)
                    ufComboBox.SelectedValue = "EXTERIOR";
                else
                {
                    var municipio = Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == itemAtual.codi_municipio_cedente);
                    if (municipio != null)
                        ufComboBox.SelectedValue = municipio.esta_municipio;
                }
                // Reloads the municipality list for the chosen state, or hides it for EXTERIOR, so
                // the stored municipality code has a matching item to show.
                UfComboBox_OnLostFocus(null, null);
            }

            if (!itemAtual.stat_caixa_manual)
                exigeRateioEntradaCaixaManualStackPanel.Visibility = Visibility.Collapsed;

            var instituicoesFinanceiras = new InstituicaoFinanceiraItem().ListaItens;
            // The "Nenhuma" entry with key 0 at the top lets the user choose no institution.
            instituicoesFinanceiras.Insert(0, new ItemCaixaCombinacao {chaveNumerica = 0, texto = "Nenhuma"});
            instituicaoFinanceiraComboBox.ItemsSource = instituicoesFinanceiras;
            // Uses the same filter as FiltroComboBoxItem in
            // contaOperacionalDespesaCobrancaButton_Click, so the list matches what the search
            // popup can return.
            contaOperacionalDespCobrancaComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "D" && p.nume_nivel_quarto != 0).ListaItens;

            // Both handlers ignore their arguments, so calling them with nulls only syncs the
            // layout to the loaded record.
            tipo_banco_caixaComboBox_SourceUpdated(null, null);
            TipoChavePixComboBox_OnSelectionChanged(null, null);
        }

        /// <summary>
        /// itemPrevio is not used. AddNew makes the new item current in View, and the defaults are
        /// a bank ("B") with both report flags on.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var item = (cash_banco_caixa) View.AddNew();
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            item.tipo_banco_caixa = "B";
            item.impr_apuracao_resultado = item.impr_fluxo_caixa = true;
        }

        /// <summary>
        /// The checks run in order and the first failure returns false, which leaves the remaining
        /// checks for the next save attempt.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_banco_caixa;

            // Any other record (a different codi_banco_caixa) with the same reduced code blocks
            // the save. For example, editing record 10 with code 5 fails if record 7 already uses
            // code 5.
            if (Contexto.cash_banco_caixa.Any(p => p.nume_codigo_reduzido == itemAtual.nume_codigo_reduzido &&
                                                  p.codi_banco_caixa != itemAtual.codi_banco_caixa))
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", Já existe uma Conta de Banco ou Caixa cadastrada com esse Código Reduzido.");
                nume_codigo_reduzidoTextBox.Focus();
                return false;
            }

            // A bank clears every cash-only flag, so flags set while the record was a cash account
            // are not stored with a bank.
            if (itemAtual.tipo_banco_caixa == "B")
            {
                itemAtual.stat_caixa_diario = false;
                itemAtual.exig_mapa_de_bomba = false;
                itemAtual.stat_caixa_manual = false;
                itemAtual.stat_caixa_diario_multi_data = false;
            }

            // The boleto checks run only while the boleto panel is visible.
            // tipo_banco_caixaComboBox_SourceUpdated shows that panel when the
            // UTILIZA_COBRANCA_BOLETO_BANCARIO parameter is "S".
            if (itemAtual.tipo_banco_caixa == "B" && cobrancaBoletoStackPanel.Visibility == Visibility.Visible)
            {
                // A null account number fails the same check as one without the hyphen.
                if (itemAtual.nume_banco_conta_corrente == null || !itemAtual.nume_banco_conta_corrente.Contains("-"))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", o Nº da Conta deve conter o dígito verificador separado por hífen.");
                    nume_banco_conta_correnteTextBox.Focus();
                    return false;
                }

                // Needs at least 5 characters. "1234-5" passes, while "1234" or an empty agency
                // fails.
                if (string.IsNullOrEmpty(itemAtual.nume_banco_agencia) || itemAtual.nume_banco_agencia.Length < 5)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", o Nº da Agência deve conter 4 posições + o dígito verificador.");
                    nume_banco_agenciaTextBox.Focus();
                    return false;
                }

                // These two checks apply only when the selected compensation bank's text starts
                // with 748.
                if (bancoCompensacaoComboBox.Text.StartsWith("748") &&
                    string.IsNullOrEmpty(itemAtual.nume_banco_operacao))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", informme o Nº do Posto de Serviço/Cooperativa do SICREDI");
                    nume_banco_operacaoTextBox.Focus();
                    return false;
                }

                // The default "A" is written into the record, and false is still returned, so the
                // user sees the value and must save again to accept it.
                if (bancoCompensacaoComboBox.Text.StartsWith("748") &&
                    string.IsNullOrEmpty(itemAtual.nume_variacao_carteira))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + 
                                         ", confirme se a Variação da Carteira de Cobrança é 'A'.", CorFundo.Aviso);
                    itemAtual.nume_variacao_carteira = "A";
                    variacaoCarteiraCobrancaTextBox.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(itemAtual.nume_carteira))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + 
                                         ", informe a Carteira de Cobrança.");
                    carteiraCobrancaTextBox.Focus();
                    return false;
                }

                // Replaces a null agreement number with an empty string before saving.
                if (itemAtual.nume_convenio_cobranca == null)
                    itemAtual.nume_convenio_cobranca = "";
            }

            // A key type of 0 means no PIX key. TipoChavePixComboBox_OnSelectionChanged clears the
            // key and credentials for that type.
            if (itemAtual.tipo_chave_pix > 0)
            {
                // The emptiness check reads the text box, while the format checks below read the
                // bound chav_pix property.
                if (string.IsNullOrEmpty(chavePixTextBox.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a chave PIX não foi preenchida!");
                    chavePixTextBox.Focus();
                    return false;
                }

                // Only types 1, 2 and 4 have a format check. Types 3 and 5 pass as long as the
                // text is not empty.
                switch (itemAtual.tipo_chave_pix)
                {
                    case 1:
                        var validaCPF = new ValidaCPF();
                        // Calls the WPF ValidationRule.Validate signature with a null culture and
                        // accepts the key only when the result is ValidationResult.ValidResult.
                        var resultadoCPF = validaCPF.Validate(itemAtual.chav_pix, null);
                        if (resultadoCPF != ValidationResult.ValidResult)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CPF informado é inválido!");
                            chavePixTextBox.Focus();
                            return false;
                        }
                        break;
                    case 2:
                        var validaCNPJ = new ValidaCNPJ();
                        var resultadoCNPJ = validaCNPJ.Validate(itemAtual.chav_pix, null);
                        if (resultadoCNPJ != ValidationResult.ValidResult)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o CNPJ informado é inválido!");
                            chavePixTextBox.Focus();
                            return false;
                        }
                        break;
                    case 4:
                        var validaEMail = new ValidaEMail();
                        var resultadoEMail = validaEMail.Validate(itemAtual.chav_pix, null);
                        if (resultadoEMail != ValidationResult.ValidResult)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o E-mail informado é inválido!");
                            chavePixTextBox.Focus();
                            return false;
                        }
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// These IDetalheGrid hooks take no action and return true, so they never block saving,
        /// cancelling or editing.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        private void tipo_banco_caixaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (tipo_banco_caixaComboBox.SelectedValue == null)
                return;

            var itemAtual = View.CurrentItem as cash_banco_caixa;

            // Relies on the combo's item order: index 1 is the cash entry, as the "Nome do Caixa"
            // title set below shows. Every other index is handled as a bank.
            if (tipo_banco_caixaComboBox.SelectedIndex == 1)
            {
                // A cash account has no agency, account number or compensation bank. The
                // placeholders "0" and the first compensation bank item fill those bound fields.
                nume_banco_agenciaTextBox.Text = "0";
                nume_banco_conta_correnteTextBox.Text = "0";
                bancoCompensacaoComboBox.SelectedValue = (bancoCompensacaoComboBox.Items[0] as ItemCaixaCombinacao).chaveNumerica;
                usoExclusivoCaixaDiarioStackPanel.Visibility = usoExclusivoLanctoManualStackPanel.Visibility = exigeRateioEntradaCaixaManualStackPanel.Visibility = exigeDebitoFuncionarioStackPanel.Visibility = multiDataStackPanel.Visibility = Visibility.Visible;

                cobrancaBoletoStackPanel.Visibility = dadosPixStackPanel.Visibility =  Visibility.Collapsed;

                tituloBancoCaixaLabel.Content = "Nome do Caixa";
            }
            else
            {
                usoExclusivoCaixaDiarioStackPanel.Visibility = usoExclusivoLanctoManualStackPanel.Visibility = exigeRateioEntradaCaixaManualStackPanel.Visibility = exigeDebitoFuncionarioStackPanel.Visibility = multiDataStackPanel.Visibility = Visibility.Collapsed;

                // For a bank, the PIX panel appears only when a key type is already stored, and
                // the boleto panel follows the system parameter.
                dadosPixStackPanel.Visibility = itemAtual.tipo_chave_pix > 0 ? Visibility.Visible : Visibility.Collapsed;
                cobrancaBoletoStackPanel.Visibility = GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.UTILIZA_COBRANCA_BOLETO_BANCARIO) == "S" ? Visibility.Visible : Visibility.Collapsed;

                tituloBancoCaixaLabel.Content = "Nome da Conta";
            }
        }

        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_banco_caixa;
            if (string.IsNullOrEmpty(itemAtual.ende_cep_cedente))
                return;

            // An empty CEP skips the lookup. A failed lookup (null) unlocks the state and
            // municipality combos for manual entry, and a successful one locks them to the
            // returned values.
            var retorno = PesquisaWeb.CEP(itemAtual.ende_cep_cedente);
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = retorno == null;

            if (retorno == null) return;
            
            itemAtual.ende_logradouro_cedente = retorno.Logradouro;
            itemAtual.ende_bairro_cedente = retorno.Bairro;
            // The state is set and its municipality list reloaded before the municipality is
            // selected. Otherwise the returned code would have no matching item in the combo.
            ufComboBox.SelectedValue = retorno.Municipio.esta_municipio;
            UfComboBox_OnLostFocus(null, null);
            itemAtual.codi_municipio_cedente = retorno.Municipio.codi_municipio;
            municipioComboBox.SelectedValue = retorno.Municipio.codi_municipio;
        }

        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufComboBox.Text;

            // Does nothing unless the state text matches one of the known state items.
            if (uf == null || new UfItem().ListaItens.All(p => p.texto != uf))
                return;

            var lista = new ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof (MunicipiosItem),
                    FiltroComboBoxItem = p => (p as sistema_municipio).esta_municipio == uf
                }
            };

            // The popup is modal. After it closes, the list is rebuilt for the state and the value
            // the popup wrote is selected again, so the selection survives the ItemsSource
            // replacement.
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
            var value = municipioComboBox.SelectedValue;
            municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioComboBox.SelectedValue = value;
        }

        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Without a selected state there is no municipality list to load, so the handler
            // returns early.
            if(ufComboBox == null || ufComboBox.SelectedValue == null)
                return;

            if (municipioComboBox != null)
            {
                var uf = ufComboBox.Text;
                // EXTERIOR stores the -1 marker, hides the municipality controls and moves focus
                // to the CEP field.
                if (uf == "EXTERIOR")
                {
                    (View.CurrentItem as cash_banco_caixa).codi_municipio_cedente = -1;
                    municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;
                    municipioLabel.Visibility = Visibility.Collapsed;
                    cepTextBox.Focus();
                }
                else
                {
                    municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Visible;
                    var value = municipioComboBox.SelectedValue;
                    // Saves the selection before replacing ItemsSource and restores it afterwards,
                    // so a municipality already chosen stays selected when the list is rebuilt.
                    municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                    municipioComboBox.SelectedValue = value;

                    // Focus jumps back to the first field unless the user has already moved into
                    // the municipality combo.
                    if (!municipioComboBox.IsFocused)
                        PrimeiroCampo.Focus();
                }
            }
            else
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;
            }
            
        }

        private void usoExclusivoCaixaDiarioCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // The null checks keep the handler from touching panels that are not yet available.
            // The multi-date option is shown only for companies that are not fuel stations.
            if(multiDataStackPanel != null && !Login.AtividadePostoCombustivel)
                multiDataStackPanel.Visibility = Visibility.Visible;
            if (usoExclusivoCaixaDiarioStackPanel != null && descricaoContaStackPanel != null)
            {
                usoExclusivoLanctoManualStackPanel.Visibility = Visibility.Visible;

                // The split-on-manual-entry option appears only when manual-entry use is also
                // checked.
                if (usoExclusivoLanctoManualCheckBox.IsChecked.EhVerdadeiro())
                    exigeRateioEntradaCaixaManualStackPanel.Visibility = Visibility.Visible;
            }
        }

        private void usoExclusivoCaixaDiarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Unchecking daily-cash use hides every option that depends on it at once.
            multiDataStackPanel.Visibility = usoExclusivoLanctoManualStackPanel.Visibility = exigeRateioEntradaCaixaManualStackPanel.Visibility = Visibility.Collapsed;
        }

        private void usoExclusivoLanctoManualCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (exigeRateioEntradaCaixaManualStackPanel != null)
                exigeRateioEntradaCaixaManualStackPanel.Visibility = Visibility.Visible;
        }

        private void usoExclusivoLanctoManualCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            exigeRateioEntradaCaixaManualStackPanel.Visibility = Visibility.Collapsed;
        }

        private void exigeRateioEntradaCaixaManualCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Requiring a split on manual cash entries reveals the account description panel.
            if (descricaoContaStackPanel != null)
                descricaoContaStackPanel.Visibility = Visibility.Visible;
        }

        private void exigeRateioEntradaCaixaManualCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            descricaoContaStackPanel.Visibility = Visibility.Collapsed;
        }

        private void contaOperacionalDespesaCobrancaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup lists all debit accounts. The combo it fills keeps only those with a
            // nonzero fourth level, matching the list loaded in UserControlLoaded.
            var lista = new ListaContaOperacional()
            {
                Filtro = p => (p as cash_conta_operacional).tipo_natureza_conta == "D",
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = contaOperacionalDespCobrancaComboBox,
                    TipoComboBoxItem = typeof(ContaOperacionalItem),
                    FiltroComboBoxItem = p => (p as cash_conta_operacional).tipo_natureza_conta == "D" && (p as cash_conta_operacional).nume_nivel_quarto != 0
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        private void TipoChavePixComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early while any of these controls is missing or no key type is selected.
            if(tipoChavePixComboBox == null || chavePixTextBox == null || tipoChavePixComboBox.SelectedItem == null)
                return;

            // Every field is enabled first, and only type 0 disables them again.
            oautClientIdTextBox.IsEnabled = true;
            oautClientSecretTextBox.IsEnabled = chavePixTextBox.IsEnabled = true;

            var tipoChave = (tipoChavePixComboBox.SelectedItem as ItemCaixaCombinacao).chaveSbyte;
            // Type 0 blanks the PIX key and both OAuth credentials on the record and then disables
            // their inputs.
            if (tipoChave == 0)
            {
                var itemAtual = View.CurrentItem as cash_banco_caixa;
                itemAtual.oaut_client_secret = itemAtual.oaut_client_id = itemAtual.chav_pix = "";
                oautClientIdTextBox.IsEnabled = chavePixTextBox.IsEnabled = oautClientSecretTextBox.IsEnabled = false;
            }
            else if (tipoChave == 1)
            {
                // Type 1 accepts up to 11 digits, the same key that case 1 of AntesDeGravar checks
                // as a CPF.
                chavePixTextBox.MaxLength = 11;
                chavePixTextBox.RejeitaNaoNumeros = true;
            }
            else if(tipoChave == 2)
            {
                // Type 2 accepts up to 14 digits, the same key that case 2 of AntesDeGravar checks
                // as a CNPJ.
                chavePixTextBox.MaxLength = 14;
                chavePixTextBox.RejeitaNaoNumeros = true;
            }
            else if (tipoChave == 3)
            {
                chavePixTextBox.RejeitaNaoNumeros = true;
                chavePixTextBox.MaxLength = 11;
            }
            else if (tipoChave == 4)
            {
                // Type 4 forces lower case and accepts up to 32 characters of any kind.
                // AntesDeGravar checks it as an e-mail.
                chavePixTextBox.RejeitaNaoNumeros = false;
                chavePixTextBox.MaxLength = 32;
                chavePixTextBox.CharacterCasing = CharacterCasing.Lower;
            }
            else if (tipoChave == 5)
            {
                // Type 5 restores normal casing. Casing is set only for types 4 and 5, so the
                // other types keep whatever casing was last set.
                chavePixTextBox.CharacterCasing = CharacterCasing.Normal;
                chavePixTextBox.RejeitaNaoNumeros = false;
                chavePixTextBox.MaxLength = 32;
            }
        }

        private void InstituicaoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Unlike the other search popups, this one sets no filter, so every institution can be
            // chosen.
            var lista = new ListaInstituicaoFinanceira()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = instituicaoFinanceiraComboBox,
                    TipoComboBoxItem = typeof (InstituicaoFinanceiraItem)
                }
            };

            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }
    }
}
