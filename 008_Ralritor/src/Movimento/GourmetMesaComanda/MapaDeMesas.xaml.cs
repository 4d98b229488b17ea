/*
 * Shows every open table or tab of the Gourmet database as a grid of coloured buttons and opens
 * the chosen one in a consumption detail dialog. Company parameters read in the constructor set
 * static flags and choose between two layouts: fixed numbered seats followed by named tabs, or
 * named tabs padded with blank "new" buttons. CriarMesasControles rebuilds the whole grid from the
 * database on each call and sizes every button through AjustaTamanhoBotoes. Clicks, typed searches
 * and shortcut keys create the row if needed, show a modal dialog and then rebuild the grid.
 * IdentificacaoMesaComanda and Temporizador.Interval are shared state that the click, search and
 * rebuild methods read and overwrite.
 */
using Gourmet;
using MouseKeyboardLibrary;
using Ralritor.Movimento.Venda;
using Ralritor.Movimento.VendaPdv;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Threading;

namespace Ralritor.Movimento.GourmetMesaComanda
{
    public partial class MapaDeMesas : Window
    {
        /// <summary>
        /// Seat count for numbered mode, parsed from a company parameter; CriarMesasControles
        /// raises it to at least 10, and the typed search uses it as the upper bound of valid seat
        /// numbers.
        /// </summary>
        private short QuantidadeMaxMesas;
        /// <summary>
        /// Height and width of the virtual screen, the box that spans all monitors; they size the
        /// grid and choose the button layouts below.
        /// </summary>
        private readonly double alturaTela = SystemParameters.VirtualScreenHeight;
        private readonly double larguraTela = SystemParameters.VirtualScreenWidth;
        /// <summary>
        /// True only when the maximum-tables parameter parses as a short and is not zero; this
        /// chooses between the numbered and the named layout.
        /// </summary>
        public static bool UtilizaMesasNumeradas;
        /// <summary>
        /// These flags are static and are overwritten each time a map is constructed; a parameter
        /// value of "S" turns a flag on, and any other value turns it off.
        /// </summary>
        public static bool UtilizaInfoAdicionais { get; set; }
        public static bool UtilizaVendaPorEmbalagem { get; set; }
        public static bool PermiteAlterarPrecoUnitario { get; set; }
        public static bool UtilizaControleDeEstoque { get; set; }
        public static bool UtilizaAvisoEstoqueNaoDisponivelNaVenda { get; set; }
        public static bool UtilizaCouvertArtistico { get; set; }
        /// <summary>
        /// Unlike the flags around it this one is an instance property, so it holds only for this
        /// window.
        /// </summary>
        public bool UtilizaTaxaServico { get; set; }
        /// <summary>
        /// Code of the client picked through the client search; it is reset to 0 before each search
        /// and after a typed search's detail dialog closes.
        /// </summary>
        public static short CodigoClienteSelecionado { get; set; }
        /// <summary>
        /// Static identification of the table or tab being opened; click and search handlers set
        /// it, and AbreMesaNumerada stores it as the identification of any row it creates.
        /// </summary>
        public static String IdentificacaoMesaComanda;
        /// <summary>
        /// Refresh timer; its Elapsed handler checks Interval, so changes to Interval elsewhere
        /// decide whether a tick rebuilds the grid.
        /// </summary>
        public Timer Temporizador;

        public MapaDeMesas()
        {
            // Everything below reads parameters before the first CriarMesasControles call, because
            // that method depends on UtilizaMesasNumeradas and QuantidadeMaxMesas set here.
            InitializeComponent();

            nomeEmpresaLabel.Content = Login.EmpresaRegistrada.nome_fantasia;
            if (!string.IsNullOrEmpty(Login.PastaArquivoImagemLogotipo))
            {
                // Any error while loading the logo is swallowed and the image stays empty, so a
                // bad path never stops the window from opening.
                try
                {
                    var bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.CacheOption = BitmapCacheOption.Default;
                    bitmap.UriSource = new Uri(Login.PastaArquivoImagemLogotipo);
                    bitmap.EndInit();
                    empresaImage.Source = bitmap;
                }
                catch { }
            }

            Title = Settings.Default.Sistema + " Titanium - " + Login.VersaoSistema + " - Licença: 2A0E15J";

            // Example: a parameter of "20" gives true and 20 seats; "0" or a non-number gives
            // false, and TryParse leaves the field at 0 on failure.
            UtilizaMesasNumeradas = short.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_QUANTIDADE_MAXIMA_MESAS), out QuantidadeMaxMesas) && QuantidadeMaxMesas != 0;

