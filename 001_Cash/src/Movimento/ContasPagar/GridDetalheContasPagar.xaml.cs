/*
 * Code-behind for a WPF detail grid that edits the current cash_conta_pagar of a shared
 * BindingListCollectionView and answers the host's IDetalheGrid hooks. InicializaNovo adds a new
 * item with defaults. AntesDeGravar validates it, fills derived fields, keeps the linked payroll
 * and commission rows in step, and requires a rateio dialog before it lets a save proceed.
 * DepoisDeGravar offers printing and payment entry and widens the static list filter.
 * AtualizaValor recomputes net, paid and open values and the situation from the child collections;
 * most dialogs call it when they finish. Several button handlers change child rows and call
 * SaveChanges on the shared Contexto themselves, and the favorecido and debit checkbox handlers
 * switch which panels are shown.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.VendedoresRepresentantes;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContasPagar
{
    /// <summary>
    /// Interação lógica para GridDetalheContasPagar.xam
    /// </summary>
    public partial class GridDetalheContasPagar : IDetalheGrid
    {
        /// <summary>
        /// Fixed permission value that the grid reports to its host through IDetalheGrid.
        /// </summary>
        public Enum PermissaoTela { get; } = Permissoes.Cash_Movimento_ContasAPagarTL;
        /// <summary>
        /// Created empty in the constructor, so the host never receives a null list.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }
        /// <summary>
        /// Field that receives focus for a new record; InicializaNovo attaches its focus handler to
        /// this element.
        /// </summary>
        public UIElement PrimeiroCampo => numeroDocumentoTextBox;
        /// <summary>
        /// Per instance, so each grid keeps the view taken from DetalheContasPagar.View in its
        /// own constructor.
        /// </summary>
        private System.Windows.Data.BindingListCollectionView View;
        public System.Windows.Data.BindingListCollectionView ViewAtual => View;
        /// <summary>
        /// Exposes the panel that holds the bound fields, so the host can reach the editable
        /// controls.
        /// </summary>
        public System.Windows.Controls.Panel ContainerCampos => camposGrid;

        /// <summary>
        /// Entity context passed in by the host. Every AddNew result, DeleteObject and SaveChanges
        /// in this grid goes through it, so a SaveChanges fired from a dialog handler also commits
        /// any other change pending in the same context.
        /// </summary>
        private readonly CashEntidades Contexto;

        /// <summary>
        /// Takes the host's context. The entity set becomes the DataContext before
        /// InitializeComponent, so the XAML bindings are created against it.
        /// </summary>
        public GridDetalheContasPagar(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.cash_conta_pagar;
            ErrosValidacao = new List<string>();
            View = DetalheContasPagar.View;

            InitializeComponent();
        }

        /// <summary>
        /// Runs when the grid loads. It refreshes the totals, decides whether the commission panel
        /// shows, and applies the favorecido layout. For a record that is already saved, it then
        /// locks fields tied to payroll and restores the payroll and commission debit fields from
        /// the related rows.
        /// </summary>
        private void GridDetalheContasPagar_OnLoaded(object sender, RoutedEventArgs e)
        {
            AtualizaValor(null, null);
            var itemAtual = View.CurrentItem as cash_conta_pagar;
            // The commission panel is hidden when the item already debits the employee file, or
            // when the system name is not "FARM-S" and the UTILIZA_CONTROLE_DE_COMISSAO_SN
            // parameter is not "S". Example: system "FARM-S" with no employee debit gives Visible,
            // whatever the parameter says.
            debitaContaComissaoStackPanel.Visibility =
                (itemAtual != null && itemAtual.stat_debita_ficha_funcionario) ||
                (Login.NomeSistema.ToUpper() != "FARM-S" &&
                 (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.UTILIZA_CONTROLE_DE_COMISSAO_SN) != "S"))
                    ? Visibility.Collapsed
                    : Visibility.Visible;

            // An empty type is set to "R" before the layout handler runs; otherwise the handler's
            // switch would reach its default branch and show the free-text name panel.
            if (String.IsNullOrEmpty(itemAtual.tipo_favorecido))
                itemAtual.tipo_favorecido = "R";
            // Called directly with null arguments to apply the panel layout for the loaded item's
            // type.
            tipoFavorecidoComboBox_SourceUpdated(null, null);

            // A record that is not yet persisted has code 0. Nothing after this line runs for it,
            // because the lock check and both debit lookups are keyed on codi_conta_pagar.
            if (itemAtual.codi_conta_pagar == 0) return;

            if (itemAtual.tipo_favorecido == "U")
            {
                // When any payroll row names this account as its codi_conta_pagar_destino, the
                // value, favorecido type, employee combo and employee search button are disabled.
                if (Contexto.cash_folha_pagamento.Any(p => p.codi_conta_pagar_destino == itemAtual.codi_conta_pagar))
                {
                    valo_documentoTextBox.IsEnabled = tipoFavorecidoComboBox.IsEnabled =
                        funcionarioComboBox.IsEnabled = funcionarioPesquisaButton.IsEnabled = false;
                }
            }

            // Replays the checkbox handlers with null arguments, so the debit panels match the
            // stored flag without the user clicking.
            if (itemAtual.stat_debita_ficha_funcionario)
                debitaFuncionarioCheckBox_Checked(null, null);
            else debitaFuncionarioCheckBox_Unchecked(null, null);

            // Only the first linked payroll row fills the employee and date debit fields.
            var folhaPagamento = itemAtual.cash_folha_pagamento.FirstOrDefault();
            if (folhaPagamento != null)
            {
                funcionarioDebitoComboBox.SelectedValue = folhaPagamento.codi_funcionario;
                dataDebitoFuncionarioTextBox.Text = folhaPagamento.data_lancamento.Value.ToShortDateString();
            }

            if (itemAtual.stat_debita_conta_comissao)
                debitaContaComissaoCheckBox_Checked(null, null);
            else debitaContaComissaoCheckBox_Unchecked(null, null);

            // The commission row is read from the database query by account code, not from the
            // item's navigation collection, and the first match supplies the date and the vendor.
            var contaComisao = Contexto.cash_conta_comissao.FirstOrDefault(p => p.codi_conta_pagar == itemAtual.codi_conta_pagar);

            if (contaComisao != null)
            {
                dataDebitoComissaoTextBox.Text = contaComisao.data_movimento.Value.ToShortDateString();
                vendedorRepDebitoComboBox.SelectedValue = contaComisao.codi_vendedor_representante;
            }
        }

        /// <summary>
        /// AddNew puts a fresh entity into the view and makes it current. It starts with value 0,
        /// today's emission date, installment 1 of 1, favorecido type "R" and situation "EM
        /// DIGITAÇÃO"; AntesDeGravar later replaces that situation with "A PAGAR".
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            cash_conta_pagar contaPagarCriada = (cash_conta_pagar)View.AddNew();
            contaPagarCriada.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            contaPagarCriada.valo_documento = 0;
            contaPagarCriada.data_emissao = DateTime.Today.Date;
            contaPagarCriada.nume_parcela_atual = contaPagarCriada.nume_parcela_total = 1;
            contaPagarCriada.tipo_favorecido = "R";
            contaPagarCriada.situ_conta = "EM DIGITAÇÃO";

            // When a previous item is given, five fields are copied from it: carteira, emission
            // date, favorecido type, relacionamento and document type. Consecutive entries
            // therefore start from the last one. itemPrevio must be a cash_conta_pagar, because
            // the as-cast gives null for any other type.
            if (itemPrevio != null)
            {
                var cpPrevio = itemPrevio as cash_conta_pagar;
                contaPagarCriada.codi_carteira_cobranca = cpPrevio.codi_carteira_cobranca;
                contaPagarCriada.data_emissao = cpPrevio.data_emissao;
                contaPagarCriada.tipo_favorecido = cpPrevio.tipo_favorecido;
                contaPagarCriada.codi_relacionamento = cpPrevio.codi_relacionamento;
                contaPagarCriada.tipo_documento = cpPrevio.tipo_documento;
            }

            // The labels are reset to the literal "R$0,00" here instead of through AtualizaValor.
            valorAbertoLabel.Content = valorBrutoLabel.Content = valorAcrescimosLabel.Content = "R$0,00";
            valorDeducoesLabel.Content = valorLiquidoLabel.Content = valorPagoLabel.Content = "R$0,00";
            // Re-applies the panel layout for the type just set, which may have been copied from
            // itemPrevio.
            tipoFavorecidoComboBox_SourceUpdated(null, null);
            // Moves focus to the first field whenever its visibility changes. Each call to
            // InicializaNovo attaches another handler of this kind.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Pre-save hook; false cancels the save. The checks run in order, and each failure shows a
        /// message, focuses the offending field and returns. The order matters: favorecido name and
        /// payroll are settled first, then the mandatory rateio dialog, then commission, which
        /// reads codi_safra from the first rateio row the dialog produced.
        /// </summary>
        public bool AntesDeGravar()
        {
            if (View.CurrentItem == null) return false;
            var itemAtual = View.CurrentItem as cash_conta_pagar;

            // Rejects zero or negative values, for example -5 or 0,00. A null valo_documento makes
            // the lifted comparison false, so it does not stop here.
            if (itemAtual.valo_documento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", O valor do documento não pode ser negativo ou 0,00. Por favor, verifique.",
                    CorFundo.Amarela);
                valo_documentoTextBox.Focus();
                return false;
            }

            if (itemAtual.data_emissao > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", a Emissão não pode ser data futura.", CorFundo.Amarela);
                dataEmissaoTextBox.Focus();
                return false;
            }

            // Only new items with an emission date earlier than today are asked about; today's
            // date passes silently. Choosing the second button (No) cancels the save.
            if (View.IsAddingNew &&
                itemAtual.data_emissao < DateTime.Today &&
                MensagemAlerta.Pergunta("ATENÇÃO: A data de emissão da conta é diferente da data atual. " +
                                        "Confirma esse lançamento?", CorFundo.Cinza,
                    BotoesVisiveis.SimENao) == BotaoSelecao.Segundo)
            {
                dataEmissaoTextBox.Focus();
                return false;
            }

            if (itemAtual.data_vencimento < itemAtual.data_emissao)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", a data de vencimento não pode ser inferior à data de emissão.", CorFundo.Amarela);
                dataVencimentoTextBox.Focus();
                return false;
            }

            // Blocks a net value below what has already been paid. Example: net 100 with 120
            // already paid is rejected.
            if (itemAtual.valo_liquido < itemAtual.valo_liquidado)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", O valor LÍQUIDO não pode ser MENOR que o VALOR JÁ LIQUIDADO. Por favor, verifique.",
                    CorFundo.Amarela);
                valo_documentoTextBox.Focus();
                return false;
            }

            // A DRE expense date that is null or equal to the minimum value takes the due date.
            if (GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_despesa_dre))
                itemAtual.data_despesa_dre = itemAtual.data_vencimento;

            // Duplicate check against other records of the same company with the same document
            // number, relacionamento, due date and value. The user may still confirm; the second
            // button cancels the save.
            if (Contexto.cash_conta_pagar.Any(
                                  p =>
                                      p.nume_documento == itemAtual.nume_documento && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa &&
                                      p.codi_conta_pagar != itemAtual.codi_conta_pagar &&
                                      p.codi_relacionamento == itemAtual.codi_relacionamento &&
                                      p.data_vencimento == itemAtual.data_vencimento && p.valo_documento == itemAtual.valo_documento) &&
                              MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario +
                                                      ", este nº de Documento com o MESMO VALOR já está lançado no Conta a Pagar nº " +
                                                      itemAtual.codi_conta_pagar +
                                                      ". Você quer gravar assim mesmo ?", CorFundo.Cinza, BotoesVisiveis.SimENao) ==
                              BotaoSelecao.Segundo)
                return false;

            // Recomputes valo_liquido before it is copied into the payroll and commission rows
            // below.
            AtualizaValor(null, null);
            itemAtual.situ_conta = "A PAGAR";

            // Fills nome_favorecido from the picker that matches the type. "R" uses the
            // relacionamento's razão social cut to 60 characters, "U" uses the employee name, and
            // "V" opens a separate TitaniumEntidades context on Login.ConexaoStringTitanium,
            // disposed by using. First throws when no row matches the code.
            if (itemAtual.tipo_favorecido == "R" && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_relacionamento))
                itemAtual.nome_favorecido =
                    Contexto.geral_relacionamento.First(p => p.codi_relacionamento == itemAtual.codi_relacionamento).nome_razao_social
                        .Trunca(60);
            else if (itemAtual.tipo_favorecido == "U" && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_funcionario))
                itemAtual.nome_favorecido =
                    Contexto.geral_funcionario.First(p => p.codi_funcionario == itemAtual.codi_funcionario).nome_funcionario;
            else if (itemAtual.tipo_favorecido == "V" && !GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_vendedor_representante))
                using (TitaniumEntidades contextoGeral = new TitaniumEntidades(Login.ConexaoStringTitanium))
                    itemAtual.nome_favorecido = contextoGeral.geral_vendedor_representante.First(
                        p => p.codi_vendedor_representante == itemAtual.codi_vendedor_representante).nome_razao_social;

            // Employee-file debit. The date comes from the text box. An unparseable text such as
            // the empty mask leaves DateTime.MinValue, so any real emission date is later than it
            // and the check below rejects the save.
            if (itemAtual.stat_debita_ficha_funcionario)
            {
                DateTime dataDebito;
                DateTime.TryParse(dataDebitoFuncionarioTextBox.Text, out dataDebito);

                if (itemAtual.data_emissao > dataDebito)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                        ", a Data do débito na Ficha do Funcionário não pode ser anterior à emissão " +
                                        "do Documento, verifique.", CorFundo.Amarela);
                    dataDebitoFuncionarioTextBox.Focus();
                    return false;
                }

                if (funcionarioDebitoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente o Funcionário.", CorFundo.Amarela);
                    funcionarioDebitoComboBox.Focus();
                    return false;
                }

                // Looks up the payroll event whose nume_evento is 10. If it is missing,
                // codi_evento is set to 0.
                var eventoFolhaPagamento = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 10);
                // Reuses the first existing payroll row so a record is not debited twice. A new
                // row is created and added to the collection only when none exists.
                var folhaPagamento = itemAtual.cash_folha_pagamento.FirstOrDefault();
                bool adicionaFolhaPagamento = false;

                if (folhaPagamento == null)
                {
                    folhaPagamento = new cash_folha_pagamento();
                    adicionaFolhaPagamento = true;
                }

                folhaPagamento.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                // short.Parse expects the combo's selected value to be a numeric employee code.
                folhaPagamento.codi_funcionario = short.Parse(funcionarioDebitoComboBox.SelectedValue.ToString());
                folhaPagamento.data_lancamento = dataDebito;
                folhaPagamento.hist_lancamento = itemAtual.obse_documento;
                folhaPagamento.codi_evento = eventoFolhaPagamento?.codi_evento ?? 0;
                // The row is a "D" entry carrying the net value, the emission date and the
                // document number of the account.
                folhaPagamento.tipo_provento_desconto = "D";
                folhaPagamento.valo_lancamento = itemAtual.valo_liquido;
                folhaPagamento.data_documento = itemAtual.data_emissao;
                folhaPagamento.nume_documento = itemAtual.nume_documento;

                if (adicionaFolhaPagamento)
                    itemAtual.cash_folha_pagamento.Add(folhaPagamento);
            }
            else
            {
                // With the flag off, any existing payroll row is detached from the account and
                // marked for deletion in the context.
                var folhaPagamento = itemAtual.cash_folha_pagamento.FirstOrDefault();

                if (folhaPagamento != null)
                {
                    itemAtual.cash_folha_pagamento.Remove(folhaPagamento);
                    Contexto.cash_folha_pagamento.DeleteObject(folhaPagamento);
                }
            }

            // A save needs the rateio dialog to succeed: rateioOk becomes true only inside
            // SelecaoSucesso. Closing the dialog any other way returns false. Nothing is saved
            // here; the rows only change in the context.
            bool rateioOk = false;
            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
            selecao.SelecaoSucesso += (o, args) =>
            {
                // Rows the user gave a positive value are attached to the account.
                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    itemAtual.cash_conta_pagar_rateio.Add(geralContaPagarRateio);

                // Iterates over a ToList copy because rows are removed from the same collection
                // inside the loop. Any attached row whose codi_conta_pagar_rateio is not in the
                // dialog's list is deleted.
                foreach (var geralContaPagarRateio in itemAtual.cash_conta_pagar_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList()
                        .Exists(p => p.codi_conta_pagar_rateio == geralContaPagarRateio.codi_conta_pagar_rateio))
                    {
                        Contexto.cash_conta_pagar_rateio.DeleteObject(geralContaPagarRateio);
                        itemAtual.cash_conta_pagar_rateio.Remove(geralContaPagarRateio);
                    }
                }

                // Totals are refreshed before the dialog is closed from inside its own success
                // handler.
                AtualizaValor(null, null);
                selecao.Close();
                rateioOk = true;
            };
            selecao.ShowDialog();

            if (!rateioOk)

            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ",Antes de gravar é NECESSÁRIO lançar o Rateio corretamente.",
                    CorFundo.Amarela);
                return false;
            }

            // Commission debit follows the same date and selection checks as the payroll debit,
            // and also requires codi_safra on the first rateio row.
            if (itemAtual.stat_debita_conta_comissao)
            {
                DateTime dataDebitoComissao;
                DateTime.TryParse(dataDebitoComissaoTextBox.Text, out dataDebitoComissao);

                if (itemAtual.data_emissao > dataDebitoComissao)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                        ", a Data do débito na Conta de Comissão não pode ser anterior à emissão " +
                                        "do Documento, verifique.", CorFundo.Amarela);
                    dataDebitoComissaoTextBox.Focus();
                    return false;
                }

                if (vendedorRepDebitoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente o Vendedor/Representante.", CorFundo.Amarela);
                    vendedorRepDebitoComboBox.Focus();
                    return false;
                }

                var geralContaPagarRateio = itemAtual.cash_conta_pagar_rateio.FirstOrDefault();

                if (geralContaPagarRateio == null || GerenciadorObjetos.EstaNuloOuZero(geralContaPagarRateio.codi_safra))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a Safra no Rateio.", CorFundo.Amarela);
                    return false;
                }

                short? codigoSafra = geralContaPagarRateio.codi_safra;

                // The active commission row is the one with codi_conta_comissao_estorno equal to
                // 0. It is updated if present, otherwise a new one is created and added once.
                var geralContaComisao =
                    itemAtual.cash_conta_comissao.FirstOrDefault(p => p.codi_conta_comissao_estorno == 0);
                bool adicionaContaComissao = false;

                if (geralContaComisao == null)
                {
                    geralContaComisao = new cash_conta_comissao();
                    adicionaContaComissao = true;
                }

                geralContaComisao.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                geralContaComisao.codi_vendedor_representante =
                    short.Parse(vendedorRepDebitoComboBox.SelectedValue.ToString());
                geralContaComisao.data_movimento = dataDebitoComissao;
                // History text. Example: account 123 with obse "XYZ" gives "LANCTO.CONTA A PAGAR
                // Nº 123XYZ"; account 0 gives "LANCTO.CONTA A PAGAR XYZ". The result is cut to 150
                // characters.
                geralContaComisao.hist_movimento =
                    ("LANCTO.CONTA A PAGAR " +
                     (itemAtual.codi_conta_pagar == 0 ? string.Empty : "Nº " + itemAtual.codi_conta_pagar) +
                     itemAtual.obse_documento).Trunca(150);
                geralContaComisao.codi_safra = codigoSafra;
                geralContaComisao.tipo_movimento = "D";
                // A null net value becomes a 0 movement.
                geralContaComisao.valo_movimento = itemAtual.valo_liquido ?? 0;
                geralContaComisao.nume_documento = itemAtual.nume_documento;
                // Audit stamp built from the first 15 characters of the user name and the current
                // date and time.
                geralContaComisao.hist_inclusao_edicao = "Auto/Conta Pagar " +
                                                        Login.UsuarioRegistrado.nome_usuario.Trunca(15) + "-" + DateTime.Now;

                if (adicionaContaComissao)
                    itemAtual.cash_conta_comissao.Add(geralContaComisao);
            }
            else
            {
                // With the flag off, the active commission row is not deleted; it is passed to
                // GerenciadorContaComissao.GeraEstorno.
                var geraolContaComissao =
                    itemAtual.cash_conta_comissao.FirstOrDefault(p => p.codi_conta_comissao_estorno == 0);

                if (geraolContaComissao != null)
                    Movimento.ContaComissao.GerenciadorContaComissao.GeraEstorno(geraolContaComissao);
            }

            return true;
        }

        /// <summary>
        /// Post-save hook. It offers the AP print when the parameter is "S" and, for inserts,
        /// offers payment entry and adjusts the list filter so the new record falls inside it.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            #region Impressão Automática

            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_IMPRIME_AP_CTF_CCR_E_CONTROLES_DE_LANCAMENTOS_FINANCEIROS_SN) ==
                "S" && MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", quer imprimir a AP dessa Conta a Pagar agora ?", CorFundo.Roxa, BotoesVisiveis.SimENao)
                == BotaoSelecao.Primeiro) APButton_OnClick(null, null);

            #endregion

            var itemAtual = View.CurrentItem as cash_conta_pagar;

            if (isInsercao)
            {
                // Simulates a Tab key press through KeyboardSimulator before the payment question
                // is shown.
                KeyboardSimulator.KeyPress(Keys.Tab);
                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", você deseja informar algum pagamento dessa conta ? " , CorFundo.Cinza, BotoesVisiveis.SimENao) == BotaoSelecao.Primeiro)
                {
                    var selecaoPagamento = new SelecaoPagamento(Window.GetWindow(this), itemAtual, Contexto);
                    // Totals are recomputed when the payment dialog closes, so the labels reflect
                    // any payments entered.
                    selecaoPagamento.Closed += (o, args) => AtualizaValor(null, null);
                    selecaoPagamento.ShowDialog();
                }
            }

            // The filter changes only for an insert whose situation differs from the current
            // filter. The filter becomes "TODAS" and its date range is stretched to include the
            // due date. Example: a range covering one month and a due date five days after it
            // moves DataFinalAtual to that due date.
            if (isInsercao && SelecaoFiltroContasPagar.SituacaoAtual != itemAtual.situ_conta)
            {
                SelecaoFiltroContasPagar.SituacaoAtual = "TODAS";

                if (itemAtual.data_vencimento < SelecaoFiltroContasPagar.DataInicialAtual)
                    SelecaoFiltroContasPagar.DataInicialAtual = itemAtual.data_vencimento.Value;

                if (itemAtual.data_vencimento > SelecaoFiltroContasPagar.DataFinalAtual)
                    SelecaoFiltroContasPagar.DataFinalAtual = itemAtual.data_vencimento.Value;
            }

            return true;
        }
    
        /// <summary>
        /// No-op hook.
        /// </summary>
        public void AlteracaoEncerrada() {}

        /// <summary>
        /// Cancelling is never blocked.
        /// </summary>
        public bool AoCancelar() => true;

        /// <summary>
        /// Entering edit or insert mode is never blocked.
        /// </summary>
        public bool AoAlterarOuIncluir() => true;

        /// <summary>
        /// Shows only a fixed notice; no receipt is produced.
        /// </summary>
        private void RecibosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            MensagemAlerta.Exibe("Sua empresa não utiliza nenhum modelo de recibos para contas a pagar. " +
                                "Contate o Suporte Técnico da Exemplo Software através do telefone (00) 0000 0000.", CorFundo.Amarela);
        }

        /// <summary>
        /// Rateio editing outside a save. Both the document number and value boxes must be
        /// read-only, which means the grid is not in edit mode. On success the rateio rows are
        /// replaced, the rateios of current-account payments are re-split, and Contexto is saved
        /// immediately.
        /// </summary>
        private void RateioButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!numeroDocumentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.",
                    CorFundo.Amarela);
                return;
            }

            if (!valo_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                    ", Para efetuar rateios, é necessário sair do modo de alteração, " +
                                    "gravando ou cancelando as alterações efetuadas.", CorFundo.Amarela);
                valo_documentoTextBox.Focus();
                return;
            }

            var itemAtual = (View.CurrentItem as cash_conta_pagar);
            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);

            selecao.SelecaoSucesso += (o, args) =>
            {
                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    itemAtual.cash_conta_pagar_rateio.Add(geralContaPagarRateio);

                foreach (var geralContaPagarRateio in itemAtual.cash_conta_pagar_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList()
                        .Exists(p => p.codi_conta_pagar_rateio == geralContaPagarRateio.codi_conta_pagar_rateio))
                    {
                        Contexto.cash_conta_pagar_rateio.DeleteObject(geralContaPagarRateio);
                        itemAtual.cash_conta_pagar_rateio.Remove(geralContaPagarRateio);
                    }
                }

                // Each existing payment is re-split in proportion to its share of the net value.
                var pagamentos = itemAtual.cash_conta_pagar_pagamento;

                if (pagamentos.Count != 0)
                {
                    foreach (var pagamento in pagamentos)
                    {
                        int codigoContaPagarPagamento = pagamento.codi_conta_pagar_pagamento;

                        if (pagamento.tipo_pagamento == "C")
                        {
                            var contaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(
                                p => p.codi_conta_pagar_pagamento == codigoContaPagarPagamento);
                            int codigoContaCorrente = contaCorrente.codi_conta_corrente;
                            // Example: net 1000 and a current-account payment of 400 give a
                            // proportion of 0.4, so a rateio of 600 becomes 240 on that movement.
                            // A null net value makes the proportion null, and the new rows then
                            // carry null values.
                            decimal? proporcao = contaCorrente.valo_movimento / itemAtual.valo_liquido;
                            // This query is deferred and runs in the deletion loop below, against
                            // the database. It therefore returns only rows already persisted, not
                            // the rows added just before it runs.
                            var rateiosAnteriores = Contexto.cash_conta_corrente_rateio.Where(
                                p => p.codi_conta_corrente == codigoContaCorrente);

                            foreach (var rateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                            {
                                var rateioContaCorrente = new cash_conta_corrente_rateio
                                {
                                    codi_conta_corrente = codigoContaCorrente,
                                    valo_rateio = rateio.valo_rateio * proporcao,
                                    codi_centro_custo = rateio.codi_centro_custo,
                                    codi_conta_radar = rateio.codi_conta_radar,
                                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito,
                                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito,
                                    codi_conta_operacional = rateio.codi_conta_operacional,
                                    codi_veiculo_maquina = rateio.codi_veiculo_maquina,
                                    codi_safra = rateio.codi_safra
                                };
                                contaCorrente.cash_conta_corrente_rateio.Add(rateioContaCorrente);
                            }

                            foreach (var rateioAnterior in rateiosAnteriores)
                                Contexto.cash_conta_corrente_rateio.DeleteObject(rateioAnterior);
                        }
                        else if (pagamento.tipo_pagamento == "H")
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                                ", aLTERAÇÃO DE RATEIO DE PAGAMENTOS EFETUADOS COM CHEQUE NÃO ESTÁ DISPONÍVEL.",
                                CorFundo.Amarela);
                            return;
                        }
                    }

                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Rateio dos Pagamentos também foram atualizados.",
                        CorFundo.Verde);
                }

                // A failed save is reported, and the handler still refreshes the totals and closes
                // the dialog.
                try
                {
                    Contexto.SaveChanges();
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem("Falha ao gravar o Rateio.", null, ex);
                }

                AtualizaValor(null, null);
                selecao.Close();
            };

            selecao.ShowDialog();
        }

        /// <summary>
        /// Settlement ("baixa"). Edit mode must be off. Payment entry opens only when the rateio
        /// total equals the net value; otherwise the rateio dialog is forced first.
        /// </summary>
        private void BaixaButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            if (!numeroDocumentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário sair do modo de edição para concluir essa ação.",
                    CorFundo.Amarela);
                return;
            }

            bool rateadoComSucesso = true;
            var itemAtual = (View.CurrentItem as cash_conta_pagar);

            // Example: net 500 with rateios summing 300 triggers the dialog. Entering rows
            // totalling 500 lets the payment dialog open.
            if (itemAtual.cash_conta_pagar_rateio.Sum(p => p.valo_rateio) != itemAtual.valo_liquido)
            {
                rateadoComSucesso = false;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", faça o Rateio da Conta a Pagar antes de baixar.",
                    CorFundo.Amarela);
                rateioButton.Focus();
                var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
                selecao.SelecaoSucesso += (o, args) =>
                {
                    foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                        itemAtual.cash_conta_pagar_rateio.Add(geralContaPagarRateio);

                    foreach (var geralContaPagarRateio in itemAtual.cash_conta_pagar_rateio.ToList())
                    {
                        if (!selecao.Rateios.ToList()
                            .Exists(p => p.codi_conta_pagar_rateio == geralContaPagarRateio.codi_conta_pagar_rateio))
                        {
                            Contexto.cash_conta_pagar_rateio.DeleteObject(geralContaPagarRateio);
                            itemAtual.cash_conta_pagar_rateio.Remove(geralContaPagarRateio);
                        }
                    }

                    try
                    {
                        Contexto.SaveChanges();
                    }
                    catch (Exception ex)
                    {
                        ExcecaoValrazo.mostrarMensagem("Falha ao gravar o Rateio.", null, ex);
                    }

                    AtualizaValor(null, null);
                    selecao.Close();

                    rateadoComSucesso = selecao.Rateios.Sum(p => p.valo_rateio) == itemAtual.valo_liquido;
                };
                selecao.ShowDialog();
            }

            if (!rateadoComSucesso) return;

            var selecaoPagamento = new SelecaoPagamento(Window.GetWindow(this), itemAtual, Contexto);

            // After the payment dialog closes, totals are recomputed. A now fully paid account
            // ("LIQUIDADA") triggers a simulated Escape key press.
            selecaoPagamento.Closed += (o, args) =>
            {
                AtualizaValor(null, null);

                if (itemAtual.situ_conta == "LIQUIDADA")
                {
                    KeyboardSimulator.KeyPress(Keys.Escape);
                }
            };

            selecaoPagamento.ShowDialog();
        }

        /// <summary>
        /// Recomputes gross, additions, deductions, net, paid and open amounts from the child
        /// collections, writes them into both the entity and the labels, and chooses the situation.
        /// It does nothing when there is no current item. Summing nullable decimals skips nulls,
        /// and an empty set sums to 0.
        /// </summary>
        public void AtualizaValor(object sender, RoutedEventArgs e)
        {
            var caContaPagar = View.CurrentItem as cash_conta_pagar;
            if (caContaPagar == null) return;

            valorBrutoLabel.Content = $"{caContaPagar.valo_documento:c}";

            // Only rows typed "A" count as additions here; ImprimeAP also counts "J".
            decimal? valorAcrescimo = caContaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "A").Sum(p => p.valo_dedu_acres);
            decimal? valorDeducao = caContaPagar.cash_conta_pagar_dedu_acres.Where(p => p.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres);

            valorAcrescimosLabel.Content = $"{valorAcrescimo:c}";
            valorDeducoesLabel.Content = $"{valorDeducao:c}";
            // Example: document 1000, additions 50 and deductions 30 give net 1020. A null
            // document value makes the net null.
            caContaPagar.valo_liquido = caContaPagar.valo_documento + valorAcrescimo - valorDeducao;
            valorLiquidoLabel.Content = $"{caContaPagar.valo_liquido:c}";

            caContaPagar.valo_liquidado = caContaPagar.cash_conta_pagar_pagamento.Sum(p => p.valo_pagamento);
            valorPagoLabel.Content = $"{caContaPagar.valo_liquidado:c}";

            // Continuing the example, payments of 500 leave 520 open, which selects
            // "PAGTO.PARCIAL".
            caContaPagar.valo_aberto = caContaPagar.valo_liquido - caContaPagar.valo_liquidado;
            valorAbertoLabel.Content = $"{caContaPagar.valo_aberto:c}";

            // Partly paid: situation "PAGTO.PARCIAL" with no payment date.
            if (caContaPagar.valo_liquidado > 0 && caContaPagar.valo_aberto > 0)
            {
                caContaPagar.situ_conta = "PAGTO.PARCIAL";
                caContaPagar.data_pagamento = null;
                return;
            }

            // Fully paid: situation "LIQUIDADA", with the payment date set to the latest payment's
            // date.
            if (caContaPagar.valo_liquidado > 0 && caContaPagar.valo_aberto == 0)
            {
                caContaPagar.situ_conta = "LIQUIDADA";
                caContaPagar.data_pagamento = caContaPagar.cash_conta_pagar_pagamento.Max(p => p.data_pagamento);
                return;
            }

            // Unpaid with a positive open value: situation "A PAGAR". Any other combination, such
            // as a negative open value after overpayment or all zero, leaves the situation and
            // payment date unchanged.
            if (caContaPagar.valo_liquidado == 0 && caContaPagar.valo_aberto > 0)
            {
                caContaPagar.situ_conta = "A PAGAR";
                caContaPagar.data_pagamento = null;
            }
        }

        /// <summary>
        /// Opens the relacionamento search as a popup that writes its choice back into
        /// relacionamentoComboBox.
        /// </summary>
        private void RelacionamentosPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoRelacionamentos = new ListaRelacionamentos('T')
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoComboBox, TipoComboBoxItem = typeof(RelacionamentosItem)}
            };
            new Popup(selecaoRelacionamentos, Window.GetWindow(this)).ShowDialog();

            // After the popup, the list is reloaded with active relacionamentos whose type
            // contains "F". The previous selection is re-applied because replacing ItemsSource can
            // clear it.
            var valorAtual = relacionamentoComboBox.SelectedValue;
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, string.Empty).
                ListaItens;
            relacionamentoComboBox.SelectedValue = valorAtual;
        }

        /// <summary>
        /// Employee search popup; the result goes into the favorecido employee combo.
        /// </summary>
        private void FuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoFuncionarios = new ListaFuncionarios()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioComboBox, TipoComboBoxItem = typeof(FuncionariosItem) }          
            };
            new Popup(selecaoFuncionarios, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Vendor or representative search popup for the favorecido vendor combo.
        /// </summary>
        private void VendedorRepresentantePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoVendedoresRepresentantes = new ListaVendedoresRepresentantes()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = vendedorRepresentanteComboBox, TipoComboBoxItem = typeof(VendedoresRepresentantesItem)}
            };
            new Popup(selecaoVendedoresRepresentantes, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Carteira de cobrança search popup bound to carteiraComboBox.
        /// </summary>
        private void carteiraCobrancaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var selecaoCarteiraCobranca = new Cash.Cadastro.CarteiraCobranca.ListaCarteiraCobranca()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = carteiraComboBox, TipoComboBoxItem = typeof(Cash.Utilitarios.CarteiraCobrancaItem)}
            };
            new Popup(selecaoCarteiraCobranca, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Opens the additions dialog. Edit mode must be off. On success the totals are refreshed,
        /// and when the net value no longer matches the document value or the rateio total, the
        /// rateios are redistributed.
        /// </summary>
        private void AcrescimosButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (!numeroDocumentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + 
                    ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Amarela);
                return;
            }
            var itemAtual = View.CurrentItem as cash_conta_pagar;
            var selecao = new SelecaoAcrescimoDesconto(Window.GetWindow(this), itemAtual, 'A');
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaValor(null, null);
                selecao.Close();

                var caContaPagar = View.CurrentItem as cash_conta_pagar;
                var rateios = caContaPagar.cash_conta_pagar_rateio;
                var valorRateios = rateios.Sum(p => p.valo_rateio);
                MessageBoxResult confirmacao;

                // Either condition triggers the rateio step. Any existing addition or deduction
                // keeps the document and net values different, so the question is asked every time
                // in that case.
                if (caContaPagar.valo_documento != caContaPagar.valo_liquido || caContaPagar.valo_liquido != valorRateios)
                {
                    // With no rateio rows, the manual rateio dialog opens instead of the
                    // proportional recalculation.
                    if (!rateios.Any())
                    {
                        RateioButtonOnClick(null, null);
                    }
                    else
                    {

                        confirmacao = System.Windows.MessageBox.Show(
                        "O valor da conta foi alterado por acréscimos. Deseja recalcular automaticamente os rateios de maneira proporcional aos valores informados?",
                        "Confirmação",
                        MessageBoxButton.YesNo);

                        // The ?? applies to the whole subtraction, so a null net or total gives a
                        // difference of 0.
                        decimal diferenca = caContaPagar.valo_liquido - valorRateios ?? 0;

                        if (confirmacao == MessageBoxResult.Yes)
                        {
                            // Proportional split. Example: rateios 600 and 400 (total 1000) and a
                            // net of 1050 give a difference of 50, so the rows become 630 and 420.
                            // When the total is null, the ?? covering the whole expression adds 0.
                            foreach (var rateio in rateios)
                            {
                                rateio.valo_rateio += diferenca * (rateio.valo_rateio ?? 0) / valorRateios ?? 0;
                            }

                            // Any rounding remainder is added to the last row in enumeration
                            // order, so the rows sum exactly to the net value.
                            decimal diferencaTotal = caContaPagar.valo_liquido - rateios.Sum(p => p.valo_rateio) ?? 0;

                            if (diferencaTotal != 0)
                            {
                                var ultimoRateio = rateios.ElementAt(rateios.Count() - 1);
                                ultimoRateio.valo_rateio += diferencaTotal;

                            }

                            // Saves the shared context as soon as the redistribution is done.
                            Contexto.SaveChanges();

                            System.Windows.MessageBox.Show("O rateio dos acréscimos foi concluído com sucesso.");

                        }
                        else
                        {
                            // Declining the recalculation opens the manual rateio dialog.
                            RateioButtonOnClick(null, null);
                        }
                    }
                }

            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Deductions path, mirroring the additions handler with type 'D'. Example: rateios 600 and
        /// 400 and a net of 900 give a difference of -100, so the rows become 540 and 360.
        /// </summary>
        private void DescontosButtonOnClick(object sender, RoutedEventArgs e)
        {
            if (!numeroDocumentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Vermelha);
                return;
            }
            var itemAtual = View.CurrentItem as cash_conta_pagar;
            var selecao = new SelecaoAcrescimoDesconto(Window.GetWindow(this), itemAtual, 'D');
            selecao.SelecaoSucesso += (o, args) =>
            {
                AtualizaValor(null, null);
                selecao.Close();

                var caContaPagar = View.CurrentItem as cash_conta_pagar;
                var rateios = caContaPagar.cash_conta_pagar_rateio;
                var valorRateios = rateios.Sum(p => p.valo_rateio);
                MessageBoxResult confirmacao;
                // Same trigger as in the additions handler: the document value differs from the
                // net value, or the net value differs from the rateio total.
                if (caContaPagar.valo_documento != caContaPagar.valo_liquido || caContaPagar.valo_liquido != valorRateios)
                {
                    if (!rateios.Any())
                    {
                        RateioButtonOnClick(null, null);
                    }
                    else
                    {

                        confirmacao = System.Windows.MessageBox.Show(
                    "O valor da conta foi alterado por descontos. Deseja recalcular automaticamente os rateios de maneira proporcional aos valores informados?",
                    "Confirmação",
                    MessageBoxButton.YesNo);

                        decimal diferenca = caContaPagar.valo_liquido - valorRateios ?? 0;

                        if (confirmacao == MessageBoxResult.Yes)
                        {
                            foreach (var rateio in rateios)
                            {
                                // Each row receives its share of the difference; a null total
                                // turns the whole expression into 0 through ??.
                                rateio.valo_rateio += diferenca * (rateio.valo_rateio ?? 0) / valorRateios ?? 0;
                            }

                            decimal diferencaTotal = caContaPagar.valo_liquido - rateios.Sum(p => p.valo_rateio) ?? 0;

                            // The rounding remainder goes to the last row, matching the additions
                            // path.
                            if (diferencaTotal != 0)
                            {
                                var ultimoRateio = rateios.ElementAt(rateios.Count() - 1);
                                ultimoRateio.valo_rateio += diferencaTotal;

                            }

                            Contexto.SaveChanges();

                            System.Windows.MessageBox.Show("O rateio dos descontos foi concluído com sucesso.");

                        }
                        else
                        {
                            RateioButtonOnClick(null, null);
                        }
                    }
                }

            };
            selecao.ShowDialog();
        }

        /// <summary>
        /// Employee search popup for the payroll debit combo.
        /// </summary>
        private void FuncionarioDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoFuncionarios = new ListaFuncionarios()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioDebitoComboBox, TipoComboBoxItem = typeof(FuncionariosItem)}
            };
            new Popup(selecaoFuncionarios, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Payroll debit and commission debit exclude each other, so the commission panels are
        /// hidden here. The null checks cover calls made while InitializeComponent has not yet
        /// created the named panels.
        /// </summary>
        private void debitaFuncionarioCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (debitaContaComissaoStackPanel != null)
                vendedorRepDebitoStackPanel.Visibility = debitaContaComissaoStackPanel.Visibility = Visibility.Collapsed;

            if (funcionarioDebitoStackPanel == null) return;

            funcionarioDebitoStackPanel.Visibility = Visibility.Visible;
            var valorAtual = funcionarioDebitoComboBox.SelectedValue;
            // The employee list includes inactive employees when the parameter is not "S", because
            // the third argument is true in that case.
            funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, string.Empty,
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.EXIBIR_SOMENTE_FUNCIONARIOS_ATIVOS_EM_TODOS_OS_SISTEMA_SN) !=
                    "S")
                .ListaItens;
            funcionarioDebitoComboBox.SelectedValue = valorAtual;

            // For favorecido type "U", the debited employee is the favorecido employee.
            if (tipoFavorecidoComboBox.SelectedValue.ToString() == "U")
                funcionarioDebitoComboBox.SelectedValue = funcionarioComboBox.SelectedValue;

            // The debit employee can be chosen freely only when the favorecido type is "R".
            funcionarioDebitoComboBox.IsEnabled = funcionarioDebitoPesquisaButton.IsEnabled =
                tipoFavorecidoComboBox.SelectedValue.ToString() == "R";

            if (debitaFuncionarioCheckBox.IsFocused && funcionarioDebitoComboBox.IsEnabled)
                funcionarioDebitoComboBox.Focus();
        }

        /// <summary>
        /// Unchecking hides the employee debit panel only when no favorecido type is selected. For
        /// type "R", with "FARM-S" or the commission parameter set to "S", the commission option
        /// reappears.
        /// </summary>
        private void debitaFuncionarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel == null) return;

            if (tipoFavorecidoComboBox.SelectedValue == null)
                funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
            else if (debitaContaComissaoStackPanel != null && tipoFavorecidoComboBox.SelectedValue.ToString() == "R" && (Login.NomeSistema.ToUpper() == "FARM-S" || GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.UTILIZA_CONTROLE_DE_COMISSAO_SN) == "S"))
                debitaContaComissaoStackPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Vendor search popup for the commission debit combo.
        /// </summary>
        private void VendedorRepDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoVendedoresRepresentantes = new ListaVendedoresRepresentantes()
            {
                ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = vendedorRepDebitoComboBox, TipoComboBoxItem = typeof(VendedoresRepresentantesItem) }  
            };
            new Popup(selecaoVendedoresRepresentantes, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Commission debit shown; the employee debit option is hidden because only one debit can
        /// be chosen.
        /// </summary>
        private void debitaContaComissaoCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (vendedorRepDebitoStackPanel == null) return;

            vendedorRepDebitoStackPanel.Visibility = Visibility.Visible;
            debitaFuncionarioStackPanel.Visibility = Visibility.Collapsed;

            // For favorecido type "V", the debited vendor is the favorecido vendor; the combo is
            // editable only for "R".
            if (tipoFavorecidoComboBox.SelectedValue.ToString() == "V")
                vendedorRepDebitoComboBox.SelectedValue = vendedorRepresentanteComboBox.SelectedValue;

            vendedorRepDebitoComboBox.IsEnabled = tipoFavorecidoComboBox.SelectedValue.ToString() == "R";

            if(debitaContaComissaoCheckBox.IsFocused && vendedorRepDebitoComboBox.IsEnabled)
                vendedorRepDebitoComboBox.Focus();
        }

        /// <summary>
        /// Hides the vendor debit fields. For type "R", the employee debit option is offered again.
        /// </summary>
        private void debitaContaComissaoCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (vendedorRepDebitoStackPanel == null) return;

            vendedorRepDebitoStackPanel.Visibility = Visibility.Collapsed;
            if (tipoFavorecidoComboBox.SelectedValue == null) return;
            if (tipoFavorecidoComboBox.SelectedValue.ToString() == "R")
                debitaFuncionarioStackPanel.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Runs when the favorecido type binding updates its source, and is also called directly.
        /// It first makes both debit options visible (commission only under "FARM-S" or the
        /// commission parameter), then the branch for the type narrows them down.
        /// </summary>
        private void tipoFavorecidoComboBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            var cashContaPagar = View.CurrentItem as cash_conta_pagar;
            debitaFuncionarioStackPanel.Visibility = Visibility.Visible;

            if (Login.NomeSistema.ToUpper() == "FARM-S" ||
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.UTILIZA_CONTROLE_DE_COMISSAO_SN) ==
                "S")
                debitaContaComissaoStackPanel.Visibility = Visibility.Visible;

            switch (cashContaPagar.tipo_favorecido)
            {
                // "R" clears the employee and vendor codes, shows the relacionamento picker with
                // active "F" relacionamentos, and keeps whichever debit option is not contradicted
                // by the other checkbox.
                case "R":
                    if (View.CurrentItem != null)
                    {
                        cashContaPagar.codi_funcionario = null;
                        cashContaPagar.codi_vendedor_representante = null;
                    }
                    relacionamentoStackPanel.Visibility = Visibility.Visible;
                    var valorAtual = relacionamentoComboBox.SelectedValue;
                    relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo,
                        string.Empty).ListaItens;
                    relacionamentoComboBox.SelectedValue = valorAtual;
                    nomeFavorecidoStackPanel.Visibility = vendedorRepresentanteStackPanel.Visibility =
                        funcionarioStackPanel.Visibility = Visibility.Collapsed;

                    if (debitaFuncionarioCheckBox.IsChecked.Value)
                        debitaContaComissaoStackPanel.Visibility = Visibility.Collapsed;
                    if (debitaContaComissaoCheckBox.IsChecked.Value)
                        debitaFuncionarioStackPanel.Visibility = Visibility.Collapsed;
                    break;
                // "U" clears the relacionamento and vendor codes and hides commission. The
                // employee debit combo is disabled because the Checked handler copies the employee
                // from the favorecido.
                case "U":
                    if (View.CurrentItem != null)
                    {
                        cashContaPagar.codi_relacionamento = null;
                        cashContaPagar.codi_vendedor_representante = null;
                    }
                    funcionarioStackPanel.Visibility = Visibility.Visible;
                    valorAtual = funcionarioComboBox.SelectedValue;
                    funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0,
                        string.Empty,
                        GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.EXIBIR_SOMENTE_FUNCIONARIOS_ATIVOS_EM_TODOS_OS_SISTEMA_SN) !=
                        "S")
                        .ListaItens;
                    funcionarioComboBox.SelectedValue = valorAtual;
                    nomeFavorecidoStackPanel.Visibility = relacionamentoStackPanel.Visibility =
                        vendedorRepresentanteStackPanel.Visibility =
                            debitaContaComissaoStackPanel.Visibility = Visibility.Collapsed;
                    funcionarioDebitoComboBox.IsEnabled = funcionarioDebitoPesquisaButton.IsEnabled = false;
                    break;
                // "V" clears the relacionamento and employee codes and hides the employee debit
                // option. The vendor debit combo is disabled for the same copy reason.
                case "V":
                    if (View.CurrentItem != null)
                    {
                        cashContaPagar.codi_relacionamento = null;
                        cashContaPagar.codi_funcionario = null;
                    }
                    vendedorRepresentanteStackPanel.Visibility = Visibility.Visible;
                    valorAtual = vendedorRepresentanteComboBox.SelectedValue;
                    vendedorRepresentanteComboBox.ItemsSource = new VendedoresRepresentantesItem().ListaItens;
                    vendedorRepresentanteComboBox.SelectedValue = valorAtual;
                    nomeFavorecidoStackPanel.Visibility = funcionarioStackPanel.Visibility =
                        relacionamentoStackPanel.Visibility = debitaFuncionarioStackPanel.Visibility = Visibility.Collapsed;
                    vendedorRepDebitoComboBox.IsEnabled = vendedorRepDebitoPesquisaButton.IsEnabled = false;
                    break;
                // Any other type shows only the free-text favorecido name.
                default:
                    nomeFavorecidoStackPanel.Visibility = Visibility.Visible;
                    vendedorRepresentanteStackPanel.Visibility = funcionarioStackPanel.Visibility =
                        relacionamentoStackPanel.Visibility = Visibility.Collapsed;
                    break;
            }

        }

        private void APButton_OnClick(object sender, RoutedEventArgs e)
        {
            var contaPagar = View.CurrentItem as cash_conta_pagar;
            ImprimeAP(contaPagar);
        }

        /// <summary>
        /// Builds one APItem per rateio row; with no rows, it builds a single item with blank
        /// rateio fields. Every item repeats the account header. An empty printer name passes true
        /// as the second Report argument; a given name is sent as the destination printer.
        /// </summary>
        public static void ImprimeAP(cash_conta_pagar contaPagar, string nomeImpressora = "")
        {
            var aP = new List<APItem>();
            int quantidadeRegistros = contaPagar.cash_conta_pagar_rateio.Count;
            if (quantidadeRegistros == 0) quantidadeRegistros = 1;

            for (int i = 0; i < quantidadeRegistros; i++)
            {
                string centroCusto = "", contaOperacional = "", contaOperacionalCodigo = "";
                decimal valRateio = 0;
                if (contaPagar.cash_conta_pagar_rateio.Any())
                {
                    // Rows are taken by index from a fresh list on each pass, in the collection's
                    // enumeration order.
                    cash_conta_pagar_rateio rateioAtual = contaPagar.cash_conta_pagar_rateio.ToList()[i];
                    centroCusto = rateioAtual.cash_centro_custo.codi_centro_custo + "-" +
                                  rateioAtual.cash_centro_custo.nome_centro_custo;
                    contaOperacional = rateioAtual.cash_conta_operacional.nume_codigo_reduzido + "-" +
                                       rateioAtual.cash_conta_operacional.nome_conta_operacional;
                    contaOperacionalCodigo = rateioAtual.codi_conta_radar.ToString();
                    valRateio = rateioAtual.valo_rateio ?? 0;
                }

                // Type "R" without a loaded relacionamento, or a missing carteira, stops before
                // any report is built. Because the check is inside the loop, it happens on the
                // first pass.
                if (contaPagar.tipo_favorecido == "R" && contaPagar.geral_relacionamento == null)
                {
                    MensagemAlerta.Exibe("Parece que a Parcela ainda não foi gravada.", CorFundo.Preta);
                    return;
                }

                if (contaPagar.cash_carteira_cobranca == null)
                {
                    MensagemAlerta.Exibe("A Carteira de Cobrança não foi informada.", CorFundo.Preta);
                    return;
                }

                aP.Add(new APItem()
                {
                    TituloAP = "AP - AUTORIZAÇÃO DE PAGAMENTO INTEGRAL nº " + contaPagar.codi_conta_pagar,
                    Fornecedor = contaPagar.nome_favorecido,
                    NumeroDocumento = contaPagar.nume_documento,
                    ParcelaDocumento = contaPagar.nume_parcela_atual + "/" + contaPagar.nume_parcela_total,
                    CarteiraCobranca = contaPagar.cash_carteira_cobranca.abre_carteira_cobranca + "-" +
                                       contaPagar.cash_carteira_cobranca.desc_carteira_cobranca,
                    DataEmissao = contaPagar.data_emissao.Value,
                    DataVencimento = contaPagar.data_vencimento.Value,
                    ValorOriginal = contaPagar.valo_documento ?? 0,
                    ValorJurosAcrescimos =
                                      contaPagar.cash_conta_pagar_dedu_acres.Where(
                                          q => q.tipo_dedu_acres == "A" || q.tipo_dedu_acres == "J").Sum(
                                          p => p.valo_dedu_acres ?? 0),
                    ValorDeducoes = contaPagar.cash_conta_pagar_dedu_acres.Where(q => q.tipo_dedu_acres == "D").Sum(p => p.valo_dedu_acres ?? 0),
                    ValorLiquido = contaPagar.valo_liquido ?? 0,
                    Historico = contaPagar.obse_documento,
                    CentroDeCustoss = centroCusto,
                    ContaOperacional = contaOperacional,
                    ContaContabil = contaOperacionalCodigo,
                    ValorRateio = valRateio
                });
            }

            // The report reads the local list set as its data source below, not a database query.
            var relatorioAp = new RelatorioBase("AP-Controle", "", new Relatorios.AP_AutorizacaoDePagamento())
            {
                FonteDeDadosLocal = true
            };

            relatorioAp.ClasseRelatorio.SetDataSource(aP);

            new Report(relatorioAp, string.IsNullOrEmpty(nomeImpressora), nomeImpressoraDestino: nomeImpressora);
        }

        /// <summary>
        /// An empty masked date takes the due date when the field gains focus.
        /// </summary>
        private void dataDebitoComissaoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (dataDebitoComissaoTextBox.Text == "__/__/____")
                dataDebitoComissaoTextBox.Text = dataVencimentoTextBox.Text;
        }

        /// <summary>
        /// An empty DRE date is filled from the emission date when the emission box loses focus.
        /// Together with the next handler this forms a chain from emission to DRE to due date.
        /// </summary>
        private void dataEmissaoTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (dataDespesaDRETextBox.Text == "__/__/____")
                dataDespesaDRETextBox.Text = dataEmissaoTextBox.Text;
        }

        /// <summary>
        /// An empty due date is filled from the DRE date when the DRE box loses focus.
        /// </summary>
        private void DataDespesaDRETextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (dataVencimentoTextBox.Text == "__/__/____")
                dataVencimentoTextBox.Text = dataDespesaDRETextBox.Text;
        }

        /// <summary>
        /// Opens the relacionamento record for the current account; the short code is widened to
        /// int? for the viewer.
        /// </summary>
        private void relacionamentoButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar;

            short? codigoCliente = itemAtual.codi_relacionamento;
            int? codigoRelMapeado = codigoCliente;
            GerenciadorObjetos.VisualizarRelacionamento(codigoRelMapeado, Window.GetWindow(this));
        }
    }
}
