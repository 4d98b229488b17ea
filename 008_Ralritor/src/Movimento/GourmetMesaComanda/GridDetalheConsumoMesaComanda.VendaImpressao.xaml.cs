/*
 * Turns a table or tab's consumption into a sale and handles the printing buttons and edit fields
 * of the consumption detail grid. ConsumoParaVenda copies header values and items from the table
 * into a new sale, optionally merging matching items. The ticket and mirror buttons build a sale
 * through VendaItensAgrupados and print it with a ticket generator or a Crystal Reports mirror.
 * When the table has no linked sale, they detach that sale from ContextoRalritor. The lost-focus
 * handlers validate counts, cover charge and discounts on the current table in View, skipping
 * AtualizaTotaisConsumoMesaComanda when the value did not change.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using Gourmet;
using Ralritor.Movimento.Venda.Relatorios;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.GourmetMesaComanda
{
	public partial class GridDetalheConsumoMesaComanda : System.Windows.Controls.UserControl, Titanium.Controles.IDetalheGrid
	{
		/// <summary>
		/// Builds a new sale object from a table's consumption; it is not saved here. With
		/// agrupaProdutos, items sharing product, unit price, discount value and additional info
		/// become one sale item; otherwise each table item is copied one to one. It reads
		/// ContextoRalritor to number the sale and find the customer, and it may fill
		/// vendaGourmet.nome_consumidor as a side effect.
		/// </summary>
		public static ralritor_venda ConsumoParaVenda(gourmet_mesa_controle vendaGourmet, bool agrupaProdutos = false)
		{
			var dataVenda = DateTime.Now;
			// Sale numbers run per company: the highest nume_venda_empresa for the logged-in
			// company plus one, or 1 when it has no sales yet. For example, a maximum of 41 gives
			// 42. The Any check is needed because Max over no rows cannot produce a number.
			int numVenda = 1;
			// The shared context is created on first use.
			if (ContextoRalritor == null)
				ContextoRalritor = new RalritorEntidades(Login.ConexaoStringRalritor);
			if (ContextoRalritor.ralritor_venda.Any(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
				numVenda = ContextoRalritor.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(q => q.nume_venda_empresa) + 1;

			// The note starts with the tab identifier, or the table number when the identifier is
			// empty, followed by the table's observation.
			string obseVenda = @"Comanda: " + (!string.IsNullOrEmpty(vendaGourmet.iden_mesa_controle) ? vendaGourmet.iden_mesa_controle : vendaGourmet.nume_mesa_controle.ToString()) + " " + vendaGourmet.obse_mesa_controle;
			// The fallback keeps at most the first 10 characters of the identifier, or of the
			// table number when there is no identifier.
			if (obseVenda.Length > 120)
				obseVenda = @"Comanda: " + TrataString.Trunca(!string.IsNullOrEmpty(vendaGourmet.iden_mesa_controle) ? vendaGourmet.iden_mesa_controle : vendaGourmet.nume_mesa_controle.ToString(), 10) + " " +
				            TrataString.Trunca(vendaGourmet.obse_mesa_controle, 100);
			// Header values are copied from the table, and the sale starts with situation "A" and
			// a zero sale cost. obse_venda is capped at 120 characters in every case.
			var venda = new ralritor_venda
			{
				codi_ponto_de_acesso = Login.PontoDeAcesso.codi_ponto_de_acesso,
				codi_empresa = Login.EmpresaRegistrada.codi_empresa,
				nume_venda_empresa = numVenda,
				tipo_atend_balcao_delivery = vendaGourmet.tipo_atend_balcao_delivery,
				codi_forma_pagamento = vendaGourmet.codi_forma_pagamento,
				data_venda = dataVenda,
				codi_usuario_responsavel = Login.UsuarioRegistrado.codi_usuario,
				codi_relacionamento_cliente = vendaGourmet.codi_relacionamento_cliente,
				codi_funcionario_vendedor = vendaGourmet.codi_funcionario_vendedor,
				valo_bruto = vendaGourmet.valo_bruto,
				valo_liquido = vendaGourmet.valo_liquido,
				perc_desconto = vendaGourmet.perc_desconto,
				valo_desconto = vendaGourmet.valo_desconto,
				qtde_pessoas_couvert = vendaGourmet.qtde_pessoas_couvert,
				valo_unitario_couvert_artistico = vendaGourmet.valo_couvert_unitario,
				valo_total_couvert_artistico = vendaGourmet.valo_couvert_total,
				valo_taxa_servico = vendaGourmet.valo_taxa_servico,
				perc_taxa_servico = vendaGourmet.taxa_servico_percentual,
				valo_custo_venda = 0,
				qtde_pessoas = vendaGourmet.qtde_pessoas_mesa,
				obse_venda = TrataString.Trunca(obseVenda, 120),
				situ_venda = "A",
				nume_cpf_cnpj = vendaGourmet.nume_cpf_cnpj
			};

			// cliente is null when no relationship matches the table's customer code.
			var cliente = ContextoRalritor.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == vendaGourmet.codi_relacionamento_cliente);
			//Vendas na frente de loja não possuem nome de consumidor - pega nome do cliente padrão
			if (string.IsNullOrEmpty(vendaGourmet.nome_consumidor))
				vendaGourmet.nome_consumidor = cliente == null ? "NÃO IDENTIFICADO" : cliente.nome_razao_social;
			// The sale takes the tab identifier as consumer name when there is no customer, or the
			// customer's reduced code is 11 or more. It also does so when the consumer name
			// differs from the customer's name, or the identifier holds a non-digit. Otherwise
			// nome_consumidor stays unset. Example: "A12" loses a character to RemoveNaoNumeros,
			// so "A12" becomes the name.
			if (cliente == null || cliente.nume_codigo_reduzido >= 11 || cliente.nome_razao_social != vendaGourmet.nome_consumidor || TrataString.RemoveNaoNumeros(vendaGourmet.iden_mesa_controle ?? string.Empty).Length != (vendaGourmet.iden_mesa_controle ?? string.Empty).Length)
			{
				venda.nome_consumidor = vendaGourmet.iden_mesa_controle;
			}
			if (agrupaProdutos)
			{
				// Keeps one representative item per distinct key. Because valo_desconto is part of
				// the key, every item in a group carries the same discount value.
				var agrupaItens = vendaGourmet.gourmet_mesa_controle_item.GroupBy(p => new { p.codi_produto, p.prec_unitario, p.valo_desconto, p.info_adicionais }).Select(p => p.First()).ToList();
				foreach (var item in agrupaItens)
				{
					// This filter matches the grouping key, so each item is summed into exactly one
					// sale item.
					var consumoAgrupado = vendaGourmet.gourmet_mesa_controle_item.Where(p => p.codi_produto == item.codi_produto
					                                                                         && p.prec_unitario == item.prec_unitario
					                                                                         &&
					                                                                         (item.info_adicionais == p.info_adicionais)
					                                                                         && p.valo_desconto ==
					                                                                         item.valo_desconto).ToList();
					// Quantities and discounts are summed across the group. Two items of 1.5
					// units, each with 1.00 discount, give 3 units and 2.00 of discount.
					var qtdeProduto = consumoAgrupado.Sum(p => p.qtde_produto);
					var valoDesconto = consumoAgrupado.Sum(p => p.valo_desconto);
					// The line total uses the price recorded on the table item, the same as
					// valo_unitario below. Example: 3 units at 10.00 with 2.00 of discount gives 28.00.
					var valoVenda = (qtdeProduto * item.prec_unitario) - valoDesconto;
					var percDesconto = consumoAgrupado.Sum(p => p.perc_desconto);
					var itemVenda = new ralritor_venda_item
					{
						codi_produto = item.codi_produto,
						codi_unidade_medida = item.codi_unidade_medida,
						qtde_produto = qtdeProduto,
						valo_unitario = item.prec_unitario,
						valo_total = valoVenda,
						valo_desconto = valoDesconto,
						cust_unitario = item.cust_unitario,
						perc_desconto = percDesconto
					};
					venda.ralritor_venda_item.Add(itemVenda);
				}
			}
			else
			{
				// Without grouping, quantities, totals, discounts and additional info are copied
				// as recorded.
				foreach (var item in vendaGourmet.gourmet_mesa_controle_item)
				{
					var itemVenda = new ralritor_venda_item
					{
						codi_produto = item.codi_produto,
						codi_unidade_medida = item.codi_unidade_medida,
						qtde_produto = item.qtde_produto,
						valo_unitario = item.prec_unitario,
						valo_total = item.valo_total,
						valo_desconto = item.valo_desconto,
						cust_unitario = item.cust_unitario,
						perc_desconto = item.perc_desconto,
						info_adicionais = item.info_adicionais
					};
					venda.ralritor_venda_item.Add(itemVenda);
				}
			}

			return venda;
		}


		/// <summary>
		/// Saves the record through the parent detail, then builds the grouped sale. It prints a
		/// ticket with the access point's printer model and ticket layout. The loading image shown
		/// here is hidden by whichever path finishes.
		/// </summary>
		private void ticketButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!VerificaDadosMesaControle()) return;
			this.TryFindParent<DetalheBase>().GravaRegistro(false);
			carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
			var venda = VendaItensAgrupados();
			// ConversorModeloImpressora turns the printer model into the string passed to
			// ImprimeTicket.
			var ambienteTicket = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
			// A null layout counts as 0.
			var layoutVenda = Login.PontoDeAcesso.layo_ticket ?? 0;
			// With no ticket layout, the mirror report is printed instead. The sale built here is
			// detached first when the table has no linked sale. espelhoButton_OnClick validates
			// again, builds its own sale and hides the loading image itself.
			if (layoutVenda == 0)
			{
				var mesaTicket = View.CurrentItem as gourmet_mesa_controle;
				if (mesaTicket != null && mesaTicket.codi_venda == null)
					ContextoRalritor.ralritor_venda.Detach(venda);
				espelhoButton_OnClick(null, null);
				return;
			}
			var gerador = new GeradorTicket(venda, ContextoRalritor);
			gerador.ImprimeTicket(layoutVenda, true, ambienteTicket);
			var mesa = View.CurrentItem as gourmet_mesa_controle;
			// Detaching removes the printed sale from the context's tracking before SaveChanges,
			// so saving does not insert it when the table has no linked sale.
			if (mesa != null && mesa.codi_venda == null)
			{
				ContextoRalritor.ralritor_venda.Detach(venda);
				ContextoRalritor.SaveChanges();
			}
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
		}

		/// <summary>
		/// Prints the sale mirror from the grouped sale. Report table 0 receives the sale header
		/// and table 1 its item list, both taken from the same TicketVenda.
		/// </summary>
		private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
		{
			if (!VerificaDadosMesaControle()) return;
			carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
			var comandaGourmet = View.CurrentItem as gourmet_mesa_controle;
			var venda = VendaItensAgrupados();
			// The typed consumer name is used only when the selected customer code is above 3 and
			// the name box is filled. Otherwise the tab identifier is used, or an empty string.
			// SelectedValue must hold a boxed short for this cast to succeed.
			var nomConsumidor = (short)clienteComboBox.SelectedValue > 3 && !string.IsNullOrEmpty(nomeConsumidorTextBox.Text) ? nomeConsumidorTextBox.Text : !string.IsNullOrEmpty(idenMesaComandaTextBox.Text) ? idenMesaComandaTextBox.Text : "";
			var relatorio = new RelatorioBase("Espelho de Venda", "", new EspelhoDeVenda(), false) { FonteDeDadosLocal = true };

			List<TicketVenda> tickets = new List<TicketVenda>
			{                 
			  new TicketVenda(venda,true) { NomeClienteCampo = nomConsumidor, CodigoVendaCampo = comandaGourmet.codi_mesa_controle.ToString() },  
			}; 
			relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(tickets);
			relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(tickets[0].TicketVendaItemLista);
			// Report switches come from the map settings, this control and company parameters.
			// Each ..._SN parameter turns on only for the exact value "S".
			relatorio.DefineParametro("UtilizaCouvert", MapaDeMesas.UtilizaCouvertArtistico);
			relatorio.DefineParametro("UtilizaTaxaServico", UtilizaTaxaServico);
			relatorio.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
			relatorio.DefineParametro("msgEconomizou", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIMIR_MENSAGEM_QUANTO_ECONOMIZOU_SN) == "S");
			relatorio.DefineParametro("atividadeEmplacamentoVeiculos", false);
			relatorio.DefineParametro("inserirLinhaEntreParcelaPrazo", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_INSERIR_LINHA_EM_BRANCO_ENTRE_PARCELAS_A_PRAZO_NO_ESPELHO_DE_VENDA_SN) == "S");
			relatorio.DefineParametro("ImprimirConfissaodeDivida", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_CONFISSAO_DIVIDA_ESPELHO_DE_VENDA_SN) == "S");
			relatorio.DefineParametro("UtilizaReferencia", false);
			relatorio.DefineParametro("OcultaMarcaFabricante", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_MARCA_FABRICANTE_NO_ESPELHO_DE_VENDA_E_PREVENDA_SN) == "S");
			// As in the ticket path, the temporary sale is detached before saving when the table
			// has no linked sale.
			if (comandaGourmet.codi_venda == null)
			{
				ContextoRalritor.ralritor_venda.Detach(venda);
				ContextoRalritor.SaveChanges();
			}
			var rep = new Report(relatorio, true);
			carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
		}

		private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			// Each search button opens a list as a modal popup, and the chosen row comes back into
			// the given combo box as an item of the given type.
			var lista = new ListaFormaPagamento();
			lista.ListaBaseTela.AbertaComoPopup = true;
			lista.ListaBaseTela.ComboBoxRetornoPesquisa = formaPagamentoComboBox;
			lista.ListaBaseTela.TipoComboBoxItem = typeof(FormasPagamentoItem);
			var popup = new Popup(lista, Window.GetWindow(this));
			popup.ShowDialog();
		}

		private void clienteButton_Click(object sender, RoutedEventArgs e)
		{
			var lista = new ListaRelacionamentos('C');
			lista.ListaBaseTela.AbertaComoPopup = true;
			lista.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
			lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
			var popup = new Popup(lista, Window.GetWindow(this));
			popup.ShowDialog();
		}

		private void FocarFormaPagamentoButton_OnClick(object sender, RoutedEventArgs e)
		{
			formaPagamentoTextBox.Focus();
		}

		private void atendentePesquisaButton_Click(object sender, RoutedEventArgs e)
		{
			var lista = new ListaFuncionarios();
			lista.ListaBaseTela.AbertaComoPopup = true;
			lista.ListaBaseTela.ComboBoxRetornoPesquisa = atendenteComboBox;
			lista.ListaBaseTela.TipoComboBoxItem = typeof(FuncionariosItem);
			var popup = new Popup(lista, Window.GetWindow(this));
			popup.ShowDialog();
			// After the popup closes, employees are reloaded from the database with StoreWins,
			// overwriting cached values. Records added or edited in the popup then show in
			// Contexto.
			Contexto.Refresh(RefreshMode.StoreWins, Contexto.geral_funcionario);
		}

		/// <summary>
		/// Clears every item and table discount and resets each item total to price times quantity:
		/// 2 units at 7.50 become 15.00. It then unlocks item grid columns 3 to 6, which a table
		/// discount locks, and recomputes totals.
		/// </summary>
		private void zerarDescontosButton_OnClick(object sender, RoutedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null) return;
			foreach (var gourmetMesaControleItem in mesaComanda.gourmet_mesa_controle_item)
			{
				gourmetMesaControleItem.valo_desconto = 0;
				gourmetMesaControleItem.perc_desconto = 0;
				gourmetMesaControleItem.valo_total = gourmetMesaControleItem.prec_unitario * gourmetMesaControleItem.qtde_produto;
			}
			mesaComanda.perc_desconto = 0;
			mesaComanda.valo_desconto = 0;
			for (var i = 3; i <= 6; i++) itensConsumoMesaComandaDataGrid.Columns[i].IsReadOnly = false;
			AtualizaTotaisConsumoMesaComanda();
		}

		/// <summary>
		/// Validates the table's people count when the box loses focus. Nothing happens when there
		/// is no current table, its status contains "F", or the parent's alterar button is visible.
		/// </summary>
		void QtdePessoasMesaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null || mesaComanda.stat_mesa_controle.Contains("F") || this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible) return;
			var tmp = mesaComanda.qtde_pessoas_mesa;
			int num;
			// Non-numeric input or zero restores the previous count and returns focus to the box.
			if (!int.TryParse(qtdePessoasMesaTextBox.Text, out num) || num == 0)
			{
				num = int.Parse(tmp.ToString());
				qtdePessoasMesaTextBox.Focus();
			}
			// The table count may not drop below the cover-charge count, so 2 people with 3 cover
			// charges is rejected. PossuiErros shows the alert only on the first failure and is
			// cleared once the counts agree.
			if (num < mesaComanda.qtde_pessoas_couvert)
			{
				if (!PossuiErros) MensagemAlerta.Exibe("A Quantidade de Pessoas para o Couvert é maior que quantidade de pessoas na Mesa/Comanda.", CorFundo.Vermelho);
				PossuiErros = true;
				qtdePessoasCouverTextBox.Focus();
			}
			else
			{
				PossuiErros = false;
				// The count is stored as sbyte, and totals are recomputed only when it changed.
				mesaComanda.qtde_pessoas_mesa = (sbyte)num;
				if (tmp != num) AtualizaTotaisConsumoMesaComanda();
			}
		}

		void QtdePessoasCouverTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null || mesaComanda.stat_mesa_controle.Contains("F") || this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible) return;
			var tmp = mesaComanda.qtde_pessoas_couvert;
			int num;
			// Unparsable input leaves num at 0, which passes the check below and clears the
			// cover-charge count.
			int.TryParse(qtdePessoasCouverTextBox.Text, out num);
			// The cover count may not exceed the table's people count. The alert follows the same
			// PossuiErros rule as the people-count box.
			if (num > mesaComanda.qtde_pessoas_mesa)
			{
				if (!PossuiErros) MensagemAlerta.Exibe("A Quantidade de Pessoas para o Couvert é maior que quantidade de pessoas na Mesa/Comanda.", CorFundo.Vermelho);
				PossuiErros = true;
				qtdePessoasCouverTextBox.Focus();
			}
			else
			{
				PossuiErros = false;
				mesaComanda.qtde_pessoas_couvert = (sbyte)num;
				if (tmp != num) AtualizaTotaisConsumoMesaComanda();
			}
		}

		private void ValorUnitarioCouvertTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null || mesaComanda.stat_mesa_controle.Contains("F") || this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible) return;
			var tmp = mesaComanda.valo_couvert_unitario;
			decimal vlrCouvert = 0;
			// Unparsable input sets the unit cover charge to 0.
			decimal.TryParse(valorUnitarioCouvertTextBox.Text, out vlrCouvert);
			mesaComanda.valo_couvert_unitario = vlrCouvert;
			if (tmp != vlrCouvert) AtualizaTotaisConsumoMesaComanda();
		}

		/// <summary>
		/// Turns a percentage into a table discount value. Text that is not a number, or is above
		/// 100, is replaced by the current percentage with two decimals, and focus returns to the
		/// box.
		/// </summary>
		void PercDescontoVendaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null || this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible) return;
			decimal perDes = 0;
			if (!decimal.TryParse(percDescontoVendaTextBox.Text, out perDes) || perDes > 100)
			{
				percDescontoVendaTextBox.Text = string.Format("{0:n2}", mesaComanda.perc_desconto);
				percDescontoVendaTextBox.Focus();
				return;
			}
			// An unchanged percentage skips recalculation.
			if (mesaComanda.perc_desconto == perDes) return;
			// The value is rounded to cents from the gross total, so 10% of 85.00 gives 8.50. With
			// no gross total the discount value is left as it was.
			if (!mesaComanda.valo_bruto.EstaNuloOuZero())
				mesaComanda.valo_desconto = Math.Round(((mesaComanda.valo_bruto * perDes) / 100) ?? 0, 2);
			// A positive table discount makes item grid columns 3 to 6 read-only.
			if (mesaComanda.valo_desconto > 0)
				for (var i = 3; i <= 6; i++) itensConsumoMesaComandaDataGrid.Columns[i].IsReadOnly = true;
			AtualizaTotaisConsumoMesaComanda();
		}

		/// <summary>
		/// Turns a discount value into a percentage. A non-number, or a value above the gross
		/// total, is reverted to the current value and refocused.
		/// </summary>
		void ValorDescontoVendaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			var mesaComanda = View.CurrentItem as gourmet_mesa_controle;
			if (mesaComanda == null || this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible) return;
			decimal valDes = 0;
			if (!decimal.TryParse(valorDescontoVendaTextBox.Text, out valDes) || valDes > mesaComanda.valo_bruto)
			{
				valorDescontoVendaTextBox.Text = string.Format("{0:n2}", mesaComanda.valo_desconto);
				valorDescontoVendaTextBox.Focus();
				return;
			}
			// Nothing changes when the gross total is null or zero, which keeps the division below
			// off zero, or when the value is unchanged.
			if (mesaComanda.valo_bruto.EstaNuloOuZero() || mesaComanda.valo_desconto == valDes) return;
			mesaComanda.valo_desconto = valDes;
			// Example: 5.00 off 30.00 gives 16.666..., rounded to 16.67.
			mesaComanda.perc_desconto = Math.Round(((mesaComanda.valo_desconto / mesaComanda.valo_bruto) * 100) ?? 0, 2);
			// Columns 3 to 6 stay locked while the discount is positive and unlock when it is
			// zero.
			for (var i = 3; i <= 6; i++) itensConsumoMesaComandaDataGrid.Columns[i].IsReadOnly = mesaComanda.valo_desconto > 0;
			AtualizaTotaisConsumoMesaComanda();
		}
	}
}
