/*
 * A WPF detail editor for received cheques, bound to the context's cash_cheque_recebido set
 * through that set's default collection view, whose current item is the record every handler reads
 * and writes. A host grid drives it through the IDetalheGrid members: InicializaNovo adds a
 * record, AntesDeGravar validates it and reconciles its allocations, and DepoisDeGravar records
 * the saved code. On load, an existing record gets its emitter type picked, its link to a sale
 * probed and its write-off destination shown. Choosing a relationship copies bank and emitter data
 * into the record. The emitter type selection handler keeps the CPF and CNPJ panels and fields
 * consistent.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Cash.Cadastro.Financeiro.StatusCheque;
using Cash.Utilitarios;
using Cash.VendaRalritor;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Popup = Titanium.Controles.Popup;

namespace Cash.Movimento.ChequesRecebidos
{
    public partial class GridDetalheChequesRecebidos : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Cash_Movimento_ChequesTL;
        /// <summary>
        /// Per instance, so each screen keeps the view set by its own constructor.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        public List<string> ErrosValidacao { get; set; }
        public System.Windows.Data.BindingListCollectionView ViewAtual => View;
        public UIElement PrimeiroCampo => bancoComboBox;
        public Panel ContainerCampos => camposGrid;
        private readonly CashEntidades Contexto;
        /// <summary>
        /// Static, so it holds the code of the cheque most recently saved by any instance of this
        /// screen, written in DepoisDeGravar.
        /// </summary>
        public static int CodiChequeGravado;

        public GridDetalheChequesRecebidos(CashEntidades contexto)
        {
            // The entity set becomes the DataContext, and the view taken from it below is its
            // default collection view, the same one the XAML bindings follow; the cast assumes
            // that view is a BindingListCollectionView.
            DataContext = contexto.cash_cheque_recebido;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (System.Windows.Data.BindingListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(DataContext);

            // The relationship list holds only active relationships with a code above zero.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.codi_relacionamento > 0 && p.stat_ativo, "").ListaItens;
            contaReceberButton.Visibility = Visibility.Hidden;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only existing records are prepared here; a record being added gets its defaults from
            // InicializaNovo instead.
            if (View.IsAddingNew) return;

            var itemAtual = View.CurrentItem as cash_cheque_recebido;

            // Mask underscores are stripped before the emptiness check; a filled CNPJ wins over a
            // filled CPF, and with neither the relationship's own type is used.
            if (!string.IsNullOrEmpty(itemAtual.cnpj_emitente.Replace("_", "")))
                emitenteFisicaJuridicaComboBox.SelectedValue = "J";
            else if (!string.IsNullOrEmpty(itemAtual.ncpf_emitente.Replace("_", "")))
                emitenteFisicaJuridicaComboBox.SelectedValue = "F";
            else
                emitenteFisicaJuridicaComboBox.SelectedValue = itemAtual.geral_relacionamento.tipo_fisica_juridica;

            // Invoked directly so the panels and the cleared opposite document follow the chosen
            // type even when setting SelectedValue raised no selection event.
            EmitenteFisicaJuridicaComboBox_SelectionChanged(null, null);

            itemAtual = View.CurrentItem as cash_cheque_recebido;

            // A sale is linked either directly, by a sale parcel pointing at this cheque, or
            // indirectly, by a parcel pointing at the receivable that this cheque's receipt
            // settled.
            var temVenda = Contexto.ralritor_venda_parcela.Any(p => p.codi_cheque_recebido == itemAtual.codi_cheque);

            if (!temVenda && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_conta_receber_recebimento))
            {
                var recebimento = Contexto.cash_conta_receber_recebimento.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemAtual.codi_conta_receber_recebimento);
                if (recebimento != null)
                    temVenda = Contexto.ralritor_venda_parcela.Any(p => p.codi_conta_receber == recebimento.codi_conta_receber);
            }

            if (!temVenda) visualizaVendaButton.Visibility = Visibility.Hidden;

            // The destination label shows only when a write-off date is set.
            destinoBaixaLabel.Visibility = GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_baixa) ? Visibility.Collapsed : Visibility.Visible;

            // The destination comes from the first bank account entry, else from the daily cash
            // control of the first daily cash entry; a code of 3 and a name of Caixa give " p/
            // 3-Caixa".
            if (itemAtual.cash_conta_corrente.Any())
            {
                destinoBaixaLabel.Content = " p/ " + itemAtual.cash_conta_corrente.First().cash_banco_caixa.nume_codigo_reduzido;
                destinoBaixaLabel.Content += "-" + itemAtual.cash_conta_corrente.First().cash_banco_caixa.nome_banco_caixa;
            }
            else if (itemAtual.cash_caixa_diario.Any())
            {
                var codigoCaixaDiarioControle = itemAtual.cash_caixa_diario.First().codi_caixa_diario_controle;
                var caixaDiarioControle = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
                if (caixaDiarioControle != null)
                {
                    destinoBaixaLabel.Content = " p/ " + caixaDiarioControle.cash_banco_caixa.nume_codigo_reduzido;
                    destinoBaixaLabel.Content += "-" + caixaDiarioControle.cash_banco_caixa.nome_banco_caixa;
                }
            }
        }

        /// <summary>
        /// New records are added through the view, so they become its current item, with today's
        /// dates, zero value and the registered company.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var novo = (cash_cheque_recebido)View.AddNew();
            novo.codi_empresa = EmpresaRegistrada.codi_empresa;
            novo.data_emissao = novo.data_vencimento = System.DateTime.Today;
            novo.valo_cheque = 0;

            var cheque = itemPrevio as cash_cheque_recebido;

            // Value and note are carried over only from a previous item that was never saved,
            // meaning its code is still 0.
            if (cheque != null && cheque.codi_cheque == 0)
            {
                novo.valo_cheque = cheque.valo_cheque;
                novo.obse_cheque = cheque.obse_cheque;
            }

            // Status code 0 is set only when the status list has items to choose from.
            if (statusChequeComboBox.Items.Count > 0) novo.codi_cheque_status = 0;

            // A new cheque starts as an individual's, with both document fields emptied.
            emitenteFisicaJuridicaComboBox.SelectedValue = "F";
            novo.cnpj_emitente = novo.ncpf_emitente = "";

            // When the filter screen has a relationship selected, a positive code, it is preset on
            // the new cheque.
            if(SelecaoFiltroChequesRecebidos.CodigoRelacionamentoAtual > 0) 
                novo.codi_relacionamento = SelecaoFiltroChequesRecebidos.CodigoRelacionamentoAtual;
        }

        /// <summary>
        /// Checks run in order and the first failure shows a message, focuses the field and returns
        /// false; a null cheque value skips both the value check and the allocation check.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_cheque_recebido;

            if (itemAtual.valo_cheque <= 0 && itemAtual.valo_cheque != null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor do cheque não pode ser negativo ou 0,00. Por favor, verifique.", CorFundo.Vermelha);
                valorChequeTextBox.Focus();
                return false;
            }

            // The CPF is required only while the individual panel is visible; mask underscores and
            // dots are removed before the blank test.
            if (dadosEmitenteFisica.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(itemAtual.ncpf_emitente.Replace("_", "").Replace(".", "")))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O CPF deve ser preenchido.", CorFundo.Vermelha);
                cpfTextBox.Focus();
                return false;
            }

            if (dadosEmitenteJuridica.Visibility == Visibility.Visible && string.IsNullOrWhiteSpace(itemAtual.cnpj_emitente.Replace("_", "").Replace("/", "").Replace(".","")))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O CNPJ deve ser preenchido.", CorFundo.Vermelha);
                cnpjTextBox.Focus();
                return false;
            }

            // Opens the allocation dialog whenever the allocations do not add up to the cheque
            // amount. With an amount of 500.00 the dialog opens for allocations of 300.00 or
            // 600.00, and is skipped when they total exactly 500.00.
            if (itemAtual.valo_cheque != null && itemAtual.valo_cheque != itemAtual.cash_cheque_recebido_rateio.Sum(p => p.valo_rateio))
            {
                var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);

                var rateadoSucesso = false;

                // Runs only when the dialog reports success: positive allocations from the dialog
                // are attached, then every attached allocation whose code is not in the dialog
                // list is deleted from the context and detached. No SaveChanges is called here,
                // unlike the allocation button handler.
                selecao.SelecaoSucesso += delegate
                {
                    foreach (var chequeRecebidoRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                        itemAtual.cash_cheque_recebido_rateio.Add(chequeRecebidoRateio);

                    foreach (var chequeRecebidoRateio in itemAtual.cash_cheque_recebido_rateio.ToList())
                    {
                        if (selecao.Rateios.ToList().Exists(p => p.codi_cheque_recebido_rateio == chequeRecebidoRateio.codi_cheque_recebido_rateio)) continue;

                        Contexto.cash_cheque_recebido_rateio.DeleteObject(chequeRecebidoRateio);

                        itemAtual.cash_cheque_recebido_rateio.Remove(chequeRecebidoRateio);
                    }

                    selecao.Close();

                    // With a cheque of 500.00 and dialog rows of 200.00, 300.00 and 0.00, the sum
                    // is 500.00 and the flag turns true; zero rows add nothing.
                    rateadoSucesso = selecao.Rateios.Sum(p => p.valo_rateio) == itemAtual.valo_cheque;
                };

                // ShowDialog blocks until the dialog closes, so the flag is read afterwards;
                // closing without success leaves it false and blocks the save.
                selecao.ShowDialog();

                if (!rateadoSucesso)
                {
                    MensagemAlerta.Exibe("O rateio não foi concluído. É necessário concluir o rateio antes de salvar a conta corrente.", CorFundo.Vermelha);
                    bancoComboBox.Focus();
                    return false;
                }
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // The current item is read after the save, so its code is the stored one, including
            // for an insertion.
            var atual = View.CurrentItem as cash_cheque_recebido;

            CodiChequeGravado = atual.codi_cheque;

            return true;
        }

        /// <summary>
        /// Cancel, edit start and edit end impose no checks here and always let the host continue.
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
        }

        private void ContaReceberButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The receivable lookup refuses to run when this control sits inside a popup, and
            // otherwise opens the receivable of the cheque's receipt read-only in a modal popup.
            if (TreeHelper.TryFindParent<Popup>(this) != null)
            {
                MensagemAlerta.Exibe("Essa consulta não pode ser efetuada através de uma janela popup. Utilize a janela principal do Ralritor Titanium.", CorFundo.Azul);
                contaReceberButton.Focus();
                return;
            }

            var controle = new ContasReceber.DetalheContasReceber(Contexto, (View.CurrentItem as cash_cheque_recebido).cash_conta_receber_recebimento.cash_conta_receber)
            {
                ApenasVisualizacao = true
            };

            var popup = new Popup(controle, Window.GetWindow(this));

            popup.ShowDialog();
        }

        private void RelacionamentoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The search list opens as a popup and writes the chosen relationship back into the
            // relationship combo box.
            var listaRelacionamentos = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoComboBox,
                    TipoComboBoxItem = typeof (RelacionamentosItem)
                }
            };

            var popup = new Popup(listaRelacionamentos, Window.GetWindow(this));

            popup.ShowDialog();
        }

        private void EmitenteFisicaJuridicaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // With no selection nothing changes; a value other than F or J also leaves panels and
            // fields as they are.
            if (emitenteFisicaJuridicaComboBox.SelectedValue == null) return;
            var registroAtual = View.CurrentItem as cash_cheque_recebido;

            switch (emitenteFisicaJuridicaComboBox.SelectedValue.ToString())
            {
                case "F":
                    // Choosing individual clears the CNPJ so only one document is ever kept on the
                    // record, and choosing company clears the CPF.
                    registroAtual.cnpj_emitente = "";
                    dadosEmitenteFisica.Visibility = Visibility.Visible;
                    dadosEmitenteJuridica.Visibility = Visibility.Hidden;
                    break;
                case "J":
                    registroAtual.ncpf_emitente = "";
                    dadosEmitenteFisica.Visibility = Visibility.Hidden;
                    dadosEmitenteJuridica.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void ValorChequeTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            // A negative entry is stored as its positive amount, so typing -150 stores 150; zero,
            // positive and unparseable text are left to the binding.
            decimal valorCheque;

            if (decimal.TryParse(valorChequeTextBox.Text, out valorCheque) && valorCheque < 0)
                (View.CurrentItem as cash_cheque_recebido).valo_cheque = valorCheque * -1;
        }

        private void StatusPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The status search writes the chosen status back into the status combo box through
            // the same popup pattern.
            var listaStatusCheque = new ListaStatusCheque()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = statusChequeComboBox,
                    TipoComboBoxItem = typeof (StatusChequeItem)
                }
            };
            var popup = new Popup(listaStatusCheque, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Fires after the combo writes a new relationship code into the record; an unknown code
        /// changes nothing.
        /// </summary>
        private void RelacionamentoComboBox_OnSourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_cheque_recebido;

            var relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);

            if (relacionamento == null) return;

            // Bank, agency and account are copied only when the relationship has them, so existing
            // values are not overwritten with blanks.
            if (relacionamento.codi_banco1 != null && relacionamento.codi_banco1 != 0)
                bancoComboBox.SelectedValue = relacionamento.codi_banco1;

            if (!string.IsNullOrWhiteSpace(relacionamento.nume_agencia1))
                agenciaTextBox.Text = relacionamento.nume_agencia1;

            if (!string.IsNullOrWhiteSpace(relacionamento.nume_conta1))
                contaCorrenteTextBox.Text = relacionamento.nume_conta1;

            itemAtual.nome_emitente = relacionamento.nome_razao_social;

            emitenteFisicaJuridicaComboBox.SelectedValue = relacionamento.tipo_fisica_juridica;

            // Only the document matching the relationship's type is copied.
            switch (relacionamento.tipo_fisica_juridica)
            {
                case "F":
                    itemAtual.ncpf_emitente = relacionamento.nume_cpf;
                    break;
                case "J":
                    itemAtual.cnpj_emitente = relacionamento.nume_cnpj;
                    break;
            }

            // Re-run so the panels match the new type and the other document is cleared.
            EmitenteFisicaJuridicaComboBox_SelectionChanged(null, null);
        }

        /// <summary>
        /// Applies the same add-and-prune reconciliation as AntesDeGravar, but saves the context at
        /// once, which persists every pending change in the shared context and not only the
        /// allocations; the allocated total is not compared with the cheque value here.
        /// </summary>
        private void RateioButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_cheque_recebido;

            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);

            selecao.SelecaoSucesso += delegate
            {
                foreach (var chequeRecebidoRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                {
                    itemAtual.cash_cheque_recebido_rateio.Add(chequeRecebidoRateio);
                }

                foreach (var chequeRecebidoRateio in itemAtual.cash_cheque_recebido_rateio.ToList())
                {
                    if (selecao.Rateios.ToList().Exists(p => p.codi_cheque_recebido_rateio == chequeRecebidoRateio.codi_cheque_recebido_rateio)) continue;

                    Contexto.cash_cheque_recebido_rateio.DeleteObject(chequeRecebidoRateio);

                    itemAtual.cash_cheque_recebido_rateio.Remove(chequeRecebidoRateio);
                }

                Contexto.SaveChanges();

                selecao.Close();
            };

            selecao.ShowDialog();
        }

        private void visualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_cheque_recebido;

            // Follows the same two lookups as the load handler, returning silently when no sale
            // parcel is found either way.
            var venda = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_cheque_recebido == itemAtual.codi_cheque);

            if (venda == null)
            {
                if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_conta_receber_recebimento)) return;
                var recebimento = Contexto.cash_conta_receber_recebimento.FirstOrDefault(p => p.codi_conta_receber_recebimento == itemAtual.codi_conta_receber_recebimento);
                if (recebimento != null)
                    venda = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_conta_receber == recebimento.codi_conta_receber);
            }

            if (venda == null) return;

            // The sale is opened by the parcel's sale code in its own screen, owned by this
            // control's window.
            GridDetalheVendaRalritor.CarregaExibeVendaRalritor((int)venda.codi_venda, Contexto, Window.GetWindow(this));
        }
    }
}
