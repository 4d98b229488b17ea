/*
 * Runs the main shell window that opens after login. The constructor wires the status bar, runs
 * the registered automatic routines, fills the header labels, builds the keyboard shortcut map and
 * starts the automatic backup. After the first render it opens the notice screen and moves to the
 * second tab through a simulated F7. Menu buttons call mostrarTela, which checks the license and
 * permissions, may ask for a search filter, then puts the screen in conteudoPrincipal in place of
 * the tab control. Window_Activated refreshes the license footer, company labels and logo on every
 * activation, and the company switch re-creates permissions for every user.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using MouseKeyboardLibrary;
using Titanium.Ambiente.Usuarios;
using Titanium.Cadastro.Agenda;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;
using Keys = System.Windows.Forms.Keys;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using MessageBox = System.Windows.MessageBox;
using Button = System.Windows.Controls.Button;
using StackPanel = System.Windows.Controls.StackPanel;

namespace FrotaTitanium
{
    /// <summary>
    /// Interação lógica para PrincipalFrotaTitanium.xam
    /// </summary>
    public partial class PrincipalFrotaTitanium : Titanium.Principal
    {
        
        /// <summary>
        /// Shared by the F6–F9 handlers: the extra Down key press happens only on the first of
        /// those keys in this window's lifetime, then the flag stays false.
        /// </summary>
        private Boolean PrimeiroUso = true;
        /// <summary>
        /// Maps each menu button and submenu entry of the selected tab to its shortcut key.
        /// GeraListaBotoesEAtalhos rebuilds it on every tab change and MetroWindow_PreviewKeyDown
        /// reads it. Several buttons may share one key.
        /// </summary>
        private Dictionary<Button, Key> BotoesAbaAtual = new Dictionary<Button, Key>();

        /// <summary>
        /// The order matters: the status handler must exist before StatusAtual is reset, and
        /// automatic routines must be registered before ExecutaMovimentosAutomaticos runs them.
        /// Work that needs the window on screen waits for ContentRendered.
        /// </summary>
        public PrincipalFrotaTitanium()
        {
            InitializeComponent();

            // Dispatcher.Invoke runs the update on the UI thread, so the handler still works when
            // the status is raised from a background operation.
            this.StatusAtualAlterado += (e, o) => Dispatcher.Invoke(() =>
            {
                // The busy image shows only while there is visible status text. An empty or
                // whitespace-only status hides it.
                carregandoOperacaoParalelaImage.Visibility = String.IsNullOrWhiteSpace(StatusAtual) ? Visibility.Collapsed : Visibility.Visible;
                statusAtualLabel.Content = StatusAtual;
            });
            // This runs after the handler is attached, so any notice the reset raises already
            // reaches the labels.
            StatusAtual = "";
            // Gives the base class the panel that hosts opened screens and the tab control that
            // holds the menus.
            PainelPrincipal = conteudoPrincipal;
            PanoramaAtual = panoramaTabControl;

            // The three types are only queued here. They run in one call below.
            AdicionaMovimentoAutomatico(typeof (Titanium.MovimentoAutomatico));
            AdicionaMovimentoAutomatico(typeof (Cash.MovimentoAutomatico));
            AdicionaMovimentoAutomatico(typeof (Frota.MovimentoAutomatico));

             
            ExecutaMovimentosAutomaticos();

            // The first entry of the "_Ambiente" submenu is kept only for the user with code 0.
            // First throws if no menu has that exact title.
            if (Login.UsuarioRegistrado.codi_usuario!=0)
                FerramentasPanel.Principal.First(p => p.Titulo == "_Ambiente").SubMenu.RemoveAt(0);

            // In the format, "à" is literal and the escaped "s" prints a literal s instead of the
            // seconds specifier. The result is day/month/two-digit year, then "às", then
            // hour:minute.
            nomeUsuarioLabel.Content = "Login em " + Login.HoraLogin.ToString("dd/MM/yy à\\s HH:mm") + " - " + Login.UsuarioRegistrado.nome_usuario;
            nomeComputadorLabel.Content = "Ponto de Acesso:"+ Login.PontoDeAcesso.nome_ponto_de_acesso;
            // A fixed suffix is stripped from the database address before display. The database
            // name is then added in upper case inside parentheses.
            nomeServidorLabel.Content = "Servidor_:" + Settings.Default.enderecoBanco.Replace(".REDIRECTME.NET", "");
            nomeServidorLabel.Content += " (" + Settings.Default.nomeBanco.ToUpper() + ")";
            // The active period date is required here: .Value on a null nullable date throws
            // InvalidOperationException.
            periodoAtivoLabel.Content = "Movimento a partir de " + Login.ClienteValrazo.data_periodo_ativo.Value.ToShortDateString();
            Mouse.OverrideCursor = null;
            // Shows the time elapsed since login as hh:mm:ss. It is written again after the
            // shortcut map and backup, so the final label includes their time.
            nomeComputadorLabel.Content = "Ponto de Acesso:" + Login.PontoDeAcesso.nome_ponto_de_acesso +
                                          "  Carga:" +
                                          GerenciadorTempo.TempoDecorridoHhMmSs(Login.HoraLogin, DateTime.Now);
            // A user with no stored colour keeps CorMenu as the base class set it.
            if (!String.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    // ConvertFromString throws on an unrecognised colour text. The empty catch
                    // then leaves CorMenu and the label colours unchanged.
                    CorMenu = new BrushConverter().ConvertFromString(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;
                    nomeServidorLabel.Foreground = periodoAtivoLabel.Foreground = nomeUsuarioLabel.Foreground = nomeComputadorLabel.Foreground = razaoSocialEmpresaLabel.Foreground = nomeEmpresaLabel.Foreground = CorMenu;
                }
                catch
                {
                }
            }
            // Builds the map for whichever tab the XAML selected. The tab switch triggered later
            // by F7 rebuilds it through Panorama_SelectionChanged.
            GeraListaBotoesEAtalhos();
            GerenciadorBackup.BackupAutomatico(Window.GetWindow(this), Login.PontoDeAcesso.path_backup_ponto_acesso);
            Mouse.OverrideCursor = null;
            // Same label as above, refreshed so the load time includes the backup step.
            nomeComputadorLabel.Content = "Ponto de Acesso:" + Login.PontoDeAcesso.nome_ponto_de_acesso +
                                          "  Carga:" + GerenciadorTempo.TempoDecorridoHhMmSs(Login.HoraLogin, DateTime.Now);

            // Holds the date on which the user chose not to see the login notice. If TryParse
            // fails, the value is DateTime.MinValue.
            DateTime aniversario;
            DateTime.TryParse(
                GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Parametros.U_DATA_NAO_EXIBIR_TELA_AVISO_AO_LOGAR),
                out aniversario);
            // TryParse leaves MinValue when the parameter is missing or unreadable, so in that
            // case the notice also opens. The notice takes this window as Owner, which WPF accepts
            // only once the window is shown, so it opens (and the keys follow it) after Show.
            ContentRendered += (sender, args) =>
            {
                // The notice is skipped only when the stored date equals today. Any other day,
                // including a missing value, opens it modally.
                if (aniversario != DateTime.Today)
                {
                    // The true flag is the login variant. MensagensButton_Click opens the same
                    // screen with false.
                    AvisoAniversariantes tela = new AvisoAniversariantes(Window.GetWindow(this), true);
                    tela.ShowDialog();
                }

                // The simulated F7 reaches MetroWindow_KeyDown, which selects movimentoTabItem and
                // tabs into it. Tab then moves focus onward, so startup lands on that tab's
                // buttons.
                KeyboardSimulator.KeyPress(Keys.F7);
                KeyboardSimulator.KeyPress(Keys.Tab);
            };
        }

        /// <summary>
        /// Runs each time the window gains focus, including when any modal dialog closes.
        /// Everything here must therefore be safe to repeat, and the client-name dialog below
        /// reopens as long as its condition holds.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Rebuilt on every activation so the title follows the current login state.
            Title = Titanium.Login.InfoSistema();
            // The footer appears only when the license date is filled and earlier than two days
            // ago. Example: a license that ended three days ago passes both this check and the one
            // below and shows black on dark gray. One that ended four days ago also passes the
            // third check, so yellow on dark red overrides it.
            if (GerenciadorObjetos.EstaPreenchido(Login.ValidadeLicenca) && Login.ValidadeLicenca < DateTime.Today.AddDays(-2) )
            {
                avisoRodapeLabel.Content = "Validade da Licença:" + Login.ValidadeLicenca.ToShortDateString() ;
                avisoRodapeLabel.FontSize = 16;
                avisoRodapeLabel.Foreground = Brushes.Black;
                avisoRodapeLabel.Background = Brushes.Transparent;
                if (Login.ValidadeLicenca < DateTime.Today.AddDays(-2)) {
                    avisoRodapeLabel.Foreground = Brushes.Black;
                    avisoRodapeLabel.Background = Brushes.DarkGray;
                }
                // This check is stricter and comes later, so its colours replace the gray ones.
                if (Login.ValidadeLicenca < DateTime.Today.AddDays(-3))
                {
                    avisoRodapeLabel.Foreground = Brushes.Yellow;
                    avisoRodapeLabel.Background = Brushes.DarkRed;
                }
            }
            else
            {
                // With a current or unfilled license, the footer text and background are cleared.
                avisoRodapeLabel.Content = "";
                avisoRodapeLabel.Background = Brushes.Transparent;
            }

            // The label is only ever made visible here. A value other than "S" leaves its current
            // visibility as it is.
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.ExibePopup) == "S") 
            { 
                propagandaRodapeLabel.Visibility = Visibility.Visible;
            }

            // Company labels are rebuilt on each activation, so a change made in another screen
            // shows once focus returns.
            CarregaDadosEmpresaAtiva();

            nomeUsuarioLabel.Content = "Login em " + Login.HoraLogin.ToString("dd/MM/yy à\\s HH:mm") + " - " +
                                       Login.UsuarioRegistrado.nome_usuario;
            // Unlike the constructor, this shows the address in full. After the first activation
            // this text replaces the constructor's.
            nomeServidorLabel.Content = "Servidor_:" + Settings.Default.enderecoBanco +
                                        " (" + Settings.Default.nomeBanco.ToUpper() + ")";
            periodoAtivoLabel.Content = "Movimento a partir de " + Login.ClienteValrazo.data_periodo_ativo.Value.ToShortDateString();            
            // The logo path is a company parameter. An empty value skips both branches and leaves
            // the current image.
            var logoEmpresa = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO);
            // A stored path whose file is gone is cleared before the alert. The next activation
            // then finds an empty value and stays silent instead of alerting again.
            if (!String.IsNullOrEmpty(logoEmpresa) && !File.Exists(logoEmpresa))
            {
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO, "");
                MensagemAlerta.Exibe("\nLogotipo da Empresa NÃO LOCALIZADO:\n" + logoEmpresa + "\n\n" + "Para corrigir, acesse Ferramentas/Ambiente/Empresas, Parâmetros.\n", CorFundo.Alerta);
            }
            else if (!String.IsNullOrEmpty(logoEmpresa))
            {
                try
                {
                    // A bad or relative path makes the Uri constructor or image decoding throw.
                    // The catch turns that into an error message.
                    BitmapImage logomarca = new BitmapImage();
                    logomarca.BeginInit();
                    // OnLoad reads the whole file during EndInit, so the file is not held open
                    // afterwards.
                    logomarca.CacheOption = BitmapCacheOption.OnLoad;
                    // IgnoreImageCache rereads the file even when the same path was loaded before,
                    // so a replaced logo file shows its new content.
                    logomarca.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    logomarca.UriSource = new Uri(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO));
                    logomarca.EndInit();
                    empresaImage.Source = logomarca;

                }
                catch
                {
                    MensagemAlerta.Exibe("Falha ao carregar o Logotipo da Empresa:\n" + logoEmpresa,
                        CorFundo.Erro);
                }
            }
            StatusAtual = "";
        
            // A client name containing "CADASTRO AUTO" or shorter than seven characters counts as
            // incomplete. The simulated Return and the client detail dialog ask for it. First
            // throws if no client record matches the company.
            if (Login.ClienteValrazo.nome_razao_social.Contains("CADASTRO AUTO") || Login.ClienteValrazo.nome_razao_social.Length < 7)
            {
                KeyboardSimulator.KeyPress(Keys.Return);
                var cp = Login.ContextoTitanium.sistema_clientepacto.First(p => p.codi_clientepacto == Login.EmpresaRegistrada.codi_clientepacto);
                Popup dcp = new Popup(new Titanium.Ambiente.ClienteValrazo.DetalheClienteValrazo(Login.ContextoTitanium, cp), this );
                dcp.ShowDialog();
            }
            // Called at the end of every activation.
            GerenciadorMemoria.LimpaLixo();

        }
        /// <summary>
        /// Builds the company name label as "code-NAME" when more than one company exists,
        /// otherwise just the upper-case trade name, with " (INATIVA)" for an inactive company. The
        /// legal-name label is collapsed when it would only repeat the same text.
        /// </summary>
        private void CarregaDadosEmpresaAtiva()
        {
            try
            {
                nomeEmpresaLabel.Content = "";
                // The count query is inside the try. If it fails, the label keeps only the trade
                // name added below.
                if (Login.ContextoTitanium.sistema_empresa.Count() > 1)
                    nomeEmpresaLabel.Content = Login.EmpresaRegistrada.codi_empresa + "-";
            }
            catch
            {
            }
            // Content holds a string at this point, so += concatenates. Example: company 2 of
            // several, trade name "loja" gives "2-LOJA".
            nomeEmpresaLabel.Content += Login.EmpresaRegistrada.nome_fantasia.ToUpper();
            if (!Login.EmpresaRegistrada.stat_ativa)
            {
                nomeEmpresaLabel.Content += " (INATIVA)";
            }
            razaoSocialEmpresaLabel.Content = Login.EmpresaRegistrada.nome_razao_social.ToUpper();

            // Both contents are strings, so Equals compares their text. Example: a single company
            // whose trade and legal names are both "LOJA" collapses the second label.
            if (Equals(nomeEmpresaLabel.Content, razaoSocialEmpresaLabel.Content))
                razaoSocialEmpresaLabel.Visibility = Visibility.Collapsed;
            
        }
        /// <summary>
        /// Does nothing when no TabItem is selected. Otherwise it clears the map, collapses every
        /// menu button, maps each button and submenu entry of that tab to a key, and attaches
        /// arrow-key handlers that move between tabs.
        /// </summary>
        private void GeraListaBotoesEAtalhos()
        {
            // The pattern both checks the type and names the tab that the key handler lambdas
            // capture below.
            if (!(panoramaTabControl.SelectedItem is TabItem abaSelecionada)) return;
            BotoesAbaAtual.Clear();
            var principalAba = (abaSelecionada.Content as Panorama).Principal;
            foreach (var botao in principalAba)
            {
                // Submenus of the tab start closed after every rebuild.
                botao.EstaExpandido = false;
                // Atalho must be text KeyConverter understands; for example "C" gives Key.C. A
                // duplicate button raises an ArgumentException from Add, but duplicate keys across
                // buttons are allowed.
                BotoesAbaAtual.Add(botao, (Key)new KeyConverter().ConvertFrom(botao.Atalho));
                foreach (var atalhoTela in botao.SubMenu)
                {
                    BotoesAbaAtual.Add(atalhoTela, (Key)new KeyConverter().ConvertFrom(atalhoTela.Atalho));
                }
                // Left on a button in the first column and Right on a button in the last non-empty
                // row jump to the neighbouring tab. The jump uses the same F6–F9 keys the window
                // handles: indexes 0 to 3 match F6 to F9.
                botao.PreviewKeyDown += (e, args) =>
                {
                    // Example: on tab index 2, Left in the first column simulates F7 and selects
                    // index 1. Index 0 has no left neighbour, so the key passes through unhandled.
                    if (args.Key == Key.Left && botao.Parent.Equals((abaSelecionada.Content as Panorama).col1StackPanel))
                    {
                        if (panoramaTabControl.SelectedIndex == 1)
                            KeyboardSimulator.KeyPress(Keys.F6);
                        if (panoramaTabControl.SelectedIndex == 2)
                            KeyboardSimulator.KeyPress(Keys.F7);
                        if (panoramaTabControl.SelectedIndex == 3)
                            KeyboardSimulator.KeyPress(Keys.F8);
                        args.Handled = true;
                    }
                    // Right only moves between tabs at the right edge. Elsewhere it is left to
                    // normal focus navigation.
                    if (args.Key == Key.Right)
                    {
                        // Empty StackPanels are removed first, so "last row" means the last one
                        // that actually holds buttons. Example: three panels with the third empty
                        // makes the second the edge.
                        var linhas = (abaSelecionada.Content as Panorama).Children.OfType<StackPanel>().ToList();
                        linhas.RemoveAll(p => p.Children.Count == 0);
                        // Example: on tab index 1, Right from a button in the last filled row
                        // simulates F8 and selects index 2. Index 3 has no right neighbour.
                        if (botao.Parent.Equals(linhas.Last()))
                        {
                            if (panoramaTabControl.SelectedIndex == 0)
                                KeyboardSimulator.KeyPress(Keys.F7);
                            if (panoramaTabControl.SelectedIndex == 1)
                                KeyboardSimulator.KeyPress(Keys.F8);
                            if (panoramaTabControl.SelectedIndex == 2)
                                KeyboardSimulator.KeyPress(Keys.F9);
                            args.Handled = true;
                        }

                    }
                };
            }
        }

        /// <summary>
        /// Shows a screen in place of the menus. It stops on a blocked system or a missing
        /// permission, closes open submenus when called from a main button, and may first ask for a
        /// composite search filter. Cancelling that filter leaves nothing opened. sender is kept so
        /// focus can return to it.
        /// </summary>
        private void mostrarTela(object conteudo, object sender)
        {
            // When blocked, the activation routine runs again to refresh the license footer, and
            // no screen is opened.
            if (GerenciadorLicenca.SistemaBloqueado())
            {
                Window_Activated(null, null);
                return;
            }
            // Only list screens are checked, for full read/insert/update/delete access. Other
            // content skips the check.
            if (conteudo is ILista && !GerenciadorPermissoes.UsuarioAtualPossui((conteudo as ILista).PermissaoTela, TipoPermissao.LerIncluirAlterarExcluir, Window.GetWindow(this), false, true))
                return;
            // The custom cursor stays on until the screen is added. It is cleared for the filter
            // dialog and set again afterwards.
            Mouse.OverrideCursor = App.AraraCursor;
            GerenciadorMemoria.LimpaLixo();
            // Only a click from a main button closes the submenu entries that are visible in the
            // selected tab.
            if (sender is PrincipalButton)
            {
                if (panoramaTabControl.SelectedItem is TabItem principalAba)
                    foreach (var botao in (principalAba.Content as Panorama).Principal)
                    {
                        foreach (var telaAberta in botao.SubMenu.Where(p=>p.Visibility == Visibility.Visible).ToList())
                            telaAberta.Visibility = Visibility.Collapsed;
                    }
            }
            // Screens set up to open their search window first show it modally. The screen is
            // added only after that window reports a successful selection.
            if (conteudo is ILista && (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta != null && (conteudo as ILista).ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta)
            {
                Mouse.OverrideCursor = null;
                bool filtroSelecionadoComSucesso = false;
                var janelaPesquisa = (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta as Window;
                // Owning the search window by this window keeps it above the shell while it is
                // modal.
                janelaPesquisa.Owner = Window.GetWindow(this);
                (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso +=
                    (e, o) => { filtroSelecionadoComSucesso = true; };
                // ShowDialog blocks until the search window closes. By then the SelecaoSucesso
                // handler has either set the flag or not.
                janelaPesquisa.ShowDialog();
                // Closing the search window without selecting returns with the cursor already
                // cleared, and the screen object is dropped.
                if (!filtroSelecionadoComSucesso)
                    return;
                Mouse.OverrideCursor = App.AraraCursor;
            }

            // Opened screens stack in conteudoPrincipal. The last child is the one Escape focuses
            // in MetroWindow_KeyDown.
            conteudoPrincipal.Children.Add(conteudo as UIElement);
            conteudoPrincipal.Visibility = Visibility.Visible;
            // With the tab control collapsed, MetroWindow_PreviewKeyDown stops before the shortcut
            // map, so letter shortcuts are inactive while a screen is open.
            panoramaTabControl.Visibility = Visibility.Collapsed;

            // When the host panel becomes hidden, focus goes back to the button that opened the
            // screen. sender is null or not a Button for calls that did not come from a button.
            conteudoPrincipal.IsVisibleChanged += (o, args) =>
            {
                if ((bool)args.NewValue == false)
                    FocusManager.SetFocusedElement(this, sender as Button);
            };
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Escape first closes an open submenu. If none is open, it either asks to exit when no
        /// screen is open or focuses the topmost open screen. F6 to F9 select a tab and tab into
        /// it, and F12 opens the calculator.
        /// </summary>
        private void MetroWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (panoramaTabControl.SelectedItem is TabItem principalAba)
                {
                    // Picks the first main button of the selected tab that has any visible submenu
                    // entry.
                    var btnSelecionado =
                        (principalAba.Content as Panorama).Principal.FirstOrDefault(
                            p => p.SubMenu.Exists(q => q.Visibility == Visibility.Visible));
                    if (btnSelecionado != null)
                    {
                        // Calling the button's own click handler with null arguments is how the
                        // open submenu gets closed. The key is marked handled so nothing else
                        // reacts to this Escape.
                        btnSelecionado.PrincipalButton_OnClick(null, null);
                        e.Handled = true;
                        return;
                    }
                }
                // With no screen open, Escape goes to the same exit dialog as the close button.
                if (conteudoPrincipal.Children.Count == 0)
                    fecharButton_Click(null, null);
                else
                {
                    // Children are stacked in opening order, so the last one is the most recently
                    // opened screen.
                    conteudoPrincipal.Children[conteudoPrincipal.Children.Count - 1].Focus();
                }
            }
            // Each F key selects its tab, then two simulated Tabs move focus into the tab's
            // buttons.
            if (e.Key == Key.F6)
            {
                cadastroTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Keys.Tab);
                KeyboardSimulator.KeyPress(Keys.Tab);
                // Only the very first tab key in the window's lifetime adds a Down press. Every
                // later F6–F9 skips it because the flag is shared.
                if (PrimeiroUso)
                {
                    KeyboardSimulator.KeyPress(Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F7)
            {
                movimentoTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Keys.Tab);
                KeyboardSimulator.KeyPress(Keys.Tab);
                if (PrimeiroUso)
                {
                    KeyboardSimulator.KeyPress(Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F8)
            {
                financeiroTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Keys.Tab);
                KeyboardSimulator.KeyPress(Keys.Tab);
                if (PrimeiroUso)
                {
                    KeyboardSimulator.KeyPress(Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F9)
            {
                ferramentasTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Keys.Tab);
                KeyboardSimulator.KeyPress(Keys.Tab);
                if (PrimeiroUso)
                {
                    KeyboardSimulator.KeyPress(Keys.Down);
                    PrimeiroUso = false;
                }
            }
            // The calculator opens modally without an owner.
            if (e.Key == Key.F12)
            {
                Calculadora c = new Calculadora();
                c.ShowDialog();
            }
            // WPF reports F10 as a system key. Marking it handled stops the default menu
            // activation.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
                e.Handled = true;
        }

        /// <summary>
        /// The selected tab index is saved as a user parameter before the dialog, so it is stored
        /// even when the user cancels. On an exit notice, a new login window is shown before this
        /// one closes.
        /// </summary>
        private void fecharButton_Click(object sender, RoutedEventArgs e)
        {
            PopupSair popup = new PopupSair { Owner = this };
            // Saved as text, for example "1" when the second tab is selected.
            Titanium.Utilitarios.GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.IndiceAbaAtiva, panoramaTabControl.SelectedIndex.ToString());
            // The login window is created and shown before Close. Window_Closed relies on
            // PopupSair.botaoClicado to decide whether the application keeps running.
            popup.NotificaSaidaSistema += (o, o1) =>
            {
                LoginFrotaTitanium l = new LoginFrotaTitanium(false);
                l.Show();
                this.Close();
            };
            popup.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the shortcut map, highlights the new tab header, makes its menu buttons fully
        /// opaque and closes submenus left open on the previous tab. It ends with a simulated Tab
        /// to move focus into the new tab.
        /// </summary>
        private void Panorama_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The map is rebuilt before anything else, so shortcuts match the new tab immediately.
            GeraListaBotoesEAtalhos();
            // destaca aba
            foreach (TabItem tabItem in panoramaTabControl.Items)
            {
                // Each header must be a StackPanel whose first child is a Label. Otherwise the
                // casts yield null and the property sets throw.
                if (e.AddedItems.Contains(tabItem))
                {
                    (((tabItem.Header as StackPanel).Children[0] as Label)).Foreground =
                        Brushes.LawnGreen;
                    (((tabItem.Header as StackPanel).Children[0] as Label)).FontWeight =
                        FontWeights.ExtraBold;
                    tabItem.Opacity = 1;
                }
                else
                {
                    (((tabItem.Header as StackPanel).Children[0] as Label)).Foreground = CorMenu;
                    (((tabItem.Header as StackPanel).Children[0] as Label)).FontWeight =
                        FontWeights.Light;
                    tabItem.Opacity = 0.7;
                }
            }

            // Mostra Principais da nova aba
            if (e.AddedItems[0] is TabItem tabItem2)
            {
                // Restores full opacity on every main button of the newly selected tab.
                foreach (var principal in (tabItem2.Content as Titanium.Controles.Panorama).Principal)
                {
                    principal.Opacity = 1;
                }
            }

            // Fecha Abas da aba anterior
            if (e.RemovedItems.Count > 0 && e.RemovedItems[0] is TabItem tabItem1)
            {
                // Collapses every submenu entry left visible in the tab just left, so returning to
                // it starts closed.
                foreach (var principal in (tabItem1.Content as Titanium.Controles.Panorama).Principal)
                {
                    foreach (var abaAberta in principal.SubMenu.Where(p => p.Visibility == Visibility.Visible))
                        abaAberta.Visibility = Visibility.Collapsed;
                }
            }
            // Moves focus into the newly shown tab after the switch.
            KeyboardSimulator.KeyPress(Keys.Tab);
        }
        /// <summary>
        /// Handles F11 (agenda), F2 (messages) and F4 (company switch) before anything else. Then,
        /// only while the menus are visible, it finds the button mapped to the key and clicks it
        /// through UI Automation.
        /// </summary>
        private void MetroWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Only F11 is marked handled here. F2 and F4 continue into the shortcut lookup below.
            if (e.Key == Key.F11)
            {
                new PopupAgenda(this).ShowDialog();
                e.Handled = true;
            }
            else
            if (e.Key == Key.F2)
            {
                MensagensButton_Click(null, null);
            }
            else
            if (e.Key == Key.F4)
            {
                TrocarEmpresaButton_Click(null, null);
            }

            // While a screen is open the tab control is collapsed, so letter keys reach that
            // screen instead of the menus.
            if (panoramaTabControl.Visibility == Visibility.Collapsed)
                return;

            // Keys with no mapped button pass through untouched.
            if (!BotoesAbaAtual.Values.Contains(e.Key))
                return;

            // Collects every mapped button whose shortcut equals the pressed key.
            var todosComTecla = BotoesAbaAtual.Where(p => p.Value == e.Key);
            // The one-element array holds the current pick, so the filter lambda sees it change as
            // the loop assigns it.
            Button[] botaoAExecutar = { null };
            // Among visible buttons, a submenu button always replaces the current pick, while a
            // main button is taken only when nothing was picked yet. Example: a visible main
            // button and a visible submenu entry both on "C" end with the submenu entry chosen.
            foreach (var botao in todosComTecla.Where(botao => botao.Key.Visibility == Visibility.Visible && (botao.Key is PrincipalSubButton || botaoAExecutar[0] == null)))  
                botaoAExecutar[0] = botao.Key;
            if (botaoAExecutar[0] == null)
                return;
            // Invoking through the automation peer raises the button's Click as a real press
            // would, including its routed handlers.
            var peer = new ButtonAutomationPeer(botaoAExecutar[0]);
            if (peer.GetPattern(PatternInterface.Invoke) is IInvokeProvider invokeProv)
                invokeProv.Invoke();
            e.Handled = true;
        }

        /// <summary>
        /// Opens the backup window modally, owned by this window.
        /// </summary>
        private void GerarBackupSubButton_Click(object sender, RoutedEventArgs e)
        {
            Titanium.Ambiente.CopiasSeguranca.JanelaCopia w = new Titanium.Ambiente.CopiasSeguranca.JanelaCopia();
            w.Owner = this;
            w.ShowDialog();
        }

        public void AtualizaMensagens()
        {
        }


        /// <summary>
        /// Clicking the user picture does the same as the profile button.
        /// </summary>
        private void usuarioImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MeuPerfilButton_Click(null, null);
        }
        
        /// <summary>
        /// After the profile dialog closes, the menu colour is read again and applied to the header
        /// labels, so a colour change shows at once. A colour text that fails to convert is
        /// ignored.
        /// </summary>
        private void MeuPerfilButton_Click(object sender, RoutedEventArgs e)
        {
            // The user with code 0 has no profile, so only an alert is shown.
            if (Login.UsuarioRegistrado.codi_usuario == 0)
            {
                MensagemAlerta.Exibe("O usuário TPS não possui perfil.", CorFundo.Alerta);
                return;
            }
            // The profile dialog gets its own entity context built from the login connection
            // string.
            MeuPerfil w = new MeuPerfil(new TitaniumEntidades(Login.ConexaoStringTitanium));
            w.Owner = this;
            w.ShowDialog();
            if (!String.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    CorMenu = new BrushConverter().ConvertFromString(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;
                    nomeEmpresaLabel.Foreground = razaoSocialEmpresaLabel.Foreground = nomeComputadorLabel.Foreground = nomeUsuarioLabel.Foreground = nomeServidorLabel.Foreground = periodoAtivoLabel.Foreground = CorMenu;
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Opens the notice screen on demand with the false flag, unlike the login variant in the
        /// constructor.
        /// </summary>
        private void MensagensButton_Click(object sender, RoutedEventArgs e)
        {
            AvisoAniversariantes avisoAniversariantes = new AvisoAniversariantes(Window.GetWindow(this), false);
            avisoAniversariantes.ShowDialog();
        }

        /// <summary>
        /// Opens the vendor site through the shell. Image_MouseDown and Abrir_Site do the same.
        /// </summary>
        private void Image_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ProcessStartInfo siteValrazo = new ProcessStartInfo("http://www.softwarehouse.example");
            Process.Start(siteValrazo);
        }

        /// <summary>
        /// The switch is refused while any screen is open. On success it re-creates permissions for
        /// every user, copies the previous company's permissions when the new one has none, reloads
        /// tabs, labels and logo, and saves the last company accessed. The fade-out and fade-in
        /// frame the update.
        /// </summary>
        private void TrocarEmpresaButton_Click(object sender, RoutedEventArgs e)
        {
            if (conteudoPrincipal.Children.Count > 0)
            {
                MensagemAlerta.Exibe("Para trocar de empresa, é necessário fechar quaisquer listas ou janelas abertas.");
                return;
            }
            // Kept before the dialog because, by the time the success handler runs,
            // Login.EmpresaRegistrada refers to the newly chosen company.
            var empresaAnterior = Login.EmpresaRegistrada;
            Titanium.Ambiente.Empresa.SelecaoTrocaEmpresa trocaEmpresa = new Titanium.Ambiente.Empresa.SelecaoTrocaEmpresa(Login.EmpresaRegistrada.codi_empresa);
            trocaEmpresa.Owner = this;
            // Runs while ShowDialog below is still blocking. The handler closes the dialog itself.
            trocaEmpresa.SelecaoSucesso += (q, o) =>
            {
                trocaEmpresa.Close();
                trocarEmpresaButton.Focus();
                try
                {
                    short codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                    // Taken before InicializaPermissoes runs, so it reflects the permission table
                    // before this switch touched it. True means the new company had no permission
                    // rows.
                    bool clonaPermissoes = !Login.ContextoTitanium.sistema_permissao.Any(p => p.codi_empresa == codigoEmpresa);
                    foreach (var usuario in Login.ContextoTitanium.sistema_usuario.ToList())
                    {
                        // Runs for every user and for each of the three permission types. ToList
                        // materializes the users first.
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresa, usuario, typeof(Titanium.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresa, usuario, typeof(Cash.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresa, usuario, typeof(Frota.Permissoes));
                    }
                    if (clonaPermissoes)
                    {
                        foreach (var usuario in Login.ContextoTitanium.sistema_usuario.ToList())
                        {
                            // Each user keeps the same permissions they had in the previous
                            // company.
                            GerenciadorPermissoes.ClonaPermissoes(usuario, usuario, empresaAnterior.codi_empresa, codigoEmpresa);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure is reported, but the switch still goes on to refresh the window.
                    ExcecaoValrazo.mostrarMensagem("Troca de Empresa", null, ex, false);
                }

                // HoldEnd keeps the window at opacity 0 until the fade-in at the end of this
                // handler replaces this animation.
                BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0, new Duration(new TimeSpan(0, 0, 0, 0, 500))) { FillBehavior = FillBehavior.HoldEnd });
                // Selecting the first tab and then the second ensures SelectionChanged fires even
                // if the second tab was already selected. That rebuilds the shortcut map for the
                // new company.
                cadastroTabItem.IsSelected = true;
                movimentoTabItem.IsSelected = true;
                // Re-applies button availability from the permissions just prepared.
                AtualizaPermissoesBotoes();

                // Stored as the company code text.
                GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.U_ULTIMA_EMPRESA_ACESSADA, Login.EmpresaRegistrada.codi_empresa.ToString());

                try
                {
                    // The image is cleared first, so a missing or bad logo path leaves no logo
                    // from the previous company. The empty catch then just leaves it blank.
                    empresaImage.Source = null;
                    BitmapImage logomarca = new BitmapImage();
                    logomarca.BeginInit();
                    logomarca.CacheOption = BitmapCacheOption.OnLoad;
                    logomarca.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    logomarca.UriSource = new Uri(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CAMINHO_IMAGEM_LOGOTIPO));
                    logomarca.EndInit();
                    empresaImage.Source = logomarca;
                }
                catch { }
                // Same "code-NAME" rule as CarregaDadosEmpresaAtiva, built in one expression. It
                // has no count try-catch and no inactive suffix.
                nomeEmpresaLabel.Content =
                    (Login.ContextoTitanium.sistema_empresa.Count() > 1
                        ? Login.EmpresaRegistrada.codi_empresa + "-"
                        : "") +
                    Login.EmpresaRegistrada.nome_fantasia.ToUpper();
                razaoSocialEmpresaLabel.Content = Login.EmpresaRegistrada.nome_razao_social.ToUpper();
                // Collapses the legal-name label when it equals the name label.
                if (Equals(nomeEmpresaLabel.Content, razaoSocialEmpresaLabel.Content))
                    razaoSocialEmpresaLabel.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe("Agora você está trabalhando com a empresa " +
                                     Login.EmpresaRegistrada.nome_fantasia + ".", CorFundo.Sucesso);
                // FillBehavior.Stop releases the animated value when the second ends, so the
                // window returns to its own opacity instead of staying held.
                BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, new Duration(new TimeSpan(0, 0, 0, 1, 0))) { FillBehavior = FillBehavior.Stop });
            };
            // Blocks until the selection window closes, either through the success handler or by
            // the user.
            trocaEmpresa.ShowDialog();
        }

        /// <summary>
        /// Each click handler of this form builds a new list screen and passes the clicked button
        /// as sender. mostrarTela uses it to close submenus and to restore focus when the screen
        /// closes.
        /// </summary>
        private void ContasReceberButtClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ContasReceber.ListaContasReceber(), sender);
        }

        private void ContasPagarButtClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ContasPagar.ListaContasPagar(), sender);
        }

        private void MovimentoButtClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ContaCorrente.ListaContaCorrente(), sender);
        }

        private void veiculosMaquinasButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.VeiculosMaquinasImobilizado.ListaVeiculosMaquinasImobilizado(null), sender);
        }

        private void FuncionariosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.Funcionarios.ListaFuncionarios(), sender);
        }

        private void municipiosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaMunicipios(""), sender);
        }

        private void ContasFuncionarioButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.FolhaPagamento.FolhaMensal.ListaFolhaPagamento(), sender);
        }

        private void ChequesButtClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ChequesRecebidos.ListaChequesRecebidos(), sender);
        }

        private void TransferenciaButtClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.TransferenciaFinanceira.ListaTransferenciaFinanceira(), sender);
        }

        private void ChequesPropriosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ChequesEmitidos.ListaChequesProprios(), sender);
        }

        private void todosRelacionamentosButton_Click(object sender, RoutedEventArgs e)
        {
            // These three handlers differ only by the character passed to ListaRelacionamentos.
            mostrarTela(new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('T'), sender);
        }

        private void clientesRelacionamentosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C'), sender);
        }

        private void fornecedoresRelacionamentosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('F'), sender);
        }
        private void UsuarioButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaUsuarios(), sender);
        }

        private void EmpresasButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Ambiente.Empresa.ListaEmpresas(), sender);
        }

        private void CargosButton_Cick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.TabelasBase.Cargos.ListaCargos(), sender);
        }

        /// <summary>
        /// Opens the client detail in a Popup with a new entity context, not the shared
        /// Login.ContextoTitanium.
        /// </summary>
        private void ClienteValrazoButton_Click(object sender, RoutedEventArgs e)
        {
            var context = new Titanium.TitaniumEntidades(Login.ConexaoStringTitanium);
            // First throws if no client record matches the company's code.
            var clientepacto = context.sistema_clientepacto.First(p => p.codi_clientepacto == Login.EmpresaRegistrada.codi_clientepacto);
            Popup d = new Popup(new Titanium.Ambiente.ClienteValrazo.DetalheClienteValrazo(context, clientepacto), this);
            d.ShowDialog();
        }

        private void MarcaFabricanteButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.MarcasFabricantes.ListaMarcasFabricantes(), sender);
        }

        private void GrupoPecaServicoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.GrupoPecasServicos.ListaGrupoPecaServico(), sender);
        }

        private void PecaReposicao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.PecaReposicao.ListaPecaReposicao(), sender);
        }

        private void LocalizacaoPeca_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.LocalizacaoPeca.ListaLocalizacaoPeca(), sender);
        }
        private void UnidadeMedida_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaUnidadeMedida(), sender);
        }

        private void ServicoManutencao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.ServicoManutencao.ListaServicoManutencao(), sender);
        }

        /// <summary>
        /// Opens the restore window modally, owned by this window.
        /// </summary>
        private void RestauraCopiaSubButton_Click(object sender, RoutedEventArgs e)
        {
            Titanium.Ambiente.CopiasSeguranca.JanelaRestaura w = new Titanium.Ambiente.CopiasSeguranca.JanelaRestaura();
            w.Owner = this;
            w.ShowDialog();
        }

        /// <summary>
        /// Same calculator as F12, modal and without an owner.
        /// </summary>
        private void CalculadoraButton_Click(object sender, RoutedEventArgs e)
        {
            Calculadora c = new Calculadora();
            c.ShowDialog();
        }

        private void AgendaButton_Click(object sender, RoutedEventArgs e)
        {
            new PopupAgenda(this).ShowDialog();
        }

        private void motoristasOperadoresButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.MotoristaOperador.ListaMotoristaOperador(), sender);
        }

        private void saidaPecaParaVeiculosMaquinasButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.ListaSaidaPecaParaVeiculoMaquina(), sender);
        }
        private void destinacaoOutraSaida_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.DestinacaoOutrasSaidas.ListaDestinacaoOutrasSaidas(), sender);
        }
        private void entradaPecaButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.Almoxarifado.EntradasAlmoxarifado.ListaEntradasAlmoxarifado(), sender);
        }

        private void outrasSaidasAlmoxarifado_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.OutrasSaidasAlmoxarifado.ListaOutrasSaidasAlmoxarifado(), sender);
        }

        private void documentacaoVistoriaButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.DocumentacaoVistoria.ListaDocumentacaoVistoria(), sender);
        }

        private void movimentacaoDocumentoVistoriaButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.DocumentoVistoria.DocumentoVistoria.ListaDocumentoVistoria(), sender);
        }

        private void pneusButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.ControlePneu.Pneus.ListaPneus(), sender);
        }

        private void tipoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.ControlePneu.TipoPneu.ListaTipoPneu(), sender);
        }

        private void posicaoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.ControlePneu.PosicaoPneu.ListaPosicaoPneu(), sender);
        }

        private void movimentacaoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.ControlePneu.ListaControlePneu(), sender);
        }

        /// <summary>
        /// PopupSair.botaoClicado is a static value shared with the exit dialog. Any value other
        /// than "T" shuts the whole application down when this window closes. "T" keeps it running,
        /// for example so the login window opened on exit survives.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
            if (PopupSair.botaoClicado != "T")
                Application.Current.Shutdown();
            // Reset so the next shell window's close is not affected by this choice.
            PopupSair.botaoClicado = "";
        }

        private void manutencaoVeiculoMaquinario_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.ManutencaoVeiculoMaquina.ListaManutencaoVeiculoMaquina(), sender);
        }

        private void pontoDeAcessoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.PontoAcesso.ListaPontoAcesso(), sender);
        }

        private void FormaPagamentoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Cadastro.FormaPagamento.ListaFormaPagamento(), sender);
        }
        
        private void CentrosCusto_OnClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.CentroDeCustos.ListaCentroDeCustos(), sender);
        }

        private void ContaOperacional_OnClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.ContaOperacional.ListaContaOperacional(null), sender);
        }

        /// <summary>
        /// The cursor is set before the list is built, so it shows while the screen's constructor
        /// runs. mostrarTela sets it again.
        /// </summary>
        private void CarteiraCobrancaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new Cash.Cadastro.CarteiraCobranca.ListaCarteiraCobranca(), sender);
        }

        private void BancosButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new Cash.Cadastro.BancosCaixa.ListaBancosCaixa(), sender);
        }

        private void EmitenteChequeButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Cadastro.Financeiro.EmitenteCheque.ListaEmitenteCheque(), sender);
        }

        private void StatusChequeButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Cadastro.Financeiro.StatusCheque.ListaStatusCheque(), sender);
        }



        private void ContaRelacionamento_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Cash.Movimento.ContaCliente.ListaContaCliente(), sender);
        }

        private void EspeciesMadeira_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.EspeciesMadeira.ListaEspeciesMadeira(), sender);
        }

        private void tipoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.TiposMadeiraSerrada.ListaTiposMadeiraSerrada(), sender);
        }

        private void grupoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Cadastro.GruposMadeiraSerrada.ListaGruposMadeiraSerrada(), sender);
        }

        private void pedidoVendaMadeira_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.PedidoVendaMadeira.ListaPedidoVendaMadeiras(), sender);
        }

        private void romaneioCargaMadeira_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.RomaneioDeCargaMadeira.ListaRomaneioDeCargaMadeira(), sender);
        }

        private void transportadoras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.Transportadoras.ListaTransportadoras(null), sender);
        }

        private void transportadores_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.Transportadores.ListaTransportadores(null), sender);
        }

        /// <summary>
        /// With at least two days of license left, only the remaining days are reported. Otherwise
        /// the offline release window opens.
        /// </summary>
        private void LicencaOffLine_Click(object sender, RoutedEventArgs e)
        {
            // Example: a license valid for five more days gives a message with 5. One valid only
            // until tomorrow opens the release window.
            if (Login.ValidadeLicenca >= DateTime.Today.AddDays(2))
            {
                // Days is the whole-day difference between the license date and today.
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Licença ativa ainda tem tem validade para " + Login.ValidadeLicenca.Subtract(DateTime.Today).Days.ToString() + " dias.");
            }
            else
            {
                // Modal and owned by this window. When it closes, Window_Activated runs and
                // refreshes the footer.
                var w = new Titanium.Ambiente.LicensaSoftware.LiberacaoLicencaOffLine();
                w.Owner = this;
                w.ShowDialog();
            }
        }

        /// <summary>
        /// Sets the cursor of the whole window, not of the element. The matching leave handler
        /// restores the arrow.
        /// </summary>
        private void UIElement_OnMouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void UIElement_OnMouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }
        /// <summary>
        /// Same site as Image_MouseDown, opened through the shell.
        /// </summary>
        private void Abrir_Site(object sender, MouseButtonEventArgs e)
        {
            ProcessStartInfo siteValrazo = new ProcessStartInfo("http://www.softwarehouse.example");
            Process.Start(siteValrazo);
        }

        /// <summary>
        /// Opens the support chat link through the shell.
        /// </summary>
        private void Abrir_Whatsapp(object sender, MouseButtonEventArgs e)
        {
            ProcessStartInfo urlSuporte = new ProcessStartInfo("https://web.whatsapp.com/send?1=pt_BR&phone=5500900000000");
            Process.Start(urlSuporte);
        }

        /// <summary>
        /// Instancia a janela de relatórios Gerenciais
        /// </summary>
        private void relatoriosGerenciais_Click(object sender, RoutedEventArgs e)
        {
            // Builds the reports window from its type, makes it a modal child of this window, and
            // brings the main window back when it closes.
            Type relatorioWindowsType = typeof(Cash.Movimento.RelatoriosGerenciais.RelatorioWindowAsync);
            if (relatorioWindowsType == null)
                return;

            Window janela = new Window();
            // Created through Activator from the type. The window's constructor runs outside the
            // try below, so a failure there is not caught by it.
            janela = (Window)Activator.CreateInstance(relatorioWindowsType);
            try
            {
                janela.Owner = Window.GetWindow(this);
                // TelaPrincipal is activated on close, which also runs Window_Activated if it is
                // this window.
                janela.Closed += (o, args) => Titanium.App.TelaPrincipal.Activate();
                janela.ShowDialog();
            }
            catch (Exception ex)
            {
                // Errors from showing the window are reported under the reports title instead of
                // being thrown further.
                ExcecaoValrazo.mostrarMensagem("Relatórios Gerenciais", null, ex, false);
            }
        }
    }
}
