/*
 * Edits a single payroll advance record inside a generic detail frame. DetalheAdiantamentos takes
 * the default collection view over the context's advances and points it at the record being
 * edited. It then passes that view to DetalheBase alongside a GridDetalheAdiantamentos, which
 * reads the same static View in its constructor, so the view must be set before the grid is built.
 * The grid fills new records with defaults taken from the current filter and advance type, and
 * fills in amount and history when the event field loses focus. Before saving it checks the
 * amount, date range, single-occurrence events and employee; its other save and cancel hooks
 * return true or do nothing.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash.Cadastro.EventosFolhaPagamento;
using Cash.Utilitarios;

#endregion

namespace Cash.FolhaPagamento.Adiantamento
{
    /// <summary>
    /// Interaction logic for Adiantamentos.xaml
    /// </summary>
    public partial class GridDetalheAdiantamentos : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Cash_Movimento_FolhaTL;

        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo => codigoNumericoEvento;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Copied from the static DetalheAdiantamentos.View at construction, so list and detail
        /// work on the same current item.
        /// </summary>
        private BindingListCollectionView View;
        private CashEntidades Contexto;

        public GridDetalheAdiantamentos(CashEntidades contexto)
        {
            // The data context is set before InitializeComponent so the XAML bindings resolve
            // against the advance set as soon as they are created.
            DataContext = contexto.cash_folha_adiantamento;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = DetalheAdiantamentos.View;
        }

        private void GridDetalheMovimentosFuncionarios_OnLoaded(object sender, RoutedEventArgs e)
        {
            // With no current record the employee code is 0, so only employees whose status is in
            // "AE" are listed; an existing record's employee is always kept in the list even if
            // its status is outside "AE".
            var itemAtual = (View.CurrentItem as cash_folha_adiantamento);
            var codigofuncionario = itemAtual == null ? 0 : itemAtual.codi_funcionario;
            // Replacing ItemsSource can drop the selection, so it is saved here and restored
            // afterwards.
            var selecaoAtual = funcionarioComboBox.SelectedValue;
            funcionarioComboBox.ItemsSource =
                    new FuncionariosItem(f => f.codi_funcionario == codigofuncionario || "AE".Contains(f.stat_funcionario), "", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.FuncionarioFondoSinegro) != "S").
                            ListaItens;
            funcionarioComboBox.SelectedValue = selecaoAtual;
            carregaComboBoxEventos();
        }

        /// <summary>
        /// AddNew creates the record and makes it current in the shared view; itemPrevio is not
        /// used. When the filter pins an employee, that employee is assigned and the employee code,
        /// combo and search button are disabled.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
           
            var item = (cash_folha_adiantamento)View.AddNew();
            item.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            if(SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual != 0)
              item.codi_funcionario = SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual;
            codigoNumericoFuncionario.Focus();
            codigoNumericoFuncionario.IsEnabled = (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0);
            funcionarioComboBox.IsEnabled = (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0);
            funcionariosPesquisaButton.IsEnabled = (SelecaoFiltroAdiantamentos.CodigoFuncionarioAtual == 0);
            item.data_lancamento = DateTime.Today;
            item.data_documento = DateTime.Today;
            item.tipo_adiantamento = ListaAdiantamentos.TipoAdiantamento;
            item.valo_lancamento = 0;
            item.nume_documento = "";
            // For type "Q", event number 2 is preselected when it exists, and the document number
            // becomes the upper-cased month name and year of the filter's start period, formatted
            // in the current culture.
            if (ListaAdiantamentos.TipoAdiantamento == "Q")
            {
                 var evento = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 2);
                if (evento != null)
                 {
                    item.codi_evento = evento.codi_evento;
                 }
                 item.nume_documento = SelecaoFiltroAdiantamentos.PeriodoInicialAtual.ToString("MMMM/yyyy").ToUpper();
            }
            // Focus is deferred until the first field actually becomes visible, because focusing a
            // hidden element has no effect.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Checks run in a fixed order; the first failure shows a red alert, focuses the offending
        /// field and returns false so the record is not saved.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = (View.CurrentItem as cash_folha_adiantamento);
            // Zero, negative and null amounts are rejected before any database check runs.
            if (itemAtual.valo_lancamento == null || itemAtual.valo_lancamento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do documento deve ser MAIOR que 0,00.", CorFundo.Vermelho);
                valorMovimentoTextBox.Focus();
                return false;
            }
            // The lower bound is widened to the first day of the start period's month, while the
            // upper bound is the period end itself. For example, with a start period on the 15th,
            // a posting on the 1st of that month still passes.
            var primeiroDiaMesBormat = new DateTime(SelecaoFiltroAdiantamentos.PeriodoInicialAtual.Year, SelecaoFiltroAdiantamentos.PeriodoInicialAtual.Month, 1);
            if ((itemAtual.data_lancamento < primeiroDiaMesBormat || itemAtual.data_lancamento > SelecaoFiltroAdiantamentos.PeriodoFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA do Lançamento está FORA DO PERÍODO selecionado.", CorFundo.Vermelho);
                dataLancamentoTextBox.Focus();
                return false;
            }

            var eventoLancado = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.codi_evento == itemAtual.codi_evento);
            // If the event cannot be found, the uniqueness check is skipped entirely.
            if (eventoLancado != null)
            {
                // An event marked as once per period may appear only once per employee per
                // calendar month and year; the record's own id is excluded so that re-saving an
                // edit does not collide with itself.
                if (eventoLancado.stat_ocorrencia_unica_periodo &&
                    Contexto.cash_folha_adiantamento.Any(p =>
                        p.codi_evento == eventoLancado.codi_evento &&
                        p.codi_funcionario == itemAtual.codi_funcionario &&
                        p.data_lancamento.Value.Month == itemAtual.data_lancamento.Value.Month &&
                        p.data_lancamento.Value.Year == itemAtual.data_lancamento.Value.Year &&
                        p.codi_adiantamento != itemAtual.codi_adiantamento))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um lançamento desse EVENTO no período informado.", CorFundo.Vermelho);
                    codigoNumericoEvento.Focus();
                    return false;
                }
            }
            var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);
            if (funcionario == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe um FUNCIONÁRIO válido.", CorFundo.Vermelho);
                codigoNumericoFuncionario.Focus();
                return false;
            }
            // The company is taken from the employee, overriding the logged-in company assigned in
            // InicializaNovo.
            itemAtual.codi_empresa = funcionario.codi_empresa;
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        private void FuncionariosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The search list runs as a modal popup and writes the chosen employee straight into
            // funcionarioComboBox.
            var pesquisaFuncionarios = new ListaFuncionarios
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioComboBox, TipoComboBoxItem = typeof(FuncionariosItem)}
            };
            var popup = new Popup(pesquisaFuncionarios, Window.GetWindow(this));
            popup.ShowDialog();

        }

        private void MovimentoEventoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaEventosFolhaPagamento = new ListaEventosFolhaPagamento
            {

                ListaBaseTela = {
                    AbertaComoPopup = true, 
                    ComboBoxRetornoPesquisa = movimentoEventoComboBox,
                    TipoComboBoxItem = typeof(EventosFolhaPagamentoItem)
                }
            };
            var popup = new Popup(listaEventosFolhaPagamento, Window.GetWindow(this));
            popup.ShowDialog();
            // The event list is rebuilt after the dialog closes, keeping the current selection.
            carregaComboBoxEventos();
        }

        /// <summary>
        /// Type "Q" offers only event number 2; any other type offers event 2 plus every discount
        /// event ("D").
        /// </summary>
        private void carregaComboBoxEventos()
        {
            var selecionadoAtualmente = movimentoEventoComboBox.SelectedValue;
            List<ItemCaixaCombinacao> listaEventos;
            if (ListaAdiantamentos.TipoAdiantamento == "Q")
            {
                listaEventos  = new EventosFolhaPagamentoItem(p => p.nume_evento == 2).ListaItens;
                movimentoEventoComboBox.ItemsSource = listaEventos;
            }
            else
            {
                listaEventos = new EventosFolhaPagamentoItem(p => p.nume_evento == 2 || p.tipo_provento_desconto == "D").ListaItens;
                movimentoEventoComboBox.ItemsSource = listaEventos;
            }

            movimentoEventoComboBox.SelectedValue = selecionadoAtualmente;
        }

        /// <summary>
        /// Runs when the event combo loses focus. It looks up the event by the number typed in the
        /// code box; text that does not parse, or parses to zero or less, leaves the record
        /// unchanged.
        /// </summary>
        private void movimentoEventoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(codigoNumericoEvento.Text)) return;

            var item = View.CurrentItem as cash_folha_adiantamento;
            int numeroEvento = 0;
            int.TryParse(codigoNumericoEvento.Text.Trim(), out numeroEvento); 
            if (item != null && numeroEvento > 0 && Contexto.cash_evento_folha_pagamento.Any(p => p.nume_evento == numeroEvento))
            {
                var eventoFuncionario = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == numeroEvento);

                var historicoLancamento = eventoFuncionario.hist_padrao;
                if (!String.IsNullOrWhiteSpace(historicoLancamento))
                {
                    // The event's default history replaces the record's history unless the history
                    // already contains it, so text typed around it is preserved.
                    if (item.hist_lancamento == null || !(item.hist_lancamento.Contains(historicoLancamento)))
                        item.hist_lancamento = historicoLancamento;
                }

                // Amount entry is re-enabled first, then locked again only when the amount comes
                // from the base salary or a fixed value.
                valorMovimentoTextBox.IsEnabled = true;
       

                int codigoFuncionario = 0;
                // A missing employee code becomes 0 here, which skips the salary-based branches
                // below.
                Int32.TryParse(item.codi_funcionario.ToString(), out codigoFuncionario);
                if (eventoFuncionario.stat_salario_base && codigoFuncionario > 0)
                {
                    item.valo_lancamento = Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario).sala_fixo;
                    valorMovimentoTextBox.IsEnabled = false;
                }
                else
                {
                    if (eventoFuncionario.perc_salario_base > 0 && codigoFuncionario > 0)
                    {
                        // Percentage of the employee's fixed salary, rounded to two decimals. For
                        // example, a salary of 2000 at 40 gives 800.00. The field stays editable
                        // in this case.
                        item.valo_lancamento = Math.Round((Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario).sala_fixo
                                               * (eventoFuncionario.perc_salario_base / 100)).Value, 2);

                    }
                    else if (eventoFuncionario.valo_fixo > 0)
                    {
                        item.valo_lancamento = eventoFuncionario.valo_fixo;
                        valorMovimentoTextBox.IsEnabled = false;
                    }
                    else if (View.IsAddingNew)
                        item.valo_lancamento = 0;
                }

                // The event's earning/discount type is copied onto the record.
                item.tipo_provento_desconto = eventoFuncionario.tipo_provento_desconto;
            }
        }

        private void observacaoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Simulated End and Space key-downs move the caret past the existing text and type a
            // separating space before the user adds more.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.End);
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Space);
        }

        private void dataLancamentoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus is sent back to the employee code while no employee is chosen, so the date
            // cannot be filled in first.
            if(View.CurrentItem != null && (View.CurrentItem as cash_folha_adiantamento).codi_funcionario.EstaNuloOuZero())
                codigoNumericoFuncionario.Focus();
        }
    }

    /// <summary>
    /// Wraps the grid in DetalheBase with a title and starts that frame in either insert or view
    /// mode.
    /// </summary>
    public class DetalheAdiantamentos : UserControl
    {
        private const string Titulo = "Movimento de Funcionário";

        private GridDetalheAdiantamentos detalhe;
        /// <summary>
        /// Static so GridDetalheAdiantamentos can read it in its constructor; each new
        /// DetalheAdiantamentos replaces it.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheAdiantamentos(CashEntidades contexto, object ItemEdicao)
        {
            // GetDefaultView returns the same view for the same collection, so the list screen and
            // this detail share currency over the advance set.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.cash_folha_adiantamento);
            // A null ItemEdicao marks an insertion, and it is handed to iniciaInsercao, which
            // leads to InicializaNovo adding the new record.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalheAdiantamentos(contexto);
            detalheBase = new DetalheBase();
            AddChild(detalheBase);

            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
            {
                detalheBase.iniciaVisualizacao(ItemEdicao);
            }
        }
    }
}
