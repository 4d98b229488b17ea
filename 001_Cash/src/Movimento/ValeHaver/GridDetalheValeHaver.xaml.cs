/*
 * Runs the detail panel for emitting a vale haver (a credit voucher) and for writing one off by
 * hand, for a grid screen that drives it through IDetalheGrid. InicializaNovo adds the new item to
 * the shared view, and tipoOrigemComboBox_SelectionChanged enables the combo that fits the chosen
 * origin. AntesDeGravar validates the item and stages one matching ledger entry (cash, bank
 * credit, cheque or receivable) in a public field, then calls GeraContaCorrente. DepoisDeGravar
 * reads that same field to write the voucher number into the entry and to link the entry back to
 * the voucher, then saves again. So the two calls must come in that order on the same instance.
 * The Loaded handler restores combo selections for stored records, and two buttons carry out a
 * manual write-off that moves cash out of a chosen register.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Cash.Movimento.CaixaDiario;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ContasPagar;
using Cash.Movimento.ContasReceber;
using MessageBox = System.Windows.MessageBox;

namespace Cash.Movimento.ValeHaver
{
    /// <summary>
    /// Lógica interna para ValeHaver.xaml
    /// </summary>
    public partial class GridDetalheValeHaver : IDetalheGrid
    {
        public Enum PermissaoTela { get { return Permissoes.Cash_Movimento_ControleDeValeHaverTL; } }

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Each instance keeps the view it was built with; CurrentItem reads anywhere in this
        /// class go through it.
        /// </summary>
        private BindingListCollectionView View;

        /// <summary>
        /// Every query, AddObject, Detach and SaveChanges in this class goes through this context,
        /// so entries staged in AntesDeGravar stay pending in it until a SaveChanges call.
        /// </summary>
        private readonly CashEntidades Contexto;

        /// <summary>
        /// The date box; InicializaNovo hooks it so that it takes focus whenever it becomes
        /// visible.
        /// </summary>
        public UIElement PrimeiroCampo { get { return dataValeHaverTextBox; } }

        public BindingListCollectionView ViewAtual { get { return View; } }

        public Panel ContainerCampos { get { return camposGrid; } }

        /// <summary>
        /// These four fields carry the entry staged by AntesDeGravar over to DepoisDeGravar and its
        /// rollback; each save sets only the field that matches tipo_origem_vale_haver, and the
        /// others keep any earlier value.
        /// </summary>
        public cash_cheque_recebido ChequeRecebido;
        public cash_caixa_diario DinheiroRecebido;
        public cash_conta_corrente ContaCorrenteRecebido;
        public cash_conta_receber ContaReceber;

        /// <summary>
        /// View is assigned after InitializeComponent, but before the Loaded handler and the
        /// IDetalheGrid methods read View.CurrentItem. The DataContext is the entity set, not the
        /// view.
        /// </summary>
        public GridDetalheValeHaver(CashEntidades contexto, BindingListCollectionView view)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();
            InitializeComponent();
            View = view;
            DataContext = Contexto.cash_vale_haver;
        }



        /// <summary>
        /// Métodos para a configuração inicial do form
        /// </summary>

        private void GridDetalheValeHaver_OnLoaded(object sender, RoutedEventArgs e)
        {
            // The two cash-register combos list only banks with stat_caixa_diario true, and
            // bancoCaixaComboBox lists only those with it false. The client combo lists active
            // relationships whose tipo_relacionamento contains "C".
            caixaDiarioComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario, "Nenhum").ListaItens;
            caixaDiarioBaixaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario, "Nenhum").ListaItens; ;
            bancoCaixaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario==false, "Nenhum").ListaItens; ;
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;

            // For a stored record, the combos are rebuilt from the saved origin ids, checked in
            // this order: cash register, bank account, cheque, receivable, sale. Only the first id
            // that is positive is used.
            if (!View.IsAddingNew)
            {
                cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;
                if(itemAtual.codi_caixa_diario_origem > 0)
                {
                    // Two-step lookup: the cash row gives its control id, and the control row
                    // gives the codi_banco_caixa that the combo uses as its value. If either row
                    // is missing, the combo keeps its current selection.
                    cash_caixa_diario caixaDiario = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == itemAtual.codi_caixa_diario_origem);
                    if (caixaDiario != null)
                    {
                        cash_caixa_diario_controle caixaDiarioControle = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == caixaDiario.codi_caixa_diario_controle);
                        if (caixaDiarioControle != null) caixaDiarioComboBox.SelectedValue = caixaDiarioControle.codi_banco_caixa;
                    }
                    // For a cash origin the bank combo goes back to its first entry, so only one
                    // origin combo shows a value.
                    bancoCaixaComboBox.SelectedIndex = 0;
                } else if(itemAtual.codi_conta_corrente_origem > 0)
                {
                    cash_conta_corrente contaCorrente = Contexto.cash_conta_corrente.FirstOrDefault(p => p.codi_conta_corrente == itemAtual.codi_conta_corrente_origem);
                    if (contaCorrente != null) bancoCaixaComboBox.SelectedValue = contaCorrente.codi_banco_caixa;
                    caixaDiarioComboBox.SelectedIndex = 0;
                } else if (itemAtual.codi_cheque_recebido_origem > 0)
                {
                    // Cheque and receivable origins have no register or account to show, so both
                    // combos go back to their first entry.
                    bancoCaixaComboBox.SelectedIndex = 0;
                    caixaDiarioComboBox.SelectedIndex = 0;
                } else if (itemAtual.codi_conta_receber_origem > 0)
                {
                    bancoCaixaComboBox.SelectedIndex = 0;
                    caixaDiarioComboBox.SelectedIndex = 0;
                } else if (itemAtual.codi_venda_origem > 0)
                {
                    // A sale origin is shown in the cash combo, through the control id stored on
                    // the sale.
                    ralritor_venda vendaOrigem = Contexto.ralritor_venda.FirstOrDefault(p => p.codi_venda == itemAtual.codi_venda_origem);
                    if (vendaOrigem != null)
                    {
                        cash_caixa_diario_controle caixaDiarioControle = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == vendaOrigem.codi_caixa_diario_controle);
                        if (caixaDiarioControle != null) caixaDiarioComboBox.SelectedValue = caixaDiarioControle.codi_banco_caixa;
                    }
                    bancoCaixaComboBox.SelectedIndex = 0;
                }

                // The write-off register is restored whatever the origin was, from
                // codi_caixa_diario_baixa, through the same cash-row-to-control lookup.
                if (itemAtual.codi_caixa_diario_baixa > 0)
                {
                    cash_caixa_diario caixaDiario = Contexto.cash_caixa_diario.FirstOrDefault(p => p.codi_caixa_diario == itemAtual.codi_caixa_diario_baixa);
                    if (caixaDiario != null)
                    {
                        cash_caixa_diario_controle caixaDiarioControle = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == caixaDiario.codi_caixa_diario_controle);
                        if (caixaDiarioControle != null) caixaDiarioBaixaComboBox.SelectedValue = caixaDiarioControle.codi_banco_caixa;
                    }
                }
            }
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new item the view's CurrentItem, and every later CurrentItem read
            // in this class depends on that.
            cash_vale_haver itemNovo = (cash_vale_haver)View.AddNew();
            itemNovo.data_emissao = DateTime.Today;
            itemNovo.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            // The seconds are dropped, so 14:37:52 is stored as 14:37.
            itemNovo.hora_emissao = TimeSpan.FromMinutes(Math.Floor(DateTime.Now.TimeOfDay.TotalMinutes));
            itemNovo.usua_emissao = TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 35);
            // DepoisDeGravar overwrites this text for the cash, bank and receivable origins. For a
            // cheque it stays as set here.
            itemNovo.obse_vale_haver = "EMISSÃO DE VALE HAVER-";
            // These boxes are left out of keyboard focus while a new voucher is typed.
            obse_documentoTextBox.Focusable =  justCancTextBox.Focusable = usuarioCancelaTextBox.Focusable = historicoBaixaTextBox.Focusable = dataBaixaTextBox.Focusable = usuarioEmissaoTextBox.Focusable = false;

            // The chaveSbyte codes are the values that AntesDeGravar tests through
            // tipo_origem_vale_haver and that the selection handler parses. 5 is cash, 4 is
            // cheque, 2 is bank credit, 6 and 7 are debit and credit card, and 8 is requisition.
            List<ItemCaixaCombinacao> formaRecebimentos = new List<ItemCaixaCombinacao>()
            {
                new ItemCaixaCombinacao() { chaveSbyte = 5, texto = "Caixa Diário" },
                new ItemCaixaCombinacao() { chaveSbyte = 4, texto = "Cheque Recebido" },
                new ItemCaixaCombinacao() { chaveSbyte = 2, texto = "Crédito em Banco/Caixa" },
                new ItemCaixaCombinacao() { chaveSbyte = 6, texto = "Cartão de Débito" },
                new ItemCaixaCombinacao() { chaveSbyte = 7, texto = "Cartão de Crédito" },
                new ItemCaixaCombinacao() { chaveSbyte = 8, texto = "Requisição / Crediário" },
            };
            tipoOrigemComboBox.ItemsSource = formaRecebimentos;
            // Selecting index 0 picks code 5 (Caixa Diário). When this changes the selection, the
            // selection handler runs and enables only the cash-register combo.
            tipoOrigemComboBox.SelectedIndex = 0;
            // Write-off and cancellation do not apply to a voucher that has not been saved yet.
            baixaCancelamentoStackPanel.IsEnabled = false;
            // Each call to InicializaNovo adds one more handler; each of them moves focus to the
            // date box when its visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Métodos implementados por IDetalheGrid
        /// </summary>
        /// <returns></returns>

        public bool AntesDeGravar()
        {
            // Checks run in this order: value, date, then the branch for the chosen origin. The
            // first failure returns false before anything is staged, except where a branch has
            // already added its entry.
            cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;

            // A value of 0,00 or a negative value is rejected here, so every staged entry below
            // carries a positive amount.
            if (itemAtual.valo_vale_haver <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o valor do Vale Haver não pode ser menor ou igual a 0,00. Por favor, verifique.", CorFundo.Vermelha, 0);
                valorValeHaverTextBox.Focus();
                return false;
            }

            // This can open a Yes/No dialog when the date is in the past.
            if (!validaDataLancamento()) return false;

            //validação da origem do vale haver para gerar os lançamentos
            short codiCaixa = 0;
            // TryParse leaves codiCaixa at 0 when the selected value is not a short, and 0 is then
            // treated the same as no selection.
            if (caixaDiarioComboBox.SelectedValue != null) 
                Int16.TryParse(caixaDiarioComboBox.SelectedValue.ToString(), out codiCaixa);

            // A register is required only for a cash origin. For the other origins the value of
            // this combo is ignored.
            if (itemAtual.tipo_origem_vale_haver == 5 && codiCaixa == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar o Caixa Diário ao qual o Vale Haver ficará vinculado.", CorFundo.Vermelha, 0);
                caixaDiarioComboBox.Focus();
                return false;
            }

            if (itemAtual.tipo_origem_vale_haver == 5) //EM DINHEIRO
            {
                // The call returns the id of the register's control for the emission date. A value
                // below 1 fails the save, and only -3 gets a message; other failure codes return
                // false without one.
                int codiCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, codiCaixa, itemAtual.data_emissao.Value);
                if (codiCaixaDiarioControle < 1)
                {
                    if (codiCaixaDiarioControle == -3) MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há Movimento de Caixa ABERTO para vincular o Recebimento.", CorFundo.Vermelha, 0);
                    return false;
                }
                else //lança a entrada do valor no Caixa Diário
                {
                    // A cash inflow ("E") into that control. nume_documento is left empty here,
                    // and DepoisDeGravar sets it and the final history once the voucher id exists.
                    DinheiroRecebido = new cash_caixa_diario()
                    {
                        codi_caixa_diario_controle = codiCaixaDiarioControle, data_movimento = itemAtual.data_emissao, tipo_movimento = "E",
                        tipo_origem_movimento = (short)TipoCaixaDiario.TROCO_VALE_HAVER, valo_movimento = itemAtual.valo_vale_haver, hist_movimento = "EMISSÃO DE VALE HAVER"
                    };
                    Contexto.cash_caixa_diario.AddObject(DinheiroRecebido);
                    // The note is appended to the text box as well as the item text, so the user
                    // sees which register was used.
                    obse_documentoTextBox.Text += "CAIXA DIÁRIO Nº " + codiCaixaDiarioControle;
                }

            } else if (itemAtual.tipo_origem_vale_haver == 2) //CRÉDITO NUMA CCORRENTE
            {
                short codiContaCorrente = 0;
                // As with the register combo, a value that is missing or cannot be parsed gives 0
                // and is rejected below.
                if (bancoCaixaComboBox.SelectedValue != null) 
                    Int16.TryParse(bancoCaixaComboBox.SelectedValue.ToString(), out codiContaCorrente);

                if (codiContaCorrente == 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar a Conta de Banco/Caixa onde o Vale Haver ficará vinculado.", CorFundo.Vermelha, 0);
                    bancoCaixaComboBox.Focus();
                    return false;
                }

                // A bank credit needs the client, because the client's name becomes the favoured
                // party. Names are cut to 45 characters.
                geral_relacionamento relacionamento =
                    Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);
                if (relacionamento == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar o Cliente portador do Vale Haver.", CorFundo.Vermelha, 0);
                    relacionamentoComboBox.Focus();
                    return false;
                }

                // A credit ("C") on the chosen bank account, tagged as coming from a relationship
                // ("R"). DepoisDeGravar replaces nume_documento with "VH-" plus the voucher id.
                ContaCorrenteRecebido = new cash_conta_corrente()
                {
                    codi_empresa = Login.EmpresaRegistrada.codi_empresa, data_movimento = itemAtual.data_emissao, codi_banco_caixa = codiContaCorrente, tipo_movimento = "C",
                    valo_movimento = itemAtual.valo_vale_haver, nume_documento = "VH-nº??", codi_relacionamento = itemAtual.codi_relacionamento,
                    nome_origem_favorecido = TrataString.Trunca(relacionamento.nome_razao_social, 45), tipo_origem_favorecido = "R", tipo_conta_origem = "R"
                };
                Contexto.cash_conta_corrente.AddObject(ContaCorrenteRecebido);

            } else if (itemAtual.tipo_origem_vale_haver == 4) //CHEQUE RECEBIDO
            {
                // The cheque dialog is built before the client check, but it is shown only once a
                // client is found.
                SelecaoDadosParcelaItem dadosCheque = new SelecaoDadosParcelaItem(4, Window.GetWindow(this), false);
                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);
                if (relacionamento == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar o Cliente portador do Vale Haver.", CorFundo.Vermelha, 0);
                    relacionamentoComboBox.Focus();
                    return false;
                }

                // The client's name is filled in as the issuer only when nume_codigo_reduzido is
                // greater than 10.
                if (relacionamento.nume_codigo_reduzido > 10)
                    dadosCheque.nomeEmitenteTextBox.Text = TrataString.Trunca(relacionamento.nome_razao_social, 45);

                if (!String.IsNullOrWhiteSpace(relacionamento.nume_cpf))
                {
                    dadosCheque.cpfTextBox.Text = relacionamento.nume_cpf;
                    dadosCheque.tipoEmitenteComboBox.SelectedValue = "F";
                }
                    
                // This runs after the CPF check, so a client with both CPF and CNPJ ends with
                // issuer type "J".
                if (!String.IsNullOrWhiteSpace(relacionamento.nume_cnpj))
                {
                    dadosCheque.cnpjTextBox.Text = relacionamento.nume_cnpj;
                    dadosCheque.tipoEmitenteComboBox.SelectedValue = "J";
                }

                // The dialog is modal; if it is closed without a successful selection, the save
                // stops and nothing has been staged yet.
                dadosCheque.ShowDialog();
                if (!dadosCheque.SelecionadoComSucesso) return false;

                // The cheque's due date is its emission date, and its value equals the voucher
                // value.
                ChequeRecebido = new cash_cheque_recebido()
                {
                    codi_relacionamento = relacionamento.codi_relacionamento, valo_cheque = itemAtual.valo_vale_haver, data_emissao = itemAtual.data_emissao,
                    data_vencimento = itemAtual.data_emissao, codi_sistema_banco = (short)dadosCheque.bancoComboBox.SelectedValue, codi_empresa = itemAtual.codi_empresa,
                    nume_conta_corrente = dadosCheque.contaCorrenteTextBox.Text, nume_cheque = dadosCheque.numeroChequeTextBox.Text, nume_agencia = dadosCheque.agenciaTextBox.Text,
                    nome_emitente = dadosCheque.nomeEmitenteTextBox.Text
                };
                // Mask characters are stripped before the test, so "123.456.789-01" is stored as
                // "12345678901", and a mask holding only punctuation leaves ncpf_emitente unset.
                // The CNPJ also drops "/".
                if (!String.IsNullOrWhiteSpace(dadosCheque.cpfTextBox.Text.Replace(".", "").Replace("-", ""))) ChequeRecebido.ncpf_emitente = dadosCheque.cpfTextBox.Text.Replace(".", "").Replace("-", "");
                if (!String.IsNullOrWhiteSpace(dadosCheque.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", ""))) ChequeRecebido.cnpj_emitente = dadosCheque.cnpjTextBox.Text.Replace(".", "").Replace("-", "").Replace("/", "");
                ChequeRecebido.codi_cheque_status = (short?)dadosCheque.statusChequeComboBox.SelectedValue;

                Contexto.cash_cheque_recebido.AddObject(ChequeRecebido);
                obse_documentoTextBox.Text += "CH.A VISTA Nº " + ChequeRecebido.nume_cheque;

            } else if (itemAtual.tipo_origem_vale_haver == 6 || itemAtual.tipo_origem_vale_haver == 7 || itemAtual.tipo_origem_vale_haver == 8) ////CARTÃO DE DÉBITO/CRÉDITO ou REQUISIÇÃO
            {
                // Code mapping: 6 gives form 2 with card operation "D", 7 gives form 3 with "C",
                // and 8 gives form 6 with an empty operation.
                int formaTipo = 2; //débito
                string operaCartao = "";
                if (itemAtual.tipo_origem_vale_haver == 6) operaCartao = "D";
                else if (itemAtual.tipo_origem_vale_haver == 7)
                {
                    formaTipo = 3; //crédito
                    operaCartao = "C";
                } else if (itemAtual.tipo_origem_vale_haver == 8) formaTipo = 6; //requisição

                int codiBandeiraCartao = 0;
                int codiCarteira = 0;
                
                SelecaoDadosParcelaItem dadosCartao = new SelecaoDadosParcelaItem((short)formaTipo, Window.GetWindow(this), true);
                dadosCartao.ShowDialog();
                if (!dadosCartao.SelecionadoComSucesso) return false;

                // Requisition has no card brand, so codiBandeiraCartao stays 0 for code 8. The
                // portfolio is read for all three codes.
                if (itemAtual.tipo_origem_vale_haver != 8) 
                    codiBandeiraCartao = (short)dadosCartao.bandeiraComboBox.SelectedValue;
                codiCarteira = (short)dadosCartao.carteiraComboBox.SelectedValue;

                // Debit is due two days after emission and everything else 32 days after; an
                // emission on 1 March gives 3 March for debit and 2 April for credit or
                // requisition.
                DateTime dataVencimento = itemAtual.tipo_origem_vale_haver == 6 
                    ? itemAtual.data_emissao.Value.AddDays(2) : itemAtual.data_emissao.Value.AddDays(32);
                // The client check comes after the dialog here, so the user can finish the dialog
                // and still be stopped for a missing client.
                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);
                if (relacionamento == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar o Cliente portador do Vale Haver.", CorFundo.Vermelha, 0);
                    relacionamentoComboBox.Focus();
                    return false;
                }

                // A single-installment receivable, fully open: valo_aberto equals the voucher
                // value and valo_liquidado is 0. DepoisDeGravar sets nume_documento and the notes.
                ContaReceber = new cash_conta_receber()
                {
                    codi_relacionamento = relacionamento.codi_relacionamento,
                    valo_documento = itemAtual.valo_vale_haver,
                    valo_liquido = itemAtual.valo_vale_haver,
                    valo_aberto = itemAtual.valo_vale_haver,
                    valo_liquidado = 0,
                    data_emissao = itemAtual.data_emissao,
                    data_vencimento = dataVencimento,
                    codi_empresa = itemAtual.codi_empresa,
                    nume_documento = "VH-nº??",
                    codi_bandeira_cartao = (short)codiBandeiraCartao,
                    codi_carteira_cobranca = (short)codiCarteira,
                    situ_conta = "A RECEBER",
                    tipo_operacao_cartao = operaCartao, nume_parcela_atual = 1, nume_parcela_total = 1, codi_venda_ralritor = 0
                };
                Contexto.cash_conta_receber.AddObject(ContaReceber);
                obse_documentoTextBox.Text += " CONTA A RECEBER";
            }

            // If GeraContaCorrente returns -1, the entry staged by the matching branch is detached
            // so the next SaveChanges does not store it. Text already appended to
            // obse_documentoTextBox is not removed.
            if (GerenciadorContaCorrente.GeraContaCorrente(itemAtual, Contexto, "emissao", "") == -1)
            {
                if (itemAtual.tipo_origem_vale_haver == 5) Contexto.cash_caixa_diario.Detach(DinheiroRecebido);
                else if (itemAtual.tipo_origem_vale_haver == 2) Contexto.cash_conta_corrente.Detach(ContaCorrenteRecebido);
                else if (itemAtual.tipo_origem_vale_haver == 4) Contexto.cash_cheque_recebido.Detach(ChequeRecebido);
                else if (itemAtual.tipo_origem_vale_haver == 6 || itemAtual.tipo_origem_vale_haver == 7 || itemAtual.tipo_origem_vale_haver == 8) Contexto.cash_conta_receber.Detach(ContaReceber);
                return false;
            }

            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // Expects the keys filled in by the save that came before (codi_vale_haver and the id
            // of the staged entry). It takes the entry from the field that AntesDeGravar set on
            // this same instance.
            cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;
            //determina o documento de todos os movimentos lançados
            string histData = " ";
            if (itemAtual.codi_relacionamento > 0)
            {
                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);
                if (relacionamento != null)
                    histData = " - " + relacionamento.nome_razao_social;
            }

            if(itemAtual.tipo_origem_vale_haver == 5)
            {
                // Example: voucher 57 gives document "VH-57". The history is cut to 150
                // characters.
                DinheiroRecebido.nume_documento = "VH-" + itemAtual.codi_vale_haver;
                DinheiroRecebido.hist_movimento = TrataString.Trunca("EMISSÃO DO VALE HAVER Nº " + itemAtual.codi_vale_haver + histData, 150);
                // The back-link lets the Loaded handler find this register again when the record
                // is reopened.
                itemAtual.codi_caixa_diario_origem = DinheiroRecebido.codi_caixa_diario;
                var caixaDiarioNumero = Contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == DinheiroRecebido.codi_caixa_diario_controle);
                // The register's visible number is used when its control row is found, and the
                // control id otherwise.
                itemAtual.obse_vale_haver = "EMISSÃO DE VALE HAVER-CAIXA DIÁRIO Nº "+(caixaDiarioNumero != null ? caixaDiarioNumero.nume_caixa_diario_controle : DinheiroRecebido.codi_caixa_diario_controle);
            } else if(itemAtual.tipo_origem_vale_haver == 2)
            {
                ContaCorrenteRecebido.nume_documento = "VH-" + itemAtual.codi_vale_haver;
                ContaCorrenteRecebido.hist_movimento = TrataString.Trunca("EMISSÃO DO VALE HAVER Nº " + itemAtual.codi_vale_haver + histData, 150); ;
                itemAtual.codi_conta_corrente_origem = ContaCorrenteRecebido.codi_conta_corrente;
                itemAtual.obse_vale_haver = "EMISSÃO DE VALE HAVER-CRÉD.CONTA Nº " + ContaCorrenteRecebido.codi_conta_corrente;
            } else if(itemAtual.tipo_origem_vale_haver == 4)
            {
                ChequeRecebido.obse_cheque = "EMISSÃO DO VALE HAVER Nº " + itemAtual.codi_vale_haver + histData;
                // Only the cheque's note and the back-link are set; obse_vale_haver keeps the text
                // set by InicializaNovo.
                itemAtual.codi_cheque_recebido_origem = ChequeRecebido.codi_cheque;
            } else if(itemAtual.tipo_origem_vale_haver == 6 || itemAtual.tipo_origem_vale_haver == 7 || itemAtual.tipo_origem_vale_haver == 8)
            {
                // Example for code 8 with voucher 57: "EMISSÃO DO VALE HAVER Nº 57
                // REQUISIÇÃO/CREDIÁRIO", then histData. That suffix has no leading dash, unlike
                // the card ones.
                string obsCartao = "EMISSÃO DO VALE HAVER Nº " + itemAtual.codi_vale_haver;
                if (itemAtual.tipo_origem_vale_haver == 6) obsCartao += " - CARTÃO DE DÉBITO";
                else if (itemAtual.tipo_origem_vale_haver == 7) obsCartao += " - CARTÃO DE CRÉDITO";
                else if (itemAtual.tipo_origem_vale_haver == 8) obsCartao += " REQUISIÇÃO/CREDIÁRIO";
                obsCartao += histData;

                ContaReceber.obse_documento = TrataString.Trunca(obsCartao, 150);
                ContaReceber.nume_documento = "VH-" + itemAtual.codi_vale_haver;
                itemAtual.codi_conta_receber_origem = ContaReceber.codi_conta_receber;
                itemAtual.obse_vale_haver = "EMISSÃO DE VALE HAVER - CONTA RECEBER Nº " + ContaReceber.codi_conta_receber;
            }
            // Whatever the origin, the first bank entry linked to the voucher through its
            // navigation collection gets the same document number and history.
            if (itemAtual.cash_conta_corrente.Any())
            {
                itemAtual.cash_conta_corrente.First().nume_documento = "VH-" + itemAtual.codi_vale_haver;
                itemAtual.cash_conta_corrente.First().hist_movimento = TrataString.Trunca("EMISSÃO DO VALE HAVER Nº" + itemAtual.codi_vale_haver + histData, 150);
            }

            // This second save stores the document numbers, histories and back-links set above.
            Contexto.SaveChanges();

            return true;
        }

        /// <summary>
        /// The remaining hooks do nothing; cancelling, editing and including are always allowed.
        /// </summary>
        public void AlteracaoEncerrada() { }

        public bool AoCancelar() { return true; }

        public bool AoAlterarOuIncluir() { return true; }

        /// <summary>
        /// Métodos iniciados a partir de eventos de controles desta tela 
        /// </summary>

        private bool validaDataLancamento()
        {
            // A date after today is refused. Any other date that is not today needs a Yes; a null
            // date passes the first test and reaches the confirmation.
            cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;

            if (itemAtual.data_emissao > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Data futura recusada.", CorFundo.Amarela);
                dataValeHaverTextBox.Focus();
                return false;
            }

            if (itemAtual.data_emissao != DateTime.Today)
            {
                MessageBoxResult result = MessageBox.Show("ATENÇÃO! A data do Vale Haver é diferente da data atual. Confirma esse lançamento?", "Confirmação", MessageBoxButton.YesNo);
                if (result != MessageBoxResult.Yes)
                {
                    dataValeHaverTextBox.Focus();
                    return false;
                }
            }

            return true;
        }

        private void valeHaverButton_Click(object sender, RoutedEventArgs e)
        {
            // Prints the current item; the empty string is passed as the third argument.
            GerenciadorValeHaver.ImprimirValeHaver(Contexto, (View.CurrentItem as cash_vale_haver), "");
        }

        private void RelacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The search popup writes the chosen client back into relacionamentoComboBox.
            var cliente = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = relacionamentoComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
            new Popup(cliente, Window.GetWindow(this)).ShowDialog();
        }

        private void tipoOrigemComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the event arriving before the combo is set, or while nothing is
            // selected.
            if (tipoOrigemComboBox == null || tipoOrigemComboBox.SelectedValue == null) return;

            // Bank accounts whose reduced code equals this parameter are left out of the lists
            // below; an empty parameter removes no account.
            string codRedCaixaValeHaver = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CODIGO_REDUZIDO_DO_CAIXA_PARA_CONTROLE_DE_VALE_HAVER);

            //restaura os valores dos comboBoxes de BancoCaixa e CaixaDiario
            bancoCaixaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario == false && (String.IsNullOrEmpty(codRedCaixaValeHaver) || p.nume_codigo_reduzido != codRedCaixaValeHaver), "Nenhum").ListaItens;
            bancoCaixaComboBox.SelectedIndex = 0;
            bancoCaixaComboBox.IsEnabled = false;
            caixaDiarioComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario, "Nenhum").ListaItens;
            caixaDiarioComboBox.SelectedIndex = 0;
            caixaDiarioComboBox.IsEnabled = false;

            // SelectedValue is a chaveSbyte code from the list built in InicializaNovo.
            sbyte tipoRecebimento = SByte.Parse(tipoOrigemComboBox.SelectedValue.ToString());

            if (tipoRecebimento == 2) //crédito em conta corrente ; fica habilitado o comboBoxBanco apenas.
            {
                // For a bank credit, the list is also limited to the access point's account when
                // that account id is not 0.
                bancoCaixaComboBox.ItemsSource = new BancoCaixaItem(p => p.stat_caixa_diario == false
                                            && (String.IsNullOrEmpty(codRedCaixaValeHaver) || p.nume_codigo_reduzido != codRedCaixaValeHaver)
                                            && (Login.PontoDeAcesso.codi_banco_caixa_conta == 0 || p.codi_banco_caixa == Login.PontoDeAcesso.codi_banco_caixa_conta), "").ListaItens;
                bancoCaixaComboBox.IsEnabled = true;
            } else if (tipoRecebimento == 5) //restaura a lista dos caixas diários e habilita apenas o comboBox Caixa Diário
            {
                // For cash, the register list comes from CaixasDiariosPermitidos instead of the
                // full filtered list.
                caixaDiarioComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
                caixaDiarioComboBox.IsEnabled = true;
            }
        }

        private void baixaValeHaverButton_Click(object sender, RoutedEventArgs e)
        {
            cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;
            // A voucher whose data_baixa is already set has been written off, so the button does
            // nothing.
            if (!GerenciadorObjetos.EstaNullOuMinValue(itemAtual.data_baixa)) return;

            // The user needs the manual write-off permission; the check may open its own window.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Cash_Movimento_BaixaManualDeValeHaverSN, TipoPermissao.Sim, Window.GetWindow(this), false, false))
                return;

            // Code 2 marks a manual write-off. The write-off combo becomes editable and shows only
            // the permitted registers.
            itemAtual.tipo_baixa_vale_haver = 2; //baixa manual
            caixaDiarioBaixaComboBox.defineEditavel(true);
            caixaDiarioBaixaComboBox.ItemsSource = GerenciadorCaixaDiario.CaixasDiariosPermitidos();
            usuarioBaixaTextBox.Width = 425;
            confirmaBaixaManualButton.Visibility = Visibility.Visible;
            caixaDiarioBaixaComboBox.Focus();
        }

        private void confirmaBaixaManual_Click(object sender, RoutedEventArgs e)
        {
            cash_vale_haver itemAtual = View.CurrentItem as cash_vale_haver;
            // These fields are set before the register check, so after an early return they stay
            // on the item in memory.
            itemAtual.tipo_baixa_vale_haver = 2;
            itemAtual.usua_baixa = Login.UsuarioRegistrado.nome_usuario;
            itemAtual.data_baixa = DateTime.Today;
            itemAtual.hist_baixa = "BAIXA COM SAÍDA DO CAIXA DIÁRIO";

            short codiCaixaDiario = 0;
            if (caixaDiarioBaixaComboBox.SelectedValue != null)
                Int16.TryParse(caixaDiarioBaixaComboBox.SelectedValue.ToString(), out codiCaixaDiario);

            // The write-off needs a register: a missing selection or a value that cannot be parsed
            // gives 0.
            if (codiCaixaDiario == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é preciso selecionar o Caixa Diário de onde vai sair o Dinheiro p/ Baixar o Vale Haver.", CorFundo.Vermelha, 0);
                caixaDiarioBaixaComboBox.Focus();
                return;
            }

            // The register control is looked up for data_baixa, which was just set to today. Only
            // -3 gets a message; other codes below 1 end without one.
            int codiCaixaDiarioControle = GerenciadorCaixaDiario.ObterOuAbrirCaixaAtual(Contexto, codiCaixaDiario, itemAtual.data_baixa.Value);
            if (codiCaixaDiarioControle < 1)
            {
                if (codiCaixaDiarioControle == -3) MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não há Movimento de Caixa ABERTO para vincular o Recebimento.", CorFundo.Vermelha, 0);
            }
            else //lança a saída do valor no Caixa Diário
            {
                // A cash outflow ("S") for the full voucher value from that control.
                cash_caixa_diario caixaDiario = new cash_caixa_diario()
                {
                    codi_caixa_diario_controle = codiCaixaDiarioControle,
                    data_movimento = itemAtual.data_baixa,
                    tipo_movimento = "S",
                    tipo_origem_movimento = (short)TipoCaixaDiario.BAIXA_MANUAL_VALE_HAVER,
                    valo_movimento = itemAtual.valo_vale_haver,
                    hist_movimento = "BAIXA MANUAL DO VALE HAVER Nº " + itemAtual.codi_vale_haver
                };
                Contexto.cash_caixa_diario.AddObject(caixaDiario);
                itemAtual.hist_baixa = "BAIXA COM SAÍDA DO CAIXA DIÁRIO Nº " + codiCaixaDiarioControle;

                // On -1 the outflow is detached, and nothing is saved.
                if (GerenciadorContaCorrente.GeraContaCorrente(itemAtual, Contexto, "baixa", itemAtual.codi_vale_haver.ToString()) == -1)
                {
                    Contexto.cash_caixa_diario.Detach(caixaDiario);
                    return;
                }
                // The first save generates the outflow's id; the second stores it in
                // codi_caixa_diario_baixa. That id is what the Loaded handler later uses to
                // restore caixaDiarioBaixaComboBox.
                Contexto.SaveChanges();
                itemAtual.codi_caixa_diario_baixa = caixaDiario.codi_caixa_diario;
                Contexto.SaveChanges();
                MensagemAlerta.Exibe("blz " + Login.UsuarioRegistrado.nome_usuario + ", o Vale Haver foi BAIXADO com sucesso.", CorFundo.Verde);
                // Restores the width and hides the confirm button that baixaValeHaverButton_Click
                // showed.
                usuarioBaixaTextBox.Width = 525;
                confirmaBaixaManualButton.Visibility = Visibility.Collapsed;
            }
        }


        private void ticketValeHaverButton_Click(object sender, RoutedEventArgs e)
        {
            // Prints the ticket form of the current voucher, with the empty string as the third
            // argument.
            GerenciadorValeHaver.ImprimeTicketValeHaver(Contexto, (View.CurrentItem as cash_vale_haver), "");
        }
    }
}
