/*
 * A modal WPF window that picks one replacement part, with quantity and unit price, for an
 * almoxarifado entry, and optionally records where the part went: vehicle, driver, delivering user
 * and receiving user. A barcode typed in the text box, or a change in the part combo, looks up the
 * part and stores it in PecaReposicaoAtual. The quantity and price text boxes fill ItemAtual,
 * which is the DataContext. On confirm, after validation, SelecaoSucesso is raised while ItemAtual
 * and the four exit codes still hold the confirmed values. ItemAtual is then replaced by a fresh
 * item and the exit selections are kept, so several items can be entered in a row.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Data;
using Frota.Cadastro.PecaReposicao;
using Frota.Cadastro.UsuarioAlmoxarifado;
using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;
using System.Windows.Forms;
using Frota.Utilitarios;
using System.Linq.Expressions;
using System.Windows.Input;

namespace Frota.Movimento.EntradasAlmoxarifado
{
    /// <summary>
    /// Lógica interna para SelecaoItemEntradasAmoxarifado.xaml
    /// </summary>
    public partial class SelecaoItemEntradasAmoxarifado : Window, INotifyPropertyChanged
    {
        /// <summary>
        /// Created once per window in the constructor and used only for the barcode lookup of
        /// parts.
        /// </summary>
        public FrotaEntidades Contexto;
        /// <summary>
        /// Raised with null sender and args only after every check in confirmarButton_OnClick
        /// passes, and before ItemAtual is replaced, so handlers see the confirmed item.
        /// </summary>
        public event EventHandler SelecaoSucesso;
        /// <summary>
        /// Bound as DataContext. A new instance replaces it after every successful confirm, so
        /// keeping a reference to it before raising the event keeps the confirmed values.
        /// </summary>
        public frota_entrada_peca_reposicao_item ItemAtual { get; set; }
        /// <summary>
        /// Null until a barcode matches a part, and confirm refuses to go on while it is null. A
        /// successful confirm does not reset it, so it keeps the last part until another lookup
        /// runs.
        /// </summary>
        public frota_peca_reposicao PecaReposicaoAtual { get; set; }
        /// <summary>
        /// The entry date. The part's registration date is checked against it, and the driver
        /// search uses it to keep only drivers active on that date.
        /// </summary>
        public DateTime DataEntrada;
        /// <summary>
        /// These four codes start at zero, which means not informed. Confirm fills them from the
        /// combos, and a combo with no selection leaves its code at its previous value. Either all
        /// four are non-zero or all are zero.
        /// </summary>
        public short CodigoVeiculoMaquinaSaidaPeca;
        public short CodigoMotoristaOperadorSaidaPeca;
        public short CodigoEntreguePorSaidaPeca;
        public short CodigoRecebidoPorSaidaPeca;


        #region Construtores
        #endregion

        public SelecaoItemEntradasAmoxarifado(DateTime dataEntrada)
        {
            CodigoVeiculoMaquinaSaidaPeca = 0;
            CodigoMotoristaOperadorSaidaPeca = 0;
            CodigoEntreguePorSaidaPeca = 0;
            CodigoRecebidoPorSaidaPeca = 0;

            // Set before InitializeComponent so that the date is already in place when any event
            // fires during initialization.
            DataEntrada = dataEntrada;
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            InitializeComponent();

            // The part combo lists only parts with a code above zero. The exit combos stay empty
            // until the expander is first opened.
            pecaReposicaoComboBox.ItemsSource = new PecaReposicaoItem(p => p.codi_peca_reposicao > 0, "").ListaItens;
            // Quantity starts at 1 and both values at 0, so a fresh item fails the zero-total
            // check until a price is typed.
            ItemAtual = new frota_entrada_peca_reposicao_item { qtde_entrada = 1, valo_unitario = 0, valo_total = 0};
            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        /// <summary>
        /// The checks run in order: part chosen, part registered on or before the entry date, total
        /// not zero, then all-or-nothing exit data. Each failure moves focus to the field it
        /// concerns and returns without raising the event.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (PecaReposicaoAtual == null)
            {
                pecaReposicaoTextBox.Focus();
                return;
            }

            // A part registered after DataEntrada is refused. When data_cadastro is null the
            // lifted comparison is false, so the check passes.
            if (PecaReposicaoAtual.data_cadastro > DataEntrada)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", esta Peça foi Cadastrada em " +
                    PecaReposicaoAtual.data_cadastro.Value.ToShortDateString() +
                    ". Portanto não pode ser movimentado em " + DataEntrada.ToShortDateString() + ".",
                    CorFundo.Vermelha);
                pecaReposicaoTextBox.Focus();
                return;
            }

            //CALCULA TOTAL DO ITEM
            calculaValorTotal_OnSourceUpdated(null, null);

            // For example, a quantity of 0 or a price that does not parse gives a total of 0 and
            // blocks the confirm.
            if (ItemAtual.valo_total == 0)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", O item não pode ter valor total igual a zero.",
                    CorFundo.Laranja);
                valorUnitarioTextBox.Focus();
                return;
            }

            if (veiculoComboBox.SelectedValue != null)
            {
                // When parsing fails, TryParse writes 0 into the field, which counts as not
                // informed.
                Int16.TryParse(veiculoComboBox.SelectedValue.ToString(), out CodigoVeiculoMaquinaSaidaPeca);
            }

            if (motoristaComboBox.SelectedValue != null)
            {
                Int16.TryParse(motoristaComboBox.SelectedValue.ToString(), out CodigoMotoristaOperadorSaidaPeca);
            }

            if (usuarioEntregaComboBox.SelectedValue != null)
            {
                Int16.TryParse(usuarioEntregaComboBox.SelectedValue.ToString(), out CodigoEntreguePorSaidaPeca);
            }

            if (usuarioRecebimentoComboBox.SelectedValue != null)
            {
                Int16.TryParse(usuarioRecebimentoComboBox.SelectedValue.ToString(), out CodigoRecebidoPorSaidaPeca);
            }

            //VERIFICA SAÍDA      
            if (CodigoVeiculoMaquinaSaidaPeca + CodigoMotoristaOperadorSaidaPeca + CodigoRecebidoPorSaidaPeca +
                CodigoEntreguePorSaidaPeca > 0)
            {
                // The sum is above zero when some code is set. For example, vehicle 5 with the
                // others at 0 gives 5, so all four are required and the message is shown.
                if (CodigoVeiculoMaquinaSaidaPeca == 0 || CodigoMotoristaOperadorSaidaPeca == 0 ||
                    CodigoRecebidoPorSaidaPeca == 0 || CodigoEntreguePorSaidaPeca == 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", para informar a Saída da Peça, todos os Campos devem ser preenchidos.",
                        CorFundo.Vermelha);
                    veiculoComboBox.Focus();
                    return;
                }
            }


            SelecaoSucesso(null, null);
            // The exit combos are given the saved codes again and DataContext is bound to the new
            // item, so only the part fields reset for the next entry.
            ItemAtual = new frota_entrada_peca_reposicao_item { qtde_entrada = 1, valo_unitario = 0, valo_total = 0 };
            veiculoComboBox.SelectedValue = CodigoVeiculoMaquinaSaidaPeca;
            motoristaComboBox.SelectedValue = CodigoMotoristaOperadorSaidaPeca;
            usuarioEntregaComboBox.SelectedValue = CodigoEntreguePorSaidaPeca;
            usuarioRecebimentoComboBox.SelectedValue = CodigoRecebidoPorSaidaPeca;
            DataContext = ItemAtual;
            pecaReposicaoTextBox.Focus();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// PreviewKeyDown runs before the focused control sees the key. Escape cancels and F9
        /// confirms. Handled stops the key from reaching that control.
        /// </summary>
        private void SelecaoPecasItem_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }

            if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// The search popup is modal and writes its choice into pecaReposicaoComboBox, which then
        /// runs the barcode lookup through SelectionChanged.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            Popup popupPesquisaBem =
                new Popup(new ListaPecaReposicao
                {
                    ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = pecaReposicaoComboBox,
                                TipoComboBoxItem = typeof (PecaReposicaoItem),
                            }
                }, Window.GetWindow(this));
            popupPesquisaBem.ShowDialog();
        }

        /// <summary>
        /// Parse failures leave 0. "R$" is removed before parsing, so "R$10" with quantity "2"
        /// gives a unit price of 10 and a total of 20.
        /// </summary>
        private void calculaValorTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            decimal quantidade, valor_unitario;

            decimal.TryParse(quantidadeTextBox.Text, out quantidade);
            decimal.TryParse(valorUnitarioTextBox.Text.Replace("R$", ""), out valor_unitario);

            ItemAtual.valo_unitario = valor_unitario;
            ItemAtual.qtde_entrada = quantidade;
            ItemAtual.valo_total = (ItemAtual.valo_unitario * ItemAtual.qtde_entrada);
        }

        /// <summary>
        /// Runs the same lookup again. The lookup reads the text box, not the combo's selection.
        /// </summary>
        private void pecaReposicaoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PecaReposicaoTextBox_OnLostKeyboardFocus(null, null);
        }

        /// <summary>
        /// A blank, non-numeric or zero text returns early and leaves PecaReposicaoAtual unchanged.
        /// </summary>
        private void PecaReposicaoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            long codigoBarras = 0;

            long.TryParse(pecaReposicaoTextBox.Text, out codigoBarras);

            if (codigoBarras == 0)
                return;

            // FirstOrDefault gives null when no part has this barcode, which makes confirm refuse.
            PecaReposicaoAtual = Contexto.frota_peca_reposicao.FirstOrDefault(p => p.codi_barras == codigoBarras);

            if (PecaReposicaoAtual == null)
                return;

            pecaReposicaoComboBox.SelectedValue = PecaReposicaoAtual.codi_peca_reposicao;
            // Shows the unit abbreviation followed by a space and its description.
            unidadeMedidaTextBox.Text = PecaReposicaoAtual.geral_unidade_medida.unid_medida;
            unidadeMedidaTextBox.Text += " " + PecaReposicaoAtual.geral_unidade_medida.desc_unidade_medida;
        }

        private void veiculoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Popup popupPesquisaBem = new Popup(
                new ListaVeiculosMaquinasImobilizado(null)
                {
                    ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = veiculoComboBox, TipoComboBoxItem = typeof (VeiculoMaquinaItem) }
                }, Window.GetWindow(this));
            popupPesquisaBem.ShowDialog();
            // Setting ItemsSource again clears the selection, so the popup's choice is saved first
            // and restored afterwards. The reloaded list leaves out status "B".
            var selecionado = veiculoComboBox.SelectedValue;
            veiculoComboBox.ItemsSource =
                new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "").ListaItens;
            veiculoComboBox.SelectedValue = selecionado;
        }

        private void motoristaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // Copied to a local so the filter lambda captures the date at the moment the search
            // opens.
            var dataLancamento = DataEntrada;

            // A driver passes when their activity started on or before the entry date and has no
            // end date (null or MinValue) or ends on or after it.
            ListaMotoristaOperador telaPesquisa = new ListaMotoristaOperador
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = motoristaComboBox, TipoComboBoxItem = typeof (MotoristaPilotoOperadorItem), FiltroComboBoxItem = p => (p as geral_motorista_operador).data_inicio_atividade <= dataLancamento && (Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue((p as geral_motorista_operador).data_final_atividade) || (p as geral_motorista_operador).data_final_atividade >= dataLancamento)},
            };

            var popupMotorista = new Popup(telaPesquisa, Window.GetWindow(this));
            popupMotorista.ShowDialog();
        }

        private void usuarioEntregaPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaUsuarioAlmoxarifado telaPesquisa = new ListaUsuarioAlmoxarifado
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = usuarioEntregaComboBox, TipoComboBoxItem = typeof(UsuarioAlmoxarifadoItem), ItemPesquisaValido = (object o) =>
                {
                    // Only types that are substrings of "ET", such as E or T, and that are not
                    // inactive are accepted. Otherwise the popup shows the message and gets false.
                    if (!"ET".Contains((o as frota_usuario_almoxarifado).tipo_usuario) ||
                        TrataBooleano.EhVerdadeiro((o as frota_usuario_almoxarifado).stat_inativo))
                    {
                        MensagemAlerta.Exibe("O Usuário do Almoxarifado selecionado NÃO está habilitado para ser Responsável por ENTREGA de Peças/Almoxarifado.", CorFundo.Vermelha);
                        return false;
                    }
                    return true;
                }
                },
            };

            Popup popupPesquisaBem = new Popup(telaPesquisa, Window.GetWindow(this));
            popupPesquisaBem.ShowDialog();
            var selecionado = usuarioEntregaComboBox.SelectedValue;
            // The reloaded list filters only by type, unlike the list built in
            // Expander_OnExpanded, which filters only by inactive status.
            usuarioEntregaComboBox.ItemsSource = new UsuarioAlmoxarifadoItem(p => "ET".Contains(p.tipo_usuario), "").ListaItens;
            usuarioEntregaComboBox.SelectedValue = selecionado;
        }
        private void usuarioRecebimentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            ListaUsuarioAlmoxarifado telaPesquisa = new ListaUsuarioAlmoxarifado
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = usuarioRecebimentoComboBox, TipoComboBoxItem = typeof(UsuarioAlmoxarifadoItem), ItemPesquisaValido = (object o) =>
                {
                    // Same rule as for delivery, but types must be substrings of "RT".
                    if (!"RT".Contains((o as frota_usuario_almoxarifado).tipo_usuario) ||
                        TrataBooleano.EhVerdadeiro((o as frota_usuario_almoxarifado).stat_inativo))
                    {
                        MensagemAlerta.Exibe("O Usuário do Almoxarifado selecionado NÃO está habilitado para ser Responsável por RECEBIMENTO  de Peças/Almoxarifado.", CorFundo.Vermelha);
                        return false;
                    }
                    return true;
                }
                },
            };

            Popup popupPesquisaBem = new Popup(telaPesquisa, Window.GetWindow(this));
            popupPesquisaBem.ShowDialog();
            var selecionado = usuarioRecebimentoComboBox.SelectedValue;
            // Saves the selection before replacing ItemsSource and restores it afterwards, as for
            // the delivery combo.
            usuarioRecebimentoComboBox.ItemsSource = new UsuarioAlmoxarifadoItem(p => "RT".Contains(p.tipo_usuario), "").ListaItens;
            usuarioRecebimentoComboBox.SelectedValue = selecionado;
        }
        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        /// <summary>
        /// Fills the four exit combos only while the vehicle combo has no selection, which in
        /// practice means the first time the expander opens, so later openings keep what the user
        /// chose.
        /// </summary>
        private void Expander_OnExpanded(object sender, RoutedEventArgs e)
        {
            if (veiculoComboBox.SelectedIndex < 0)
            {
                veiculoComboBox.ItemsSource =
                    new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "Nenhum").ListaItens;
                motoristaComboBox.ItemsSource =
                    new MotoristaPilotoOperadorItem(
                        p => p.data_final_atividade == null || p.data_final_atividade == DateTime.MinValue, "Nenhum").ListaItens;
                usuarioEntregaComboBox.ItemsSource =
                    new UsuarioAlmoxarifadoItem(p => !TrataBooleano.EhVerdadeiro(p.stat_inativo), "Nenhum").ListaItens;
                usuarioRecebimentoComboBox.ItemsSource =
                    new UsuarioAlmoxarifadoItem(p => !TrataBooleano.EhVerdadeiro(p.stat_inativo), "Nenhum").ListaItens;

                // Selects the first entry of each list, which is the one built from the "Nenhum"
                // argument passed above.
                veiculoComboBox.SelectedIndex = 0;
                motoristaComboBox.SelectedIndex = 0;
                usuarioEntregaComboBox.SelectedIndex = 0;
                usuarioRecebimentoComboBox.SelectedIndex = 0;
            }
            // Simulates a Tab key press through a keyboard simulator and then moves focus directly
            // to the vehicle combo.
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Keys.Tab);
            veiculoComboBox.Focus();
        }
    }
}
