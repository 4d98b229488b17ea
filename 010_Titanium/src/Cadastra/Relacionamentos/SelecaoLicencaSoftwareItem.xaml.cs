/*
 * Drives a modal dialog for adding a software licence to a relationship or renewing an existing
 * one. It works out a licence expiry date, checks the form, builds a numeric authentication key
 * and a short offline release code, and then raises SelecaoSucesso. The constructor picks one of
 * three modes from its arguments: new software, editing an existing release, or silent
 * transmission. In the editing and transmission modes the Activated handler does the real work, so
 * the expiry calculation and confirmation run only once the window is shown.
 * calculaValidade_LostKeyboardFocus sets ValidadeLicenca and ValidadePermitida, and
 * ConfirmarButton_OnClick reads both of them afterwards.
 */
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace Titanium.Cadastra.Relacionamentos
{
    public partial class SelecaoLicencaSoftwareItem : Window, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Used by ConfirmarButton_OnClick to search every stored software record for a duplicate
        /// database name. It is assigned at the end of the constructor, after the Activated
        /// handlers are attached but before they can run.
        /// </summary>
        public TitaniumEntidades Contexto;
        /// <summary>
        /// The record the form is bound to. When the constructor receives null, a new record with
        /// default values is created in its place.
        /// </summary>
        public sistema_licenca_software SoftwareAtual;
        /// <summary>
        /// The release being edited, if there is one. When it is non-null, confirming asks for
        /// approval and the duplicate-validity check is relaxed.
        /// </summary>
        public sistema_licenca_liberacao LiberacaoAtual;
        public string Licenca;
        public string NomeSoftware;
        public string ChaveAutenticacao;
        /// <summary>
        /// DataBaseValidade starts as today. The annual branch of the expiry calculation moves it
        /// back 30 days each time that branch runs, and later calculations in the same window read
        /// the moved value.
        /// </summary>
        public DateTime ValidadeLicenca, DataRenovacaoAtual, ValidadePermitida, DataBaseValidade;
        public bool EstaIncluindoSoftware, EstaTransmitindoLicenca, LiberaUmDia;

        public event EventHandler SelecaoSucesso;
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// softwareAtual == null means a new software is being added. A default DateTime for
        /// dataRenovacaoAtual means no current renewal date, and the calculation checks for that
        /// with EstaNullOuMinValue.
        /// </summary>
        public SelecaoLicencaSoftwareItem(TitaniumEntidades contexto, Int16 codigoRelacionamento, sistema_licenca_software softwareAtual, sistema_licenca_liberacao liberacaoAtual, bool estaTransmitindoLicenca = false, DateTime dataRenovacaoAtual = new DateTime(), bool liberaUmDia = false)
        {
            InitializeComponent();
            EstaIncluindoSoftware = softwareAtual == null;
            EstaTransmitindoLicenca = estaTransmitindoLicenca;
            SoftwareAtual = softwareAtual;
            LiberacaoAtual = liberacaoAtual;
            DataRenovacaoAtual = dataRenovacaoAtual;
            LiberaUmDia = liberaUmDia;

            DataBaseValidade = DateTime.Today;
            // For a release that has already expired, the box is pre-filled with a date 30 days
            // before today. DataBaseValidade equals today at this point, so the first branch is
            // not taken.
            if (LiberacaoAtual != null && !LiberacaoAtual.data_validade_licenca.EstaNullOuMinValue() && LiberacaoAtual.data_validade_licenca < DateTime.Today)
            {
                if (DataBaseValidade > DateTime.Today) validadeLicencaTextBox.Text = DataBaseValidade.ToShortDateString();
                else validadeLicencaTextBox.Text = DataBaseValidade.AddDays(-30).ToShortDateString();
            }

            // Activated is raised every time the window becomes the foreground window, not only
            // the first time. This body therefore runs again after every message box closes.
            if (!EstaIncluindoSoftware) Activated += (sender, args) =>
            {
                // An existing software record can only change its expiry date, so every other
                // field is locked.
                softwareCombobox.IsEnabled = localInstalacaoTextBox.IsEnabled = dataInstalacaoTextBox.IsEnabled = tipoLicencaRenovacaoComboBox.IsEnabled = nomeBancoLicencaTextBox.IsEnabled = acessoSimultaneoTextBox.IsEnabled = multiEmpresaTextBox.IsEnabled = dataMesRenovacaoTextBox.IsEnabled = dataDiaRenovacaoTextBox.IsEnabled = false;
                validadeLicencaTextBox.IsEnabled = true;
                // Transmission mode confirms with no user input. The window and its buttons are
                // hidden, and the stored validity of LiberacaoAtual is used, so LiberacaoAtual and
                // its data_validade_licenca must be non-null here.
                if (EstaTransmitindoLicenca)
                {
                    confirmarButton.Visibility = cancelarButton.Visibility = Visibility.Hidden;
                    validadeLicencaTextBox.Text = LiberacaoAtual.data_validade_licenca.Value.ToShortDateString();
                    this.Visibility = Visibility.Collapsed;
                    ConfirmarButton_OnClick(null, null);
                }
                else if (LiberacaoAtual != null)
                {
                    // A user without the permission checked here cannot change the expiry of an
                    // existing release. They can only confirm it as it is.
                    if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarAteQuinzeDiasSN, TipoPermissao.Sim) == false)
                    {
                        validadeLicencaTextBox.IsEnabled = false;
                        confirmarButton.Focus();
                    }
                }
                else
                {
                    // A new release on existing software: the expiry is recalculated first, and
                    // ValidadeLicenca is then compared with the newest stored release.
                    calculaValidade_LostKeyboardFocus(null, null);
                    if (!DataRenovacaoAtual.EstaNullOuMinValue())
                    {
                        // The newest release is the one with the latest data_emissao_licenca. If
                        // it already reaches the computed expiry, the dialog closes without
                        // saving. Otherwise the release is confirmed automatically.
                        var ultimaLiberacao = SoftwareAtual.sistema_licenca_liberacao.OrderByDescending(p => p.data_emissao_licenca).FirstOrDefault();
                        if (ultimaLiberacao != null && ultimaLiberacao.data_validade_licenca >= ValidadeLicenca)
                        {
                            CancelarButton_OnClick(null, null);
                        }
                        else ConfirmarButton_OnClick(null, null);
                    }
                }

                validadeLicencaTextBox.Focus();
            };

            else
            {
                // Defaults for a new software record: code 1, one simultaneous access, one
                // company, licence type "M", and today's day and month as the renewal day and
                // month.
                SoftwareAtual = new sistema_licenca_software
                {
                    codi_software = 1,
                    codi_relacionamento = codigoRelacionamento,
                    data_instalacao = DateTime.Today,
                    info_local_instalacao = "",
                    maxi_acesso_simultaneo = 1,
                    maxi_multi_empresa = 1,
                    tipo_licenca = "M",
                    data_dia_renovacao = (sbyte)DateTime.Today.Day,
                    data_mes_renovacao = (sbyte)DateTime.Today.Month,
                    nome_banco_atual = ""
                };
                validadeLicencaTextBox.IsEnabled = true;
                Activated += (sender, args) => softwareCombobox.Focus();
            }

            Contexto = contexto;
            // The checks in ConfirmarButton_OnClick read SoftwareAtual directly, so they see
            // whatever the window's bindings have written into it.
            DataContext = SoftwareAtual;
        }

        /// <summary>
        /// Checks the form in a fixed order. The first failed check shows a message and moves focus
        /// to a field, and nothing is saved. Once every check passes, it fills Licenca,
        /// ChaveAutenticacao and ValidadeLicenca, raises SelecaoSucesso, reports the result and
        /// closes the window.
        /// </summary>
        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // SelectedValue must be non-null here. Parsing it throws when nothing is selected, and
            // that exception is not caught in this method.
            var codigoSoftware = Int16.Parse(softwareCombobox.SelectedValue.ToString());
          
            if (SoftwareAtual.codi_software.EstaNuloOuZero())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Software não foi informado corretamente.", CorFundo.CINZA);
                softwareCombobox.Focus();
            }
            else if (SoftwareAtual.info_local_instalacao.Length < 3)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Local da Instalação não foi informado corretamente.", CorFundo.CINZA);
                localInstalacaoTextBox.Focus();
            }
            else if (SoftwareAtual.nome_banco_atual.Length < 6)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Nome do Banco de Dados não foi informado corretamente.", CorFundo.CINZA);
                localInstalacaoTextBox.Focus();
            }
            else
            {
                NomeSoftware = new ConversorNomeSoftware().Convert(codigoSoftware, null, null, null).ToString();
                // The software name comes from the same converter the form uses. A name containing
                // "DOS" requires a database or licence name of exactly 8 characters.
                if (NomeSoftware.Contains("DOS") && SoftwareAtual.nome_banco_atual.Length != 8)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Licença para linha DOS deve ter 8 caracteres.", CorFundo.CINZA);
                    nomeBancoLicencaTextBox.Focus();
                }
                else if (Contexto.sistema_licenca_software.Any(p => p.codi_software == SoftwareAtual.codi_software && p.codi_relacionamento == SoftwareAtual.codi_relacionamento && p.nome_banco_atual == SoftwareAtual.nome_banco_atual && p.codi_licenca_software != SoftwareAtual.codi_licenca_software))
                {
                    // Reached when another record has the same software, relationship and database
                    // name. Comparing codi_licenca_software excludes the record being edited, so
                    // re-saving a record never matches itself.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Banco de Dados já está registrado para o " + NomeSoftware, CorFundo.VERMELHO);
                    tipoLicencaRenovacaoComboBox.Focus();
                }
                else if (string.IsNullOrEmpty(SoftwareAtual.tipo_licenca))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Tipo de Licença/Renovação não foi informado corretamente.", CorFundo.CINZA);
                    tipoLicencaRenovacaoComboBox.Focus();
                }
                else if (SoftwareAtual.data_instalacao.EstaNullOuMinValue())
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data da Instalação não foi informada corretamente.", CorFundo.CINZA);
                    dataInstalacaoTextBox.Focus();
                }
                else if (SoftwareAtual.data_instalacao > DateTime.Today && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", confirma a Data da Instalação Futura ?", CorFundo.LARANJA, BotoesVisiveis.SIM_NAO).Equals(BotaoSelecao.NAO))
                {
                    // Reached only when the user answers NAO to the question about a future
                    // installation date. Answering yes lets the checks continue.
                    dataInstalacaoTextBox.Focus();
                }
                else if (SoftwareAtual.maxi_acesso_simultaneo < 1)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade de Licenças não foi informada corretamente.", CorFundo.CINZA);
                    acessoSimultaneoTextBox.Focus();
                }
                else if (SoftwareAtual.maxi_multi_empresa < 1)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade de Empresas não foi informada corretamente.", CorFundo.CINZA);
                    multiEmpresaTextBox.Focus();
                }
                else if (dataDiaRenovacaoStackPanel.Visibility == Visibility.Visible && (SoftwareAtual.data_dia_renovacao < 1 || SoftwareAtual.data_dia_renovacao > 30))
                {
                    // The day is limited to 1–30, and the month check below to 1–12. Each range is
                    // checked only while its panel is visible, and
                    // tipoLicencaRenovacao_SelectionChanged decides which panels are visible.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Dia do Mês para renovação não foi informada corretamente.", CorFundo.CINZA);
                    dataDiaRenovacaoTextBox.Focus();
                }
                else if (dataMesRenovacaoStackPanel.Visibility == Visibility.Visible && (SoftwareAtual.data_mes_renovacao < 1 || SoftwareAtual.data_mes_renovacao > 12))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o Mês para renovação não foi informada corretamente.", CorFundo.CINZA);
                    dataDiaRenovacaoTextBox.Focus();
                }
                else
                {
                    // When the text does not parse, ValidadeLicenca becomes DateTime.MinValue.
                    DateTime.TryParse(validadeLicencaTextBox.Text, out ValidadeLicenca);
                    if (EstaTransmitindoLicenca == false)
                    {
                        // ValidadePermitida is set only by calculaValidade_LostKeyboardFocus. A
                        // date above the permitted one is reset to the limit, and the user must
                        // confirm again.
                        if (ValidadeLicenca > ValidadePermitida)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Validade Máxima permitida é " + ValidadePermitida.ToShortDateString(), CorFundo.VERMELHO);
                            validadeLicencaTextBox.Text = ValidadePermitida.ToShortDateString();
                            validadeLicencaTextBox.Focus();
                            return;
                        }


                        if (LiberacaoAtual != null)
                        {
                            if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso alterar a Validade da Licença para " + ValidadeLicenca.ToShortDateString() + " ?",
                                CorFundo.LARANJA, BotoesVisiveis.SIM_NAO).Equals(BotaoSelecao.NAO))
                            {
                                validadeLicencaTextBox.Focus();
                                return;
                            }
                        }


                        var liberacaoAtual = SoftwareAtual.sistema_licenca_liberacao.OrderByDescending(p => p.data_emissao_licenca).FirstOrDefault();
                        // Rejects a new expiry that an existing release already covers. When an
                        // existing release is being edited, the block applies only if the new date
                        // is later than that release's current expiry.
                        if (liberacaoAtual != null && liberacaoAtual.data_validade_licenca >= ValidadeLicenca && (LiberacaoAtual == null || ValidadeLicenca > LiberacaoAtual.data_validade_licenca))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", já existe uma Licença válida até " + liberacaoAtual.data_validade_licenca.Value.ToShortDateString(), CorFundo.VERMELHO);
                            validadeLicencaTextBox.Focus();
                            return;
                        }
                    }


                    ChaveAutenticacao = "";
                    Licenca = nomeBancoLicencaTextBox.Text;

                    // The key source is the second, first and third characters of the licence
                    // name, then the software code padded to 3 digits, then the expiry moved back
                    // by as many years as the name has characters, formatted as ddyyyyMM. After
                    // that come the full name, the access count padded to 2 digits and the company
                    // count, without dots, padded to 4. A name shorter than 3 characters makes
                    // Substring throw.
                    var chaveAutenticacaoOriginal = Licenca.Substring(1, 1) + Licenca.Substring(0, 1) + Licenca.Substring(2, 1)
                    + codigoSoftware.ToString().PadLeft(3, '0') + ValidadeLicenca.AddYears(-Licenca.Length).ToString("ddyyyyMM")
                    + Licenca + acessoSimultaneoTextBox.Text.PadLeft(2, '0') + multiEmpresaTextBox.Text.Replace(".", "").PadLeft(4, '0');

                    // Each character's code is raised by three times its position and written as 3
                    // digits. For example, "B" (66) at position 0 gives "066", and "A" (65) at
                    // position 1 gives 68, which is "068".
                    for (int i = 0; i < chaveAutenticacaoOriginal.Length; i++)
                    {
                        int codigoNoAscii = Convert.ToInt32(Convert.ToChar(chaveAutenticacaoOriginal.Substring(i, 1)));
                        char caractereModificado = Convert.ToChar(codigoNoAscii + (i * 3));
                        ChaveAutenticacao += Convert.ToInt32(caractereModificado).ToString().PadLeft(3, '0');
                    }

                    var codigoTagCombobox2 = Int16.Parse(softwareCombobox.SelectedValue.ToString());
                    

                    try
                    {
                        // Every public field is filled before the event is raised, so a handler
                        // can read them. If no handler is attached, Invoke throws, and the outer
                        // catch reports it as a licence-generation error.
                        SelecaoSucesso.Invoke(null, null);
                        switch (codigoTagCombobox2)
                        {
                            // For software codes 12 to 14 the licence is only stored. No release
                            // code is built and nothing is sent.
                            case 12: case 13: case 14:
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Licença foi gravada com Sucesso,\nmas NÃO FOI ENVIADA para o Servidor de Licenças Zelvar."
                                    + "\nSerá necessário transmití-la pelo RALRITOR Plus.", CorFundo.BORDO);
                                Close();
                                return;

                            default:
                                var mensagem = Login.UsuarioRegistrado.nome_usuario + ", a Licença foi registrada com Sucesso no Servidor de Licenças Zelvar.";
                                var mensagemComplemento = "";
                                var codigoMonitoramento = "";
                                // Worked example: for software code 5 and an 8-character name, a
                                // month+day+year sum of 2040 gives soma "26520". With 30 days
                                // until expiry, oamrDoisem is "0030", and the release code becomes
                                // "260-052-300". If soma has fewer than 5 digits, Substring throws
                                // and the outer catch handles it.
                                var soma = ((codigoSoftware + nomeBancoLicencaTextBox.Text.Length)
                                            * (DateTime.Today.Month + DateTime.Today.Day + DateTime.Today.Year)).ToString();
                                var oamrDoisem = ValidadeLicenca.Subtract(DateTime.Today).Days.ToString().PadLeft(4, '0');

                                //monta texto
                                codigoMonitoramento = soma.Substring(0, 2)
                                                      + oamrDoisem.Substring(0, 1) + "-" + oamrDoisem.Substring(1, 1) + soma.Substring(2, 2)
                                                      + "-" + oamrDoisem.Substring(2, 1) + soma.Substring(4, 1) + oamrDoisem.Substring(3, 1);

                                //adiciona na mensagem
                                mensagemComplemento = "\n\nSe o Cliente estiver sem conexão com a webzelvar,\ninforme o Código para  liberação da Licença Off Line:"
                                                      + "\n\n" + codigoMonitoramento + "\n\nValidade  até " + ValidadeLicenca.ToShortDateString() +
                                                      " Bloqueio em:" + ValidadeLicenca.AddDays(Login.DiasBloqueioAposAtraso).ToShortDateString();

                                try
                                {
                                    // If the upload fails, the same offline code is still shown,
                                    // together with the error text, so the operator can pass it
                                    // on.
                                    GerenciadorLicenca.GravaLicencaFTP(this, codigoMonitoramento);
                                    MensagemAlerta.Exibe(mensagem + mensagemComplemento, CorFundo.AZUL);
                                }
                                catch (Exception erro)
                                {
                                    mensagem = Login.UsuarioRegistrado.nome_usuario + ", a Licença NÃO FOI transmitida p/o Servidor de Licenças Zelvar.\nMesmo assim, você pode informar ao Cliente/Usuário o Código de Liberação OFF Line:";
                                    MensagemAlerta.Exibe(mensagem + mensagemComplemento + "\n" + erro, CorFundo.CINZA);
                                }

                                break;
                        }
                    }

                    catch (Exception erro)
                    {
                        MensagemAlerta.Exibe("Houve erro na geração da Licença\n" + erro, CorFundo.CINZA);
                    }

                    // Closes the window after both success and failure. Only the codes 12–14
                    // branch returns early.
                    Close();
                }
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Escape cancels. F9 confirms, but only while the confirm button is visible, which
        /// excludes transmission mode, where the button is hidden.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }

            if (e.Key == Key.F9)
            {
                e.Handled = true;
                if (confirmarButton.Visibility == Visibility.Visible)
                    ConfirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Dims the owner window while this dialog is open, and the Closed handler restores it. The
        /// dialog is centred horizontally on the primary screen, 10% of the screen height from the
        /// top.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.8;

            var l = SystemParameters.PrimaryScreenWidth;
            var h = SystemParameters.PrimaryScreenHeight;
            Left = l / 2 - Width / 2;
            Top = h * 0.1;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        /// <summary>
        /// Every selection change first restores the database-name label and enables the fields.
        /// The label is then replaced for codes 12 to 14.
        /// </summary>
        private void SoftwareCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (softwareCombobox == null || softwareCombobox.SelectedValue == null) return;

            localInstalacaoTextBox.IsEnabled = acessoSimultaneoTextBox.IsEnabled = multiEmpresaTextBox.IsEnabled = nomeBancoLicencaTextBox.IsEnabled = true;
            nomeBancoLicencaLabel.Content = "Nome do BANCO DE DADOS";

            switch (Int16.Parse(softwareCombobox.SelectedValue.ToString()))
            {
                case 12: case 13: case 14:
                    nomeBancoLicencaLabel.Content = "Nº da LICENÇA";
                    break;
            }
        }

        /// <summary>
        /// Each renewal type sets a suggested expiry from the installation date, or from today if
        /// no installation date is set, and chooses which day and month panels are visible. Only
        /// the annual type shows the month panel. A monthly type with an installation date on the
        /// 31st gives the last day of the following month, because AddMonths clamps to that day.
        /// </summary>
        private void tipoLicencaRenovacao_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tipoLicencaRenovacaoComboBox == null || tipoLicencaRenovacaoComboBox.SelectedIndex < 0) return;
            if (SoftwareAtual.data_instalacao.EstaNullOuMinValue()) SoftwareAtual.data_instalacao = DateTime.Today;
            dataMesRenovacaoStackPanel.Visibility = Visibility.Collapsed;
            dataDiaRenovacaoStackPanel.Visibility = Visibility.Visible;

            switch (tipoLicencaRenovacaoComboBox.SelectedIndex)
            {
                case 0: // MENSAL
                    validadeLicencaTextBox.Text = SoftwareAtual.data_instalacao.Value.AddMonths(1).ToShortDateString();
                    break;

                case 1: // ANUAL
                    validadeLicencaTextBox.Text = SoftwareAtual.data_instalacao.Value.AddYears(1).ToShortDateString();
                    dataMesRenovacaoStackPanel.Visibility = Visibility.Visible;
                    break;

                case 2: // * MENSAL SPED
                    validadeLicencaTextBox.Text = SoftwareAtual.data_instalacao.Value.AddMonths(1).ToShortDateString();
                    dataDiaRenovacaoStackPanel.Visibility = Visibility.Collapsed;
                    break;

                case 3: // * SPED
                    validadeLicencaTextBox.Text = SoftwareAtual.data_instalacao.Value.AddMonths(1).ToShortDateString();
                    dataDiaRenovacaoStackPanel.Visibility = Visibility.Collapsed;
                    break;

                case 4: // VITALICIA
                    dataDiaRenovacaoStackPanel.Visibility = Visibility.Collapsed;
                    // The lifetime type uses a fixed text date. It is parsed with the current
                    // culture when it is read back.
                    validadeLicencaTextBox.Text = "21/09/2070";
                    break;
            }
        }

        /// <summary>
        /// Recomputes the expiry from the renewal day (and month, for the annual type), then clamps
        /// it to what the user's permissions allow. It stores the result in ValidadeLicenca and in
        /// the text box. Transmission mode skips all of this, so the stored validity is kept. A
        /// renewal day outside 1–30 leaves the typed date unchanged before clamping.
        /// </summary>
        private void calculaValidade_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (EstaTransmitindoLicenca) return;
            DateTime.TryParse(validadeLicencaTextBox.Text, out var validadeLicenca);

            short.TryParse(dataDiaRenovacaoTextBox.Text, out var diaRenovacao);
            if (diaRenovacao > 0 && diaRenovacao < 31)
            {
                // Types M, S and F renew every month, except S, which renews every 6 months. An
                // empty tipo_licenca also passes this test because every string contains the empty
                // string, while null throws.
                if ("MSF".Contains(SoftwareAtual.tipo_licenca))
                {
                    var mesesParaAvancar = SoftwareAtual.tipo_licenca == "S" ? 6 : 1;
                    // In February a day above 28 is clamped to 28, so the constructor never
                    // receives a day that does not exist.
                    if (diaRenovacao > 28 && DateTime.Today.Month == 2)
                        validadeLicenca = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 28);
                    else validadeLicenca = new DateTime(DateTime.Today.Year, DateTime.Today.Month, diaRenovacao);

                    // Example: renewal day 5 with today the 20th gives the 5th of this month,
                    // which has passed, so it moves to the 5th of next month. An edited software
                    // record with no renewal date and no extension permission falls back to today
                    // minus 30 days instead.
                    if (validadeLicenca < DateTime.Today)
                    {
                        validadeLicenca = validadeLicenca.AddMonths(mesesParaAvancar);
                        if (EstaIncluindoSoftware == false && DataRenovacaoAtual.EstaNullOuMinValue() && !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarAteQuinzeDiasSN, TipoPermissao.Sim))
                        {
                            validadeLicenca = DataBaseValidade.AddDays(-30);
                        }
                        
                    }

                    // When a renewal date was passed in, the expiry is pushed one more period
                    // forward if it does not already pass that date.
                    if (!DataRenovacaoAtual.EstaNullOuMinValue() && validadeLicenca <= DataRenovacaoAtual)
                        validadeLicenca = validadeLicenca.AddMonths(mesesParaAvancar);
                    SoftwareAtual.data_mes_renovacao = 0;
                }

                else if (SoftwareAtual.tipo_licenca == "A")
                {
                    // The annual type builds the date from this year's renewal month and day. If
                    // that date has already passed, it moves to next year, except for users
                    // without the permission when no renewal date is set.
                    short mesRenovacao = 0;
                    short.TryParse(dataMesRenovacaoTextBox.Text, out mesRenovacao);
                    if (mesRenovacao > 0 && mesRenovacao < 13)
                    {
                        if (mesRenovacao == 2 && diaRenovacao > 28) diaRenovacao = 28;
                        validadeLicenca = new DateTime(DateTime.Today.Year, mesRenovacao, diaRenovacao);
                        if (validadeLicenca < DateTime.Today)
                        {
                            validadeLicenca = validadeLicenca.AddYears(1);

                            if (DataRenovacaoAtual.EstaNullOuMinValue() && !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarAteQuinzeDiasSN, TipoPermissao.Sim))
                            {
                                DataBaseValidade = DataBaseValidade.AddDays(-30);
                                validadeLicenca = DataBaseValidade;
                            }
                        }

                        if (!DataRenovacaoAtual.EstaNullOuMinValue() && validadeLicenca <= DataRenovacaoAtual)
                            validadeLicenca = validadeLicenca.AddYears(1);
                    }
                }

                // This overrides every result above with today minus 30 days, but only when the
                // renewal day is valid.
                if (LiberaUmDia)
                {
                    validadeLicenca = DateTime.Today.AddDays(-30);
                }
            }


            // Without a renewal date, the allowed maximum depends on permission. The unlimited
            // permission allows a fixed far date, the fifteen-day permission allows today plus 9,
            // and any other user gets the base date minus (DiasBloqueioAposAtraso − 1).
            if (DataRenovacaoAtual.EstaNullOuMinValue())
            {
                if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarSemLimiteSN, TipoPermissao.Sim))
                {
                    ValidadePermitida = new DateTime(2070, 9, 21); //vitalicia
                }
                else if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_ProrrogarAteQuinzeDiasSN, TipoPermissao.Sim))
                {
                    ValidadePermitida = DateTime.Today.AddDays(9);
                }
                else
                {
                    // Example: with DiasBloqueioAposAtraso at 10 and the base date today, the
                    // limit is today minus 9, and the blocking date shown is validity plus 10,
                    // which is tomorrow.
                    ValidadePermitida = DataBaseValidade.AddDays(-(Login.DiasBloqueioAposAtraso - 1));
                }

                if (validadeLicenca > ValidadePermitida)
                    validadeLicenca = DataBaseValidade.AddDays(-(Login.DiasBloqueioAposAtraso - 1));
            }
            else
            {
                // With a renewal date, the computed expiry itself becomes the limit, so the check
                // in ConfirmarButton_OnClick rejects any later typed date.
                ValidadePermitida = validadeLicenca;
            }

            ValidadeLicenca = validadeLicenca;
            validadeLicencaTextBox.Text = validadeLicenca.ToShortDateString();
        }

        /// <summary>
        /// Every edit of the month text reruns the full calculation, including its permission-based
        /// clamping.
        /// </summary>
        private void DataMesRenovacaoTextBox_TextChanged(Object Sender, TextChangedEventArgs E)
        {
            calculaValidade_LostKeyboardFocus(null, null);
        }

        private void nomeBancoLicencaTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The pattern is unanchored, so the check passes whenever at least one character
            // matches. The warning appears only when no character matches.
            if (!Regex.IsMatch(nomeBancoLicencaTextBox.Text, "[A-Z0-9_]"))
            {
                MensagemAlerta.Exibe("Caracter recusado.", CorFundo.AMARELO);
                TrataString.RemoveAcentos(nomeBancoLicencaTextBox.Text);
            }
        }

        /// <summary>
        /// Keeps the blocking date at DiasBloqueioAposAtraso days after the typed expiry, and
        /// clears it while the text is not a valid date. The null check covers text changes raised
        /// before that box exists.
        /// </summary>
        private void ValidadeLicencaTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (dataBloqueioTextBox == null) return;
            dataBloqueioTextBox.Text = "";
            if (DateTime.TryParse(validadeLicencaTextBox.Text, out var dataValidadeLicenca)) dataBloqueioTextBox.Text = dataValidadeLicenca.AddDays(Login.DiasBloqueioAposAtraso).ToShortDateString();
        }
    }
}
