/*
 * Code-behind for the main menu window. The constructor fills the header labels from the logged-in
 * user, company and parameters, and loads the user photo, the background and the company logo,
 * clearing any stored path whose file no longer exists. It then registers and runs each module's
 * automatic routines and starts the automatic backup; after the first render it shows the notice
 * window and builds the shortcut map. Most menu handlers build a new list control and pass it to
 * mostrarTela, which checks licence, permission and version, may show a composite search dialog,
 * then stacks the control in conteudoPrincipal over the hidden tab panorama. BotoesAbaAtual is
 * rebuilt on every tab change and is read by MetroWindow_PreviewKeyDown to turn a key into a
 * click; F6 to F9 switch tabs by selecting them and simulating real key presses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Objects;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Cash;
using Frota;
using Frota.Cadastro.ControlePneu.Pneus;
using Frota.Cadastro.ControlePneu.PosicaoPneu;
using Frota.Cadastro.ControlePneu.TipoPneu;
using Frota.Cadastro.DestinacaoOutrasSaidas;
using Frota.Cadastro.DocumentacaoVistoria;
using Frota.Cadastro.GrupoPecasServicos;
using Frota.Cadastro.LocalizacaoPeca;
using Frota.Cadastro.PecaReposicao;
using Frota.Cadastro.ServicoManutencao;
using Frota.Movimento.AjustesEstoqueAlmoxarifado;
using Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoIndividual;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina;
using Frota.Movimento.Almoxarifado.VendasAlmoxarifado;
using Frota.Movimento.BombaCombustivel.AbastecimentoVeiculoMaquina;
using Frota.Movimento.BombaCombustivel.FichaMovimentoEstoqueCombustivel;
using Frota.Movimento.BombaCombustivel.VendaCombustivel;
using Frota.Movimento.ControlePneu;
using Frota.Movimento.DocumentoVistoria.DocumentoVistoria;
using Frota.Movimento.ManutencaoVeiculoMaquina;
using Frota.Movimento.OutrasSaidasAlmoxarifado;
using Ralritor;
using Ralritor.Cadastro.Contabilista;
using Ralritor.Cadastro.EmissorNf;
using Ralritor.Cadastro.SecaoProduto;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Movimento.ContasReceberAgrupamentoComNfe;
using Ralritor.Movimento.ConhecimentoTransporte;
using Ralritor.Movimento.MDFe;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.Orcamento;
using Ralritor.Movimento.SpedFiscal.ConsumoEnergia;
using Ralritor.Movimento.SpedFiscal.ServicoComunicacao;
using Ralritor.Movimento.SpedFiscal.VendasCartaoDebitoCredito;
using Ralritor.Movimento.Venda;
using Titanium;
using Titanium.Ambiente.CopiasSeguranca;
using Titanium.Ambiente.Empresa;
using Titanium.Ambiente.LicensaSoftware;
using Titanium.Ambiente.Usuarios;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.DepartamentoSetor;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.MarcasFabricantes;
using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.PontoAcesso;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.TabelasBase.Cargos;
using Titanium.Cadastro.TabelasBase.Municipios;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using Titanium.Cadastro.Transportadoras;
using Titanium.Cadastro.Transportadores;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Cadastro.VendedoresRepresentantes;
using Titanium.Controles;
using Titanium.Movimento.CartaFrete;
using Titanium.Utilitarios;
using Window = System.Windows.Window;
using Button = System.Windows.Controls.Button;
using StackPanel = System.Windows.Controls.StackPanel;
using Cash.FolhaPagamento.DecimoTerceiro;
using Cash.FolhaPagamento.FolhaMensal;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.TransferenciaFinanceira;
using Cash.Movimento.ContasReceber;
using Cash.Movimento.ChequesRecebidos;
using Cash.Movimento.ChequesEmitidos;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ContaCliente;
using Cash.Movimento.ContasPagar;
using Cash.Movimento.ContasPagarProvisao;
using Frota.Cadastro.BombasCombustivel;
using Frota.Movimento.Almoxarifado.EntradasAlmoxarifado;
using Frota.Movimento.BombaCombustivel.EntradaCombustivel;
using Frota.Movimento.BombaCombustivel.OutraSaidaCombustivel;
using Ralritor.Cadastro.Produto;
using Ralritor.Cadastro.TabelasFiscais.Ipi;
using Ralritor.Cadastro.TabelasFiscais.IcmsEcf;
using Ralritor.Cadastro.TabelasFiscais.IcmsNf;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Cadastro.TabelasFiscais.PisCofins;
using Ralritor.Cadastro.DepartamentoProduto;
using Ralritor.Movimento.Estoque.EntradaProduto;
using Ralritor.Movimento.SpedFiscal.EfdIcmsIpi;
using Ralritor.Movimento.SpedFiscal.InventarioFiscal;
using Cash.Cadastro.BandeiraCartao;
using Cash.Cadastro.FormaPagamento;
using Cash.Cadastro.BancosCaixa;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Cadastro.Financeiro.EmitenteCheque;
using Cash.Cadastro.Financeiro.StatusCheque;
using Ralritor.Movimento.CTe;
using Dalvatec.Cadastro.CortadoresExtracaoMadeira;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.GruposMadeiraSerrada;
using Dalvatec.Cadastro.LotesExtracao;
using Dalvatec.Cadastro.MatosExtracao;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Cadastro.SerrariasProducao;
using Dalvatec.Cadastro.TiposMadeiraSerrada;
using Dalvatec.Cadastro.TurnosProducao;
using Dalvatec.Movimento.AlteracaoCadastroToras;
using Dalvatec.Movimento.ConfirmacaoTorasPatio;
using Dalvatec.Movimento.EntradaToras;
using Dalvatec.Movimento.EstoqueMadeiraSerrada;
using Dalvatec.Movimento.EstoqueToras;
using Dalvatec.Movimento.ExtracaoToras;
using Dalvatec.Movimento.OutrasEntradasMadeiraSerrada;
using Dalvatec.Movimento.OutrasSaidasMadeiraSerrada;
using Dalvatec.Movimento.OutrasSaidasToras;
using Dalvatec.Movimento.PedidoVenda;
using Dalvatec.Movimento.ProducaoMadeiraSerrada;
using Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada;
using Dalvatec.Movimento.RomaneioDeCargaAtacado;
using Dalvatec.Movimento.RomaneioDeCargaVarejo;
using Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada;
using Dalvatec.Movimento.SerragemToras;
using Dalvatec.Movimento.TransporteToras;
using Dalvatec.Movimento.VendaToras;
using Dalvatec.Utilitarios;

namespace DalvatecTitanium
{
    public partial class PrincipalDalvatecTitanium 
    {
        /// <summary>
        /// True until the first F6, F7, F8 or F9 press handled by MetroWindow_KeyDown; that press
        /// alone sends an extra Down after the two Tabs, then the flag stays false for the life of
        /// the window.
        /// </summary>
        private bool PrimeiroUso = true;
        /// <summary>
        /// Maps each top-level button and each submenu button of the selected tab to its shortcut
        /// key. GeraListaBotoesEAtalhos clears and refills it, and MetroWindow_PreviewKeyDown reads
        /// it. The key is the button, so two buttons may share a shortcut but one button can appear
        /// only once.
        /// </summary>
        private readonly Dictionary<Button, Key> BotoesAbaAtual = new Dictionary<Button, Key>();

        /// <summary>
        /// The order of steps matters: the status handler is attached before any status text is
        /// set, the labels and images are filled before the automatic routines run, and the notice
        /// and shortcut map wait for ContentRendered.
        /// </summary>
        public PrincipalDalvatecTitanium()
        {
            InitializeComponent();

            // Dispatcher.Invoke runs the label update on the window's thread, so StatusAtual can
            // be changed from whichever thread raises the event. The spinner image shows only
            // while the status text is non-blank, so setting it to "" later hides it.
            StatusAtualAlterado += (s, e) => Dispatcher.Invoke(new Action(() =>
            {
                carregandoOperacaoParalelaImage.Visibility = string.IsNullOrWhiteSpace(base.StatusAtual) ? Visibility.Collapsed : Visibility.Visible;
                statusAtualLabel.Content = StatusAtual;
            }));

            // Set after the handler above is attached, so this loading text reaches the status
            // label and makes the spinner visible.
            StatusAtual = "Carregando a Página Principal...";

            // An empty colour string keeps the labels' default foreground. An unparsable one makes
            // ConvertFromString throw, and the empty catch skips the whole assignment. CorMenu is
            // also used later by Panorama_SelectionChanged for headers of tabs that are not
            // selected.
            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    CorMenu = new BrushConverter { }
                        .ConvertFromString(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;

                    nomeEmpresaLabel.Foreground =
                        razaoSocialEmpresaLabel.Foreground =
                            nomeComputadorLabel.Foreground =
                                nomeUsuarioLabel.Foreground =
                                    nomeServidorLabel.Foreground =
                                        periodoAtivoLabel.Foreground = CorMenu;
                }
                catch { }
            }

            // When the version string has no '.', the spinner is hidden right away, although any
            // later status change runs the handler above and sets its visibility again.
            if (!Login.VersaoSistema.Contains('.'))
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;

            CarregaDadosEmpresaAtiva();

            // In the format string, "à" and "s" are escaped so they print as literal text; an
            // unescaped 's' would be read as the seconds specifier. The output looks like
            // "dd/MM/yy às HH:mm" followed by the user's name.
            nomeUsuarioLabel.Content = "Login em " + Login.HoraLogin.ToString("dd/MM/yy \\à\\s HH:mm") + " - " +
                                       Login.UsuarioRegistrado.nome_usuario;
            // This text is overwritten near the end of the constructor, where the load time is
            // appended.
            nomeComputadorLabel.Content = "Ponto de Acesso:" + Login.PontoDeAcesso.nome_ponto_de_acesso;
            // Shows the database address and database name from the application settings; the name
            // is upper-cased, so .ToUpper needs nomeBanco to be non-null.
            nomeServidorLabel.Content = "Servidor_:" + Titanium.Settings.Default.enderecoBanco + " (" +
                                        Titanium.Settings.Default.nomeBanco.ToUpper() + ")";
            // data_periodo_ativo is a nullable date and .Value throws when it has no value, so the
            // active period must be set before this window is built.
            periodoAtivoLabel.Content = "Movimento a partir de " +
                                        Login.ClienteValrazo.data_periodo_ativo.Value.ToShortDateString();

            // Exibe a descrição da forma de cálculo da cubicagem de toras 
            // quando for definido o cálculo da cubicagem de toras por serraria
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Dalvatec.Parametros.DEFINIR_CALCULO_CUBICAGEM_TORAS_POR_SERRARIA) == "S")
            {
                // TryParse leaves 0 when the parameter is missing or not a number. Zero selects
                // the round-log formula text, and any other value is appended to the board-foot
                // formula. For example, a parameter of 12 gives "Altura x Largura x Comprimento x
                // 12". The decimal is printed in the current culture.
                var conversaoPolegada = new decimal(0);
                decimal.TryParse(
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Dalvatec.Parametros.CONVERSAO_POLEGADA), out conversaoPolegada);

                metodoCubicagemLabel.Content = "Cubicagem de Toras = " +
                    ((conversaoPolegada == new decimal(0)) ? "Comprimento x Pi(3,1416) x Raio²" : "Altura x Largura x Comprimento x " + conversaoPolegada);
            }

            // A stored photo path whose file is missing is cleared and saved, so the yellow
            // warning appears only once rather than on every login. An empty path skips both
            // branches and leaves the default image.
            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_imagem) &&
                !File.Exists(Login.UsuarioRegistrado.path_imagem))
            {
                var caminhoImagem = Login.UsuarioRegistrado.path_imagem;
                Login.UsuarioRegistrado.path_imagem = null;
                Login.ContextoTitanium.SaveChanges();
                MensagemAlerta.Exibe(
                    "\nFoto/Imagem do Usuário NÃO LOCALIZADA:\n" + caminhoImagem + "\n\n" +
                    "Para corrigir acesse Ferramentas/Meu Perfil.\n", CorFundo.AmareloAlerta);
            }
            else if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_imagem))
            {
                try
                {
                    // CacheOption OnLoad reads the whole file during EndInit, so the file is not
                    // kept locked after loading. IgnoreImageCache makes WPF read the file again
                    // even when the same URI was loaded before, so a replaced photo shows its new
                    // content.
                    var img = new BitmapImage();
                    img.BeginInit();
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    // new Uri needs an absolute path; a relative one throws UriFormatException,
                    // which the catch below turns into the blue "failure to load" alert instead of
                    // an exception.
                    img.UriSource = new Uri(Login.UsuarioRegistrado.path_imagem);
                    img.EndInit();
                    usuarioImage.Source = img;
                }
                catch
                {
                    MensagemAlerta.Exibe(
                        "Falha ao carregar a Foto do Usuário:\n" +
                        Login.UsuarioRegistrado.path_imagem,
                        CorFundo.Azul);
                }
            }

            // Same missing-file handling as for the photo: the stale background path is cleared
            // and saved before the warning is shown.
            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_fundo) &&
                !File.Exists(Login.UsuarioRegistrado.path_fundo))
            {
                var caminhoFundo = Login.UsuarioRegistrado.path_fundo;
                Login.UsuarioRegistrado.path_fundo = null;
                Login.ContextoTitanium.SaveChanges();
                MensagemAlerta.Exibe("\nImagem de Fundo de Tela NÃO LOCALIZADA:\n" +
                                     caminhoFundo +
                                     "\n\nPara corrigir acesse Ferramentas/Meu Perfil.\n",
                    CorFundo.AmareloAlerta);
            }
            else if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.path_fundo))
            {
                try
                {
                    // Same load pattern as the photo. The result replaces the ImageSource of the
                    // window's existing Background brush. If Background is not an ImageBrush, the
                    // cast yields null and the assignment throws into the catch below.
                    var img = new BitmapImage();
                    img.BeginInit();
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    img.UriSource = new Uri(Login.UsuarioRegistrado.path_fundo);
                    img.EndInit();
                    (Background as ImageBrush).ImageSource = img;
                }
                catch
                {
                    MensagemAlerta.Exibe(
                        "Falha ao carregar a Tela de Fundo do Usuário:\n" +
                        Login.UsuarioRegistrado.path_fundo,
                        CorFundo.Azul);
                }
            }

            // The logo path is a company-level parameter, not a per-user one, so the reset below
            // clears it for every user of this company.
            var caminho = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                Titanium.Parametros.CAMINHO_LOGOTIPO_TRANSPORTES_EMPRESA);

            // A missing file makes DefineParametro store "" in the parameter, so the next login
            // skips both branches instead of warning again.
            if (!string.IsNullOrEmpty(caminho) && !File.Exists(caminho))
            {
                GerenciadorParametros.DefineParametro(Login.EmpresaRegistrada,
                    Titanium.Parametros.CAMINHO_LOGOTIPO_TRANSPORTES_EMPRESA, "");
                MensagemAlerta.Exibe(
                    "\nLogotipo da Empresa NÃO LOCALIZADO:\n" + caminho + "\n\n" +
                    "Para corrigir, acesse Ferramentas/Ambiente/Empresas, Parâmetros.\n",
                    CorFundo.AmareloAlerta);
            }
            else if (!string.IsNullOrEmpty(caminho))
            {
                try
                {
                    // Same OnLoad and IgnoreImageCache loading as above; the URI is built from the
                    // parameter read again rather than from caminho.
                    var img = new BitmapImage();
                    img.BeginInit();
                    img.CacheOption = BitmapCacheOption.OnLoad;
                    img.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                    img.UriSource =
                        new Uri(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                            Titanium.Parametros.CAMINHO_LOGOTIPO_TRANSPORTES_EMPRESA));
                    img.EndInit();
                    empresaImage.Source = img;
                }
                catch
                {
                    MensagemAlerta.Exibe(
                        "Falha ao carregar o Logotipo da Empresa:\n" +
                        caminho,
                        CorFundo.Azul);
                }
            }

            // Clears the loading message, which also collapses the spinner through the handler
            // attached above.
            StatusAtual = "";

            // Hands the content panel and the tab control to the PainelPrincipal and PanoramaAtual
            // properties. They are assigned before the automatic routines run.
            PainelPrincipal = conteudoPrincipal;
            PanoramaAtual = panoramaTabControl;

            // Adiciona os movimentos automáticos de cada módulo.
            AdicionaMovimentoAutomatico(typeof(Titanium.MovimentoAutomatico));
            // Each module's MovimentoAutomatico type is registered in turn (Titanium, Cash, Frota,
            // Ralritor, Dalvatec), and the single ExecutaMovimentosAutomaticos call below runs
            // what was registered.
            AdicionaMovimentoAutomatico(typeof(Cash.MovimentoAutomatico));
            AdicionaMovimentoAutomatico(typeof(Frota.MovimentoAutomatico));
            AdicionaMovimentoAutomatico(typeof(Ralritor.MovimentoAutomatico));
            AdicionaMovimentoAutomatico(typeof(Dalvatec.MovimentoAutomatico));

            // Invoca os movimentos adicionados
            ExecutaMovimentosAutomaticos();

            // Para usuários diferentes do código 0, remove o primeiro item do menu "Ambiente" em Ferramentas
            if (Login.UsuarioRegistrado.codi_usuario != 0)
                FerramentasPanel.Principal.First(p => p.Titulo == "_Ambiente").SubMenu.RemoveAt(0);

            // Clears any status text the automatic routines left behind before the backup starts.
            StatusAtual = "";
            // Starts the automatic backup with this window as its parent, using the backup folder
            // set on the current access point.
            GerenciadorBackup.BackupAutomatico(Window.GetWindow(this), Login.PontoDeAcesso.path_backup_ponto_acesso);
            // Releases any cursor override set earlier, so the normal cursor returns once loading
            // is done.
            Mouse.OverrideCursor = null;

            // Replaces the access-point label set earlier, appending the time from login to now as
            // hh:mm:ss, so the label shows how long the whole load took.
            nomeComputadorLabel.Content = "Ponto de Acesso:"+Login.PontoDeAcesso.nome_ponto_de_acesso+"  Carga:"+GerenciadorTempo.TempoDecorridoHhMmSs(Login.HoraLogin, DateTime.Now);

            DateTime proximoAvisoAniversariantesExibidoEm;
            // TryParse yields DateTime.MinValue when the parameter is missing or invalid, and that
            // never equals Today, so the birthday notice is shown. The date is the one the
            // notice's "don't show today" writes.
            DateTime.TryParse(GerenciadorParametros.ObterParametro(Login.UsuarioRegistrado, Titanium.Parametros.U_DATA_NAO_EXIBIR_TELA_AVISO_AO_LOGAR), out proximoAvisoAniversariantesExibidoEm);

            // The notice takes this window as Owner, which WPF accepts only once the window is
            // shown, so it opens (and what follows it) after Show.
            ContentRendered += (sender, args) =>
            {
                // The notice is skipped only when the stored date is exactly today; any other
                // date, including MinValue from a failed parse, shows it. ShowDialog blocks, so
                // the code below runs after the notice closes.
                if (proximoAvisoAniversariantesExibidoEm != DateTime.Today)
                {
                    var avisoAniversariantes = new AvisoAniversariantes(Window.GetWindow(this), true);
                    avisoAniversariantes.ShowDialog();
                }
                // Builds the shortcut map for the tab that is selected when the window first
                // renders.
                GeraListaBotoesEAtalhos();

                // These are real keyboard events sent through the operating system. F7 reaches
                // MetroWindow_KeyDown, which selects the Movimento tab and sends two Tabs (and a
                // Down on first use); this extra Tab then moves focus one more step.
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            };
        }

        /// <summary>
        /// Sets the company name label as an optional "code-" prefix, then the trade name in upper
        /// case, then " (INATIVA)" when the company is inactive. The legal name goes in the label
        /// below, which is hidden when it would only repeat the same text.
        /// </summary>
        private void CarregaDadosEmpresaAtiva()
        {
            try
            {
                nomeEmpresaLabel.Content = "";

                // The code prefix appears only when more than one company exists. If the count
                // query throws, the catch leaves the label empty, so the trade name is shown
                // without a code.
                if (Login.ContextoTitanium.sistema_empresa.Count() > 1)
                    nomeEmpresaLabel.Content = Login.EmpresaRegistrada.codi_empresa + "-";
            }
            catch { }

            // += on the object-typed Content works as string concatenation because Content already
            // holds a string. For example, company 3, trade name "abc", inactive gives "3-ABC
            // (INATIVA)".
            nomeEmpresaLabel.Content += Login.EmpresaRegistrada.nome_fantasia.ToUpper();

            if (!Login.EmpresaRegistrada.stat_ativa)
                nomeEmpresaLabel.Content += " (INATIVA)";

            razaoSocialEmpresaLabel.Content = Login.EmpresaRegistrada.nome_razao_social;

            // Equals compares the two string values, so the legal-name label is hidden only when
            // it matches the built text exactly. This happens for example with a single active
            // company whose legal name is already upper case and equal to the trade name.
            if (Equals(nomeEmpresaLabel.Content, razaoSocialEmpresaLabel.Content))
                razaoSocialEmpresaLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Rebuilds BotoesAbaAtual from the selected tab. It collapses every top-level button and
        /// attaches arrow-key handlers that move to a neighbouring tab from the outer columns. It
        /// returns early when no TabItem is selected, leaving the map as it was.
        /// </summary>
        private void GeraListaBotoesEAtalhos()
        {
            var tabItem = panoramaTabControl.SelectedItem as TabItem;
            if (tabItem == null)
                return;

            // Cleared first because Add throws on a button that is already a key; without this, a
            // second call for the same tab would fail.
            BotoesAbaAtual.Clear();
            foreach (var botao in (tabItem.Content as Panorama).Principal)
            {
                botao.EstaExpandido = false;
                // KeyConverter turns the Atalho text into a Key; for example "A" becomes Key.A.
                // Text it cannot convert makes ConvertFrom throw, so every button and submenu in
                // the tab needs a valid shortcut.
                BotoesAbaAtual.Add(botao, (Key)new KeyConverter().ConvertFrom(botao.Atalho));

                foreach (var subMenu in botao.SubMenu)
                    BotoesAbaAtual.Add(subMenu, (Key)new KeyConverter().ConvertFrom(subMenu.Atalho));

                // The handler captures botao and tabItem from this call, so it always tests
                // against the panorama of the tab that was selected when it was attached.
                botao.PreviewKeyDown += (e, args) =>
                {
                    // Left on a button in the first column moves to the tab on the left by
                    // simulating that tab's function key: index 1 sends F6, 2 sends F7, 3 sends
                    // F8. At index 0 no key is sent, but the event is still marked handled, so
                    // focus stays where it is.
                    if (args.Key == Key.Left)
                        if (botao.Parent
                                 .Equals((tabItem.Content as Panorama)
                                 .col1StackPanel))
                        {
                            if (panoramaTabControl.SelectedIndex == 1)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F6);
                            if (panoramaTabControl.SelectedIndex == 2)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
                            if (panoramaTabControl.SelectedIndex == 3)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F8);

                            args.Handled = true;
                        }

                    // Right moves to the next tab only from the last column that has any children.
                    // Empty StackPanels are removed first, so a layout whose right-hand columns
                    // are empty still treats its rightmost filled column as the edge.
                    if (args.Key == Key.Right)
                    {
                        var panorama = (tabItem.Content as Panorama);
                        var lista = panorama.Children.OfType<StackPanel>().ToList();
                        lista.RemoveAll(p => p.Children.Count == 0);

                        if (botao.Parent.Equals(lista.Last()))
                        {
                            // Index 0 sends F7, 1 sends F8, 2 sends F9. Index 3 has no tab to its
                            // right, so the key is only marked handled.
                            if (panoramaTabControl.SelectedIndex == 0)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
                            if (panoramaTabControl.SelectedIndex == 1)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F8);
                            if (panoramaTabControl.SelectedIndex == 2)
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);

                            args.Handled = true;
                        }
                    }
                };
            }
        }

        /// <summary>
        /// Shows a screen in the main panel. It checks licence, access permission and version, may
        /// show the composite search dialog, then adds the control to conteudoPrincipal over the
        /// collapsed tab panorama. sender is the button that opened the screen, and focus goes back
        /// to it when the panel hides.
        /// </summary>
        private void mostrarTela(object conteudo, object sender)
        {
            // When the system is blocked, Window_Activated is called with nulls so the title and
            // licence footer refresh to show the state, and nothing is opened.
            if (GerenciadorLicenca.SistemaBloqueado())
            {
                Window_Activated(null, null);
                return;
            }

            // Switches to the application's busy cursor for the checks below. Every early return
            // after a failed permission check resets it to null.
            Mouse.OverrideCursor = App.AraraCursor;
            #region Verifica permissão de acesso e versão antes de exibir a tela.
            // Only ILista controls carry a PermissaoTela, so only they get the permission check,
            // and only they can open the composite search below; any other control is added
            // directly.
            if (conteudo is ILista)
            {
                if (
                    !GerenciadorPermissoes.UsuarioAtualPossui((conteudo as ILista).PermissaoTela, TipoPermissao.Acessar,
                                                              Window.GetWindow(this), false, true))
                {
                    Mouse.OverrideCursor = null;
                    return;
                }
            }
            // The update is refused only when the network version is newer than the installed one
            // and the installed version is above 0. A 0 installed version skips this check, and so
            // does an equal or older network version.
            var versaoNaRede = GerenciadorAtualizacao.VerificaVersoesNaRede();
            if (Login.VersaoAtualizadaNaRede > Login.VersaoInstaladaNaEstacao && Login.VersaoInstaladaNaEstacao > 0)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", essa versão está desatualizada.\nO Banco de Dados já foi atualizado para a versão " +
                    versaoNaRede, CorFundo.Vermelho);
                return;
            }
            // Memory cleanup runs once all checks have passed and before the new screen is built
            // into the panel.
            GerenciadorMemoria.LimpaLixo();
            #endregion
            
            //Quando a Lista tem Pesquisa Composta definida para abrir primeiro, exibe a janela de pesquisa antes da lista.
            if (conteudo is ILista && (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta != null && (conteudo as ILista).ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta)
            {
                // The cursor is released while the modal search dialog waits for the user, and set
                // back to busy only if a filter was chosen.
                Mouse.OverrideCursor = null;

                // Set to true only by the SelecaoSucesso handler attached below. Closing the
                // dialog any other way leaves it false, so the screen is not added and the method
                // returns.
                var filtroSelecionadoComSucesso = false;

                var c = (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta as Window;

                // Setting Owner keeps the dialog above and tied to the main window while it is
                // modal.
                c.Owner = Window.GetWindow(this);

                (conteudo as ILista).ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (sender1, e) => filtroSelecionadoComSucesso = true;

                // ShowDialog blocks until the search closes, so the flag below already reflects
                // whether SelecaoSucesso fired.
                c.ShowDialog();

                if (!filtroSelecionadoComSucesso)
                    return;

                // Busy cursor again while the chosen filter loads the list that is added next.
                Mouse.OverrideCursor = App.AraraCursor;
            }

            else
            {
                //Quando a Lista usa pesquisa Simples exibe uma mensagem de consulta ao banco.
                MensagemStatus.ExibeStatus("Filtrando lançamentos relevantes...", CorFundo.Azul);
            }


            #region Exibe a Lista na tela principal
            // The newest screen is appended last. MetroWindow_KeyDown relies on this when Escape
            // focuses the last child as the screen on top.
            if (conteudo != null)
                conteudoPrincipal.Children.Add(conteudo as UIElement);

            // Showing the panel and collapsing the tab control is also what disables menu
            // shortcuts: MetroWindow_PreviewKeyDown returns early while the panorama is collapsed.
            conteudoPrincipal.Visibility = Visibility.Visible;
            panoramaTabControl.Visibility = Visibility.Collapsed;
            Mouse.OverrideCursor = null;

            // When the content panel becomes hidden, keyboard focus goes back to the menu button
            // that opened this screen, so keyboard navigation resumes where it left off.
            conteudoPrincipal.IsVisibleChanged += (o, args) =>
                                                      {
                                                          if (!(bool)args.NewValue)
                                                              FocusManager.SetFocusedElement(this,
                                                                                             sender as Button);
                                                      };
            #endregion

        }

        /// <summary>
        /// Bubbling key handler. Escape collapses an open submenu, or else closes the menu or
        /// refocuses the top screen. F6 to F9 select the Cadastro, Movimento, Financeiro and
        /// Ferramentas tabs, F12 opens the calculator, and F10 is swallowed.
        /// </summary>
        private void MetroWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                var tabItem = panoramaTabControl.SelectedItem as TabItem;
                if (tabItem != null)
                {
                    // Finds the first top-level button in the selected tab with any visible
                    // submenu; clicking it again collapses that submenu, and that Escape press
                    // does nothing else.
                    var botao = (tabItem.Content as Panorama).Principal.FirstOrDefault(
                        p => p.SubMenu.Exists(
                            q => q.Visibility == Visibility.Visible));

                    if (botao != null)
                    {
                        botao.PrincipalButton_OnClick(null, null);
                        e.Handled = true;
                        return;
                    }
                }
                
                // With no screen open, Escape leads to the exit dialog. With screens open, it only
                // focuses the topmost one, the last child added by mostrarTela.
                if (conteudoPrincipal.Children.Count == 0)
                    fecharButton_Click(null, null);
                else
                    conteudoPrincipal.Children[conteudoPrincipal.Children.Count - 1].Focus();
            }

            if (e.Key == Key.F6)
            {
                // Selecting the tab raises Panorama_SelectionChanged, which rebuilds the shortcuts
                // and focuses the first button. The two simulated Tabs then move focus into the
                // tab's button area.
                cadastroTabItem.IsSelected = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

                // Only the very first of these tab keys sends the extra Down; PrimeiroUso is
                // shared by F6, F7, F8 and F9, so after any one of them has sent it, none do.
                if (PrimeiroUso)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F7)
            {
                movimentoTabItem.IsSelected = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

                if (PrimeiroUso)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F8)
            {
                financeiroTabItem.IsSelected = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

                if (PrimeiroUso)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
                    PrimeiroUso = false;
                }
            }
            if (e.Key == Key.F9)
            {
                ferramentasTabItem.IsSelected = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

                if (PrimeiroUso)
                {
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Down);
                    PrimeiroUso = false;
                }
            }
            // ShowDialog blocks, so the calculator has to close before the main window takes input
            // again.
            if (e.Key == Key.F12)
            {
                var calculadora = new Calculadora();
                calculadora.ShowDialog();
            }
            // WPF reports F10 as Key.System with the real key in SystemKey. Marking it handled
            // stops it from activating the window's menu mode.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
                e.Handled = true;
        }
        
        /// <summary>
        /// Shows the exit dialog. When it raises NotificaSaidaSistema, a fresh login window opens
        /// before this one closes, so the application still has an open window at that moment.
        /// Window_Closed then decides from PopupSair.botaoClicado whether to shut down.
        /// </summary>
        private void fecharButton_Click(object sender, RoutedEventArgs e)
        {
            var sair = new PopupSair { Owner = this };
            sair.NotificaSaidaSistema += (s, args) =>
            {
                var login = new LoginDalvatecTitanium(false);
                login.Show();
                Close();
            };
            sair.ShowDialog();
        }

        /// <summary>
        /// Rebuilds the shortcut map for the newly selected tab, restyles every tab header,
        /// collapses open submenus of the tab that was left, and focuses the new tab's first
        /// button.
        /// </summary>
        private void Panorama_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            GeraListaBotoesEAtalhos();

            // Each tab header must be a StackPanel whose first child is a Label. The selected tab
            // gets LawnGreen, extra-bold text and full opacity; the others get CorMenu, light text
            // and 0.7 opacity.
            foreach (TabItem tabItem in panoramaTabControl.Items)
            {
                if (e.AddedItems.Contains(tabItem))
                {
                    ((tabItem.Header as StackPanel).Children[0] as Label).Foreground = Brushes.LawnGreen;
                    ((tabItem.Header as StackPanel).Children[0] as Label).FontWeight = FontWeights.ExtraBold;
                    tabItem.Opacity = 1;
                }
                else
                {
                    ((tabItem.Header as StackPanel).Children[0] as Label).Foreground = CorMenu;
                    ((tabItem.Header as StackPanel).Children[0] as Label).FontWeight = FontWeights.Light;
                    tabItem.Opacity = 0.7;
                }
            }

            // Restores full opacity on every top-level button of the newly selected tab.
            var aba = e.AddedItems[0] as TabItem;
            if (aba != null)
                foreach (var botao in (aba.Content as Panorama).Principal)
                    botao.Opacity = 1;

            try
            {
                // On the first selection RemovedItems is empty, so [0] throws and the catch skips
                // the submenu cleanup; on later changes every visible submenu in the tab that was
                // left is collapsed.
                var abaRemovida = e.RemovedItems[0] as TabItem;

                if (abaRemovida != null)
                    foreach (var botao in (abaRemovida.Content as Panorama).Principal)
                        foreach (var submenu in botao.SubMenu
                            .Where(p => p.Visibility == Visibility.Visible))
                            submenu.Visibility = Visibility.Collapsed;
            }
            catch { }

            (((e.AddedItems[0] as TabItem).Content as Panorama).Principal.First()).Focus();
        }

        /// <summary>
        /// Tunnelling handler, so it runs before the focused control sees the key. F11, F2 and F4
        /// work even with a screen open. The menu shortcuts work only while the tab panorama is
        /// visible, and they click the matching visible button through UI Automation.
        /// </summary>
        private void MetroWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F11)
            {
                var popup = new Titanium.Cadastro.Agenda.PopupAgenda(this);
                popup.ShowDialog();
                e.Handled = true;
            }
            else if (e.Key == Key.F2)
                MensagensButton_Click(null, null);
            else if (e.Key == Key.F4)
                TrocarEmpresaButton_Click(null, null);


            // When mostrarTela has collapsed the panorama, a screen is in front, so letters typed
            // there are not taken as menu shortcuts.
            if (panoramaTabControl.Visibility == Visibility.Collapsed)
                return;

            // Keys that match no shortcut in BotoesAbaAtual pass through untouched.
            if (!BotoesAbaAtual.Values.Contains(e.Key))
                return;

            var botoes = BotoesAbaAtual.Where(p => p.Value == e.Key);

            Button botaoAExecutar = new Button();
            botaoAExecutar = null;

            // A visible submenu button always takes the slot, while a visible top-level button
            // takes it only if it is still empty. For example, if key A belongs to top-level
            // button X and to submenu S, S wins whenever it is visible, whatever the order; when S
            // is collapsed, X is used.
            foreach (var botao in
                botoes.Where(
                    botao =>
                    botao.Key.Visibility == Visibility.Visible && 
                    (botao.Key is PrincipalSubButton || botaoAExecutar == null)))
                    botaoAExecutar = botao.Key;

            if (botaoAExecutar == null)
                return;

            // The Invoke pattern of ButtonAutomationPeer raises the button's Click as if it were
            // pressed, so the same handler runs as for a mouse click.
            var peer = new ButtonAutomationPeer(botaoAExecutar);
            var invokeProv = peer.GetPattern(PatternInterface.Invoke) as IInvokeProvider;
            if (invokeProv != null)
                invokeProv.Invoke();

            // Marked handled so the shortcut character does not also reach the focused control.
            e.Handled = true;
        }

        /// <summary>
        /// Opens the manual backup window modally, owned by the main window.
        /// </summary>
        private void GerarBackupSub_Click(object sender, RoutedEventArgs e)
        {
            var popup = new JanelaCopia {Owner = this};
            popup.ShowDialog();
        }

        /// <summary>
        /// Clicking the user photo opens the same profile dialog as the Ferramentas menu entry.
        /// </summary>
        private void usuarioImage_MouseDown(object sender, MouseButtonEventArgs e)
        {
            MeuPerfil_Click(null, null);
        }

        /// <summary>
        /// Opens the same notice window as the one shown after login, but with false as the second
        /// argument instead of true.
        /// </summary>
        private void MensagensButton_Click(object sender, RoutedEventArgs e)
        {
            var avisoAniversariantes = new AvisoAniversariantes(Window.GetWindow(this), false);
            avisoAniversariantes.ShowDialog();
        }

        /// <summary>
        /// Hand cursor while the pointer is over the clickable element; the leave handler below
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
        /// Hands a fixed web address to the shell, so the system's default browser opens it.
        /// </summary>
        private void AbrirSite(object sender, MouseButtonEventArgs e)
        {
            var sInfo = new ProcessStartInfo("http://www.fornecedor.example");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Same shell launch as above, with a fixed messaging address that carries a language and a
        /// phone parameter.
        /// </summary>
        private void AbrirWhatsapp(object sender, MouseButtonEventArgs e)
        {
            var sInfo = new ProcessStartInfo("https://web.whatsapp.com/send?1=pt_BR&phone=5500000000000");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Switches the active company. It needs an empty content panel and the right to change the
        /// companies screen. After a selection it sets up permissions for every user under the new
        /// company, refreshes the logo, labels and tabs behind a fade, and confirms the switch.
        /// </summary>
        private void TrocarEmpresaButton_Click(object sender, RoutedEventArgs e)
        {
            // Refuses while any list or window is stacked in the panel, because those screens were
            // opened for the current company.
            if (conteudoPrincipal.Children.Count > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", Para trocar de empresa, é necessário fechar quaisquer listas ou janelas abertas.", CorFundo.Azul);
                return;
            }

            if (!GerenciadorPermissoes.UsuarioAtualPossui(Titanium.Permissoes.Titanium_Ambiente_EmpresasTL, TipoPermissao.Alterar,
                                                          Window.GetWindow(this), true, false))
                return;

            // The previous code is taken before the dialog opens. Inside the handler
            // Login.EmpresaRegistrada is read again and is expected to hold the newly chosen
            // company.
            var codigoEmpresaAnterior = Login.EmpresaRegistrada.codi_empresa;
            var selecaoTrocaEmpresa = new SelecaoTrocaEmpresa(Login.EmpresaRegistrada.codi_empresa)
                                           {
                                               Owner = this
                                           };
            selecaoTrocaEmpresa.SelecaoSucesso += (eventO, eventArgs1) =>
                {
                    selecaoTrocaEmpresa.Close();
                    trocarEmpresaButton.Focus();

                    try
                    {
                        var codigoEmpresaAtual = Login.EmpresaRegistrada.codi_empresa;

                        // A company with no permission rows at all is treated as new; only then
                        // does each user get the previous company's permissions cloned onto it.
                        var novoCadastro =
                            !Login.ContextoTitanium.sistema_permissao.Any(p => p.codi_empresa == codigoEmpresaAtual);

                        // ToList loads all users first, so the query is not still open while the
                        // permission calls below run against the same context.
                        foreach (var usuario in Login.ContextoTitanium.sistema_usuario.ToList())
                        {
                            // Permission setup runs for the Titanium, Cash, Frota and Ralritor
                            // permission types for every user, whether or not the company is new.
                            GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Titanium.Permissoes));
                            GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Cash.Permissoes));
                            GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Frota.Permissoes));
                            GerenciadorPermissoes.InicializaPermissoes(codigoEmpresaAtual, usuario, typeof(Ralritor.Permissoes));
                            
                            if (novoCadastro)
                                GerenciadorPermissoes.ClonaPermissoes(
                                usuario, usuario, codigoEmpresaAnterior, codigoEmpresaAtual);
                        }
                    }
                    catch (Exception p)
                    {
                        // Any failure in the permission setup is shown under the "Troca de
                        // Empresa" title, and the switch continues with the visual refresh below.
                        ExcecaoValrazo.mostrarMensagem("Troca de Empresa", ex: p);
                    }

                    //aparece animacaoo de fade
                    BeginAnimation(OpacityProperty, new DoubleAnimation(1, 0, new Duration(TimeSpan.FromMilliseconds(200))) { FillBehavior = System.Windows.Media.Animation.FillBehavior.HoldEnd });
                    //atualiza as permissões dos botões
                    AtualizaPermissoesBotoes();
                    //atualiza as imagens
                    GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Titanium.Parametros.EMPRESA_USUARIO_REGISTRADO_TEMP, Login.EmpresaRegistrada.codi_empresa.ToString());
                    // The logo is looked up again. If the stored file is missing, a file with the
                    // same name is tried in the "Imagens" folder of the common files path. For
                    // example, a missing "D:\logos\a.png" becomes the common path plus
                    // "Imagens\a.png", and it ends as "" if that file is absent too.
                    Login.PastaArquivoImagemLogotipo = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.CAMINHO_LOGOTIPO_TRANSPORTES_EMPRESA);
                    if (!string.IsNullOrEmpty(Login.PastaArquivoImagemLogotipo) && !File.Exists(Login.PastaArquivoImagemLogotipo))
                    {
                        Login.PastaArquivoImagemLogotipo = Path.Combine(Login.PastaArquivosComunsValrazo, "Imagens", GerenciadorArquivos.ObterNomeDoArquivo(Login.PastaArquivoImagemLogotipo));
                        if (!File.Exists(Login.PastaArquivoImagemLogotipo))
                            Login.PastaArquivoImagemLogotipo = "";
                    }
                    try
                    {
                        // The old logo is cleared first. With an empty path, new Uri throws and
                        // the catch leaves the logo blank instead of showing the previous
                        // company's.
                        empresaImage.Source = null;
                        BitmapImage img = new BitmapImage();
                        img.BeginInit();
                        img.CacheOption = BitmapCacheOption.OnLoad;
                        img.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                        img.UriSource = new Uri(Login.PastaArquivoImagemLogotipo);
                        img.EndInit();
                        empresaImage.Source = img;
                    }
                    catch { }

                    // Company labels are rebuilt for the new company.
                    CarregaDadosEmpresaAtiva();
                    // Selecting Cadastro and then Movimento forces a real change of selection, so
                    // Panorama_SelectionChanged rebuilds the shortcuts and styles even when
                    // Movimento was already selected.
                    cadastroTabItem.IsSelected = true;
                    movimentoTabItem.IsSelected = true;

                    //aparece animacaoo de fade
                    BeginAnimation(OpacityProperty, new DoubleAnimation(0, 1, new Duration(TimeSpan.FromMilliseconds(500))) { FillBehavior = System.Windows.Media.Animation.FillBehavior.Stop });

                    // Cleared first so a company without the per-sawmill setting shows no formula.
                    // The rules match the constructor: "S" enables the label, and a conversion of
                    // 0 or text that cannot be parsed selects the round-log formula.
                    metodoCubicagemLabel.Content = ""; 
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Dalvatec.Parametros.DEFINIR_CALCULO_CUBICAGEM_TORAS_POR_SERRARIA) == "S")
                    {
                        var conversaoPolegada = new decimal(0);
                        decimal.TryParse(
                            GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                            Dalvatec.Parametros.CONVERSAO_POLEGADA), out conversaoPolegada);

                        metodoCubicagemLabel.Content = "Cubicagem de Toras = " +
                            ((conversaoPolegada == new decimal(0)) ? "Comprimento x Pi(3,1416) x Raio²" : "Altura x Largura x Comprimento x " + conversaoPolegada);
                    }
                    // Confirms the switch with the new company's code and trade name, for example
                    // "3-ABC".
                    MensagemAlerta.Exibe(
                         Login.UsuarioRegistrado.nome_usuario + ", agora você está trabalhando com a empresa\n" +
                         Login.EmpresaRegistrada.codi_empresa + "-" + Login.EmpresaRegistrada.nome_fantasia + ".", CorFundo.Verde);
                };
            selecaoTrocaEmpresa.ShowDialog();
        }
        #region Cadastros
        /// <summary>
        /// Passes null to the list constructor, as DepartamentoSetor_Click does for its list.
        /// </summary>
        private void veiculosMaquinas_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVeiculosMaquinasImobilizado(null), sender);
        }
        private void Funcionarios_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFuncionarios(), sender);
        }
        private void municipios_Click(object sender, RoutedEventArgs e)
        {
            // The list constructor receives an empty string.
            mostrarTela(new ListaMunicipios(""), sender);
        }
        private void transportadoras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTransportadoras(), sender);
        }
        private void transportadores_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTransportadores(), sender);
        }
        private void ContasFuncionariosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFolhaPagamento(), sender);
        }
        private void todosRelacionamentos_Click(object sender, RoutedEventArgs e)
        {
            // The three relationship handlers share one list type and differ only in the character
            // passed: 'T' here, 'C' and 'F' below.
            mostrarTela(new ListaRelacionamentos('T'), sender);
        }
        private void clientesRelacionamentos_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaRelacionamentos('C'), sender);
        }

        private void fornecedoresRelacionamentos_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaRelacionamentos('F'), sender);
        }
        private void Usuario_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaUsuarios(), sender);
        }
        private void Empresas_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEmpresas(), sender);
        }
        private void CargosButton_Cick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCargos(), sender);
        }
        /// <summary>
        /// Opens the detail of the client record linked to the current company. It uses its own
        /// context built from the connection string, separate from Login.ContextoTitanium. First
        /// throws when no client record has the company's codi_clientepacto.
        /// </summary>
        private void ClienteValrazo_Click(object sender, RoutedEventArgs e)
        {
            var ae = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var clienteValrazo = ae.sistema_clientepacto.First(p => p.codi_clientepacto == Login.EmpresaRegistrada.codi_clientepacto);
            var detalhe = new Popup(new Titanium.Ambiente.ClienteValrazo.DetalheClienteValrazo(ae, clienteValrazo), this);
            detalhe.ShowDialog();
        }
        private void EspeciesMadeira_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEspeciesMadeira(), sender);
        }
        private void tipoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTiposMadeiraSerrada(), sender);
        }
        private void grupoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaGruposMadeiraSerrada(), sender);
        }
        private void cortadorTora_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCortadoresExtracao(), sender);
        }
        private void loteExtracao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaLotesExtracao(), sender);
        }
        private void matoExtracao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaMatosExtracao(), sender);
        }
        private void ExtracaoToras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaExtracaoToras(), sender);
        }
        private void serrariaProducao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaSerrariasProducao(), sender);
        }
        private void turnosProducao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTurnosProducao(), sender);
        }

        private void GrupoPecaServico_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaGrupoPecaServico(), sender);
        }
        private void PecaReposicao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPecaReposicao(), sender);
        }
        private void LocalizacaoPeca_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaLocalizacaoPeca(), sender);
        }
        private void UnidadeMedida_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaUnidadeMedida(), sender);
        }
        private void ServicoManutencao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaServicoManutencao(), sender);
        }
        private void PatioEstoqueTora_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPatioEstoqueTora(), sender);
        }
        #endregion
        #region Movimento
        private void EstoqueToras_Click(object sender, RoutedEventArgs e)
        {
            // This status text is shown before mostrarTela runs, which may then replace it with
            // its own "Filtrando lançamentos relevantes..." message when the list has no composite
            // search.
            MensagemStatus.ExibeStatus("Filtrando Toras que estão no Pátio...", CorFundo.Azul);
            mostrarTela(new ListaEstoqueToras(), sender);
        }
        private void EntradaTora_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEntradaToras(), sender);
        }
        /// <summary>
        /// Opens the restore window modally, owned by the main window.
        /// </summary>
        private void RestauraCopiaSub_Click(object sender, RoutedEventArgs e)
        {
            var popup = new JanelaRestaura{Owner = this};
            popup.ShowDialog();
        }
        private void TransporteToras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTransporteToras(), sender);
        }
        private void VendaToras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVendaToras(), sender);
        }
        private void SerragemTora_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaSerragemToras(), sender);
        }
        private void ProducaMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaProducaoMadeiraSerrada(), sender);
        }
        private void PatioEstoqueMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPatioEstoqueMadeiraSerrada(), sender);
        }
        #endregion
        #region Cadastros
        private void DepartamentoProdutoButton_Cick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaDepartamentoProduto(), sender);
        }

        private void ProdutoButton_Cick(object sender, RoutedEventArgs e)
        {
            // The static product type is set before the list is built, so the new ListaProduto
            // sees "P"; it stays set for later uses.
            ListaProduto.TipoProdutoMercadoria = "P";
            // Arguments are evaluated before the call, so the list's constructor runs before
            // mostrarTela sets the busy cursor; setting it here makes the cursor cover
            // construction too. The other handlers that set the cursor before mostrarTela do it
            // for the same reason.
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaProduto(null, ""), sender);
        }

        private void MarcaFabricante_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaMarcasFabricantes(), sender);
        }

        private void secaoProduto_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaSecaoProduto(), sender);
        }
        #endregion
        #region Movimento        
        private void Orçamento_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOrcamento(), sender);
        }
        private void VendasVarejo_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVendas(), sender);
        }
        private void EntradasProdutosVarejo_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEntradaProduto(), sender);
        }
        #endregion

        /// <summary>
        /// Same calculator as the F12 key, shown modally without an owner.
        /// </summary>
        private void Calculadora_Click(object sender, RoutedEventArgs e)
        {
            var popup = new Calculadora();
            popup.ShowDialog();
        }

        /// <summary>
        /// Same agenda popup as the F11 key.
        /// </summary>
        private void Agenda_Click(object sender, RoutedEventArgs e)
        {
            var popup = new Titanium.Cadastro.Agenda.PopupAgenda(this);
            popup.ShowDialog();
        }


        #region Menu Ferramentas
        /// <summary>
        /// Opens the current user's profile and then reapplies the header colour. User code 0 gets
        /// a yellow alert instead. Only the colour is refreshed after the dialog; CorMenu reaches
        /// the tab headers on their next selection change.
        /// </summary>
        private void MeuPerfil_Click(object sender, RoutedEventArgs e)
        {
            if (Login.UsuarioRegistrado.codi_usuario == 0)
            {
                MensagemAlerta.Exibe("O usuário TPS não possui perfil.", CorFundo.AmareloAlerta);
                return;
            }
            (new MeuPerfil(new TitaniumEntidades(Login.ConexaoStringTitanium)) { Owner = this }).ShowDialog();
            // Same parse-and-apply steps as in the constructor; an invalid colour leaves the
            // current colours in place.
            if (!string.IsNullOrEmpty(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu))
            {
                try
                {
                    CorMenu = new BrushConverter { }
                        .ConvertFromString(Login.UsuarioRegistrado.hexa_cor_cabecalho_menu) as Brush;

                    nomeEmpresaLabel.Foreground =
                        razaoSocialEmpresaLabel.Foreground =
                        nomeComputadorLabel.Foreground =
                        nomeUsuarioLabel.Foreground =
                        nomeServidorLabel.Foreground =
                        periodoAtivoLabel.Foreground = CorMenu;
                }
                catch { }
            }
        }

        /// <summary>
        /// Opens the list of invoice issuers through the usual checks in mostrarTela.
        /// </summary>
        private void emissoresNf_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEmissorNf(), sender);
        }

        private void ContabilistaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaContabilista(), sender);
        }

        private void nfeSaidaButton_Click(object sender, RoutedEventArgs e)
        {
            // ListaNotasFiscais.ModeloNotaFiscal is static, so each invoice handler sets it before
            // building the list. The list gets "55" here and "65" for the NFC-e handler, plus a
            // direction letter, "S" for these outgoing lists.
            ListaNotasFiscais.ModeloNotaFiscal = "55";
            mostrarTela(new ListaNotasFiscais("S"), sender);
        }

        private void notasFiscaisEmissaoPropriaButton_Click(object sender, RoutedEventArgs e)
        {
            // Same model string as the outgoing list, but the constructor gets "E".
            ListaNotasFiscais.ModeloNotaFiscal = "55";
            mostrarTela(new ListaNotasFiscais("E"), sender);
        }

        private void nfceSaidaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaNotasFiscais.ModeloNotaFiscal = "65";
            mostrarTela(new ListaNotasFiscais("S"), sender);
        }

        private void notasFiscaisTerceirosButton_Click(object sender, RoutedEventArgs e)
        {
            // The model is reset to null so a value left by the handlers above does not carry over
            // into the "T" list.
            ListaNotasFiscais.ModeloNotaFiscal = null;
            mostrarTela(new ListaNotasFiscais("T"), sender);
        }

        private void conhecimentoTransporteCargaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaConhecimentoTransporte(), sender);
        }

        private void consumoEnergiaBase_OnClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaConsumoEnergia(), sender);
        }

        private void servicoComunicacao_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaServicoComunicacao(), sender);
        }

        private void vendasCartaoCreditoDebito_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaVendasCartaoDebitoCredito(), sender);
        }

        /// <summary>
        /// Opens the fiscal inventory list through the usual checks in mostrarTela.
        /// </summary>
        private void inventarioEstoqueFiscal_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaInventarioFiscal(), sender);
        }

        /// <summary>
        /// Modal windows like this one bypass mostrarTela, so they get no licence, permission or
        /// version check here.
        /// </summary>
        private void transmissorNfce_Click(object sender, RoutedEventArgs e)
        {
            (new TransmissorNfce() { Owner = this }).ShowDialog();
        }

        private void gerarSpedFiscalButton_Click(object sender, RoutedEventArgs e)
        {
            (new JanelaEfdIcmsIpi() { Owner = this }).ShowDialog();
        }

        /// <summary>
        /// The fiscal-table handlers from here down to Ncm each open one list through mostrarTela,
        /// which applies the permission carried by that list.
        /// </summary>
        private void CombinacaoTributaria_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCombinacaoTributaria(), sender);
        }

        private void Cfop_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCfop(), sender);
        }

        private void IcmsNf_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaIcmsNf(), sender);
        }

        private void IcmsEcf_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaIcmsEcf(), sender);
        }

        private void PisCofins_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPisCofins(), sender);
        }

        private void Ipi_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaIpi(), sender);
        }

        private void Ncm_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaNcm(), sender);
        }


        /// <summary>
        /// The fleet, fuel and spare-parts handlers below follow the same pattern: a new list goes
        /// through mostrarTela's checks and is stacked over the menu.
        /// </summary>
        private void bombaCombustivel_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaBombaCombustivel(), sender);
        }

        private void entradaCombustivel_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEntradaCombustivel(), sender);
        }

        private void motoristasOperadores_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaMotoristaOperador(), sender);
        }

        private void saidaPecaParaVeiculosMaquinas_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaSaidaPecaParaVeiculoMaquina(), sender);
        }

        private void vendaPecasAlmoxarifado_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVendasAlmoxarifado(), sender);
        }

        private void destinacaoOutraSaida_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaDestinacaoOutrasSaidas(), sender);
        }

        private void outraSaidaCombustivel_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOutraSaidaCombustivel(), sender);
        }

        private void abastecimentoVeiculoMaquina_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaAbastecimentoVeiculoMaquina(), sender);
        }

        private void fichaMovimentoEstoqueCombustivel_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFichaMovimentoEstoqueCombustivel(), sender);
        }

        private void entradaPeca_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEntradasAlmoxarifado(), sender);
        }

        private void vendaCombutivel_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVendaCombustivel(), sender);
        }

        private void outrasSaidasAlmoxarifado_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOutrasSaidasAlmoxarifado(), sender);
        }

        private void manutencaoVeiculoMaquina_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaManutencaoVeiculoMaquina(), sender);
        }

        private void SaidasProdutosVarejo_Click(object sender, RoutedEventArgs e)
        {
         }

        private void documentacaoVistoria_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaDocumentacaoVistoria(), sender);
        }

        private void movimentacaoDocumentoVistoria_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaDocumentoVistoria(), sender);
        }

        private void pneusButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPneus(), sender);
        }

        private void tipoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTipoPneu(), sender);
        }

        private void posicaoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPosicaoPneu(), sender);
        }

        private void movimentacaoPneuButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaControlePneu(), sender);
        }

        private void controlePneus_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaControlePneu(), sender);
        }

        private void vendedoresRepresentantes_ButtonClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaVendedoresRepresentantes(), sender);
        }

        private void formasPagamento_ButtonClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFormaPagamento(), sender);
        }
        
        /// <summary>
        /// Opens the sales order list through the usual mostrarTela path.
        /// </summary>
        private void pedidoVendaMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaPedidoVendas(), sender);
        }

        private void romaneioCargaAtacado_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaRomaneioDeCargaAtacado(), sender);
        }
        #endregion
        #region Menu Financeiro


        private void FormaPagamentoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFormaPagamento(), sender);
        }

        private void CentrosCusto_OnClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCentroDeCustos(), sender);
        }
        
        private void ContaOperacional_OnClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaContaOperacional(), sender);
        }

        private void BandeiraCartaoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaBandeiraCartao(), sender);
        }

        /// <summary>
        /// The financial lists from here on that set the busy cursor first do so to cover their
        /// constructor's time, as explained for ProdutoButton_Cick.
        /// </summary>
        private void CarteiraCobrancaButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaCarteiraCobranca(), sender);
        }

        private void BancosButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaBancosCaixa(), sender);
        }

        private void StatusChequeButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaStatusCheque(), sender);
        }

        private void EmitenteChequeButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEmitenteCheque(), sender);
        }

        private void ContasReceberButtonClick(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaContasReceber(), sender);
        }
        private void ContasReceberAgrupamentoButtonClick(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaContasReceberAgrupamentoComNfe(), sender);
        }

        private void ContasPagarButtonClick(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaContasPagar(), sender);
        }

        private void ProvisaoButtonClick(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaProvisaoContasPagar(), sender);
        }

        private void MovimentoButtonClick(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaContaCorrente(), sender);
        }

        private void ConfirmacaoToraPatio_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaConfirmacaoTorasPatio(), sender);
        }

        private void outrasSaidasToras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOutrasSaidasToras(), sender);
        }

        private void RomaneioDeCargaVarejo_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaRomaneioDeCargaVarejo(), sender);
        }

        private void OutrasSaidasMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOutrasSaidasMadeiraSerrada(), sender);
        }

        private void OutrasEntradasMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaOutrasEntradasMadeiraSerrada(), sender);
        }

        private void EstoquesMadeiraSerradaConsulta_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaEstoqueMadeiraSerrada(), sender);
        }

        private void SaidasRefilamentoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaSaidasRefilamentoMadeiraSerrada(), sender);
        }

        private void ProducaoRefilamentoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaProducaoRefilamentoMadeiraSerrada(), sender);
        }

        private void estoqueAlmoxarifadoGeral_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new Frota.Movimento.Almoxarifado.Estoques.FichaEstoqueAlmoxarifadoGeral.ListaFichaEstoqueAlmoxarifadoGeral(), sender);
        }

        private void estoqueAlmoxarifadoIndividual_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaFichaEstoqueAlmoxarifadoIndividual(), sender);
        }

        private void AlteracaoCadastroToras_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaAlteracaoCadastroToras(), sender);
        }

        /// <summary>
        /// Reprocesses warehouse stock on a BackgroundWorker. Marker files in the company's
        /// "Atualizacao" folder record that the run is in progress, the worker's progress text goes
        /// to StatusAtual, and the elapsed time is shown at the end. Any non-empty message from
        /// ReprocessamentoEstoqueAlmoxarifado is shown instead, and nothing runs.
        /// </summary>
        private void reprocessaEstoqueAlmoxarifado_Click(object sender, RoutedEventArgs e)
        {
            var mensagem = GerenciadorTarefas.ReprocessamentoEstoqueAlmoxarifado();
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.Azul);
                return;
            }
            #region Estoques
            // The marker files live in an "Atualizacao" folder under the company files parameter.
            // Both marker writes below ignore file errors, so a missing folder does not stop the
            // reprocessing.
            var pastaArquivosFinalizados = Path.Combine(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.CAMINHO_ARQUIVOS_EMPRESA), "Atualizacao");
            var arquivoLogMovimento = Path.Combine(pastaArquivosFinalizados, "Almoxarifado.log");
            var arquivoProcessando = Path.Combine(pastaArquivosFinalizados, "Almox_em_processo.log");
            try
            {
                // The completion log is deleted, and the in-progress file written with today's
                // short date, a '|' and the access point name, before the work starts. While the
                // run lasts, only the in-progress file exists.
                if (File.Exists(arquivoLogMovimento))
                    File.Delete(arquivoLogMovimento);

                var sw = new StreamWriter(arquivoProcessando);

                sw.Write(DateTime.Today.ToShortDateString() + "|" + Login.PontoDeAcesso.nome_ponto_de_acesso);
                sw.Close();
            }
            catch (Exception) { }

            var gerenciadorEstoque = new Frota.Movimento.Almoxarifado.GerenciadorEstoqueAlmoxarifado();
            var estoquesWorker = new BackgroundWorker();
            var horaInicio = DateTime.Now;
            // DoWork runs on a pool thread. It subscribes to the task-change event there, and each
            // change is reported as progress with percentage 0 and the current task text as user
            // state.
            estoquesWorker.DoWork += (o, args) =>
                                     {
                                         gerenciadorEstoque.TarefaAtualModificada +=
                                             (s, o1) =>
                                             {
                                                 estoquesWorker.ReportProgress(0,
                                                                               gerenciadorEstoque.TarefaAtual);
                                             };
                                         gerenciadorEstoque.ReprocessaEstoque(0);
                                     };
            // StatusAtual now shows the spinner; each progress report and the completion handler
            // replace this text.
            StatusAtual = "Reprocessando Estoques...";
            // This must be true before RunWorkerAsync, because ReportProgress throws
            // InvalidOperationException when the worker does not report progress.
            estoquesWorker.WorkerReportsProgress = true;

            // ProgressChanged is raised on the thread that created the worker, here the UI thread,
            // so it can set StatusAtual directly.
            estoquesWorker.ProgressChanged += (o, args) => StatusAtual = gerenciadorEstoque.TarefaAtual;

            // Runs when DoWork ends, whether or not it threw. It removes the in-progress marker,
            // writes the completion log with today's date, clears the status and shows the time
            // since horaInicio.
            estoquesWorker.RunWorkerCompleted += (o, args) =>
                                                 {
                                                     try
                                                     {
                                                         if (File.Exists(arquivoProcessando))
                                                             File.Delete(arquivoProcessando);

                                                         var sw = new StreamWriter(arquivoLogMovimento);

                                                         sw.Write(DateTime.Today.ToShortDateString());
                                                         sw.Close();
                                                     }
                                                     catch (Exception) { }

                                                     StatusAtual = "";
                                                     MensagemAlerta.ExibeTempoDecorrido(horaInicio);
                                                 };
            estoquesWorker.RunWorkerAsync();
            #endregion
        }

        /// <summary>
        /// Opens the access-point list through mostrarTela after setting the busy cursor.
        /// </summary>
        private void pontoDeAcessoButton_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaPontoAcesso(), sender);
        }

        /// <summary>
        /// Shows a borderless orange wait window, then reruns the after-save routine of the
        /// relationship, carrier and transporter detail grids for every record of each type. The
        /// wait window closes on success and on failure alike.
        /// </summary>
        private void AtualizaAgenda_OnClick(object sender, RoutedEventArgs e)
        {
            var aguarde = new Window();
            aguarde.Content = new Label(){Content = "Atualizando a agenda. Por favor, aguarde.", Margin = new Thickness(20, 0, 20, 0), };
            aguarde.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            aguarde.Height = 70;
            aguarde.Background = Brushes.Orange;
            aguarde.WindowStyle = WindowStyle.None;
            ((Label)aguarde.Content).FontFamily = new FontFamily("Segoe UI");
            ((Label)aguarde.Content).FontWeight = FontWeights.Light;
            aguarde.FontSize = 20;
            aguarde.ResizeMode = ResizeMode.NoResize;
            aguarde.Owner = GetWindow(this);
            // Show is modeless, so the loop below starts right away while the window is still
            // open.
            aguarde.Show(); 
            try
            {
                // This context uses the parameterless constructor, unlike other places in this
                // file that pass Login.ConexaoStringTitanium.
                var entidades = new TitaniumEntidades();

                var gridDetalheRelacionamento = new GridDetalheRelacionamentos(entidades);
                // ToList loads every record first, so the query is not still open while
                // DepoisDeGravar runs for each record on the same context.
                foreach (var relacionamento in entidades.geral_relacionamento.ToList())
                {
                    gridDetalheRelacionamento.DepoisDeGravar(true, relacionamento);
                }

                var gridDetalheTransportadoras = new GridDetalheTransportadoras(entidades);
                foreach (var transportadora in entidades.geral_transportadora.ToList())
                    gridDetalheTransportadoras.DepoisDeGravar(true, transportadora);

                var gridDetalheTransportadores = new GridDetalheTransportadores(entidades);
                foreach (var transportador in entidades.geral_transportador.ToList())
                    gridDetalheTransportadores.DepoisDeGravar(true, transportador);
                
                aguarde.Close();
                MessageBox.Show("Agenda Atualizada com sucesso.");
            }
            catch (Exception erro)
            {
                aguarde.Close();
                ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao atualizar a agenda.", ex: erro);
            }
        }

        /// <summary>
        /// Opens the stock adjustment list after setting the busy cursor.
        /// </summary>
        private void ajustesEstoqueAlmoxarifado_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaAjustesEstoqueAlmoxarifado(), sender);
        }

        private void ChequesButtonClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaChequesRecebidos(), sender);
        }

        private void TransferenciaButtonClick(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaTransferenciaFinanceira(), sender);
        }

        private void ChequesEmitidosButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaChequesProprios(), sender);
        }

        private void caixaDiarioButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaCaixaDiario(), sender);
        }

        /// <summary>
        /// Creates the report window from its type with Activator.CreateInstance, which needs a
        /// public parameterless constructor. Creation happens outside the try; only setting the
        /// owner and showing the window are covered by the catch.
        /// </summary>
        private void relatoriosGerenciais_Click(object sender, RoutedEventArgs e)
        {
            var window = typeof(Cash.Movimento.RelatoriosGerenciais.RelatorioWindowAsync);

            if (window == null) return;

            var f = new Window();
            f = (Window) Activator.CreateInstance(window);
            try
            {
                f.Owner = GetWindow(this);
                // When the report window closes, the main window from Titanium.App.TelaPrincipal
                // is activated again.
                f.Closed +=
                    (o, args) =>
                    Titanium.App.TelaPrincipal.Activate();

                f.ShowDialog();
            }
            catch (Exception exception)
            {
                // Shows the exception message followed by the inner exception's text, which is
                // empty when there is none.
                MessageBox.Show("Opa ! Não foi possível gerar o Relatório. Informe a seguinte mensagem ao Suporte Técnico:  " +
                                exception.Message + ' ' + exception.InnerException);
            }
        }
        #endregion
        /// <summary>
        /// Runs memory cleanup, then shuts the application down unless the exit dialog left
        /// botaoClicado as "T". It then resets the flag to "", so the next close starts from the
        /// default.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
            // With "T", the login window opened in fecharButton_Click keeps the application
            // running; any other value ends it.
            if (PopupSair.botaoClicado != "T")
                Application.Current.Shutdown();

            PopupSair.botaoClicado = "";
        }

        private void ContaCreditoButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaContaCliente(), sender);
        }

        private void DepartamentoSetor_Click(object sender, RoutedEventArgs e)
        {
            // Passes null to the department list constructor.
            mostrarTela(new ListaDepartamentoSetor(null), sender);
        }

        private void ZeraMovimento_OnClick(object sender, RoutedEventArgs e)
        {
            Dalvatec.Utilitarios.GerenciadorLancamentos.ApagarTorasESerragem();
        }
        
        private void Cest_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaCest(), sender);
        }

        
        /// <summary>
        /// Refreshes the title and the licence footer each time the window is activated;
        /// mostrarTela also calls this when the system is blocked.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            Title = Login.InfoSistema();
            ExibeInformacoesRodape();
        }

        /// <summary>
        /// Copies the footer values from ObterInformacoesRodape into the two footer labels:
        /// visibility, text and colours for the licence label, and visibility and text for the
        /// payment slip label.
        /// </summary>
        private void ExibeInformacoesRodape()
        {
            var informacoesRodape = ObterInformacoesRodape();
            avisoRodapeLabel.Visibility = informacoesRodape.MostrarLicenca ? Visibility.Visible : Visibility.Collapsed;
            avisoRodapeLabel.Content = informacoesRodape.MensagemValidadeLicenca;
            avisoRodapeLabel.Background = informacoesRodape.CorFundo;
            avisoRodapeLabel.Foreground = informacoesRodape.CorTexto;
            boletoLabel.Visibility = informacoesRodape.MostrarBoleto ? Visibility.Visible : Visibility.Collapsed;
            boletoLabel.Content = informacoesRodape.MensagemBoleto;
        }

        /// <summary>
        /// Opens the freight letter list after setting the busy cursor.
        /// </summary>
        private void cartaFrete_Click(object sender, RoutedEventArgs e)
        {
            Mouse.OverrideCursor = App.AraraCursor;
            mostrarTela(new ListaCartaFrete(), sender);
        }

        private void mdfeButton_Click(object sender, RoutedEventArgs e)
        {
            // This parameter is read from the client record, not the company, so it applies to
            // every company of that client. Only "S" opens the list; any other value shows the red
            // contact alert.
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.EMITE_MDFE) == "S")
            {
                Mouse.OverrideCursor = App.AraraCursor;
                mostrarTela(new ListaMDFe(null), sender);
            }
            else
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", para habilitar o MDF-e, entre em contato com a Central de Atendimento\n (00)0000-0000 ou (00) 00000-0000 (WhatsApp)", CorFundo.Vermelho);
        }

        /// <summary>
        /// Opens the offline licence release window modally.
        /// </summary>
        private void LicencaOffLine_Click(object sender, RoutedEventArgs e)
        {
            var popup = new LiberacaoLicencaOffLine{Owner = this};
            popup.ShowDialog();
        }

        /// <summary>
        /// Opens the thirteenth-salary list through the usual mostrarTela path.
        /// </summary>
        private void DecimoTerceiroButton_Click(object sender, RoutedEventArgs e)
        {
            mostrarTela(new ListaDecimoTerceiro(), sender);
        }

        /// <summary>
        /// Same create-and-show pattern as relatoriosGerenciais_Click, here for the sawn-wood stock
        /// report window.
        /// </summary>
        private void EstoquesMadeiraSerradaRelatorio_Click(object sender, RoutedEventArgs e)
        {
            var window = typeof(Dalvatec.Movimento.EstoqueMadeiraSerrada.Relatorios.RelatorioWindowAsync);
            var f = new Window();
            f = (Window)Activator.CreateInstance(window);

            try
            {
                f.Owner = GetWindow(this);
                f.Closed +=
                    (o, args) =>
                    Titanium.App.TelaPrincipal.Activate();
                f.ShowDialog();
            }
            catch (Exception exception)
            {
                MessageBox.Show("Opa ! Não foi possível gerar o Relatório. Informe a seguinte mensagem ao Suporte Técnico:  " +
                                exception.Message + ' ' + exception.InnerException);
            }
        }

        private void cteButton_Click(object sender, RoutedEventArgs e)
        {
            // Same client-level gate as for MDF-e, using the CT-e parameter.
            if (GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Titanium.Parametros.EMITE_CTE) == "S")
            {
                Mouse.OverrideCursor = App.AraraCursor;
                mostrarTela(new ListaCTe(), sender);
            }
            else
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", para habilitar o CT-e, entre em contato com a Central de Atendimento\n (00)0000-0000 ou (00) 00000-0000 (WhatsApp)", CorFundo.Vermelho);
        }

        /// <summary>
        /// Downloads the support payment slip through GerenciadorHttp when the footer label is
        /// clicked.
        /// </summary>
        private void DownloadBoletoSuporte_OnClick(object sender, MouseButtonEventArgs e)
        {
            GerenciadorHttp.DownloadBoletoValrazo();
        }
    }
}
