/*
 * Edits a transfer of money between bank or cash accounts, daily cash registers and received
 * cheques, bound to the cash_conta_corrente_transferencia set of a shared CashEntidades context.
 * The combo box handlers narrow the origin and destination account lists by tipo_origem ("C" or
 * "D") and tipo_destino ("C", "D" or "H"), and copy accounting branch and account codes from the
 * chosen accounts onto the transfer. Before a save, AntesDeGravar validates the record, discards
 * entries still unsaved from an earlier attempt, and attaches new ledger, cash register or cheque
 * records for each side. After the save, DepoisDeGravar writes the transfer's new key into those
 * entries' document numbers and saves again. The flags EstaAlterandoDebitoFuncionario and
 * EstaAlterandoContabilidade narrow the save to the employee debit or the accounting fields, and
 * AlteracaoEncerrada and AoCancelar clear them.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Cash.Cadastro.Financeiro.EmitenteCheque;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.ChequesRecebidos;
using Cash.Movimento.ContaCorrente;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.TransferenciaFinanceira
{
	/// <summary>
	///     Interação lógica para GridDetalheTransferenciaFinanceira.xaml
	/// </summary>
	public partial class GridDetalheTransferenciaFinanceira : UserControl, IDetalheGrid
	{
		/// <summary>
		/// Context passed to the constructor; every query, every entity added or deleted here and
		/// the second SaveChanges in DepoisDeGravar go through it, so the entries built in
		/// AntesDeGravar are tracked by the same context that holds the transfer.
		/// </summary>
		readonly CashEntidades Contexto;
		public Enum PermissaoTela
		{
			get { return Permissoes.Cash_Movimento_ContaCorrenteTL; }
		}

		/// <summary>
		/// Set by debitarFichaFuncButton_Click; while true, AntesDeGravar skips all transfer
		/// validation and only reworks the payroll debit, and DepoisDeGravar only releases locks.
		/// AlteracaoEncerrada and AoCancelar reset it.
		/// </summary>
		public bool EstaAlterandoDebitoFuncionario;

		/// <summary>
		/// Set by contabilidadeButton_Click; while true, AntesDeGravar checks only the two branch
		/// fields and DepoisDeGravar returns at once, so no ledger or cash entries are rebuilt.
		/// </summary>
		public bool EstaAlterandoContabilidade;

		List<string> cdr;
		public List<string> ErrosValidacao
		{
			get => cdr;
			set => cdr = value;
		}

		/// <summary>
		/// InicializaNovo focuses this date box once it becomes visible.
		/// </summary>
		public UIElement PrimeiroCampo => dataTransferenciaTextBox;

		public BindingListCollectionView ViewAtual => View;

		public Panel ContainerCampos => camposGrid;

		/// <summary>
		/// Per instance, so each control keeps the view set by its own constructor.
		/// </summary>
		private BindingListCollectionView View;

		/// <summary>
		/// Takes the context from the caller rather than creating one, so the hosting screen and
		/// this panel share tracked entities.
		/// </summary>
		public GridDetalheTransferenciaFinanceira(CashEntidades contexto)
		{
			Contexto = contexto;
			// Assigned before InitializeComponent so the markup's bindings resolve against the
			// transfer set as soon as they are created.
			DataContext = Contexto.cash_conta_corrente_transferencia;
            ErrosValidacao = new List<string>();

            InitializeComponent();

            // Taken after InitializeComponent, so handlers raised while the XAML loads may see
            // View as null; several handlers guard against that.
            View = DetalheTransferenciaFinanceira.View;
		}

		/// <summary>
		/// Fills the combo lists when the panel loads and, for an existing transfer, restores the
		/// cheque and employee-debit sections from its related records; without a current item it
		/// stops after the relationship list.
		/// </summary>
		private void GridDetalheTransferencia_OnLoaded(object sender, RoutedEventArgs e)
		{
			// AntesDeGravar demands the origin and destination branches only while this panel is
			// visible, so turning accounting off also drops that check.
			contaContabilStackPanel.Visibility = Login.UtilizaContabilidade ? Visibility.Visible : Visibility.Collapsed;
			// Only active relationships whose tipo_relacionamento contains "F" are offered.
			relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo).ListaItens;

			var itemSelec = View.CurrentItem as cash_conta_corrente_transferencia;

			if (itemSelec == null) return;

		    // The selection is captured before ItemsSource is replaced and put back after it,
		    // because a new source would otherwise leave the combo with no selection.
		    object codigoValor = tipoDestinoComboBox.SelectedValue;

			List<ItemCaixaCombinacao> ListaTipoDestino = new TipoBancoOuCaixaItem().ListaItens;
			// The extra "H" entry lets tipo_destino name a received cheque, which
			// tipoDestinoComboBox_SourceUpdated and AntesDeGravar handle separately from accounts
			// and registers.
			ListaTipoDestino.Add(new ItemCaixaCombinacao {chaveCaractere = "H", texto = "Cheque Recebido"});
			tipoDestinoComboBox.ItemsSource = ListaTipoDestino;

			tipoDestinoComboBox.SelectedValue = codigoValor;			

			// An issued cheque already linked as origin is shown by ticking the cheque box.
			if (itemSelec.cash_cheque_proprio_origem != null)
				chequeEmitidoCheckBox.IsChecked = true;

			// Called with null arguments only to copy the destination account's accounting codes;
			// the handler does nothing unless the view is adding a new item.
			bancoCaixaDestinoComboBox_OnSourceUpdated(null, null);

			// Only the first payroll record linked to the transfer is used, here and in
			// TratarDebitoFuncionario.
			var debitoFunc = itemSelec.cash_folha_pagamento.FirstOrDefault();
			funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
			if (debitoFunc != null)
			{
				dataDebitoFuncionarioTextBox.Text = debitoFunc.data_lancamento.Value.ToShortDateString();
				funcionarioDebitoStackPanel.Visibility = Visibility.Visible;

				codigoValor = funcionarioDebitoComboBox.SelectedValue;

				// Employees with stat_funcionario "D" are excluded; the third argument is true
				// unless the company parameter ST_FUNCIONARIOS_DEMITIDOS is "S".
				funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(p => p.stat_funcionario != "D", "",
					GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.ST_FUNCIONARIOS_DEMITIDOS) != "S")
					.ListaItens;
				funcionarioDebitoComboBox.SelectedValue = codigoValor;
			}

			relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo).ListaItens;
			
        }

        /// <summary>
        /// Metodo necessario para inicializar um novo item
        /// Obs: NÃO adicionar código antes de executar a linha View.AddNew();
        /// </summary>
		public void InicializaNovo(object itemPrevio)
        {
            // The cast assumes the view holds cash_conta_corrente_transferencia items; itemPrevio
            // is the record that was current before, or null.
            var itemAtual = (cash_conta_corrente_transferencia)View.AddNew();
            var itemAtualPrevio = (cash_conta_corrente_transferencia)itemPrevio;

			itemAtual.valo_movimento = 0;
			itemAtual.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
			// The previous record's date is carried over so consecutive entries keep one date; for
			// example, after a transfer dated on the 10th the new one also starts on the 10th, and
			// with no previous record it starts today.
			itemAtual.data_movimento = itemAtualPrevio != null ? itemAtualPrevio.data_movimento : DateTime.Today;
			// New transfers default to a bank or cash account destination.
			itemAtual.tipo_destino = "C";

            // Cheque fields stay disabled until chequeEmitidoCheckBox_Checked enables them.
            chequeStackPanel.IsEnabled = false;
			itemAtual.stat_debita_ficha_funcionario = false;
			// Focus is deferred until the date box becomes visible, since WPF does not give focus
			// to an element that is not visible.
			PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Os comandos contidos neste metodo são executados antes de gravar os dados em tela no bando de dados. Use para validações de campos obrigatorios
        /// ou outros pontos que invalidem a operação de gravar
        /// </summary>
        public bool AntesDeGravar()
        {
			// Checks run in this order: branches, edit-mode flags, value, date, then per-side
			// entry building; the first failure shows a message, moves focus and returns false.
			var itemAtual = View.CurrentItem as cash_conta_corrente_transferencia;

			// These branch checks come before the flag tests, so they also apply to an
			// accounting-only edit.
			if (contaContabilStackPanel.Visibility == Visibility.Visible)
			{
				if (itemAtual.nume_filial_contabil_origem == 0)
				{
					MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, informe a  Filial de Origem.");
					filialOrigemTextBox.Focus();
					return false;
				}
				if (itemAtual.nume_filial_contabil_destino == 0)
				{
					MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, informe a  Filial de Destino.");
					filialDestinoTextBox.Focus();
					return false;
				}
			}


			// An accounting-only edit needs nothing more; the existing entries stay as saved.
			if (EstaAlterandoContabilidade) return true;

			// A debit-only edit skips value, date and entry rebuilding and changes only the
			// payroll record.
			if (EstaAlterandoDebitoFuncionario)
            {
                return TratarDebitoFuncionario(itemAtual);
            }

			// Zero is rejected as well as negative values, so 0.00 from InicializaNovo must be
			// replaced.
			if (itemAtual.valo_movimento <= 0)
			{
				MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, o valor da transferência não pode ser menor ou igual a 0,00. Por favor, verifique.", CorFundo.Vermelho);
				valorMovimentoTextBox.Focus();
				return false;
			}


			// May ask the user to confirm a past date; answering no stops the save.
			if (!validaDataLancamento()) return false;

			// A missing account only leaves its name part empty in the descriptions below.
			cash_banco_caixa bcConta = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == itemAtual.codi_banco_caixa_origem);
			cash_banco_caixa bcContaDestino = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == itemAtual.codi_banco_caixa_destino);

			// Names are the short code and the account name, for example code 12 and name "BANCO
			// X" give "12 BANCO X".
			string tipoNomeChequeTransferencia = bcConta == null ? "" : bcConta.nume_codigo_reduzido + " " + bcConta.nome_banco_caixa;
			string tipoNomeDestTransferencia = bcContaDestino == null ? "" : bcContaDestino.nume_codigo_reduzido + " " + bcContaDestino.nome_banco_caixa;
			// With a destination named "7 CAIXA" and history "ALUGUEL", this becomes "TRANSF. P/ 7
			// CAIXA ALUGUEL" after the next line.
			string descricaoTransferencia = "TRANSF. P/ " + tipoNomeDestTransferencia;

			descricaoTransferencia = descricaoTransferencia + " " + itemAtual.hist_movimento;

			// Entries built by an earlier attempt that was not saved are discarded before
			// building them again.
			if (itemAtual.cash_cheque_proprio_origem != null)
				foreach (var lancamento in itemAtual.cash_cheque_proprio_origem.cash_conta_corrente.ToList())
					DescartarLancamentoNaoGravado(lancamento);
			// The cheque's own ledger entries are handled first, while the cheque is still
			// reachable through the transfer; only entries in the Added state are removed, so rows
			// already in the database are untouched.
			DescartarLancamentoNaoGravado(itemAtual.cash_cheque_proprio_origem);
			DescartarLancamentoNaoGravado(itemAtual.cash_conta_corrente_origem);
			DescartarLancamentoNaoGravado(itemAtual.cash_caixa_diario_origem);
			DescartarLancamentoNaoGravado(itemAtual.cash_conta_corrente_destino);
			DescartarLancamentoNaoGravado(itemAtual.cash_caixa_diario_destino);

			// A bank or cash origin is either an issued cheque, which carries its own ledger
			// entry, or a direct debit entry on the origin account.
			if (itemAtual.tipo_origem == "C")
			{
				//Origem (tipo_origem) - Com movimento em cheque
				if (chequeEmitidoCheckBox.IsChecked.Value)
				{
					if (relacionamentoComboBox.SelectedIndex < 0)
					{
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é necessário indicar um relacionamento.", CorFundo.Amarela);
						relacionamentoComboBox.Focus();
						return false;
					}

					// SelectedValue is unboxed straight to short, so the combo values must be
					// boxed shorts.
					short codigoRelacionamento = (short)relacionamentoComboBox.SelectedValue;

					if (emitenteComboBox.SelectedIndex < 0)
					{
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, é necessário indicar um emitente.", CorFundo.Amarela);
						emitenteComboBox.Focus();
						return false;
					}

					short codigoEmitente = (short)emitenteComboBox.SelectedValue;

					// bancoCaixaOrigemComboBox_OnSourceUpdated pre-fills this box with the
					// account's next cheque number; empty or non-numeric text stops the save.
					int numeroCheque = 0;
					if (!int.TryParse(numeroChequeTextBox.Text, out numeroCheque))
					{
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, O número de cheque informado não é válido.", CorFundo.Vermelho);
						numeroChequeTextBox.Focus();
						return false;
					}

					// Issue, clearing and due dates all take the transfer date; the payee name
					// comes from the selected relationship, and the cheque is created as printed
					// and not cancelled.
					var chequeEmitido = new cash_cheque_proprio
						{
							data_emissao = itemAtual.data_movimento,
							data_compensacao = itemAtual.data_movimento,
							data_vencimento = itemAtual.data_movimento,
							codi_empresa = Login.EmpresaRegistrada.codi_empresa,
							desc_cheque_proprio = itemAtual.hist_movimento,
							codi_relacionamento = codigoRelacionamento,
							codi_banco_caixa = (short)itemAtual.codi_banco_caixa_origem,
							codi_cheque_proprio_emitente = codigoEmitente,
							nume_cheque_proprio = numeroCheque,
							nome_favorecido =
								Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoRelacionamento).nome_razao_social,
							valo_cheque_proprio = itemAtual.valo_movimento,
							tipo_favorecido = "R",
							stat_cancelado = false,
							stat_impresso = true
						};
					// Replaces the history set in the initializer with the built transfer
					// description.
					chequeEmitido.desc_cheque_proprio = descricaoTransferencia;
					itemAtual.cash_cheque_proprio_origem = chequeEmitido;

					// The ledger entry for this path hangs off the cheque, so
					// cash_conta_corrente_origem stays unset and DepoisDeGravar does not renumber
					// it.
					chequeEmitido.cash_conta_corrente.Add(
						GerenciadorContaCorrente.GeraContaCorrente(chequeEmitido, Contexto));
				}
				else
				{
					var itemContaCorrenteOrigem = new cash_conta_corrente();

					// "D" marks the debit leaving the origin account; the destination side uses
					// "C" with the same "T" markers.
					itemContaCorrenteOrigem.tipo_movimento = "D";
					itemContaCorrenteOrigem.data_movimento = itemAtual.data_movimento;
					itemContaCorrenteOrigem.codi_banco_caixa = (short)itemAtual.codi_banco_caixa_origem;
					itemContaCorrenteOrigem.tipo_origem_favorecido = "T";
					itemContaCorrenteOrigem.tipo_conta_origem = "T";
					// PadRight followed by Substring(0, 45) always yields exactly 45 characters:
					// "DESTINO 7 CAIXA" (15 characters) gains 30 spaces, and longer text is cut at
					// 45.
					itemContaCorrenteOrigem.nome_origem_favorecido = ("DESTINO " + tipoNomeDestTransferencia).PadRight(45).Substring(0, 45);
					itemContaCorrenteOrigem.valo_movimento = itemAtual.valo_movimento;
					itemContaCorrenteOrigem.codi_empresa = (short)itemAtual.codi_empresa;
					itemContaCorrenteOrigem.hist_movimento = TrataString.Trunca(descricaoTransferencia, 150);
					// "TRANSF." is a placeholder that DepoisDeGravar replaces once the transfer
					// has a key.
					itemContaCorrenteOrigem.nume_documento = "TRANSF.";

					itemAtual.cash_conta_corrente_origem = itemContaCorrenteOrigem;
				}
			}
			else if (itemAtual.tipo_origem == "D")
			{
				// A null origin account is passed as 0. Results below 1 stop the save, but only -3
				// shows a message here.
				var codigoCaixaDiario = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, itemAtual.codi_banco_caixa_origem ?? 0, itemAtual.data_movimento.Value);

				if (codigoCaixaDiario < 1)
				{
					if (codigoCaixaDiario == -3)
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não há Movimento de Caixa ABERTO para vincular o Recebimento.", CorFundo.Vermelho);
					return false;
				}

				// "S" records money leaving the register; the destination register gets "E".
				var itemCaixaOrigem = new cash_caixa_diario
					{
						codi_caixa_diario_controle = codigoCaixaDiario,
						data_movimento = itemAtual.data_movimento,
						tipo_movimento = "S",
						tipo_origem_movimento = (short)TipoCaixaDiario.TRANSFERENCIA,
						valo_movimento = itemAtual.valo_movimento,
						nume_documento = "TRANSF.",
						hist_movimento = TrataString.Trunca(descricaoTransferencia, 150)
					};
				itemAtual.cash_caixa_diario_origem = itemCaixaOrigem;
			}


			// The destination side's description names the origin instead, for example "TRANSF. DE
			// 12 BANCO X ALUGUEL", cut to 150 characters.
			descricaoTransferencia = "TRANSF. DE " + tipoNomeChequeTransferencia;

			descricaoTransferencia = descricaoTransferencia + " " + itemAtual.hist_movimento;
			descricaoTransferencia = TrataString.Trunca(descricaoTransferencia, 150);

			if (itemAtual.tipo_destino == "C")
			{
				// A destination account flagged to require an employee debit refuses the transfer
				// while codi_funcionario is null or zero.
				if (TrataBooleano.EhVerdadeiro(bcContaDestino.exig_debito_funcionario) &&
				    itemAtual.codi_funcionario.EstaNuloOuZero())
				{
					MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Conta {tipoNomeDestTransferencia}\nexige Funcionário p/ Débito na Ficha",
						CorFundo.Amarela);
					bancoCaixaDestinoComboBox.Focus();
					return false;
				}


				var itemContaCorrenteDestino = new cash_conta_corrente();

				itemContaCorrenteDestino.tipo_movimento = "C";
				itemContaCorrenteDestino.data_movimento = itemAtual.data_movimento;
				itemContaCorrenteDestino.codi_banco_caixa = (short)itemAtual.codi_banco_caixa_destino;
				itemContaCorrenteDestino.tipo_origem_favorecido = "T";
				itemContaCorrenteDestino.tipo_conta_origem = "T";
				// Same 45-character padding and cut as the origin entry, with "ORIGEM" in front.
				itemContaCorrenteDestino.nome_origem_favorecido = ("ORIGEM " + tipoNomeChequeTransferencia).PadRight(45).Substring(0, 45);
				itemContaCorrenteDestino.valo_movimento = itemAtual.valo_movimento;
				itemContaCorrenteDestino.codi_empresa = (short)itemAtual.codi_empresa;
				itemContaCorrenteDestino.nume_documento = "TRANSF.";
				itemContaCorrenteDestino.hist_movimento = TrataString.Trunca(descricaoTransferencia, 150);

				itemAtual.cash_conta_corrente_destino = itemContaCorrenteDestino;
			}
			else if (itemAtual.tipo_destino == "D")
			{
				// Same register lookup as the origin side, using the destination account; results
				// below 1 stop the save.
				var codigoCaixaDiario = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, itemAtual.codi_banco_caixa_destino ?? 0,
					itemAtual.data_movimento.Value);

				if (codigoCaixaDiario < 1)
				{
					if (codigoCaixaDiario == -3)
						MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, não há Movimento de Caixa ABERTO para vincular o Recebimento.", CorFundo.Vermelho);
					return false;
				}

				var itemCaixaDestino = new cash_caixa_diario
				{
					codi_caixa_diario_controle = codigoCaixaDiario,
					data_movimento = itemAtual.data_movimento,
					tipo_movimento = "E",
					tipo_origem_movimento = (short)TipoCaixaDiario.TRANSFERENCIA,
					valo_movimento = itemAtual.valo_movimento,
					nume_documento = "TRANSF.",
					hist_movimento = TrataString.Trunca(descricaoTransferencia, 150)
				};
				itemAtual.cash_caixa_diario_destino = itemCaixaDestino;
			}
			else if (itemAtual.tipo_destino == "H")
			{
				// For a received-cheque destination the cheque is prefilled with the value, the
				// history and one apportionment line to the account set by
				// tipoDestinoComboBox_SourceUpdated, then edited and saved in a modal popup.
				var itemCheque = new cash_cheque_recebido
					{
						codi_cheque = 0, valo_cheque = itemAtual.valo_movimento, obse_cheque = itemAtual.hist_movimento
					};

				itemCheque.cash_cheque_recebido_rateio.Add(
					new cash_cheque_recebido_rateio
						{
							codi_conta_radar = itemAtual.nume_conta_debito_destino, valo_rateio = itemAtual.valo_movimento
						}
					);

				var itemDetalhe = new DetalheChequesRecebidos(Contexto, itemCheque);

				var popup = new Popup(itemDetalhe, Window.GetWindow(this));
				popup.ShowDialog();
				// The saved cheque's key is read from a static field of
				// GridDetalheChequesRecebidos; zero is taken to mean the cheque was not saved.
				if (GridDetalheChequesRecebidos.CodiChequeGravado == 0)
				{
					MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, o dados do Cheque estão incompletos.", CorFundo.Vermelho);
					return false;
				}

				itemAtual.codi_cheque_recebido_destino = GridDetalheChequesRecebidos.CodiChequeGravado;
			}

			// Builds the responsible-user stamp: user code 7 gives "007-", then up to 15
			// characters of the name, a space and DateTime.Now in the current culture's format.
			itemAtual.usua_responsavel =
				Login.UsuarioRegistrado.codi_usuario.ToString().PadLeft(3, '0') + "-" + TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 15) + " " +
				DateTime.Now;

			// The payroll debit is applied on a normal save too, and its own checks can still
			// cancel the save.
			return TratarDebitoFuncionario(itemAtual);
		}

		/// <summary>
		/// Execução de comandos aoós a gravação no banco de dados. Retorno false para informar erro e cancelar a gravação
		/// </summary>
		public bool DepoisDeGravar(bool isInsercao, object item)
		{
			// Nothing is renumbered or printed after an accounting-only edit.
			if (EstaAlterandoContabilidade) return true;

            if (EstaAlterandoDebitoFuncionario)
            {
				// Passes the transfer and the user's code to Trava.LiberaTravas and returns
				// without touching document numbers or printing.
				Trava.LiberaTravas(View.CurrentItem as cash_conta_corrente_transferencia, Login.UsuarioRegistrado.codi_usuario);
	            return true;
            }

            cash_conta_corrente_transferencia itemAtual = View.CurrentItem as cash_conta_corrente_transferencia;

            // Runs after the save because the key exists only then; key 1234 gives "TRANSF", a
            // non-breaking space (char 160) and "1234", replacing the "TRANSF." placeholders.
            string numeroDocumento = "TRANSF" + (char)160 + itemAtual.codi_conta_corrente_transferencia;

			if (itemAtual.cash_conta_corrente_origem != null)
				itemAtual.cash_conta_corrente_origem.nume_documento = numeroDocumento;
			if (itemAtual.cash_caixa_diario_origem != null)
				itemAtual.cash_caixa_diario_origem.nume_documento = numeroDocumento;

			if (itemAtual.cash_conta_corrente_destino != null)
				itemAtual.cash_conta_corrente_destino.nume_documento = numeroDocumento;
			if (itemAtual.cash_caixa_diario_destino != null)
				itemAtual.cash_caixa_diario_destino.nume_documento = numeroDocumento;

			// Second save to persist the new document numbers.
			Contexto.SaveChanges();

			// Printing runs only when the company parameter is "S"; a printing failure is reported
			// but the method still returns true, so the saved transfer stands.
			if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIME_AP_CTF_CCR_E_CONTROLES_DE_LANCAMENTOS_FINANCEIROS_SN) == "S")
			{
				try
				{
					var selecao = new SelecaoDocumentoTransferencia(itemAtual, Contexto) { Owner = Window.GetWindow(this) };
					selecao.ShowDialog();
				}
				catch (Exception ex)
				{
					ExcecaoValrazo.mostrarMensagem("Falha ao imprimir todas a CTFs imediatamente após a inclusão da Transferência", null, ex);
				}

				GerenciadorMemoria.LimpaLixo();
			}

			return true;
        }

        /// <summary>
        /// Executa comandos após término da alteração. Usado por exemplo quando retorna do cálculo de tabela de preço
        /// </summary>
        public void AlteracaoEncerrada()
        {
            // Hides the parent's save and edit buttons, clears both edit-mode flags and restores
            // the "F" shortcut that debitarFichaFuncButton_Click removed.
            NavegacaoButton gravarButton = this.TryFindParent<DetalheBase>().gravarButton;
            NavegacaoButton alterarButton = this.TryFindParent<DetalheBase>().alterarButton;

            alterarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;

			EstaAlterandoDebitoFuncionario = EstaAlterandoContabilidade = false;
			debitarFichaFuncButton.Atalho = "F";
		}

        /// <summary>
        /// Execução de comandos ao pressionar F7 ou escape para cancelar alterações ou inserções
        /// </summary>
        public bool AoCancelar()
        {
            // Same reset as AlteracaoEncerrada; returning true lets the cancel proceed.
            NavegacaoButton gravarButton = this.TryFindParent<DetalheBase>().gravarButton;
            NavegacaoButton alterarButton = this.TryFindParent<DetalheBase>().alterarButton;

            alterarButton.Visibility = gravarButton.Visibility = Visibility.Collapsed;

			EstaAlterandoDebitoFuncionario = EstaAlterandoContabilidade = false;
			debitarFichaFuncButton.Atalho = "F";
			

			return true;
        }

        /// <summary>
        /// No check blocks editing or inserting.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

		#region Eventos  

		#region Aba princial

		/// <summary>
		/// When the origin account changes, loads its next cheque number into the cheque box,
		/// copies its accounting branch and credit account onto the transfer, and then rebuilds the
		/// destination list so the origin account drops out of it.
		/// </summary>
		void bancoCaixaOrigemComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			var codigoAtual = View.CurrentItem as cash_conta_corrente_transferencia;

			if (codigoAtual.codi_banco_caixa_origem != null)
			{
				var codigoBanco = codigoAtual.codi_banco_caixa_origem;

				cash_banco_caixa banco = Contexto.cash_banco_caixa.First(p => p.codi_banco_caixa == codigoBanco);

				numeroChequeTextBox.Text = banco.nume_cheque_proximo.ToString();

				codigoAtual.nume_filial_contabil_origem = banco.codi_empresa_radar;
				codigoAtual.nume_conta_credito_origem = banco.codi_conta_radar;

			}


			tipoDestinoComboBox_SourceUpdated(null, null);
		}

		/// <summary>
		/// The chosen emitter is written back into emitenteComboBox through
		/// ComboBoxRetornoPesquisa.
		/// </summary>
		private void EmitentePesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var telaItem = new ListaEmitenteCheque {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = emitenteComboBox, TipoComboBoxItem = typeof (EmitenteChequeItem)}};
			new Popup(telaItem, Window.GetWindow(this)).ShowDialog();
		}

		private void RelacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			// Uses the same 'F' filter character as the relationship combo, and the result is
			// written back into relacionamentoComboBox.
			var listaBase = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('F') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
			new Popup(listaBase, Window.GetWindow(this)).ShowDialog();
		}

		/// <summary>
		/// Refuses any date after today; any other date different from today needs a Yes in the
		/// confirmation box. For example, tomorrow is refused, yesterday asks, and today passes
		/// silently.
		/// </summary>
		bool validaDataLancamento()
		{
			var transferencia = View.CurrentItem as cash_conta_corrente_transferencia;

			if (transferencia.data_movimento > DateTime.Today)
			{
				MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data futura recusada.", CorFundo.Amarela);
				dataTransferenciaTextBox.Focus();
				return false;
			}
			
            if (transferencia.data_movimento != DateTime.Today)
            {
	            MessageBoxResult response = MessageBox.Show("ATENÇÃO! A data da Transferência é diferente da data atual. Confirma esse lançamento?", "Confirmação", MessageBoxButton.YesNo);

	            if (response != MessageBoxResult.Yes)
	            {
		            dataTransferenciaTextBox.Focus();
		            return false;
	            }
            }

			return true;
		}
		/// <summary>
		/// Runs the date check whenever the origin type combo gets focus, so a bad date is reported
		/// before the user fills the rest; it can ask again on each entry.
		/// </summary>
		private void tipoOrigemComboBox_GotFocus(object sender, RoutedEventArgs e)
		{
			if (!validaDataLancamento()) dataTransferenciaTextBox.Focus();
		}

		/// <summary>
		/// The null guards cover calls made while the XAML loads, before the constructor has set
		/// View.
		/// </summary>
		private void tipoDestinoComboBox_SourceUpdated(object sender, SelectionChangedEventArgs e)
		{
			if (View is null || View.CurrentItem is null || bancoCaixaDestinoComboBox is null) return;

			var itemAtual = View.CurrentItem as cash_conta_corrente_transferencia;

			// Only the three destination kinds offered by the combo are handled; a null type
			// leaves the panel unchanged.
			if (itemAtual.tipo_destino is null || !"CDH".Contains(itemAtual.tipo_destino)) return;
			if (itemAtual.tipo_destino.Equals("H"))
            {
                bancoCaixaDestinoStackPanel.Visibility = Visibility.Collapsed;

				int codigoRadar = 0;
				// If the parameter is missing or not a number, the debit account becomes 0.
				int.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
					Parametros.E_CODIGO_REDUZIDO_DA_CONTA_DE_CHEQUES_RECEBIDOS_NO_RADAR_CONTABIL), out codigoRadar);

				// A received-cheque destination has no account, which also makes
				// bancoCaixaDestinoComboBox_OnSourceUpdated find no account.
				itemAtual.codi_banco_caixa_destino = null;
                itemAtual.nume_conta_debito_destino = codigoRadar;

			}
			else
            {
                var valorCombo = bancoCaixaDestinoComboBox.SelectedValue;

                if (itemAtual.tipo_destino.Equals("C"))
                {
                    var bancosCaixasPermitidos = GerenciadorContaCorrente.BancosCaixasPermitidos("BC");

                    if (itemAtual.tipo_origem == "C")
						bancosCaixasPermitidos.Remove(bancosCaixasPermitidos.FirstOrDefault(p => p.chaveNumerica == itemAtual.codi_banco_caixa_origem));

					bancoCaixaDestinoComboBox.ItemsSource = bancosCaixasPermitidos;

                }
                else if (itemAtual.tipo_destino.Equals("D"))
                {
                    var bancosCaixasPermitidos = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                    
					if (itemAtual.tipo_origem == "D")
						bancosCaixasPermitidos.Remove(bancosCaixasPermitidos.FirstOrDefault(p => p.chaveNumerica == itemAtual.codi_banco_caixa_origem));

					bancoCaixaDestinoComboBox.ItemsSource = bancosCaixasPermitidos;
                }

                bancoCaixaDestinoStackPanel.Visibility = Visibility.Visible;
				// A single choice is selected and locked; zero or several choices leave the combo
				// enabled.
				bancoCaixaDestinoComboBox.IsEnabled = bancoCaixaDestinoComboBox.Items.Count != 1;
				bancoCaixaDestinoComboBox.SelectedIndex = 0;

				// The earlier selection is restored if still listed; otherwise the first item
				// remains selected.
				if (valorCombo != null)
				{
					bancoCaixaDestinoComboBox.SelectedValue = valorCombo;
					if (bancoCaixaDestinoComboBox.SelectedIndex < 0)
						bancoCaixaDestinoComboBox.SelectedIndex = 0;
				}
			}
		}

		/// <summary>
		/// Enabling the cheque panel makes the number, emitter and relationship fields usable for
		/// AntesDeGravar's cheque path.
		/// </summary>
		private void chequeEmitidoCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			chequeStackPanel.IsEnabled = true;
			numeroChequeTextBox.Focus();
		}

		private void chequeEmitidoCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			chequeStackPanel.IsEnabled = false;
			obse_documentoTextBox.Focus();
		}

		#endregion

		#region Campos do Usuario - Sub Menu

		/// <summary>
		/// Resets the keys that belong to the other origin kind, switches between bank or cash
		/// accounts and daily registers, and shows the cheque controls only for a bank or cash
		/// origin; any other value leaves the account list empty.
		/// </summary>
		private void tipoOrigemComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (View is null || View.CurrentItem is null) return;

			var valorCombo = bancoCaixaOrigemComboBox.SelectedValue;

			var itemAtual = View.CurrentItem as cash_conta_corrente_transferencia;

			IList<ItemCaixaCombinacao> bancosCaixasPermitidos = new List<ItemCaixaCombinacao>();

			switch (itemAtual.tipo_origem)
			{
				case "C":
					itemAtual.codi_conta_corrente_origem = null;
					bancosCaixasPermitidos = GerenciadorContaCorrente.BancosCaixasPermitidos("BC");

					tipoDestinoComboBox.IsEnabled = true;
					chequeStackPanel.Visibility = Visibility.Visible;
					chequeEmitidoCheckBox.Visibility = Visibility.Visible;
					break;
				case "D":
					itemAtual.codi_conta_corrente_origem = null;
					itemAtual.codi_cheque_proprio_origem = null;

					chequeStackPanel.Visibility = Visibility.Collapsed;
					chequeEmitidoCheckBox.Visibility = Visibility.Collapsed;

					bancosCaixasPermitidos = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
					break;
			}

			bancoCaixaOrigemComboBox.ItemsSource = bancosCaixasPermitidos;

			// Left alone when read-only; otherwise enabled only when there is more than one
			// account to choose from.
			if (!bancoCaixaOrigemComboBox.IsReadOnly) bancoCaixaOrigemComboBox.IsEnabled = bancoCaixaOrigemComboBox.Items.Count > 1;
			// Keeps the earlier account if it is in the new list, falling back to the first item.
			bancoCaixaOrigemComboBox.SelectedValue = valorCombo;
			if (bancoCaixaOrigemComboBox.SelectedIndex < 0)
				bancoCaixaOrigemComboBox.SelectedIndex = 0;
		}

		#endregion

		#region Débito para Funcionario

		/// <summary>
		/// The null check covers the event firing while the markup is still loading. The employee
		/// list is reloaded around the current selection so it is not lost.
		/// </summary>
		private void debitaFuncionarioCheckBox_Checked(object sender, RoutedEventArgs e)
		{
			if (funcionarioDebitoStackPanel is null) return;

			funcionarioDebitoStackPanel.Visibility = Visibility.Visible;

			object codigoAtual = funcionarioDebitoComboBox.SelectedValue;
			funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(p => p.stat_funcionario != "D", "",
				GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.ST_FUNCIONARIOS_DEMITIDOS) != "S")
				.ListaItens;
			funcionarioDebitoComboBox.SelectedValue = codigoAtual;

			//Se o campo Data do Débito estiver em branco, inclui a mesma data da transferência por padrão
			if (dataDebitoFuncionarioTextBox.Text == "__/__/____")
				dataDebitoFuncionarioTextBox.Text = dataTransferenciaTextBox.Text;

			funcionarioDebitoComboBox.Focus();

		}

		/// <summary>
		/// Clearing the employee here means TratarDebitoFuncionario will refuse the save if the
		/// debit flag is still set.
		/// </summary>
		private void debitaFuncionarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
		{
			if (funcionarioDebitoStackPanel != null)
			{
				funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
				dataDebitoFuncionarioTextBox.Text = "";
				funcionarioDebitoComboBox.SelectedValue = null;
			}
		}

		private void funcionarioDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var telaItem = new Titanium.Cadastro.Funcionarios.ListaFuncionarios { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioDebitoComboBox, TipoComboBoxItem = typeof(FuncionariosItem) } };
			new Popup(telaItem, Window.GetWindow(this)).ShowDialog();

		}
		#endregion

		#region Relatorios  

		private void CTFButton_OnClick(object sender, RoutedEventArgs e)
		{
			// Prints the CTF document for the current transfer, passing an empty string as the
			// last argument.
			Transferencias.Relatorios.RelatorioWindowAsync.ImprimeCTF(Contexto, View.CurrentItem as cash_conta_corrente_transferencia, "");
		}

		#endregion

		/// <summary>
		/// Works only while the debit section is visible and the transfer has no reversal key;
		/// after the permission check it puts the parent into edit mode with only the debit fields
		/// editable and blocks the owner list's refresh until the edit ends.
		/// </summary>
		private void debitarFichaFuncButton_Click(object sender, RoutedEventArgs e)
		{
			var transferencia = View.CurrentItem as cash_conta_corrente_transferencia;

			if (debitoFuncionarioStackPanel.Visibility == Visibility.Visible)
			{
				if (transferencia.codi_conta_corrente_transferencia_estornado != 0 || transferencia.codi_conta_corrente_transferencia_estornado != 0)
				{
					return;
				}

				if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_AlteraEnvioDeDebitoParaFichaDeFuncionarioSN, TipoPermissao.PermiteBloqueioFuncionalidade))
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não tem permissão para alterar o Envio de Débito para a Ficha de Funcinários", CorFundo.Amarela);
					return;
				}

                EstaAlterandoDebitoFuncionario = true;

				ListaBase  listaAtual = Window.GetWindow(this).Owner.FindChildren<ListaBase>().FirstOrDefault();
				if (listaAtual != null) listaAtual.ImpedeAtualizacaoLista= true;

				debitaFuncionarioCheckBox.defineEditavel(true);

				funcionarioDebitoComboBox.defineEditavel(true);
				dataDebitoFuncionarioTextBox.defineEditavel(true);


				this.TryFindParent<DetalheBase>().EstaEditando = true;
				this.TryFindParent<DetalheBase>().EstaInserindo = false;
				this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
				// The shortcut is cleared while editing; AlteracaoEncerrada and AoCancelar set it
				// back to "F".
				debitarFichaFuncButton.Atalho = "";

				debitaFuncionarioCheckBox.Focus();
			}

		}

		/// <summary>
		/// With the debit section hidden, the flag is forced off, which deletes any existing
		/// payroll debit below; with the flag set, the first linked payroll record is updated, or a
		/// new one is created and linked.
		/// </summary>
		private bool TratarDebitoFuncionario(cash_conta_corrente_transferencia itemAtual)
		{
			if (debitoFuncionarioStackPanel.Visibility != Visibility.Visible) itemAtual.stat_debita_ficha_funcionario = false;
			if (itemAtual.stat_debita_ficha_funcionario)
			{
				if (funcionarioDebitoComboBox.SelectedValue == null)
				{
					MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente o Funcionário.", CorFundo.Vermelho);
					funcionarioDebitoComboBox.Focus();
					return false;
				}


				DateTime dataDebitoFunc;
				// TryParse leaves DateTime.MinValue when the text is not a date, which is earlier
				// than any transfer date, so the question below is asked in that case too.
				DateTime.TryParse(dataDebitoFuncionarioTextBox.Text, out dataDebitoFunc);
				// For example, a transfer dated the 10th with a debit dated the 5th asks for
				// confirmation; a null transfer date compares as false and skips the question.
				if (itemAtual.data_movimento > dataDebitoFunc)
				{
					if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você confirma a Data do débito na Ficha do Funcionário anterior" +
					                            " à data da Transferência ?", CorFundo.Amarela) == BotaoSelecao.BotaoNao)
					{
						dataDebitoFuncionarioTextBox.Focus();
						return false;
					}
				}


				// If no event matches, codi_evento is set to 0 below.
				var eventoFolhaPagamento = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 10);

				var folhaPagamento = itemAtual.cash_folha_pagamento.FirstOrDefault();

				// True only when the record is created here, so an existing record is updated in
				// place and not added a second time.
				bool fpExist = false;
				if (folhaPagamento is null)
				{
					folhaPagamento = new cash_folha_pagamento();
					fpExist = true;
				}

                folhaPagamento.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                // The employee key is read by parsing the selected value's text as a short.
                folhaPagamento.codi_funcionario = short.Parse(funcionarioDebitoComboBox.SelectedValue.ToString());
                folhaPagamento.data_lancamento = dataDebitoFunc;
                folhaPagamento.hist_lancamento = itemAtual.hist_movimento;
                folhaPagamento.tipo_provento_desconto = "D";
                folhaPagamento.valo_lancamento = itemAtual.valo_movimento;
                folhaPagamento.data_documento = itemAtual.data_movimento;
                folhaPagamento.nume_documento = "TRANSF.FINANC.";
                folhaPagamento.codi_evento = eventoFolhaPagamento?.codi_evento ?? 0;

				if (fpExist) itemAtual.cash_folha_pagamento.Add(folhaPagamento);
			}
			else
			{
				//Se foi configurado para desfazer o débito
				//Se encontrar o débito do Funcionário, remove o débito
				var folhaPagamento = itemAtual.cash_folha_pagamento.FirstOrDefault();

				if (folhaPagamento != null)
				{
					itemAtual.cash_folha_pagamento.Remove(folhaPagamento);
					Contexto.cash_folha_pagamento.DeleteObject(folhaPagamento);
				}

				// Resets the employee key whenever no debit is kept.
				itemAtual.codi_funcionario = 0;
			}

			return true;
		}

		/// <summary>
		/// Takes object because it serves several entity types; an entity not tracked, or tracked
		/// in any state but Added, is left as it is.
		/// </summary>
		private void DescartarLancamentoNaoGravado(object lancamento)
		{
			if (lancamento != null && Contexto.ObjectStateManager.TryGetObjectStateEntry(lancamento, out var entrada) &&
			    entrada.State == System.Data.EntityState.Added)
				Contexto.DeleteObject(lancamento);
		}

		/// <summary>
		/// Enters accounting edit mode: only the branch and account fields and the client search
		/// become editable, and the parent is set to editing with the save button shown.
		/// </summary>
		private void contabilidadeButton_Click(object sender, RoutedEventArgs e)
		{
			EstaAlterandoContabilidade = true;

			ListaBase listaAtual = Window.GetWindow(this).Owner.FindChildren<ListaBase>().FirstOrDefault();
			if (listaAtual != null) listaAtual.ImpedeAtualizacaoLista = true;

			filialOrigemTextBox.defineEditavel(true);
			contaDebitoOrigemTextBox.defineEditavel(true);
			contaCreditoOrigemTextBox.defineEditavel(true);

			filialDestinoTextBox.defineEditavel(true);
			contaDebitoDestinoTextBox.defineEditavel(true);
			contaCreditoDestinoTextBox.defineEditavel(true);
			clientePesquisaButton.defineEditavel(true);

			this.TryFindParent<DetalheBase>().EstaEditando = true;
			this.TryFindParent<DetalheBase>().EstaInserindo = false;
			this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Visible;
			contabilidadeButton.Atalho = "";

			filialOrigemTextBox.Focus();
		}

		/// <summary>
		/// Copies the destination account's accounting branch and debit account only while a new
		/// transfer is being added, so saved transfers keep their stored codes.
		/// </summary>
		private void bancoCaixaDestinoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
		{
			if (!View.IsAddingNew)
				return;

			var itemAtual = View.CurrentItem as cash_conta_corrente_transferencia;

			if (itemAtual is null)
				return;
			
			cash_banco_caixa banco = Contexto.cash_banco_caixa.FirstOrDefault(p => p.codi_banco_caixa == itemAtual.codi_banco_caixa_destino);

			if (banco != null)
			{
				itemAtual.nume_filial_contabil_destino = banco.codi_empresa_radar;
				itemAtual.nume_conta_debito_destino = banco.codi_conta_radar;
			}

		}

		/// <summary>
		/// Searches relationships with the 'C' filter; if one is chosen, its accounting account
		/// becomes the destination debit account text.
		/// </summary>
		private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
		{
			var listaBase = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, TipoComboBoxItem = typeof(RelacionamentosItem) } };
			new Popup(listaBase, Window.GetWindow(this)).ShowDialog();
			if(listaBase.ListaBaseTela.ItemSelecionado as geral_relacionamento != null)
				contaDebitoDestinoTextBox.Text = (listaBase.ListaBaseTela.ItemSelecionado as geral_relacionamento).codi_conta_radar.ToString();

		}
		#endregion//Eventos

	}
}
