/*
 * Lets the operator pick which document to produce for a finished sale: a mirror print, a ticket,
 * an NFC-e, an NF-e, a product pickup slip or a reprint of TEF receipts. The constructor removes
 * entries that company parameters or point-of-sale settings turn off. It may also preselect NFC-e
 * and simulate Enter so the invoice is issued at once. It hides the owner detail screen's cancel
 * and save buttons, and Window_Closed shows them again. Double-click, the confirm button and Enter
 * all lead to ExecutaAcao, which branches on the selected item's Name and works on the shared
 * VendaAtual, Contexto and ListaItensVenda.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Cadastro.Produto;
using Ralritor.Movimento.NotaFiscal;
using Ralritor.Movimento.Venda.Relatorios;

namespace Ralritor.Movimento.Venda
{
    public partial class SelecaoDocumentoVenda
    {
        /// <summary>
        /// Sale the documents are produced for; the NFC-e path may change its consumer name and
        /// CPF/CNPJ, and the NF-e path sets nume_nfe on it.
        /// </summary>
        public ralritor_venda VendaAtual;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Snapshot of the sale items taken in the constructor; it is used for the NCM checks and
        /// passed to GeraNFe, and is not refreshed afterwards.
        /// </summary>
        public List<ralritor_venda_item> ListaItensVenda;

        /// <summary>
        /// Ticket layout of the current point of access; zero means no ticket layout, which removes
        /// the ticket entry and makes the mirror the default.
        /// </summary>
        private short ModeloTicket = 0;
        public SelecaoDocumentoVenda(ralritor_venda vendaAtual, RalritorEntidades contexto)
        {
            InitializeComponent();
            VendaAtual = vendaAtual;
            Contexto = contexto;
            // Read once because it decides both whether the NFC-e entry stays and whether
            // automatic issuing is attempted further down.
            bool utilizaNfce = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFCE_SN) == "S";
            if (!utilizaNfce)
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(nfceListBoxItem);
            // Any parameter value other than "S" counts as off. The entry is also removed when the
            // customer's reduced code is below 11.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_NFE_SN) != "S" || VendaAtual.geral_relacionamento.nume_codigo_reduzido < 11)
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(nfeListBoxItem);
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_FICHA_PARA_RETIRADA_DE_PRODUTO_VENDIDOS_SN) != "S")
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(FichaListBoxItem);
            // The TEF receipt entry stays only when the point has a TEF provider and at least one
            // installment carries an NSU. All() is true on an empty collection, so a sale with no
            // installments also loses the entry.
            if (Login.PontoDeAcesso.prov_tef == 0 || vendaAtual.ralritor_venda_parcela.All(p => String.IsNullOrEmpty(p.nume_nsu_meio_eletronico)))
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(comprovanteTefListBoxItem);
            // A null layout is treated as 0.
            ModeloTicket = Login.PontoDeAcesso.layo_ticket ?? 0;
            if (ModeloTicket == 0)
            {
                tipoOperacaoVendaOrcamentoListBox.Items.Remove(ticketListBoxItem);
                // With the ticket entry gone, the mirror is preselected so that Enter prints it.
                espelhoListBoxItem.IsSelected = true;
            }
            ListaItensVenda = VendaAtual.ralritor_venda_item.ToList();
            MensagemStatus.LimpaMensagemStatus();
            (tipoOperacaoVendaOrcamentoListBox.Items[0] as ListBoxItem).Focus();
            if (utilizaNfce)
            {
                // Three checks run in turn, and each runs only if the earlier ones gave false: the
                // payment form's automatic flag, installments with modality 19, 20 or 21, then
                // modality 2, 3 or 15 unless the card blocking parameter is "S". Example: flag
                // off, one installment with modality 3, blocking parameter "N", so automatic
                // issuing is chosen.
                var emitirAoConfirmarVenda = TrataBooleano.EhVerdadeiro(vendaAtual.cash_forma_pagamento.stat_emissao_nfce_auto);
                if (!emitirAoConfirmarVenda)
                    emitirAoConfirmarVenda = vendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == 20 || p.nume_modalidade == 19 || p.nume_modalidade == 21);
                if (!emitirAoConfirmarVenda)
                    emitirAoConfirmarVenda = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_BLOQUEAR_EMISSAO_NFCE_AUTO_NAS_VENDAS_POR_CARTAO_SN) != "S" && vendaAtual.ralritor_venda_parcela.Any(p => p.nume_modalidade == 3 || p.nume_modalidade == 2 || p.nume_modalidade == 15);
                if (emitirAoConfirmarVenda)
                {
                    // Preselects the NFC-e entry, so the simulated Enter below acts on it.
                    tipoOperacaoVendaOrcamentoListBox.SelectedValue = nfceListBoxItem;
                    // The operator is asked to confirm only when the confirmation parameter is
                    // "S"; otherwise issuing proceeds without a question.
                    if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CONFIRMAR_EMISSAO_NFCE_AUTO_NAS_VENDAS_POR_CARTAO_SN) != "S" ||
                        (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", já posso EMITIR A NFC-e ?", CorFundo.Vermelha, BotoesVisiveis.SimNao) ==
                         BotaoSelecao.Sim))
                    {
                        // The simulated Return reaches SelecaoDocumentoVenda_OnPreviewKeyDown,
                        // which calls ExecutaAcao with NFC-e selected unless the close button has
                        // focus.
                        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
                    }
                }
            }
            // Hides the owner detail's cancel and save buttons while this window is open;
            // Window_Closed makes them visible again.
            if (Owner.FindChildren<DetalheBase>().Any())
            {
                Owner.FindChildren<DetalheBase>().First().cancelarButton.Visibility = Visibility.Hidden;
                Owner.FindChildren<DetalheBase>().First().gravarButton.Visibility = Visibility.Hidden;
            }
        }

        private void fecharButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void TipoOperacaoVendaOrcamentoListBox_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ExecutaAcao();
        }

        /// <summary>
        /// Runs the action for the selected entry. Branches that return early leave the window
        /// open, so the operator can fix the problem and try again.
        /// </summary>
        private void ExecutaAcao()
        {
            // With nothing selected, the first entry is selected and no action runs, so a second
            // confirmation is needed.
            if (tipoOperacaoVendaOrcamentoListBox.SelectedItem == null)
            {
                tipoOperacaoVendaOrcamentoListBox.SelectedIndex = 0;
                return;
            }
            // Converts the point's ticket printer model to the string that both ticket print calls
            // receive.
            var strModeloTicket = new ConversorModeloImpressora().Convert(Login.PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
            switch ((tipoOperacaoVendaOrcamentoListBox.SelectedItem as ListBoxItem).Name)
            {
                case "espelhoListBoxItem":
                    {
                        var imprimeTicket = new GeradorTicket(VendaAtual, Contexto);
                        // The mirror uses layout 0, unlike the ticket branch, which uses the
                        // configured layout.
                        imprimeTicket.ImprimeTicket(0,false, strModeloTicket);
                        break;
                    }
                case "ticketListBoxItem":
                    {
                        // Any exception from ticket printing is caught and ignored, so no message
                        // is shown and the window stays open.
                        try
                        {
                            var imprimeTicket = new GeradorTicket(VendaAtual, Contexto);
                            imprimeTicket.ImprimeTicket(ModeloTicket, false, strModeloTicket);
                        }
                        catch
                        {
                        }

                        break;
                    }

                case "nfceListBoxItem"://NFCe
                    {
                        //Mostra os produtos que não possuem NCM para lançamento
                        var listaSemNcmNfce = ListaItensVenda.Where(p => p.ralritor_produto.fiscal_ncm == null && p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S").ToList();
                        // The NCM check is skipped when the parameter for issuing in contingency
                        // and transmitting later is "S". Flagged items are those without NCM whose
                        // stock control type is not "E" and whose product type is not "S".
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_EMITIR_NFCE_CONTINGENCIA_PARA_DEPOIS_TRANSMITIR_SN) != "S")
                            if (listaSemNcmNfce.Any())
                            {

                                MensagemAlerta.Exibe("Opa ! É necessário informar o NCM dos produtos que serão mostrados a seguir...");
                                // Opens the product list as a popup filtered to the flagged
                                // product codes so their NCM can be filled in. The return
                                // afterwards means no NFC-e is issued on this pass.
                                var selecao = new ListaProduto(Contexto, "")
                                {
                                    ListaBaseTela =
                                    {
                                        AbertaComoPopup = true,
                                        ForcaAtualizacaoLista = true,
                                        OcultaBotaoVisualizarNaPopUp =
                                            !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Consultar)
                                    },
                                    Filtro = p => listaSemNcmNfce.Any(q => q.codi_produto == (p as ralritor_produto).codi_produto)
                                };
                                selecao.ListaBaseTela.AtualizaLista(false);
                                var selecionarProdutoPopup = new Popup(selecao, Window.GetWindow(this));
                                selecionarProdutoPopup.ShowDialog();
                                return;
                            }

                        //Gera arquivo de NFC-e e imprime o DANFE-C
                        if (GerenciadorObjetos.EstaNuloOuZero(VendaAtual.codi_nfce))
                        {
                            //Antes de gerar a NFCe, verifica se a emissão para PJ está bloqueada:
                            if (VendaAtual.geral_relacionamento != null &&
                                VendaAtual.geral_relacionamento.tipo_fisica_juridica == "J" &&
                                (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                             Parametros.E_BLOQUEAR_EMISSAO_DE_NFCE_PARA_PESSOA_JURIDICA_SN) == "S"))
                            {
                                // Reached only for a legal-entity customer when the blocking
                                // parameter is "S"; a sale with no linked relationship skips this
                                // check.
                                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", A EMISSÃO DE NFC-e para PESSOA JURÍDICA ESTÁ BLOQUEADA NO SISTEMA.");
                                return;
                            }

                            // The consumer dialog opens when the sale has no document or one
                            // shorter than 11 characters, unless the parameter that hides this
                            // screen is "S".
                            if ((String.IsNullOrEmpty(VendaAtual.nume_cpf_cnpj) || VendaAtual.nume_cpf_cnpj.Length < 11) && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_OCULTA_TELA_DO_CPF_DO_CONSUMIDOR_PARA_NFCE_GERADA_NA_VENDA_SN) != "S")
                            {
                                var emissaoConfirmada = false;
                                var selecao = new SelecaoNomeCpfConsumidor { Owner = Window.GetWindow(this) };
                                // Keeps the digits, left-pads them with spaces to 11 and cuts to
                                // 11. Example: "123.456" becomes "123456", then "     123456"; a
                                // 14-digit value keeps only its first 11 digits.
                                selecao.cpfTextBox.Text = VendaAtual.nume_cpf_cnpj.RemoveNaoNumeros().PadLeft(11, ' ').Substring(0, 11);
                                selecao.nomeConsumidorTextBox.Text = VendaAtual.nome_consumidor;
                                // The handler is the only place that sets emissaoConfirmada, so
                                // closing the dialog any other way stops issuing.
                                selecao.SelecaoSucesso += delegate
                                {
                                    var houveAlteracaoNomeConsumidor = false;
                                    // An empty name from the dialog leaves the sale's name
                                    // unchanged and counts as no change.
                                    if (!String.IsNullOrEmpty(selecao.NomeConsumidor))
                                    {
                                        houveAlteracaoNomeConsumidor = VendaAtual.nome_consumidor != selecao.NomeConsumidor;
                                        VendaAtual.nome_consumidor = selecao.NomeConsumidor;
                                    }
                                    if (houveAlteracaoNomeConsumidor)
                                    {
                                        //Atualiza o nome do consumidor nos lancamentos financeiros vinculados à venda:
                                        var historicoLancamentoFinanceiro =
                                            $"VENDA {VendaAtual.nume_venda_empresa} de {VendaAtual.data_venda.Value.ToShortDateString()}  " +
                                            VendaAtual.geral_relacionamento.nome_razao_social;
                                        // Adds the consumer name to the history only when the
                                        // customer's legal name does not already contain it; the
                                        // note is appended only when present.
                                        if (!VendaAtual.geral_relacionamento.nome_razao_social.Contains(VendaAtual.nome_consumidor))
                                            historicoLancamentoFinanceiro += " / " + VendaAtual.nome_consumidor;
                                        if (!String.IsNullOrEmpty(VendaAtual.obse_venda))
                                            historicoLancamentoFinanceiro += " - " + VendaAtual.obse_venda + " ";

                                        // Installments are queried from the context by sale code,
                                        // and each one updates the financial record linked to it
                                        // according to its modality group.
                                        var listaParcelas = Contexto.ralritor_venda_parcela.Where(p => p.codi_venda == VendaAtual.codi_venda).ToList();
                                        foreach (var parcela in listaParcelas)
                                        {
                                            if (parcela.nume_modalidade == 1)//Dinheiro
                                            {
                                                //Se o caixa diário está vinculado ao pagamento, altera o histórico:
                                                cash_caixa_diario caixaDiario = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == parcela.codi_caixa_diario);
                                                // The cash record's history is truncated to 150
                                                // characters.
                                                if (caixaDiario != null)
                                                    caixaDiario.hist_movimento = caixaDiario.hist_movimento = TrataString.Trunca(historicoLancamentoFinanceiro, 150);
                                            }
                                            else if (parcela.nume_modalidade == 15 || parcela.nume_modalidade == 21 || parcela.nume_modalidade == 13)//Depósito/cartão de débito/cartão de crédito
                                            {
                                                //Se a conta corrente está vinculada ao pagamento, altera o histórico:
                                                cash_conta_corrente contaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_corrente == parcela.codi_conta_corrente);
                                                if (contaCorrente != null)
                                                {
                                                    // The payee name is cut to 45 characters and the
                                                    // history to 150.
                                                    contaCorrente.nome_origem_favorecido = TrataString.Trunca(VendaAtual.nome_consumidor, 45);
                                                    contaCorrente.hist_movimento = TrataString.Trunca(historicoLancamentoFinanceiro, 150);
                                                }
                                            }
                                            else if (parcela.nume_modalidade == 6 || parcela.nume_modalidade == 2 || parcela.nume_modalidade == 19 || parcela.nume_modalidade == 3 || parcela.nume_modalidade == 20)//Nota promissoria/boleto
                                            {
                                                //Se a conta a receber está vinculada ao pagamento, altera o histórico:
                                                cash_conta_receber contaReceber = Contexto.cash_conta_receber.FirstOrDefault(p => p.codi_conta_receber == parcela.codi_conta_receber);
                                                // Only the receivable's note is changed, truncated
                                                // to 150 characters.
                                                if (contaReceber != null)
                                                    contaReceber.obse_documento = contaReceber.obse_documento = TrataString.Trunca(historicoLancamentoFinanceiro, 150);
                                            }
                                            else if (parcela.nume_modalidade == 4 || parcela.nume_modalidade == 5)//Cheque à vista/Cheque à Pré-Datado
                                            {
                                                //Se o cheque recebido está vinculado ao pagamento, altera o histórico:
                                                cash_cheque_recebido chequeRecebido = Contexto.cash_cheque_recebido.FirstOrDefault(p => p.codi_cheque_recebido == parcela.codi_cheque_recebido);
                                                // Only the cheque's note is changed, truncated to
                                                // 150 characters.
                                                if (chequeRecebido != null)
                                                    chequeRecebido.obse_cheque = chequeRecebido.obse_cheque = TrataString.Trunca(historicoLancamentoFinanceiro, 150);
                                            }
                                        }
                                    }
                                    // The CPF/CNPJ from the dialog is stored whether or not the
                                    // name changed. No SaveChanges is called in this handler.
                                    VendaAtual.nume_cpf_cnpj = selecao.CpfConsumidor;
                                    emissaoConfirmada = true;
                                };
                                // Blocks until the dialog closes; the success handler has already
                                // run by then if the operator confirmed.
                                selecao.ShowDialog();
                                if (!emissaoConfirmada)
                                {
                                    MensagemAlerta.Exibe("A NFC-e NÃO FOI GERADA.");
                                    return;
                                }
                            }

                            // The list is disabled during generation so the action cannot be
                            // started again, and it is enabled afterwards.
                            MensagemStatus.ExibeStatus("Aguarde...Emitindo a NFC-e.");
                            tipoOperacaoVendaOrcamentoListBox.IsEnabled = false;
                            // Clears the static model filter, which the NF-e branch sets to "55".
                            ListaNotasFiscais.ModeloNotaFiscal = "";
                            // Generates the NFC-e and prints the DANFE-C; the outcome is read from
                            // the static ResultadoGeracaoNFe just below.
                            GeradorNFe.GeraNFe(VendaAtual, ListaItensVenda, Contexto, Window.GetWindow(this), "NFCE", 0, true);
                            tipoOperacaoVendaOrcamentoListBox.IsEnabled = true;
                            MensagemStatus.LimpaMensagemStatus();
                            // An empty result counts as success, and so does a result containing
                            // "Sucesso" or "CNPJ-Base"; anything else is shown as a failure.
                            if (!String.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) &&
                                !GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso") && !GeradorNFe.ResultadoGeracaoNFe.Contains("CNPJ-Base"))
                            {
                                MensagemAlerta.Exibe(GeradorNFe.ResultadoGeracaoNFe + " \nA NFC-e NÃO FOI GERADA.");
                                return;
                            }

                            // Automatic TEF receipts need the TEF provider to be exactly 1,
                            // whereas the constructor keeps the manual entry for any nonzero
                            // provider. The disable parameter must also not be "S".
                            if(Login.PontoDeAcesso.prov_tef == 1 && GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_DESATIVAR_IMPRESSAO_AUTOMATICA_DE_COMNPROVANTE_TEF_NA_VENDA_SN) != "S")
                            {
                                // NSUs from modality 21 installments are left out, and repeated
                                // NSUs are printed once.
                                var listaNsu = VendaAtual.ralritor_venda_parcela
                                    .Where(p => p.nume_modalidade != 21 && !String.IsNullOrEmpty(p.nume_nsu_meio_eletronico))
                                    .Select(q => q.nume_nsu_meio_eletronico)
                                    .Distinct()
                                    .ToList();

                                // Each name is truncated to 12 characters, with question marks
                                // when the point of access or operator is missing. Invoice numbers
                                // appear only when nonzero, giving for example "PDV:CAIXA01
                                // Oper.:MARIA  Venda:57  NFC-e:102".
                                var cabecalho =
                                    "PDV:" + (VendaAtual.sistema_ponto_de_acesso != null ? VendaAtual.sistema_ponto_de_acesso.nome_ponto_de_acesso.Trunca(12) : "???") +
                                    "  Oper.:" + (VendaAtual.geral_funcionario != null ? VendaAtual.geral_funcionario.nome_funcionario.Trunca(12) : "????") +
                                    "  Venda:" + VendaAtual.nume_venda_empresa +
                                    (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.nume_nfce) ? "  NFC-e:" + VendaAtual.nume_nfce : "") +
                                    (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.nume_nfe) ? "  NF-e:" + VendaAtual.nume_nfe : "");

                                foreach (var nsu in listaNsu)
                                    GerenciadorTef.ImprimirComprovanteMeioEletronico(cabecalho, nsu);
                            }
                        }
                        else
                        {
                            //Reimpressão
                            var nfce = Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == VendaAtual.codi_nfce);
                            // If codi_nfce points to no fiscal_nfe row, nothing is printed and no
                            // message is shown.
                            if (nfce != null)
                            {
                                var geradorDanfce =
                                    new Ralritor.Movimento.NotaFiscal.Relatorios.GeradorDanfce(nfce, Contexto);
                                geradorDanfce.ImprimeDanfceTermica(false);
                            }
                        }
                        break;
                    }

                case "nfeListBoxItem"://NFe
                    {
                        //Mostra os produtos que não possuem NCM para lançamento
                        var listaSemNcmNfe = ListaItensVenda.Where(p => p.ralritor_produto.fiscal_ncm == null && p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S").ToList();
                        // Unlike NFC-e, the NCM check here has no contingency bypass.
                        if (listaSemNcmNfe.Any())
                        {
                            MensagemAlerta.Exibe("Opa ! É necessário informar o NCM dos produtos que serão mostrados a seguir...");
                            var selecao = new ListaProduto(Contexto, "")
                            {
                                ListaBaseTela =
                                {
                                    AbertaComoPopup = true,
                                    ForcaAtualizacaoLista = true,
                                    OcultaBotaoVisualizarNaPopUp =
                                        !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Consultar)
                                },
                                Filtro = p => listaSemNcmNfe.Any(q => q.codi_produto == (p as ralritor_produto).codi_produto)
                            };
                            selecao.ListaBaseTela.AtualizaLista(false);
                            var selecionarProdutoPopup = new Popup(selecao, Window.GetWindow(this));
                            selecionarProdutoPopup.ShowDialog();
                            return;
                        }

                        //Gera NFe e imprime o DANFE
                        ListaNotasFiscais.TipoNotaFiscal = "S";
                        // Sets the static type and model used by the invoice list before
                        // generating or reprinting.
                        ListaNotasFiscais.ModeloNotaFiscal = "55";
                        // A sale without a linked NF-e gets one generated; one already linked is
                        // only shown again.
                        if (VendaAtual.fiscal_nfe == null)
                        {
                            tipoOperacaoVendaOrcamentoListBox.IsEnabled = false;
                            // Unless preview is configured, the NF-e is generated with the last
                            // argument true and needs "Sucesso" in the result, though an empty
                            // result also passes.
                            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_VISUALIZAR_A_NFE_GERADA_PELA_VENDA_ANTES_DE_TRANSMITIR_SN) != "S")
                            {
                                GeradorNFe.GeraNFe(VendaAtual, ListaItensVenda, Contexto, Window.GetWindow(this), "NFE", 0, true);
                                if (!String.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) && !GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                                {
                                    // Re-enables the list here because the return skips the
                                    // re-enable at the end of the branch.
                                    tipoOperacaoVendaOrcamentoListBox.IsEnabled = true;
                                    MensagemAlerta.Exibe(GeradorNFe.ResultadoGeracaoNFe + " \nA NF-e NÃO FOI GERADA.");
                                    return;
                                }
                            }
                            else
                            {
                                // With preview configured, the NF-e is generated with the last
                                // argument false, and on success the detail screen below is
                                // opened.
                                GeradorNFe.GeraNFe(VendaAtual, ListaItensVenda, Contexto, Window.GetWindow(this), "NFE", 0, false);
                                if (!String.IsNullOrEmpty(GeradorNFe.ResultadoGeracaoNFe) && GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                                {
                                    //Exibe o DANFE (sem a danfe, a NFe permanece aberta e, portanto, sem número)
                                    var nfe = VendaAtual.fiscal_nfe;
                                    var detalheGeradorDanfe = new DetalheNotaFiscal(Contexto, nfe);
                                    var geradorNfePopup = new Popup(detalheGeradorDanfe, Window.GetWindow(this));
                                    geradorNfePopup.ShowDialog();
                                    // The number is copied after the detail popup closes.
                                    // SaveChanges also saves any other pending changes in the
                                    // context, such as the financial history edits from the NFC-e
                                    // path.
                                    VendaAtual.nume_nfe = nfe.ide_nNF;
                                    Contexto.SaveChanges();
                                }
                                else
                                {
                                    // On failure the code falls through to re-enable the list.
                                    MensagemAlerta.Exibe("A NF-e NÃO FOI GERADA. Motivo:\n" + GeradorNFe.ResultadoGeracaoNFe);
                                }
                            }
                        }
                        else
                        {
                            //Reimpressão
                            var geradorDanfe = new Ralritor.Movimento.NotaFiscal.Relatorios.GeradorDanfe(VendaAtual.fiscal_nfe, Contexto);
                            geradorDanfe.ExibeDanfe();
                        }
                        tipoOperacaoVendaOrcamentoListBox.IsEnabled = true;
                        break;
                    }



                case "FichaListBoxItem":
                    {
                        var fichaRetiradaProduto = new GeradorFichaRetiradaProduto(VendaAtual, Contexto);
                        // Prints the pickup slip with argument 1.
                        fichaRetiradaProduto.ImprimeFichaRetirada(1);
                        break;
                    }

                case "comprovanteTefListBoxItem":
                    {
                        // Manual reprint includes every distinct NSU, including modality 21,
                        // unlike the automatic printing after NFC-e issuing.
                        var listaNsu = VendaAtual.ralritor_venda_parcela
                            .Where(p => !String.IsNullOrEmpty(p.nume_nsu_meio_eletronico))
                            .Select(q => q.nume_nsu_meio_eletronico)
                            .Distinct()
                            .ToList();

                        var cabecalho =
                            "PDV:" + (VendaAtual.sistema_ponto_de_acesso != null ? VendaAtual.sistema_ponto_de_acesso.nome_ponto_de_acesso.Trunca(12) : "???") +
                            "  Oper.:" + (VendaAtual.geral_funcionario != null ? VendaAtual.geral_funcionario.nome_funcionario.Trunca(12) : "????") +
                            "  Venda:" + VendaAtual.nume_venda_empresa +
                            (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.nume_nfce) ? "  NFC-e:" + VendaAtual.nume_nfce : "") +
                            (!GerenciadorObjetos.EstaNuloOuZero(VendaAtual.nume_nfe) ? "  NF-e:" + VendaAtual.nume_nfe : "");

                        foreach (var nsu in listaNsu)
                            GerenciadorTef.ImprimirComprovanteMeioEletronico(cabecalho, nsu);
                        break;
                    }
            }
        }

        private void SelecaoDocumentoVenda_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F9 close the window. Handled stops the key from reaching the list or the
            // owner.
            if (e.Key == Key.Escape || e.Key == Key.F9)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.Return)
            {
                e.Handled = true;
                // Return closes when the close button has focus; otherwise it runs the selected
                // action, and this is also the path taken by the simulated keypress in the
                // constructor.
                if (fecharButton.IsFocused)
                    Close();
                else
                {
                    ExecutaAcao();
                }
            }
        }

        private void SelecaoDocumentoVenda_OnActivated(object sender, EventArgs e)
        {
        }

        private void SelecaoDocumentoVenda_OnDeactivated(object sender, EventArgs e)
        {
        }

        private void confirmaButton_OnClick(object sender, RoutedEventArgs e)
        {
            ExecutaAcao();
        }

        /// <summary>
        /// Shows the owner detail's cancel and save buttons that the constructor hid, then asks the
        /// memory helper to clean up.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            if (Owner.FindChildren<DetalheBase>().Any())
            {
                Owner.FindChildren<DetalheBase>().First().cancelarButton.Visibility = Visibility.Visible;
                Owner.FindChildren<DetalheBase>().First().gravarButton.Visibility = Visibility.Visible;
            }
            GerenciadorMemoria.LimpaLixo();
        }
    }
}
