/*
 * Implements a modal WPF dialog for entering one item of a wood load manifest: the species, the
 * sawn-wood type, the piece count and the measurements, with the item's cubic volume worked out as
 * the user moves between fields. The constructor binds a new item as the DataContext, and load
 * fills the combo boxes and copies the species, type, width and thickness from the last item
 * already entered. Choosing a sawn-wood type loads its default measurements from the database and
 * locks the fields that have a default. Leaving a measurement field runs the volume calculation
 * and the range check. Confirm validates the entry and raises SelecaoSucesso so the caller can
 * read the item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Frota.Utilitarios;
using Titanium;
using static Titanium.Login;
using MensagemAlerta = Titanium.Controles.MensagemAlerta;
using Popup = Titanium.Controles.Popup;

namespace Frota.Movimento.RomaneioDeCargaMadeira
{
    public partial class SelecaoItemRomaneioDeCargaMadeira
    {
        /// <summary>
        /// Raised with a null sender and null args once confirmation passes, so subscribers must
        /// read ItemRomaneioDeCargaMadeira themselves. The dialog does not close itself here.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Items already in the manifest. The dialog only reads them, for the totals, the prefill,
        /// the duplicate check and the window position.
        /// </summary>
        private List<frota_romaneio_carga_madeira_item> ItensRomaneio;
        private frota_romaneio_carga_madeira RomaneioAtual;
        /// <summary>
        /// Entity context used to refresh and query the sawn-wood catalog when the type selection
        /// changes.
        /// </summary>
        private FrotaEntidades Contexto;

        /// <summary>
        /// The item being edited. It is bound as the DataContext, so the XAML bindings write into
        /// it directly.
        /// </summary>
        public frota_romaneio_carga_madeira_item ItemRomaneioDeCargaMadeira { get; set; }


        public SelecaoItemRomaneioDeCargaMadeira(Window owner, List<frota_romaneio_carga_madeira_item> itensRomaneio, frota_romaneio_carga_madeira romaneioAtual, FrotaEntidades contexto)
        {
            Owner = owner;
            // Dims the owner while this dialog is open. Window_Closing sets the opacity back to
            // 1.0.
            Owner.Opacity = 0.9;
            Owner.OpacityMask = Brushes.Black;
            ItensRomaneio = itensRomaneio;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;

            ItemRomaneioDeCargaMadeira = new frota_romaneio_carga_madeira_item();
            // The DataContext is set before InitializeComponent so that bindings resolve against
            // the new item as soon as the controls are built.
            DataContext = ItemRomaneioDeCargaMadeira;

            InitializeComponent();
        }

        private void atualizaTotaisRomaneio()
        {
            // Sums the piece counts and the volumes of the existing items and shows them with n0
            // and n4 formatting. It runs only when the list is non-empty.
            var contador = ItensRomaneio.Sum(p => p.qtde_pecas_carga).GetValueOrDefault();
            var volume = ItensRomaneio.Sum(p => p.metr_cubico_total_peca).GetValueOrDefault();
            totaPecaTextBox.Text = $"{contador:n0}";
            totalMCubicoTextBox.Text = $"{volume:n4}";
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Cores ....
            switch (GridDetalheRomaneioDeCargaMadeira.OrdemCor)
            {
                // The background gradient follows the shared
                // GridDetalheRomaneioDeCargaMadeira.OrdemCor. Any value outside 0 to 3 leaves the
                // XAML default.
                case 0:
                    painelGeral.Background = Resources["FundoAzul"] as LinearGradientBrush;
                    break;
                case 1:
                    painelGeral.Background = Resources["FundoVerde"] as LinearGradientBrush;
                    break;
                case 2:
                    painelGeral.Background = Resources["FundoVermelho"] as LinearGradientBrush;
                    break;
                case 3:
                    painelGeral.Background = Resources["FundoLaranja"] as LinearGradientBrush;
                    break;
            }

            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem().ListaItens;

            especieMadeiraComboBox.Focus();

            // When earlier items exist, species, type, width and thickness are copied from the
            // last one, and focus jumps to quantity, since consecutive entries usually share these
            // values.
            if (ItensRomaneio.Any())
            {
                atualizaTotaisRomaneio();

                var ultimoItemPeca = ItensRomaneio.Last();
                especieMadeiraComboBox.SelectedValue = ultimoItemPeca.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = ultimoItemPeca.codi_madeira_serrada;
                larguraPecaTextBox.Text = ultimoItemPeca.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = ultimoItemPeca.espe_peca_cm.ToString();

                qtdePecasTextBox.Focus();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1.0;
            // Places the window higher (Top 70) when more than five items exist, otherwise at Top
            // 400.
            Top = ItensRomaneio.Count() > 5 ? 70 : 400;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Owner.Opacity = 1.0;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog without raising SelecaoSucesso. Handled stops the key from
            // reaching other controls.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                this.Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // A SelectedIndex below zero means nothing was chosen. Each failed check focuses its
            // combo and stops.
            if (especieMadeiraComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", espécie recusada.", Titanium.Controles.CorFundo.Erro);
                especieMadeiraComboBox.Focus();
                return;
            }

            if (madeiraSerradaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Tipo de Madeira Serrada recusado.", Titanium.Controles.CorFundo.Erro);
                madeiraSerradaComboBox.Focus();
                return;
            }

            // Verifica se já foram digitadas peças iguais às atuais
            if (ItensRomaneio.Any(p => p.codi_madeira_serrada == ItemRomaneioDeCargaMadeira.codi_madeira_serrada && p.codi_especie_madeira == ItemRomaneioDeCargaMadeira.codi_especie_madeira && 
                    p.comp_peca_metro == ItemRomaneioDeCargaMadeira.comp_peca_metro && p.espe_peca_cm == ItemRomaneioDeCargaMadeira.espe_peca_cm && p.larg_peca_cm == ItemRomaneioDeCargaMadeira.larg_peca_cm))
            {
                // Adds up qtde_pecas_carga over every existing item that has the same type,
                // species, length, thickness and width as the bound item. For example, two
                // matching entries of 50 and 30 pieces make the message say 80. The extra quantity
                // in the message is the raw text of the quantity box.
                var quantidadeAtual = ItensRomaneio.Where(p => p.codi_madeira_serrada == ItemRomaneioDeCargaMadeira.codi_madeira_serrada && p.codi_especie_madeira == ItemRomaneioDeCargaMadeira.codi_especie_madeira && 
                    p.comp_peca_metro == ItemRomaneioDeCargaMadeira.comp_peca_metro && p.espe_peca_cm == ItemRomaneioDeCargaMadeira.espe_peca_cm && p.larg_peca_cm == ItemRomaneioDeCargaMadeira.larg_peca_cm).Sum(p => p.qtde_pecas_carga).GetValueOrDefault();
                var result =
                    MessageBox.Show($@"Opa ! Já foram lançadas {quantidadeAtual} peças dessa espécie e com essas medidas. Posso incluir mais {qtdePecasTextBox.Text} peças ?", "Confirmação",
                        MessageBoxButton.YesNo);
                // Answering No cancels the confirmation and sends the user back to quantity.
                // Answering Yes lets the duplicate through.
                if (result == MessageBoxResult.No)
                {
                    qtdePecasTextBox.Focus();
                    return;
                }
            }

            if (SelecaoSucesso != null) SelecaoSucesso(null, null);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void selecaoPeca_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Pegar os dados do código de madeira. Se houver dados preenchidos basta setar o correspondente no item e as caixas de texto ficarão inativas.
            short codigoMadeira = 0;
            // A null selection or a failed parse leaves codigoMadeira at 0, which skips the
            // lookup.
            if (madeiraSerradaComboBox.SelectedValue != null) short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);
            if (codigoMadeira > 0)
            {
                // StoreWins reloads the catalog from the database, so defaults edited elsewhere,
                // such as through the search popup, are picked up rather than cached values.
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.frota_madeira_serrada);
                var madeiraAtual = Contexto.frota_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                if (madeiraAtual != null)
                {
                    // Colocar os Defaults no item
                    ItemRomaneioDeCargaMadeira.comp_peca_metro = madeiraAtual.comp_peca_metro.GetValueOrDefault();
                    ItemRomaneioDeCargaMadeira.larg_peca_cm = madeiraAtual.larg_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaMadeira.espe_peca_cm = madeiraAtual.espe_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaMadeira.reba_peca_cm = madeiraAtual.reba_peca_cm.GetValueOrDefault();
                    ItemRomaneioDeCargaMadeira.cabe_peca_metro = madeiraAtual.cabe_peca_metro.GetValueOrDefault();

                    // A measurement box stays editable only when its default is 0. Rebate and head
                    // are always locked, so they only ever carry the catalog value. cubicarPeca
                    // checks these IsEnabled flags to decide where focus goes next.
                    comprimentoPecaTextBox.IsEnabled = ItemRomaneioDeCargaMadeira.comp_peca_metro == 0;
                    larguraPecaTextBox.IsEnabled = ItemRomaneioDeCargaMadeira.larg_peca_cm == 0;
                    espessuraPecaTextBox.IsEnabled = ItemRomaneioDeCargaMadeira.espe_peca_cm == 0;
                    rebaixoPecaTextBox.IsEnabled = false;
                    cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaEspeciesMadeira = new Cadastro.EspeciesMadeira.ListaEspeciesMadeira
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = especieMadeiraComboBox, TipoComboBoxItem = typeof (EspecieMadeiraItem) }
            };
            // Opens the species list as a modal popup that writes its pick into
            // especieMadeiraComboBox. Afterwards the list is rebuilt so newly registered species
            // appear, and the chosen id is reapplied because replacing ItemsSource would drop the
            // selection.
            var popup = new Popup(listaEspeciesMadeira, GetWindow(this));
            popup.ShowDialog();
            var idEscolhido = especieMadeiraComboBox.SelectedValue;
            especieMadeiraComboBox.ItemsSource = new EspecieMadeiraItem().ListaItens;
            especieMadeiraComboBox.SelectedValue = idEscolhido;
        }

        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaTiposMadeiraSerrada = new Cadastro.TiposMadeiraSerrada.ListaTiposMadeiraSerrada
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = madeiraSerradaComboBox, TipoComboBoxItem = typeof (MadeiraSerradaItem) }
            };
            // Same pattern as the species search, applied to the sawn-wood type combo.
            var popup = new Popup(listaTiposMadeiraSerrada, GetWindow(this));
            popup.ShowDialog();
            var idEscolhido = madeiraSerradaComboBox.SelectedValue;
            madeiraSerradaComboBox.ItemsSource = new MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = idEscolhido;
        }

        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Valida se mudou de Quantidade para quaquer outro edit
            if (e.OldFocus == qtdePecasTextBox && (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Quantidade");

            // Valida se mudou de Comprimento para quaquer outro edit
            if (e.OldFocus == comprimentoPecaTextBox && (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Comprimento");

            // Valida se mudou de Largura para quaquer outro edit
            if (e.OldFocus == larguraPecaTextBox && (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton))
                cubicarPeca("Largura");

            // Valida se mudou de Espessura para quaquer outro edit
            if (e.OldFocus == espessuraPecaTextBox && e.NewFocus == confirmarButton)
                cubicarPeca("Espessura");
        }

        public void cubicarPeca(string campoAtual)
        {
            // Dots are removed from the quantity, so "1.500" parses as 1500. Any parse failure
            // yields 0.
            int.TryParse(qtdePecasTextBox.Text.Replace(".", ""), out int quantidadePecas);
            // Dots become commas before parsing with the current culture. Minus signs become
            // spaces, which the parser accepts as leading whitespace, so "-5" reads as 5. A blank
            // or unparseable box counts as 0.
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal larguraAux);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal espessuraAux);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal comprimentoAux);
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal rebaixoAux);
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal cabeceiraAux);

            // Calcula o cubico da peça
            decimal cubagemPeca = espessuraAux / 100 * (larguraAux / 100) * (comprimentoAux + cabeceiraAux);
            // The rebate term is (rebaixo/100) × 0.01 × (length + head). With rebaixo 1 and length
            // 3 it removes 0.0003 m³ per piece. The result is then multiplied by the count, so 100
            // pieces in the example above give 0.75 m³.
            cubagemPeca = cubagemPeca - (rebaixoAux / 100) * 0.01M * (comprimentoAux + cabeceiraAux);
            cubagemPeca = cubagemPeca * quantidadePecas;

            // Atualiza os campos
            espessuraPecaTextBox.Text = $"{espessuraAux:n2}";
            larguraPecaTextBox.Text = $"{larguraAux:n2}";
            comprimentoPecaTextBox.Text = $"{comprimentoAux:n2}";
            rebaixoPecaTextBox.Text = $"{rebaixoAux:n2}";
            cabeceiraPecaTextBox.Text = $"{cabeceiraAux:n4}";
            mCubTotalPecaTextBox.Text = $"{cubagemPeca:n4}";

            // Mantém valor para o salvar
            ItemRomaneioDeCargaMadeira.metr_cubico_total_peca = cubagemPeca;

            // em caso de informações erradas, avisar
            bool quantidadeEstaOk = quantidadePecas > 0 && quantidadePecas <= 20000;
            // Only the field named by campoAtual is checked. A failure shows an alert, sets that
            // box to "0", clears the volume and refocuses the box. Bounds: thickness above 0 up to
            // 40 cm, width above 0 up to 120 cm, length 0.15 to 18 m.
            if (campoAtual == "Espessura" && (espessuraAux > 40 || espessuraAux <= 0))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", espessura da Peça fora do Padrão (0.01 até 40 cm).", Titanium.Controles.CorFundo.Erro);
                espessuraPecaTextBox.Text = "0";
                ItemRomaneioDeCargaMadeira.metr_cubico_total_peca = 0;
                mCubTotalPecaTextBox.Text = $"{0M:n4}";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (larguraAux > 120 || larguraAux <= 0))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Largura da Peça fora do padrão (0.01 até 120 cm).", Titanium.Controles.CorFundo.Erro);
                larguraPecaTextBox.Text = "0";
                ItemRomaneioDeCargaMadeira.metr_cubico_total_peca = 0;
                mCubTotalPecaTextBox.Text = $"{0M:n4}";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comprimentoAux > 18 || comprimentoAux < 0.15M))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Comprimento da Peça fora do padrão (15 cm até 18 m).", Titanium.Controles.CorFundo.Erro);
                comprimentoPecaTextBox.Text = "0";
                ItemRomaneioDeCargaMadeira.metr_cubico_total_peca = 0;
                mCubTotalPecaTextBox.Text = $"{0M:n4}";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !quantidadeEstaOk)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Quantidade de Peças fora do padrão (1 a 20.000 unidades).", Titanium.Controles.CorFundo.Erro);
                qtdePecasTextBox.Text = "0";
                ItemRomaneioDeCargaMadeira.metr_cubico_total_peca = 0;
                mCubTotalPecaTextBox.Text = $"{0M:n4}";
                qtdePecasTextBox.Focus();
            }

            else
            {
                // On valid input, focus skips straight to Confirm when every later measurement box
                // is locked by catalog defaults. Leaving thickness always goes to Confirm.
                // Otherwise normal tab order continues.
                bool continuar = false;
                // verifica a ordem para que os dados fiquem mais fáceis de digitar, mais intuitivos
                if (campoAtual == "Quantidade" && comprimentoPecaTextBox.IsEnabled == false && larguraPecaTextBox.IsEnabled == false && espessuraPecaTextBox.IsEnabled == false)
                    continuar = true;
                if (campoAtual == "Comprimento" && larguraPecaTextBox.IsEnabled == false && espessuraPecaTextBox.IsEnabled == false)
                    continuar = true;
                if (campoAtual == "Largura" && espessuraPecaTextBox.IsEnabled == false)
                    continuar = true;
                if (campoAtual == "Espessura")
                    continuar = true;

                if (continuar) confirmarButton.Focus();
            }
        }
    }
}
