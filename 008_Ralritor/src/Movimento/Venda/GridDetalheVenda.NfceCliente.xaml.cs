/*
 * Holds more event handlers of the sale detail grid, all working on the sale in View.CurrentItem
 * through the shared Contexto and on company settings read with GerenciadorParametros. The NFC-e
 * button either issues a new NFC-e, after guards that must all pass in a fixed order, or reprints
 * the one already stored. The focus handlers fill in defaults, simulate key presses to move the
 * cursor along, and swap the shortcut labels on the action buttons. StatusClienteAprovado checks
 * the customer's overdue bills, restriction flag and credit before a sale goes on, and the mirror
 * button prints the current sale.
 */
using Cash;
using Gourmet;
using Gma.QrCodeNet.Encoding.Windows.Render;
using Ralritor.Cadastro.Produto;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Movimento.Venda.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using MouseKeyboardLibrary;
using Parametros = Titanium.Parametros;
using Permissoes = Titanium.Permissoes;
using Timer = System.Windows.Threading.DispatcherTimer;


namespace Ralritor.Movimento.Venda
{
    /// <summary>
    /// Interaction logic for GridDetalheVenda.xaml
    /// </summary>
    public partial class GridDetalheVenda : UserControl, IDetalheGrid
    {
        /// <summary>
        /// The branch depends on codi_nfce: null or zero issues a new NFC-e, and any other value is
        /// used as the key of a stored fiscal_nfe for reprinting. Each guard in the issue branch
        /// ends the handler with a return, so only a finalized sale ("F") that passes every check
        /// reaches GeraNFe.
        /// </summary>
        private void nfceButton_OnClick(object sender, RoutedEventArgs e)
        {
            ralritor_venda itemAtual = View.CurrentItem as ralritor_venda;

            if (!itemAtual.situ_venda.Equals("F"))
            {
                MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, essa venda ainda não foi finalizada.");
                return;
            }

            if (itemAtual.codi_nfce.EstaNuloOuZero())
            {
                // Blocks only when a customer is linked, its tipo_fisica_juridica is "J" and the
                // company parameter is "S"; a sale with no geral_relacionamento passes this check.
                if (itemAtual.geral_relacionamento != null && itemAtual.geral_relacionamento.tipo_fisica_juridica == "J" && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_BLOQUEAR_EMISSAO_DE_NFCE_PARA_PESSOA_JURIDICA_SN) == "S")
                {
                    MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, A EMISSÃO DE NFC-e para PESSOA JURÍDICA ESTÁ BLOQUEADA NO SISTEMA.");
                    return;
                }


                if (MensagemAlerta.Pergunta("Posso gerar a NFC-e agora?") == BotaoSelecao._Nao) return;
                // The current company needs at least one fiscal_emissor_nf row before anything is
                // generated.
                if (!Contexto.fiscal_emissor_nf.Any(p=>p.codi_empresa == EmpresaRegistrada.codi_empresa))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Empresa Atual não está cadastrada como emissora de Notas Fiscais Eletrônicas.");
                    return;
                }

                // The items are read once, and this same list feeds both the NCM check and
                // GeraNFe.
                List<ralritor_venda_item> itensVenda = itemAtual.ralritor_venda_item.ToList();

