/*
 * Handles what happens around saving, cancelling and editing an invoice in the detail grid. After
 * a save, it may offer to transmit the electronic document or post a stock entry. On cancel, it
 * deletes a draft and gives back the number it reserved. Before an edit, it checks the company
 * setup and locks the fields of finished documents. AtualizaListaCfop works out the emitter and
 * recipient states and fills the CFOP combo to match. Most methods read the invoice from
 * View.CurrentItem and save through the shared Contexto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MouseKeyboardLibrary;
using Titanium;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Lógica interna para GridDetalheNotaFiscal
    /// </summary>
    public partial class GridDetalheNotaFiscal : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Runs after the parent detail saves. It returns false only when the payment-total check
        /// fails. If the user declines transmission, or the dialog throws, execution still falls
        /// through to the totals, filter and manifest steps, and the method returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // The result is used below without a null check, so a current item of type fiscal_nfe
            // is a precondition here.
            fiscal_nfe nfAtual = View.CurrentItem as fiscal_nfe;
            const int codigoSemPagamento = 90;
            bool resultado = true;

            // Transmission is offered only when the list type is not "T", the model is 55 or 65,
            // the status is "GRAVADA" and tipo_ind_emit is "0". When this test fails, the else-if
            // below may post a stock entry instead.
            if (ListaNotasFiscais.TipoNotaFiscal != "T" && (nfAtual.ide_mod == "55" || nfAtual.ide_mod == "65") &&
                nfAtual.situ_nfe == "GRAVADA" && nfAtual.tipo_ind_emit == "0")
            {
                if (MensagemAlerta.Pergunta("Posso transmitir a " + (nfAtual.ide_mod == "55" ? "NF-e" : "NFC-e") + " ?",
                        CorFundo.Vermelho, BotoesVisiveis.SimNao) == BotaoSelecao.Sim)
                {
                    // Applies only to list type "S". Transmission is blocked when payments exist,
                    // their sum differs from total_ICMSTot_vNF, and none uses modality 90.
                    // Example: a total of 100 with payments of 60 and 30 (sum 90), none of them
                    // 90, shows the warning. Having no payments, or adding one with modality 90,
                    // skips the check.
                    if (ListaNotasFiscais.TipoNotaFiscal == "S" &&
                        nfAtual.fiscal_nfe_modalidade_pagamento.Any() &&
                        nfAtual.total_ICMSTot_vNF != nfAtual.fiscal_nfe_modalidade_pagamento.Sum(p => p.valo_modalidade) &&
                        nfAtual.fiscal_nfe_modalidade_pagamento.All(p =>
                            p.nume_modalidade != codigoSemPagamento))
                    {
                        MensagemAlerta.Exibe(
                            UsuarioRegistrado.nome_usuario +
                            ", o Valor das Faturas/Duplicatas está diferente do Valor Total da NF-e.",
                            CorFundo.Amarelo);
                        // Focus goes to the parcel button and false is returned, so the document
                        // is not sent until the payments match.
                        detalharParcelasButton.Focus();
                        return false;
                    }

                    // For model 65, the dates are set to today when the emission month is the
                    // current month, and the exit time is set to now. This is saved before the key
                    // is built.
                    if (nfAtual.ide_mod == "65")
                    {
                        if (nfAtual.ide_dEmi.Value.ToString("yyyyMM") == DateTime.Today.ToString("yyyMM"))
                            nfAtual.data_sped = nfAtual.ide_dSaiEnt = nfAtual.ide_dEmi = DateTime.Today;
                        // The seconds are dropped, so the stored time is whole minutes.
                        nfAtual.ide_hSaiEnt = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
                        Contexto.SaveChanges();
                    }

                    // The access key is built on the same nfAtual instance that is handed to the
                    // transmission dialog.
                    GeradorNFe.MontaChave(nfAtual);

                    var selecaoGeracaoXml =
                        new SelecaoTransmissaoNFe(nfAtual, Contexto, AcaoNfe.TRANSMITIR, "", 0, 0, "", false,
                            TipoManifestacaoNFe.Ciencia);
                    // Runs when the dialog closes. Only on a confirmed result, for tipo_ind_emit
                    // "0", and only when this control sits in a ListaNotasFiscais window, does it
                    // move that window to the next document.
                    selecaoGeracaoXml.Closed += delegate
                    {
                        if (selecaoGeracaoXml.DialogResult != true) return;

                        if (nfAtual.tipo_ind_emit == "0" &&
                            System.Windows.Window.GetWindow(this)?.GetType() == typeof(ListaNotasFiscais))
                            ((ListaNotasFiscais) (object) System.Windows.Window.GetWindow(this))?.MoveToNextDocument(null, null);
                    };
                    // Setting the owner ties the modal dialog to the window that hosts this
                    // control.
                    selecaoGeracaoXml.Owner = Window.GetWindow(this);

                    // An exception thrown while the dialog runs is shown to the user instead of
                    // propagating, so the method goes on and returns true.
                    try
                    {
                        selecaoGeracaoXml.ShowDialog();
                    }
                    catch (Exception exception)
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", ocorreu um erro ao processar a transmissão: " + exception.Message, CorFundo.Vermelho);
                    }
                }
            }
            else if ("TE".Contains(ListaNotasFiscais.TipoNotaFiscal) &&
                GerenciadorParametros.ObterParametro(EmpresaRegistrada,
                    Parametros.E_ENTRADA_AUTOMATICA_NO_ESTOQUE_AO_GRAVAR_NOTA_FISCAL_DE_ENTRADA_SN) == "S")
            {
                // Reached only when the transmission condition failed, the list type is "T" or
                // "E", and the automatic stock-entry parameter is "S". It reuses the stock
                // button's handler with null arguments.
                MensagemStatus.ExibeStatus("Aguarde...GRAVANDO a Entrada no Estoque.", CorFundo.Azul);
                entradaEstoqueButton_OnClick(null, null);
            }

            // Totals are recomputed on every path that does not return early, including a declined
            // transmission.
            AtualizaTotaisNotaFiscal();

            // Widens the filter range so the saved date stays inside it. A date before the start
            // moves the start back, and a date after the end moves the end forward. Example: a
            // range of the 1st to the 31st and a date on the previous month's 28th sets the start
            // to that 28th. A null date compares false both ways, so the range is left alone.
            if (nfAtual.ide_dSaiEnt < SelecaoFiltroNotaFiscal.DataInicialAtual)
                SelecaoFiltroNotaFiscal.DataInicialAtual = nfAtual.ide_dSaiEnt ?? DateTime.MinValue;
            else if (nfAtual.ide_dSaiEnt > SelecaoFiltroNotaFiscal.DataFinalAtual)
                SelecaoFiltroNotaFiscal.DataFinalAtual = nfAtual.ide_dSaiEnt ?? DateTime.MinValue;

            // When the confirmation-manifest button is visible and the record was being inserted,
            // that manifest runs right after the save.
            if (manifestarConfirmacaoButton.Visibility == Visibility.Visible && EstaIncluindo)
                manifestarConfirmacaoButton_OnClick(null, null);

            return true;
        }

        /// <summary>
        /// Cancel hook. Only an invoice in status "EM DIGITAÇÃO" is deleted. With no current item
        /// or any other status, it returns true and changes nothing.
        /// </summary>
        public bool AoCancelar()
        {
            var nfAtual = View.CurrentItem as fiscal_nfe;
            if (nfAtual == null) return true;
            if (nfAtual.situ_nfe == "EM DIGITAÇÃO")
            {
                // The invoice is read again from the context by codi_nfe, and this copy is the one
                // deleted.
                var nf = Contexto.fiscal_nfe.First(p => p.codi_nfe == nfAtual.codi_nfe);

                // Items and payments are copied with ToList before deletion, so DeleteObject does
                // not change the collection being enumerated. They are removed before their parent
                // invoice.
                nfAtual.fiscal_nfe_item.ToList().ForEach(Contexto.fiscal_nfe_item.DeleteObject);
                nfAtual.fiscal_nfe_modalidade_pagamento.ToList()
                    .ForEach(Contexto.fiscal_nfe_modalidade_pagamento.DeleteObject);

                Contexto.fiscal_nfe.DeleteObject(nf);
                // StoreWins reloads the emitter rows from the database, so the number comparison
                // below uses stored values, not cached ones.
                Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.fiscal_emissor_nf);
                var emissor =
                    Contexto.fiscal_emissor_nf.First(p => p.codi_empresa == EmpresaRegistrada.codi_empresa);
                // Gives the number back only if no later document took it. Models 65 and 55 keep
                // separate counters. Example: with ide_nNF 150 and a next number of 151, the next
                // number becomes 150; if the next number is already 152, it stays.
                if (nfAtual.ide_mod == "65" && emissor.nume_proxima_nfce == nfAtual.ide_nNF + 1)
                    emissor.nume_proxima_nfce = nfAtual.ide_nNF;
                else if (nfAtual.ide_mod == "55" && emissor.nume_proxima_nfe == nfAtual.ide_nNF + 1)
                    emissor.nume_proxima_nfe = nfAtual.ide_nNF;

                // One SaveChanges commits the deletions and the counter rollback together, and
                // then the parent leaves edit mode.
                Contexto.SaveChanges();
                this.TryFindParent<DetalheBase>().EstaEditando = false;
            }

            return true;
        }


        /// <summary>
        /// Guard before an edit or insert. It returns false, in this order, on a missing tax
        /// regime, a missing state registration, a stock entry already posted, or a company not set
        /// up as an emitter. Otherwise it returns true, locking fields first when the document is
        /// finished.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            if (string.IsNullOrEmpty(EmpresaRegistrada.codi_regime_tributario))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", Falta informar o Regime Tributário no Cadastro da Empresa (Ambitente)",
                    CorFundo.Vermelho);
                return false;
            }

            if (string.IsNullOrEmpty(EmpresaRegistrada.nume_inscricao_estadual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", Falta informar a Inscrição Estadual da Empresa (Ambitente)",
                    CorFundo.Vermelho);
                return false;
            }

            // The stock-entry button showing the title "Cancelar Entrada no ESTOQUE" is how this
            // code detects that the entry was already posted.
            if (entradaEstoqueButton.Visibility == Visibility.Visible &&
                entradaEstoqueButton.Titulo == "Cancelar Entrada no ESTOQUE")
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", Já foi lançada a Entrada Automática no Estoque.",
                    CorFundo.Vermelho);
                return false;
            }

            if (!Contexto.fiscal_emissor_nf.Any(p => p.codi_empresa == EmpresaRegistrada.codi_empresa))
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", Falta cadastrar a Empresa como Emissor de Documento Fiscal.",
                    CorFundo.Vermelho);
                return false;
            }

            // The company checks above run even when there is no current invoice.
            var nfAtual = View.CurrentItem as fiscal_nfe;
            if (nfAtual == null) return true;

            AtualizaTotaisNotaFiscal();

            // This is a substring test against the joined status names. "CANCELADA" or "IMPORTADA"
            // matches and "GRAVADA" does not, so only these statuses get the locks below.
            if (!"TRANSMITIDA_CANCELADA_INUTILIZADA_DENEGADA_IMPORTADA".Contains(nfAtual.situ_nfe)) return true;
            numeroNfeTextBox.defineEditavel(false);
            serieTextBox.defineEditavel(false);
            dataEmissaoTextBox.defineEditavel(false);
            finalidadeNFeComboBox.defineEditavel(false);
            nfReferenciadaButton.Focusable = false;
            horaMovimentoTextBox.defineEditavel(false);
            // The login "SUPORTE" keeps the recipient, key and protocol fields editable. For every
            // other user, these are locked too.
            if (UsuarioRegistrado.logi_usuario != "SUPORTE")
            {
                relacionamentoDestinatarioComboBox.defineEditavel(false);
                relacionamentoDestinatarioPesquisaButton.IsEnabled = false;
                chaveAcessoTextBox.defineEditavel(false);
                protocoloTextBox.defineEditavel(false);
                dataHoraProtocoloTextBox.defineEditavel(false);
            }

            freteTextBox.defineEditavel(false);
            outrasDespesasTextBox.defineEditavel(false);
            segurosTextBox.defineEditavel(false);
            descontosTextBox.defineEditavel(false);

            return true;
        }


        /// <summary>
        /// Required by IDetalheGrid; nothing runs when editing ends.
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// The two checks are independent. Insert adds an item only while the parent is editing.
        /// Ctrl+K opens cancellation only when its button is visible. Each one marks the key
        /// handled.
        /// </summary>
        private void GridDetalheNotaFiscal_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Insert && this.TryFindParent<DetalheBase>().EstaEditando)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }

            if (e.Key == Key.K && (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
                cancelamentoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                cancelamentoButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Deletes the selected item and saves at once through the parent. It refuses when the
        /// parent's save button is hidden, when the invoice is imported, or when its status is
        /// transmitted, denied or cancelled.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (this.TryFindParent<DetalheBase>().gravarButton.Visibility != Visibility.Visible)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", a Nota Fiscal não está em modo de alteração ou não pode ser alterada.",
                    CorFundo.Azul);
                return;
            }

            var itemAtual = View.CurrentItem as fiscal_nfe;
            if (itemAtual.situ_nfe == "IMPORTADA")
            {
                MensagemAlerta.Exibe(
                    UsuarioRegistrado.nome_usuario + ", os itens de NF Importada pelo XML não podem ser excluídos.",
                    CorFundo.Amarelo);
                return;
            }

            // This is a substring test against the joined names, so the status text is shown back
            // in the message.
            if ("TRANSMITIDA_DENEGADA_CANCELADA".Contains(itemAtual.situ_nfe))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", essa nota já foi " + itemAtual.situ_nfe + ".",
                    CorFundo.Azul);
                return;
            }

            var item = itensNotaFiscalDataGrid.SelectedItem as fiscal_nfe_item;
            if (item == null) return;
            // The item is removed in the context and the totals are recomputed before
            // GravaRegistro(true) saves. An error from the save is shown in a message box.
            Contexto.fiscal_nfe_item.DeleteObject(item);

            AtualizaTotaisNotaFiscal();
            try
            {
                if (this.TryFindParent<DetalheBase>().GravaRegistro(true))
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.",
                        CorFundo.Verde);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }
            // A Tab key press is simulated on every path that gets past the early returns, whether
            // or not the save worked.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Rebuilds the CFOP list from the current invoice on each data transfer. If a referenced
        /// company or relationship is not found, it returns before touching the combo. The
        /// counter-pickup panel has already been collapsed by then.
        /// </summary>
        private void AtualizaListaCfop(object sender, DataTransferEventArgs dataTransferEventArgs)
        {
            if (View == null || View.CurrentItem == null || cfopComboBox == null) return;
            var itemAtual = View.CurrentItem as fiscal_nfe;

            retiradaBalcaoStackPanel.Visibility = Visibility.Collapsed;

            // List type "T" takes the emitter from a relationship ("R"). Any other type uses the
            // emitter company first, then the emitter relationship. If both are empty, the
            // municipality stays 0.
            var tipoEntradaSaida = ListaNotasFiscais.TipoNotaFiscal == "T" ? "R" : "E";
            var codigoMunicipioEmitente = 0;
            if (tipoEntradaSaida == "E")
            {
                if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_empresa_emitente))
                {
                    var empresa =
                        Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == itemAtual.codi_empresa_emitente);
                    if (empresa == null) return;
                    codigoMunicipioEmitente = empresa.codi_municipio ?? 0;
                }
                else if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_emitente))
                {
                    var relacionamento =
                        Contexto.geral_relacionamento.FirstOrDefault(p =>
                            p.codi_relacionamento == itemAtual.codi_relacionamento_emitente);
                    if (relacionamento == null) return;
                    codigoMunicipioEmitente = relacionamento.codi_municipio ?? 0;
                }
            }
            else if (tipoEntradaSaida == "R")
            {
                if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_emitente)) return;
                var relacionamento =
                    Contexto.geral_relacionamento.FirstOrDefault(
                        p => p.codi_relacionamento == itemAtual.codi_relacionamento_emitente);
                if (relacionamento == null) return;
                codigoMunicipioEmitente = relacionamento.codi_municipio ?? 0;
                // For type "T", the recipient is forced onto the registered-company path below.
                itemAtual.tipo_destinatario = "E";
            }

            string tipoDestinatario = itemAtual.tipo_destinatario;

            var codigoMunicipioDestinatario = 0;
            cnpjDestinatarioStackPanel.Visibility = cpfDestinatarioStackPanel.Visibility = Visibility.Collapsed;
            // Reset on every call, so a recipient that is a company or has no relationship counts
            // as "F".
            DestPessoaFisicaJuridica = "F";
            switch (tipoDestinatario)
            {
                case "E":
                {
                    // An empty recipient company defaults to the registered company, and the
                    // relationship recipient is cleared.
                    if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_empresa_destinatario))
                        itemAtual.codi_empresa_destinatario = EmpresaRegistrada.codi_empresa;
                    var empresa =
                        Contexto.sistema_empresa.FirstOrDefault(p =>
                            p.codi_empresa == itemAtual.codi_empresa_destinatario);
                    if (empresa == null) return;
                    codigoMunicipioDestinatario = empresa.codi_municipio ?? 0;
                    itemAtual.codi_relacionamento_destinatario = 0;
                    break;
                }
                case "R":
                {
                    // When the invoice has no recipient relationship, the combo's selected value
                    // is parsed as a short and stored.
                    if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario) &&
                        relacionamentoDestinatarioComboBox != null &&
                        relacionamentoDestinatarioComboBox.SelectedValue != null)
                        itemAtual.codi_relacionamento_destinatario =
                            short.Parse(relacionamentoDestinatarioComboBox.SelectedValue.ToString());

                    // With no recipient relationship, the emitter's municipality is reused. Both
                    // sides then resolve to the same state.
                    if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento_destinatario))
                    {
                        codigoMunicipioDestinatario = codigoMunicipioEmitente;
                        cpfTextBox.Focusable = true;
                    }
                    else
                    {
                        cpfTextBox.Focusable = cnpjTextBox.Focusable = false;
                        var relacionamento =
                            Contexto.geral_relacionamento.FirstOrDefault(p =>
                                p.codi_relacionamento == itemAtual.codi_relacionamento_destinatario);
                        if (relacionamento == null) return;

                        DestPessoaFisicaJuridica = relacionamento.tipo_fisica_juridica;
                        if (DestPessoaFisicaJuridica == "J")
                        {
                            // The CNPJ or CPF is copied into the invoice only when
                            // nume_codigo_reduzido is above 10: a value of 11 copies it, 10 does
                            // not. An empty number in the relationship leaves its text box
                            // focusable.
                            if (relacionamento.nume_codigo_reduzido > 10)
                            {
                                itemAtual.ide_dest_cnpj = relacionamento.nume_cnpj;
                                itemAtual.ide_dest_cpf = "";
                            }

                            if (string.IsNullOrEmpty(relacionamento.nume_cnpj)) cnpjTextBox.Focusable = true;
                        }
                        else
                        {
                            if (relacionamento.nume_codigo_reduzido > 10)
                            {
                                itemAtual.ide_dest_cnpj = "";
                                itemAtual.ide_dest_cpf = relacionamento.nume_cpf;
                            }

                            if (string.IsNullOrEmpty(relacionamento.nume_cpf)) cpfTextBox.Focusable = true;
                        }

                        // A null or zero recipient municipality falls back to the emitter's
                        // municipality.
                        if (GerenciadorObjetos.EstaNuloOuZero(relacionamento.codi_municipio))
                            codigoMunicipioDestinatario = codigoMunicipioEmitente;
                        else codigoMunicipioDestinatario = relacionamento.codi_municipio.Value;
                    }

                    // Which document panel is shown depends only on whether ide_dest_cnpj is
                    // filled, not on the F/J type.
                    if (string.IsNullOrEmpty(itemAtual.ide_dest_cnpj))
                    {
                        cnpjDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                        cpfDestinatarioStackPanel.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        cnpjDestinatarioStackPanel.Visibility = Visibility.Visible;
                        cpfDestinatarioStackPanel.Visibility = Visibility.Collapsed;
                    }

                    break;
                }
            }

            // "??" stays when the municipality code is 0 or is not found. Code -1 is labelled "EX"
            // without a lookup.
            var siglaMunicipioEmitente = "??";
            var siglaMunicipioDestinatario = "??";

            if (codigoMunicipioEmitente == -1) siglaMunicipioEmitente = "EX";
            if (codigoMunicipioDestinatario == -1) siglaMunicipioDestinatario = "EX";

            if (codigoMunicipioEmitente > 0)
            {
                var municipioEmitente =
                    Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipioEmitente);
                if (municipioEmitente == null)
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario +
                        ", o Município do Endereço do Emitente da NF-e foi recusado.", CorFundo.Amarelo);
                else siglaMunicipioEmitente = municipioEmitente.esta_municipio;
            }

            if (codigoMunicipioDestinatario > 0)
            {
                var municipioDestinatario =
                    Contexto.sistema_municipio.FirstOrDefault(p => p.codi_municipio == codigoMunicipioDestinatario);
                if (municipioDestinatario == null)
                    MensagemAlerta.Exibe(
                        UsuarioRegistrado.nome_usuario +
                        ", o Município do Endereço do Destinatário da NF-e foi recusado.", CorFundo.Amarelo);
                else siglaMunicipioDestinatario = municipioDestinatario.esta_municipio;
            }

            // Sets the CFOP scope. Matching states give "E": "SP" with "SP", or even "??" with
            // "??". A recipient of type "J" with stat_retirada_balcao set also gives "E". Either
            // side "EX" gives "N". Any other pair, such as "SP" with "RJ", gives "I".
            if (siglaMunicipioDestinatario == siglaMunicipioEmitente && siglaMunicipioDestinatario != "EX" ||
                DestPessoaFisicaJuridica == "J" && itemAtual.stat_retirada_balcao)
                TipoCfopEstadualInter = "E";
            else if (siglaMunicipioDestinatario == "EX" || siglaMunicipioEmitente == "EX")
                TipoCfopEstadualInter = "N";
            else TipoCfopEstadualInter = "I";

            tituloCfopLabel.Content = $"CFOP - Classificação Fiscal de Operação - Destino {siglaMunicipioDestinatario}";

            // The current CFOP is kept so it can be selected again after the list is swapped. A
            // null CFOP becomes 0, which selects the default row.
            short codigoCfop = itemAtual.codi_cfop ?? 0;

            var listaCfop = new List<ItemCaixaCombinacao>();
            // TipoCfopEntradaSaida "E" picks the entry lists, and any other value picks the exit
            // lists.
            if (TipoCfopEntradaSaida == "E")
            {
                if (TipoCfopEstadualInter == "E") listaCfop = new CfopEntradaEstadualItem().ListaItens;
                else if (TipoCfopEstadualInter == "I") listaCfop = new CfopEntradaInterestadualItem().ListaItens;
                else if (TipoCfopEstadualInter == "N") listaCfop = new CfopEntradaExteriorItem().ListaItens;
            }
            else
            {
                if (TipoCfopEstadualInter == "E") listaCfop = new CfopSaidaEstadualItem().ListaItens;
                else if (TipoCfopEstadualInter == "I")
                {
                    listaCfop = new CfopSaidaInterestadualItem().ListaItens;
                }
                else if (TipoCfopEstadualInter == "N") listaCfop = new CfopSaidaExteriorItem().ListaItens;

                // For exit operations, the counter-pickup option is shown when the recipient is
                // "J" or the scope is not "E".
                if (DestPessoaFisicaJuridica == "J" || TipoCfopEstadualInter != "E")
                    retiradaBalcaoStackPanel.Visibility = Visibility.Visible;
            }

            // The default row with value 0 is put at the top, after the scope-specific list is
            // chosen.
            listaCfop.Insert(0, new ItemCaixaCombinacao(null, 0, "OPERAÇÃO PADRÃO DOS ITENS"));
            cfopComboBox.ItemsSource = listaCfop;
            cfopComboBox.SelectedValue = codigoCfop;
        }

        /// <summary>
        /// The Delete key deletes the selected item and the Enter key opens it, as a double click
        /// does. Both mark the key handled.
        /// </summary>
        private void ItensNotaFiscalDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                excluirItemButton_OnClick(null, null);
            }

            if (e.Key == Key.Return)
            {
                e.Handled = true;
                ItensNotaFiscalDataGrid_OnMouseDoubleClick(null, null);
            }
        }
    }
}
