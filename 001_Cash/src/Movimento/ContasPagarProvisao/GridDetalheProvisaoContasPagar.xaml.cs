/*
 * Edits one provisioned payable: a total amount split into instalment payables, all held in the
 * Entity Framework context passed to the constructor and reached through the current item of a
 * shared collection view. Loading sets up the payee, payroll-debit and frequency fields.
 * Generating instalments splits the total by month, year or a day interval, and the grid edits,
 * adds and removes single instalments. Before a save, the provision is checked and its data copied
 * to the instalments. Payroll debits are then synced, and a modal allocation dialog spreads cost
 * allocations over the instalments and over current-account payments already made. After a save,
 * all payment slips can be printed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Drawing.Printing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms;
using System.Windows.Input;
using Cash.Cadastro.CarteiraCobranca;
using Cash.Movimento.ContasPagar;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using DataGridCellInfo = System.Windows.Controls.DataGridCellInfo;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;
using Panel = System.Windows.Controls.Panel;
using TabControl = System.Windows.Controls.TabControl;
using TextBox = System.Windows.Controls.TextBox;
using UserControl = System.Windows.Controls.UserControl;

namespace Cash.Movimento.ContasPagarProvisao
{
    public partial class GridDetalheProvisaoContasPagar : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Collection view taken from DetalheProvisaoContasPagar after InitializeComponent. Every
        /// handler reads the provision being edited from its CurrentItem, so it is null while the
        /// XAML is still loading.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Context that owns the provision, its instalments, payroll debits and allocations. Every
        /// delete in this class goes through it, so changes only persist when the caller saves this
        /// context.
        /// </summary>
        private CashEntidades Contexto;

        /// <summary>
        /// Permission the host screen checks before it opens this panel.
        /// </summary>
        public Enum PermissaoTela => Permissoes.Cash_Movimento_ProvisaoDeContasAPagarTL;
        public List<String> ErrosValidacao { get; set; }
        /// <summary>
        /// Control that InicializaNovo focuses once it becomes visible.
        /// </summary>
        public UIElement PrimeiroCampo => nume_documentoTextBox;
        public BindingListCollectionView ViewAtual => View;
        public Panel ContainerCampos => camposGrid;

        /// <summary>
        /// The data context is set before InitializeComponent so that XAML bindings resolve against
        /// the provision set when the controls are built.
        /// </summary>
        public GridDetalheProvisaoContasPagar(CashEntidades contexto)
        {
            Contexto = contexto;
            DataContext = Contexto.cash_conta_pagar_provisao;
            ErrosValidacao = new List<String>();
            InitializeComponent();
            // Assigned only after InitializeComponent, so selection handlers fired during XAML
            // loading see View as null and return early.
            View = DetalheProvisaoContasPagar.View;
        }

        private void GridDetalheProvisaoContasPagar_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Payee list holds only active relationships whose type contains "F". The search popup
            // reloads it with the same filter.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;

            // Assumes the view already has a current item. A new provision gets the default payee
            // type "R" (supplier) when none is set.
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;
            if (itemAtual.tipo_favorecido == null)
                itemAtual.tipo_favorecido = "R";

            if (itemAtual.stat_debita_ficha_funcionario)
            {
                // Calls the checkbox handler directly to show and fill the employee-debit panel
                // for a provision that already debits payroll.
                debitaFuncionarioCheckBox_Checked(null, null);

                var idOutroDebito = itemAtual.cash_conta_pagar.FirstOrDefault();

                if (idOutroDebito != null)
                {//Vai associar ao primeiro débito caso seja anterior a versão que cria uma funcionário para cada débito. Isso serve para abrir provisões em edição.
                    var outroDebito = idOutroDebito.cash_folha_pagamento.FirstOrDefault();

                    if (outroDebito != null)
                    {
                        funcionarioDebitoComboBox.SelectedValue = outroDebito.codi_funcionario;
                    }
                }
            }
            else
                debitaFuncionarioCheckBox_Unchecked(null, null);

            // Frequency defaults to 0 (monthly) so the parse below always has a value. Only key 2
            // (every x days) enables the interval box.
            if (frequenciaParcelaComboBox.SelectedValue == null)
                frequenciaParcelaComboBox.SelectedValue = 0;

            diasIntervaloTextBox.IsEnabled = Int32.Parse(frequenciaParcelaComboBox.SelectedValue.ToString()) == 2;

            // The generate button gets VisivelAoAlterar only while the provision has no
            // instalments yet.
            if (!itemAtual.cash_conta_pagar.Any())
                gerarParcelas_Button.VisivelAoAlterar = true;
            
            // Once any instalment has a liquidated amount, the fields that drive instalment
            // generation are locked. Otherwise the payee handler runs to set which payee controls
            // are shown.
            if (itemAtual.cash_conta_pagar.Any(p => p.valo_liquidado > 0))
            {//Se tem movimento aplica regras abaixo
                dataEmissaoTextBox.IsEnabled = tipoFavorecidoComboBox.IsEnabled = nome_favorecidoTextBox.IsEnabled = numeroParcelasTextBox.IsEnabled = primeiroVencimentoTextBox.IsEnabled = frequenciaParcelaComboBox.IsEnabled = diasIntervaloTextBox.IsEnabled = false;
            }
            else
                tipoFavorecidoComboBox_SelectionChanged(null, null); //Chama o evento pelo código para ele setar os campos certos

            // Footer totals are computed from the grid rows as loaded.
            AtualizaRodape();

            // The option to date the expense on the due date is only offered while a new provision
            // is being added. Otherwise the panel is hidden.
            despesaNoVencimentoStackPanel.Visibility = View.IsAddingNew ? Visibility.Visible : Visibility.Hidden;
        }
        #region IDetalheGrid Members

        /// <summary>
        /// Adds a provision through the view with defaults: total 0, supplier payee, emission
        /// today, one monthly instalment. The total of 0 must be changed before AntesDeGravar lets
        /// it save.
        /// </summary>
        public void InicializaNovo(Object itemPrevio)
        {
            var novoItem = (cash_conta_pagar_provisao)View.AddNew();
            novoItem.codi_empresa = EmpresaRegistrada.codi_empresa;
            novoItem.valo_total = 0;
            novoItem.tipo_favorecido = "R";
            novoItem.data_emissao = DateTime.Today;
            novoItem.qtde_parcela = 1;
            novoItem.tipo_frequencia_parcela = 0;

            // Focus is deferred until the first field becomes visible, because the panel may not
            // be shown yet when this runs.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Runs the checks in order and stops at the first failure, focusing the field to fix and
        /// returning false. It then copies provision data onto the instalments, syncs payroll
        /// debits, and finally requires the allocation dialog to finish. Only a successful
        /// allocation returns true.
        /// </summary>
        public Boolean AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;
            if (itemAtual.valo_total <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor do documento não pode ser negativo ou 0,00.\nPor favor, corrija.", CorFundo.Vermelha);
                valoTotalTextBox.Focus();
                return false;
            }

            if (itemAtual.data_emissao > DateTime.Today)
            {
                var resposta = MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", você informou a emissão em uma data FUTURA (" + itemAtual.data_emissao.Value.ToShortDateString() + ").\nPosso gravar assim mesmo ?", CorFundo.Amarela, BotoesVisiveis.SimNao);
                if (resposta == BotaoSelecao.Nao)
                {
                    dataEmissaoTextBox.Focus();
                    return false;
                }
            }

            // When the first due date is null, the lifted comparison is false and this check
            // passes.
            if (itemAtual.data_emissao > itemAtual.data_primeiro_vencimento)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O 1º Vencimento NÃO PODE SER ANTES DA EMISSÃO.", CorFundo.Vermelha);
                primeiroVencimentoTextBox.Focus();
                return false;
            }

            if (itemAtual.tipo_frequencia_parcela == 2 && itemAtual.dias_intervalo < 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Para a Freqüência de 'x' dias, o INTERVALO EM DIAS deve ser superior a 0.", CorFundo.Vermelha);
                diasIntervaloTextBox.Focus();
                return false;
            }

            // Counts the grid rows, so the instalments must have been generated before saving.
            if (gridListaParcelaProvisao.Items.Count < 1)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", as parcelas não foram geradas.", CorFundo.Vermelha);
                gerarParcelas_Button.Focus();
                return false;
            }

            // The total must equal the exact sum of the instalment values. For example, a total of
            // 100.00 over rows of 33.33, 33.33 and 33.34 passes, but one row edited to 40.00
            // fails.
            if (itemAtual.valo_total != itemAtual.cash_conta_pagar.Sum(p => p.valo_documento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Valor TOTAL da Provisão está diferente da SOMA DAS PARCELAS.", CorFundo.Vermelha);
                valoTotalTextBox.Focus();
                return false;
            }

            // First due date and instalment count are recomputed from the instalments themselves,
            // since rows may have been added, removed or re-dated in the grid.
            itemAtual.data_primeiro_vencimento = itemAtual.cash_conta_pagar.Min(p => p.data_vencimento);
            itemAtual.qtde_parcela = (Int16)itemAtual.cash_conta_pagar.Count;

            int x = 1;
            // Walks the instalments in due-date order so x matches their position in time when
            // labels are filled in.
            foreach (var parcela in itemAtual.cash_conta_pagar.OrderBy(p => p.data_vencimento).ToList())
            {
                parcela.obse_documento = itemAtual.obse_documento;
                parcela.codi_carteira_cobranca = itemAtual.codi_carteira_cobranca;
                parcela.nume_parcela_total = itemAtual.qtde_parcela;

                // Payee and payroll-debit data are copied only to instalments with nothing
                // liquidated. Paid ones keep the payee they were paid to.
                if (parcela.valo_liquidado.TrataNulo() == 0)
                {
                    parcela.codi_relacionamento = itemAtual.codi_relacionamento;
                    parcela.tipo_favorecido = itemAtual.tipo_favorecido;
                    parcela.nome_favorecido = itemAtual.nome_favorecido;
                    parcela.stat_debita_ficha_funcionario = itemAtual.stat_debita_ficha_funcionario;
                    parcela.codi_funcionario = itemAtual.codi_funcionario;
                }

                // Only empty labels are filled. The number is zero-padded to the width of the
                // count, so with 12 instalments the third becomes "PARC 03/12", and with 5 the
                // third becomes "PARC 3/5".
                if (String.IsNullOrEmpty(parcela.iden_parcela))
                    parcela.iden_parcela = "PARC " + x.ToString().PadLeft(itemAtual.qtde_parcela < 10  ? 1 : itemAtual.qtde_parcela < 100 ? 2 : 3, '0') + "/" + itemAtual.qtde_parcela;

                x++;
            }

            // When payroll debit is on, each instalment gets exactly one debit, dated on its due
            // date for its net value. When it is off, the branch below removes any existing debit.
            if (itemAtual.stat_debita_ficha_funcionario)
            {
                if (funcionarioDebitoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione corretamente o Funcionário.", CorFundo.Vermelha);
                    funcionarioDebitoComboBox.Focus();
                    return false;
                }

                // Uses the payroll event numbered 10. If none exists, the debits get event code 0.
                var evento = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento == 10);
                var descricao = "";

                // Only supplier-type provisions prefix the payee name. The text is then cut to 150
                // characters.
                if (itemAtual.tipo_favorecido == "R") descricao += itemAtual.nome_favorecido + " - ";

                descricao += itemAtual.obse_documento;

                descricao = TrataString.Trunca(descricao, 150);

                foreach (var parcela in itemAtual.cash_conta_pagar)
                {
                    //Busca débito caso esteja aproveitando um antigo
                    var debitoFolha = parcela.cash_folha_pagamento.FirstOrDefault();
                    var antigo = false;
                    if (debitoFolha == null)
                    {
                        debitoFolha = new cash_folha_pagamento();
                        antigo = true;
                    }

                    debitoFolha.codi_empresa = EmpresaRegistrada.codi_empresa;
                    // The selected employee value is parsed as a short. The null case was rejected
                    // just above.
                    debitoFolha.codi_funcionario = short.Parse(funcionarioDebitoComboBox.SelectedValue.ToString());
                    debitoFolha.data_lancamento = parcela.data_vencimento;
                    debitoFolha.hist_lancamento = descricao;
                    debitoFolha.codi_evento = evento?.codi_evento ?? 0;
                    debitoFolha.tipo_provento_desconto = "D";
                    debitoFolha.valo_lancamento = parcela.valo_liquido;
                    debitoFolha.data_documento = itemAtual.data_emissao;
                    debitoFolha.nume_documento = itemAtual.nume_documento;

                    if (antigo) parcela.cash_folha_pagamento.Add(debitoFolha);
                }
            }
            else
            {
                foreach (var parcela in itemAtual.cash_conta_pagar)
                {
                    // Each instalment's first debit is detached from it and deleted from the
                    // context.
                    var debitoFolha = parcela.cash_folha_pagamento.FirstOrDefault();

                    if (debitoFolha != null)
                    {
                        parcela.cash_folha_pagamento.Remove(debitoFolha);
                        Contexto.cash_folha_pagamento.DeleteObject(debitoFolha);
                    }
                }
            }

            // The dialog is modal. rateioOk becomes true only at the end of the success handler,
            // so closing the dialog any other way fails the save.
            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);

            var rateioOk = false;
            selecao.SelecaoSucesso += (o, args) =>
            {
                // Adds every allocation with a positive value from the dialog to the provision.
                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                {
                    itemAtual.cash_conta_pagar_provisao_rateio.Add(geralContaPagarRateio);
                }

                // Allocations no longer in the dialog's list, matched by key, are deleted from the
                // context and detached from the provision.
                foreach (var geralContaPagarRateio in itemAtual.cash_conta_pagar_provisao_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList().Exists(p => p.codi_conta_pagar_provisao_rateio == geralContaPagarRateio.codi_conta_pagar_provisao_rateio))
                    {
                        Contexto.cash_conta_pagar_provisao_rateio.DeleteObject(geralContaPagarRateio);
                        itemAtual.cash_conta_pagar_provisao_rateio.Remove(geralContaPagarRateio);
                    }
                }

                var eParcelas = itemAtual.cash_conta_pagar;
                foreach (var parcela in eParcelas)
                {
                    // Share of the total carried by this instalment. For example, 100 of a 300
                    // total gives one third, and each allocation is scaled by it.
                    decimal? percentual = parcela.valo_documento / itemAtual.valo_total;
                    // Snapshot of the old allocation rows, taken before new ones are added, so
                    // that only the old rows are deleted afterwards.
                    var lRateioParcelas = parcela.cash_conta_pagar_rateio.ToList();
                    var valorAcumulado = (decimal)0;

                    foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    {
                        var eParcelaRateio = new cash_conta_pagar_rateio();
                        eParcelaRateio.valo_rateio = Math.Round((decimal)(geralContaPagarRateio.valo_rateio * percentual), 2);
                        eParcelaRateio.codi_centro_custo = geralContaPagarRateio.codi_centro_custo;
                        eParcelaRateio.codi_conta_radar = geralContaPagarRateio.codi_conta_radar;
                        eParcelaRateio.codi_conta_operacional = geralContaPagarRateio.codi_conta_operacional;
                        eParcelaRateio.codi_veiculo_maquina = geralContaPagarRateio.codi_veiculo_maquina;
                        eParcelaRateio.codi_safra = geralContaPagarRateio.codi_safra;

                        // The last allocation takes the remainder so the rows add up exactly to
                        // the instalment. For example, three allocations of 100 on a 300 total
                        // give 33.33 and 33.33, and the last becomes 100 - 66.66 = 33.34.
                        if (geralContaPagarRateio == selecao.Rateios.Last())//ultimo
                        {
                            eParcelaRateio.valo_rateio = parcela.valo_documento - valorAcumulado;
                        }

                        valorAcumulado += eParcelaRateio.valo_rateio ?? 0;
                        
                        parcela.cash_conta_pagar_rateio.Add(eParcelaRateio);
                    }

                    foreach (var rbr in lRateioParcelas)
                    {
                        Contexto.cash_conta_pagar_rateio.DeleteObject(rbr);
                    }

                    // Payments already made on the instalment get their allocations rebuilt too,
                    // with the same cost fields.
                    var lPagamentosRateioParcelas = parcela.cash_conta_pagar_pagamento;

                    if (lPagamentosRateioParcelas.Count > 0)
                    {
                        foreach (var rbp in lPagamentosRateioParcelas)
                        {
                            if (rbp.tipo_pagamento == "C")//Se Conta Corrente
                            {
                                var codigoContaPagarPagamento = rbp.codi_conta_pagar_pagamento;
                                // A current-account payment is split by the share its account
                                // movement represents of the instalment's net value.
                                var eContaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_pagar_pagamento == codigoContaPagarPagamento);
                                var codigoContaCorrente = eContaCorrente.codi_conta_corrente;

                                var valorRateio = eContaCorrente.valo_movimento;
                                
                                var percent = valorRateio / parcela.valo_liquido;

                                // A query over the movement's existing allocation rows. It runs
                                // only in the delete loop below.
                                var rrpr = Contexto.cash_conta_corrente_rateio.Where(p => p.codi_conta_corrente == codigoContaCorrente);

                                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                                {
                                    var eRateioPagamento = new cash_conta_corrente_rateio();

                                    eRateioPagamento.codi_conta_corrente = codigoContaCorrente;
                                    
                                    eRateioPagamento.valo_rateio = Math.Round((decimal)(geralContaPagarRateio.valo_rateio * percent), 2);
                                    eRateioPagamento.codi_centro_custo = geralContaPagarRateio.codi_centro_custo;
                                    eRateioPagamento.codi_conta_radar = geralContaPagarRateio.codi_conta_radar;
                                    eRateioPagamento.codi_conta_operacional = geralContaPagarRateio.codi_conta_operacional;
                                    eRateioPagamento.codi_veiculo_maquina = geralContaPagarRateio.codi_veiculo_maquina;
                                    eRateioPagamento.codi_safra = geralContaPagarRateio.codi_safra;

                                    eContaCorrente.cash_conta_corrente_rateio.Add(eRateioPagamento);
                                }

                                foreach (var rateioAntigo in rrpr)
                                {
                                    Contexto.cash_conta_corrente_rateio.DeleteObject(rateioAntigo);
                                }
                            }
                            else if (rbp.tipo_pagamento == "H")//Se Talão de Cheques atualizar: cheque_compensado_valor_rateio
                            {
                                // Returning here skips setting rateioOk, so the whole save is
                                // refused when an instalment was paid by cheque.
                                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", aLTERAÇÃO DE RATEIO DE PAGAMENTOS EFETUADOS COM CHEQUE NÃO ESTÁ DISPONÍVEL.", CorFundo.Vermelha);
                                return;
                            }
                        }
                    }
                }
                
                rateioOk = true;
                selecao.Close();
            };

            // Blocks until the dialog closes. The success handler runs while it is open.
            selecao.ShowDialog();

            if (!rateioOk)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",Antes de gravar é NECESSÁRIO lançar o Rateio da Provisão corretamente.", CorFundo.Vermelha);
                return false;
            }

            return rateioOk;
        }

        /// <summary>
        /// Only when the company parameter is "S" does it offer to print every payment slip. A
        /// print error is shown and the method still returns true.
        /// </summary>
        public Boolean DepoisDeGravar(Boolean isInsercao, Object item)
        {
            if (EmpresaRegistrada.ObterParametro(Parametros.E_IMPRIME_AP_CTF_CCR_E_CONTROLES_DE_LANCAMENTOS_FINANCEIROS_SN) == "S")
            {
                if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", quer imprimir TODAS as AP dessa Provisão agora ?", CorFundo.Azul) == BotaoSelecao.Sim)
                {
                    try
                    {
                        APTodasButton_OnClick(null, null);
                    }
                    catch (Exception err)
                    {
                        ExcecaoValrazo.mostrarMensagem("Falha ao imprimir todas as APs imediatamente após a inclusão da Provisão", null, err);
                    }
                }
            }
            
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
        #endregion

        /// <summary>
        /// Does the same allocation rebuild as the save check, but saves the context right away.
        /// Each instalment share is only rounded, with no remainder given to the last allocation.
        /// </summary>
        private void RateioButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        { 
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
            selecao.SelecaoSucesso += (o, args) =>
            {
                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                {
                    itemAtual.cash_conta_pagar_provisao_rateio.Add(geralContaPagarRateio);
                }

                foreach (var geralContaPagarRateio in itemAtual.cash_conta_pagar_provisao_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList().Exists(p => p.codi_conta_pagar_provisao_rateio == geralContaPagarRateio.codi_conta_pagar_provisao_rateio))
                    {
                        Contexto.cash_conta_pagar_provisao_rateio.DeleteObject(geralContaPagarRateio);
                        itemAtual.cash_conta_pagar_provisao_rateio.Remove(geralContaPagarRateio);
                    }
                }

                var eParcelas = itemAtual.cash_conta_pagar;
                foreach (var parcela in eParcelas)
                {
                    decimal? percentual = parcela.valo_documento / itemAtual.valo_total;
                    var lRateioParcelas = parcela.cash_conta_pagar_rateio.ToList();

                    foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                    {
                        var eParcelaRateio = new cash_conta_pagar_rateio();
                        eParcelaRateio.valo_rateio = Math.Round((decimal)(geralContaPagarRateio.valo_rateio * percentual), 2);
                        eParcelaRateio.codi_centro_custo = geralContaPagarRateio.codi_centro_custo;
                        eParcelaRateio.codi_conta_radar = geralContaPagarRateio.codi_conta_radar;
                        eParcelaRateio.codi_conta_operacional = geralContaPagarRateio.codi_conta_operacional;
                        eParcelaRateio.codi_veiculo_maquina = geralContaPagarRateio.codi_veiculo_maquina;
                        eParcelaRateio.codi_safra = geralContaPagarRateio.codi_safra;

                        parcela.cash_conta_pagar_rateio.Add(eParcelaRateio);
                    }

                    foreach (var rbr in lRateioParcelas)
                    {
                        Contexto.cash_conta_pagar_rateio.DeleteObject(rbr);
                    }

                    var lPagamentosRateioParcelas = parcela.cash_conta_pagar_pagamento;

                    if (lPagamentosRateioParcelas.Count > 0)
                    {
                        foreach (var rbp in lPagamentosRateioParcelas)
                        {
                            if (rbp.tipo_pagamento == "C")//Se Conta Corrente
                            {
                                var codigoContaPagarPagamento = rbp.codi_conta_pagar_pagamento;
                                var eContaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_pagar_pagamento == codigoContaPagarPagamento);
                                var codigoContaCorrente = eContaCorrente.codi_conta_corrente;

                                var valorRateio = eContaCorrente.valo_movimento;

                                var percent = valorRateio / parcela.valo_liquido;

                                var rrpr = Contexto.cash_conta_corrente_rateio.Where(p => p.codi_conta_corrente == codigoContaCorrente);

                                foreach (var geralContaPagarRateio in selecao.Rateios.Where(p => p.valo_rateio > 0))
                                {
                                    var eRateioPagamento = new cash_conta_corrente_rateio();

                                    eRateioPagamento.codi_conta_corrente = codigoContaCorrente;

                                    eRateioPagamento.valo_rateio = Math.Round((decimal)(geralContaPagarRateio.valo_rateio * percent), 2);
                                    eRateioPagamento.codi_centro_custo = geralContaPagarRateio.codi_centro_custo;
                                    eRateioPagamento.codi_conta_radar = geralContaPagarRateio.codi_conta_radar;
                                    eRateioPagamento.codi_conta_operacional = geralContaPagarRateio.codi_conta_operacional;
                                    eRateioPagamento.codi_veiculo_maquina = geralContaPagarRateio.codi_veiculo_maquina;
                                    eRateioPagamento.codi_safra = geralContaPagarRateio.codi_safra;

                                    eContaCorrente.cash_conta_corrente_rateio.Add(eRateioPagamento);
                                }

                                foreach (var rateioAntigo in rrpr)
                                {
                                    Contexto.cash_conta_corrente_rateio.DeleteObject(rateioAntigo);
                                }
                            }
                            else if (rbp.tipo_pagamento == "H")//Se Talão de Cheques atualizar: cheque_compensado_valor_rateio
                            {
                                // Returning from the handler here skips both the save and closing
                                // the dialog.
                                MensagemAlerta.Exibe("ALTERAÇÃO DE RATEIO DE PAGAMENTOS EFETUADOS COM CHEQUE NÃO ESTÁ DISPONÍVEL.", CorFundo.Vermelha);
                                return;
                            }
                        }
                        
                        // This message is shown once for each instalment that has payments.
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Rateio dos Pagamentos também foram atualizados.", CorFundo.Verde);
                    }
                }

                try
                {
                    // Saves the whole context, including any other pending edits in it. A failure
                    // is shown, and the dialog is closed either way.
                    Contexto.SaveChanges();
                }
                catch (Exception erro)
                {
                    ExcecaoValrazo.mostrarMensagem("Falha ao gravar o Rateio.", null, erro);
                }

                selecao.Close();
            };

            selecao.ShowDialog();
        }

        /// <summary>
        /// After the search popup closes, the list is reloaded with the same filter and the
        /// previous selection restored, so entries created in the popup show up.
        /// </summary>
        private void RelacionamentosPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaRelacionamentos = new ListaRelacionamentos('T');
            listaRelacionamentos.ListaBaseTela.AbertaComoPopup = true;
            listaRelacionamentos.ListaBaseTela.ComboBoxRetornoPesquisa = relacionamentoComboBox;
            listaRelacionamentos.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);

            new Popup(listaRelacionamentos, Window.GetWindow(this)).ShowDialog();

            var valor = relacionamentoComboBox.SelectedValue;
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "").ListaItens;
            relacionamentoComboBox.SelectedValue = valor;
        }

        private void codiFuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaFuncionario = new ListaFuncionarios();
            listaFuncionario.ListaBaseTela.AbertaComoPopup = true;
            listaFuncionario.ListaBaseTela.ComboBoxRetornoPesquisa = funcionarioComboBox;
            listaFuncionario.ListaBaseTela.TipoComboBoxItem = typeof(FuncionariosItem);

            new Popup(listaFuncionario, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// A negative amount typed in the total box is stored as positive. For example, "-150"
        /// becomes 150 on the provision.
        /// </summary>
        private void valo_totalTextBox_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            decimal valorDecimal = 0;

            if (decimal.TryParse(valoTotalTextBox.Text, out valorDecimal)) //Identifica que a quantidade é negativa
            {
                if (valorDecimal < 0)
                {
                    (View.CurrentItem as cash_conta_pagar_provisao).valo_total = valorDecimal * -1;
                }
            }
        }

        private void carteiraCobrancaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var listaCarteiraCobrança = new ListaCarteiraCobranca();
            listaCarteiraCobrança.ListaBaseTela.AbertaComoPopup = true;
            listaCarteiraCobrança.ListaBaseTela.ComboBoxRetornoPesquisa = carteiraComboBox;
            listaCarteiraCobrança.ListaBaseTela.TipoComboBoxItem = typeof(CarteiraCobrancaItem);

            new Popup(listaCarteiraCobrança, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// Delete and Insert are always marked handled, so the grid's own row actions never run.
        /// The remove or add actions run only when a cell is selected and is not being edited.
        /// </summary>
        private void gridListaParcelaProvisao_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Delete)
            {
                e.Handled = true;
                if (gridListaParcelaProvisao.CelulaSelecionada != null && !gridListaParcelaProvisao.CelulaSelecionada.IsEditing)
                    excluirParcelaButton_OnClick(null, null);
            }

            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                if (gridListaParcelaProvisao.CelulaSelecionada != null && !gridListaParcelaProvisao.CelulaSelecionada.IsEditing)
                    incluirParcelaButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Checks validity through the parent detail panel first. It then discards unsaved
        /// instalments, refreshes the saved ones, and appends new instalments from the count after
        /// the saved ones up to qtde_parcela.
        /// </summary>
        private void gerarParcelasButton_Click(object sender, RoutedEventArgs e)
        {
            var detalheAtual = this.TryFindParent<DetalheBase>();

            if (!detalheAtual.VerificaValidade())
            {
                tipoFavorecidoComboBox.Focus();
                return;
            }

            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            if (itemAtual.stat_debita_ficha_funcionario && funcionarioDebitoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Funcionário para lançar o Débito na Folha de Pagamento.", CorFundo.Amarela);
                funcionarioDebitoComboBox.Focus();
                return;
            }

            var valorTotal = itemAtual.valo_total;
            var quantidadeParcela = itemAtual.qtde_parcela;
            var tipoIntervalo = itemAtual.tipo_frequencia_parcela;
            var intervaloDias = itemAtual.dias_intervalo;

            // With no first due date, generation starts from DateTime.MinValue.
            DateTime vencimento = itemAtual.data_primeiro_vencimento ?? DateTime.MinValue;

            // Instalments whose key is still 0 are removed and regenerated. Only entities the
            // context tracks are passed to DeleteObject.
            var remover = itemAtual.cash_conta_pagar.Where(p => p.codi_conta_pagar == 0).ToList();
            foreach (var cash_conta_pagar in remover)
            {
                itemAtual.cash_conta_pagar.Remove(cash_conta_pagar);
                if (cash_conta_pagar.EntityState != EntityState.Detached)
                    Contexto.cash_conta_pagar.DeleteObject(cash_conta_pagar);
            }

            foreach (var parcelaAntiga in itemAtual.cash_conta_pagar.ToList())
            {
                parcelaAntiga.obse_documento = itemAtual.obse_documento;
                parcelaAntiga.codi_carteira_cobranca = itemAtual.codi_carteira_cobranca;
                parcelaAntiga.data_emissao = itemAtual.data_emissao;
                parcelaAntiga.nume_parcela_total = itemAtual.qtde_parcela;

                // The payee is refreshed only on saved instalments with nothing liquidated.
                if (parcelaAntiga.valo_liquidado == 0)
                {
                    parcelaAntiga.codi_relacionamento = itemAtual.codi_relacionamento;
                    parcelaAntiga.nome_favorecido = itemAtual.nome_favorecido;
                    parcelaAntiga.stat_debita_ficha_funcionario = itemAtual.stat_debita_ficha_funcionario;
                    parcelaAntiga.codi_funcionario = itemAtual.codi_funcionario;
                }
            }

            // When saved instalments remain, the next due date is one step after the latest one: a
            // month (0), a year (1) or the day interval (otherwise).
            if (itemAtual.cash_conta_pagar.Any())
            {
                vencimento = itemAtual.cash_conta_pagar.Max(p => p.data_vencimento) ?? DateTime.MinValue;

                if (tipoIntervalo == 0)
                    vencimento = vencimento.AddMonths(1);
                else if (tipoIntervalo == 1)
                    vencimento = vencimento.AddYears(1);
                else
                    vencimento = vencimento.AddDays(intervaloDias ?? 0);
            }

            // Sum of the kept instalments. valorAdicionar tracks what has been allocated so far.
            var valor = itemAtual.cash_conta_pagar.Sum(p => p.valo_documento);

            decimal valorAdicionar = (decimal)valor;
            
            // Numbering continues after the kept instalments. If qtde_parcela is not above that
            // count, nothing is added.
            int i = itemAtual.cash_conta_pagar.Count + 1;
            for (; i <= quantidadeParcela; i++)
            {
                // The expense date is the due date when the checkbox is ticked, otherwise the
                // emission date.
                var vencimentoItem = despesaNoVencimentoCheckBox.IsChecked.EhVerdadeiro() ? vencimento : itemAtual.data_emissao;

                // Each instalment gets the total divided by the count, rounded to 2 places, and
                // the last gets what is left. For example, 100 over 3 gives 33.33, 33.33 and 34
                // cents more, 33.34. With a kept instalment of 40, the next two get 33.33 and
                // 26.67.
                decimal? valparcela = (i >= quantidadeParcela) ? valorTotal - valorAdicionar : Math.Round((decimal)(valorTotal / quantidadeParcela), 2);

                valorAdicionar += (decimal)valparcela;

                itemAtual.cash_conta_pagar.Add(new cash_conta_pagar()
                {
                    tipo_favorecido = itemAtual.tipo_favorecido,
                    codi_relacionamento = itemAtual.codi_relacionamento,
                    codi_funcionario = itemAtual.codi_funcionario,
                    codi_provisao = itemAtual.codi_conta_pagar_provisao,
                    stat_debita_ficha_funcionario = itemAtual.stat_debita_ficha_funcionario,
                    codi_carteira_cobranca = itemAtual.codi_carteira_cobranca,
                    codi_empresa = itemAtual.codi_empresa,
                    data_emissao = itemAtual.data_emissao,
                    data_despesa_dre = vencimentoItem,
                    data_vencimento = vencimento,
                    nume_parcela_atual = (Int16)i,
                    iden_parcela = "PARC " + i + "/" + quantidadeParcela,
                    nume_documento = itemAtual.nume_documento,
                    nome_favorecido = itemAtual.nome_favorecido,
                    valo_documento = valparcela,
                    valo_aberto = valparcela,
                    valo_liquido = valparcela,
                    valo_liquidado = 0,
                    situ_conta = "A PAGAR",
                    obse_documento = itemAtual.obse_documento,
                    nume_parcela_total = quantidadeParcela
                });

                // Monthly dates are taken from the first due date plus i months, not the previous
                // date plus one, so day 31 stays day 31 where the month allows it. Yearly and day
                // intervals step from the previous date.
                if (tipoIntervalo == 0)
                    vencimento = (itemAtual.data_primeiro_vencimento ?? DateTime.MinValue).AddMonths(i);
                else if (tipoIntervalo == 1)
                    vencimento = vencimento.AddYears(1);
                else
                    vencimento = vencimento.AddDays(intervaloDias ?? 0);
            }

            AtualizaRodape();
            this.TryFindParent<DetalheBase>().gravarButton.Focus();
        }

        /// <summary>
        /// If the first due date is before the emission date, it is replaced by the emission date.
        /// An unparseable due date reads as DateTime.MinValue, so it is also replaced.
        /// </summary>
        private void dataEmissao_Lostfocus(object sender, RoutedEventArgs e)
        {
            DateTime vencimentoCorrigido = new DateTime();
            DateTime emissao = new DateTime();

            DateTime.TryParse(dataEmissaoTextBox.Text, out emissao);
            DateTime.TryParse(primeiroVencimentoTextBox.Text, out vencimentoCorrigido);

            if (vencimentoCorrigido < emissao)
            {
                primeiroVencimentoTextBox.Text = dataEmissaoTextBox.Text;
                DateTime.TryParse(dataEmissaoTextBox.Text, out vencimentoCorrigido);
            }

            (View.CurrentItem as cash_conta_pagar_provisao).data_primeiro_vencimento = vencimentoCorrigido;
        }

        /// <summary>
        /// Refuses when the grid is empty, when not in edit mode, when nothing is selected, or when
        /// the selected instalment has anything liquidated. It asks for confirmation before any
        /// change.
        /// </summary>
        private void excluirParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (gridListaParcelaProvisao.Items.Count == 0) return;

            // The parent's alter button being visible is taken as meaning edit mode is off.
            if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para EXCLUIR parcelas da Provisão.", CorFundo.Laranja);
                return;
            }

            if (!gridListaParcelaProvisao.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Para EXCLUIR é necessário SELECIONAR uma parcela.", CorFundo.Laranja);
                return;
            }

            var parcela = gridListaParcelaProvisao.SelectedCells.First().Item as cash_conta_pagar;

            if (parcela.valo_liquidado > 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", PARCELA PAGA TOTAL ou PARCIALMENTE. É necessário estornar seus pagamentos antes de excluí-la.", CorFundo.Laranja);
                return;
            }

            if (MensagemAlerta.Pergunta(UsuarioRegistrado.nome_usuario + ", Confirma a exclusão da Parcela Selecionada ?", CorFundo.Amarela) == BotaoSelecao.Nao) return;

            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            // Only the first payroll debit of the instalment is deleted.
            if (parcela.cash_folha_pagamento.Any())
            { //Apaga débito se existir
                var debitoFolha = parcela.cash_folha_pagamento.First();
                Contexto.cash_folha_pagamento.DeleteObject(debitoFolha);
            }

            itemAtual.cash_conta_pagar.Remove(parcela);

            // Every instalment the context tracks is deleted from it too, so an unsaved one does
            // not stay Added and get inserted on the next save.
            if (parcela.EntityState != EntityState.Detached)
                Contexto.cash_conta_pagar.DeleteObject(parcela);

            if (gridListaParcelaProvisao.Items.Count == 0)
                gerarParcelas_Button.Focus();
            else
            {
                gridListaParcelaProvisao.Focus();
                // Two simulated Tab presses move keyboard focus on from the grid after a deletion.
                KeyboardSimulator.KeyPress(Keys.Tab);
                KeyboardSimulator.KeyPress(Keys.Tab); //DEu dois TAB
            }

            AtualizaRodape();          
        }

        /// <summary>
        /// Monthly and yearly disable the interval box and reset dias_intervalo to 0. Every x days
        /// enables it and keeps the stored interval.
        /// </summary>
        private void frequencia_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0) return;

            var itemRetornado = e.AddedItems[0];

            // Guards against calls made while the controls or View are not assigned yet, as during
            // InitializeComponent.
            if (View == null || frequenciaParcelaComboBox == null) return;

            switch ((itemRetornado as ItemCaixaCombinacao).chaveNumerica)
            {
                case 0: //Mensal
                    {
                        if (View.CurrentItem != null)
                        {
                            if (diasIntervaloTextBox != null)
                                diasIntervaloTextBox.IsEnabled = false;

                            (View.CurrentItem as cash_conta_pagar_provisao).dias_intervalo = 0;
                        }
                        break;
                    }

                case 1: //Anual
                    {
                        if (View.CurrentItem != null)
                        {
                            if (diasIntervaloTextBox != null)
                                diasIntervaloTextBox.IsEnabled = false;

                            (View.CurrentItem as cash_conta_pagar_provisao).dias_intervalo = 0;
                        }
                        break;
                    }

                case 2: //x dias
                    {
                        if (View.CurrentItem != null)
                        {
                            if (diasIntervaloTextBox != null)
                                diasIntervaloTextBox.IsEnabled = true;
                        }
                        break;
                    }
            }
        }

        private void funcionarioDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaFuncionario = new ListaFuncionarios();
            listaFuncionario.ListaBaseTela.AbertaComoPopup = true;
            listaFuncionario.ListaBaseTela.ComboBoxRetornoPesquisa = funcionarioDebitoComboBox;
            listaFuncionario.ListaBaseTela.TipoComboBoxItem = typeof(FuncionariosItem);

            new Popup(listaFuncionario, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// The null guard covers calls made before the panel exists. The employee list is reloaded
        /// and the current selection kept.
        /// </summary>
        private void debitaFuncionarioCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel != null)
            {
                funcionarioDebitoStackPanel.Visibility = Visibility.Visible;

                var codigoSelecionado = funcionarioDebitoComboBox.SelectedValue;
                funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "", EmpresaRegistrada.ObterParametro(Titanium.Parametros.A_GERA_APENAS_EVENTOS_DO_FUNCIONARIO) != "S").ListaItens;
                funcionarioDebitoComboBox.SelectedValue = codigoSelecionado;

                // When the payee is an employee ("U"), the debited employee is that payee. The
                // choice is editable only for supplier payees ("R").
                if (tipoFavorecidoComboBox.SelectedValue.ToString() == "U")
                    funcionarioDebitoComboBox.SelectedValue = funcionarioComboBox.SelectedValue;

                funcionarioDebitoComboBox.IsEnabled = funcionarioDebitoPesquisaButton.IsEnabled = tipoFavorecidoComboBox.SelectedValue.ToString() == "R";

                // Focus moves to the employee list only when the user toggled the checkbox, not
                // when OnLoaded calls this.
                if (debitaFuncionarioCheckBox.IsFocused && funcionarioDebitoComboBox.IsEnabled)
                    funcionarioDebitoComboBox.Focus();
            }
        }

        private void debitaFuncionarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel != null)
                funcionarioDebitoStackPanel.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Adds one instalment for whatever part of the total is not yet spread, by raising the
        /// count by one and rerunning generation. For example, a total of 100 with saved
        /// instalments of 70 gets a new last instalment of 30.
        /// </summary>
        private void incluirParcelaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;
            decimal? restante = itemAtual.valo_total - itemAtual.cash_conta_pagar.Sum(p => p.valo_documento);

            if (restante <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O valor da Provisão já foi TOTALMENTE distribuído nas Parcelas", CorFundo.Vermelha);
                return;
            }

            if (this.TryFindParent<DetalheBase>().alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar Incluir parcelas na Provisão.", CorFundo.Laranja);
                return;
            }

            itemAtual.qtde_parcela = (Int16)(itemAtual.cash_conta_pagar.Count + 1);

            gerarParcelasButton_Click(null, null);
            gridListaParcelaProvisao.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Validates a grid cell edit before it is committed, by the column's sort path. A rejected
        /// edit is cancelled, and a simulated Escape reverts the cell editor.
        /// </summary>
        private void gridListaParcelaProvisao_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var parcelaAlterada = gridListaParcelaProvisao.SelectedCells.First().Item as cash_conta_pagar;

            if (parcelaAlterada == null)
            {
                e.Cancel = true;
                return;
            }

            var coluna = e.Column.SortMemberPath;
            string nvalor = (e.EditingElement as System.Windows.Controls.TextBox).Text;

            // On an instalment with anything liquidated, only emission date, label and document
            // number can be changed.
            if (parcelaAlterada.valo_liquidado > 0 &&
                coluna != "data_emissao" &&
                coluna != "iden_parcela" &&
               coluna != "nume_documento")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", PARCELA PAGA TOTAL ou PARCIALMENTE. É necessário estornar seus pagamentos antes de alterá-la.", CorFundo.Laranja);
                e.Cancel = true;
                KeyboardSimulator.KeyPress(Keys.Escape);
                return;
            }
            
            if (coluna == "data_emissao")
            {
                DateTime emissao;

                if (!DateTime.TryParse(nvalor, out emissao))
                {
                    e.Cancel = true;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data de Emissão deve ser preenchida no formato DD/MM/AAAA.", CorFundo.Amarela);
                    KeyboardSimulator.KeyPress(Keys.Escape);
                }
                else
                {
                    // Both emission checks run, so either one can cancel the edit.
                    if (emissao < (View.CurrentItem as cash_conta_pagar_provisao).data_emissao )
                    {
                        e.Cancel = true;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data de Emissão da PARCELA NÃO pode ser ANTERIOR à data de Emissão da PROVISÃO.", CorFundo.Amarela);
                        KeyboardSimulator.KeyPress(Keys.Escape);
                    }
                    
                    if (emissao > parcelaAlterada.data_vencimento)
                    {
                        e.Cancel = true;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data de Emissão NÃO pode ser POSTERIOR ao VENCIMENTO.", CorFundo.Amarela);
                        KeyboardSimulator.KeyPress(Keys.Escape);
                    }
                }
            }
            else if (coluna == "data_vencimento")
            {
                DateTime vencimento;

                if (!DateTime.TryParse(nvalor, out vencimento))
                {
                    e.Cancel = true;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data de Vencimento deve ser preenchida no formato DD/MM/AAAA.", CorFundo.Amarela);
                    KeyboardSimulator.KeyPress(Keys.Escape);
                }
                else
                {
                    if (vencimento < parcelaAlterada.data_emissao)
                    {
                        e.Cancel = true;
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a data de Vencimento NÃO pode ser ANTERIOR à data de Emissão.", CorFundo.Amarela);
                        KeyboardSimulator.KeyPress(Keys.Escape);
                    }
                }
            }
            else if ( coluna == "valo_documento")
            {
                Decimal valor;

                // Zero and unparseable text are rejected.
                if (!Decimal.TryParse(nvalor, out valor) || valor == 0)
                {
                    e.Cancel = true;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Valor da Parcela deve ser MAIOR que ZERO.", CorFundo.Amarela);
                }
                else
                {
                    // The grid row still holds the old value at this point, so the footer is
                    // corrected by the difference. For example, changing 50 to 60 gives -10, and
                    // the footer adds 10.
                    decimal diferenca = (parcelaAlterada.valo_documento ?? 0) - valor;

                    AtualizaRodape(diferenca);

                    // Open and net values follow the new document value.
                    parcelaAlterada.valo_aberto = parcelaAlterada.valo_liquido = valor;
                }
            }
            else if (coluna == "iden_parcela")
            {
                if (String.IsNullOrEmpty(nvalor))
                {
                    e.Cancel = true;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Identificação da Parcela deve ser preenchida.", CorFundo.Amarela);
                }                   
            }
        }

        /// <summary>
        /// Footer shows the sum of the grid rows minus an optional pending-edit correction, and how
        /// much of the provision total is still not spread over instalments.
        /// </summary>
        private void AtualizaRodape(decimal diferenca = 0)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            decimal totalParcelas = (decimal)gridListaParcelaProvisao.Items.Cast<cash_conta_pagar>().Sum(p => p.valo_documento);
            totalParcelas -= diferenca;
           
            valorTotalParcelasLabel.Content = string.Format("{0:n2}", totalParcelas);
            valorFaltaLabel.Content = string.Format("{0:n2}", itemAtual.valo_total - totalParcelas );
        }

        /// <summary>
        /// Prints one payment slip per instalment to the default printer's name from a fresh
        /// PrinterSettings.
        /// </summary>
        private void APTodasButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            foreach (var parcela in itemAtual.cash_conta_pagar)
            {
                GridDetalheContasPagar.ImprimeAP(parcela, new PrinterSettings().PrinterName);
            }
        }

        private void APSelecionadaButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!gridListaParcelaProvisao.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Para EXCLUIR é necessário SELECIONAR uma parcela.", CorFundo.Laranja);
                return;
            }

            var parcela = gridListaParcelaProvisao.SelectedCells.First().Item as cash_conta_pagar;

            // Prints the selected instalment's slip, passing an empty printer name.
            GridDetalheContasPagar.ImprimeAP(parcela, "");
        }

        /// <summary>
        /// After the payee list writes its value to the provision, the payee name is set from the
        /// relationship's company name, cut to 50 characters. First requires a matching
        /// relationship row.
        /// </summary>
        private void relacionamentoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;
            if (itemAtual.tipo_favorecido == "R" && itemAtual.codi_relacionamento > 0)
            {
                int codigoRelacionamento = (int)itemAtual.codi_relacionamento;
                itemAtual.nome_favorecido = Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoRelacionamento).nome_razao_social.Trunca(50);
            }
        }

        /// <summary>
        /// Same as the supplier case, for employee payees: the employee's name, cut to 50
        /// characters.
        /// </summary>
        private void funcionarioComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_pagar_provisao;

            if (itemAtual.tipo_favorecido == "U" && itemAtual.codi_funcionario > 0)
            {
                Int16 codigoFuncionario = (Int16)itemAtual.codi_funcionario;
                itemAtual.nome_favorecido = Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario).nome_funcionario.Trunca(50);
            }
        }

        /// <summary>
        /// Switches between supplier ("R") and employee ("U") payee controls, clearing the other
        /// kind's code on the provision. Any other value changes nothing. It returns early while
        /// controls or View are not assigned yet.
        /// </summary>
        private void tipoFavorecidoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (View == null || tipoFavorecidoComboBox == null || tipoFavorecidoComboBox.SelectedValue == null || relacionamentoComboBox == null) return;

            string tipo = tipoFavorecidoComboBox.SelectedValue.ToString();

            switch (tipo)
            {
                case "R": //Fornecedor
                {
                    if (View.CurrentItem != null)
                        (View.CurrentItem as cash_conta_pagar_provisao).codi_funcionario = 0;

                        relacionamentoComboBox.Visibility =
                            relacionamentoPesquisaButton.Visibility = Visibility.Visible;

                        funcionarioComboBox.Visibility =
                            funcionarioPesquisaButton.Visibility =
                                nome_favorecidoTextBox.Visibility = Visibility.Hidden;

                    favorecidoLabel.Content = "Fornecedor";

                    break;
                }

                case "U": //Funcionário
                {
                    if (View.CurrentItem != null)
                        (View.CurrentItem as cash_conta_pagar_provisao).codi_relacionamento = 0;

                    // Reloads the employee list with the same filter as the debit list, keeping
                    // the selected employee.
                    var codigoSelecionado = funcionarioComboBox.SelectedValue;
                    funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "", EmpresaRegistrada.ObterParametro(Titanium.Parametros.A_GERA_APENAS_EVENTOS_DO_FUNCIONARIO) != "S").ListaItens;
                    funcionarioComboBox.SelectedValue = codigoSelecionado;

                        funcionarioComboBox.Visibility =
                            funcionarioPesquisaButton.Visibility = Visibility.Visible;

                        nome_favorecidoTextBox.Visibility =
                            relacionamentoComboBox.Visibility =
                                relacionamentoPesquisaButton.Visibility = Visibility.Hidden;

                    favorecidoLabel.Content = "Funcionário";

                   break;
                }
            }
        }

        /// <summary>
        /// Opens the relationship screen for the provision's payee code, which may be null or 0.
        /// </summary>
        private void relacionamentoButton_Click(object sender, RoutedEventArgs e)
        {
            int? codigo = (View.CurrentItem as cash_conta_pagar_provisao).codi_relacionamento;

            GerenciadorObjetos.VisualizarRelacionamento(codigo, Window.GetWindow(this));
        }
    }
}