                if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_EMITIR_NFCE_CONTINGENCIA_PARA_DEPOIS_TRANSMITIR_SN) != "S")
                {
                    // A product counts as missing an NCM only when fiscal_ncm is null, its stock
                    // control is not "E" and its type is not "S". For example, a type "S" product
                    // with no NCM is not listed.
                    List<ralritor_venda_item> listaSemNcm = itensVenda.Where(p => p.ralritor_produto.fiscal_ncm == null && p.ralritor_produto.tipo_controle_estoque != "E" && p.ralritor_produto.tipo_produto != "S").ToList();
                    if (listaSemNcm.Any())
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar o NCM dos produtos que serão mostrados a seguir...");
                        // Opens a product list popup limited to the products with no NCM so the
                        // user can fill them in, then returns without issuing; the user has to
                        // click the button again afterwards.
                        ListaProduto listaProduto = new ListaProduto(Contexto);
                        listaProduto.ListaBaseTela.AbertaComoPopup = true;
                        listaProduto.ListaBaseTela.ForcaAtualizacaoLista = true;
                        // The view button in the popup is hidden for users without access
                        // permission to the product registration screen.
                        listaProduto.ListaBaseTela.OcultaBotaoVisualizarNaPopUp =
                            !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao._Acessar, null, false, false);
                        // Keeps only products whose codi_produto is among the items missing an
                        // NCM; the code list is rebuilt for each product the filter checks.
                        listaProduto.Filtro = (p) => listaSemNcm.Select(q => q.codi_produto).ToList().Contains((p as ralritor_produto).codi_produto);
                        listaProduto.ListaBaseTela.AtualizaLista();
                        var popUp = new Popup(listaProduto, Window.GetWindow(this));
                        popUp.ShowDialog();
                        return;
                    }
                }
                // A CPF/CNPJ that is empty or shorter than 11 characters is treated as missing,
                // and the consumer dialog is offered unless the hide parameter is "S".
                if (string.IsNullOrEmpty(itemAtual.nume_cpf_cnpj) || itemAtual.nume_cpf_cnpj.Length < 11)
                {
                    if (GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_OCULTA_TELA_DO_CPF_DO_CONSUMIDOR_PARA_NFCE_GERADA_NA_VENDA_SN) != "S")
                    {
                        Ralritor.Movimento.NotaFiscal.SelecaoNomeCpfConsumidor selecao  =  new Ralritor.Movimento.NotaFiscal.SelecaoNomeCpfConsumidor();
                        // Keeps only the digits, left-pads them with spaces to 11 and takes the
                        // first 11 characters. For example, "123.456.789-01" becomes
                        // "12345678901", "12345" becomes six spaces followed by "12345", and a
                        // 14-digit CNPJ is cut to its first 11 digits.
                        selecao.cpfTextBox.Text = itemAtual.nume_cpf_cnpj.RemoveNaoNumeros().PadLeft(11,' ').Substring(0,11);
                        selecao.nomeConsumidorTextBox.Text = itemAtual.nome_consumidor;
                        // On confirmation the sale row is updated with direct SQL commands rather
                        // than through the itemAtual entity. A document whose text, trimmed at the
                        // end, has at least 11 characters is stored; anything shorter sets the
                        // column to null. The name is written only when it is not blank.
                        selecao.SelecaoSucesso += (terceiro, outro) =>
                        {
                            if (selecao.cpfTextBox.Text.TrimEnd().Length >= 11)
                                Contexto.ExecuteStoreCommand(
                                    "UPDATE ralritor_venda SET nume_cpf_cnpj = {0} where codi_venda={1}", selecao.cpfTextBox.Text, itemAtual.codi_venda);
                            else
                                Contexto.ExecuteStoreCommand(
                                    "UPDATE ralritor_venda SET nume_cpf_cnpj = null where codi_venda={0}", itemAtual.codi_venda);
                            if (!string.IsNullOrWhiteSpace(selecao.nomeConsumidorTextBox.Text))
                                Contexto.ExecuteStoreCommand("UPDATE ralritor_venda SET nome_consumidor = {0} where codi_venda={1}", selecao.nomeConsumidorTextBox.Text, itemAtual.codi_venda);
                        };
                        // ShowDialog blocks until the dialog closes, so any update made in
                        // SelecaoSucesso has run before emission starts below.
                        selecao.Owner = Window.GetWindow(this);
                        selecao.ShowDialog();
                        
                    }
                    
                }

                MensagemStatus.ExibeStatus("Aguarde...Emitindo a NFC-e.");
                Ralritor.Movimento.NotaFiscal.ListaNotasFiscais.ModeloNotaFiscal = "";
                // GeraNFe reports its outcome through the static ResultadoGeracaoNFe, which is
                // read right after the call. An empty result skips both the failure message and
                // the card receipt printing.
                Ralritor.Movimento.NotaFiscal.GeradorNFe.GeraNFe(itemAtual, itensVenda, Contexto, Window.GetWindow(this), "NFCE", 0, true, 0, 0, "");
                if (!string.IsNullOrEmpty(Ralritor.Movimento.NotaFiscal.GeradorNFe.ResultadoGeracaoNFe))
                {
                    // Any result text without "Sucesso" counts as a failure. Returning here hides
                    // the loading image but leaves the "Aguarde" status message on screen, because
                    // the clearing call further down is skipped.
                    if (!Ralritor.Movimento.NotaFiscal.GeradorNFe.ResultadoGeracaoNFe.Contains("Sucesso"))
                    {
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                        MensagemAlerta.Exibe(Ralritor.Movimento.NotaFiscal.GeradorNFe.ResultadoGeracaoNFe + " \nA NFC-e NÃO FOI GERADA.");
                        return;
                    }

                    // When prov_tef is 1, one electronic payment receipt is printed for each
                    // distinct, non-empty NSU among the sale's installments. For example, three
                    // installments that share one NSU print a single receipt.
                    if (PontoDeAcesso.prov_tef == 1)
                    {
                        List<string> nsusDesteCliente = itemAtual.ralritor_venda_parcela.Where(p => !string.IsNullOrEmpty(p.nume_nsu_meio_eletronico)).Select(q => q.nume_nsu_meio_eletronico).Distinct().ToList();
                        // Receipt header: the point-of-access and operator names are cut to 12
                        // characters, or shown as "???" and "????" when missing. The NFC-e and
                        // NF-e numbers are added only when they are neither null nor zero.
                        string ticket = $@"PDV:{(itemAtual.sistema_ponto_de_acesso != null ? itemAtual.sistema_ponto_de_acesso.nome_ponto_de_acesso.Trunca(12) : "???")}  Oper.:{(itemAtual.geral_funcionario != null ? itemAtual.geral_funcionario.nome_funcionario.Trunca(12) : "????")}  Venda:{itemAtual.nume_venda_empresa}{(!GerenciadorObjetos.EstaNuloOuZero(itemAtual.nume_nfce) ? "  NFC-e:" + itemAtual.nume_nfce : "")}{(!GerenciadorObjetos.EstaNuloOuZero(itemAtual.nume_nfe) ? "  NF-e:" + itemAtual.nume_nfe : "")}";
                        foreach (string nsu in nsusDesteCliente)
                        {
                            GerenciadorTef.ImprimirComprovanteMeioEletronico(ticket, nsu);
                        }
                    }
                }

                MensagemStatus.LimpaMensagemStatus();
            }
            else
            {
                // Reprint path: the stored note is looked up by its codi_nfe and printed on the
                // thermal printer; if none matches, only a message is shown.
                fiscal_nfe existeNoBancoLocal = Contexto.fiscal_nfe.FirstOrDefault(p => p.codi_nfe == itemAtual.codi_nfce);
                if (existeNoBancoLocal != null)
                {
                    Movimento.NotaFiscal.Relatorios.GeradorDanfce geraDanfce = new Movimento.NotaFiscal.Relatorios.GeradorDanfce(existeNoBancoLocal, Contexto);
                    geraDanfce.ImprimeDanfceTermica(false);
                }
                else
                {
                    MensagemAlerta.Exibe("Hum...Não consegui localizar a NFC-e gerada anteriormente para essa Venda.");
                }
            }
        }

        /// <summary>
        /// An empty date mask is replaced by today's date. When focus is moving into the date box
        /// and the company does not want to wait for the date before items are entered, a simulated
        /// Return moves the cursor past it.
        /// </summary>
        private void vendedorComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        
            if (dataVendaTextBox.Text == "__/__/____") dataVendaTextBox.Text = DateTime.Today.ToShortDateString();

            if (e.NewFocus == dataVendaTextBox && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_AGUARDAR_DATA_ANTES_DE_INSERIR_ITENS_NA_VENDA_SN)!="S")
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            }

            // Puts back the shortcut labels that nomeConsumidorTextBox_GotFocus replaces with "?".
            vendedorButton.Atalho = "V";
            frentistaButton.Atalho = "F";
            nfeButton.Atalho = "N";
            espelhoButton.Atalho = "E";
            ticketButton.Atalho = "T";
            nfceButton.Atalho = "c";
            rastrearFinanceiroButton.Atalho = "R";
        }

        /// <summary>
        /// Puts back the same shortcut labels as the seller combo box handler.
        /// </summary>
        private void frentistaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            vendedorButton.Atalho = "V";
            frentistaButton.Atalho = "F";
            nfeButton.Atalho = "N";
            espelhoButton.Atalho = "E";
            ticketButton.Atalho = "T";
            nfceButton.Atalho = "c";
            rastrearFinanceiroButton.Atalho = "R";
        }

        private void notaFiscalTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving this box for any TitaniumButton simulates an F9 key press.
            if (e.NewFocus is TitaniumButton)
            {
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
            }

        }

        private void incluirItemButton_GotFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = true;
        }

        private void vendedorTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            vendedorComboBox.IsEnabled = vendedorTextBox.IsEnabled = true;

            var itemAtual = View.CurrentItem as ralritor_venda;
            // Discount percentage stays editable only when valo_desconto is exactly zero: null
            // gives not editable, 0 gives editable, and 5 gives not editable.
            if (itemAtual != null) percDescontoVendaTextBox.defineEditavel(itemAtual.valo_desconto == 0 && itemAtual.valo_desconto != null);
        }

        private void frentistaTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            frentistaComboBox.IsEnabled = true;
            frentistaTextBox.IsEnabled = true;
        }

        private void dataVendaTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // A time label of "00:00:00" means the sale has only a date, so the current hour,
            // minute and second are added to that same date.
            if (horaVendaLabel.Content.ToString().Contains("00:00:00"))
            {
                ralritor_venda itemAtual = View.CurrentItem as ralritor_venda;
                itemAtual.data_venda = new DateTime(itemAtual.data_venda.Value.Year, itemAtual.data_venda.Value.Month, itemAtual.data_venda.Value.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            }


            // Leaving for the "Ins" button with an empty item grid opens item entry directly; with
            // items already present it simulates Tab instead. The "Ctrl Ins" case works the same
            // way for the grid of unregistered items.
            if (e.NewFocus is TitaniumButton && (e.NewFocus as TitaniumButton).Atalho == "Ins")
            {
                if (itensVendaDataGrid.Items.Count == 0) incluirUnicoItemButton_OnClick(null, null);
                else KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }


            else if (e.NewFocus is TitaniumButton && (e.NewFocus as TitaniumButton).Atalho == "Ctrl Ins")
            {
                if (itensNaoCadVendaDataGrid.Items.Count == 0) incluirItemNaoCadButton_OnClick(null, null);
                else KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }


        }

        private void formaPagamentoComboBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Calls the OnSourceUpdated handler with null sender and arguments, so that handler
            // must not depend on them.
            formaPagamentoComboBox_OnSourceUpdated(null, null);
        }

        private void nomeConsumidorTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            ralritor_venda itemAtual = View.CurrentItem as ralritor_venda;
            // For a linked customer whose reduced code is above 10, or while the name box still
            // starts with "CLIENTE", the name is filled from the registration, cut to 45
            // characters. The document number prefers the CNPJ over the CPF.
            if (!itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                geral_relacionamento geralRelacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
                if (geralRelacionamento != null && (geralRelacionamento.nume_codigo_reduzido > 10 || nomeConsumidorTextBox.Text.StartsWith("CLIENTE")))
                {
                    nomeConsumidorTextBox.Text = geralRelacionamento.nome_razao_social.Trunca(45);
                    if (!string.IsNullOrEmpty(geralRelacionamento.nume_cnpj))
                        cpfCnpjConsumidorTextBox.Text = geralRelacionamento.nume_cnpj;
                    else if (!string.IsNullOrEmpty(geralRelacionamento.nume_cpf))
                        cpfCnpjConsumidorTextBox.Text = geralRelacionamento.nume_cpf;

                } 
            }

            // The result of StatusClienteAprovado is not used here; the call is made only for its
            // prompts and focus changes. All shortcut labels are then set to "?", which the
            // LostKeyboardFocus handlers above put back.
            if (EstaAlterandoCliente) cpfCnpjConsumidorTextBox.Text = " ";
            StatusClienteAprovado();

            vendedorButton.Atalho = nfeButton.Atalho = frentistaButton.Atalho = espelhoButton.Atalho = ticketButton.Atalho = nfceButton.Atalho = rastrearFinanceiroButton.Atalho = observacoesButton.Atalho = "?";
        }

        /// <summary>
        /// Returns false and focuses the customer box when no customer is linked or none is found.
        /// Returns true at once for customers whose online debt check flag is off. Otherwise it
        /// runs the overdue and restriction checks, and the L.U. warning does not change the
        /// result.
        /// </summary>
        private bool StatusClienteAprovado()
        {
            //Fator Restrição: Cadastro com a Flag 'Apenas atendimento' marcada ( C.R.) - Somente C.R.
            //Fator LU - Venda superior ao limite de crédito (Somente com Contas a Receber)
            geral_relacionamento dadosCliente;
            ralritor_venda itemAtual = View.CurrentItem as ralritor_venda;
            if (itemAtual.codi_relacionamento_cliente.EstaNuloOuZero())
            {
                clienteTextBox.Focus();
                return false;

            }
            dadosCliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente);
            if (dadosCliente == null)
            {
                clienteTextBox.Focus();
                return false;
            }

            if (dadosCliente.stat_checar_debito_online == false) return true;

            // A sale with no payment method gets modality 0, which skips the modality-based checks
            // below.
            short? modalidadeVenda = itemAtual.codi_forma_pagamento == null ? 0 : Contexto.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == itemAtual.codi_forma_pagamento).codi_modalidade_venda;

            if (dadosCliente.nume_codigo_reduzido > 10 && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_CHECAR_CONTAS_VENCIDAS_EM_ABERTO) =="S")
            {
                string mensagem = "";
                decimal soma = 0;

                DateTime dataVenda = itemAtual.data_venda.Value.Date;
                // Every open bill due before the sale date goes into the total. Lines are added to
                // the message only while it is shorter than 100 characters, so the total can cover
                // more documents than the message lists.
                foreach (cash_conta_receber r in Contexto.cash_conta_receber.Where(p => p.codi_relacionamento == itemAtual.codi_relacionamento_cliente && p.valo_aberto > 0 && p.data_vencimento < dataVenda).OrderBy(q => q.data_vencimento))
                {
                    if (mensagem.Length < 100) mensagem += "Docum.Nº " + r.nume_documento + " Emissão:" + r.data_emissao.Value.ToShortDateString() + " Vencto:" + r.data_vencimento.Value.ToShortDateString() + " Em Aberto R$ " + $"{r.valo_aberto:###,###,##0.00}" + "\n";
                    soma += r.valo_aberto ?? 0;
                }
                if (!string.IsNullOrEmpty(mensagem))
                {
                    // Choosing Cancel rejects the customer; OK lets the checks go on.
                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Cliente com Contas a Receber Vencidas no valor Total de R$ " + $"{soma:###,###,##0.00}" +":\n" + mensagem, CorFundo._Azul, BotoesVisiveis._OkCancelar) == BotaoSelecao._Cancelar)
                    {
                        clienteTextBox.Focus();
                        return false;
                    }
                }
            }
            // Only modalities 4, 5 and 6 get the restriction and credit checks.
            if (modalidadeVenda >=4 && modalidadeVenda < 7)
            {
                if (dadosCliente.stat_restricao)
                {
                    // Users without the restricted-customer permission are stopped here. Users who
                    // have it still have to confirm the sale.
                    if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Movimento_PermiteVendaAClienteComRestricaoSN, TipoPermissao._Acessar, null, false, false))
                    {
                        MensagemAlerta.Exibe(dadosCliente.nome_razao_social + "\n" + "Status C.R.", CorFundo._Amarelo);
                        clienteComboBox.Focus();
                        return false;
                    }

                    if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", o Cliente" + "\n" + dadosCliente.nome_razao_social + "\n" + "está com cadastro 'C.R.'" + "\n" + "Continua a Venda ? ", CorFundo._Amarelo) == BotaoSelecao._Nao)
                    {
                        clienteComboBox.Focus();
                        return false;
                    }
                }


                // For modalities 5 and 6, a customer whose reduced code is above 10 gets the L.U.
                // warning when anonymous credit sales are not allowed and the available limit,
                // with null read as 0, is not above valo_liquido. For example, a limit of 100
                // against a net value of 150 shows the warning, but true is still returned.
                if ( modalidadeVenda > 4 && dadosCliente.nume_codigo_reduzido > 10 && GerenciadorParametros.ObterParametro(EmpresaRegistrada, Parametros.E_PERMITIR_VENDA_A_PRAZO_PARA_CLIENTES_ANONIMOS)!="S" && (dadosCliente.limi_disponivel ?? 0) <= itemAtual.valo_liquido)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Cadastro com Status" + "\n" + "      L.U.", CorFundo._Amarelo);
                }
            }
            
            return true;

        }

        private void espelhoButton_OnClick(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            int yLinhaVazia = 0;
            // The access point's printer model code is turned into a string with
            // ConversorModeloImpressora and passed to the ticket printer, with zero blank lines.
            string modeloImpressora = new Titanium.Utilitarios.ConversorModeloImpressora().Convert(PontoDeAcesso.mode_impressora_ticket, null, null, null).ToString();
            Relatorios.GeradorTicket relatorio = new Relatorios.GeradorTicket(View.CurrentItem as ralritor_venda, Contexto);
            relatorio.ImprimeTicket(yLinhaVazia, false, modeloImpressora);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        private void valorDescontoTextBox_LostKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Leaving this box for any TitaniumButton simulates Return.
            if (e.NewFocus is TitaniumButton) KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }
    }

}
