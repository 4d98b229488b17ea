using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using Dalvatec.Cadastro.EspeciesMadeira;
using Dalvatec.Cadastro.TiposMadeiraSerrada;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasEntradasMadeiraSerrada
{
    public partial class SelecaoMadeiraSerradaOutrasEntradasMadeiraSerrada
    {
        public dalvatec_outra_entrada_madeira_serrada_item ItemOutrasEntradasMadeiraSerrada { get; set; }
        public event EventHandler SelecaoSucesso;
        private readonly List<dalvatec_outra_entrada_madeira_serrada_item> ItensOutraSaida;
        private readonly dalvatec_outra_entrada_madeira_serrada RomaneioAtual;
        public bool ItemValido = true;
        private readonly DalvatecEntidades Contexto;

        public SelecaoMadeiraSerradaOutrasEntradasMadeiraSerrada(Window owner,
                                                                   List<dalvatec_outra_entrada_madeira_serrada_item> itensOutraSaida,
                                                                       dalvatec_outra_entrada_madeira_serrada romaneioAtual,
                                                                            DalvatecEntidades contexto)
        {
            Owner = owner;
            // The owner is dimmed while this dialog is open, and Window_Closing restores its
            // opacity.
            Owner.Opacity = .7;
            Owner.OpacityMask = Brushes.Black;
            ItensOutraSaida = itensOutraSaida;
            RomaneioAtual = romaneioAtual;
            Contexto = contexto;
            ItemOutrasEntradasMadeiraSerrada = new dalvatec_outra_entrada_madeira_serrada_item();
            // DataContext is set before InitializeComponent so the XAML bindings attach to this
            // new item from the start.
            DataContext = ItemOutrasEntradasMadeiraSerrada;
            InitializeComponent();
        }

        private void atualizaTotaisRomaneio()
        {
            // The totals cover only the pieces already in the list and not the piece being edited.
            var totalPeca = ItensOutraSaida.Sum(p => p.qtde_pecas);
            var totalMCubico = ItensOutraSaida.Sum(p => p.metr_cubico_total_peca);
            totaPecaTextBox.Text = string.Format("{0:n0}", totalPeca);
            totalMCubicoTextBox.Text = string.Format("{0:n4}", totalMCubico);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // An OrdemCor outside 0 to 3 leaves the background from the XAML unchanged.
            switch (GridDetalheOutrasEntradasMadeiraSerrada.OrdemCor)
            {
                case 0: painelGeral.Background = Resources["FundoAzul"] as LinearGradientBrush; break;
                case 1: painelGeral.Background = Resources["FundoVerde"] as LinearGradientBrush; break;
                case 2: painelGeral.Background = Resources["FundoVermelho"] as LinearGradientBrush; break;
                case 3: painelGeral.Background = Resources["FundoLaranja"] as LinearGradientBrush; break;
            }
            madeiraSerradaComboBox.ItemsSource = new Utilitarios.MadeiraSerradaItem().ListaItens;
            especieMadeiraComboBox.ItemsSource = new Utilitarios.EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.Focus();
            // The species, type, largura and espessura of the last piece are copied in so that a
            // run of similar pieces only needs a new quantity. Focus then goes to the quantity
            // field.
            if (ItensOutraSaida.Any())
            {
                atualizaTotaisRomaneio();
                var ultimaPeca = ItensOutraSaida.Last();
                // Setting SelectedValue raises selecaoPeca_SelectionChanged, which may overwrite
                // these dimensions with catalog values.
                especieMadeiraComboBox.SelectedValue = ultimaPeca.codi_especie_madeira;
                madeiraSerradaComboBox.SelectedValue = ultimaPeca.codi_madeira_serrada;
                // These fields are set as text, and the bound properties take them only through
                // the bindings.
                larguraPecaTextBox.Text = ultimaPeca.larg_peca_cm.ToString();
                espessuraPecaTextBox.Text = ultimaPeca.espe_peca_cm.ToString();
                qtdePecasTextBox.Focus();
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Owner.Opacity = 1;
        }

        private void Window_Deactivated(object sender, EventArgs e)
        {

        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape is marked handled before closing so that no other control also reacts to the
            // key.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex -1 means nothing is picked, and then the duplicate check and the
            // success event are skipped.
            if (especieMadeiraComboBox.SelectedIndex == -1)
            {
                MensagemAlerta.Exibe("Opa ! Espécie recusada.", CorFundo.Vermelho);
                especieMadeiraComboBox.Focus();
                return;
            }
            if (madeiraSerradaComboBox.SelectedIndex == -1)
            {
                MensagemAlerta.Exibe("Opa ! Tipo de Madeira Serrada recusado.", CorFundo.Vermelho);
                madeiraSerradaComboBox.Focus();
                return;
            }
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out int quantidadeConfirmada);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal comprimentoConfirmado);
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal larguraConfirmada);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal espessuraConfirmada);
            // Recalculates the volume from the current fields; this name runs no range check.
            // Dimensions fixed by the lumber type (fields disabled) are not range-checked.
            cubicarPeca("Confirmar");
            if (quantidadeConfirmada <= 0 || quantidadeConfirmada > 20000)
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho);
                qtdePecasTextBox.Focus();
                return;
            }
            if (comprimentoPecaTextBox.IsEnabled && (comprimentoConfirmado > 18 || comprimentoConfirmado < (decimal)0.15))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho);
                comprimentoPecaTextBox.Focus();
                return;
            }
            if (larguraPecaTextBox.IsEnabled && (larguraConfirmada > 120 || larguraConfirmada <= 0))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho);
                larguraPecaTextBox.Focus();
                return;
            }
            if (espessuraPecaTextBox.IsEnabled && (espessuraConfirmada > 40 || espessuraConfirmada <= 0))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho);
                espessuraPecaTextBox.Focus();
                return;
            }
            // A piece counts as a duplicate when type, species, comprimento, espessura and largura
            // all match, whatever the quantity. The user may still add it after confirming.
            if (ItensOutraSaida.Any(p => p.codi_madeira_serrada == ItemOutrasEntradasMadeiraSerrada.codi_madeira_serrada
                                         && p.codi_especie_madeira == ItemOutrasEntradasMadeiraSerrada.codi_especie_madeira
                                         && p.comp_peca_metro == ItemOutrasEntradasMadeiraSerrada.comp_peca_metro
                                         && p.espe_peca_cm == ItemOutrasEntradasMadeiraSerrada.espe_peca_cm
                                         && p.larg_peca_cm == ItemOutrasEntradasMadeiraSerrada.larg_peca_cm))
            {
                var auxPecasLancadas = ItensOutraSaida.Where(p => p.codi_madeira_serrada == ItemOutrasEntradasMadeiraSerrada.codi_madeira_serrada
                                                                        && p.codi_especie_madeira == ItemOutrasEntradasMadeiraSerrada.codi_especie_madeira
                                                                        && p.comp_peca_metro == ItemOutrasEntradasMadeiraSerrada.comp_peca_metro
                                                                        && p.espe_peca_cm == ItemOutrasEntradasMadeiraSerrada.espe_peca_cm
                                                                        && p.larg_peca_cm == ItemOutrasEntradasMadeiraSerrada.larg_peca_cm).Sum(p => p.qtde_pecas);
                // The message shows the summed quantity already entered for the matching pieces.
                // Answering No returns the user to the quantity field without adding anything.
                if (MessageBoxResult.No == MessageBox.Show("Opa ! Já foram lançadas " + auxPecasLancadas + " peças dessa espécie e com essas medidas. Posso incluir mais " + qtdePecasTextBox.Text + " peças ?", "Confirmação", MessageBoxButton.YesNo))
                {
                    qtdePecasTextBox.Focus();
                    return;
                }
            }
            // The dialog stays open after success. The subscriber is expected to take
            // ItemOutrasEntradasMadeiraSerrada and add it. If no handler is subscribed, this call
            // throws.
            SelecaoSucesso(null, null);
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void selecaoPeca_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // ao selecionar uma peça, duas opções:
            // opção 1 : a tabela dalvatec_madeira_serrada já estar cadastrada com as informações de comprimento, largura, espessura e rebaixo. Neste caso, deve-se apenas informar a quantidade, pois os outros dados serão preenchidos automaticamente.
            // opção 2 : a tabela dalvatec_madeira_serrada está parcialmente preenchida, ou seja, falta alguma informação. Neste caso, deve-se informar todas as informações manualmente.
            short codigoMadeira = 0;
            // Only the type selection fills the dimensions; a species change keeps those entered.
            if (sender == madeiraSerradaComboBox && madeiraSerradaComboBox.SelectedValue != null)
                short.TryParse(madeiraSerradaComboBox.SelectedValue.ToString(), out codigoMadeira);
            // se esteve selecionado alguma opção
            if (codigoMadeira > 0)
            {
                // This reloads dalvatec_madeira_serrada from the database with store values winning,
                // so dimensions entered or changed through the lookup popup are seen here and not
                // stale cached ones.
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_madeira_serrada);
                // procura pela pça selecionada
                dalvatec_madeira_serrada madeiraEscolhida = Contexto.dalvatec_madeira_serrada.FirstOrDefault(p => p.codi_madeira_serrada == codigoMadeira);
                // se a peça existe
                if (madeiraEscolhida != null)
                {
                    // preenche as medidas da peça e se o campo existir na tabela "dalvatec_madeira_serrada" estava ok e não pode ser alterado por isso deve ficar "disable".
                    // Se não existir a medida, por favor solicitar entrada do valor pelo teclado
                    ItemOutrasEntradasMadeiraSerrada.comp_peca_metro = madeiraEscolhida.comp_peca_metro ?? 0;
                    ItemOutrasEntradasMadeiraSerrada.larg_peca_cm = madeiraEscolhida.larg_peca_cm ?? 0;
                    ItemOutrasEntradasMadeiraSerrada.espe_peca_cm = madeiraEscolhida.espe_peca_cm ?? 0;
                    ItemOutrasEntradasMadeiraSerrada.reba_peca_cm = madeiraEscolhida.reba_peca_cm ?? 0;
                    ItemOutrasEntradasMadeiraSerrada.cabe_peca_metro = madeiraEscolhida.cabe_peca_metro ?? 0;
                    //
                    // Otimizado caso a peça com determinada medida esteja toda cadatrada não permitindo alteração por uma erro de digitação
                    // aos invez de permitir alteração, faz o disable a alteração a alteração no textbox
                    comprimentoPecaTextBox.IsEnabled = (madeiraEscolhida.comp_peca_metro ?? 0) == 0;
                    larguraPecaTextBox.IsEnabled = (madeiraEscolhida.larg_peca_cm ?? 0) == 0;
                    espessuraPecaTextBox.IsEnabled = (madeiraEscolhida.espe_peca_cm ?? 0) == 0;
                    // Valor do reabaixo é um valor de tolerância que não tem na cubagem.( não cobra por cerra a menos )
                    rebaixoPecaTextBox.IsEnabled = false;
                    // Cabeceira não fazemos nada com esse dado, armazenamos mas não temos como fazer nada utilizar. 
                    // Aguardando o cliente falar o que gostaria de fazer com esse dado ou relatorio
                    cabeceiraPecaTextBox.IsEnabled = false;
                }
            }
        }

        private void especieMadeiraPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Popup popup = new Popup(new ListaEspeciesMadeira { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = especieMadeiraComboBox, TipoComboBoxItem = typeof(Dalvatec.Utilitarios.EspecieMadeiraItem) } }, GetWindow(this));
            popup.ShowDialog();
            // The selection is kept, the items are reloaded so a species registered in the popup
            // appears, and then the selection is put back.
            var especieMadeiraAtual = especieMadeiraComboBox.SelectedValue;
            especieMadeiraComboBox.ItemsSource = new Utilitarios.EspecieMadeiraItem("A").ListaItens;
            especieMadeiraComboBox.SelectedValue = especieMadeiraAtual;
        }

        private void madeiraSerradaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Popup popup = new Popup(new ListaTiposMadeiraSerrada { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = madeiraSerradaComboBox, TipoComboBoxItem = typeof(Dalvatec.Utilitarios.MadeiraSerradaItem) } }, GetWindow(this));
            popup.ShowDialog();
            // This is the same reload-and-reselect step as for species, done for the lumber type.
            var madeiraSerradaAtual = madeiraSerradaComboBox.SelectedValue;
            madeiraSerradaComboBox.ItemsSource = new Utilitarios.MadeiraSerradaItem().ListaItens;
            madeiraSerradaComboBox.SelectedValue = madeiraSerradaAtual;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            Opacity = 1;
            // With more than 5 pieces listed, the window moves up to 70, presumably to keep the
            // list below it visible.
            Top = ItensOutraSaida.Count() > 5 ? 70 : 400;
        }

        private void validar_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The piece is cubed only when focus moves forward to the next field or to the confirm
            // button. Moving backwards, or clicking another control, does not recalculate, so
            // mCubTotalPecaTextBox can hold a value from earlier input. The string passed in
            // selects which single range check runs.
            if (e.OldFocus == qtdePecasTextBox && (e.NewFocus == comprimentoPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Quantidade");
            if (e.OldFocus == comprimentoPecaTextBox && (e.NewFocus == larguraPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Comprimento");
            if (e.OldFocus == larguraPecaTextBox && (e.NewFocus == espessuraPecaTextBox || e.NewFocus == confirmarButton)) cubicarPeca("Largura");
            if (e.OldFocus == espessuraPecaTextBox && e.NewFocus == confirmarButton) cubicarPeca("Espessura");
        }

        public void cubicarPeca(string campoAtual)
        {
            // Cosiderando que somete eu de TI pensei nessa cubagem
            // Espessura / 100 * largura / 100 * (comprimento + cabeceira) = mcubico // mcubico - ((rebaixo/100)*0,01*(comprimento + cabeceira)) // mCubico * quantidadePeça

            // Conversores para a multiplicação ( separada dos textbox os valores para calculo, pois ele são convertidos pafa uma tratativa.
            int.TryParse(qtdePecasTextBox.Text.Replace('.', ',').Replace('-', ' '), out int quantidadePecaTextBox);
            // A dot is turned into a comma, so the text is read with a comma decimal separator. A
            // minus sign is blanked, so "-5" is read as 5. Text that does not parse leaves the
            // value at 0 and goes into the volume as 0.
            decimal.TryParse(larguraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal larguraDaPecaTextBox);
            decimal.TryParse(espessuraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal espessuraDaPecaTextBox);
            decimal.TryParse(comprimentoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal comprimentoDaPecaTextBox);
            decimal.TryParse(rebaixoPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal rebaixoDaPecaTextBox);
            decimal.TryParse(cabeceiraPecaTextBox.Text.Replace('.', ',').Replace('-', ' '), out decimal cabeceiraDaPecaTextBox);

            // cubagem
            var mCubico1UnidadePeca = ((larguraDaPecaTextBox / 100) * (espessuraDaPecaTextBox / 100) * (comprimentoDaPecaTextBox + cabeceiraDaPecaTextBox));
            // The rebaixo is a tolerance taken off the volume, not a size. Example: largura 20 cm,
            // espessura 5 cm, comprimento 3 m, cabeceira 0 gives 0.20 × 0.05 × 3 = 0.03 m³. A
            // rebaixo of 1 cm takes off (1/100) × 0.01 × 3 = 0.0003, leaving 0.0297 m³ per piece.
            mCubico1UnidadePeca = mCubico1UnidadePeca - ((rebaixoDaPecaTextBox / 100) * (decimal)0.01 * (comprimentoDaPecaTextBox + cabeceiraDaPecaTextBox));
            // This multiplies by the quantity, so 10 pieces of the example give 0.297 m³. A
            // quantity that fails to parse is 0, so the total becomes 0.
            var QmCubicoTotalPecaTextBox = mCubico1UnidadePeca * quantidadePecaTextBox;

            // arruma o campo que usuário precisa enxergar valores bonitinhos
            espessuraPecaTextBox.Text = string.Format("{0:n2}", espessuraDaPecaTextBox);
            larguraPecaTextBox.Text = string.Format("{0:n2}", larguraDaPecaTextBox);
            comprimentoPecaTextBox.Text = string.Format("{0:n2}", comprimentoDaPecaTextBox);
            rebaixoPecaTextBox.Text = string.Format("{0:n2}", rebaixoDaPecaTextBox);
            // Cabeceira shows four decimals and the other dimensions two.
            cabeceiraPecaTextBox.Text = string.Format("{0:n4}", cabeceiraDaPecaTextBox);

            // bonitinho também funciona para os campos não editáveis - campo de calculado de resultado
            mCubTotalPecaTextBox.Text = string.Format("{0:n4}", QmCubicoTotalPecaTextBox);

            // adiciona o valor cúbico ao item para judo no relatório.
            ItemOutrasEntradasMadeiraSerrada.metr_cubico_total_peca = QmCubicoTotalPecaTextBox;

            // preenche a tela com zeros caso o valor digitado esteja incorreto ...
            var auxQuantidadePecaOk = quantidadePecaTextBox > 0 && quantidadePecaTextBox < 20001;
            // teve um cliente que tinha madeira de 40 cm e outro cliente com 20.5m . Mais tardar algumas serraria devem ter serras maiores ...
            if (campoAtual == "Espessura" && (espessuraDaPecaTextBox > 40 || espessuraDaPecaTextBox <= 0))
            {
                MensagemAlerta.Exibe("Espessura da Peça fora do Padrão (0.01 até 40 cm).", CorFundo.Vermelho);
                espessuraPecaTextBox.Text = "0";
                espessuraPecaTextBox.Focus();
            }
            else if (campoAtual == "Largura" && (larguraDaPecaTextBox > 120 || larguraDaPecaTextBox <= 0))
            {
                MensagemAlerta.Exibe("Largura da Peça fora do padrão (0.01 até 120 cm).", CorFundo.Vermelho);
                larguraPecaTextBox.Text = "0";
                larguraPecaTextBox.Focus();
            }
            else if (campoAtual == "Comprimento" && (comprimentoDaPecaTextBox > 18 || comprimentoDaPecaTextBox < (decimal)0.15))
            {
                MensagemAlerta.Exibe("Comprimento da Peça fora do padrão (15 cm até 18 m).", CorFundo.Vermelho);
                comprimentoPecaTextBox.Text = "0";
                comprimentoPecaTextBox.Focus();
            }
            else if (campoAtual == "Quantidade" && !auxQuantidadePecaOk)
            {
                MensagemAlerta.Exibe("Quantidade de Peças fora do padrão (1 a 20.000 unidades).", CorFundo.Vermelho);
                qtdePecasTextBox.Text = "0";
                qtdePecasTextBox.Focus();
            }
            // caso esteja o campo inibido para digitação por causa de alguma tabela ele vai para o outro campo
            else if ((campoAtual == "Quantidade" && !comprimentoPecaTextBox.IsEnabled && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                     || (campoAtual == "Comprimento" && !larguraPecaTextBox.IsEnabled && !espessuraPecaTextBox.IsEnabled)
                     || (campoAtual == "Largura" && !espessuraPecaTextBox.IsEnabled)
                     || campoAtual == "Espessura")
                confirmarButton.Focus();
        }
    }
}
