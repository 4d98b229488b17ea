/*
 * Validates a sale being edited in the detail grid and prepares it for saving, returning false to
 * stop the save after showing an alert and focusing the offending field. On a finalized sale whose
 * customer or notes are being changed, it rebuilds a history text and pushes the customer and that
 * text into the cash, bank, receivable and cheque rows linked to each installment. Otherwise it
 * checks date, value and the daily cash control, moves stock postings when the sale date changed,
 * saves the parent record, enforces discount and minimum-price rules, and opens the installment
 * dialog. The dialog's Closed handler sets pagamentoOk, which decides whether the sale ends as "F"
 * or "A" and whether an attendance ticket number is assigned.
 */
using Cash;
using System;
using System.Linq;
using System.Windows;
using Cash.Movimento.CaixaDiario;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Movimento.Estoque;
using MouseKeyboardLibrary;
using System.Windows.Forms;
using static Titanium.Login;

namespace Ralritor.Movimento.Venda
{
    public partial class GridDetalheVenda
    {
        /// <summary>
        /// Runs the checks in a fixed order, and each early return leaves the remaining steps
        /// undone, so the position of a check decides what has already been written to Contexto
        /// when it fails. Returns true when the sale may be kept, with its status, cash control and
        /// ticket number filled in on the current item.
        /// </summary>
        public bool AntesDeGravar()
        {
            // The current row of the grid's view is the sale every later step reads and modifies.
            var itemAtual = View.CurrentItem as ralritor_venda;

            // Customer and payment form are checked first because the First lookups below expect
            // both codes to exist.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_cliente))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cliente inválido.", CorFundo.Vermelho);
                clienteTextBox.Focus();
                return false;
            }

            // Checked like the customer code, with focus sent to the payment form combo box.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_forma_pagamento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Forma de Pagamento inválida.", CorFundo.Vermelho);
                formaPagamentoComboBox.Focus();
                return false;
            }