            UtilizaInfoAdicionais = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CAMPO_INFORMACOES_ADICIONAIS_PRODUTO_SN) == "S";

            // Clock timer on the UI thread; a 100 ms tick makes the displayed second change almost
            // as soon as it turns over.
            var timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 0, 100);
            timer.Tick += AjustaRelogio;
            timer.Start();

            UtilizaVendaPorEmbalagem = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_VENDA_PRODUTO_POR_EMBALAGEM_SN) == "S";
            // The price may be changed only when both the company parameter is "S" and the current
            // user has the matching permission.
            PermiteAlterarPrecoUnitario = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERMITE_ALTERAR_PRECO_NA_HORA_DA_VENDA_SN) == "S" &&
                GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_Consumo_MesaComanda_AlteraPrecoUnitarioSN);

            UtilizaControleDeEstoque = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONTROLE_DE_ESTOQUE_SN) == "S";
            UtilizaAvisoEstoqueNaoDisponivelNaVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_AVISO_ESTOQUE_NAO_DISPONIVEL_NA_VENDA_SN) == "S";
            UtilizaCouvertArtistico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_COUVERT_ARTISTICO_SN) == "S";
            UtilizaTaxaServico = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TAXA_SERVICO_SN) == "S";

            // The F6 shortcut checks this button's visibility, so hiding it also turns off the
            // shortcut.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_TELA_VENDA_PDV_SN) != "S")
                VendaPdvButton.Visibility = Visibility.Collapsed;

            // System.Timers.Timer raises Elapsed on a thread-pool thread, so the refresh is sent
            // to the UI thread through Dispatcher.Invoke.
            Temporizador = new Timer()
            {
                Interval = 5000,
                Enabled = true,
                AutoReset = true
            };
            // A rebuild is posted only while Interval is exactly 5000; CriarMesasControles sets
            // 10000 and the dialog-opening handlers set 5.
            Temporizador.Elapsed += delegate { if (Temporizador.Interval == 5000) Dispatcher.Invoke(DispatcherPriority.Normal, new Action(CriarMesasControles)); };
            Temporizador.Start();
            // Both timers are stopped when the window closes, so no tick touches the controls
            // after that.
            Closed += delegate { timer.Stop(); Temporizador.Close(); };

            // The grid is sized before the buttons are added.
            AjustarTela();

            CriarMesasControles();
        }

        private void AjustaRelogio(object sender, EventArgs e)
        {
            // Shows the time as 24-hour hours, minutes and seconds.
            RelogioLabel.Content = DateTime.Now.ToString("HH:mm:ss");
        }

        private void MapaDeMesas_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Clears any cursor override still in place when the window has loaded.
            Mouse.OverrideCursor = null;
        }

        protected void AjustarTela()
        {
            // Example: 1080 high and 1920 wide gives 1080 - 97.2 - 15 = 967.8 for the height and
            // 1920 - 38.4 = 1881.6 for the width.
            uniformGrid.Height = alturaTela - ((alturaTela * 9) / 100) - 15;
            uniformGrid.Width = larguraTela - ((larguraTela * 2) / 100);
        }

        /// <summary>
        /// Rebuilds the grid: it deletes rows with status "I", clears the buttons, then adds
        /// numbered seats plus named tabs, or named tabs plus blank fillers, and finally clears and
        /// focuses the search box.
        /// </summary>
        private void CriarMesasControles()
        {
            using (var _entidades = new GourmetEntidades(Login.ConexaoStringGourmet))
            {
                // Rows with status "I" are deleted and saved before any query below, so they never
                // get a button.
                if (_entidades.gourmet_mesa_controle.Any(p => p.stat_mesa_controle == "I"))
                {
                    _entidades.gourmet_mesa_controle.Where(p => p.stat_mesa_controle == "I").ToList().ForEach(_entidades.gourmet_mesa_controle.DeleteObject);
                    _entidades.SaveChanges();
                }

                // Every call replaces all buttons, which also drops their Click handlers.
                uniformGrid.Children.Clear();

                if (UtilizaMesasNumeradas)
                {
                    // Unnumbered rows are loaded into memory and then sorted by their trimmed
                    // identification.
                    var gourmetMesaControles = _entidades.gourmet_mesa_controle.Where(p => p.nume_mesa_controle == null).ToList().OrderBy(p => p.iden_mesa_controle.Trim());

                    // The raised value stays in the field, so later refreshes and the typed search
                    // also see at least 10 seats.
                    if (QuantidadeMaxMesas < 10)
                        QuantidadeMaxMesas = 10;

                    short todasMesas = QuantidadeMaxMesas;

                    // One database lookup per seat number; each seat gets a button whether or not
                    // a row exists for it.
                    for (int i = 1; i <= todasMesas; i++)
                    {
                        Gourmet.gourmet_mesa_controle gourmetMesaControle = _entidades.gourmet_mesa_controle.FirstOrDefault(p => p.stat_mesa_controle != "I" && p.nume_mesa_controle == i);
                        // The Tag holds the seat number as an int, which the click handler parses
                        // back; the Name sends unnumbered clicks down the new-tab path.
                        var mesaComandaButton = new GourmetButton
                        {
                            Name = "NovaMesa",
                            Tag = i,
                            IdentificacaoMesa = i.ToString(),
                            Margin = new Thickness(0, 0, 0, 3),
                            Background = new SolidColorBrush(Colors.SpringGreen),
                        };

                        if (gourmetMesaControle != null)
                        {
                            // Example: seat 3 whose row identification is "Varanda" shows "3" and
                            // "Varanda" on two lines; an identification of "3" shows just "3".
                            if (mesaComandaButton.IdentificacaoMesa != gourmetMesaControle.iden_mesa_controle)
                                mesaComandaButton.IdentificacaoMesa += "\n" + gourmetMesaControle.iden_mesa_controle;

                            // Red for status "F", yellow when the row has items, blue for an open
                            // row with no items; a seat with no row stays spring green.
                            if (gourmetMesaControle.stat_mesa_controle == "F")
                                mesaComandaButton.Background = new SolidColorBrush(Colors.Red);
                            else if (gourmetMesaControle.gourmet_mesa_controle_item.Any())
                                mesaComandaButton.Background = new SolidColorBrush(Colors.Yellow);
                            else
                                mesaComandaButton.Background = new SolidColorBrush(Colors.Blue);
                        }

                        // Every button in one rebuild gets the same total, seats plus unnumbered
                        // tabs, so the grid shape is the same whichever button sets it last.
                        AjustaTamanhoBotoes(mesaComandaButton, todasMesas + gourmetMesaControles.Count());

                        mesaComandaButton.Click += MesaComandaButton_Click;
                        uniformGrid.Children.Add(mesaComandaButton);
                    }

                    // Named tabs come after the seats; the "I" prefix in the Tag marks a row code,
                    // and orange for delivery ("D") comes before the item check, so a delivery tab
                    // with items is still orange.
                    foreach (var mesaComandaButton in gourmetMesaControles.Where(p => p.nume_mesa_controle == null).Select(p => new GourmetButton
                    {
                        Tag = "I" + p.codi_mesa_controle,
                        IdentificacaoMesa = p.iden_mesa_controle,
                        Margin = new Thickness(0, 0, 0, 3),
                        Background = p.stat_mesa_controle == "F" ? new SolidColorBrush(Colors.Red) : p.tipo_atend_balcao_delivery == "D" ? new SolidColorBrush(Colors.Orange) : p.gourmet_mesa_controle_item.Any() ? new SolidColorBrush(Colors.Yellow) : new SolidColorBrush(Colors.Blue)
                    }))
                    {
                        // The string matches the yellow brush used for tabs with items; the label
                        // turns navy on that background.
                        if (mesaComandaButton.Background.ToString() == "#FFFFFF00")
                            mesaComandaButton.identificadorMesa.Foreground = Brushes.Navy;

                        AjustaTamanhoBotoes(mesaComandaButton, QuantidadeMaxMesas + gourmetMesaControles.Count());

                        mesaComandaButton.Click += MesaComandaButton_Click;
                        uniformGrid.Children.Add(mesaComandaButton);
                    }
                }
                else
                {
                    // In the named layout every row with an identification gets a button, ordered
                    // by trimmed identification.
                    var listaMesaComanda = _entidades.gourmet_mesa_controle.Where(p => p.iden_mesa_controle != null).ToList().OrderBy(p => p.iden_mesa_controle.Trim());

                    if (listaMesaComanda.Any())
                    {
                        foreach (var mesaComandaButton in listaMesaComanda.Select(p => new GourmetButton
                        {
                            Tag = "I" + p.codi_mesa_controle,
                            IdentificacaoMesa = p.iden_mesa_controle,
                            Margin = new Thickness(0, 0, 0, 3),
                            Background = p.stat_mesa_controle == "F" ? new SolidColorBrush(Colors.Red) : p.tipo_atend_balcao_delivery == "D" ? new SolidColorBrush(Colors.Orange) : p.gourmet_mesa_controle_item.Any() ? new SolidColorBrush(Colors.Yellow) : new SolidColorBrush(Colors.Blue)
                        }))
                        {
                            if (mesaComandaButton.Background.ToString() == "#FFFFFF00")
                                mesaComandaButton.identificadorMesa.Foreground = Brushes.Navy;

                            AjustaTamanhoBotoes(mesaComandaButton, listaMesaComanda.Count());

                            mesaComandaButton.Click += MesaComandaButton_Click;
                            uniformGrid.Children.Add(mesaComandaButton);
                        }

                        // Pads the grid with blank buttons up to the next layout size for this
                        // count.
                        NovaMesaComanda(listaMesaComanda.Count());
                    }
                    else
                        NovaMesaComanda();
                }
            }

            // The search box is emptied after each rebuild, so text left from the client search
            // does not carry over.
            pesquisaMesaComandaTextBox.Text = "";
            pesquisaMesaComandaTextBox.Focus();

            // After this the timer's Elapsed handler no longer matches 5000.
            Temporizador.Interval = 10000;
        }

        /// <summary>
        /// Adds blank spring-green buttons that open a new tab, enough to fill the count up to a
        /// fixed grid size.
        /// </summary>
        private void NovaMesaComanda(int qtdeMesasControles = 0)
        {
            int totalDeMesasDeVendas;

            // Examples: 0 tabs give 10 fillers, 12 give 3 (total 15), 30 give 6 on a 1024–1280
            // wide screen (total 36) or 2 on a wider one (total 32), 120 give 1; 121 or more give
            // zero or a negative value, so the loop adds nothing.
            if (qtdeMesasControles < 10)
            {
                totalDeMesasDeVendas = 10 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 15)
            {
                totalDeMesasDeVendas = 15 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 25)
            {
                totalDeMesasDeVendas = 25 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 36 && (larguraTela >= 1024 && larguraTela <= 1280))
            {
                // This branch and the 48 one below are taken only for screens 1024–1280 wide;
                // wider screens fall through to the smaller targets after them.
                totalDeMesasDeVendas = 36 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 32)
            {
                totalDeMesasDeVendas = 32 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 35)
            {
                totalDeMesasDeVendas = 35 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 40)
            {
                totalDeMesasDeVendas = 40 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 48 && (larguraTela >= 1024 && larguraTela <= 1280))
            {
                totalDeMesasDeVendas = 48 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 45)
            {
                totalDeMesasDeVendas = 45 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 54)
            {
                totalDeMesasDeVendas = 54 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 63)
            {
                totalDeMesasDeVendas = 63 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 72)
            {
                totalDeMesasDeVendas = 72 - qtdeMesasControles;
            }
            else if (qtdeMesasControles < 99)
            {
                totalDeMesasDeVendas = 99 - qtdeMesasControles;
            }
            else
            {
                totalDeMesasDeVendas = 121 - qtdeMesasControles;
            }

            for (int i = 0; i < totalDeMesasDeVendas; i++)
            {
                // The Name "NovaMesa" makes the click handler open the detail dialog without a
                // row, so a new tab is started.
                GourmetButton mesaComandaButton = new GourmetButton
                {
                    Name = "NovaMesa",
                    Tag = "",
                    Margin = new Thickness(0, 0, 0, 3),
                    IdentificacaoMesa = "",
                    Background = new SolidColorBrush(Colors.SpringGreen),
                };

                mesaComandaButton.identificadorMesa.Foreground = Brushes.Navy;
                // The count passed here is the number of existing tabs, the same value their
                // buttons got, so the grid shape does not change for the fillers.
                AjustaTamanhoBotoes(mesaComandaButton, qtdeMesasControles);

                mesaComandaButton.Click += MesaComandaButton_Click;
                uniformGrid.Children.Add(mesaComandaButton);
            }
        }

        /// <summary>
        /// Sets the label font from the identification's length and the grid shape and button size
        /// from totalMesas and the screen width.
        /// </summary>
        private void AjustaTamanhoBotoes(GourmetButton mesaComandaButton, int totalMesas)
        {
            #region Auto-Ajuste de Fonte

            int tamanho = mesaComandaButton.IdentificacaoMesa.Length;
            // Example: "Mesa Varanda" (12 characters) gets 22; lengths below 4 or above 35 keep
            // the default font size.
            if (tamanho >= 4 && tamanho <= 15)
                mesaComandaButton.identificadorMesa.FontSize = 22;
            else if (tamanho > 15 && tamanho <= 20)
                mesaComandaButton.identificadorMesa.FontSize = 18;
            else if (tamanho > 20 && tamanho <= 25)
                mesaComandaButton.identificadorMesa.FontSize = 17;
            else if (tamanho > 25 && tamanho <= 30)
                mesaComandaButton.identificadorMesa.FontSize = 16;
            else if (tamanho > 30 && tamanho <= 35)
                mesaComandaButton.identificadorMesa.FontSize = 15;

            #endregion

            if (totalMesas < 25)
            {
                // Rows and columns are set on every button; the last call in a rebuild decides the
                // grid shape.
                uniformGrid.Columns = 5;
                uniformGrid.Rows = 5;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Width = 155;
                }
                else
                {
                    mesaComandaButton.Width = 165;
                }
            }
            else if (totalMesas < 32)
            {
                uniformGrid.Columns = 8;
                uniformGrid.Rows = 4;
                if (larguraTela <= 1280)
                {
                    // Screens up to 1280 wide replace the 8x4 grid with 7x5 and use smaller
                    // buttons.
                    uniformGrid.Columns = 7;
                    uniformGrid.Rows = 5;
                    mesaComandaButton.Height = 125;
                    mesaComandaButton.Width = 130;
                }
                else
                {
                    mesaComandaButton.Height = 135;
                    mesaComandaButton.Width = 150;
                }
            }
            else if (totalMesas < 35)
            {
                uniformGrid.Columns = 7;
                uniformGrid.Rows = 5;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Height = 110;
                    mesaComandaButton.Width = 130;
                }
                else
                {
                    mesaComandaButton.Width = 150;
                }
            }
            else if (totalMesas < 40)
            {
                uniformGrid.Columns = 8;
                uniformGrid.Rows = 5;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Height = 100;
                    mesaComandaButton.Width = 115;
                }
                else
                {
                    mesaComandaButton.Height = 125;
                    mesaComandaButton.Width = 140;
                }
            }
            else if (totalMesas < 45 || totalMesas < 48 && larguraTela <= 1280)
            {
                // && binds tighter than ||, so this branch takes totals below 45, and totals 45–47
                // only on screens up to 1280 wide; for example 46 gives 8x6 at 1280 but 9x6 at
                // 1920.
                uniformGrid.Columns = 9;
                uniformGrid.Rows = 5;
                if (larguraTela <= 1280)
                {
                    uniformGrid.Columns = 8;
                    uniformGrid.Rows = 6;
                    mesaComandaButton.Height = 100;
                    mesaComandaButton.Width = 112;
                }
                else
                {
                    mesaComandaButton.Height = 118;
                    mesaComandaButton.Width = 134;
                }
            }
            else if (totalMesas < 54)
            {
                uniformGrid.Columns = 9;
                uniformGrid.Rows = 6;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Height = 96;
                    mesaComandaButton.Width = 105;
                }
                else
                {
                    mesaComandaButton.Height = 105;
                    mesaComandaButton.Width = 125;
                }
            }
            else if (totalMesas < 63)
            {
                uniformGrid.Columns = 9;
                uniformGrid.Rows = 7;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Height = 90;
                    mesaComandaButton.Width = 99;
                }
                else
                {
                    mesaComandaButton.Width = 110;
                }
            }
            else if (totalMesas < 72)
            {
                uniformGrid.Columns = 9;
                uniformGrid.Rows = 8;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Width = 90;
                }
                else
                {
                    mesaComandaButton.Width = 100;
                }
            }
            else if (totalMesas < 99 || totalMesas < 96 && larguraTela <= 1440)
            {
                // Covers totals from 72 to 98; the grid is 11x9 up to 1440 wide and 12x8 on wider
                // screens.
                uniformGrid.Columns = 11;
                uniformGrid.Rows = 9;
                if (larguraTela <= 1280)
                {
                    mesaComandaButton.Width = 85;
                }
                else if (larguraTela <= 1440)
                {
                    mesaComandaButton.Height = 68;
                    mesaComandaButton.Width = 90;
                }
                else
                {
                    uniformGrid.Columns = 12;
                    uniformGrid.Rows = 8;
                    mesaComandaButton.Width = 100;
                }
            }
            else
            {
                // With 99 or more, only the width is set, and the grid keeps the rows and columns
                // from the previous rebuild.
                mesaComandaButton.Width = 75;
            }
        }

        /// <summary>
        /// Opens the clicked table or tab in a modal detail dialog and rebuilds the grid once the
        /// dialog closes.
        /// </summary>
        private void MesaComandaButton_Click(object sender, EventArgs e)
        {
            // Moves Interval off 5000, so a timer tick does not rebuild the grid while the dialog
            // is open.
            Temporizador.Interval = 5;

            using (var _entidades = new GourmetEntidades(Login.ConexaoStringGourmet))
            {
                // The Tag text is also stored in the static identification, which AbreMesaNumerada
                // uses when it creates a seat row.
                string tagChamadaNomeMesaComanda = IdentificacaoMesaComanda = ((System.Windows.Controls.Button)sender).Tag.ToString();
                var nomeMesaComanda = ((GourmetButton)sender).IdentificacaoMesa;
                DetalheConsumoMesaComanda tela;

                if (UtilizaMesasNumeradas)
                {
                    int nomeMesa = 0;
                    // Seat buttons hold an int Tag and parse to their number; named-tab Tags start
                    // with "I", fail to parse and leave 0, so AbreMesaNumerada searches by
                    // identification instead.
                    int.TryParse(tagChamadaNomeMesaComanda, out nomeMesa);

                    // The row is found or created in AbreMesaNumerada's own context, which is
                    // disposed on return.
                    Gourmet.gourmet_mesa_controle mesaComanda = AbreMesaNumerada(nomeMesa, nomeMesaComanda);
                    if (mesaComanda == null)
                    {
                        pesquisaMesaComandaTextBox.Focus();
                        return;
                    }

                    // The row is loaded again in this method's context, which is the same context
                    // the detail dialog receives.
                    var _gourmet_mesa_control = _entidades.gourmet_mesa_controle.First(p => p.codi_mesa_controle == mesaComanda.codi_mesa_controle);
                    tela = new DetalheConsumoMesaComanda(_entidades, _gourmet_mesa_control);

                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                }
                else
                {
                    // Only blank filler buttons carry this Name in the named layout; tab buttons
                    // built from rows leave it unset.
                    if (((System.Windows.Controls.Button)sender).Name == "NovaMesa")
                    {
                        tela = new DetalheConsumoMesaComanda(_entidades, null);
                    }
                    else
                    {
                        // Example: Tag "I42" becomes row code 42.
                        var codigoMesa = Convert.ToInt32(tagChamadaNomeMesaComanda.Remove(0, 1));
                        // Rows with status "I" are excluded, so the dialog can receive null if the
                        // row changed after the grid was drawn.
                        var _gourmet_mesa_control = _entidades.gourmet_mesa_controle.FirstOrDefault(p => p.stat_mesa_controle != "I" && p.codi_mesa_controle == codigoMesa);
                        tela = new DetalheConsumoMesaComanda(_entidades, _gourmet_mesa_control);
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                    }
                }

                var popup = new Popup(tela, this);
                // Modal: the context stays open until the dialog closes, and the grid is rebuilt
                // only after that.
                popup.ShowDialog();
            }

            CriarMesasControles();
        }

        /// <summary>
        /// Returns the open row for a seat number, or for an unnumbered identification when
        /// numeroMesa is 0 or less; if there is none, it creates and saves one filled with company
        /// defaults.
        /// </summary>
        private Gourmet.gourmet_mesa_controle AbreMesaNumerada(int numeroMesa, string nomeMesa)
        {
            using (var _entidades = new GourmetEntidades(Login.ConexaoStringGourmet))
            {
                //caso seja uma mesa com comanda com numeração continua "1"
                Gourmet.gourmet_mesa_controle mesaComanda = numeroMesa > 0
                                                                ? _entidades.gourmet_mesa_controle.FirstOrDefault(p => p.stat_mesa_controle != "I" && p.nume_mesa_controle == numeroMesa)
                                                                : _entidades.gourmet_mesa_controle.FirstOrDefault(p => p.stat_mesa_controle != "I" && p.nume_mesa_controle == null && p.iden_mesa_controle.Trim().Equals(nomeMesa.Trim()));

                //nome da Mesa/Comanda que está sendo aberta
                if (numeroMesa <= 0)
                    IdentificacaoMesaComanda = nomeMesa;

                // Each default below comes from a parameter or a lookup, and falls back to 0 (or
                // the literal payment code) when missing or unparsable.
                if (mesaComanda == null)
                {
                    string valoCouvertArtisticoUnitario = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VALOR_PADRAO_COUVERT_ARTISTICO);
                    decimal valoCouvertArtisticoUnitarioDecimal = 0;
                    // TryParse uses the current culture and leaves 0 when the text does not parse.
                    decimal.TryParse(valoCouvertArtisticoUnitario, out valoCouvertArtisticoUnitarioDecimal);
                    
                    var taxaServicoPercentual = Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_PERCENTUAL_TAXA_SERVICO);
                    decimal taxaServicoPercentualDecimal = 0;
                    // Dots are replaced with commas before the current-culture parse; a failed
                    // parse leaves 0.
                    decimal.TryParse(taxaServicoPercentual.Replace(".", ","), out taxaServicoPercentualDecimal);

                    int codi_relacionamento = 0;
                    var _relacionamento = _entidades.geral_relacionamento.FirstOrDefault(p => p.nome_razao_social.Contains("CLIENTE A VISTA"));
                    // The default payment form below, when one exists, replaces this client with
                    // its own default client, or with 0 when that is null.
                    if (_relacionamento != null) codi_relacionamento = _relacionamento.codi_relacionamento;

                    var formaPagamentoPadrao = _entidades.cash_forma_pagamento.FirstOrDefault(p => p.stat_forma_pagamento_padrao_venda.Value);
                    short codi_Forma_Pagamento = 5; //dinheiro
                    if (formaPagamentoPadrao != null)
                    {
                        codi_Forma_Pagamento = formaPagamentoPadrao.codi_forma_pagamento;
                        codi_relacionamento = formaPagamentoPadrao.codi_cliente_padrao ?? 0;
                    }

                    int codi_funcionario = 0;
                    // Takes the first employee flagged as salesperson, or 0 when there is none.
                    if (_entidades.geral_funcionario.Any(p => p.stat_vendedor.Value))
                        codi_funcionario = _entidades.geral_funcionario.First(p => p.stat_vendedor.Value).codi_funcionario;

                    // The date is today at midnight and the time is cut to whole seconds; for
                    // example 14:05:33.8 gives 14:05:33. New rows start with status "N", type "B",
                    // one person and zero totals.
                    mesaComanda =
                        new Gourmet.gourmet_mesa_controle
                        {
                            nume_mesa_controle = (short)numeroMesa,
                            stat_mesa_controle = "N",
                            data_abertura = DateTime.Parse(DateTime.Now.ToShortDateString()),
                            hora_abertura = TimeSpan.FromSeconds(Math.Floor(DateTime.Now.TimeOfDay.TotalSeconds)),
                            codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                            iden_mesa_controle = IdentificacaoMesaComanda,
                            codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario,
                            codi_mesa_controle = 0,//da trigger
                            valo_desconto = 0,
                            perc_desconto = 0,
                            valo_bruto = 0,
                            valo_liquido = 0,
                            qtde_itens = 0,
                            qtde_pessoas_mesa = 1,
                            qtde_pessoas_couvert = 0,
                            valo_couvert_total = 0,
                            valo_taxa_servico = 0,
                            valo_couvert_unitario = valoCouvertArtisticoUnitarioDecimal,
                            taxa_servico_percentual = taxaServicoPercentualDecimal,
                            codi_forma_pagamento = codi_Forma_Pagamento,
                            codi_relacionamento_cliente = (short)codi_relacionamento,
                            codi_funcionario_vendedor = (short)codi_funcionario,
                            tipo_atend_balcao_delivery = "B"
                        };

                    _entidades.gourmet_mesa_controle.AddObject(mesaComanda);
                    // Saving here means the row exists in the database before the detail dialog
                    // opens, and callers look it up again by its code.
                    _entidades.SaveChanges();
                }

                return mesaComanda;
            }
        }

        private void urlSite_MouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void urlSite_MouseLeave(object sender, MouseEventArgs e)
        {
            Mouse.OverrideCursor = null;
        }

        private void AbrirSite(object sender, MouseButtonEventArgs e)
        {
            // The busy cursor shows only during Process.Start, which opens the fixed address in
            // the system's default handler.
            Mouse.OverrideCursor = Titanium.App.AraraCursor;
            var sInfo = new ProcessStartInfo(@"http://www.fornecedor.example");
            System.Diagnostics.Process.Start(sInfo);
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Lets the user pick a client; the name fills the search box and the code goes to
        /// CodigoClienteSelecionado.
        /// </summary>
        private void pesquisaClienteButton_Click(object sender, RoutedEventArgs e)
        {
            CodigoClienteSelecionado = 0;

            var lista = new ListaRelacionamentos('C');
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = null;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            Popup _popup = new Popup(lista, Window.GetWindow(this));
            _popup.ShowDialog();

            // A cancelled or non-matching selection gives null and leaves the code at 0.
            Titanium.geral_relacionamento cliente = lista.ListaBaseTela.ItemSelecionado as Titanium.geral_relacionamento;
            if (cliente != null)
            {
                // The name is cut to 30 characters before it is put in the search box.
                pesquisaMesaComandaTextBox.Text = cliente.nome_razao_social.Trunca(30);
                CodigoClienteSelecionado = cliente.codi_relacionamento;
            }
        }

        private void SairButton_Click(object sender, RoutedEventArgs e)
        {
            // The same timer is closed again by the Closed handler added in the constructor.
            if (Temporizador != null) Temporizador.Close();
            Close();
        }

        private void CalculadoraButton_Click(object sender, RoutedEventArgs e)
        {
            Calculadora calc = new Calculadora();
            // Modeless and owned by this window; focus goes back to the search box when it closes.
            calc.Owner = Window.GetWindow(this);
            calc.Closed += delegate { pesquisaMesaComandaTextBox.Focus(); };
            calc.Show();
        }

        private void AtualizaMapaButton_Click(object sender, RoutedEventArgs e)
        {
            CriarMesasControles();
        }

        /// <summary>
        /// On Enter, opens a seat by number or a tab by identification prefix, offering to create
        /// it when none is found, then rebuilds the grid.
        /// </summary>
        private void pesquisaMesaComandaTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                pesquisaMesaComandaTextBox.Focus();
                // The typed text becomes the static identification before any lookup, so a seat or
                // tab created from here is stored with exactly that text.
                var nomeMesaComanda = IdentificacaoMesaComanda = pesquisaMesaComandaTextBox.Text;

                if (string.IsNullOrEmpty(nomeMesaComanda)) return;

                using (var _entidades = new GourmetEntidades(Login.ConexaoStringGourmet))
                {
                    int nomeMesa = 0;
                    int.TryParse(nomeMesaComanda, out nomeMesa);

                    Gourmet.gourmet_mesa_controle mesaComanda;

                    // Only numbers from 1 to QuantidadeMaxMesas open seats; for example 15 with 10
                    // seats falls through to the prefix search over unnumbered rows.
                    if (UtilizaMesasNumeradas && nomeMesa > 0 && nomeMesa <= QuantidadeMaxMesas)
                    {
                        mesaComanda = AbreMesaNumerada(nomeMesa, nomeMesa.ToString());
                        if (mesaComanda == null)
                        {
                            pesquisaMesaComandaTextBox.Focus();
                            return;
                        }

                        // Loaded again in this method's context, which the detail dialog receives.
                        mesaComanda = _entidades.gourmet_mesa_controle.First(p => p.codi_mesa_controle == mesaComanda.codi_mesa_controle);
                    }
                    else
                    {
                        // Example: typing "Jo" while "João" and "Jorge" are open counts 2 and
                        // shows the warning, so a prefix must match at most one unnumbered row.
                        var countMesaComanda = _entidades.gourmet_mesa_controle.Count(p => p.nume_mesa_controle == null && p.iden_mesa_controle.StartsWith(nomeMesaComanda));
                        if (countMesaComanda > 1)
                        {
                            MensagemAlerta.Exibe("Tem " + countMesaComanda + " mesas/comandas iniciadas por " + nomeMesaComanda + ".\nDigite a Idenficação adequada.", CorFundo.Vermelho);
                            pesquisaMesaComandaTextBox.Focus();
                            return;
                        }
                        mesaComanda = _entidades.gourmet_mesa_controle.FirstOrDefault(p => p.nume_mesa_controle == null && p.iden_mesa_controle.StartsWith(nomeMesaComanda));
                    }

                    // Numbered seats are created in AbreMesaNumerada and never reach this prompt;
                    // only a missing unnumbered tab asks before opening.
                    if (mesaComanda == null)
                    {
                        var mesaNova = MensagemAlerta.Pergunta("Não localizei a Mesa/Comanda " + nomeMesaComanda + ".\nPosso abrí-la ?", CorFundo.Amarelo, BotoesVisiveis.SimENao);
                        if (mesaNova != BotaoSelecao.BotaoSim)
                        {
                            pesquisaMesaComandaTextBox.Focus();
                            return;
                        }
                    }

                    KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                    // A null row makes the dialog start a new tab.
                    var tela = new DetalheConsumoMesaComanda(_entidades, mesaComanda);

                    var _popup = new Popup(tela, this);
                    _popup.ShowDialog();
                    // The picked client is cleared only after the dialog has closed.
                    CodigoClienteSelecionado = 0;

                    CriarMesasControles();
                }
            }
        }

        /// <summary>
        /// Keyboard shortcuts for the whole window: typing keys move focus to the search box and
        /// the other keys listed here trigger the matching buttons.
        /// </summary>
        private void MapaDeMesas_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Arrow keys are left for moving focus between buttons.
            if (e.Key == Key.Down || e.Key == Key.Up || e.Key == Key.Left || e.Key == Key.Right)
                return;

            // A à Z e 1 à 0 e Back e Delete
            if ((e.Key >= Key.A && e.Key <= Key.Z) ||
                (e.Key >= Key.D0 && e.Key <= Key.D9) ||
                (e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) ||
                (e.Key == Key.Back || e.Key == Key.Delete))
            {
                // Focus moves to the search box and the event is left unhandled.
                pesquisaMesaComandaTextBox.Focus();
                return;
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_Click(null, null);
            }
            else if (e.Key == Key.F5)
            {
                CriarMesasControles();
            }
            else if (e.Key == Key.F6 && VendaPdvButton.Visibility == Visibility.Visible)
            {
                // Only when the PDV button is visible, which the constructor sets from a
                // parameter.
                VendaPdvButton_Click(null, null);
            }
            else if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                // WPF reports F10 as Key.System with the real key in SystemKey; marking it handled
                // stops default handling of the key.
                e.Handled = true;
                pesquisaClienteButton_Click(null, null);
            }
            else if (e.Key == Key.F12)
            {
                CalculadoraButton_Click(null, null);
            }
        }

        private void incluirItemButton_Click(object sender, RoutedEventArgs e)
        {
            // Moves Interval off 5000 while the quick item dialog is open, as in the click
            // handler.
            Temporizador.Interval = 5;

            using (var _entidadesGourmet = new GourmetEntidades(Login.ConexaoStringGourmet))
            {
                // The Gourmet context is disposed when the dialog returns; the second context is
                // created here for the dialog.
                var tela = new SelecaoItemRapido(_entidadesGourmet, new RalritorEntidades(Login.ConexaoStringRalritor));
                tela.Owner = Window.GetWindow(this);
                tela.ShowDialog();
            }

            CriarMesasControles();
        }

        /// <summary>
        /// Opens the PDV sale screen after permission, licence, company, cash account and
        /// salesperson checks; if a PDV item selection window is already open, it only closes this
        /// map.
        /// </summary>
        private void VendaPdvButton_Click(object sender, RoutedEventArgs e)
        {
            // Looks through all open windows of the application for a SelecaoItemVendaPdv.
            var vendaPdvSelecaoItemAberta = Application.Current.Windows.Cast<Window>().FirstOrDefault(x => x is SelecaoItemVendaPdv);

            if (vendaPdvSelecaoItemAberta != null)
            {
                Close();
            }
            else
            {
                if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaPdvTL, TipoPermissao.Incluir, Window.GetWindow(this))) 
                    return;
                if (GerenciadorLicenca.SistemaBloqueado())
                    return;

                // A sale company of 0 on the access point allows any company; otherwise it must
                // match the logged company.
                if (Login.PontoDeAcesso.codi_empresa_venda != 0 && Login.PontoDeAcesso.codi_empresa_venda != Login.EmpresaRegistrada.codi_empresa)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", esse Ponto de Acesso NÃO TEM PERMISSÃO para lançar vendas para a Empresa " + Login.EmpresaRegistrada.nome_fantasia, CorFundo.Laranja);
                    return;
                }

                using (RalritorEntidades _contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    var listaDeCaixas = _contexto.cash_banco_caixa.Where(p => p.tipo_banco_caixa == "C" && p.stat_caixa_diario).ToList();

                    // At least one daily cash account of type "C" must exist, and one of them must
                    // be the account set on this access point.
                    if (listaDeCaixas.Count() == 0)
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há conta de Caixa Diário cadastrada. Portanto, não será possível efetuar vendas.", CorFundo.Laranja);
                    else if (!listaDeCaixas.Exists(p => p.codi_banco_caixa == Login.PontoDeAcesso.codi_caixa_diario))
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar QUAL é o Caixa Diário vinculado a esse Ponto de Acesso.", CorFundo.Vermelho);
                    else
                    {
                        Mouse.OverrideCursor = Titanium.App.AraraCursor;

                        // A user linked to an employee is blocked unless that employee's status is
                        // contained in "AEV", so statuses A, E or V pass.
                        if (Login.UsuarioRegistrado.geral_funcionario.Any() && !"AEV".Contains(Login.UsuarioRegistrado.geral_funcionario.First().stat_funcionario))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Vendedor ou Operador de Caixa NÃO ESTÁ Ativo no Cadastro de Funcionários.", CorFundo.Vermelho);
                            return;
                        }

                        // Selling also needs at least one employee flagged as salesperson whose
                        // status passes the same check.
                        if (_contexto.geral_funcionario.Count(p => p.stat_vendedor.Value && "AEV".Contains(p.stat_funcionario)) == 0)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há Vendedor ou Operador de Caixa Ativo no Cadastro de Funcionários.", CorFundo.Vermelho);
                            return;
                        }

                        Temporizador.Interval = 5;

                        // The last open sale ("A") of this company and access point, as returned
                        // by the query, is resumed; when there is none, null opens a new sale.
                        var vendaBaseIncompleta = _contexto.ralritor_venda_base.Where(p => p.situ_venda == "A" && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.codi_ponto_de_acesso == Login.PontoDeAcesso.codi_ponto_de_acesso).ToList().LastOrDefault();
                        if (vendaBaseIncompleta != null)
                        {
                            Mouse.OverrideCursor = null;
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a venda nº " + vendaBaseIncompleta.codi_venda + " de " + vendaBaseIncompleta.data_venda.Value.ToShortDateString() + " não foi concluída\ne será aberta para que seja Finalizada.",
                                CorFundo.Vermelho);
                            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        }


                        Mouse.OverrideCursor = Titanium.App.AraraCursor;
                        // Static flag set before the detail screen is built.
                        ListaVendas.AbertaModoLancamento = true;
                        var tela = new DetalheVendaPdv(_contexto, vendaBaseIncompleta);
                        // The screen enters edit mode straight away.
                        tela.detalheBase.entraEdicao(true);
                        var popup = new Popup(tela, this);
                        popup.ShowDialog();

                        // Rebuilds the grid once the sale dialog has closed.
                        CriarMesasControles();
                    }
                }
            }
        }
    }
}
