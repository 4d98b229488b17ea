/*
 * Handles the buttons and focus-loss events of a sale's detail grid, always working on the sale
 * that View.CurrentItem holds as a ralritor_venda. The button handlers print the carnê and the
 * boarding and production orders. They also unlock the salesperson, attendant, notes or customer
 * fields on the parent DetalheBase by showing its gravar button and setting EstaEditando, and set
 * every shortcut (Atalho) to "?" until NomeConsumidorTextBox_OnLostKeyboardFocus restores the
 * letters. The focus-loss handlers check the fee, head-count and cover inputs and write them to
 * the sale. They call AtualizaTotais when a value changes, and they act only while the parent's
 * alterar button is hidden.
 */
using MouseKeyboardLibrary;
using Ralritor.Movimento.Venda.Relatorios;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Utilitarios.GerenciadorPermissoes;

namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interação lógica para GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        #region Eventos de Botões
        
        private void confirmarOrcamentoButton_Click(object sender, RoutedEventArgs e)
        {
            // When the attendant-ticket panel is shown, it takes focus first. With no budget
            // selected, or with a selected item whose key is 0, an F7 key press is simulated.
            // Otherwise focus moves on to the salesperson box.
            if (ticketFrentistaStackPanel.Visibility == Visibility.Visible)
                ticketFrentistaTextBox.Focus();
            else if (orcamentoComboBox.SelectedValue == null || 
                     (orcamentoComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira == 0)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F7);
            else
                vendedorTextBox.Focus();
        }
        private void carneButton_Click(object sender, RoutedEventArgs e)
        {
            int modelo = 0;
            // If the parameter is missing or does not parse, TryParse leaves modelo at 0, so the
            // check below skips printing.
            Int32.TryParse(GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MODELO_CARNE_CREDIARIO), out modelo);

            // Only a positive model number prints, and that number is passed on to
            // ImprimeCarneCrediario as the model.
            if (modelo > 0)
            {
                ralritor_venda venda = View.CurrentItem as ralritor_venda;
                var imprimirCarne = new GeradorCarneCrediario(venda, Contexto);

                imprimirCarne.ImprimeCarneCrediario(modelo);
            }
        }

        private void ordemEmbarqueButton_OnClick(object sender, RoutedEventArgs e)
        {
            RelatorioBase relDefinicao = new RelatorioBase("Ordem de Embarque", "", new OrdemDeEmbarqueVarejo(), false) { FonteDeDadosLocal = true };

            // The report takes a one-element list holding the ticket built from the current sale.
            var dataSource = new List<TicketVenda>() { new TicketVenda((View.CurrentItem as ralritor_venda), false) };
            // Table 0 gets the ticket header and table 1 gets that same ticket's item list, so
            // both tables describe one sale.
            relDefinicao.ClasseRelatorio.Database.Tables[0].SetDataSource(dataSource);
            relDefinicao.ClasseRelatorio.Database.Tables[1].SetDataSource(dataSource[0].TicketVendaItemLista);

            // The footer message comes from the company parameter. The production order below sets
            // no footer.
            relDefinicao.DefineParametro("msgRodape", GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_MENSAGEM_RODAPE_TICKET_VENDA));
            relDefinicao.DefineParametro("tituloRelatorio", "O R D E M    D E   E M B A R Q U E   -   Varejo");
            new Report(relDefinicao);
        }

        private void ordemProducaoButton_OnClick(object sender, RoutedEventArgs e)
        {
            // This uses the same report class and data layout as the boarding order, and only the
            // title differs.
            RelatorioBase relDefinicao = new RelatorioBase("Ordem de Produção", "", new OrdemDeEmbarqueVarejo(), false) { FonteDeDadosLocal = true };

            var dataSource = new List<TicketVenda>() { new TicketVenda((View.CurrentItem as ralritor_venda), false) };
            relDefinicao.ClasseRelatorio.Database.Tables[0].SetDataSource(dataSource);
            relDefinicao.ClasseRelatorio.Database.Tables[1].SetDataSource(dataSource[0].TicketVendaItemLista);
            relDefinicao.DefineParametro("tituloRelatorio", "O R D E M    D E   P R O D U Ç Ã O");
            new Report(relDefinicao);
        }

        private void vendedorButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Status "C" only shows the cancelled-sale alert. Status "F" needs the Nivel3
            // permission. For any other status the button does nothing here.
            if ((View.CurrentItem as ralritor_venda).situ_venda == "C")
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", essa venda já foi CANCELADA. Não pode mais ser alterada.", CorFundo.LARANJA);
            else if ((View.CurrentItem as ralritor_venda).situ_venda == "F")
            {
                if (UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraVendedorEmVendaFinalizadaSN, TipoPermissao.Nivel3))
                {
                    // The button becomes focusable here, and its combo box receives focus below
                    // once editing has been simulated.
                    vendedorButton.Focusable = true;

                    // The flag marks which edit is in progress, and the three salesperson controls
                    // are made editable.
                    EstaAlterandoVendedor = true;
                    vendedorComboBox.defineEditavel(true);
                    vendedorTextBox.defineEditavel(true);
                    vendedorPesquisaButton.defineEditavel(true);
                    // Showing gravar and setting EstaEditando puts the parent into edit mode
                    // without going through its alterar button.
                    TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;

                    //Simula edicao do botao Gravar
                    TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
                    vendedorComboBox.Focus();
                   
                    // "?" replaces the letter shortcuts while editing.
                    // NomeConsumidorTextBox_OnLostKeyboardFocus sets them back to V, F, N, E, T,
                    // c, R and O.
                    vendedorButton.Atalho = "?";
                    nfeButton.Atalho = frentistaButton.Atalho =
                    espelhoButton.Atalho = ticketButton.Atalho = rastrearFinanceiroButton.Atalho =
                    nfceButton.Atalho = observacoesButton.Atalho = "?";
                }
            }
        }
        private void frentistaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if ((View.CurrentItem as ralritor_venda).situ_venda == "C")
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", essa venda já foi CANCELADA. Não pode mais ser alterada.", CorFundo.LARANJA);
            else if ((View.CurrentItem as ralritor_venda).situ_venda == "F")
            {
                // The attendant edit checks the same permission as the salesperson edit, but it
                // makes only the combo box and text box editable.
                if (UsuarioAtualPossui(Permissoes.Ralritor_Movimento_AlteraVendedorEmVendaFinalizadaSN, TipoPermissao.Nivel3))
                {
                    frentistaButton.Focusable = true;

                    EstaAlterandoVendedor = true;
                    frentistaComboBox.defineEditavel(true);
                    frentistaTextBox.defineEditavel(true);
                    TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;

                    //Simula edicao do botao Gravar
                    TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
                    frentistaComboBox.Focus();

                    vendedorButton.Atalho = frentistaButton.Atalho =
                    nfeButton.Atalho = espelhoButton.Atalho = ticketButton.Atalho = rastrearFinanceiroButton.Atalho =
                    nfceButton.Atalho = observacoesButton.Atalho = "?";
                }
            }
        }
        private void observacoesButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_venda vendaSelecionada = View.CurrentItem as ralritor_venda;

            // Notes can be edited for any status except "C", including "F", and no permission is
            // checked.
            if (vendaSelecionada.situ_venda == "C")
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", essa venda já foi CANCELADA. Não pode mais ser alterada.", CorFundo.LARANJA);
            else
            {
                observacoesButton.Focusable = true;

                #region Edição
                EstaAlterandoObservacoes = true;
                observacaoVendaTextBox.defineEditavel(true);

                // The NF-e number box is unlocked only when the sale has no codi_nfe, meaning null
                // or 0.
                if (GerenciadorObjetos.EstaNuloOuZero(vendaSelecionada.codi_nfe))
                {
                    numeroNFeTextBox.Focusable = true;
                    numeroNFeTextBox.defineEditavel(true);
                }

                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;

                //Simula edicao do botao Gravar
                TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
                observacaoVendaTextBox.Focus();
                #endregion

                vendedorButton.Atalho = frentistaButton.Atalho =
                    nfeButton.Atalho = espelhoButton.Atalho = ticketButton.Atalho = rastrearFinanceiroButton.Atalho =
                    nfceButton.Atalho = observacoesButton.Atalho = "?";
            }
        }

        #endregion

        private void ValorTotalTaxaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            // The fee is processed only for a non-"F" sale while the parent's alterar button is
            // hidden.
            if (venda != null && venda.situ_venda != "F" &&
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility != Visibility.Visible)
            {
                decimal valorTaxa = 0;

                // A value that does not parse or that is above the gross total is rejected. For
                // example, 250 against a gross of 200 brings back the stored fee and returns focus
                // to the box.
                if (!decimal.TryParse(valorTotalTaxaTextBox.Text, out valorTaxa) || valorTaxa > venda.valo_bruto)
                {
                    valorTotalTaxaTextBox.Text = string.Format("{0:n2}", venda.valo_taxa_servico);
                    valorTotalTaxaTextBox.Focus();
                }
                else
                {
                    // The update is skipped when the gross is null or zero, so the per cent is
                    // never derived from an empty gross.
                    if (!GerenciadorObjetos.EstaNuloOuZero(venda.valo_bruto))
                    {
                        venda.valo_taxa_servico = valorTaxa;
                        // The percentage is derived from the amount. A fee of 10 on a gross of 200
                        // gives 10 / 200 * 100 = 5.00.
                        venda.perc_taxa_servico = Math.Round((venda.valo_taxa_servico / venda.valo_bruto * 100).Value, 2);
                        AtualizaTotais(venda);
                    }

                    // When focus left for a TitaniumButton, a Return key press is simulated while
                    // that button holds focus.
                    if (e.NewFocus is TitaniumButton)
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                }
            }
        }

        private void QtdePessoasCouverTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            // The guard is the same as in the other focus-loss handlers: no sale, status "F", or a
            // visible alterar button makes the handler return.
            if (venda == null || venda.situ_venda == "F" ||
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;

            sbyte? qtdeAnterior = venda.qtde_pessoas;
            int qtdePessoas;

            // This reads the table head-count box, not the cover box, and checks it against the
            // cover head-count. A zero or unparsable entry falls back to the previous count; a
            // null previous count falls back to 0.
            if (!Int32.TryParse(qtdePessoasMesaTextBox.Text, out qtdePessoas) || qtdePessoas == 0)
            {
                qtdePessoas = qtdeAnterior ?? 0;
                qtdePessoasMesaTextBox.Focus();
            }

            // If qtde_pessoas_couvert is null, the lifted comparison is false and the else branch
            // runs. For example, a table count of 4 against a cover count of 6 takes the error
            // path.
            if (qtdePessoas < venda.qtde_pessoas_couvert)
            {
                // The alert appears only on the first failure. PossuiErros stays true until a
                // valid count clears it, so repeated focus losses do not raise the alert again.
                if (!PossuiErros)
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ", a Quantidade de Pessoas para o Couvert é maior que quantidade de pessoas para venda.", CorFundo.VERMELHO);

                PossuiErros = true;
                qtdePessoasCouverTextBox.Focus();
            }
            else
            {
                PossuiErros = false;
                // The count is stored as sbyte, so it has to fit that field.
                venda.qtde_pessoas = (sbyte)qtdePessoas;

                // The comparison is lifted over the nullable. A null previous count counts as a
                // change and triggers the recalculation.
                if (qtdeAnterior != qtdePessoas)
                    AtualizaTotais(venda);
            }
        }

        private void QtdePessoasMesaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            if (venda == null || venda.situ_venda == "F" ||
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;

            sbyte? qtdeAnterior = venda.qtde_pessoas;
            int qtdePessoas;

            // Zero or unparsable input falls back to the previous head-count. A null previous
            // value falls back to 0.
            if (!Int32.TryParse(qtdePessoasMesaTextBox.Text, out qtdePessoas) || qtdePessoas == 0)
            {
                qtdePessoas = qtdeAnterior ?? 0;
                qtdePessoasMesaTextBox.Focus();
            }

            // The entry is written back even when it is unchanged, but totals are recomputed only
            // on a change.
            venda.qtde_pessoas = (sbyte)qtdePessoas;

            if (qtdeAnterior != qtdePessoas)
                AtualizaTotais(venda);
        }

        private void ValorUnitarioCouvertTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            if (venda == null || venda.situ_venda == "F" ||
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;

            decimal? valorAnterior = venda.valo_unitario_couvert_artistico;
            decimal valorUnitario = 0;
            // If the text does not parse, valorUnitario stays 0, so clearing the box sets the
            // cover price to zero.
            decimal.TryParse(valorUnitarioCouvertTextBox.Text, out valorUnitario);

            venda.valo_unitario_couvert_artistico = valorUnitario;

            // A null previous price differs from any parsed value, so the totals are refreshed in
            // that case.
            if (valorAnterior != valorUnitario)
                AtualizaTotais(venda);
        }

        private void PercTaxaServicoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_venda venda = View.CurrentItem as ralritor_venda;

            if (venda == null || venda.situ_venda == "F" ||
                TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                return;

            decimal percentual = 0;

            // Percentages above 100, or text that does not parse, bring back the stored percentage
            // with two decimals and return focus to the box.
            if (!decimal.TryParse(percTaxaServicoTextBox.Text, out percentual) || percentual > 100)
            {
                percTaxaServicoTextBox.Text = string.Format("{0:n2}", venda.perc_taxa_servico);
                percTaxaServicoTextBox.Focus();
            }
            else if (!GerenciadorObjetos.EstaNuloOuZero(venda.valo_bruto) && venda.perc_taxa_servico != percentual)
            {
                // The amount comes from gross * percentage / 100. For example, 150.00 at 10 gives
                // 15.00.
                venda.valo_taxa_servico = Math.Round((venda.valo_bruto * percentual / 100).Value, 2);
                AtualizaTotais(venda);
            }
        }

        private void prevendaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null checks let the handler do nothing while the view, its current item or the
            // selected value is absent.
            if (View != null && View.CurrentItem != null && preVendaComboBox != null && preVendaComboBox.SelectedValue != null)
            {
                ralritor_venda venda = View.CurrentItem as ralritor_venda;
                int codigoPreVenda = 0;
                // A selected value that does not parse stores 0 as the pre-sale code.
                Int32.TryParse(preVendaComboBox.SelectedValue.ToString(), out codigoPreVenda);
                venda.codi_prevenda = codigoPreVenda;
            }
        }

        private void clienteButton_OnClick(object sender, RoutedEventArgs e)
        {
            if ((View.CurrentItem as ralritor_venda).situ_venda == "C")
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", essa venda já foi CANCELADA. Não pode mais ser alterada.", CorFundo.LARANJA);
            else if ((View.CurrentItem as ralritor_venda).situ_venda != "F" || PermiteAlterarCliente)
            {
                //Se for DetailView altera o status para 'Alterar'
                if (TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility != Visibility.Visible)
                {
                    EstaAlterandoCliente = true;
                    clienteButton.Focusable = true;
        
                    clienteTextBox.defineEditavel(true);
                    clienteComboBox.defineEditavel(true);
                    nomeConsumidorTextBox.defineEditavel(true);
                    clientePesquisaButton.defineEditavel(true);
                    TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
                    // Hiding alterar also lets the fee and head-count focus-loss handlers act,
                    // because they return while that button is visible.
                    TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
                    //Simula edicao do botao Gravar
                    TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
                }
        
                clienteTextBox.Focus();
            }
        }

        private void fichaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var venda = View.CurrentItem as ralritor_venda;
            var imprimirFicha = new GeradorFichaRetiradaProduto(venda, Contexto);

            // Passes 1 to ImprimeFichaRetirada.
            imprimirFicha.ImprimeFichaRetirada(1);
        }

        private void NomeConsumidorTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Focus goes to gravar only during a customer edit. The shortcuts are restored in
            // every case.
            if (EstaAlterandoCliente)
                TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Focus();

            vendedorButton.Atalho = "V";
            frentistaButton.Atalho = "F";
            nfeButton.Atalho = "N";
            espelhoButton.Atalho = "E";
            ticketButton.Atalho = "T";
            nfceButton.Atalho = "c";
            rastrearFinanceiroButton.Atalho = "R";
            observacoesButton.Atalho = "O";
        }

        private void formaPagamentoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            var currentItem = View.CurrentItem as ralritor_venda;
            // The anonymous object keeps the sale's payment-form code, which the query below
            // compares with.
            var cfp = new
            {
                codigoForma = currentItem.codi_forma_pagamento,
            };
            // FirstOrDefault gives null when no payment form matches, and both checks below allow
            // for that.
            var curFormaPagamento = Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == cfp.codigoForma);

            // The logic runs only when focus is moving to the customer button.
            if (e.NewFocus == clienteButton)
            {
                if (Login.AtividadePostoCombustivel && curFormaPagamento != null)
                    autorizadoComboBox.IsEnabled = curFormaPagamento.codi_modalidade_venda > 4;

                // If AtividadeImobiliariaCompraVenda is off, focus goes to the consumer-name box.
                // Otherwise a modality below 4 also goes there, while 4, above 4, or no matching
                // form goes to the customer box. For example, with that flag set, modality 4
                // leaves the authorised combo disabled and focuses the customer box.
                if ((curFormaPagamento != null && curFormaPagamento.codi_modalidade_venda < 4) || !Login.AtividadeImobiliariaCompraVenda)
                    nomeConsumidorTextBox.Focus();
                else
                    clienteTextBox.Focus();
            }
        }
    }
}
