/*
 * Provides the field grid for one payroll entry, which DetalheBase drives through IDetalheGrid. It
 * works on the current item of the view that DetalheFolhaPagamento set up, and uses the shared
 * context for lookups. Field handlers fill in defaults while the user types. Picking an event sets
 * the history text, the amount (from the fixed salary, a salary percentage or the event's fixed
 * value) and the provento/desconto type. A document date fills an empty launch date, kept within
 * the period. AntesDeGravar checks the entry before saving and sets its expense account, and
 * AoAlterarOuIncluir blocks edits when the filter spans more than one month.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Cash.Movimento.ContasPagar;
using Cash.Utilitarios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using ListaEventosFolhaPagamento = Cash.Cadastro.EventosFolhaPagamento.ListaEventosFolhaPagamento;

namespace Cash.FolhaPagamento.FolhaMensal
{
    /// <summary>
    /// Interaction logic for FolhaPagamento.xaml
    /// </summary>    
    public partial class GridDetalheFolhaPagamento : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela => Permissoes.Cash_Movimento_FolhaTL;

        public List<string> ErrosValidacao { get; set; }
        public UIElement PrimeiroCampo { get; set; }

        /// <summary>
        /// Per instance, so each control keeps the view and context set by its own constructor.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        /// <summary>
        /// Shared context used for the validation queries, the employee refresh and opening the
        /// linked payable.
        /// </summary>
        private CashEntidades Contexto;

        public System.Windows.Data.BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public GridDetalheFolhaPagamento(CashEntidades contexto)
        {
            DataContext = contexto.cash_folha_pagamento;
            Contexto = contexto;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // This takes whatever the static field points to when this constructor runs, so later
            // reassignments of DetalheFolhaPagamento.View do not reach this instance.
            View = DetalheFolhaPagamento.View;

            // The payable button stays visible only for an existing entry that has a destination
            // payable; ContaPagarButtonOnClick looks that payable up by codi_conta_pagar_destino.
            if (View.IsAddingNew ||
                View.CurrentItem == null ||
                ((View.CurrentItem as cash_folha_pagamento).codi_conta_pagar_destino.EstaNuloOuZero()))
                contaPagarButton.Visibility = System.Windows.Visibility.Collapsed;

            // This is the default first focus; InicializaNovo switches it to the employee code
            // when no employee is preselected.
            PrimeiroCampo = codigoNumericoEvento;
        }

        private void GridDetalheMovimentosFuncionarios_OnLoaded(object sender,
                                                                RoutedEventArgs e)
        {
            // A current item that is not a cash_folha_pagamento gives 0, so only the status filter
            // admits employees.
            short? codigofuncionario = View.CurrentItem is cash_folha_pagamento itemAtual ? itemAtual.codi_funcionario : 0;

            // The selection is saved before ItemsSource is replaced and written back afterwards,
            // so the chosen employee survives the list rebuild.
            var item = funcionarioComboBox.SelectedValue;

            // The list always keeps the entry's own employee, plus those whose status is a
            // substring of "AE", such as "A" or "E". The third argument is true unless the
            // Cash_Folha_DemitidosMovimentos parameter equals "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(
                p => p.codi_funcionario == codigofuncionario || "AE".Contains(p.stat_funcionario),
                "",
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                                     Parametros.Cash_Folha_DemitidosMovimentos) != "S").ListaItens;

            funcionarioComboBox.SelectedValue = item;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew leaves the view in adding mode, so IsAddingNew is true for later handlers
            // such as movimentoEventoComboBox_LostFocus.
            cash_folha_pagamento itemAtual = (cash_folha_pagamento)View.AddNew();

            itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            if (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual != 0)
                itemAtual.codi_funcionario = SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual;

            // With no employee in the filter, the employee fields are enabled and take the first
            // focus.
            if (SelecaoFiltroFolhaPagamento.CodigoFuncionarioAtual == 0)
            {
                PrimeiroCampo = codigoNumericoFuncionario;
                codigoNumericoFuncionario.IsEnabled = funcionarioComboBox.IsEnabled = funcionariosPesquisaButton.IsEnabled = true;
            }

            itemAtual.data_documento = DateTime.Today;
            itemAtual.valo_lancamento = 0;
            itemAtual.nume_documento = "";

            // Focus is requested when the chosen first field's visibility changes, that is, once
            // the detail panel shows it.
            PrimeiroCampo.IsVisibleChanged += (sender,
                                               args) => PrimeiroCampo.Focus();
        }

        private void ContaPagarButtonOnClick(object sender,
                                             RoutedEventArgs routedEventArgs)
        {
            // Inside a Popup the payable is not opened; an alert is shown and focus returns to the
            // button.
            if (TreeHelper.TryFindParent<Popup>(this) != null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", essa consulta não pode ser efetuada através de uma janela popup. Utilize a janela principal do Ralritor Titanium.",
                                     CorFundo.Vermelha);
                contaPagarButton.Focus();
                return;
            }

            // First throws if no payable has this code; the payable opens read-only in a modal
            // popup.
            var codigoContaPagar = (View.CurrentItem as cash_folha_pagamento).codi_conta_pagar_destino;
            DetalheContasPagar detalheContasPagar = new DetalheContasPagar(Contexto,
                Contexto.cash_conta_pagar.First(p => p.codi_conta_pagar == codigoContaPagar))
            {
                ApenasVisualizacao = true
            };

            Popup popup = new Popup(detalheContasPagar, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// The checks run in a fixed order: amount, period range, document date, closed period,
        /// single occurrence, event, employee and department. Each failure shows an alert, usually
        /// focuses the offending field, and returns false before anything is written.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_folha_pagamento;

            // Zero, negative and null amounts are rejected.
            if (itemAtual.valo_lancamento == null || itemAtual.valo_lancamento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " + "O valor do documento deve ser MAIOR que 0,00.", CorFundo.Laranja);
                valorMovimentoTextBox.Focus();
                return false;
            }

            // The period starts on the first day of the initial month and ends at
            // PeriodoFinalAtual, inclusive; a start on the 15th of a month becomes the 1st.
            DateTime dataInicial = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                                                SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, 1);

            if (itemAtual.data_lancamento < dataInicial ||
                itemAtual.data_lancamento > SelecaoFiltroFolhaPagamento.PeriodoFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "a Data na FOLHA DE PAGAMENTOS, não pode estar fora do Período Selecionado.", CorFundo.Laranja);
                dataLancamentoTextBox.Focus();
                return false;
            }

            if (itemAtual.data_documento > itemAtual.data_lancamento)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "a Data de Emissão do Documento não pode ser posterior a Data na FOLHA DE PAGAMENTOS.", CorFundo.Laranja);
                dataDocumentoTextBox.Focus();
                return false;
            }

            // The month counts as closed if any period record for this employee ends on or after
            // the launch date, which also blocks every earlier launch date.
            if (Contexto.cash_folha_pagamento_periodo.Any(p => p.codi_funcionario == itemAtual.codi_funcionario &&
                                                               p.data_termino_periodo >= itemAtual.data_lancamento))
            {
                // The month in the message comes from the text box, not from itemAtual.
                DateTime dataTexto = DateTime.Parse(dataLancamentoTextBox.Text);

                string mesMovimento = dataTexto.ToString("MMMM/yyyy").ToUpper();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "O período de " + mesMovimento + " já está FECHADO para este funcionário.",
                                     CorFundo.Laranja);
                dataLancamentoTextBox.Focus();
                return false;
            }

            // When no event matches, the single-occurrence check is skipped and the null case is
            // rejected further down.
            var eventoLancado = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.codi_evento == itemAtual.codi_evento);

            if (eventoLancado != null)
            {
                if (eventoLancado.stat_ocorrencia_unica_periodo)
                {
                    // A single-occurrence event is rejected if another entry (excluded by its own
                    // codi_folha_pagamento) has the same event, employee, month and year.
                    if (Contexto.cash_folha_pagamento.Any(p => p.codi_evento == eventoLancado.codi_evento &&
                                                               p.codi_funcionario == itemAtual.codi_funcionario &&
                                                               p.data_lancamento.Value.Month == itemAtual.data_lancamento.Value.Month &&
                                                               p.data_lancamento.Value.Year == itemAtual.data_lancamento.Value.Year &&
                                                               p.codi_folha_pagamento != itemAtual.codi_folha_pagamento))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                             "Já existe um lançamento desse EVENTO no período informado.", CorFundo.Laranja);
                        dataLancamentoTextBox.Focus();
                        return false;
                    }
                }
            }

            if (eventoLancado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "selecione um EVENTO válido.", CorFundo.Laranja);
                codigoNumericoEvento.Focus();
                return false;
            }

            var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);

            // A missing employee stops the save before funcionario is used.
            if (funcionario == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "selecione um FUNCIONÁRIO válido.", CorFundo.Laranja);
                codigoNumericoFuncionario.Focus();
                return false;
            }

            // The employee's department supplies the expense account chosen below.
            var departamentoSetor = Contexto.geral_departamento_setor.FirstOrDefault(p => p.codi_departamento_setor == funcionario.codi_departamento_setor);

            if (departamentoSetor == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "Este funcionário não está alocado em um Departamento/Setor.",
                                     CorFundo.Laranja);
                return false;
            }
            // The employee's company replaces the one set in InicializaNovo.
            itemAtual.codi_empresa = funcionario.codi_empresa;
            var contaDespesa = 0;

            // Only the first matching flag picks the department account, in this order. An event
            // with none of these flags saves account 0. eventoLancado was checked for null above.
            if (eventoLancado.stat_salario_base)
                contaDespesa = departamentoSetor.nume_conta_salario_base;
            else if (eventoLancado.stat_pro_labore)
                contaDespesa = departamentoSetor.nume_conta_pro_labore;
            else if (eventoLancado.stat_salario_familia)
                contaDespesa = departamentoSetor.nume_conta_salario_familia;
            else if (eventoLancado.stat_outros_proventos)
                contaDespesa = departamentoSetor.nume_conta_outros_proventos;
            itemAtual.nume_conta_despesa = contaDespesa;

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao,
                                   object item) => true;

        public void AlteracaoEncerrada()
        {
        }

        public bool AoCancelar() => true;

        public bool AoAlterarOuIncluir()
        {
            // Unequal start and end of the filter mean several months are selected, and inclusion
            // or change is refused.
            if (SelecaoFiltroFolhaPagamento.PeriodoInicialAtual != SelecaoFiltroFolhaPagamento.PeriodoFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", " +
                                     "não é permitido Inclusão ou Alteração em PERÍODOS MÚLTIPLOS.", CorFundo.Laranja);
                return false;
            }

            return true;
        }

        private void FuncionariosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // The search popup writes its choice straight into funcionarioComboBox. When it
            // closes, the employees are reloaded with StoreWins, so values stored in the database
            // overwrite the context's copies.
            ListaFuncionarios lista = new ListaFuncionarios { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioComboBox, TipoComboBoxItem = typeof(FuncionariosItem) } };

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.geral_funcionario);

        }

        private void MovimentoEventoPesquisaButton_OnClick(object sender,
                                                           RoutedEventArgs e)
        {
            // The entry is captured when the button is clicked and used later in the selection
            // callback.
            var itemAtual = View.CurrentItem as cash_folha_pagamento;

            var lista = new ListaEventosFolhaPagamento { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = this.movimentoEventoComboBox, TipoComboBoxItem = typeof(EventosFolhaPagamentoItem) } };

            // If the entry already has a positive amount, the user is asked whether to adopt the
            // event's fixed value, and it is applied only on Sim with a value present. Otherwise
            // the fixed value, possibly null, is written directly.
            lista.ListaBaseTela.ItemPesquisaSelecaoSucesso += (o,
                                                               args) =>
                                                              {
                                                                  if (itemAtual != null && itemAtual.valo_lancamento > 0)
                                                                  {
                                                                      if (MensagemAlerta.Pergunta("O evento selecionado possui um valor fixo de " + string.Format("{0:c}", (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo) + ". Deseja atualizar o valor do lançamento atual para esse valor fixo?", CorFundo.Amarela,
                                                                                                  BotoesVisiveis.Sim_Nao) == BotaoSelecao.Sim)
                                                                      {
                                                                          var valorfixo = (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo;
                                                                          if (valorfixo.HasValue)
                                                                              itemAtual.valo_lancamento = valorfixo;
                                                                      }
                                                                  }
                                                                  else
                                                                      itemAtual.valo_lancamento = (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo;
                                                              };

            Popup popup = new Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void movimentoEventoComboBox_LostFocus(object sender,
                                                       RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_folha_pagamento;

            int numeroEvento = 0;
            // Text that is not a number leaves 0, which skips all the defaults below.
            int.TryParse(codigoNumericoEvento.Text.Trim(), out numeroEvento);

            if (itemAtual != null &&
                numeroEvento > 0 && Contexto.cash_evento_folha_pagamento.Any(p => p.nume_evento == numeroEvento))
            {
                // The event is read through a new CashEntidades built from the connection string,
                // separate from Contexto.
                var eventoLancado = new CashEntidades(Login.ConexaoStringCash).cash_evento_folha_pagamento.First(p => p.nume_evento == numeroEvento);

                var texto = eventoLancado.hist_padrao;
                if (!string.IsNullOrWhiteSpace(texto))
                {
                    // The history is replaced by the event's default text unless it already
                    // contains that text.
                    if (itemAtual.hist_lancamento == null ||
                        !itemAtual.hist_lancamento.Contains(texto))
                        itemAtual.hist_lancamento = texto;
                }

                // The amount is editable by default and locked below when a fixed salary or a
                // fixed value supplies it.
                valorMovimentoTextBox.IsEnabled = true;

                int codigoFuncionario = 0;
                // The nullable code goes through its string form; a null gives "" and therefore 0.
                int.TryParse(itemAtual.codi_funcionario.ToString(), out codigoFuncionario);

                // Amounts are tried in priority order: fixed salary for a salary-base event, then
                // a percentage of salary, then the event's fixed value, then zero on a new entry.
                // A salary-base event with no employee falls through to the fixed-value branch. An
                // employee with no fixed salary leaves the amount unchanged and editable.
                if (eventoLancado.stat_salario_base && codigoFuncionario > 0)
                {
                    geral_funcionario funcionario = Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario);

                    if (!funcionario.sala_fixo.EstaNuloOuZero())
                    {
                        itemAtual.valo_lancamento = funcionario.sala_fixo;
                        valorMovimentoTextBox.IsEnabled = false;
                    }
                }
                else
                {
                    if (eventoLancado.perc_salario_base > 0 && codigoFuncionario > 0)
                    {
                        // The amount is a percentage of the fixed salary, rounded to 2 places. For
                        // example, a salary of 2500.00 at 33.33% gives 833.25. A missing
                        // sala_fixo counts as 0.
                        itemAtual.valo_lancamento = Math.Round(Contexto.geral_funcionario
                            .First(p => p.codi_funcionario == codigoFuncionario).sala_fixo.GetValueOrDefault() *
                                                             (eventoLancado.perc_salario_base / 100), 2);
                    }
                    else
                    {
                        if (eventoLancado.valo_fixo > 0)
                        {
                            itemAtual.valo_lancamento = eventoLancado.valo_fixo;
                            valorMovimentoTextBox.IsEnabled = false;
                        }
                        else if (View.IsAddingNew)
                            itemAtual.valo_lancamento = 0;
                    }
                }

                // The provento/desconto type is copied for every known event, whichever amount
                // rule applied.
                itemAtual.tipo_provento_desconto = eventoLancado.tipo_provento_desconto;
            }
        }

        private void observacaoTextBox_GotFocus(object sender,
                                                RoutedEventArgs e)
        {
            // Key-down events for End and then Space are sent, moving the caret to the end and
            // adding a space.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.End);
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Space);
        }

        private void codigoNumericoEvento_GotFocus(object sender,
                                                   RoutedEventArgs e)
        {
            // An entry without an employee sends focus back to the employee code before an event
            // can be entered.
            if (View.CurrentItem != null && (View.CurrentItem as cash_folha_pagamento).codi_funcionario.EstaNuloOuZero())
                codigoNumericoFuncionario.Focus();
        }

        private void DataDocumentoTextBox_OnSourceUpdated(object sender,
                                                          System.Windows.Data.DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_folha_pagamento;
            if (itemAtual == null) return;
            // A launch date is filled only when it is null or MinValue, starting from the document
            // date. A document date outside the period (before the 1st of the initial month or
            // after PeriodoFinalAtual) is replaced by PeriodoFinalAtual, so AntesDeGravar's range
            // check passes.
            if (itemAtual.data_lancamento.EstaNullOuMinValue())
            {
                itemAtual.data_lancamento = itemAtual.data_documento;
                DateTime dataInicial = new DateTime(SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Year,
                                                    SelecaoFiltroFolhaPagamento.PeriodoInicialAtual.Month, 1);

                if (itemAtual.data_lancamento < dataInicial ||
                    itemAtual.data_lancamento > SelecaoFiltroFolhaPagamento.PeriodoFinalAtual)
                {
                    itemAtual.data_lancamento = SelecaoFiltroFolhaPagamento.PeriodoFinalAtual;
                }
            }
        }
    }
}
