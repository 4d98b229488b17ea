/*
 * Edits one year-end (thirteenth-salary) payroll entry of type cash_folha_decimo_terceiro inside a
 * host grid. Every read and AddNew goes through the shared View, and the filter values in
 * SelecaoFiltroDecimoTerceiro (current employee, period start, instalment) drive defaults, date
 * limits and computed amounts. InicializaNovo adds and pre-fills a row. Leaving the event field
 * derives the amount from the chosen event. AntesDeGravar must pass before the row is kept, and
 * the other interface hooks accept without further checks.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Cadastro.EventosFolhaPagamento;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Keys = System.Windows.Forms.Keys;

namespace Cash.FolhaPagamento.DecimoTerceiro
{
    public partial class GridDetalheDecimoTerceiro : IDetalheGrid
    {
        /// <summary>
        /// Permission value the host reads for this panel.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Cash_Movimento_FolhaTL;

        /// <summary>
        /// Started empty in the constructor; AntesDeGravar reports its failures through alert
        /// dialogs and does not add to this list.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Starts as the event code field; InicializaNovo switches it to the employee code field
        /// when no employee filter is set.
        /// </summary>
        public UIElement PrimeiroCampo { get; set; }

        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Per instance, so each panel keeps the view and context set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Entity context passed to the constructor, queried for events, employees and existing
        /// entries during derivation and validation.
        /// </summary>
        private CashEntidades Contexto;

        public GridDetalheDecimoTerceiro(CashEntidades contexto)
        {
            // Set before InitializeComponent so the XAML bindings resolve against the entry set as
            // they load.
            DataContext = contexto.cash_folha_decimo_terceiro;
            Contexto = contexto;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Every CurrentItem read and AddNew in this panel goes through this view.
            View = DetalheFolhaPagamento.View;
            PrimeiroCampo = codigoNumericoEvento;
        }

        private void GridDetalheMovimentosFuncionarios_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Employee of the current row, or 0 when there is none; the filter below keeps that
            // employee even with status "D", so an existing entry still shows its employee while
            // other "D" employees are left out.
            var codigofuncionario = (View.CurrentItem as cash_folha_decimo_terceiro)?.codi_funcionario ?? 0;
            var valor = funcionarioComboBox.SelectedValue;
            // The third argument is true whenever the company parameter is anything other than
            // "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(p => 
                    (p.codi_funcionario == codigofuncionario) || p.stat_funcionario != "D", "",
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.GarneDorPermiteSalarioFuncionarioDemitido) != "S").ListaItens;
            funcionarioComboBox.SelectedValue = valor;
        }

        public void InicializaNovo(Object itemPrevio)
        {
            // AddNew makes the new row the view's current item, which is what AntesDeGravar and
            // the LostFocus derivation later read.
            var novoObjeto = ((cash_folha_decimo_terceiro)View.AddNew());
            novoObjeto.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // A nonzero employee filter pre-fills the employee; with 0 the employee fields are
            // enabled and receive first focus instead.
            if (SelecaoFiltroDecimoTerceiro.CodigoFuncionarioAtual != 0)
                novoObjeto.codi_funcionario = SelecaoFiltroDecimoTerceiro.CodigoFuncionarioAtual;
            if (SelecaoFiltroDecimoTerceiro.CodigoFuncionarioAtual == 0)
            {
                PrimeiroCampo = codigoNumericoFuncionario;
                funcionariosPesquisaButton.IsEnabled = funcionarioComboBox.IsEnabled = codigoNumericoFuncionario.IsEnabled = true;
            }

            // Amount starts at 0, which AntesDeGravar rejects until an event or the user sets a
            // positive value.
            novoObjeto.data_lancamento = DateTime.Today;
            novoObjeto.data_documento = DateTime.Today;
            novoObjeto.valo_lancamento = 0;
            novoObjeto.nume_documento = "";
            // Focus waits until the field is actually visible, since focusing a hidden element has
            // no effect.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_folha_decimo_terceiro;
            // Zero, negative and null amounts are rejected, so an event that derives no value (for
            // example a deduction with no first instalment found) cannot be saved.
            if (itemAtual.valo_lancamento == null || itemAtual.valo_lancamento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O valor do documento deve ser MAIOR que 0,00.");
                valorMovimentoTextBox.Focus();
                return false;
            }

            // Allowed window runs from 1 January of the filter year to 30 November for instalment
            // "1", or to 20 December for any other instalment; for instalment "2", a launch dated
            // 21 December is rejected.
            var inicio = new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 1, 1);
            var fim = SelecaoFiltroDecimoTerceiro.ParcelaAtual == "1"
                ? new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 11, 30)
                : new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 12, 20);
            if (itemAtual.data_lancamento < inicio || itemAtual.data_lancamento > fim)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario + ", a DATA do Lançamento está FORA DO PERÍODO " +
                    inicio.ToShortDateString() + " a " + fim.ToShortDateString());
                dataLancamentoTextBox.Focus();
                return false;
            }

            // For events flagged as single-occurrence, another entry with the same event, employee
            // and launch-date year blocks the save; the row's own id is excluded so editing an
            // existing entry does not match itself.
            var eventoLancado = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.codi_evento == itemAtual.codi_evento);
            if (eventoLancado != null) {
                if (eventoLancado.stat_ocorrencia_unica_periodo) {
                    if (Contexto.cash_folha_decimo_terceiro.Any(p => (p.codi_evento == eventoLancado.codi_evento) && (p.codi_funcionario == itemAtual.codi_funcionario) && 
                        p.data_lancamento.Value.Year == itemAtual.data_lancamento.Value.Year && p.codi_decimo_terceiro != itemAtual.codi_decimo_terceiro)) {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Já existe um lançamento desse EVENTO no período informado.");
                        dataLancamentoTextBox.Focus();
                        return false;
                    }
                }
                
            }

            // Instalment is copied from the filter only after the date and duplicate checks have
            // passed.
            itemAtual.parc_decimo_terceiro = SelecaoFiltroDecimoTerceiro.ParcelaAtual;

            // The employee must exist; its company then overwrites the logged-in company set by
            // InicializaNovo.
            geral_funcionario funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);
            if (funcionario == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe um FUNCIONÁRIO válido.");
                return false;
            }
            itemAtual.codi_empresa = funcionario.codi_empresa;

            return true;
        }

        public Boolean DepoisDeGravar(bool isInsercao, Object item)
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

        /// <summary>
        /// Opens the employee list as a modal popup that returns the chosen employee through
        /// funcionarioComboBox.
        /// </summary>
        private void FuncionariosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var lista = new ListaFuncionarios();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = funcionarioComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(FuncionariosItem);
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Event search popup; the success handler below adjusts the amount from the chosen event's
        /// fixed value.
        /// </summary>
        private void MovimentoEventoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var lista = new ListaEventosFolhaPagamento();
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = movimentoEventoComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(EventosFolhaPagamentoItem);
            lista.ListaBaseTela.ItemPesquisaSelecaoSucesso += (o, args) => {
                // When an amount is already positive, the user is asked before it is replaced, and
                // a null fixed value leaves it unchanged; otherwise the fixed value is assigned
                // directly, null included.
                if ((View.CurrentItem as cash_folha_decimo_terceiro)?.valo_lancamento > 0)
                {
                    var texto = "O evento selecionado possui um valor fixo de " + string.Format("{0:c}", (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo) +
                                ". Deseja atualizar o valor do lançamento atual para esse valor fixo?";
                    if (MensagemAlerta.Pergunta(texto, CorFundo.Amarelo, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
                    {
                        var valorfixo = (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo;
                        if (valorfixo != null)
                            (View.CurrentItem as cash_folha_decimo_terceiro).valo_lancamento = valorfixo;
                    }
                    
                }
                else
                    (View.CurrentItem as cash_folha_decimo_terceiro).valo_lancamento =
                        (lista.ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento).valo_fixo;

            };
            new Popup(lista, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Derives history, amount, lock state and entry type from the event number typed in the
        /// field; text that is not numeric, or is 0 or less, or matches no event, changes nothing.
        /// </summary>
        private void movimentoEventoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_folha_decimo_terceiro;
            var numeroEvento = 0;
            int.TryParse(codigoNumericoEvento.Text.Trim(), out numeroEvento);
            if ((itemAtual != null) && (numeroEvento > 0) &&
                (Contexto.cash_evento_folha_pagamento.Any(p => p.nume_evento == numeroEvento)))
            {
                var evento = Contexto.cash_evento_folha_pagamento.First(p => p.nume_evento == numeroEvento);
                var historico = evento.hist_padrao;
                // Default history is written only when the current history does not already
                // contain it.
                if (!String.IsNullOrWhiteSpace(historico))
                    if (!(itemAtual.hist_lancamento?.Contains(historico) ?? false))
                        itemAtual.hist_lancamento = historico;

                // Enabled first; each branch below that computes the amount locks the field again.
                valorMovimentoTextBox.IsEnabled = true;
                int codigoFuncionario = 0;
                // A null employee code converts to an empty string, the parse fails, and the code
                // stays 0.
                Int32.TryParse((itemAtual.codi_funcionario).ToString(), out codigoFuncionario);
                // Branches are tried in order: salary-base flag, event numbers 12, 13 and 14,
                // percentage of salary, then fixed value.
                if (evento.stat_salario_base && codigoFuncionario > 0)
                {
                    itemAtual.valo_lancamento = Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario).sala_fixo;
                    valorMovimentoTextBox.IsEnabled = false;
                }
                else if (evento.nume_evento == 12) // 1o adiantamento
                {
                    // Event 12 uses 30 November of the filter year as the reference date for the
                    // first-instalment calculation.
                    var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 11, 30);
                    var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);
                    itemAtual.valo_lancamento = ListaDecimoTerceiro.Calcula1aParcela(funcionario, ultimoDiaPeriodoAtual);
                    valorMovimentoTextBox.IsEnabled = false;
                }
                else if (evento.nume_evento == 13) // 2o adiantamento
                {
                    // Event 13 uses 20 December of the filter year for the full thirteenth-salary
                    // calculation.
                    var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 12, 20);
                    var funcionario = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == itemAtual.codi_funcionario);
                    itemAtual.valo_lancamento = ListaDecimoTerceiro.Calcula13Integral(funcionario, ultimoDiaPeriodoAtual);
                    valorMovimentoTextBox.IsEnabled = false;
                }
                else if (evento.nume_evento == 14) // Desconto
                {
                    // Event 14 takes the amount of this employee's event-12 entry dated in the
                    // same year, or 0 when there is no such event or entry.
                    var ultimoDiaPeriodoAtual = new DateTime(SelecaoFiltroDecimoTerceiro.PeriodoInicialAtual.Year, 12, 20);
                    var evento12 = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 12);
                    decimal valorEvento12 = 0;
                    if (evento12 != null)
                    {
                        var evento12Gerado = Contexto.cash_folha_decimo_terceiro.FirstOrDefault(p => (p.codi_evento == evento12.codi_evento) && (p.codi_funcionario == itemAtual.codi_funcionario) && p.data_lancamento.Value.Year == ultimoDiaPeriodoAtual.Year);
                        if (evento12Gerado != null)
                            valorEvento12 = evento12Gerado.valo_lancamento ?? 0;
                    }
                    itemAtual.valo_lancamento = valorEvento12;
                    valorMovimentoTextBox.IsEnabled = false;
                }
                else if (evento.perc_salario_base > 0 && codigoFuncionario > 0)
                {
                    // Salary times percentage over 100, rounded to 2 decimals with Math.Round's
                    // default midpoint-to-even rule; a null product gives 0. Example: salary
                    // 2500.00 at 8 gives 200.00.
                    itemAtual.valo_lancamento = Math.Round(Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario).sala_fixo * (evento.perc_salario_base / 100) ?? 0, 2);
                }
                else
                {
                    // A positive fixed value is assigned and locked; otherwise a new row is reset
                    // to 0 and an edited row keeps its amount.
                    if(evento.valo_fixo > 0 && evento.valo_fixo != null) 
                    {
                        itemAtual.valo_lancamento = evento.valo_fixo;
                        valorMovimentoTextBox.IsEnabled = false;
                    }
                    else if(View.IsAddingNew)
                        itemAtual.valo_lancamento = 0;
                }
                // Events flagged as internal always lock the amount, whichever branch ran above.
                if (evento.stat_interno_sistema)
                {
                    valorMovimentoTextBox.IsEnabled = false;
                }
                // Earnings or deduction type always follows the selected event.
                itemAtual.tipo_provento_desconto = evento.tipo_provento_desconto;
            }
        }

        private void observacaoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            // Sends simulated End and Space key-downs, so the caret moves past the existing text
            // and a space is typed before new input.
            KeyboardSimulator.KeyDown(Keys.End);
            KeyboardSimulator.KeyDown(Keys.Space);
        }

        private void codigoNumericoEvento_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus is sent back to the employee code while the current row has no employee,
            // because the event derivation needs the employee to compute amounts.
            if ((View.CurrentItem != null) && GerenciadorObjetos.EstaNuloOuZero((View.CurrentItem as cash_folha_decimo_terceiro).codi_funcionario))
                codigoNumericoFuncionario.Focus();
        }
    }
}
