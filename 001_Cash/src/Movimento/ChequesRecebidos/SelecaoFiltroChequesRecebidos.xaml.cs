using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesRecebidos
{
    public partial class SelecaoFiltroChequesRecebidos : INotifyPropertyChanged, IPesquisaComposta
    {
        #region VARIAVEIS ATUAIS
        /// <summary>
        /// These statics are the real storage behind the bindable properties below, so a value set
        /// in one instance is seen by every other instance and by Filtro.
        /// </summary>
        public static DateTime EmissaoInicialAtual;
        public static DateTime EmissaoFinalAtual;
        public static DateTime VencimentoInicialAtual;
        public static DateTime VencimentoFinalAtual;
        public static DateTime BaixaInicialAtual;
        public static DateTime BaixaFinalAtual;
        public static string SituacaoAtual;
        public static Int16 CodigoStatusAtual;
        public static string StatusProcessamentoAtual;
        public static Int16 CodigoRelacionamentoAtual;
        public static Int16 CodigoDestinoBaixaAtual;
        #endregion

        #region PROPRIEDADES DOS CAMPOS DE - A

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each property reads and writes its static field and raises PropertyChanged with its own
        /// name, which the constructor's handler watches for "Situacao".
        /// </summary>
        public string StatusProcessamento
        {
            get { return StatusProcessamentoAtual; }
            set
            {
                StatusProcessamentoAtual = value;
                PropertyChanged(this,new PropertyChangedEventArgs("StatusProcessamento"));
            }
        }

        public DateTime EmissaoInicial
        {
            get { return EmissaoInicialAtual; }
            set
            {
                EmissaoInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("EmissaoInicial"));
            }
        }

        public DateTime EmissaoFinal
        {
            get { return EmissaoFinalAtual; }
            set
            {
                EmissaoFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("EmissaoFinal"));
            }
        }

        public DateTime VencimentoInicial
        {
            get { return VencimentoInicialAtual; }
            set
            {
                VencimentoInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("VencimentoInicial"));
            }
        }

        public DateTime VencimentoFinal
        {
            get { return VencimentoFinalAtual; }
            set
            {
                VencimentoFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("VencimentoFinal"));
            }
        }

        public DateTime BaixaInicial
        {
            get { return BaixaInicialAtual; }
            set
            {
                BaixaInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("BaixaInicial"));
            }
        }

        public DateTime BaixaFinal
        {
            get { return BaixaFinalAtual; }
            set
            {
                BaixaFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("BaixaFinal"));
            }
        }

        public string Situacao
        {
            get { return SituacaoAtual; }
            set
            {
                SituacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Situacao"));
            }
        }

        public Int16 CodigoStatus
        {
            get { return CodigoStatusAtual; }
            set
            {
                CodigoStatusAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Status"));
            }
        }

        public Int16 CodigoRelacionamento
        {
            get { return CodigoRelacionamentoAtual; }
            set
            {
                CodigoRelacionamentoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoRelacionamento"));
            }
        }

        public Int16 CodigoDestinoBaixa
        {
            get { return CodigoDestinoBaixaAtual; }
            set
            {
                CodigoDestinoBaixaAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoDestinoBaixa"));
            }
        }

        /// <summary>
        /// The predicate is built on each get but reads the properties only when it runs, so it
        /// always uses the current shared values.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {//inicio - switch pesquisa
                // The due-date and issue-date bounds are inclusive on both ends. A cheque whose
                // nullable data_vencimento is null fails the lifted comparisons and is excluded. A
                // code of 0 means no restriction: CodigoRelacionamento 0 lets every cheque through
                // that clause, while 5 keeps only cheques with codi_relacionamento 5. "A BAIXAR"
                // matches a null or MinValue data_baixa. "BAIXADOS" needs data_baixa inside the
                // Baixa range. "DEVOLVIDOS" needs data_devolucao after MinValue.
                return p => (((p as cash_cheque_recebido).data_vencimento >= VencimentoInicial &&
                              (p as cash_cheque_recebido).data_vencimento <= VencimentoFinal &&
                              (p as cash_cheque_recebido).data_emissao >= EmissaoInicial &&
                              (p as cash_cheque_recebido).data_emissao <= EmissaoFinal) && //contas emissão
                             (CodigoRelacionamento == 0 || (p as cash_cheque_recebido).codi_relacionamento == CodigoRelacionamento) &&//codigo de relacionamento
                             (CodigoDestinoBaixa == 0 || (p as cash_cheque_recebido).codi_banco_caixa_baixa == CodigoDestinoBaixa) &&//codigo banco/caixa baixa
                             (CodigoStatusAtual == 0 || (p as cash_cheque_recebido).codi_cheque_status == CodigoStatus) &&
                             ((Situacao == "TODOS") ||//todos
                             ((Situacao == "A BAIXAR" && ((p as cash_cheque_recebido).data_baixa == null || ((DateTime)(p as cash_cheque_recebido).data_baixa) == DateTime.MinValue)) ||//a baixar
                              ((Situacao == "BAIXADOS" && (p as cash_cheque_recebido).data_baixa >= BaixaInicial && (p as cash_cheque_recebido).data_baixa <= BaixaFinal)) || //baixados
                              ((Situacao == "DEVOLVIDOS" && (p as cash_cheque_recebido).data_devolucao > DateTime.MinValue)))));//devolvidos
            }//fim - switch pesquisa
        }

        #endregion

        #region EVENTO PARA SABER QUANDO PESQUISA OU ESCOLHA O CADASTRO
        /// <summary>
        /// Set true only by a successful confirm and false by cancel, so the caller can tell how
        /// the hidden window was dismissed.
        /// </summary>
        public bool SelecionadoComSucesso { get;private set; }
        public event EventHandler SelecaoSucesso;
        #endregion

        public SelecaoFiltroChequesRecebidos(CashEntidades contexto)
        {
            //ESTA ROTINA É UTILIZADA PARA DESATIVAR A CAMPULHETA, CASO ESTEJA ATIVADA
            Mouse.OverrideCursor = null;

            InitializeComponent();

            // Only relationship codes that actually appear on received cheques are offered, each
            // at most once because of Distinct.
            var chequesRecbidos = contexto.cash_cheque_recebido; //pesquisa
            var listaCodigoRelacionamento = chequesRecbidos.Select(p => p.codi_relacionamento).Distinct().ToList();

            var listaRelacionamento = new List<ItemCaixaCombinacao>();

            foreach (var item in listaCodigoRelacionamento)
            {
                if (!GerenciadorObjetos.EstaNuloOuZero(item))
                {
                    // A code with no matching relationship record is still listed, labelled "? NÃO
                    // CADASTRADO", so such cheques can still be filtered.
                    var relacionamento = contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item);
                    listaRelacionamento.Add(new ItemCaixaCombinacao()
                    {
                        chaveNumerica = item.Value,
                        texto = relacionamento == null ? "? NÃO CADASTRADO" : relacionamento.nome_razao_social
                    });
                }
            }

            // Key 0 at the top is the value Filtro treats as no restriction on relationship, and
            // index 0 selects it by default.
            listaRelacionamento.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            relacionamentoComboBox.ItemsSource = listaRelacionamento;
            relacionamentoComboBox.SelectedIndex = 0;

            var listaBancoCaixaBaixa = new BancoCaixaItem().ListaItens;
            listaBancoCaixaBaixa.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            destinoBaixaComboBox.ItemsSource = listaBancoCaixaBaixa;
            destinoBaixaComboBox.SelectedIndex = 0;

            var listaStatusCheques = new StatusChequeItem().ListaItens;
            listaStatusCheques.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            statusChequeComboBox.ItemsSource = listaStatusCheques;
            statusChequeComboBox.SelectedIndex = 0;


            // Changing Situacao widens the due and issue ranges to the earliest and latest dates
            // among all cheques, so choosing a situation starts from an unrestricted range.
            // Assigning the other properties here raises PropertyChanged under different names, so
            // the handler does not loop.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "Situacao")
                {
                    // With no cheques the due and issue ranges keep whatever the shared statics
                    // held before.
                    if (contexto.cash_cheque_recebido.Any()) //Data vencimento
                    {
                        VencimentoInicial = contexto.cash_cheque_recebido.Min(p => p.data_vencimento).Value;
                        VencimentoFinal = contexto.cash_cheque_recebido.Max(p => (DateTime)p.data_vencimento);

                        EmissaoInicial = contexto.cash_cheque_recebido.Min(p => p.data_emissao).Value;
                        EmissaoFinal = contexto.cash_cheque_recebido.Max(p => p.data_emissao).Value;
                    }

                    // Outside "BAIXADOS" the Baixa fields are disabled and both bounds are set to
                    // MinValue, because Filtro only reads them for that situation.
                    baixaInicialTextBox.IsEnabled = baixaFinalTextBox.IsEnabled = false;
                    BaixaInicial = BaixaFinal = DateTime.MinValue;

                    if (Situacao == "BAIXADOS")
                    {
                        baixaInicialTextBox.IsEnabled = baixaFinalTextBox.IsEnabled = true;

                        // Only data_baixa values after MinValue count, so unsettled cheques stored
                        // with MinValue do not pull BaixaInicial down to MinValue.
                        if (contexto.cash_cheque_recebido.Any(p => p.data_baixa > DateTime.MinValue))
                        {
                            BaixaInicial = contexto.cash_cheque_recebido.Where(p => p.data_baixa > DateTime.MinValue).Min(p => p.data_baixa).Value;
                            BaixaFinal = contexto.cash_cheque_recebido.Where(p => p.data_baixa > DateTime.MinValue).Max(p => p.data_baixa).Value;
                        }
                    }
                }
            };
            // This assignment must come after the handler is attached so that it fills the initial
            // date ranges.
            Situacao = "TODOS";

            // DataContext is set last, so bindings read the ranges already filled in by the
            // handler.
            DataContext = this;

            Activated += (sender, args) =>
            {
                vencimentoInicialTextBox.Focus();
            };
        }

        /// <summary>
        /// The checks run in order and stop at the first failure, showing a message and focusing
        /// the field concerned. Issue and Baixa dates are not parsed here, so they keep whatever
        /// the properties currently hold.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (situacaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", situação dos Cheques inválida:" + situacaoComboBox.Text + ".");
                situacaoComboBox.Focus();
            }
            else if (relacionamentoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Cliente não foi selecionado corretamente.");
                relacionamentoComboBox.Focus();
            }
            else
            {
                // The initial due date is parsed only while its text box is visible. Otherwise the
                // stored value is used unchanged.
                if (vencimentoInicialTextBox.Visibility == Visibility.Visible)
                {
                    DateTime vencimentoInicialTemp;

                    if (DateTime.TryParse(vencimentoInicialTextBox.Text, out vencimentoInicialTemp))
                        VencimentoInicial = vencimentoInicialTemp;
                    else
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" + vencimentoInicialTextBox.Text + ".", CorFundo.Vermelho);
                        vencimentoInicialTextBox.Focus();
                        // Returning leaves any value parsed before this point already written to
                        // the shared static.
                        return;
                    }
                }
                //Data final
                DateTime vencimentoFinalTemp;

                // The final due date is always parsed, whatever its visibility.
                if (DateTime.TryParse(vencimentoFinal.Text, out vencimentoFinalTemp))
                    VencimentoFinal = vencimentoFinalTemp;
                else
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inválida:" + vencimentoFinal.Text + ".", CorFundo.Vermelho);
                    vencimentoFinal.Focus();
                    return;
                }

                if (VencimentoFinal < VencimentoInicial)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.");
                    vencimentoInicialTextBox.Focus();
                }
                else if (Situacao == "BAIXADOS" && BaixaFinal < BaixaInicial)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final NÃO PODE SER ANTERIOR a Data Inicial.");
                    vencimentoInicialTextBox.Focus();
                }
                else
                {
                    SelecionadoComSucesso = true;
                    // SelecaoSucesso is raised with null sender and arguments, and the subscriber
                    // runs before the window hides.
                    SelecaoSucesso(null, null);//precisa para ListaBase pesquisar
                    // Hide keeps the instance and its state so it can be shown again.
                    Hide();
                }
            }
        }
        
        /// <summary>
        /// The keys are intercepted in the preview phase so child controls do not consume them.
        /// Escape cancels and F9 confirms, running the same validation as the confirm button.
        /// </summary>
        private void SelecaoFiltroChequesRecebidos_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancelling does not restore earlier values, so dates already parsed by a failed
            // confirm remain in the shared fields.
            SelecionadoComSucesso = false;
            Hide();
        }

        private void SelecaoFiltroChequesRecebidos_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The owner's opacity is restored to full, since it may have been dimmed while this
            // window was shown.
            if (Owner != null)
                Owner.Opacity = 1;
        }
        private void RelacionamentoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Abre lista dos Relacionamentos
            var listaRelacionamentos = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C');//cliente
            // The list is opened as a popup, with relacionamentoComboBox as the combo box that
            // receives the chosen relationship as a RelacionamentosItem.
            listaRelacionamentos.ListaBaseTela.AbertaComoPopup = true;
            listaRelacionamentos.ListaBaseTela.ComboBoxRetornoPesquisa = relacionamentoComboBox;
            listaRelacionamentos.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            // ShowDialog blocks until the popup closes, so the combo box already holds any choice
            // when this handler returns.
            new Popup(listaRelacionamentos, GetWindow(this)).ShowDialog();
        }
    }
}
