/*
 * Builds and drives the main window of the point-of-sale program: a tab control of menu panels, a
 * footer and header with session information, and a content panel where list screens open on top
 * of the menus. Each tab's main and sub buttons are mapped to keys, and the window's key handlers
 * either select a tab, run a fixed action, or invoke the visible button bound to the pressed key.
 * Most menu clicks build a list screen and pass it to mostrarTela, which checks the license and
 * permissions, can first ask for search filters, and then shows the screen in place of the tabs.
 * Other handlers switch the active company and set up its permissions, open a point-of-sale sale
 * after checking the cash-register setup, and run an administrative card-payment exchange through
 * request and response files.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Cash;
using Cash.Cadastro.BancosCaixa;
using Cash.Cadastro.FormaPagamento;
using Cash.Movimento.CaixaDiario;
using MouseKeyboardLibrary;
using Ralritor;
using Ralritor.Cadastro.DepartamentoProduto;
using Ralritor.Cadastro.EmissorNf;
using Ralritor.Cadastro.Grades.Vencimento;
using Ralritor.Cadastro.GrupoProduto;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.SecaoProduto;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Cadastro.TabelasFiscais.IcmsEcf;
using Ralritor.Cadastro.TabelasFiscais.IcmsNf;
using Ralritor.Cadastro.TabelasFiscais.Ipi;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Cadastro.TabelasFiscais.PisCofins;
using Ralritor.Cadastro.TabelasFiscais.SubstTribMT;
using Ralritor.Movimento.DevolucaoVenda;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.VendaPdv;
using Titanium;
using Titanium.Ambiente.CopiasSeguranca;
using Titanium.Ambiente.Empresa;
using Titanium.Ambiente.Usuarios;
using Titanium.Cadastro.Agenda;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.PontoAcesso;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.TabelasBase.Cargos;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Forms = System.Windows.Forms;
using Button = System.Windows.Controls.Button;
using StackPanel = System.Windows.Controls.StackPanel;

namespace RalritorPdvTitanium
{
    /// <summary>
    /// Interaction logic for PrincipalRalritorPdvTitanium.xaml
    /// </summary>
    public partial class PrincipalRalritorPdvTitanium : Principal
    {
        #region Private Fields

        /// <summary>
        /// Maps every main button and sub button of the selected tab to the Key parsed from its
        /// Atalho text. GeraListaBotoesEAtalhos fills it and MetroWindow_PreviewKeyDown searches it
        /// by value, so several buttons may share one key and the choice between them is made at
        /// key-press time.
        /// </summary>
        private Dictionary<Button, Key> BotoesAbaAtual = new Dictionary<Button, Key>();

        #endregion Private Fields

        #region Public Constructors

        /// <summary>
        /// Sets up the status display, registers the panels with the inherited window properties,
        /// trims the menus to the user and access point, and ends by sending key presses that move
        /// to the sales tab.
        /// </summary>
        public PrincipalRalritorPdvTitanium()
        {
            InitializeComponent();
            // StatusAtual can be changed from other threads, so the handler marshals the label
            // update onto the window's dispatcher before touching any control.
            StatusAtualAlterado += (s,
                                    e) => Dispatcher.Invoke((Action)
                                         (delegate
                                             {
                                                 // The spinner image shows only while there is a
                                                 // non-blank status text; setting StatusAtual to an
                                                 // empty string, as Window_Activated does at its end,
                                                 // hides it.
                                                 carregandoOperacaoParalelaImage.Visibility = (String.IsNullOrWhiteSpace(StatusAtual) ? Visibility.Collapsed : Visibility.Visible);
                                                 statusAtualLabel.Content = StatusAtual;
                                             }));
            StatusAtual = "Carregando a Página Principal...";
            // The content panel and the tab control are handed to the inherited properties so
            // shared code can place screens and reach the tabs without knowing this window.
            PainelPrincipal = conteudoPrincipal;
            PanoramaAtual = panoramaTabControl;
            // Sales left in an inconsistent state are removed at startup, before
            // PdvVendasButton_OnClick later looks for an unfinished sale of this access point.
            Ralritor.Utilitarios.GerenciadorVendasPdv.ApagarVendasInconsistentes();
            // User code 0 is handled as a special user throughout this window (MeuPerfil_Click
            // refuses it a profile); every other user loses the first sub item of the Ambiente
            // button. First throws if no button has that exact title.
            if (UsuarioRegistrado.codi_usuario != 0)
                FerramentasPanel.Principal.First(p => p.Titulo == "_Ambiente").SubMenu.RemoveAt(0);
            // A provider value of 0 hides the TEF admin button; AdminTefButton_Click also requires
            // the value 1 before it does anything.
            if (PontoDeAcesso.prov_tef == 0)
                MovimentosPanel.Principal.First(p => p.Titulo == "_Admin TEF").Visibility = Visibility.Collapsed;
            Mouse.OverrideCursor = null;
            // The load time shown is the interval from HoraLogin to this moment, formatted by the
            // time helper as hours, minutes and seconds.
            nomeComputadorLabel.Content =
                ("Ponto de Acesso:" + PontoDeAcesso.nome_ponto_de_acesso + "  Carga:" +
                 GerenciadorTempo.TempoDecorridoHhMmSs(HoraLogin, DateTime.Now));
            // Builds the key map for whatever tab is selected at startup; the simulated F7 that
            // follows reaches MetroWindow_KeyDown, selects the movement tab and so rebuilds the
            // map through Panorama_SelectionChanged.
            GeraListaBotoesEAtalhos();
            // Abertura direta na Página de Vendas
            KeyboardSimulator.KeyPress(Forms.Keys.F7);
            KeyboardSimulator.KeyPress(Forms.Keys.Tab);
        }

        /// <summary>
        /// Rebuilds BotoesAbaAtual for the selected tab and attaches arrow-key handling to its main
        /// buttons. It does nothing when no TabItem is selected, and it expects the tab content to
        /// be a Panorama.
        /// </summary>
        private void GeraListaBotoesEAtalhos()
        {
            var tabItem = panoramaTabControl.SelectedItem as TabItem;
            if (tabItem == null) return;
            // Clearing first is required because Dictionary.Add throws on a duplicate key, and the
            // same buttons are added again each time the tab changes.
            BotoesAbaAtual.Clear();
            foreach (var botao in (tabItem.Content as Panorama).Principal)
            {
                // Main buttons start collapsed, so no sub menu from a previous visit stays open in
                // the rebuilt map.
                botao.EstaExpandido = false;
                // Atalho must be a key name that KeyConverter can parse, for example "F5" or "A";
                // a null or unknown text throws here and stops the rebuild.
                BotoesAbaAtual.Add(botao, (Key)new KeyConverter().ConvertFrom(botao.Atalho));
                foreach (var subBotao in botao.SubMenu)
                {
                    BotoesAbaAtual.Add(subBotao, (Key)new KeyConverter().ConvertFrom(subBotao.Atalho));
                }
                // Left and Right arrows at the edge columns of a tab are turned into the function
                // key that selects the next tab, so the arrow keys can move across tabs as well as
                // across buttons.
                botao.PreviewKeyDown += (e,
                                         args) =>
                {
                    // Left only leaves the tab when the focused button sits in the first column
                    // panel; the simulated key depends on the current tab index (1 gives F6, 2
                    // gives F7, 3 gives F8), and index 0 sends nothing.
                    if (args.Key == Key.Left && botao.Parent.Equals((tabItem.Content as Panorama).col1StackPanel))
                    {
                        if (panoramaTabControl.SelectedIndex == 1) KeyboardSimulator.KeyPress(Forms.Keys.F6);
                        if (panoramaTabControl.SelectedIndex == 2) KeyboardSimulator.KeyPress(Forms.Keys.F7);
                        if (panoramaTabControl.SelectedIndex == 3) KeyboardSimulator.KeyPress(Forms.Keys.F8);
                        args.Handled = true;
                    }
                    if (args.Key == Key.Right)
                    {
                        // The last column is found among the Panorama's StackPanel children after
                        // empty panels are removed, so a tab whose right-hand columns are empty
                        // still ends at its last filled column.
                        var stackPanelList = ((tabItem.Content as Panorama).Children).OfType<StackPanel>().ToList();
                        stackPanelList.RemoveAll(p => p.Children.Count == 0);
                        // Last throws when the tab has no non-empty StackPanel, so every Panorama
                        // is expected to hold at least one filled column.
                        if (botao.Parent.Equals(stackPanelList.Last()))
                        {
                            // Index 0 sends F7, index 1 sends F8 and index 2 sends F9; on index 3
                            // the Right arrow is not handled and keeps its normal behavior.
                            if (panoramaTabControl.SelectedIndex == 0) KeyboardSimulator.KeyPress(Forms.Keys.F7);
                            if (panoramaTabControl.SelectedIndex == 1) KeyboardSimulator.KeyPress(Forms.Keys.F8);
                            if (panoramaTabControl.SelectedIndex == 2) KeyboardSimulator.KeyPress(Forms.Keys.F9);
                            args.Handled = true;
                        }
                    }
                };
            }
        }

        #endregion Public Constructors

        #region Private Methods

        /// <summary>
        /// Runs on every activation of the window, and is also called directly by mostrarTela when
        /// the license is blocked, so each step must be repeatable: it refreshes the license
        /// warning, header texts, colors and images, and clears any image path that no longer
        /// points to a file.
        /// </summary>
        private void Window_Activated(object sender,
                                      EventArgs e)
        {
            Title = InfoSistema();
            // The warning appears only when the expiry date is filled and lies more than two days
            // before today. For example, an expiry three days ago shows dark gray, and one four
            // days ago also passes the test at the next check and ends yellow on dark red.
            if (GerenciadorObjetos.EstaPreenchido(ValidadeLicenca) && ValidadeLicenca < DateTime.Today.AddDays(-2))
            {
                avisoRodapeLabel.Content = "Validade da Licença:" + ValidadeLicenca.ToShortDateString();
                avisoRodapeLabel.FontSize = 16;
                avisoRodapeLabel.Foreground = Brushes.Black;
                avisoRodapeLabel.Background = Brushes.Transparent;
                if (ValidadeLicenca < DateTime.Today.AddDays(-2))
                {
                    avisoRodapeLabel.Foreground = Brushes.Black;
                    avisoRodapeLabel.Background = Brushes.DarkGray;
                }
                // A date more than three days in the past overrides the gray background set just
                // above, so the later and stronger style wins.
                if (ValidadeLicenca < DateTime.Today.AddDays(-3))
                {
                    avisoRodapeLabel.Foreground = Brushes.Yellow;
                    avisoRodapeLabel.Background = Brushes.DarkRed;
                }
            }
            else
            {
                avisoRodapeLabel.Content = "";
                avisoRodapeLabel.Background = Brushes.Transparent;
            }
            // Company texts are refreshed on every activation, so a change made in another window
            // shows up when this one regains focus.
            CarregaDadosEmpresaAtiva();
            nomeUsuarioLabel.Content = ("Login em " + HoraLogin.ToString("dd/MM/yy \\à\\s HH:mm") + " - " +
                                        UsuarioRegistrado.nome_usuario);
            nomeServidorLabel.Content = ("Servidor_:" + Settings.Default.enderecoBanco + " (" + Settings.Default.nomeBanco
                                         .ToUpper() + ")");
            // Value throws if the active period date is null, so a client record without that date
            // stops the rest of this method.
            periodoAtivoLabel.Content = ("Movimento a partir de " +
                                         ClienteValrazo.data_periodo_ativo.Value.ToShortDateString());

            // The user's header color text goes through BrushConverter, for example "#FF336699" or
            // a named color; an invalid text throws and is swallowed, leaving the current colors
            // as they were.
            if (!String.IsNullOrEmpty(UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    CorMenu = new BrushConverter().ConvertFromString(UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;
                    nomeEmpresaLabel.Foreground =
                        nomeEmpresaLabel.Foreground =
                        razaoSocialEmpresaLabel.Foreground =
                        nomeComputadorLabel.Foreground =
                        nomeUsuarioLabel.Foreground = nomeServidorLabel.Foreground = periodoAtivoLabel.Foreground = CorMenu;
                }
                catch
                {
                }
            }
            // A photo path that no longer exists is cleared and saved at once, so the alert
            // appears only on the first activation after the file goes missing.
            if (!String.IsNullOrEmpty(UsuarioRegistrado.path_imagem) &&
                !File.Exists(UsuarioRegistrado.path_imagem))
            {
                var pathImagemNaoLocalizada = UsuarioRegistrado.path_imagem;
                UsuarioRegistrado.path_imagem = null;
                ContextoTitanium.SaveChanges();
                MensagemAlerta.Exibe("\nFoto/Imagem do Usuário NÃO LOCALIZADA:\n" + pathImagemNaoLocalizada +
                                     "\n\nPara corrigir acesse Ferramentas/Meu Perfil.\n", CorFundo.MaterialRed);
            }
            else if (!String.IsNullOrEmpty(UsuarioRegistrado.path_imagem))
            {
                try
                {
                    var imagem = new BitmapImage();
                    imagem.BeginInit();
                    // OnLoad reads the whole file during EndInit and then releases it, and
                    // IgnoreImageCache makes a changed file at the same path load again instead of
                    // coming from the cache.
                    imagem.CacheOption = BitmapCacheOption.OnLoad;
                    imagem.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    imagem.UriSource = new Uri(UsuarioRegistrado.path_imagem);
                    imagem.EndInit();
                    usuarioImage.Source = imagem;
                }
                catch
                {
                    // Any failure while decoding or building the Uri only shows a message; the
                    // previous image stays in place.
                    MensagemAlerta.Exibe("Falha ao carregar a Foto do Usuário:\n" + UsuarioRegistrado.path_imagem, CorFundo.MaterialBlue);
                }
            }
            // The wallpaper path follows the same rule as the photo: a missing file clears the
            // saved path and warns once, an existing file is loaded.
            if (!String.IsNullOrEmpty(UsuarioRegistrado.path_fundo) && !File.Exists(UsuarioRegistrado.path_fundo))
            {
                var pathFundoNaoLocalizado = UsuarioRegistrado.path_fundo;
                UsuarioRegistrado.path_fundo = null;
                ContextoTitanium.SaveChanges();
                MensagemAlerta.Exibe("\nImagem de Fundo de Tela NÃO LOCALIZADA:\n" + pathFundoNaoLocalizado +
                                     "\n\nPara corrigir acesse Ferramentas/Meu Perfil.\n", CorFundo.MaterialRed);
            }
            else if (!String.IsNullOrEmpty(UsuarioRegistrado.path_fundo))
            {
                try
                {
                    // The loaded wallpaper is written into the window's Background, which must
                    // already be an ImageBrush for the assignment below to work.
                    var imagem = new BitmapImage();
                    imagem.BeginInit();
                    imagem.CacheOption = BitmapCacheOption.OnLoad;
                    imagem.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    imagem.UriSource = new Uri(UsuarioRegistrado.path_fundo);
                    imagem.EndInit();
                    ((Background as ImageBrush).ImageSource) = imagem;
                }
                catch
                {
                    MensagemAlerta.Exibe("Falha ao carregar a Tela de Fundo do Usuário:\n" + UsuarioRegistrado.path_fundo, CorFundo.MaterialBlue);
                }
            }
            // Company parameters are stored through the parameter helper rather than on the
            // entity, so a missing logo is cleared by writing an empty text to the parameter.
            var endArquivoLogoEmpresa = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_IMAGEM_LOGOTIPO);
            if (!String.IsNullOrEmpty(endArquivoLogoEmpresa) && !File.Exists(endArquivoLogoEmpresa))
            {
                GerenciadorParametros.DefineParametro(EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_IMAGEM_LOGOTIPO, "");
                MensagemAlerta.Exibe("\nLogotipo da Empresa NÃO LOCALIZADO:\n" + endArquivoLogoEmpresa +
                                     "\n\nPara corrigir, acesse Ferramentas/Ambiente/Empresas, Parâmetros.\n",
                                     CorFundo.MaterialRed);
            }
            else if (!String.IsNullOrEmpty(endArquivoLogoEmpresa))
            {
                try
                {
                    var imagem = new BitmapImage();
                    imagem.BeginInit();
                    imagem.CacheOption = BitmapCacheOption.OnLoad;
                    imagem.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    // The Uri is built from the parameter read again at this point, which is the
                    // same value already checked in endArquivoLogoEmpresa.
                    imagem.UriSource =
                        new Uri(
                            GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                                                                 Titanium.Parametros.E_CAMINHO_IMAGEM_LOGOTIPO));
                    imagem.EndInit();
                    empresaImage.Source = imagem;
                }
                catch
                {
                    MensagemAlerta.Exibe("Falha ao carregar o Logotipo da Empresa:\n" + endArquivoLogoEmpresa, CorFundo.MaterialBlue);
                }
            }
            // Only the missing-file case is handled for the sales screen background: the parameter
            // is cleared and the user is warned, and nothing is loaded here.
            var endArquivoLogoVenda = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_IMAGEM_FUNDO_TELA_DE_VENDAS);
            if (!String.IsNullOrEmpty(endArquivoLogoVenda) && !File.Exists(endArquivoLogoVenda))
            {
                GerenciadorParametros.DefineParametro(EmpresaRegistrada, Titanium.Parametros.E_CAMINHO_IMAGEM_FUNDO_TELA_DE_VENDAS, "");
                MensagemAlerta.Exibe("\nImagem Fundo da Tela de Vendas NÃO LOCALIZADA:\n" + endArquivoLogoVenda +
                                     "\n\nPara corrigir, acesse Ferramentas/Ambiente/Empresas, Parâmetros.\n",
                                     CorFundo.MaterialRed);
            }
            // An empty status hides the spinner through the handler set up in the constructor.
            StatusAtual = "";
            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// Builds the company header from EmpresaRegistrada and shows the switch button only when
        /// more than one company is active.
        /// </summary>
        private void CarregaDadosEmpresaAtiva()
        {
            nomeEmpresaLabel.Content = "";
            var empresas = ContextoTitanium.sistema_empresa.Where(p => p.stat_ativa).ToList();
            // With two or more active companies the name gets a code prefix, for example company 3
            // named "Loja" shows "3-LOJA"; with one company it shows "LOJA" and the button is
            // hidden.
            if (empresas.Count > 1)
            {
                nomeEmpresaLabel.Content = EmpresaRegistrada.codi_empresa + "-";
                trocarEmpresaButton.Visibility = Visibility.Visible;
            }
            else trocarEmpresaButton.Visibility = Visibility.Hidden;
            nomeEmpresaLabel.Content += EmpresaRegistrada.nome_fantasia.ToUpper();
            if (!EmpresaRegistrada.stat_ativa) nomeEmpresaLabel.Content += " (INATIVA)";
            razaoSocialEmpresaLabel.Content = EmpresaRegistrada.nome_razao_social.ToUpper();
            // The legal name line is hidden when it equals the displayed name, which can only
            // happen when there is no code prefix and no inactive suffix.
            if (Equals(nomeEmpresaLabel.Content, razaoSocialEmpresaLabel.Content))
                razaoSocialEmpresaLabel.Visibility = Visibility.Collapsed;
            else razaoSocialEmpresaLabel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Mostra uma tela na  área principal
        /// </summary>
        /// <param name="conteudo"></param>
        /// <param name="sender"></param>
        private void mostrarTela(object conteudo,
                                 object sender)
        {
            // A blocked license never opens a screen; Window_Activated runs instead so the footer
            // warning and header are refreshed.
            if (GerenciadorLicenca.SistemaBloqueado())
            {
                Window_Activated(null, null);
                return;
            }
            // The busy cursor is set here and cleared at the end, and around the filter dialog, so
            // the permission check and screen construction run under it.
            Mouse.OverrideCursor = App.AraraCursor;
            GerenciadorMemoria.LimpaLixo();
            // Only screens that implement ILista have a permission to check; the user needs query
            // rights on the screen's PermissaoTela, and a refusal returns before anything is
            // shown.
            if (conteudo is ILista &&
                !GerenciadorPermissoes.UsuarioAtualPossui((conteudo as ILista).PermissaoTela,
                    TipoPermissao.Consulta, GetWindow(this)))
                return;
            // Opening a screen from a main button collapses every visible sub menu of the current
            // tab, so the menus are closed when the user comes back to them.
            if (sender is PrincipalButton)
            {
                var tabItem = panoramaTabControl.SelectedItem as TabItem;
                if (tabItem != null)
                {
                    foreach (var botao in (tabItem.Content as Panorama).Principal)
                    {
                        foreach (var subBotao in botao.SubMenu.Where(p => p.Visibility == Visibility.Visible))
                            subBotao.Visibility = Visibility.Collapsed;
                    }
                }
            }
            // A list that asks for its composite search window first shows that window as a modal
            // dialog owned by this window, before the list itself is added.
            if (conteudo is ILista &&
                (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta != null &&
                (conteudo as ILista).ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta)
            {
                Mouse.OverrideCursor = null;
                MensagemStatus.ExibeStatus("Carregando os Filtros disponíveis...", CorFundo.MaterialBlue);
                // The flag is captured by the handler below and read once ShowDialog returns;
                // closing the dialog without a successful selection leaves it false and cancels
                // the screen.
                var filtroSelecionadoComSucesso = false;
                (((conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta) as Window).Owner = GetWindow(this);
                (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o,
                                                                                             args) =>
                                                                                             {
                                                                                                 filtroSelecionadoComSucesso = true;
                                                                                                 MensagemStatus.ExibeStatus("Aplicando os Filtros selecionados ...",
                                                                                                     CorFundo.MaterialBlue);
                                                                                             };
                (((conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta) as Window).ShowDialog();
                if (!filtroSelecionadoComSucesso)
                {
                    MensagemStatus.LimpaMensagemStatus();
                    return;
                }
                Mouse.OverrideCursor = App.AraraCursor;
            }
            // Screens are stacked as children of the content panel, and the tab control is hidden
            // while any screen is open; MetroWindow_PreviewKeyDown uses that hidden state to
            // ignore shortcut keys.
            conteudoPrincipal.Children.Add(conteudo as UIElement);
            conteudoPrincipal.Visibility = Visibility.Visible;
            panoramaTabControl.Visibility = Visibility.Collapsed;
            // When the content panel becomes hidden again, focus goes back to the control that
            // opened the screen; if sender is not a Button the cast gives null.
            conteudoPrincipal.IsVisibleChanged += (o,
                                                   args) =>
                                                   {
                                                       if ((bool)args.NewValue == false)
                                                       {
                                                           FocusManager.SetFocusedElement(this, sender as Button);
                                                       }
                                                   };
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Trata o comportamento das teclas de atalho gerais e outros casos
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MetroWindow_KeyDown(object sender,
                                         KeyEventArgs e)
        {
            // Escape first closes an open sub menu, then opens the exit dialog when no screen is
            // open, and otherwise moves focus to the most recently added screen.
            if (e.Key == Key.Escape)
            {
                // Tenta fechar a tela atual, tratando o cenário de listas abertas
                var tabItem = panoramaTabControl.SelectedItem as TabItem;
                if (tabItem != null)
                {
                    // The main button whose sub menu has a visible item is toggled through its own
                    // click handler, which closes that sub menu, and the key is marked handled so
                    // nothing else reacts to it.
                    var botao = (tabItem.Content as Panorama).Principal.FirstOrDefault(
                        p => p.SubMenu.Exists(q => q.Visibility == Visibility.Visible));
                    if (botao != null)
                    {
                        botao.PrincipalButton_OnClick(null, null);
                        e.Handled = true;
                        return;
                    }
                }
                if (conteudoPrincipal.Children.Count == 0)
                    fecharButton_Click(null, null);
                else
                    conteudoPrincipal.Children[conteudoPrincipal.Children.Count - 1].Focus();
            }
            // F6, F7 and F9 select a fixed tab and then send two Tab presses to move focus into
            // the tab's buttons.
            if (e.Key == Key.F6)
            {
                cadastroTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
            }
            if (e.Key == Key.F7)
            {
                movimentoTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
            }
            if (e.Key == Key.F9)
            {
                ferramentasTabItem.IsSelected = true;
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
                KeyboardSimulator.KeyPress(Forms.Keys.Tab);
            }
            // F12 opens the calculator as a modal dialog from anywhere in the window.
            if (e.Key == Key.F12)
            {
                new Calculadora().ShowDialog();
            }
            // Windows reports F10 as Key.System; marking it handled stops its default
            // menu-activation behavior.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Stores the index of the selected tab as a user parameter before the exit dialog opens,
        /// whatever the user then chooses in it.
        /// </summary>
        private void fecharButton_Click(object sender,
                                        RoutedEventArgs e)
        {
            var popupSair = new PopupSair() { Owner = this };
            GerenciadorParametros.DefineParametro(UsuarioRegistrado, Titanium.Parametros.IndiceAbaAtiva, panoramaTabControl.SelectedIndex.ToString());
            // When the dialog reports a logout, a new login window is shown before this one
            // closes, so the application still has an open window when Window_Closed runs.
            popupSair.NotificaSaidaSistema += (o,
                                               args) =>
            {
                var tela = new LoginRalritorPdvTitanium(false);
                tela.Show();
                Close();
            };
            popupSair.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the key map for the new tab, restyles every tab header, resets button opacity
        /// on the new tab, collapses the sub menus of the old tab and focuses the new tab's first
        /// button.
        /// </summary>
        private void Panorama_SelectionChanged(object sender,
                                               SelectionChangedEventArgs e)
        {
            GeraListaBotoesEAtalhos();
            // Each tab header must be a StackPanel whose first child is a Label; the selected tab
            // gets a bright bold label and full opacity, the others a white light label and 0.7
            // opacity.
            foreach (TabItem tabitem in panoramaTabControl.Items)
            {
                if (e.AddedItems.Contains(tabitem))
                {
                    ((((tabitem.Header as StackPanel).Children[0] as Label)).Foreground) = Brushes.LawnGreen;
                    ((((tabitem.Header as StackPanel).Children[0] as Label)).FontWeight) = FontWeights.ExtraBold;
                    tabitem.Opacity = 1;
                }
                else
                {
                    ((((tabitem.Header as StackPanel).Children[0] as Label)).Foreground) = Brushes.White;
                    ((((tabitem.Header as StackPanel).Children[0] as Label)).FontWeight) = FontWeights.Light;
                    tabitem.Opacity = 0.7;
                }
            }
            // AddedItems[0] throws when nothing was added, so this handler assumes every selection
            // change brings in a tab.
            var abaAdicionada = e.AddedItems[0] as TabItem;
            if (abaAdicionada != null)
            {
                foreach (PrincipalButton button in (abaAdicionada.Content as Panorama).Principal)
                {
                    button.Opacity = 1;
                }
            }
            // RemovedItems is empty when no tab was selected before, and indexing it then throws;
            // the catch absorbs that case.
            try
            {
                var abaRemovida = e.RemovedItems[0] as TabItem;
                if (abaRemovida != null)
                {
                    foreach (PrincipalButton button in (abaRemovida.Content as Panorama).Principal)
                    {
                        foreach (var mSubBotao in button.SubMenu.Where(p => p.Visibility == Visibility.Visible))
                            mSubBotao.Visibility = Visibility.Collapsed;
                    }
                }
            }
            catch
            {
                // ignored
            }
            (abaAdicionada.Content as Panorama).Principal.First().Focus();
        }

        /// <summary>
        /// Runs before MetroWindow_KeyDown. F11, F2 and F3 open fixed dialogs, and only F11 is
        /// marked handled, so F2 and F3 still go through the shortcut lookup below.
        /// </summary>
        private void MetroWindow_PreviewKeyDown(object sender,
                                                KeyEventArgs e)
        {
            if (e.Key == Key.F11)
            {
                new PopupAgenda(this).ShowDialog();
                e.Handled = true;
            }
            else if (e.Key == Key.F2)
            {
                MensagensButton_Click(null, null);
            }
            else if (e.Key == Key.F3)
            {
                TrocarEmpresaButton_Click(null, null);
            }
            // Shortcuts of the tab buttons only work while the tabs are visible, that is, while no
            // screen is open in the content panel.
            if (panoramaTabControl.Visibility == Visibility.Collapsed) return;
            if (!BotoesAbaAtual.Values.Contains(e.Key)) return;
            var botoes = BotoesAbaAtual.Where(p => p.Value == e.Key);
            Button botaoAExecutar = null;
            // Only visible buttons count. A visible sub button always replaces the current choice,
            // and a main button is chosen only while nothing is chosen yet, so the last visible
            // sub button wins; without one, the first visible main button is used.
            foreach (var botao in botoes.Where(botao => botao.Key.Visibility == Visibility.Visible && (botao.Key is PrincipalSubButton || botaoAExecutar == null)))
                botaoAExecutar = botao.Key;
            if (botaoAExecutar == null) return;
            // The button is invoked through its automation peer, which raises its Click as a real
            // press would, and the key is then marked handled.
            var peer = new ButtonAutomationPeer(botaoAExecutar);
            var invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            invokeProv?.Invoke();
            e.Handled = true;
        }

        /// <summary>
        /// Opens the backup window as a modal dialog owned by this window.
        /// </summary>
        private void GerarBackupSub_Click(object sender,
                                          RoutedEventArgs e)
        {
            new JanelaCopia { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// Clicking the user photo does the same as the My Profile menu item.
        /// </summary>
        private void usuarioImage_MouseDown(object sender,
                                            MouseButtonEventArgs e)
        {
            MeuPerfil_Click(null, null);
        }

        private void MensagensButton_Click(object sender,
                                           RoutedEventArgs e)
        {
            // The false argument is passed to the birthday notice window as given; the window is
            // shown modally, owned by this window.
            var tela = new AvisoAniversariantes(Window.GetWindow(this), false);
            tela.ShowDialog();
        }

        /// <summary>
        /// Switching companies is allowed only with no screen open, because the open screens were
        /// built for the previous company.
        /// </summary>
        private void TrocarEmpresaButton_Click(object sender,
                                               RoutedEventArgs e)
        {
            if (conteudoPrincipal.Children.Count > 0)
            {
                MensagemAlerta.Exibe("Para trocar de empresa, é necessário fechar quaisquer listas ou janelas abertas.", CorFundo.MaterialYellow);
                return;
            }
            // The previous code is captured before the dialog opens, so it can be compared with
            // EmpresaRegistrada once the selection window has finished.
            var codigoEmpresaAnterior = EmpresaRegistrada.codi_empresa;
            var selecaoTrocaEmpresa = new SelecaoTrocaEmpresa(EmpresaRegistrada.codi_empresa)
            {
                Owner = this
            };
            // The rest of the switch runs inside the success handler; closing the dialog without
            // selecting a company changes nothing.
            selecaoTrocaEmpresa.SelecaoSucesso += (o,
                                                   args) =>
            {
                selecaoTrocaEmpresa.Close();
                trocarEmpresaButton.Focus();
                try
                {
                    // EmpresaRegistrada is read again here, after the selection window, to get the
                    // company that was chosen.
                    var codigoEmpresaAtual = EmpresaRegistrada.codi_empresa;
                    // Whether the company is new is decided before any initialization, from the
                    // absence of any permission row for it; the result then decides whether
                    // permissions are copied.
                    var novaEmpresa = !ContextoTitanium.sistema_permissao.Any(
                        p => p.codi_empresa == codigoEmpresaAtual);
                    // Inicializa as Permissões da empresa nova, caso necessário.
                    foreach (var usuario in ContextoTitanium.sistema_usuario.ToList())
                    {
                        // Permissions are initialized for every user and for each of the three
                        // permission types, whether or not the company is new.
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Titanium.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Cash.Permissoes));
                        GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Ralritor.Permissoes));
                    }
                    if (novaEmpresa)
                    {
                        // For a company that had no permissions, each user gets the permissions
                        // they held in the previous company, copied onto the current one.
                        foreach (var usuario in ContextoTitanium.sistema_usuario.ToList())
                            GerenciadorPermissoes.ClonaPermissoes(usuario, usuario, codigoEmpresaAnterior,
                                codigoEmpresaAtual);
                    }
                }
                catch (Exception excecao)
                {
                    // A failure while setting up permissions is shown to the user, and the switch
                    // still goes on with the refresh below.
                    ExcecaoValrazo.mostrarMensagem("Troca de Empresa", null, excecao, false);
                }
                // A 200 ms fade to zero opacity holds its end value, so the window stays hidden
                // while the tabs, permissions and header are refreshed.
                BeginAnimation(OpacityProperty,
                    new DoubleAnimation(1, 0, new Duration(new TimeSpan(0, 0, 0, 0, 200)))
                    {
                        FillBehavior = FillBehavior.HoldEnd
                    });
                // Selecting the register tab and then the movement tab forces two selection
                // changes, so the key map and button states are rebuilt even when the movement tab
                // was already selected.
                cadastroTabItem.IsSelected = true;
                movimentoTabItem.IsSelected = true;
                AtualizaPermissoesBotoes();
                // The chosen company is saved as the user's last accessed company.
                GerenciadorParametros.DefineParametro(UsuarioRegistrado,
                    Titanium.Parametros.U_ULTIMA_EMPRESA_ACESSADA, EmpresaRegistrada.codi_empresa.ToString());
                CarregaDadosEmpresaAtiva();
                MensagemAlerta.Exibe("Agora você está trabalhando com a empresa " +
                                     EmpresaRegistrada.nome_fantasia + ".", tempoEspera: 5);
                // The one-second fade back in uses FillBehavior.Stop, so when it ends the
                // animation lets go of Opacity, which returns to its own value instead of staying
                // held at the animated end value.
                BeginAnimation(OpacityProperty,
                    new DoubleAnimation(0, 1, new Duration(new TimeSpan(0, 0, 0, 1, 0)))
                    {
                        FillBehavior = FillBehavior.Stop
                    });
            };
            selecaoTrocaEmpresa.ShowDialog();
        }

        #region Cadastros

        /// <summary>
        /// Like most menu handlers below, this builds a new list screen and passes it to
        /// mostrarTela together with the clicked button, which gets focus back when the screen
        /// closes.
        /// </summary>
        private void Funcionarios_Click(object sender,
                                        RoutedEventArgs e)
        {
            mostrarTela(new ListaFuncionarios(), sender);
        }

        private void municipios_Click(object sender,
                                      RoutedEventArgs e)
        {
            mostrarTela(new ListaMunicipios(""), sender);
        }

        /// <summary>
        /// The status message is shown before the list is built, so it is visible while the active
        /// clients are loading.
        /// </summary>
        private void ClientesRelacionamentos_Click(object sender,
                                                   RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Carregando os Clientes ativos...", CorFundo.MaterialGreen);
            mostrarTela(new ListaRelacionamentos('C'), sender);
        }

        private void Usuario_Click(object sender,
                                   RoutedEventArgs e)
        {
            mostrarTela(new ListaUsuarios(), sender);
        }

        private void Empresas_Click(object sender,
                                    RoutedEventArgs e)
        {
            mostrarTela(new ListaEmpresas(), sender);
        }

        private void CargosButton_Cick(object sender,
                                       RoutedEventArgs e)
        {
            mostrarTela(new ListaCargos(), sender);
        }

        /// <summary>
        /// The detail popup gets its own new context and the client record linked to the registered
        /// company; First throws if no record has that code.
        /// </summary>
        private void ClienteValrazo_Click(object sender,
                                        RoutedEventArgs e)
        {
            var contexto = new TitaniumEntidades(ConexaoStringTitanium);
            var entidade = contexto.sistema_clientepacto.First(p => p.codi_clientepacto == EmpresaRegistrada.codi_clientepacto);
            var popUp = new Popup(new Titanium.Ambiente.ClienteValrazo.DetalheClienteValrazo(contexto, entidade), this);
            popUp.ShowDialog();
        }

        private void MarcaFabricante_Click(object sender,
                                           RoutedEventArgs e)
        {
            mostrarTela(new Titanium.Cadastro.MarcasFabricantes.ListaMarcasFabricantes(), sender);
        }

        private void UnidadeMedida_Click(object sender,
                                         RoutedEventArgs e)
        {
            mostrarTela(new ListaUnidadeMedida(), sender);
        }

        private void RestauraCopiaSub_Click(object sender,
                                            RoutedEventArgs e)
        {
            new JanelaRestaura { Owner = this }.ShowDialog();
        }

        private void DepartamentoProdutoButton_Cick(object sender,
                                                    RoutedEventArgs e)
        {
            mostrarTela(new ListaDepartamentoProduto(), sender);
        }

        /// <summary>
        /// The static product type is set before the list is created and applies to every product
        /// list opened afterwards, until code sets it again.
        /// </summary>
        private void ProdutoButton_Cick(object sender,
                                        RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Carregando Produtos ativos (até 3000 itens)...", CorFundo.MaterialGreen);
            ListaProduto.TipoProdutoMercadoria = "P";
            mostrarTela(new ListaProduto(), sender);
        }

        private void GrupoProdutoButton_Cick(object sender,
                                             RoutedEventArgs e)
        {
            mostrarTela(new ListaGrupoProduto(), sender);
        }

        private void secaoProduto_Click(object sender,
                                        RoutedEventArgs e)
        {
            mostrarTela(new ListaSecaoProduto(), sender);
        }

        private void gradeCorButton_Click(object sender,
                                          RoutedEventArgs e)
        {
            mostrarTela(new Ralritor.Cadastro.Grades.GradeCor.ListaGradeCor(), sender);
        }

        private void gradeTamanhoButton_Click(object sender,
                                              RoutedEventArgs e)
        {
            mostrarTela(new Ralritor.Cadastro.Grades.GradeTamanho.ListaGradeTamanho(), sender);
        }

        private void gradeLoteButton_Click(object sender,
                                           RoutedEventArgs e)
        {
            mostrarTela(new Ralritor.Cadastro.Grades.GradeLote.ListaGradeLote(), sender);
        }

        private void gradeVencimentoButton_Click(object sender,
                                                 RoutedEventArgs e)
        {
            mostrarTela(new ListaGradeVencimento(), sender);
        }

        private void combinacaoGradeButton_Click(object sender,
                                                 RoutedEventArgs e)
        {
            mostrarTela(new Ralritor.Cadastro.Grades.CombinacaoDeGrades.ListaCombinacaoDeGrades(), sender);
        }

        #endregion Cadastros

        #region Ferramentas

        /// <summary>
        /// Opens the same calculator as F12.
        /// </summary>
        private void Calculadora_Click(object sender,
                                       RoutedEventArgs e)
        {
            new Calculadora().ShowDialog();
        }

        private void Agenda_Click(object sender,
                                  RoutedEventArgs e)
        {
            new PopupAgenda(this).ShowDialog();
        }

        /// <summary>
        /// Opens the profile editor for users other than code 0 and then applies the header color
        /// again, since the profile may have changed it.
        /// </summary>
        private void MeuPerfil_Click(object sender,
                                     RoutedEventArgs e)
        {
            if (UsuarioRegistrado.codi_usuario == 0)
            {
                MensagemAlerta.Exibe("O usuário TPS não possui perfil.", CorFundo.MaterialRed);
                return;
            }
            // The profile window gets a new context of its own and is modal, so the color refresh
            // below runs only after it closes.
            new MeuPerfil(new TitaniumEntidades(ConexaoStringTitanium)) { Owner = this }.ShowDialog();
            // This repeats the color handling of Window_Activated, including silently ignoring a
            // color text that BrushConverter cannot parse.
            if (!String.IsNullOrEmpty(UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    CorMenu = new BrushConverter().ConvertFromString(UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;
                    nomeEmpresaLabel.Foreground =
                        nomeEmpresaLabel.Foreground =
                        razaoSocialEmpresaLabel.Foreground =
                        nomeComputadorLabel.Foreground =
                        nomeUsuarioLabel.Foreground = nomeServidorLabel.Foreground = periodoAtivoLabel.Foreground = CorMenu;
                }
                catch
                {
                }
            }
        }

        #endregion Ferramentas

        #region Fiscal

        private void emissoresNf_Click(object sender,
                                       RoutedEventArgs e)
        {
            mostrarTela(new Ralritor.Cadastro.EmissorNf.ListaEmissorNf(), sender);
        }

        private void CombinacaoTributaria_Click(object sender,
                                                RoutedEventArgs e)
        {
            mostrarTela(new ListaCombinacaoTributaria(), sender);
        }

        private void Cfop_Click(object sender,
                                RoutedEventArgs e)
        {
            mostrarTela(new ListaCfop(), sender);
        }

        private void IcmsNf_Click(object sender,
                                  RoutedEventArgs e)
        {
            mostrarTela(new ListaIcmsNf(), sender);
        }

        private void IcmsEcf_Click(object sender,
                                   RoutedEventArgs e)
        {
            mostrarTela(new ListaIcmsEcf(), sender);
        }

        private void PisCofins_Click(object sender,
                                     RoutedEventArgs e)
        {
            mostrarTela(new ListaPisCofins(), sender);
        }

        private void Ipi_Click(object sender,
                               RoutedEventArgs e)
        {
            mostrarTela(new ListaIpi(), sender);
        }

        private void Ncm_Click(object sender,
                               RoutedEventArgs e)
        {
            mostrarTela(new ListaNcm(), sender);
        }

        #endregion Fiscal

        #region Financeiro

        /// <summary>
        /// Payment methods open in the content panel like the other lists.
        /// </summary>
        private void formasPagamento_ButtonClick(object sender,
                                                 RoutedEventArgs e)
        {
            mostrarTela(new ListaFormaPagamento(), sender);
        }

        #endregion Financeiro

        #region Mouse Over

        /// <summary>
        /// The hand cursor set here is a window cursor, while the leave handler clears
        /// Mouse.OverrideCursor instead.
        /// </summary>
        private void urlSite_MouseEnter(object sender,
                                        MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void urlSite_MouseLeave(object sender,
                                        MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// The busy cursor stays set after the browser starts; it is not cleared here.
        /// </summary>
        private void Abrir_Site(object sender,
                                MouseButtonEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            var sInfo = new ProcessStartInfo("http://www.fornecedor.example")
            {
            };
            Process.Start(sInfo);
        }

        #endregion Mouse Over

        #region Movimento

        /// <summary>
        /// The static model value is set before the list is created and stays set for later note
        /// lists; "S" is passed to the list constructor.
        /// </summary>
        private void nfceSaidaButton_Click(object sender,
                                           RoutedEventArgs e)
        {
            ListaNotasFiscais.ModeloNotaFiscal = "65";
            mostrarTela(new ListaNotasFiscais("S"), sender);
        }

        /// <summary>
        /// Opens the point-of-sale sale screen after checks in this order: sale permission, company
        /// allowed for this access point, license, daily cash account, then the staff records. Each
        /// check that fails shows a message or returns without opening anything.
        /// </summary>
        private void PdvVendasButton_OnClick(object sender,
                                             RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Movimento_VendaPdvTL,
                                                          TipoPermissao.Inclusao,
                                                          Window.GetWindow(this),
                                                          false,
                                                          false)) return;
            // An access point company of 0 allows sales for any company; any other value must
            // equal the registered company.
            if (PontoDeAcesso.codi_empresa_venda != 0 &&
                PontoDeAcesso.codi_empresa_venda != EmpresaRegistrada.codi_empresa)
            {
                MensagemAlerta.Exibe("Esse Ponto de Acesso NÃO TEM PERMISSÃO para lançar vendas para a Empresa " +
                                     EmpresaRegistrada.nome_razao_social, CorFundo.MaterialRed);
                return;
            }
            if (GerenciadorLicenca.SistemaBloqueado()) return;
            var contextoCash = new CashEntidades(ConexaoStringCash);
            // Only bank-cash accounts of type "C" that are marked as daily cash count; at least
            // one must exist, and the access point's daily cash account must be one of them.
            var contasCaixaDiario = contextoCash.
                                    cash_banco_caixa.
                                    Where(p => p.tipo_banco_caixa == "C"
                                               && p.stat_caixa_diario).ToList();
            if (contasCaixaDiario.Count() == 0)
                MensagemAlerta.Exibe("Opa! Não há conta de Caixa Diário cadastrada. Portanto, não será possível efetuar vendas.", CorFundo.MaterialRed);
            else if (!contasCaixaDiario.Exists(p => p.codi_banco_caixa == PontoDeAcesso.codi_caixa_diario))
                MensagemAlerta.Exibe("Opa! Falta informar QUAL é o Caixa Diário vinculado a esse Ponto de Acesso.", CorFundo.MaterialYellow);
            else
            {
                Mouse.OverrideCursor = App.AraraCursor;
                // The context is disposed in the finally block, which also runs on the early
                // returns inside the try.
                var contexto = new RalritorEntidades(ConexaoStringRalritor);
                try
                {
                    // This check applies only when the user is linked to a staff record; the first
                    // linked record's status must be one of the letters A, E or V, and a user with
                    // no linked record passes.
                    if (UsuarioRegistrado.geral_funcionario.Any() && !"AEV".Contains(UsuarioRegistrado.geral_funcionario.First().stat_funcionario))
                    {
                        MensagemAlerta.Exibe("Opa. O Vendedor ou Operador de Caixa NÃO ESTÁ Ativo no Cadastro de Funcionários.", CorFundo.MaterialBlue);
                        return;
                    }
                    // Independently of the current user, at least one staff record must be marked
                    // as seller and have one of the same status letters.
                    if (contexto.geral_funcionario.Count(p => p.stat_vendedor.Value && "AEV".Contains(p.stat_funcionario)) == 0)
                    {
                        MensagemAlerta.Exibe("Opa. Não há Vendedor ou Operador de Caixa Ativo no Cadastro de Funcionários.", CorFundo.MaterialBlue);
                        return;
                    }
                    // An unfinished sale is the last base sale record of this access point and
                    // company after materializing the query; if there is one, the user is told it
                    // will be opened for finishing.
                    var vendaEmAberto = contexto.ralritor_venda_base.
                        Where(p => p.codi_ponto_de_acesso == PontoDeAcesso.codi_ponto_de_acesso &&
                                   p.codi_empresa == EmpresaRegistrada.codi_empresa).ToList().LastOrDefault();
                    if (vendaEmAberto != null)
                    {
                        Mouse.OverrideCursor = null;
                        MensagemAlerta.Exibe("A venda N.º " + vendaEmAberto.codi_venda + @" não foi concluída. Essa venda será aberta para que seja FINALIZADA.", CorFundo.MaterialYellow);
                    }
                    // The sale found above, or null when there is none, goes to the detail screen,
                    // which is put into edit mode and shown in a modal popup that uses the same
                    // context.
                    var detalhe = new DetalheVendaPdv(contexto, vendaEmAberto);
                    detalhe.detalheBase.entraEdicao(true);
                    var popUp = new Popup(detalhe, this);
                    popUp.ShowDialog();
                }
                finally
                {
                    contexto?.Dispose();
                }
            }
        }

        /// <summary>
        /// The sales query screen opens as a list in the content panel, without the sale checks
        /// above.
        /// </summary>
        private void ConsultaVendasButton_OnClick(object sender,
                                                  RoutedEventArgs e)
        {
            mostrarTela(new ListaVendas(), sender);
        }

        #region Ferramentas

        /// <summary>
        /// The busy cursor is set before construction; mostrarTela sets it again and clears it when
        /// done.
        /// </summary>
        private void pontoDeAcessoButton_Click(object sender,
                                               RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaPontoAcesso(), sender);
        }

        /// <summary>
        /// Shuts the whole application down unless PopupSair.botaoClicado is "T"; with "T", the
        /// application keeps running on whatever windows are still open.
        /// </summary>
        private void Window_Closed(object sender,
                                   EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
            if (PopupSair.botaoClicado != "T") Application.Current.Shutdown();
        }

        #endregion Ferramentas

        #endregion Movimento

        /// <summary>
        /// The daily cash list opens in the content panel like the other lists.
        /// </summary>
        private void caixaDiarioButton_Click(object sender,
                                             RoutedEventArgs e)
        {
            mostrarTela(new ListaCaixaDiario(), sender);
        }

        // Chama a lista de Caixas
        private void BancosButton_Click(object sender,
                                        RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaBancosCaixa(), sender);
        }

        private void DevolucaoVendasButton_Click(object sender,
                                                 RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaDevolucaoVenda(), sender);
        }

        private void Cest_Click(object sender,
                                RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaCest(), sender);
        }

        /// <summary>
        /// The offline license release window is modal and owned by this window.
        /// </summary>
        private void LicencaOffLine_Click(object sender,
                                          RoutedEventArgs e)
        {
            new Titanium.Ambiente.LicensaSoftware.LiberacaoLicencaOffLine { Owner = this }.ShowDialog();
        }

        /// <summary>
        /// The list is created with a null argument.
        /// </summary>
        private void SubstTribMT_Click(object sender,
                                       RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaSubstTribMT(null), sender);
        }

        /// <summary>
        /// The hand cursor is set on the window while the pointer is over the element, and the
        /// arrow is restored on leave.
        /// </summary>
        private void UIElement_OnMouseEnter(object sender,
                                            MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void UIElement_OnMouseLeave(object sender,
                                            MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Opens the system's default handler for the web chat link in a new process.
        /// </summary>
        private void Abrir_Whatsapp(object sender,
                                    MouseButtonEventArgs e)
        {
            var sInfo = new ProcessStartInfo("https://web.whatsapp.com/send?1=pt_BR&phone=5500000000000");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Runs an administrative TEF exchange through files: it writes a request, waits for a
        /// response file, reads a receipt name from it, then copies the file, prints the receipt
        /// and, for a cancellation, confirms the transaction. It needs a provider value of 1 and
        /// the special permission to reprint TEF receipts.
        /// </summary>
        private void AdminTefButton_Click(object sender, RoutedEventArgs e)
        {
            //Abre a Tela de ADM
            if (PontoDeAcesso.prov_tef == 1 && GerenciadorPermissoes.UsuarioAtualPossui(Cash.Permissoes.ReimprimirComprovantesTef, TipoPermissao.Especial, null))
            {
                //1- Deleta o Arquivo de Resposta, se existir.
                GerenciadorArquivos.DeletarArquivo(GerenciadorTef.PathArqResposta);

                //2- Escreve o TXT Original (000-000 = ADM)
                var txtRqsAdm = new StringBuilder();
                // Each request line has the form "field = value", and the file ends with the
                // 999-999 line.
                txtRqsAdm.Append("000-000 = ADM\r\n");
                txtRqsAdm.Append("001-000 = 1\r\n");
                txtRqsAdm.Append("999-999 = 0\r\n");
                GerenciadorArquivos.GravarArquivoTxt(txtRqsAdm.ToString(), GerenciadorTef.PathArqRequisicao);
            }
            else return;

            //3- Aguardo 60 segundos até receber uma resposta (ou o Limite de 30s do TEF der TIMEOUT)
            //3.1- Piso para aguardar PinPad se preparar
            var contagemInicial = 1;
            // The first wait sleeps one second per pass and ends when the response file appears or
            // the counter reaches 30, which is at most 29 passes.
            var contagemMaxima = 30;
            MensagemStatus.ExibeStatus("Conectando PinPad...", CorFundo.MaterialBlue);
            while ((!File.Exists(GerenciadorTef.PathArqResposta)) && contagemInicial < contagemMaxima)
            {
                System.Threading.Thread.Sleep(1000);
                contagemInicial++;

                //Verifica se deve fechar o compromisso por nâo ter sido lido ainda
                if (contagemInicial > 10)
                {
                    // From the tenth pass on, a request file that still exists is taken to mean
                    // the request has not been picked up yet; the user is asked whether to keep
                    // waiting, for example with 19 passes left when the counter is 11, and the
                    // second button stops the wait.
                    if (File.Exists(GerenciadorTef.PathArqRequisicao))
                    {
                        var mensagem = "Aguardando PinPad...";
                        if (MensagemAlerta.Pergunta(mensagem + (contagemMaxima - contagemInicial), CorFundo.MaterialBlue, BotoesVisiveis.Dois) == BotaoSelecao.BotaoDois)
                        {
                            break;
                        }
                    }
                }
            }
            //4- Apaga arquivo de requisição, se ainda existir
            GerenciadorArquivos.DeletarArquivo(GerenciadorTef.PathArqRequisicao);
            // The request file is deleted whatever ended the first wait, so a late pickup cannot
            // start another exchange.
            MensagemStatus.LimpaMensagemStatus();

            //5- 3.2- Aguardo a resposta do PinPad
            contagemInicial = 1;
            // The second wait allows up to 59 more one-second passes for the response, and ends at
            // once when the file already exists.
            contagemMaxima = 60;
            while ((!File.Exists(GerenciadorTef.PathArqResposta)) && contagemInicial < contagemMaxima)
            {
                System.Threading.Thread.Sleep(1000);
                contagemInicial++;
            }

            //5.1- Arquivo de Resposta não encontrado, escape da rotina
            if (!File.Exists(GerenciadorTef.PathArqResposta)) return;

            // The response is read line by line until the first line that yields a receipt name; a
            // file with none of these markers leaves the name empty, and nothing is copied or
            // printed.
            var nomeArquivoCanhoto = "";
            using (var sr = new StreamReader(GerenciadorTef.PathArqResposta, Encoding.Default, true))
            {
                var linhaAtual = sr.ReadLine();
                while (linhaAtual != null && String.IsNullOrEmpty(nomeArquivoCanhoto))
                {
                    // A line holding EXTRATO names the receipt "EXTRATO", and the 012-000 field
                    // names it "CANCELAMENTO", which also triggers the confirmation at the end.
                    if (linhaAtual.Contains("EXTRATO")) nomeArquivoCanhoto = "EXTRATO";
                    else if (linhaAtual.Contains("012-000 ="))
                        nomeArquivoCanhoto = "CANCELAMENTO";
                    else if (linhaAtual.Contains("713-011 ="))
                        nomeArquivoCanhoto = linhaAtual.Replace("713-011 =", "").Replace("DOC =", "").Substring(0, 6);
                    else if (linhaAtual.Contains("715-012 ="))
                        nomeArquivoCanhoto = linhaAtual.Replace("715-012 =", "").Replace("DOC =", "").Substring(0, 6);
                    else if (linhaAtual.Contains("713-013 ="))
                        nomeArquivoCanhoto = linhaAtual.Substring(linhaAtual.Length - 6, 6);
                    else if (linhaAtual.Contains("715-013 ="))
                        nomeArquivoCanhoto = linhaAtual.Substring(linhaAtual.Length - 6, 6);
                    linhaAtual = sr.ReadLine();
                }
                sr.Close();
            }

            // The text printed with the receipt combines the access point name and the operator's
            // user name.
            var infoPdv = "PDV:" + PontoDeAcesso.nome_ponto_de_acesso + "  Oper.:" + UsuarioRegistrado.nome_usuario;
            if (!String.IsNullOrEmpty(nomeArquivoCanhoto))
            {
                // The response is copied to a fixed folder under the receipt name with the .NSU
                // extension before printing, and printing is given the same name.
                GerenciadorArquivos.CopiarArquivo(GerenciadorTef.PathArqResposta, "C:\\Cliente\\Resp\\" + nomeArquivoCanhoto + ".NSU");
                GerenciadorTef.ImprimirComprovanteMeioEletronico(infoPdv, nomeArquivoCanhoto);
                // Only a cancellation response calls the confirmation routine after printing.
                if (nomeArquivoCanhoto == "CANCELAMENTO")
                    GerenciadorTef.ConfirmaTransacaoTefElgin();
            }
        }

        #endregion Private Methods
    }
}
