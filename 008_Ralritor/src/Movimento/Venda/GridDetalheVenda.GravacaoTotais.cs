/*
 * Runs the sale detail screen's save, cancel and edit hooks, recalculates its totals and opens its
 * lookup popups. After a full save, DepoisDeGravar updates or deletes the quote, pre-sale,
 * workshop order and fuel readings tied to the current sale and commits them through the shared
 * Contexto. It then may offer document printing, releases locks and resets the total labels. In
 * launch mode it either closes the parent detail or prepares a new sale; otherwise it widens the
 * list filter and sends Escape keystrokes. AtualizaTotais derives gross, discount, couvert,
 * service fee and net values from the item and installment collections, writes them to labels and
 * checks the discount against the user's limit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda : UserControl, Titanium.Controles.IDetalheGrid
    {

        /// <summary>
        /// Both parameters go unread; the method works on View.CurrentItem instead, and every shown
        /// path returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            bool retorno;
            // When only client, vendor or notes were being edited, the post-save workflow is
            // skipped; the locks are released and all three flags are cleared so the next save
            // takes the full path.
            if (EstaAlterandoCliente || EstaAlterandoVendedor || EstaAlterandoObservacoes)
            {
                Titanium.Utilitarios.Trava.LiberaTravas(View.CurrentItem as ralritor_venda, Titanium.Login.UsuarioRegistrado.codi_usuario);
                EstaAlterandoObservacoes = EstaAlterandoCliente = EstaAlterandoVendedor = false;
                retorno = true;
            }
            else
            {
                var itemAtual = (View.CurrentItem as ralritor_venda);
                if (View.CurrentItem != null)
                {
                    var mudouAlgo = false;
                    // The sale's quote link is zeroed right after the lookup whether or not a
                    // quote was found, so the link is dropped even for a code with no matching
                    // row.
                    var orcamento = Contexto.ralritor_orcamento.FirstOrDefault(p => p.codi_orcamento == itemAtual.codi_orcamento);
                    itemAtual.codi_orcamento = 0;
                    if (orcamento != null)
                    {
                        orcamento.situ_orcamento = "V";
                        // The log grows as old text plus "| date Venda nº number - user name",
                        // then is cut to 150 characters, so the newest entries are the ones lost
                        // when it overflows.
                        orcamento.regi_log = Titanium.Utilitarios.TrataString.Trunca(orcamento.regi_log + "| " + DateTime.Now.ToShortDateString() + " Venda nº " + itemAtual.nume_venda_empresa + " - " + Titanium.Login.UsuarioRegistrado.nome_usuario, 150);
                        mudouAlgo = true;
                    }

                    // In real-estate buy/sell mode the pre-sale is kept, marked "U" and still
                    // linked; otherwise it is deleted with its installments and items and the
                    // sale's link is zeroed.
                    if (Titanium.Login.AtividadeImobiliariaCompraVenda)
                    {
                        var prevenda = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);
                        if (prevenda != null)
                        {
                            prevenda.situ_prevenda = "U";
                            mudouAlgo = true;
                        }
                    }
                    else
                    {
                        var prevenda = Contexto.ralritor_prevenda.FirstOrDefault(p => p.codi_prevenda == itemAtual.codi_prevenda);
                        itemAtual.codi_prevenda = 0;
                        if (prevenda != null)
                        {
                            // ToList copies each child collection before deleting, so
                            // DeleteObject, which removes the entity from its relationships, does
                            // not change the collection being enumerated; the children go before
                            // the parent row.
                            prevenda.ralritor_prevenda_parcela.ToList().ForEach(Contexto.ralritor_prevenda_parcela.DeleteObject);
                            prevenda.ralritor_prevenda_item.ToList().ForEach(Contexto.ralritor_prevenda_item.DeleteObject);
                            Contexto.ralritor_prevenda.DeleteObject(prevenda);
                            mudouAlgo = true;
                        }
                    }

                    // A workshop order is touched only when the code is positive; it is marked "U"
                    // and gets this sale's codi_venda as a back-reference.
                    if (itemAtual.codi_ordem_servico_oficina > 0)
                    {
                        var os = Contexto.ralritor_o_s_oficina.FirstOrDefault(p => p.codi_ordem_servico_oficina == itemAtual.codi_ordem_servico_oficina);
                        if (os != null)
                        {
                            os.situ_ordem_servico_oficina = "U";
                            os.codi_venda = itemAtual.codi_venda;
                            mudouAlgo = true;
                        }
                    }

                    // For fuel stations, a reading tied to an item is deleted only once its sold
                    // liters reach or pass its read liters. For example, a 50-liter reading with
                    // 50 sold is removed, while one with 30 sold is kept.
                    if (Titanium.Login.AtividadePostoCombustivel)
                    {
                        foreach (var leituraOrigem in itemAtual.ralritor_venda_item.Where(p => p.codi_leitura_abastecimento > 0).Select(p => p.ralritor_leitura_abastecimento).Where(leituraOrigem => leituraOrigem != null && leituraOrigem.qtde_litros_venda >= leituraOrigem.qtde_litros))
                        {
                            Contexto.ralritor_leitura_abastecimento.DeleteObject(leituraOrigem);
                            mudouAlgo = true;
                        }
                    }

                    // All of the linked changes above are committed in a single SaveChanges, and
                    // only when at least one of them happened.
                    if (mudouAlgo) Contexto.SaveChanges();
                }

                var totalVendas = itemAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
                // With state "F", a net value above the installment total and overpayment not
                // allowed, the last item is deleted if its total equals the gap. For example, net
                // 100 with installments of 80 and a last item of 20 removes that item.
                if (itemAtual.situ_venda == "F" && (itemAtual.valo_liquido > totalVendas && !PermiteTotalDasParcelasMaiorQueVenda))
                {
                    var valorDiferenca = itemAtual.valo_liquido - totalVendas;
                    var mqs = itemAtual.ralritor_venda_item.Last();

                    if (valorDiferenca == mqs.valo_total)
                    {
                        Contexto.ralritor_venda_item.DeleteObject(mqs);
                        Contexto.SaveChanges();
                    }
                }

                // The document-selection dialog is modal and owned by this window, so the code
                // below waits until it closes.
                if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_OCULTA_OPCAO_DE_IMPRESSAO_APOS_INCLUIR_VENDA_SN) != "S")
                {
                    var selecaoDocumentoVenda = new SelecaoDocumentoVenda(itemAtual, Contexto)
                    {
                        Owner = Window.GetWindow(this)
                    };
                    selecaoDocumentoVenda.ShowDialog();
                }

                // Any failure while releasing locks is swallowed so that the label reset and
                // navigation still run.
                try
                {
                    Titanium.Utilitarios.Trava.LiberaTravas(itemAtual, Titanium.Login.UsuarioRegistrado.codi_usuario);
                }
                catch
                {
                    // ignored
                }

                // These labels are cleared by hand because no AtualizaTotais call follows for the
                // next sale.
                valorRecebidoLabel.Content = "0,00";
                valorPagarTrocoLabel.Content = "0,00";
                valorBrutoLabel.Content = "0,00";
                valorLiquidoLabel.Content = "0,00";
                valorTotalCouvertLabel.Content = "0,00";
                CodigoCaixaDiarioControle = 0;

                // Each TryFindParent call walks the visual tree again to reach the enclosing
                // DetalheBase; EstaInserindo is set before the button title decides between
                // closing and starting a new sale.
                if (ListaVendas.AbertaModoLancamento)
                {
                    ordemServicoOficinaComboBox.Width = preVendaComboBox.Width = orcamentoComboBox.Width = 390;

                    Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).EstaInserindo = true;
                    if (Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).gravarButton.Titulo != "Finalizar")
                    {
                        Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).FechaAposInsercao = true;
                    }
                    else
                    {
                        // Only the local variable is replaced here; InicializaNovo receives the
                        // fresh object to prepare the next sale.
                        itemAtual = new ralritor_venda();
                        InicializaNovo(itemAtual);

                        // When the parameter is "S", a user must identify between sales. Without
                        // inclusion permission an Escape is simulated and the method returns
                        // early, which skips the Tab moves.
                        if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_SOLICITA_USUARIO_E_SENHA_ENTRE_VENDAS_SN) == "S")
                        {
                            var identificaUsuario = new Titanium.Utilitarios.IdentificaUsuario(Window.GetWindow(this));
                            identificaUsuario.ShowDialog();

                            if (!(Titanium.Utilitarios.GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_VendaTL, Titanium.TipoPermissao.Inclusao, Window.GetWindow(this))))
                            {
                                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                                retorno = true;
                                return retorno;
                            }

                        }

                        // Appliance is true only when all five optional panels are hidden.
                        bool Appliance = this.aeronaStackPanel.Visibility != System.Windows.Visibility.Visible && this.animalPetVetStackPanel.Visibility != System.Windows.Visibility.Visible && this.orcamentoStackPanel.Visibility != System.Windows.Visibility.Visible && this.preVendaStackPanel.Visibility != System.Windows.Visibility.Visible && this.ordemServicoStackPanel.Visibility != System.Windows.Visibility.Visible;
                        // The Tab count depends on mode. Fuel mode sends 2 whatever the panels
                        // show; Appliance without fuel sends 2 here plus 4 below, 6 in all; with
                        // neither, no Tab is sent.
                        if (Titanium.Login.AtividadePostoCombustivel || (Appliance))
                        {
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        }

                        if (Appliance && !Titanium.Login.AtividadePostoCombustivel)
                        {
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                            MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                        }

                    }
                }
                else
                {
                    // Outside launch mode, the list filter range is widened to include the sale's
                    // date. The end check compares the full timestamp but stores only the date, so
                    // a sale at 15:00 on the end day reassigns the same date.
                    if (itemAtual.data_venda.Value.Date < SelecaoFiltroVenda.DataInicialAtual)
                        SelecaoFiltroVenda.DataInicialAtual = itemAtual.data_venda.Value.Date;

                    if (itemAtual.data_venda > SelecaoFiltroVenda.DataFinalAtual)
                        SelecaoFiltroVenda.DataFinalAtual = itemAtual.data_venda.Value.Date;

                    // Two Escape presses are simulated to leave the detail screen.
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);

                }


                retorno = true;
            }
            return retorno;
        }

        /// <summary>
        /// Clears the same three flags that DepoisDeGravar checks, so a cancelled partial edit does
        /// not make the next save skip the full workflow.
        /// </summary>
        public bool AoCancelar()
        {
            EstaAlterandoObservacoes = EstaAlterandoVendedor = EstaAlterandoCliente = false;
            return true;
        }

        /// <summary>
        /// ItemAlterado is replaced on every call and gets only data_venda, taken from the stored
        /// record. A sale from another access point triggers an alert and an Escape, but the method
        /// goes on and still returns true.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            ItemAlterado = new ralritor_venda();
            if (View.CurrentItem != null)
            {
                var itemAtual = View.CurrentItem as ralritor_venda;
                if (itemAtual.codi_ponto_de_acesso != Titanium.Login.PontoDeAcesso.codi_ponto_de_acesso)
                {
                    Titanium.Controles.MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario +
                                                            ", essa venda foi aberta no Ponto de Acesso " +
                                                            itemAtual.sistema_ponto_de_acesso.nome_ponto_de_acesso + " e somente nele poderá ser editada.", Titanium.Controles.CorFundo.Alerta);
                    MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                }
                // For a sale in state "A", the vendor controls are enabled and the text box takes
                // focus.
                if (itemAtual.situ_venda == "A")
                {
                    vendedorComboBox.IsEnabled = true;
                    vendedorTextBox.IsEnabled = true;
                    vendedorPesquisaButton.IsEnabled = true;
                    vendedorTextBox.Focus();
                }

                // The sale is reloaded from Contexto by its code so the date copied into
                // ItemAlterado comes from the stored row.
                var venda = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda);
                if (venda != null)
                {
                    ItemAlterado.data_venda = venda.data_venda;
                    // When the parameter is "S", every TextBox, ComboBox, CheckBox and
                    // TitaniumButton under this control becomes editable only if codi_prevenda is
                    // null or zero, which locks sales that came from a pre-sale.
                    if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_ALTERACAO_EM_VENDA_PROVENIENTE_DE_PRE_VENDA_SN) == "S")
                    {
                        foreach (var campoTexto in Titanium.Utilitarios.TreeHelper.FindChildren<Titanium.Controles.TextBox>(this)) campoTexto.defineEditavel(Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                        foreach (var campoTexto in Titanium.Utilitarios.TreeHelper.FindChildren<Titanium.Controles.ComboBox>(this)) campoTexto.defineEditavel(Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                        foreach (var campoTexto in Titanium.Utilitarios.TreeHelper.FindChildren<Titanium.Controles.CheckBox>(this)) campoTexto.defineEditavel(Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                        foreach (var campoTexto in Titanium.Utilitarios.TreeHelper.FindChildren<Titanium.Controles.TitaniumButton>(this)) campoTexto.defineEditavel(Titanium.Utilitarios.GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda));
                    }
                }
            }

            return true;

        }

        /// <summary>
        /// Hides the parent's edit button once the sale is in state "F"; the method does nothing
        /// when the current item is not a ralritor_venda.
        /// </summary>
        public void AlteracaoEncerrada()
        {
            if (!(View.CurrentItem is ralritor_venda itemAtual)) return;
            if (itemAtual.situ_venda == "F")
                Titanium.Utilitarios.TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).alterarButton.Visibility = Visibility.Collapsed;
        }

        private void vendedorPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup list writes the chosen employee straight into vendedorComboBox through
            // ComboBoxRetornoPesquisa.
            var lista = new Titanium.Cadastro.Funcionarios.ListaFuncionarios
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = vendedorComboBox,
                        TipoComboBoxItem = typeof(Titanium.Utilitarios.FuncionariosItem)
                    }
            };

            var popup = new Titanium.Controles.Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// The result is true when the discount is zero, the login equals "ADMSUP", or the discount
        /// is within the user's limit, where a null limit counts as 0. For example, a 12% discount
        /// against a 10% limit fails this check. Without pedeSenhaGerente an alert is shown and the
        /// result is still true; with it, the authorization dialog decides.
        /// </summary>
        public static bool VerificaDescontoUsuario(ralritor_venda ralritorVendaAtual, ralritor_venda_base pdvVendaAtual, bool pedeSenhaGerente = false)
        {
            // pdvVendaAtual is read only when ralritorVendaAtual is null, so at least one of the two
            // must be non-null.
            var optionalPercDescontoVenda = ralritorVendaAtual == null ? pdvVendaAtual.perc_desconto : ralritorVendaAtual.perc_desconto;
            // A null discount percentage is treated as 0, so it returns true immediately.
            var percDescontoVenda = optionalPercDescontoVenda.HasValue ? optionalPercDescontoVenda.GetValueOrDefault() : 0;
            if (percDescontoVenda == 0 || Titanium.Login.UsuarioRegistrado.logi_usuario == "ADMSUP") return true;

            var optionalLimiteDesconto = Titanium.Login.UsuarioRegistrado.perc_desconto_maximo_venda;
            var limiteDesconto = optionalLimiteDesconto.HasValue ? optionalLimiteDesconto.GetValueOrDefault() : 0;
            if (percDescontoVenda <= limiteDesconto) return true;

            if (!pedeSenhaGerente)
            {
                Titanium.Controles.MensagemAlerta.Exibe("O usuário " + Titanium.Login.UsuarioRegistrado.nome_usuario + " pode conceder até " + string.Format("{0:###,##0.00}", limiteDesconto) + "% de Desconto.", Titanium.Controles.CorFundo.Alerta);
            }
            else
            {
                var autorizacaoDesconto = new AutorizacaoDesconto(percDescontoVenda, limiteDesconto);
                var resultadoAutorizacaoDesconto = false;

                // The lambda sets the captured local flag only if SelecaoSucesso fires during the
                // modal ShowDialog; closing the dialog any other way leaves it false.
                autorizacaoDesconto.SelecaoSucesso += (sender, args) =>
                {
                    resultadoAutorizacaoDesconto = true;
                };
                autorizacaoDesconto.ShowDialog();

                return resultadoAutorizacaoDesconto;

            }
            return true;
        }

        public void AtualizaTotais(ralritor_venda itemAtual)
        {
            // The gross value adds each item's discount back to its total, and the registered and
            // unregistered items are each rounded to 2 places. For example, a total of 90 with a
            // discount of 10 adds 100.
            itemAtual.valo_bruto = Math.Round(itemAtual.ralritor_venda_item.Sum(p => (p.valo_total + p.valo_desconto) ?? 0), 2);
            itemAtual.valo_bruto += Math.Round(itemAtual.ralritor_venda_item_nao_cad.Sum(p => p.valo_total + p.valo_desconto), 2);

            var total = itemAtual.ralritor_venda_item.Sum(p => p.valo_desconto);
            // The cast makes both sums nullable decimals so they can be added to the nullable
            // total above.
            total += itemAtual.ralritor_venda_item_nao_cad.Sum(p => (decimal?)p.valo_desconto);

            // Item-level discounts take over the sale discount: they set the value and the
            // percentage and lock both fields. For example, gross 100 with discounts of 10 gives
            // 10.00%. With no item discounts, the percentage stays editable only while the sale
            // discount value is 0.
            if (total > 0)
            {
                itemAtual.valo_desconto = Math.Round(total.Value, 2);
                itemAtual.perc_desconto = Math.Round((itemAtual.valo_desconto / itemAtual.valo_bruto) * 100 ?? 0, 2);
                percDescontoVendaTextBox.IsEnabled = valorDescontoVendaTextBox.IsEnabled = false;
            }
            else
            {
                valorDescontoVendaTextBox.IsEnabled = percDescontoVendaTextBox.IsEnabled = true;
                percDescontoVendaTextBox.defineEditavel(itemAtual.valo_desconto == 0);
            }

            // Couvert is the number of people times the unit price, with nulls read as 0; for
            // example, 3 people at 5 gives 15.
            itemAtual.valo_total_couvert_artistico = (itemAtual.qtde_pessoas_couvert ?? 0) * (itemAtual.valo_unitario_couvert_artistico ?? 0);
            decimal porcentagemTaxaServico;
            // If the text does not parse, TryParse leaves 0 and the fee becomes 0. The fee is
            // charged on gross, not net: 10% of 100 gives 10.00.
            decimal.TryParse(percTaxaServicoTextBox.Text, out porcentagemTaxaServico);
            itemAtual.valo_taxa_servico = Math.Round(((itemAtual.valo_bruto * porcentagemTaxaServico) / 100) ?? 0, 2);

            // Net equals gross minus discount plus couvert plus fee; for example, 100 - 10 + 15 +
            // 10 = 115. A null in any term makes the sum null, and the next line turns that into
            // 0.
            itemAtual.valo_liquido = itemAtual.valo_bruto - itemAtual.valo_desconto +
                                     itemAtual.valo_total_couvert_artistico + itemAtual.valo_taxa_servico;

            itemAtual.valo_liquido = Math.Round(itemAtual.valo_liquido ?? 0, 2);
            // The item count sums quantities of registered items only and shows them without
            // decimals.
            totalItensLabel.Content = itemAtual.ralritor_venda_item.Sum(p => p.qtde_produto ?? 0).ToString("N0");

            valorBrutoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_bruto);
            valorLiquidoLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_liquido);
            var aReceber = itemAtual.ralritor_venda_parcela.Sum(p => p.valo_parcela);
            valorRecebidoLabel.Content = string.Format("{0:###,###,##0.00}", aReceber);

            // The label reads "Troco" once the installments reach the net value.
            tipoPagarTrocoLabel.Content = aReceber >= itemAtual.valo_liquido ? "Troco" : "Valor a Pagar";

            valorTotalCouvertLabel.Content = string.Format("{0:###,###,##0.00}", itemAtual.valo_total_couvert_artistico);

            // The amount shown is the absolute gap, or 0 when overpayment is allowed. For example,
            // net 115 with installments of 120 shows "Troco" 5.00.
            var valorTipoPagarOuTroco = PermiteTotalDasParcelasMaiorQueVenda ? 0 : Math.Abs((itemAtual.valo_liquido - aReceber).Value);
            valorPagarTrocoLabel.Content = string.Format("{0:###,###,##0.00}", valorTipoPagarOuTroco);

            // Called without pedeSenhaGerente and with its result ignored, so this can only show
            // the limit alert.
            VerificaDescontoUsuario(itemAtual, null);
        }

        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lista = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('C')
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = clienteComboBox,
                        TipoComboBoxItem = typeof(Titanium.Utilitarios.RelacionamentosItem)
                    }
            };

            var popup = new Titanium.Controles.Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            // The selected client is saved before the list is rebuilt and restored afterwards,
            // because replacing ItemsSource resets the selection.
            var clienteID = clienteComboBox.SelectedValue;

            // The rebuilt list keeps active clients only; when the parameter is "S" or in
            // real-estate mode, it also keeps only those with a reduced code above 10.
            if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Titanium.Parametros.E_NAO_EXIBE_CLIENTES_ACIMA_DE_10_NO_PDV_SN) == "S" || Titanium.Login.AtividadeImobiliariaCompraVenda)
                clienteComboBox.ItemsSource = new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;
            else
                clienteComboBox.ItemsSource = new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;

            clienteComboBox.SelectedValue = clienteID;
        }

        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // As with the other lookups, the popup writes its selection into
            // formaPagamentoComboBox.
            var lista = new Cash.Cadastro.FormaPagamento.ListaFormaPagamento
            {
                ListaBaseTela =
                    {
                        AbertaComoPopup = true,
                        ComboBoxRetornoPesquisa = formaPagamentoComboBox,
                        TipoComboBoxItem = typeof(Cash.Utilitarios.FormasPagamentoItem)
                    }
            };

            var popup = new Titanium.Controles.Popup(lista, Window.GetWindow(this));
            popup.ShowDialog();

            // StoreWins reloads the payment methods from the database, so changes made inside the
            // popup replace the values held by Contexto.
            Contexto.Refresh(RefreshMode.StoreWins, Contexto.cash_forma_pagamento);
        }
    }

}