            var codigoCliente = itemAtual.codi_relacionamento_cliente;
            // First throws when no row matches, so a code that passed the null-or-zero test but
            // has no matching record stops the method with an exception instead of an alert.
            var relacionamento = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoCliente);
            var codigoFormaPagamento = itemAtual.codi_forma_pagamento;
            // The payment form record is needed only for its exig_cliente_cadastrado flag in the
            // next check.
            var formaPagamento = Contexto.cash_forma_pagamento.First(p => p.codi_forma_pagamento == codigoFormaPagamento);

            // Relationships with a short code below 11 are treated as the default customers the
            // alert names, so a payment form that requires a registered customer rejects them.
            if (formaPagamento.exig_cliente_cadastrado == true && relacionamento.nume_codigo_reduzido < 11)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa forma de pagamento exige um cliente cadastrado.\nNão é permitido selecionar um cliente padrão (A VISTA, CHEQUE, CARTÃO DE CRÉDITO e CARTÃO DE DÉBITO).", CorFundo.Vermelho);
                clienteTextBox.Focus();
                return false;
            }

            // Cpf ou Cnpj do Consumidor
            itemAtual.nume_cpf_cnpj = TrataString.RemoveNaoNumeros(itemAtual.nume_cpf_cnpj);

            // An empty document after stripping non-digits is accepted; only a filled one is
            // validated. Example: "123.456.789-09" becomes 11 digits and goes to the CPF
            // validator, 14 digits go to the CNPJ validator, and any other length stays invalid.
            if (!string.IsNullOrEmpty(itemAtual.nume_cpf_cnpj))
            {
                // Starts false so that a length matching neither branch, or a failed check digit,
                // ends in the alert.
                var cpfCnpjValido = false;

                // Se o Cpf ou o Cnpj for válido, ok
                if (itemAtual.nume_cpf_cnpj.Length == 11 && new ValidaCPF().Validate(itemAtual.nume_cpf_cnpj, System.Globalization.CultureInfo.CurrentCulture) == System.Windows.Controls.ValidationResult.ValidResult)
                {
                    cpfCnpjValido = true;
                }
                else if (itemAtual.nume_cpf_cnpj.Length == 14 && new ValidaCNPJ().Validate(itemAtual.nume_cpf_cnpj, System.Globalization.CultureInfo.CurrentCulture) == System.Windows.Controls.ValidationResult.ValidResult)
                {
                    cpfCnpjValido = true;
                }

                // A rejected document leaves the digits-only value already written to the item.
                if (!cpfCnpjValido)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", o Cpf/Cnpj informado é inválido.", CorFundo.Vermelho);
                    cpfCnpjConsumidorTextBox.Focus();
                    return false;
                }
            }

            // Nome do Consumidor
            if (string.IsNullOrEmpty(itemAtual.nome_consumidor))
                itemAtual.nome_consumidor = TrataString.Trunca(relacionamento.nome_razao_social, 45);
            
            // Reached only for a finalized sale whose customer or notes are being edited; here the
            // linked financial rows are rewritten instead of the sale being re-validated, and the
            // consumer name has already defaulted to the customer's name truncated to 45
            // characters.
            if ((EstaAlterandoCliente || EstaAlterandoObservacoes) && itemAtual.situ_venda == "F")
            {
                string observacao;
                ralritor_o_s_oficina oficina = null;

                // Starts empty so the service-order prefix is added only when the sale links to an
                // order that still exists.
                observacao = "";
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ordem_servico_oficina))
                {
                    oficina = Contexto.ralritor_o_s_oficina.FirstOrDefault(
                        p =>
                            p.codi_ordem_servico_oficina ==
                            itemAtual.codi_ordem_servico_oficina);
                    // The order's date is read with .Value, so an order without a date would throw
                    // here.
                    if (oficina != null)
                        observacao = "O.S.:" + oficina.nume_o_s_anual + "/" + oficina.data_ordem_servico_oficina.Value.Year +
                                     " ";
                }

                // The sale part is put in front of the service-order part. Example: sale 123,
                // order 45 of its year and customer ACME give "VENDA 123 de <date>  O.S.:45/<year>
                // ACME".
                observacao = "VENDA " + itemAtual.nume_venda_empresa + " de " +
                             itemAtual.data_venda.Value.ToShortDateString() + "  " + observacao;

                observacao += itemAtual.geral_relacionamento.nome_razao_social;
                // The consumer name is appended only when the customer's name does not already
                // contain it, which avoids "ACME / ACME".
                if (!itemAtual.geral_relacionamento.nome_razao_social.Contains(itemAtual.nome_consumidor))
                    observacao += " / " + itemAtual.nome_consumidor;
                
                if (!string.IsNullOrEmpty(itemAtual.obse_venda))
                    observacao += " - " + itemAtual.obse_venda + " ";
                
                // In the real-estate mode the contract number and each item's lot and block (as "
                // L<lot>-Q<block>") are added to the history.
                if (Login.AtividadeImobiliariaCompraVenda)
                {
                    if(itemAtual.nume_contrato > 0)
                    {
                        observacao += " - Contrato nº "+itemAtual.nume_contrato;
                    }
                    foreach (var item in itemAtual.ralritor_venda_item.ToList())
                    {
                        observacao += "  L" + item.ralritor_produto.lote_imovel + "-Q" + item.ralritor_produto.quad_imovel;
                    }
                }

                // Installments are read from the database context, so each one's modality decides
                // which linked table receives the new customer and history.
                var listaParcelaTemp =
                    Contexto.ralritor_venda_parcela.Where(p => p.codi_venda == itemAtual.codi_venda).ToList();

                foreach (var item in listaParcelaTemp)
                {
                    // Modalities not listed in any case are skipped and their linked rows are left
                    // unchanged.
                    switch (item.nume_modalidade)
                    {
                        #region Dinheiro
                        // A VISTA
                        case 1:
                            {
                                // The cash entry linked to the installment only gets its history
                                // replaced; the customer is not stored on it.
                                var contaTemp =
                                    Contexto.cash_caixa_diario.FirstOrDefault(
                                        p => p.codi_caixa_diario == item.codi_caixa_diario);

                                // A missing cash row is ignored rather than treated as an error.
                                if (contaTemp != null)
                                    contaTemp.hist_movimento = TrataString.Trunca(observacao, 150);

                                break;
                            }
                        #endregion

                        #region Cartao de Crédito /Débito / Pre-Autorizado / Tef Manual
                        // Cartão Débito/Credito/Pre-Autorizado/Tef Manual
                        case 15:
                        case 21:
                        case 13:
                            {
                                // For these modalities the linked current-account entry receives
                                // the customer code, the consumer name (45 characters) and the
                                // history (150 characters).
                                var contaCorrenteTemp =
                                    Contexto.cash_conta_corrente.FirstOrDefault(
                                        p => p.codi_conta_corrente == item.codi_conta_corrente);

                                if (contaCorrenteTemp != null)
                                {
                                    contaCorrenteTemp.codi_relacionamento = itemAtual.codi_relacionamento_cliente;
                                    contaCorrenteTemp.nome_origem_favorecido =
                                        TrataString.Trunca(itemAtual.nome_consumidor, 45);
                                    contaCorrenteTemp.hist_movimento = TrataString.Trunca(observacao, 150);
                                }

                                break;
                            }
                        #endregion

                        #region Cartao de Crédito
                        // Cartão Credito
                        case 6:
                        case 2:
                        case 19:
                        case 3:
                        case 20:
                            {
                                // This reloads every installment of the sale, not just the current
                                // one, so each receivable linked to any installment is rewritten
                                // once for each installment of these modalities.
                                var listaContaReceber = Contexto.ralritor_venda_parcela.Where(p => p.codi_venda == itemAtual.codi_venda).ToList();

                                foreach (var itemContasReceber in listaContaReceber)
                                {
                                    // Each installment points to one receivable code, and all
                                    // receivable rows with that code are updated.
                                    var codigoCondicTemp = itemContasReceber.codi_conta_receber;

                                    var listaTemp =
                                        Contexto.cash_conta_receber.Where(p => p.codi_conta_receber == codigoCondicTemp)
                                            .ToList();

                                    foreach (var contaTemp in listaTemp)
                                    {
                                        // Se o usuario está TROCANDO O CLIENTE DA VENDA e existir uma BAIXA PARCIAL OU TOTAL NO CONTAS A RECEBER, exibe um aviso e cancela a alteração
                                        if (contaTemp.valo_liquidado > 0 && EstaAlterandoCliente)
                                        {
                                            // Returns false in the middle of the loop, so
                                            // receivables already processed keep the changes made
                                            // to them before this point.
                                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                                           ", essa venda JÁ possui BAIXA PARCIAL ou TOTAL no Contas a Receber", CorFundo.Amarelo);

                                            return false;
                                        }
                                        
                                        // The customer, history, NF-e number (0 when the sale has
                                        // none) and, below, the card fields are written only in
                                        // memory here.
                                        contaTemp.codi_relacionamento = itemAtual.codi_relacionamento_cliente;
                                        contaTemp.obse_documento = TrataString.Trunca(observacao, 150);
                                        contaTemp.nume_nfe = itemAtual.nume_nfe ?? 0;

                                        // Se for Cartão de Crédito, gravo o número da fatura e o número da venda com o número da parcela.
                                        if (item.nume_modalidade == 6)
                                        {
                                            // Example: with NF-e 5501 the invoice field becomes
                                            // "5501"; with no NF-e it copies the receivable's
                                            // document number. The duplicate order becomes sale
                                            // number and parcel, such as "123/2".
                                            contaTemp.nume_fatura = itemAtual.nume_nfe > 0 ? itemAtual.nume_nfe.ToString() : contaTemp.nume_documento;
                                            contaTemp.nume_ordem_duplicata = itemAtual.nume_venda_empresa.ToString() + "/" + contaTemp.nume_parcela_atual;
                                        }
                                    }
                                }
                                break;
                            }
                        #endregion

                        #region Cheque
                        // CHEQUE
                        case 4:
                        case 5:
                            {
                                // The cheque code comes from the installment, and every received
                                // cheque with that code receives the customer and the
                                // 150-character history.
                                var codigoTemp = item.codi_cheque_recebido;

                                var listaTemp =
                                    Contexto.cash_cheque_recebido.Where(
                                        p => p.codi_cheque_recebido == codigoTemp).ToList();

                                foreach (var cheque in listaTemp)
                                {
                                    cheque.codi_relacionamento = itemAtual.codi_relacionamento_cliente;
                                    cheque.obse_cheque = TrataString.Trunca(observacao, 150);
                                }

                                break;
                            }
                        #endregion
                    }

                }

                // Once every installment's linked entries are updated, the method returns true. On
                // a finalized sale, a customer or notes change with no installments falls
                // through to the checks below instead.
                if (listaParcelaTemp.Any())
                    return true;
            }

            // Changing only the salesperson returns true right away, skipping the date, cash,
            // stock, discount and payment steps.
            if (EstaAlterandoVendedor)
                return true;
            
            // Future dates and years before the hard-coded floor are refused; .Value throws when
            // the sale has no date.
            if ((itemAtual.data_venda > DateTime.Now) || (itemAtual.data_venda.Value.Year < 2024))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data da Venda RECUSADA !", CorFundo.Vermelho);
                dataVendaTextBox.Focus();
                return false;
            }
            
            // No alert is shown; the simulated Tab from the date box moves focus on through the
            // form, and the save is refused.
            if (itemAtual.valo_liquido <= 0)
            {
                dataVendaTextBox.Focus();
                KeyboardSimulator.KeyPress(Keys.Tab);
                return false;
            }

            // Se o parâmetro estiver habilitado, confere se o caixa selecionado continua aberto e na mesma data da venda.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Cash.Parametros.E_UTILIZA_USUARIO_OPERADOR_E_MULTIPLOS_PROCESSOS_DE_VENDA_SN) == "S")
            {
                var caixaDiarioTemp =
                    Contexto.cash_caixa_diario_controle.FirstOrDefault(
                        p =>
                            p.codi_caixa_diario_controle ==
                            CodigoCaixaDiarioControle &&
                            p.data_hora_fechamento == null);

                // A closed or unknown control is replaced by the one returned for the sale's date,
                // which may open a new one; a result below 1 means none was found.
                if (caixaDiarioTemp == null)
                {
                    CodigoCaixaDiarioControle = 0;
                    using (var cashEntidade = new CashEntidades(Login.ConexaoStringCash))
                    {
                        CodigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(cashEntidade, 0, itemAtual.data_venda.Value.Date);
                        if (CodigoCaixaDiarioControle < 1)
                        {
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não localizei Caixa Aberto).", CorFundo.Padrao);
                            CodigoCaixaDiarioControle = 0;
                            dataVendaTextBox.Focus();
                            return false;
                        }
                    }
                }
                else
                {
                    // An open control on another day is not switched automatically: the code is
                    // reset to 0 and the user must correct the date.
                    if (itemAtual.data_venda.Value.Date != caixaDiarioTemp.data_movimento)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data da Venda está diferente do Caixa Diário selecionado (" + caixaDiarioTemp.data_movimento.Value.ToShortDateString() + ").", CorFundo.Padrao);
                        CodigoCaixaDiarioControle = 0;
                        dataVendaTextBox.Focus();
                        return false;
                    }
                }
            }
            // Se o usuário logado tiver selecionado um caixa na tela inicial, utilizo esse código de controle de caixa para registrar nessa venda.
            else if (CodigoCaixaDiarioControle == 0)
            {
                using (var cashEntidade = new CashEntidades(Login.ConexaoStringCash))
                {
                    CodigoCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(cashEntidade, 0, itemAtual.data_venda.Value.Date);
                    if (CodigoCaixaDiarioControle < 1)
                    {
                        // The result -3 gets its own message; every other value below 1 asks the
                        // user to select a control.
                        if (CodigoCaixaDiarioControle == -3)
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", não há Movimento de Caixa ABERTO para vincular a Venda.", CorFundo.Vermelho);
                        else
                            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione um Movimento de Caixa ABERTO para vincular a Venda.", CorFundo.Vermelho);
                        return false;
                    }
                }
            } 
            // Every path that reaches this line has a control code of at least 1, and it is stored
            // on the sale.
            itemAtual.codi_caixa_diario_controle = CodigoCaixaDiarioControle;

            // Se for uma alteração de venda existente (de um dia para o outro), retiro a baixa de estoque (quantidade ou Saldo Numérico)
            // no dia atual, e incluo na data anterior.
            if (!View.IsAddingNew && ItemAlterado.data_venda.HasValue && itemAtual.data_venda.Value.Date !=
                ItemAlterado.data_venda.Value.Date)
            {
                var produtos = itemAtual.ralritor_venda_item.ToList();
                // Changes are saved after each item, inside the loop, so the stock postings of
                // earlier items are kept even if a later item fails.
                foreach (var itemVenda in produtos)
                {
                    var itemCupomAtual = itemVenda;
                    // Armazena a quantidade e o valor para gerenciar o Estoque de Produtos
                    // Se a unidade de medida for embalagem, jogo the quantidade em unidades na propriedade 
                    // itemCupomAtual.Produto.QuantidadeEstoqueAtual. Atualmente, essa propriedade esta em unidades.
                    var quantidade = itemCupomAtual.qtde_produto;
                    // Quantities sold in the packaging unit are converted to base units. Example:
                    // 2 boxes of 12 give 24 units, and a unit cost of 1.50 gives a value of 36.00.
                    if (itemCupomAtual.codi_unidade_medida == itemCupomAtual.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidade = (itemVenda.qtde_produto ?? 0) * itemVenda.ralritor_produto.qtde_unidade_embalagem;
                    
                    var valor = Math.Round((itemVenda.cust_unitario ?? 0) * (quantidade ?? 0), 2);

                    #region Estoque Principal
                    // When stock is split by company the previous company code is used; otherwise
                    // company 0.
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemVenda.ralritor_produto, itemVenda.codi_combinacao_grade ?? 0, ItemAlterado.data_venda.Value.Date, quantidade.Value, valor, "VENDA", (Login.SeparaEstoquePorEmpresa ? ItemAlterado.codi_empresa : 0).Value, false, "B");
                    #endregion
                    #region Estoque de Ingredientes
                    // Composite products also post each ingredient: sold quantity times the
                    // ingredient's quantity, valued at the ingredient's current unit cost.
                    if (UtilizaBaixaDeInsumosIngredientes)
                    {
                        //Se for produto composição!
                        if (itemVenda.ralritor_produto.ralritor_produto_composicao_item.Any())
                        {
                            foreach (var itemIngrediente in itemVenda.ralritor_produto.ralritor_produto_composicao_item)
                            {
                                var itemIngredienteAtual = itemIngrediente;
                                var produtoItemIngrediente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngredienteAtual.codi_produto_item);
                                GerenciadorEstoqueProdutos.AtualizaEstoque(produtoItemIngrediente, 0, ItemAlterado.data_venda.Value.Date, quantidade.Value * itemIngrediente.qtde_produto, itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (quantidade.Value * itemIngrediente.qtde_produto), "VENDA", (Login.SeparaEstoquePorEmpresa ? ItemAlterado.codi_empresa : 0).Value, false, "B");
                            }
                        }
                    }
                    #endregion

                    #region Imóvel
                    // In the real-estate mode each sold product is marked "V"; without a pre-sale
                    // it also gets today's price date, a note with customer, sale number and user,
                    // the salesperson, and the customer code stored in codi_ncm.
                    if (Login.AtividadeImobiliariaCompraVenda)
                    {
                        var produtoImovel = itemVenda.ralritor_produto;
                        produtoImovel.stat_atual_imovel = "V";
                        if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_prevenda))
                        {
                            produtoImovel.data_preco = DateTime.Today;
                            produtoImovel.info_adicionais = TrataString.Trunca(itemAtual.geral_relacionamento.nome_razao_social + "-VENDA Nº " + itemAtual.nume_venda_empresa + " " + TrataString.Trunca(UsuarioRegistrado.nome_usuario, 15), 120);
                            produtoImovel.codi_fornecedor_exclusivo = itemAtual.codi_funcionario_vendedor;
                            produtoImovel.codi_ncm = itemAtual.codi_relacionamento_cliente;
                        }
                    }
                    #endregion

                    // Salva a baixa pra atualizar a data no registro
                    Contexto.SaveChanges();
                }

                // Repeats the same conversion for the new date, with negated quantity and value,
                // and without saving inside the loop.
                foreach (var itemVenda in produtos)
                {
                    var itemCupomAtual = itemVenda;
                    // Armazena a quantidade e o valor para gerenciar o Estoque de Produtos
                    // Se a unidade de medida for embalagem, jogo the quantidade em unidades na propriedade 
                    // itemCupomAtual.Produto.QuantidadeEstoqueAtual. Atualmente, essa propriedade esta em unidades.
                    var quantidade = itemCupomAtual.qtde_produto;
                    // Unlike the first loop, a null quantity is not replaced by 0 here, so the
                    // .Value below throws for an item without a quantity.
                    if (itemCupomAtual.codi_unidade_medida == itemCupomAtual.ralritor_produto.codi_unidade_medida_embalagem)
                        quantidade = itemVenda.qtde_produto * itemVenda.ralritor_produto.qtde_unidade_embalagem;

                    var valor = Math.Round((itemVenda.cust_unitario ?? 0) * (quantidade ?? 0), 2);

                    #region Estoque Principal
                    // Como estamos alterando uma venda, precisa atualizar os Saldos do estoque (somar novamente a quantidade que foi baixada)
                    GerenciadorEstoqueProdutos.AtualizaEstoque(itemVenda.ralritor_produto, itemVenda.codi_combinacao_grade ?? 0, itemAtual.data_venda.Value.Date, (quantidade * -1).Value, Math.Round(valor, 2, MidpointRounding.AwayFromZero), "VENDA", (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");
                    #endregion
                    #region Estoque de Ingredientes
                    // Ingredient postings mirror the first loop with both quantity and cost
                    // negated.
                    if (UtilizaBaixaDeInsumosIngredientes)
                    {
                        //Se for produto composição!
                        if (itemVenda.ralritor_produto.ralritor_produto_composicao_item.Any())
                        {
                            foreach (var itemIngrediente in itemVenda.ralritor_produto.ralritor_produto_composicao_item)
                            {
                                var itemIngredienteAtual = itemIngrediente;
                                var produtoItemIngrediente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemIngredienteAtual.codi_produto_item);
                                GerenciadorEstoqueProdutos.AtualizaEstoque(produtoItemIngrediente, 0, itemAtual.data_venda.Value.Date, (quantidade * -1).Value * itemIngrediente.qtde_produto, -itemIngrediente.ralritor_produto.prec_custo_atual_unitario * (quantidade.Value * itemIngrediente.qtde_produto), "VENDA", (Login.SeparaEstoquePorEmpresa ? itemAtual.codi_empresa : 0).Value, false, "B");
                            }
                        }
                    }
                    #endregion
                }
            }

            // Quantidade de unidades vendidas em TODOS os itens apto a receber as modificações pelo usuário no Editor de Itens de Venda.
            itemAtual.qtde_unidades_vendidas = itemAtual.ralritor_venda_item.Sum(p => p.qtde_produto ?? 0);

            // Atualiza os totais da venda antes de gravar o registro.
            AtualizaTotais(itemAtual);

            // The parent detail screen writes the record before the discount, minimum-price, date
            // and payment checks, so a later false return comes after this write.
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);

            // Verifica se o usuário possui permissão para conceder o desconto. 
            // Se não possuir, exibe a message box informando o(s) limites(s) atingido(s).
            if (!VerificaDescontoUsuario(itemAtual, null, true))
                return false;

            // Verifica se o parâmetro que não permite venda abaixo do preço mínimo no cadastro do produto está ligado.
            // Se estiver e o usuário não possuir permissão para efetuar venda abaixo do preço mínimo e há produtos desse tipo na venda, gera alerta e cancela a gravação da venda.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_PRECO_MINIMO_DE_VENDA_SN) == "S"
                && !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_PermiteVendaAbaixoDoPrecoMinimoSN, TipoPermissao.Liberar, null, false, false)
                && itemAtual.ralritor_venda_item.Any(p => p.ralritor_produto.prec_unitario_minimo > 0))
            {
                // Only items whose product has a minimum price are checked, and the first one
                // below it stops the save.
                foreach (var itemCupom in itemAtual.ralritor_venda_item.Where(p => p.ralritor_produto.prec_unitario_minimo > 0).ToList())
                {
                    var valorTotalProduto = itemCupom.valo_total ?? 0;
                    // The effective unit price is the item total divided by its quantity, rounded
                    // to 4 places. Example: a total of 90 for 3 units gives 30.0000.
                    var valorUnitarioProduto = Math.Round(valorTotalProduto / (itemCupom.qtde_produto ?? 0), 4);
                    
                    var produtoTemp = itemCupom.ralritor_produto;

                    // A sale-level discount with no item discounts is also applied to the unit
                    // price. Example: a unit price of 40 with 20% off gives 32, which fails
                    // against a minimum of 35.
                    if (valorUnitarioProduto < produtoTemp.prec_unitario_minimo || (itemAtual.perc_desconto > 0 && itemAtual.ralritor_venda_item.Sum(q => q.valo_desconto ?? 0) == 0 && (Math.Round((itemCupom.valo_unitario ?? 0) * (1 - (itemAtual.perc_desconto ?? 0) / 100), 4) < produtoTemp.prec_unitario_minimo)))
                    {
                        MensagemAlerta.Exibe(
                            UsuarioRegistrado.nome_usuario + ", o Valor Unitário do produto " +
                            produtoTemp.codi_barras +
                            "-" + produtoTemp.nome_produto + "\n" +
                            "está abaixo do PREÇO MÍNIMO PERMITIDO (R$" +
                            produtoTemp.prec_unitario_minimo + ")", CorFundo.Vermelho);
                        return false;
                    }
                }
            }

            // Se a data da Venda for diferente da data Atual, exibe uma mensagem de alerta 
            // perguntando se o usuário confirma a data da venda informada.
            if (itemAtual.data_venda.Value.Date != DateTime.Today)
            {
                // Any date other than today needs confirmation; Cancel returns false and focuses
                // the date field.
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", você confirma a Data da Venda " + itemAtual.data_venda.Value.ToShortDateString() + " ?", CorFundo.Amarelo) == BotaoSelecao.Cancelar)
                {
                    dataVendaTextBox.Focus();
                    return false;
                }
            }

            #region Limpa a Senha de Atendimento: Todos os dias insere no campo de Senha de Atendimento 1

            // Se já existir outra venda com o mesmo número na empresa, assume o próximo número disponível.
            if (Contexto.ralritor_venda.Any(p => p.nume_venda_empresa == itemAtual.nume_venda_empresa && p.codi_empresa == itemAtual.codi_empresa && p.codi_venda != itemAtual.codi_venda))
                itemAtual.nume_venda_empresa = Contexto.ralritor_venda.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa).Max(q => q.nume_venda_empresa) + 1;

            // Reset before the dialog opens so an earlier result cannot carry over; only the
            // Closed handler sets it.
            pagamentoOk = false;

            // The dialog is owned by this window and works on the same sale and context; the
            // static card brand code is cleared before each opening.
            selecaoParcela = new SelecaoParcelas(itemAtual, Contexto); selecaoParcela.Owner = Window.GetWindow(this);
            SelecaoParcelas.CodigoBandeiraCartao = 0;
            selecaoParcela.Closed += selecaoParcela_Closed;
            // ShowDialog blocks until the dialog closes, so pagamentoOk has been set by the
            // handler when the next line runs.
            selecaoParcela.ShowDialog();

            // A confirmed payment finalizes the sale as "F", and anything else leaves it as "A"
            // and refuses the save.
            itemAtual.situ_venda = pagamentoOk ? "F" : "A";
            if (!pagamentoOk)
            {
                vendedorTextBox.Focus();
                return false;
            }
            
            // A ticket number is assigned only when a maximum is configured and the sale has none
            // yet, so a re-saved sale keeps its number.
            if(NumeroMaximoSenhaAtendimento > 0 && itemAtual.nume_senha_atendimento == 0)
            {
                if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_GERA_NUMERO_SENHA_DE_ATENDIMENTO_ALEATORIO_SN) == "S")
                {
                    Random trandom = new Random();
                    // Next(max) returns a value from 0 up to max minus 1.
                    var valorTemp = trandom.Next(NumeroMaximoSenhaAtendimento);
                    itemAtual.nume_senha_atendimento = (short)valorTemp;                        
                }
                else
                {                     

                    var dataDoDia = DateTime.Today;

                    // Takes the last ticket number above 0 among today's sales of the registered
                    // company, or 0 when there are none.
                    var ultimaSenha =
                    (from vndTemp in Contexto.ralritor_venda
                     where vndTemp.codi_empresa == Login.EmpresaRegistrada.codi_empresa
                     && vndTemp.data_venda == dataDoDia && vndTemp.nume_senha_atendimento > 0
                     select vndTemp.nume_senha_atendimento).ToList().LastOrDefault();

                    // Sequential numbers wrap around. Example: with a maximum of 50, a last ticket
                    // of 50 gives 1, and a last ticket of 12 gives 13.
                    var novaSenha = ultimaSenha >= NumeroMaximoSenhaAtendimento ? 1 : ultimaSenha + 1;

                    itemAtual.nume_senha_atendimento = (short)novaSenha;
                }
            }

            #endregion

            // Run only on the successful path, just before returning true.
            GerenciadorMemoria.ColetaLixo();
            return true;
        }

        /// <summary>
        /// Written by selecaoParcela_Closed and read after ShowDialog returns to decide the sale's
        /// status.
        /// </summary>
        private bool pagamentoOk;
        /// <summary>
        /// Holds the dialog so the Closed handler can read its PagamentoFinalizado flag.
        /// </summary>
        private SelecaoParcelas selecaoParcela;

        /// <summary>
        /// Ao fechar a seleção de parcelas, o pagamento vale se ela foi finalizada.
        /// </summary>
        private void selecaoParcela_Closed(object sender, EventArgs e)
        {
            // Copies the dialog's finished flag when it closes, whichever way it was closed.
            pagamentoOk = selecaoParcela.PagamentoFinalizado;
        }
    }
}
