/*
 * Provides the detail form for client account entries that a host screen drives through
 * IDetalheGrid, with the host and this grid sharing one collection view and its current item.
 * InicializaNovo adds a manual entry to that view with default values, and the Loaded handler
 * fills the origin label and the client list. AntesDeGravar checks the amount and date. When the
 * destination is "C" it then attaches a new bank current-account entry to the record, and when it
 * is "D" it finds or opens a daily cash box and attaches a cash-box entry. AlteracaoEncerrada
 * hides the host's alter button for entries that are not manual, whose destination is not "N", or
 * that are linked to a reversal.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Cadastro.BancosCaixa;
using Cash.Movimento.CaixaDiario;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics.CodeAnalysis;
using Forms = System.Windows.Forms;

namespace Cash.Movimento.ContaCliente
{
    /// <summary>
    /// Interaction logic for ContaCliente.xaml
    /// </summary>
    public partial class GridDetalheContaCliente : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Cash_Movimento_ContaClienteFornecedorTL;
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// InicializaNovo hooks focus onto this client combo box, so whatever this returns receives
        /// the first keyboard focus on insert.
        /// </summary>
        public UIElement PrimeiroCampo => clienteComboBox;

        /// <summary>
        /// The view passed to this instance's constructor.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// This is the same view the constructor received, so the host and this grid read and move
        /// one shared current item.
        /// </summary>
        public System.Windows.Data.BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Used for the entity set bound as DataContext and passed to the daily cash-box lookups
        /// and the opening call in AntesDeGravar.
        /// </summary>
        private CashEntidades Contexto;

        public GridDetalheContaCliente(CashEntidades contexto, System.Windows.Data.BindingListCollectionView view)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = view;
            // Fields bind through the whole entity set, while the record being edited is the
            // view's CurrentItem.
            DataContext = Contexto.cash_conta_cliente;
        }

        private void GridDetalheContaCliente_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Does nothing when the current item is missing or is not a cash_conta_cliente.
            if (!(View.CurrentItem is cash_conta_cliente conta)) return;
            origemLabel.Content = new ConversorOrigemCreditoCliente().Convert(conta.tipo_origem_movimento, null, null, null);

            // Lists only active relationships whose type string contains "C".
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
        }

        [SuppressMessage("ReSharper", "PossibleInvalidOperationException")]
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew also makes the new entity the view's current item, which AntesDeGravar and
            // validaDataLancamento later read.
            var cash_conta_cliente = (cash_conta_cliente)View.AddNew();
            cash_conta_cliente.codi_empresa = EmpresaRegistrada.codi_empresa;
            // The client comes from the selection held by the filter screen.
            cash_conta_cliente.codi_relacionamento = SelecaoFiltroContaCliente.CodigoRelacionamentoAtual;
            cash_conta_cliente.tipo_origem_movimento = "M";
            // The new entry reuses the previous entry's date, so several entries in a row keep one
            // date. With no previous item it gets today.
            cash_conta_cliente.data_movimento = (itemPrevio == null) ? DateTime.Today : (itemPrevio as cash_conta_cliente).data_movimento;
            cash_conta_cliente.tipo_movimento = "C";
            cash_conta_cliente.valo_movimento = 0;
            // Set here because the Loaded handler may not run again for the new item.
            origemLabel.Content = "LANÇAMENTO MANUAL";

            clienteComboBox.IsEnabled = clientePesquisaButton.IsEnabled = true;

            // Força abertura do ComboBox
            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(Forms.Keys.Return);

            // Define o foco para o primeiro campo
            if (PrimeiroCampo != null) PrimeiroCampo.IsVisibleChanged += ((sender, args) => PrimeiroCampo.Focus());
        }

        /// <summary>
        /// Returning false stops the save. The checks run in order: amount, date, then the
        /// destination-specific entry, and each failure focuses the field involved.
        /// </summary>
        public bool AntesDeGravar()
        {
            if (!(View.CurrentItem is cash_conta_cliente cashMovimentoOrigem)) return false;
            if (cashMovimentoOrigem.valo_movimento <= 0)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O valor do lançamento deve ser MAIOR que 0,00. Por favor, corrija.",
                    CorFundo.Erro);
                valorMovimentoTextBox.Focus();
                return false;
            }
            // validaDataLancamento can also return false when the user declines the confirmation
            // prompt.
            if (!validaDataLancamento()) return false;

            // Only the parameter value "S" turns on single-day daily cash mode.
            bool lancaCaixaDiarioDiaUnico = GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_UTILIZA_CAIXA_DIARIO_COM_DIA_UNICO_SN)
                .Equals("S");
            cash_conta_corrente cashContacontaCorrente = new cash_conta_corrente();

            // For a "D" movement the history reads "REDUÇÃO / BAIXA DE CRÉDITO DO CLIENTE name
            // description". For any other type the prefix is empty.
            string tipoMovimentoDestino = cashMovimentoOrigem.tipo_movimento.Equals("D") ? "REDUÇÃO / BAIXA DE " : "";
            string historico = $"{tipoMovimentoDestino}CRÉDITO DO CLIENTE {clienteComboBox.Text} {cashMovimentoOrigem.desc_movimento}";

            // Se Banco/Caixa total
            if (cashMovimentoOrigem.tipo_destino_movimento.Equals("C"))
            {
                // Fluxo Diário de Caixa Bancário

                // Prepara Objeto Lançamento Conta Corrente
                cashContacontaCorrente.tipo_movimento = cashMovimentoOrigem.tipo_movimento;
                cashContacontaCorrente.data_movimento = cashMovimentoOrigem.data_movimento;
                cashContacontaCorrente.codi_banco_caixa = cashMovimentoOrigem.codi_banco_caixa_destino;
                cashContacontaCorrente.tipo_origem_favorecido = "R";
                cashContacontaCorrente.tipo_conta_origem = "O";
                cashContacontaCorrente.codi_relacionamento = cashMovimentoOrigem.codi_relacionamento;
                // The name is cut to 45 characters and the history to 150 to fit the target
                // fields.
                cashContacontaCorrente.nome_origem_favorecido = TrataString.Trunca(clienteComboBox.Text, 45);
                cashContacontaCorrente.valo_movimento = cashMovimentoOrigem.valo_movimento;
                // codi_empresa is nullable on the client entry. InicializaNovo fills it from the
                // registered company.
                cashContacontaCorrente.codi_empresa = cashMovimentoOrigem.codi_empresa.Value;
                cashContacontaCorrente.nume_documento = cashMovimentoOrigem.nume_documento;
                cashContacontaCorrente.hist_movimento = TrataString.Trunca(historico, 150);

                // The bank entry is linked through the navigation property instead of being saved
                // separately.
                cashMovimentoOrigem.cash_conta_corrente = cashContacontaCorrente;
            }
            else if (cashMovimentoOrigem.tipo_destino_movimento.Equals("D"))
            {
                // Prepara Objeto Lançamento Caixa Diário
                var codigoCaixaDiarioControle = CaixaDiario.GerenciadorCaixaDiario.ObterCaixaAbertoAtual(cashMovimentoOrigem.codi_banco_caixa_destino);
                // Per the message, -1 means no open daily cash box was selected for the
                // destination.
                if (codigoCaixaDiarioControle == -1)
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, O Movimento de Caixa Diário aberto ainda NÃO FOI SELECIONADO.",
                        CorFundo.Aviso);
                    bancoCaixaDestinoComboBox.Focus();
                    return false;
                }

                // Verifica se Exitem Caixas diários mas, não estão abertos. Deve abrir um caixa ou fechar todos para n abrir
                if (codigoCaixaDiarioControle == 0 && lancaCaixaDiarioDiaUnico == false)
                {
                    // Verifica a existencia de caixa para ser aberto.
                    codigoCaixaDiarioControle = CaixaDiario.GerenciadorCaixaDiario.ObterCaixaParaAbrir(Contexto, cashMovimentoOrigem.codi_banco_caixa_destino);
                    // A candidate box is opened with default dates. If opening fails the code
                    // falls back to 0, which the next check rejects.
                    if (codigoCaixaDiarioControle != 0)
                        if (!CaixaDiario.GerenciadorCaixaDiario.AbrirCaixaDiario(Contexto, codigoCaixaDiarioControle, default(DateTime),
                            default(DateTime)))
                            codigoCaixaDiarioControle = 0;
                }

                // 0 here means no open box was found or opened. In single-day mode no opening is
                // attempted first.
                if (codigoCaixaDiarioControle == 0)
                {
                    MensagemAlerta.Exibe("Opa! Não foi possível identificar Movimento aberto p/ o Caixa Diário para prosseguir com a Transferência.", CorFundo.Erro);
                    return false;
                }

                // Verifica se o lan. tem a data do caixa
                if (lancaCaixaDiarioDiaUnico)
                {
                    // In single-day mode the box's own date must match the entry. For example, an
                    // entry dated the 10th is refused while the open box is dated the 11th.
                    var caixaDiario =
                        Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
                    if (caixaDiario == null) return false;

                    if (caixaDiario.data_movimento != cashMovimentoOrigem.data_movimento)
                    {
                        MensagemAlerta.Exibe($"Hum... A data do Lançamento ({cashMovimentoOrigem.data_movimento.Value.ToShortDateString()}) " +
                                             $"ESTÁ DIFERENTE da data do CAIXA DIÁRIO aberto ({caixaDiario.data_movimento.Value.ToShortDateString()}).",
                            CorFundo.Erro);
                        data_emissaoTextBox.Focus();
                        return false;
                    }
                }

                // "E" Fluxo Diário de Caixa Diário :Lançamento Telerecebimento
                var cashCaixaDiarioCabec = new cash_caixa_diario
                {
                    codi_caixa_diario_controle = codigoCaixaDiarioControle,
                    data_movimento = cashMovimentoOrigem.data_movimento,
                    tipo_movimento = cashMovimentoOrigem.tipo_movimento.Equals("D") ? "S" : "E",
                    tipo_origem_movimento = cashMovimentoOrigem.tipo_movimento.Equals("D") ? (short)17 : (short)16,
                    valo_movimento = cashMovimentoOrigem.valo_movimento,
                    nume_documento = cashMovimentoOrigem.nume_documento,
                    hist_movimento = TrataString.Trunca(historico, 150)
                };

                // A "D" movement becomes cash-box type "S" with origin 17, and any other type
                // becomes "E" with origin 16.
                cashMovimentoOrigem.cash_caixa_diario = cashCaixaDiarioCabec;
            }

            // With destination "N", or any other value, the save proceeds with no linked entry.
            return true;
        }

        /// <summary>
        /// No extra work after saving, and the save always counts as successful.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Applies the negation of the condition the DetalheContaCliente constructor uses to show
        /// the alter button. Only a manual entry with destination "N" and both reversal codes equal
        /// to 0 keeps it visible.
        /// </summary>
        public void AlteracaoEncerrada()
        {
            if (!(View.CurrentItem is cash_conta_cliente conta)) return;
            if (!conta.tipo_origem_movimento.Equals("M") ||
                !conta.tipo_destino_movimento.Equals("N") ||
                conta.codi_conta_estornado != 0 ||
                conta.codi_conta_estorno != 0)
            {
                // Desabilita Alteração
                this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Collapsed;
            }

            // O registro deve ser BLOQUEADO para alteração se a origem da operação não for por esse programa e
            // ainda: se já possue estorno ou se o registro é um estorno de outro

        }

        /// <summary>
        /// Cancelling and starting an edit or insert are never blocked.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        /// <summary>
        /// The receipts button only shows an error message.
        /// </summary>
        private void RecibosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a rotina de Impressão ainda não foi implementada.", CorFundo.Erro);
        }

        /// <summary>
        /// Keeps the bank/cash selector in step with the chosen destination type.
        /// </summary>
        private void tipoDestinoComboBox_SourceUpdated(object sender, SelectionChangedEventArgs e)
        {
            if (View.CurrentItem == null) return;
            cash_conta_cliente conta = (View.CurrentItem as cash_conta_cliente);
            // Null or any value outside C, D and N leaves the panel untouched.
            if (conta.tipo_destino_movimento == null || !"CDN".Contains(conta.tipo_destino_movimento)) return;

            bancoCaixaStackPanel.Visibility = Visibility.Visible;
            // "C" lists entries not flagged as daily cash boxes, and "D" lists only the flagged
            // ones.
            if (conta.tipo_destino_movimento.Equals("C"))
                bancoCaixaDestinoComboBox.ItemsSource = new BancoCaixaItem(p => !p.stat_caixa_diario, "").ListaItens;
            else if (conta.tipo_destino_movimento.Equals("D"))
                bancoCaixaDestinoComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario, "").ListaItens;

            // "N" needs no bank or cash box, so the panel is hidden and the selection code below
            // is skipped.
            if (conta.tipo_destino_movimento.Equals("N"))
            {
                bancoCaixaStackPanel.Visibility = Visibility.Collapsed;
                return;
            }

            // Se Só tem um item, desabilita o campo e seleciona, senão habilita e seleciona primeiro.
            bancoCaixaDestinoComboBox.IsEnabled = bancoCaixaDestinoComboBox.Items.Count != 1;
            // For example, with three choices the combo stays enabled with the first one selected.
            // With exactly one choice it is selected and locked.
            bancoCaixaDestinoComboBox.SelectedIndex = 0;
        }

        private void BancoCaixaDestinoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The popup returns the chosen bank or cash box into the destination combo, using
            // BancoCaixaItem as the item type.
            var listaBancosCaixa = new ListaBancosCaixa { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = bancoCaixaDestinoComboBox, TipoComboBoxItem = typeof (BancoCaixaItem) } };
            new Popup(listaBancosCaixa, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Checks run in order: inside the filtered period, not in the future, and confirmed when
        /// the date is not today. Each failure focuses the date field and returns false.
        /// </summary>
        private bool validaDataLancamento()
        {
            // Both range bounds come from the filter screen's current selection.
            cash_conta_cliente cashMovimentoCliente = (View.CurrentItem as cash_conta_cliente);
            // Verifica período do lançamento certo
            if (cashMovimentoCliente.data_movimento < SelecaoFiltroContaCliente.DataInicialAtual ||
                cashMovimentoCliente.data_movimento > SelecaoFiltroContaCliente.DataFinalAtual)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a data do Movimento está FORA DO PERÍODO filtrado.",
                    CorFundo.Aviso);
                data_emissaoTextBox.Focus();
                return false;
            }

            // Validação data maior que a atual
            if (cashMovimentoCliente.data_movimento > DateTime.Today)
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, a data do Movimento NÃO PODE ser posterior à data de hoje.",
                    CorFundo.Aviso);
                data_emissaoTextBox.Focus();
                return false;
            }

            // Pede confirmação se o lançamento tiver data diferente da atual.
            if (cashMovimentoCliente.data_movimento.Value.Date != DateTime.Today)
            {
                // For example, yesterday's date passes the earlier checks but still needs a "Sim"
                // answer. "Nao" cancels the save.
                if (MensagemAlerta.Pergunta($"ATENÇÃO! A data do Movimento é diferente da data atual. Confirma esse lançamento?") ==
                    BotaoSelecao.Nao)
                {
                    data_emissaoTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // 'C' restricts the popup to client relationships, and the choice is written back into
            // the client combo.
            ListaRelacionamentos listaRelacionamentos = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            new Popup(listaRelacionamentos, Window.GetWindow(this)).ShowDialog();
        }
    }
}
