/*
 * Backs the detail form that edits one company record (sistema_empresa), bound to the current item
 * of the shared view taken from DetalheEmpresa.View. The host drives it through the IDetalheGrid
 * hooks: InicializaNovo adds and selects a new record, AoAlterarOuIncluir locks fields of an
 * inactive record, AntesDeGravar validates and copies the password into the entity, and
 * DepoisDeGravar refreshes the Login flags after a save. Field events fill the record from CEP and
 * CNPJ web lookups, keep the state and municipality combos in step through UfComboBox_OnLostFocus,
 * and stamp or clear the deactivation data when the active checkbox changes. The number of active
 * companies in Contexto is checked against Login.QuantidadeEmpresasFiliais both when adding and
 * when editing an inactive record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Titanium.Ambiente.Empresa
{
    public partial class GridDetalheEmpresa : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Permission key exposed through IDetalheGrid; nothing in this class reads it.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Titanium_Ambiente_EmpresasTL;
        /// <summary>
        /// Created empty in the constructor; no method here adds to it.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Shared collection view of companies; the handlers read the record being edited from its
        /// CurrentItem rather than from DataContext.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Focused when a new record starts, and the fallback focus target after a state is chosen.
        /// </summary>
        public UIElement PrimeiroCampo => cnpjTextBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        private TitaniumEntidades Contexto;

        public GridDetalheEmpresa(TitaniumEntidades contexto)
        {
            InitializeComponent();
            // The view comes from the static DetalheEmpresa.View, so this control edits whatever
            // item that view has current; the passed context is used here only for counting and
            // duplicate queries.
            View = DetalheEmpresa.View;
            Contexto = contexto;

            // Null when the view has no current item; DataContext then stays null until
            // InicializaNovo sets it.
            var empresaAtual = (View.CurrentItem as sistema_empresa);
            DataContext = empresaAtual;

            ErrosValidacao = new List<string>();
        }

        /// <summary>
        /// Restores what the bindings do not: the state combo is derived from the municipality, the
        /// password box is filled by hand, and the fixed-account checkbox is inferred from the
        /// stored login.
        /// </summary>
        private void GridDetalheEmpresa_Loaded(object sender, RoutedEventArgs e)
        {
            var empresaAtual = (View.CurrentItem as sistema_empresa);
            if (empresaAtual != null)
            {
                var empresa = View.CurrentItem as sistema_empresa;
                // Records without a municipality skip this, so the state combo stays empty and the
                // municipality controls stay hidden.
                if (!empresa.codi_municipio.EstaNuloOuZero())
                {
                    // -1 is the value UfComboBox_OnLostFocus stores when the EXTERIOR entry is
                    // chosen.
                    if (empresa.codi_municipio == -1) //EXTERIOR
                        ufComboBox.SelectedValue = "EXTERIOR";
                    else if (empresa.sistema_municipio != null)
                        ufComboBox.SelectedValue = empresa.sistema_municipio.esta_municipio;
                    // Called directly with null arguments so the municipality list is loaded for
                    // the chosen state and the current municipality stays selected.
                    UfComboBox_OnLostFocus(null, null);
                }
                senhaSmtpPasswordBox.Password = empresa.mail_senha_usuario;
                // A stored login containing the fixed account address ticks the checkbox, which
                // raises its Checked handler; that handler rewrites the SMTP fields and locks
                // them.
                if (!string.IsNullOrEmpty(empresaAtual.mail_login_usuario) && empresaAtual.mail_login_usuario.Contains("nfe@fornecedor.example"))
                    utilizaEmailValrazoCheckBox.IsChecked = true;
            }

            // Only when this parameter is S for the company is the CNAE name label widened and the
            // extra panel shown.
            if (GerenciadorParametros.ObterParametro(empresaAtual, Parametros.E_UTILIZA_SIMP_ANP_SN) == "S")
            {
                nomeCnaeLabel.Width = 645;
                informacaoSimpStackPanel.Visibility = Visibility.Visible;
            }
        }

        /// <summary>
        /// Starts an insert: AddNew places a new record in the view, defaults are set, and the
        /// record is made current and bound. itemPrevio is not used.
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            var empresa = (sistema_empresa) View.AddNew();
            empresa.data_inicio = DateTime.Now;
            empresa.codi_clientepacto = Login.EmpresaRegistrada.codi_clientepacto;
            empresa.codi_regime_tributario = "1";
            empresa.tipo_tributacao_lucro = "0";
            empresa.nume_inscricao_estadual = "";
            empresa.nume_junta_comercial = "";
            // Chained assignment: both NSU fields receive the empty string.
            empresa.nume_maxNSU = empresa.nume_ultNSU = "";
            empresa.stat_ativa = true;
            View.MoveCurrentTo(empresa);
            DataContext = empresa;

            // Each call adds another handler; focus moves to the CNPJ box whenever its visibility
            // changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();

            // If the limit is reached, for example a limit of 3 with 3 active companies, the
            // message is shown and a simulated Escape key press is sent, leaving the cancel to
            // whatever handles that key.
            if (Contexto.sistema_empresa.Count(p => p.stat_ativa) >= Login.QuantidadeEmpresasFiliais)
            {
                var msg = Login.UsuarioRegistrado.nome_usuario + ", o limite de Empresas/Filiais ATIVAS (" + Login.QuantidadeEmpresasFiliais + ") já foi atingido.";
                MensagemAlerta.Exibe(msg,CorFundo.CINZA);
                KeyboardSimulator.KeyPress(Keys.Escape);
            }
        }

        /// <summary>
        /// Returns false to stop the save, first when no municipality is set (focus goes to the
        /// state combo), then when a typed state registration fails ValidaInscricaoEstadual for the
        /// state text shown in the combo.
        /// </summary>
        public bool AntesDeGravar()
        {
            var empresa = (View.CurrentItem as sistema_empresa);
            if (empresa.codi_municipio.EstaNuloOuZero())
            {
                ufComboBox.Focus();
                return false;
            }
            var estado = ufComboBox.Text;
            if (!string.IsNullOrEmpty(inscricaoEstadualTextBox.Text))
            {
                var inscricaoEstadual = new ValidaInscricaoEstadual {AbreviacaoUf = estado};
                // The validation rule is called directly, with a null culture, outside of binding
                // validation.
                var validacao = inscricaoEstadual.Validate(empresa.nume_inscricao_estadual,null);
                if (!validacao.IsValid)
                {
                    MensagemAlerta.Exibe(validacao.ErrorContent.ToString(), CorFundo.VERMELHO);
                    inscricaoEstadualTextBox.Focus();
                    return false;
                }
            }
            // The password box value reaches the entity only here, just before saving.
            empresa.mail_senha_usuario = senhaSmtpPasswordBox.Password;
            // An unset start date falls back to the registration date of the logged-in client.
            if (empresa.data_inicio.EstaNullOuMinValue()) empresa.data_inicio = Login.ClienteValrazo.data_cadastro;
            return true;
        }

        /// <summary>
        /// Replaces Login.EmpresaRegistrada only when the saved record is that same company, but
        /// the three activity flags are re-read from the logged-in company's parameters after every
        /// save.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var emp = (View.CurrentItem as sistema_empresa);

            if (emp.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
            {
                Login.EmpresaRegistrada = emp;
            }

            Login.AtividadePostoCombustivel = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_PRESTADOR_DE_SERVICO_DE_FRETE_SN) == "S";
            Login.AtividadeAtacadistaDistribuidor = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_RAMO_DE_ATIVIDADE_ATACADISTA_OU_DISTRIBUIDOR_SN) == "S";
            Login.UtilizaContabilidade = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_GERA_ARQUIVOS_DE_LANCAMENTOS_PARA_SISTEMA_CONTABIL_SN) == "S";

            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Runs when editing begins. For an inactive record the identity fields are locked, and the
        /// active checkbox stays editable only while active companies are below the limit; with a
        /// limit of 5 and 5 active it is locked too.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            var empresa = View.CurrentItem as sistema_empresa;
            if (empresa != null && !empresa.stat_ativa)
            {
                statAtivaCheckBox.defineEditavel(Contexto.sistema_empresa.Count(p=>p.stat_ativa) < Login.QuantidadeEmpresasFiliais);
                nomeFantasiaTextBox.defineEditavel(false);
                nomeFantasiaEmitenteTextBox.defineEditavel(false);
                razaoSocialEmitenteTextBox.defineEditavel(false);
                razaoSocialTextBox.defineEditavel(false);
                cpfTextBox.defineEditavel(false);
                cnpjTextBox.defineEditavel(false);
                inscricaoEstadualTextBox.defineEditavel(false);
            }
            return true;
        }

        public void AlteracaoEncerrada()
        {}

        /// <summary>
        /// Opens the parameter dialog modally for the current company, owned by this control's
        /// window.
        /// </summary>
        private void ParametrosButton_OnClick(object sender, RoutedEventArgs e)
        {
            var empresa = View.CurrentItem as sistema_empresa;
            var selecaoParametros = new DefineParametros.SelecaoParametros(empresa) { Owner = Window.GetWindow(this) };
            selecaoParametros.ShowDialog();
        }

        /// <summary>
        /// Runs after the CEP binding writes back. The state and municipality combos are enabled
        /// only when the lookup returns null; a found address fills street and district, cuts the
        /// complement to 20 characters, then sets state and municipality.
        /// </summary>
        private void CepTextBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var empresa = View.CurrentItem as sistema_empresa;
            var pesquisaCep = PesquisaWeb.CEP(empresa.ende_cep);
            ufComboBox.IsEnabled = municipioComboBox.IsEnabled = pesquisaCep == null;
            if (pesquisaCep == null) return;
            empresa.ende_logradouro = pesquisaCep.Logradouro;
            empresa.ende_bairro = pesquisaCep.Bairro;
            empresa.ende_complemento = TrataString.Trunca(pesquisaCep.Complemento, 20);
            ufComboBox.SelectedValue = pesquisaCep.Municipio.esta_municipio;
            // The state must be set and its municipality list loaded before the code is assigned,
            // so the combo can show the matching entry.
            UfComboBox_OnLostFocus(null, null);
            empresa.codi_municipio = pesquisaCep.Municipio.codi_municipio;
        }

        /// <summary>
        /// Opens the municipality list as a modal popup for the typed state, which writes its pick
        /// into municipioComboBox; it returns early unless the text matches a state in UfItem.
        /// </summary>
        private void MunicipioPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var uf = ufComboBox.Text;
            if (uf == null) return;
            if (new UfItem().ListaItens.All(p => p.texto != uf)) return;
            var listaMunicipios = new Cadastro.TabelasBase.Municipios.ListaMunicipios(uf)
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = municipioComboBox,
                    TipoComboBoxItem = typeof(MunicipiosItem)
                }
            };
            var popup = new Popup(listaMunicipios, Window.GetWindow(this));
            popup.ShowDialog();
            var municipioAtual = municipioComboBox.SelectedValue;
            // Rebuilding the list picks up changes made in the popup; the selection read just
            // before is set back because replacing ItemsSource can clear it.
            municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
            municipioComboBox.SelectedValue = municipioAtual;
        }

        private void cnpjTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The duplicate CNPJ check runs only when focus moves on to the contact name box;
            // afterwards empty issuer names are copied from the company names.
            if (Equals(e.NewFocus, nomeContatoTextBox)) cnpjJaExiste();
            if (string.IsNullOrEmpty(razaoSocialEmitenteTextBox.Text)) razaoSocialEmitenteTextBox.Text = razaoSocialTextBox.Text;
            if (string.IsNullOrEmpty(nomeFantasiaEmitenteTextBox.Text)) nomeFantasiaEmitenteTextBox.Text = nomeFantasiaTextBox.Text;
        }

        private bool cnpjJaExiste()
        {
            // Strips mask characters so the text compares with the stored digits, e.g.
            // 12.345.678/0001-90 becomes 12345678000190.
            var cnpjAtual = cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "").Replace("_", "");
            if (string.IsNullOrEmpty(cnpjAtual)) return false;
            var codigoEmpresaAtual = (View.CurrentItem as sistema_empresa).codi_empresa;
            // The current record is excluded by its code, so re-editing a company never reports
            // its own CNPJ; a match shows the owning company and returns true.
            if (Contexto.sistema_empresa.Any(p => p.nume_cnpj == cnpjAtual && p.codi_empresa != codigoEmpresaAtual))
            {
                // The same filter runs a second time to fetch the matching record.
                var empresa = Contexto.sistema_empresa.First(p => p.nume_cnpj == cnpjAtual && p.codi_empresa != codigoEmpresaAtual);
                var msg = "Este CNPJ já está cadastrado para a empresa\n\n" + empresa.nome_razao_social + "\n" + empresa.nome_fantasia;
                MensagemAlerta.Exibe(msg,CorFundo.CINZA);
                return true;
            }
            return false;
        }

        private void razaoSocialTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Empty trade name and issuer names are filled from the legal name; fields that
            // already hold text are left alone.
            if (string.IsNullOrEmpty(nomeFantasiaTextBox.Text)) nomeFantasiaTextBox.Text = razaoSocialTextBox.Text;
            if (string.IsNullOrEmpty(razaoSocialEmitenteTextBox.Text)) razaoSocialEmitenteTextBox.Text = razaoSocialTextBox.Text;
            if (string.IsNullOrEmpty(nomeFantasiaEmitenteTextBox.Text)) nomeFantasiaEmitenteTextBox.Text = razaoSocialTextBox.Text;
        }

        private void UfComboBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // This handler also runs before the controls exist and when nothing is selected. In
            // that case the municipality controls, once they exist, are just hidden.
            if (municipioComboBox == null || ufComboBox.SelectedValue == null)
            {
                if (municipioComboBox != null)
                    municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;
                return;
            }
            var uf = ufComboBox.Text;
            // EXTERIOR stores -1 as the municipality code and hides the municipality controls; any
            // other state shows them and reloads the list.
            if (uf == "EXTERIOR")
            {
                (View.CurrentItem as sistema_empresa).codi_municipio = -1;
                municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Collapsed;
                municipioLabel.Visibility = Visibility.Collapsed;
                cepTextBox.Focus();
            }
            else
            {
                municipioLabel.Visibility = municipioComboBox.Visibility = municipioPesquisaButton.Visibility = Visibility.Visible;
                var municipioAtual = municipioComboBox.SelectedValue;
                municipioComboBox.ItemsSource = new MunicipiosItem(uf).ListaItens;
                municipioComboBox.SelectedValue = municipioAtual;
                // Unless the municipality combo has focus, focus goes back to the CNPJ box.
                if (!municipioComboBox.IsFocused) PrimeiroCampo.Focus();
            }
        }
        
        private void cnaePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the CNAE list as a modal popup that writes the chosen nume_cnae into
            // numeroCnaeTextBox.
            var listaCnae = new Cadastro.TabelasBase.Cnae.ListaCnae
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    TextBoxRetornoPesquisa = numeroCnaeTextBox,
                    NomeCampoRetornoPesquisa = "nume_cnae"
                }
            };
            var popup = new Popup(listaCnae, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void senhaSmtpPasswordBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the password box is swallowed and replaced by a simulated Tab, so it moves
            // to the next field.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyPress(Keys.Tab);
            }
        }

        private void regimeTributarioComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null checks cover events raised before the panel exists or with nothing
            // selected; the panel shows only for regime value 3.
            if (tributacaoLucroStackPanel == null || regimeTributarioComboBox.SelectedValue == null) return;
            tributacaoLucroStackPanel.Visibility = regimeTributarioComboBox.SelectedValue.ToString() == "3" ? Visibility.Visible : Visibility.Collapsed;
        }

        private void razaoSocialTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            municipioComboBox.IsEnabled = ufComboBox.IsEnabled = true;
            // The web lookup runs only when the CNPJ box holds digits and the legal name is empty
            // or the record is new.
            if (!string.IsNullOrEmpty(TrataString.RemoveNaoNumeros(cnpjTextBox.Text)) &&
                (string.IsNullOrEmpty(razaoSocialTextBox.Text) || View.IsAddingNew))
            {
                var empresaSelecionada = View.CurrentItem as sistema_empresa;
                var pesquisaCnpj = PesquisaWeb.CNPJ(cnpjTextBox.Text);
                if (pesquisaCnpj != null)
                {
                    if (!string.IsNullOrEmpty(pesquisaCnpj.StatusErro))
                    {
                        // An error without the word CNPJ is treated as a service or connection
                        // failure: a retry simulates Enter and returns focus to the CNPJ box. An
                        // error that mentions CNPJ is shown, the legal name cleared and focus
                        // returned.
                        if (!pesquisaCnpj.StatusErro.Contains("CNPJ"))
                        {
                            if (MensagemAlerta.Pergunta(
                                    Login.UsuarioRegistrado.nome_usuario +
                                    ", não foi possível pesquisar o CNPJ na Receita Federal. Isso ocorre por CONGESTIONAMENTO no serviço da Receita Federal ou falha na CONEXÃO de internet." +
                                    "\nQuer tentar novamente ?", CorFundo.LARANJA, BotoesVisiveis.SIM_NAO) == BotaoSelecao.SIM)
                            {
                                KeyboardSimulator.KeyPress(Keys.Return);
                                cnpjTextBox.Focus();
                            }
                            return;
                        }
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + pesquisaCnpj.StatusErro, CorFundo.VERMELHO);
                        razaoSocialTextBox.Text = "";
                        cnpjTextBox.Focus();
                        return;
                    }

                    // Values are cut to the field lengths given, e.g. a 70-character legal name
                    // keeps its first 60; the CEP keeps digits only and the phones are copied as
                    // returned.
                    empresaSelecionada.nome_razao_social = TrataString.Trunca(pesquisaCnpj.RazaoSocial, 60);
                    empresaSelecionada.nome_fantasia = TrataString.Trunca(pesquisaCnpj.NomeFantasia, 60);
                    empresaSelecionada.ende_logradouro = TrataString.Trunca(pesquisaCnpj.Logradouro, 75);
                    empresaSelecionada.ende_numero = TrataString.Trunca(pesquisaCnpj.Numero, 5);
                    empresaSelecionada.ende_complemento = TrataString.Trunca(pesquisaCnpj.Complemento, 20);
                    empresaSelecionada.ende_bairro = TrataString.Trunca(pesquisaCnpj.Bairro, 45);
                    empresaSelecionada.ende_cep = TrataString.RemoveNaoNumeros(pesquisaCnpj.Cep);
                    empresaSelecionada.mail_empresa = TrataString.Trunca(pesquisaCnpj.Email, 45);
                    empresaSelecionada.fone_celular = pesquisaCnpj.TelefoneCelular;
                    empresaSelecionada.fone_primario = pesquisaCnpj.TelefoneFixo;

                    if (pesquisaCnpj.Municipio != null)
                    {
                        ufComboBox.SelectedValue = pesquisaCnpj.Municipio.esta_municipio;
                        UfComboBox_OnLostFocus(null, null);
                        empresaSelecionada.codi_municipio = pesquisaCnpj.Municipio.codi_municipio;
                    }

                    // The combos stay enabled only if no municipality ended up selected, so the
                    // user can pick one by hand.
                    municipioComboBox.IsEnabled = ufComboBox.IsEnabled = municipioComboBox.SelectedValue == null;
                    inscricaoEstadualTextBox.Focus();
                }
            }
        }

        private void statAtivaCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Ticking active clears the deactivation date, time and user; the early return skips
            // this while the form's controls are not yet created.
            if (dataFinalAtividadeTextBox == null) return;
            var empresa = View.CurrentItem as sistema_empresa;
            empresa.data_final_atividade = null;
            empresa.hora_final_atividade = null;
            empresa.nome_usuario_final_atividade = null;
        }

        private void statAtivaCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            var empresa = View.CurrentItem as sistema_empresa;
            if (View == null || View.CurrentItem == null || dataFinalAtividadeTextBox == null) return;

            // Unticking stamps the deactivation data. E.g. at 14:37:52 the time below is 877 whole
            // minutes, stored as 14:37:00.
            empresa.data_final_atividade = DateTime.Today;
            // The seconds are dropped, so the stored time has whole minutes only.
            empresa.hora_final_atividade = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            empresa.nome_usuario_final_atividade = Login.UsuarioRegistrado.nome_usuario;
        }

        private void utilizaEmailValrazoCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            // Fills the SMTP server, login, password, port 587 and the SSL/TLS flag with fixed
            // values, then locks those fields and the password box.
            var empresa = View.CurrentItem as sistema_empresa;
            empresa.mail_smtp_server = "smtps.uhserver.com";
            empresa.mail_login_usuario = "nfe@fornecedor.example";
            empresa.mail_senha_usuario = senhaSmtpPasswordBox.Password = "<SMTP_PASSWORD>";
            empresa.prot_smtp_ssl_tls = true;
            empresa.port_smtp_server = 587;

            servidorEmailTextBox.defineEditavel(false);
            loginSmtpTextBox.defineEditavel(false);
            portaSmtpTextBox.defineEditavel(false);
            protocoloSslTlsCheckBox.defineEditavel(false);
            senhaSmtpPasswordBox.IsEnabled = false;
        }

        private void UtilizaEmailValrazoCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Only unlocks the fields; the fixed values written when the box was ticked stay in
            // the record until edited.
            servidorEmailTextBox.defineEditavel(true);
            loginSmtpTextBox.defineEditavel(true);
            portaSmtpTextBox.defineEditavel(true);
            protocoloSslTlsCheckBox.defineEditavel(true);
            senhaSmtpPasswordBox.IsEnabled = true;
        }
    }
}
