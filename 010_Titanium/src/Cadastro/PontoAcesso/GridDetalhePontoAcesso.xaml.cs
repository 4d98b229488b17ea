/*
 * Edits one access-point record (sistema_ponto_de_acesso) inside a generic detail grid: the
 * constructor binds the control to the entity set and takes its default collection view, and every
 * handler then works on View.CurrentItem. The Loaded handler fills the lookup combos, sets
 * defaults and hides panels according to system parameters and the local machine. A group of
 * SourceUpdated handlers switches each printer between a port and a printer-name field. The
 * IDetalheGrid hooks check for duplicates and write the Toledo scale file before saving, refresh
 * the session's access point after saving, and close the application when a user environment
 * variable was changed during the edit.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Ambiente.DefineParametros;
using Titanium.Controles;
using Titanium.Utilitarios;
using DialogResult = System.Windows.Forms.DialogResult;
using FolderBrowserDialog = System.Windows.Forms.FolderBrowserDialog;
using PrintDialog = System.Windows.Forms.PrintDialog;

namespace Titanium.Cadastro.PontoAcesso
{
    public partial class GridDetalhePontoAcesso : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each form keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context whose sistema_ponto_de_acesso set is both the DataContext and the source
        /// for the duplicate-name query in AntesDeGravar.
        /// </summary>
        private TitaniumEntidades Contexto;
        /// <summary>
        /// Set by the multibanco checkbox handlers when the user-level variable is written, cleared
        /// at the start of each edit, and read by AlteracaoEncerrada to decide whether the
        /// application must close.
        /// </summary>
        private bool VariavelDeAmbienteAlterada;
        /// <summary>
        /// Backing list for ErrosValidacao, created empty in the constructor.
        /// </summary>
        private List<string> le;

        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Ambiente_PontoDeAcessoTL; }
        }

        public List<string> ErrosValidacao
        {
            get { return le; }
            set { le = value; }
        }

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
            get { return caixaDiarioComboBox; }
        }

        /// <summary>
        /// InitializeComponent runs before View is assigned, so any handler raised while the XAML
        /// loads sees a null View; the checkbox handlers test for that.
        /// </summary>
        public GridDetalhePontoAcesso(TitaniumEntidades contexto)
        {
            DataContext = contexto.sistema_ponto_de_acesso;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // The default view of the bound entity set supplies CurrentItem, the record that every
            // handler and hook in this class reads and changes.
            View = (BindingListCollectionView) CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// Each combo's SelectedValue is saved before its ItemsSource is replaced and put back
        /// afterwards, because assigning a new source can drop the current selection.
        /// </summary>
        public void GridDetalhePontoAcesso_Loaded(object sender, RoutedEventArgs e)
        {
            // Empresa
            var itemSelecionado = empresaComboBox.SelectedValue;
            // The company list gets two extra entries: key -1 for none and key 0 for all
            // companies.
            var lista = new EmpresasItem().ListaItens;
            lista.Add(new ItemCaixaCombinacao() { chaveNumerica = -1, texto = "NENHUMA" });
            lista.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "TODAS" });
            empresaComboBox.ItemsSource = lista;
            empresaComboBox.SelectedValue = itemSelecionado;

            // Caixa Diario
            var caixaDiarioSelecionado = caixaDiarioComboBox.SelectedValue;
            // Only cash entries whose stat_caixa_diario is true are listed, under a "NENHUM"
            // entry; if the saved value matches nothing, index 0 is selected instead.
            caixaDiarioComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario, "NENHUM").ListaItens;
            caixaDiarioComboBox.SelectedValue = caixaDiarioSelecionado;
            if (caixaDiarioComboBox.SelectedValue == null)
            {
                caixaDiarioComboBox.SelectedIndex = 0;
            }

            // Conta Bancária
            var contaBancariaSelecionada = bancoCaixaContaComboBox.SelectedValue;
            // Lists the entries that are not daily cash registers. Unlike the cash combo, an
            // unmatched value is left with no selection.
            bancoCaixaContaComboBox.ItemsSource = new BancoCaixaItem(p => !p.stat_caixa_diario, "NENHUM").ListaItens;
            bancoCaixaContaComboBox.SelectedValue = contaBancariaSelecionada;

            // Checkout
            var pontoAcessoAtual = View.CurrentItem as sistema_ponto_de_acesso;
            // Empty scale model and port are replaced with "NENHUMA", so the checkout scale fields
            // always hold a value the form can show.
            if (string.IsNullOrEmpty(pontoAcessoAtual.mode_balanca_checkout))
            {
                pontoAcessoAtual.mode_balanca_checkout = "NENHUMA";
            }
            if (string.IsNullOrEmpty(pontoAcessoAtual.port_balanca_checkout))
            {
                pontoAcessoAtual.port_balanca_checkout = "NENHUMA";
            }

            // Multibanco
            if (nomeComputadorTextBox.Text != Environment.GetEnvironmentVariable("COMPUTERNAME"))
            {
                // The multibanco setting is stored in the environment of the machine running the
                // program, so its panel is shown only when the record's computer name matches this
                // machine's COMPUTERNAME.
                multiBancoStackPanel.Visibility = Visibility.Collapsed;
            }

            // Calls the ticket model handler directly to set the initial state of the ticket port
            // and printer-name fields. The ticket port handler called further down runs after it
            // and sets the final visibility.
            modeloImpressoraTicketComboBox_SourceUpdated(null, null);

            // Reads this process's environment. A value written for the user by the checkbox
            // handlers is not seen here until the program is started again.
            string multiBanco = Environment.GetEnvironmentVariable("MULTI_BANCO_TITANIUM");
            multiBancoCheckBox.IsChecked = (multiBanco == "S");

            // The bar-drink and kitchen printer panels appear only when the registered company's
            // parameter is "S"; any other value, null included, hides them.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_PEDIDO_DE_BEBIDA_NO_BAR_DO_RESTAURANTE_SN) != "S")
            {
                impressoraBebidaStackPanel.Visibility = Visibility.Collapsed;
            }

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_PEDIDO_DE_PRATO_NA_COZINHA_DO_RESTAURANTE_SN) != "S")
            {
                impressoraCozinhaStackPanel.Visibility = Visibility.Collapsed;
            }

            // This check reads a client-level parameter through Login.ClienteValrazo, not the
            // company parameter used in the two checks above.
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo,
                Parametros.C_UTILIZA_MANIFESTACAO_DESTINATARIO_DFE_SN) != "S")
            {
                manifestacaoDfeAutoStackPanel.Visibility = Visibility.Collapsed;
            }

            // Sets whether each printer-name field is visible from the port already stored, since
            // SourceUpdated fires only when a binding writes a value.
            portaImpressoraTicketComboBox_SourceUpdated(null, null);
            portaImpressoraNfceComboBox_SourceUpdated(null, null);
            portaImpressoraCaixaDiarioComboBox_SourceUpdated(null, null);
            portaImpressoraTefComboBox_SourceUpdated(null, null);
        }

        /// <summary>
        /// Nothing is copied from the previous item when a new record starts.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
        }

        /// <summary>
        /// Returns false to stop the save. Only an active duplicate name or a failed scale-file
        /// write stops it; the printer-name warning below only informs the user.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (TrataBooleano.EhVerdadeiro(itemAtual.stat_ativo))
            {
                // A duplicate is another record, with a different code and stat_ativo true, that
                // has the same name. Inactive records may share names, and an inactive record
                // being saved is never checked.
                if (Contexto.sistema_ponto_de_acesso.Any(p => p.nome_ponto_de_acesso == itemAtual.nome_ponto_de_acesso
                                                              && p.codi_ponto_de_acesso != itemAtual.codi_ponto_de_acesso
                                                              && p.stat_ativo == true))
                {
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario +
                        ", este PONTO DE ACESSO já foi CADASTRADO.",
                        CorFundo.VERMELHO, 0);
                    nomeComputadorTextBox.Focus();
                    return false;
                }
            }

            // A printer path whose field is hidden is cleared, so a value typed earlier cannot be
            // saved with a port that does not use it.
            if (!(caminhoRedeTicketTextBox.Visibility == Visibility.Visible))
                itemAtual.path_impressora_ticket = "";

            // A printer name is kept only for port "3" or when the model's text is found inside
            // "47", as "4" or "7" are. In every other case the path is cleared.
            if (portaImpressoraTicketComboBox.SelectedValue.ToString() == "3" ||
                "47".Contains(modeloImpressoraTicketComboBox.SelectedValue.ToString()))
            {
                if (String.IsNullOrEmpty(caminhoRedeTicketTextBox.Text))
                {
                    MensagemAlerta.Exibe(
                        Login.UsuarioRegistrado.nome_usuario +
                        ", se você não informar o nome da IMPRESSORA para imprimir AUTOMATICAMENTE, o Ticket será exibido na Tela e o usuário que direcionará para a impressora.",
                        CorFundo.AMARELO, 0);
                }
            }
            else
            {
                itemAtual.path_impressora_ticket = "";
            }

            // Same rule as for the ticket path: a hidden NF-e printer field means the stored path
            // is cleared.
            if (!(caminhoRedeNfceTextBox.Visibility == Visibility.Visible))
                itemAtual.path_impressora_nfce = "";

            if (itemAtual.mode_balanca_checkout == "TOLEDO 8217")
            {
                // grava o arquivo de parâmetros da Toledo
                string programData = Path.Combine(Environment.GetEnvironmentVariable("PROGRAMDATA"), "SUPRAPDV");

                // Failure to create the folder is ignored; whether the save goes on then depends
                // only on the file write below.
                try
                {
                    if (!Directory.Exists(programData))
                        Directory.CreateDirectory(programData);
                }
                catch (Exception)
                {
                }

                // The file holds a single line, for example port "COM1" gives "PORTA:COM1". It is
                // written on the machine that saves the record, whichever access point is being
                // edited.
                var arquivo = Path.Combine(programData, "TOLEDO8217.INI");
                var txt = "PORTA:" + itemAtual.port_balanca_checkout;

                if (GerenciadorArquivos.GravarArquivoTxt(txt, arquivo))
                {
                    MensagemAlerta.Exibe(
                        "A configuração da balança TOLEDO 8217 é VÁLIDA SOMENTE para o PONTO DE ACESSO LOCAL. Foi gravada em:\n" + arquivo,
                        CorFundo.AZUL, 0);
                }
                else
                {

                    MensagemAlerta.Exibe(
                        "Não foi possível gravar a configuração da balança em:\n" + arquivo,
                        CorFundo.VERMELHO, 0);
                    // A failed write stops the save, so the record never claims a scale
                    // configuration that was not written to disk.
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// When the saved record is the access point the session is using, Login.PontoDeAcesso is
        /// replaced so later reads get the saved values.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso)
                Login.PontoDeAcesso = itemAtual;

            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Resets the restart flag, so only a change made during this edit leads to the shutdown in
        /// AlteracaoEncerrada.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            VariavelDeAmbienteAlterada = false;

            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            // Editing an inactive record is ended by simulating an Escape key press, unless the
            // logged-in user's login is "TPS".
            if (!TrataBooleano.EhVerdadeiro(itemAtual.stat_ativo) && Login.UsuarioRegistrado.logi_usuario != "TPS")
            {
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
            }

            return true;
        }

        /// <summary>
        /// Called when the edit ends. A changed user environment variable does not reach the
        /// running process, so the application is shut down after the message.
        /// </summary>
        public void AlteracaoEncerrada()
        {
            if (VariavelDeAmbienteAlterada)
            {
                MensagemAlerta.Exibe(
                    "O Registro do Windows foi atualizado. É necessário sair do " + Login.NomeSistema +
                    " Titanium  e entrar novamente para aplicar as alterações.", CorFundo.ROXO, 0);
                System.Windows.Application.Current.Shutdown();
            }
        }

        private void statAtivoCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Returns early when the view is not set yet or has no current item, which happens
            // while the XAML is still being loaded by the constructor.
            if (View == null || View.CurrentItem == null) return;

            var itemAtual = (View.CurrentItem as sistema_ponto_de_acesso);
            // Turning the record back on clears the deactivation date and user that the Unchecked
            // handler stored.
            itemAtual.data_final_atividade = null;
            itemAtual.nome_usuario_final_atividade = null;
        }

        private void statAtivoCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (View == null || View.CurrentItem == null) return;

            var itemAtual = (View.CurrentItem as sistema_ponto_de_acesso);
            // Records when the record was turned off and by whom; the Checked handler clears both
            // values again.
            itemAtual.data_final_atividade = DateTime.Now;
            itemAtual.nome_usuario_final_atividade = Login.UsuarioRegistrado.nome_usuario;
        }

        private void PesquisaImpressoraButton_Click(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_ponto_de_acesso;
            // The chosen printer's name goes into a path field picked by the sender's name. When
            // the dialog is cancelled nothing is changed.
            PrintDialog printDialog = new PrintDialog() {PrinterSettings = new PrinterSettings()};

            if (DialogResult.OK != printDialog.ShowDialog())
            {
                return;
            }

            // The tests run in this order and the first name fragment found wins. A button whose
            // name has none of these fragments changes nothing.
            if (((PesquisaButton) sender).Name.Contains("Ticket"))
                item.path_impressora_ticket = printDialog.PrinterSettings.PrinterName;
            else
                if (((PesquisaButton) sender).Name.Contains("Nfce"))
                    item.path_impressora_nfce = printDialog.PrinterSettings.PrinterName;
                else
                    if (((PesquisaButton) sender).Name.Contains("Bebida"))
                        item.path_impressora_bebida = printDialog.PrinterSettings.PrinterName;
                    else
                        if (((PesquisaButton) sender).Name.Contains("Cozinha"))
                            item.path_impressora_cozinha = printDialog.PrinterSettings.PrinterName;
                        else
                            if (((PesquisaButton) sender).Name.Contains("CaixaDiario"))
                                item.path_impressora_caixa_diario = printDialog.PrinterSettings.PrinterName;
                            else
                                if (((PesquisaButton)sender).Name.Contains("Tef"))
                                    item.path_impressora_tef = printDialog.PrinterSettings.PrinterName;
        }


        private void PesquisaCaminhoBackupPontoAcessoButton_Click(object sender, RoutedEventArgs e)
        {
            // The text box gets SelectedPath directly after the dialog closes, whatever the dialog
            // returned.
            var dlg = new FolderBrowserDialog() {ShowNewFolderButton = true};
            dlg.ShowDialog();
            caminhoBackupPontoAcessoTextBox.Text = dlg.SelectedPath;
        }

        private void modeloImpressoraTicketComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            // Models 4 and 7 set the port to 0 and disable the port combo, then show the
            // printer-name field and its search button. Any other model enables the port combo and
            // hides both.
            if (itemAtual.mode_impressora_ticket == 4 || itemAtual.mode_impressora_ticket == 7) // pdf
            {
                itemAtual.port_impressora_ticket = 0;
                portaImpressoraTicketComboBox.IsEnabled = false;
                caminhoRedeTicketTextBox.Visibility = PesquisaImpressoraTicketButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraTicketComboBox.IsEnabled = true;
                caminhoRedeTicketTextBox.Visibility = PesquisaImpressoraTicketButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraTicketComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            // Shows the printer-name field when the port is 0 or 3. For example port 3 shows it
            // and port 1 hides it.
            caminhoRedeTicketTextBox.Visibility = PesquisaImpressoraTicketButton.Visibility =
                !(item.port_impressora_ticket != 0 && item.port_impressora_ticket != 3)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }

        private void modeloImpressoraNfceComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Same model rule as the ticket printer, applied to the NF-e printer fields.
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.mode_impressora_nfce == 4 || itemAtual.mode_impressora_nfce == 7) // pdf
            {
                itemAtual.port_impressora_nfce = 0;
                portaImpressoraNfceComboBox.IsEnabled = false;
                caminhoRedeNfceTextBox.Visibility = PesquisaImpressoraNfceButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraNfceComboBox.IsEnabled = true;
                caminhoRedeNfceTextBox.Visibility = PesquisaImpressoraNfceButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraNfceComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Same port rule as the ticket printer: port 0 or 3 shows the NF-e printer-name field.
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            caminhoRedeNfceTextBox.Visibility = PesquisaImpressoraNfceButton.Visibility =
                !(item.port_impressora_nfce != 0 && item.port_impressora_nfce != 3)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }


        private void modeloImpressoraCaixaDiarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Same model rule, applied to the daily cash printer fields.
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.mode_impressora_caixa_diario == 4 || itemAtual.mode_impressora_caixa_diario == 7) // pdf
            {
                itemAtual.port_impressora_caixa_diario = 0;
                portaImpressoraCaixaDiarioComboBox.IsEnabled = false;
                caminhoRedeCaixaDiarioTextBox.Visibility = PesquisaImpressoraCaixaDiarioButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraCaixaDiarioComboBox.IsEnabled = true;
                caminhoRedeCaixaDiarioTextBox.Visibility = PesquisaImpressoraCaixaDiarioButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraCaixaDiarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Port 0 or 3 shows the daily cash printer-name field and its search button.
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            caminhoRedeCaixaDiarioTextBox.Visibility = PesquisaImpressoraCaixaDiarioButton.Visibility =
                !(item.port_impressora_caixa_diario != 0 && item.port_impressora_caixa_diario != 3)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }


        private void modeloImpressoraTefComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Same model rule, applied to the TEF printer fields.
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.mode_impressora_tef == 4 || itemAtual.mode_impressora_tef == 7) // pdf
            {
                itemAtual.port_impressora_tef = 0;
                portaImpressoraTefComboBox.IsEnabled = false;
                caminhoRedeTefTextBox.Visibility = PesquisaImpressoraTefButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraTefComboBox.IsEnabled = true;
                caminhoRedeTefTextBox.Visibility = PesquisaImpressoraTefButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraTefComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Port 0 or 3 shows the TEF printer-name field and its search button.
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            caminhoRedeTefTextBox.Visibility = PesquisaImpressoraTefButton.Visibility =
                !(item.port_impressora_tef != 0 && item.port_impressora_tef != 3)
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }

        private void multiBancoLoginCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Reads the user-level value, which may differ from the process value read in the
            // Loaded handler.
            var multiBanco = Environment.GetEnvironmentVariable("MULTI_BANCO_TITANIUM", EnvironmentVariableTarget.User);

            // When the user variable is already "S" nothing is written and the flag stays false, so no
            // restart is forced.
            if (multiBanco == "S") return;

            try
            {
                // Writes the variable for the user, not for this process. The SecurityException
                // handler shows a message and leaves the flag unset.
                Environment.SetEnvironmentVariable("MULTI_BANCO_TITANIUM", "S",
                    EnvironmentVariableTarget.User);
                VariavelDeAmbienteAlterada = true;
            }
            catch (SecurityException ex)
            {
                System.Windows.MessageBox.Show(
                    "Você não tem permissão para realizar esta operação.\nExecute o programa como Administrador");
            }
        }

        private void multiBancoLoginCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty value removes the user-level variable. The flag is set whether or not
                // it existed.
                Environment.SetEnvironmentVariable("MULTI_BANCO_TITANIUM", "", EnvironmentVariableTarget.User);
                VariavelDeAmbienteAlterada = true;
            }
            catch (SecurityException ex)
            {
                System.Windows.MessageBox.Show(
                    "Você não tem permissão para realizar esta operação.\nExecute o programa como Administrador");
            }
        }

        private void modeloImpressoraCozinhaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.mode_impressora_cozinha == 4 || itemAtual.mode_impressora_cozinha == 7) // pdf
            {
                itemAtual.port_impressora_cozinha = 0;
                // For the kitchen printer the port combo is hidden rather than disabled. Models 4
                // and 7 still force port 0 and show the printer-name field.
                portaImpressoraCozinhaComboBox.Visibility = Visibility.Collapsed;
                caminhoRedeCozinhaTextBox.Visibility = PesquisaImpressoraCozinhaButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraCozinhaComboBox.Visibility = Visibility.Visible;
                caminhoRedeCozinhaTextBox.Visibility = PesquisaImpressoraCozinhaButton.Visibility = Visibility.Collapsed;
            }
        }

        private void modeloImpressoraBebidaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Same as the kitchen model handler: models 4 and 7 hide the drink port combo, set the
            // port to 0 and show the printer-name field.
            var itemAtual = View.CurrentItem as sistema_ponto_de_acesso;

            if (itemAtual.mode_impressora_bebida == 4 || itemAtual.mode_impressora_bebida == 7) // pdf
            {
                itemAtual.port_impressora_bebida = 0;
                portaImpressoraBebidaComboBox.Visibility = Visibility.Collapsed;
                caminhoRedeBebidaTextBox.Visibility = PesquisaImpressoraBebidaButton.Visibility = Visibility.Visible;
            }
            else
            {
                portaImpressoraBebidaComboBox.Visibility = Visibility.Visible;
                caminhoRedeBebidaTextBox.Visibility = PesquisaImpressoraBebidaButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraCozinhaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            // Port 0 or 3 shows the kitchen printer-name field. The port combo itself stays as the
            // model handler left it.
            if (item.port_impressora_cozinha == 0 || item.port_impressora_cozinha == 3)
            {
                caminhoRedeCozinhaTextBox.Visibility = PesquisaImpressoraCozinhaButton.Visibility = Visibility.Visible;
            }
            else
            {
                caminhoRedeCozinhaTextBox.Visibility = PesquisaImpressoraCozinhaButton.Visibility = Visibility.Collapsed;
            }
        }

        private void portaImpressoraBebidaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var item = View.CurrentItem as sistema_ponto_de_acesso;

            // Port 0 or 3 shows the drink printer-name field and its search button.
            if (item.port_impressora_bebida == 0 || item.port_impressora_bebida == 3)
            {
                caminhoRedeBebidaTextBox.Visibility = PesquisaImpressoraBebidaButton.Visibility = Visibility.Visible;
            }
            else
            {
                caminhoRedeBebidaTextBox.Visibility = PesquisaImpressoraBebidaButton.Visibility = Visibility.Collapsed;
            }
        }

        private void ParametrosButton_OnClick(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as sistema_ponto_de_acesso;
            // Opens the parameter selection window as a modal dialog owned by this control's
            // window, passing it the current record.
            var passarParaForm = new SelecaoParametros(item);
            passarParaForm.Owner = System.Windows.Window.GetWindow(this);
            passarParaForm.ShowDialog();
        }

        private void ProvedorTefComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null checks cover a SelectionChanged raised while the XAML is still loading,
            // before both named elements are set. An index above 0 shows the TEF printer panel, so
            // index 0 keeps it hidden.
            if (impressoraTefStackPanel != null && ProvedorTefComboBox != null)
                impressoraTefStackPanel.Visibility = ProvedorTefComboBox.SelectedIndex > 0
                    ? Visibility.Visible
                    : Visibility.Collapsed;
        }
    }
}
