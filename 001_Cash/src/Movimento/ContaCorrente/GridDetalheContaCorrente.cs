/*
 * Edits one cash_conta_corrente record: the current item of the shared DetalheContaCorrente.View,
 * which is also used as the panel's DataContext. On load it shows or hides buttons and panels
 * according to the record's origin code, movement type, reversal links, linked sale parcels and
 * company parameters. InicializaNovo adds a new record to the view with default values.
 * AntesDeGravar runs the pre-save checks, returning false at the first one that fails; it requires
 * a rateio whose total equals the movement value, fills the favorecido name and keeps one linked
 * cash_folha_pagamento row in step with the employee-debit fields. All reads and deletions go
 * through the CashEntidades context given to the constructor, and the static ImprimeCBC builds a
 * report with one row per rateio.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Cash.Utilitarios;
using Cash.VendaRalritor;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ContaCorrente
{
    /// <summary>
    /// Interaction logic for ContaCorrente.xaml
    /// </summary>
    public partial class GridDetalheContaCorrente : UserControl, IDetalheGrid
    {
        /// <summary>
        /// View is taken from the static DetalheContaCorrente.View, so this panel and that grid
        /// share one current item. The DataContext is that item cast to cash_conta_corrente, which
        /// is null when there is no current item.
        /// </summary>
        public GridDetalheContaCorrente(CashEntidades contexto)
        {
            Contexto = contexto;
            ErrosValidacao = new List<string>();

            InitializeComponent();

            View = DetalheContaCorrente.View;
            var c = View.CurrentItem as cash_conta_corrente;
            this.DataContext = c;

        }

        /// <summary>
        /// Every handler reads View.CurrentItem rather than DataContext, so the view's current item
        /// must stay the record being edited.
        /// </summary>
        private BindingListCollectionView View;
        private CashEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Cash_Movimento_ContaCorrenteTL; }
        }

        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// InicializaNovo moves focus to this date field once it becomes visible.
        /// </summary>
        public UIElement PrimeiroCampo
        {
            get { return data_emissaoTextBox; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        /// <summary>
        /// Returns without changing anything when there is no current record or its origin code is
        /// null; otherwise the visibility rules below are applied in order, and later steps can
        /// overwrite earlier ones.
        /// </summary>
        private void GridDetalheContaCorrente_OnLoaded(object sender, RoutedEventArgs e)
        {
            var item = View.CurrentItem as cash_conta_corrente;
            if ((item == null) || (item.tipo_conta_origem == null))
                return;

            var lanctoBancoCaixaM = item.tipo_conta_origem.Equals("M");
            // This is a substring test, so any single-letter code T, O, A, H or D hides the rateio
            // button, and so would a run of those letters such as "OA".
            if ("TOAHD".Contains(item.tipo_conta_origem))
                rateioButton.Visibility = Visibility.Collapsed;

            // A positive codi_conta_corrente_estorno appends " (ESTORNADA)" to the label's
            // existing text. Only when that is not positive does a positive
            // codi_conta_corrente_estornado replace the label. If both are positive, only the
            // first rule applies.
            if (item.codi_conta_corrente_estorno > 0)
                origemContaCorrenteLabel.Content += " (ESTORNADA)";
            else if (item.codi_conta_corrente_estornado > 0)
                origemContaCorrenteLabel.Content = "ESTORNO DE CONTA CORRENTE";

            if (lanctoBancoCaixaM)
            {
                // O Box de tipo de Favorecido deve ter as opções de Não Cadastrado, Recebimento de Serviços, 
                // Ajuste, Operações Bancárias

                var sv = tipoFavorecidoComboBox.SelectedValue;
                // The selected value is saved before ItemsSource is replaced and written back
                // afterwards, because swapping the source can drop the selection. The new list is
                // the standard list with its final entry removed.
                var lista = new TipoFavorecidoContaCorrenteItem().ListaItens;
                lista.RemoveAt(lista.Count - 1);
                tipoFavorecidoComboBox.ItemsSource = lista;
                tipoFavorecidoComboBox.SelectedValue = sv;
            }

            // For origin "P" with a linked payment, the employee-debit fields are filled from the
            // first folha row of the payable.
            if (item.tipo_conta_origem.Equals("P") && (item.cash_conta_pagar_pagamento!=null))
            {
                var contaPagar = item.cash_conta_pagar_pagamento.cash_conta_pagar;
                
                // A conta pagar deve estar marcada como Débito do Funcionário
                if (contaPagar.stat_debita_ficha_funcionario && contaPagar.cash_folha_pagamento.Any())
                {
                    var fg = contaPagar.cash_folha_pagamento.FirstOrDefault();
                    if (fg != null)
                    {
                        // The employee list keeps codi_funcionario > 0. Its third argument is true
                        // whenever the cooperados parameter is anything other than "S".
                        funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(
                            p => p.codi_funcionario>0,
                            "",
                            GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                                Parametros.E_INCLUI_COOPERADOS_NOS_FUNCIONARIOS_SN) !=
                            "S").ListaItens;

                        // The flag is set on the record itself, so AntesDeGravar takes its
                        // employee-debit branch for this record.
                        item.stat_debita_ficha_funcionario = true;
                        funcionarioDebitoComboBox.SelectedValue = fg.codi_funcionario;
                        dataDebitoFuncionarioTextBox.Text = fg.data_lancamento.Value.ToShortDateString();
                    }
                }
            }

            // Credit movements ("C") hide the whole debit section. Otherwise the employee
            // sub-panel is hidden unless the checkbox is checked. The outer panel's visibility is
            // set again by the call below.
            if (item.tipo_movimento.Equals("C"))
                debitoFuncionarioStackPanel.Visibility = Visibility.Collapsed;
            else
                if (!debitaFuncionarioCheckBox.IsChecked.EhVerdadeiro())
                    funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
                
            // Verifica se a conta corrente está associada a algum recebimento de venda RALRITOR. Caso contrário, 
            // oculta o botão de visualizar a venda.
            var venCC = Contexto.ralritor_venda_parcela.Any(p => p.codi_conta_corrente==item.codi_conta_corrente);
            // Sale lookup: first a parcel linked directly by codi_conta_corrente. If none is found
            // and the receipt id is neither null nor zero, the receipt is loaded and parcels are
            // searched by its codi_conta_receber. This is the same two-step search
            // visualizarVendaButtonOnClick performs, so the button is shown only when a click can
            // find a parcel.
            if (!venCC && !item.codi_conta_receber_recebimento.EstaNuloOuZero())
            {
                var recebimento = Contexto.cash_conta_receber_recebimento
                    .FirstOrDefault(p => p.codi_conta_receber_recebimento == item.codi_conta_receber_recebimento);
                if (recebimento!=null)
                    venCC = Contexto.ralritor_venda_parcela.Any(p => p.codi_conta_receber == recebimento.codi_conta_receber);
            }
            if (!venCC)
                visualizaVendaButton.Visibility = Visibility.Collapsed;

            // Called with null arguments to apply the label, the debit panel and the LCDPR type
            // list for the loaded tipo_movimento. Because it runs after the block above,
            // debitoFuncionarioStackPanel ends up visible only for "D".
            TipoOperacaoComboBox_OnSourceUpdated(null, null);

            // The LCDPR section appears only when the parameter is exactly "S". AntesDeGravar
            // checks this section's visibility to decide whether to validate tipo_lancamento and
            // codi_fazenda.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                    Parametros.E_UTILIZA_LIVRO_CAIXA_DE_PRODUTOR_RURAL_LCDPR_SN) != "S")
            {
                dadosLCDPRStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                var lista = new FazendaItem().ListaItens;
                // "Nenhuma" has key 0, matching the codi_fazenda = 0 default set in
                // InicializaNovo. AntesDeGravar treats 0 as no property: it passes the "> 0" check
                // and fails the EstaNuloOuZero check.
                lista.Insert(0, new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Nenhuma" });
                propriedadeRuralComboBox.ItemsSource = lista;
            }
        }

        /// <summary>
        /// itemPrevio is cast directly, so it must be a cash_conta_corrente or null. A previous
        /// record passes on its data_movimento so consecutive entries keep the same date; with null
        /// the date is today. The default value of 0 is rejected by AntesDeGravar until the user
        /// changes it.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            cash_conta_corrente intemNovo = (cash_conta_corrente)View.AddNew();
            var itemAnterior = (cash_conta_corrente)itemPrevio;

            intemNovo.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            intemNovo.codi_banco_caixa = SelecaoFiltroContaCorrente.BancoCaixaAtual;
            intemNovo.data_movimento = itemAnterior == null ? DateTime.Today : itemAnterior.data_movimento;
            intemNovo.tipo_movimento = "C";
            intemNovo.tipo_conta_origem = "M";
            intemNovo.valo_movimento = 0;
            intemNovo.codi_fazenda = 0;
            intemNovo.tipo_origem_favorecido = "R";

            codigoContaCorrenteLabel.Content = "NOVO";
            // Makes the new record the current item so that every handler reading View.CurrentItem
            // works on it.
            DetalheContaCorrente.View.MoveCurrentTo(intemNovo);
            this.DataContext = intemNovo;
            // Focus is deferred until the field's visibility changes, since a hidden element
            // cannot take keyboard focus.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        /// <summary>
        /// Checks run in this order: value, date window, LCDPR fields, then the rateio dialog. Only
        /// after all of them pass does the method write the favorecido name and the folha row onto
        /// the record. Each failure shows an alert, focuses the relevant field and returns false.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as cash_conta_corrente;

            // Barra a inclusão de valor igual a 0,00
            if (itemAtual.valo_movimento <= 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                    ", O valor do lançamento deve ser MAIOR que 0,00. Por favor, corrija.", CorFundo.Vermelha);
                valorMovimentoTextBox.Focus();
                return false;
            }

            // O lançamento precisa estar dentro do período de referência filtrado na tela de Conta Corrente
            if (!validaDataLancamento())
                return false;

            // With LCDPR active, tipo_lancamento "0" must have no property, and any other code
            // needs one. For example, tipo "1" with codi_fazenda 0 ("Nenhuma") fails the second
            // check.
            if (dadosLCDPRStackPanel.Visibility == Visibility.Visible)
            {
                if ((itemAtual.tipo_lancamento == "0") && (itemAtual.codi_fazenda > 0))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ", se não entra no Livro Caixa, não deve informar Propriedade Rural.",
                        CorFundo.Vermelha);
                    propriedadeRuralComboBox.Focus();
                    return false;
                }
                if ((itemAtual.tipo_lancamento != "0") && (itemAtual.codi_fazenda.EstaNuloOuZero()))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                         ",se entra no Livro Caixa, deve informar Propriedade Rural.",
                        CorFundo.Vermelha);
                    propriedadeRuralComboBox.Focus();
                    return false;
                }
            }

            // Cria um novo rateio a partir do valor deste lançamento
            var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
            // The rateio dialog opens on every save that passes the checks above. rateadoSucesso
            // becomes true only inside the SelecaoSucesso handler, and ShowDialog blocks until the
            // dialog closes. If the dialog closes without raising that event, the flag stays false
            // and the save is refused.
            bool rateadoSucesso = false;
            selecao.SelecaoSucesso += (sender, args) =>
            {
                // Rateios with a value above zero are attached to the record. Then any attached
                // rateio whose id is not in the dialog's list is deleted from the context and
                // detached.
                foreach (var geralContacorrenteRateio in
                    selecao.Rateios.Where(p => (p.valo_rateio.GetValueOrDefault() > 0)))
                    itemAtual.cash_conta_corrente_rateio.Add(geralContacorrenteRateio);
                
                // Iterates over a ToList copy because the loop removes items from the collection
                // it would otherwise be enumerating.
                foreach (var geralContacorrenteRateio in itemAtual.cash_conta_corrente_rateio.ToList())
                {
                    if (!selecao.Rateios.ToList().Exists(
                            p =>p.codi_conta_corrente_rateio == geralContacorrenteRateio.codi_conta_corrente_rateio)
                    )
                    {
                        this.Contexto.cash_conta_corrente_rateio.DeleteObject(geralContacorrenteRateio);
                        itemAtual.cash_conta_corrente_rateio.Remove(geralContacorrenteRateio);
                    }
                }
                
                selecao.Close();
                // Success requires the dialog's rateios to add up exactly to the movement value.
                // For a movement of 100, rateios of 60 and 40 pass, while 60 and 30 fail.
                rateadoSucesso = (selecao.Rateios.Sum(p => p.valo_rateio) == itemAtual.valo_movimento);

            };

            selecao.ShowDialog();

            if (!rateadoSucesso)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", O rateio não foi concluído. É necessário concluir o rateio antes de salvar a conta corrente.",
                    CorFundo.Vermelha);
                valorMovimentoTextBox.Focus();
                return false;
            }

            // Atualiza o nome do favorecido
            if ((itemAtual.tipo_origem_favorecido == "R") && (itemAtual.codi_relacionamento != null))
            {
                var codigoRelacionamento = itemAtual.codi_relacionamento;
                itemAtual.nome_origem_favorecido =
                    Contexto.geral_relacionamento.First(p => p.codi_relacionamento == codigoRelacionamento)
                        .nome_razao_social.Trunca(45);

            }

            // Atualiza o nome do funcionário
            if ((itemAtual.tipo_origem_favorecido == "U") && (itemAtual.codi_funcionario != null))
            {
                var codigoFuncionario = itemAtual.codi_funcionario;
                itemAtual.nome_origem_favorecido =
                    Contexto.geral_funcionario.First(p => p.codi_funcionario == codigoFuncionario)
                        .nome_funcionario;
            }

            // Se o lançamento é referente a débitos de funcionário, o registro resumo de folha deve ser gerado
            if (debitoFuncionarioStackPanel.Visibility != Visibility.Visible)
                itemAtual.stat_debita_ficha_funcionario = false;

            if (itemAtual.stat_debita_ficha_funcionario)
            {
                DateTime dataDebito;
                // If parsing fails, dataDebito stays DateTime.MinValue. That is earlier than any
                // movement date, so an empty or invalid text fails the next check.
                DateTime.TryParse(dataDebitoFuncionarioTextBox.Text, out dataDebito);

                // A data não pode ser anterior à data do movimento
                if (itemAtual.data_movimento > dataDebito)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data do débito na Ficha "+
                    "do Funcionário não pode ser anterior ao lançamento na Conta Corrente, verifique.", CorFundo.Vermelha);
                    dataDebitoFuncionarioTextBox.Focus();
                    return false;
                }

                if (funcionarioDebitoComboBox.SelectedValue == null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione corretamente o Funcionário.", CorFundo.Vermelha);
                    funcionarioDebitoComboBox.Focus();
                    return false;
                }

                // Looks up the event whose nume_evento is 10. If no such event exists, codi_evento
                // is written as 0.
                var ca2 = Contexto.cash_evento_folha_pagamento.FirstOrDefault(p => p.nume_evento==10);

                // Only the first folha row of the record is reused and updated. A new row is
                // created and attached only when the record has none.
                var cffp = itemAtual.cash_folha_pagamento.FirstOrDefault();

                bool cffpNovo = false;
                if (cffp == null)
                {
                    cffp = new cash_folha_pagamento();
                    cffpNovo = true;
                }

                cffp.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                // The selected value must be numeric and fit in a short, because it goes through
                // ToString and short.Parse.
                cffp.codi_funcionario = short.Parse(funcionarioDebitoComboBox.SelectedValue.ToString());
                cffp.data_lancamento = dataDebito;
                cffp.hist_lancamento = itemAtual.hist_movimento;
                cffp.tipo_provento_desconto = "D";
                cffp.valo_lancamento = itemAtual.valo_movimento.Value;
                cffp.data_documento = itemAtual.data_movimento;
                cffp.nume_documento = itemAtual.nume_documento;
                cffp.codi_evento = (short)(ca2 != null ? ca2.codi_evento : 0);
                
                if (cffpNovo)
                    itemAtual.cash_folha_pagamento.Add(cffp);

            }
            else
            {
                // The debit flag is off, so any existing folha row is detached from the record and
                // deleted from the context.
                var cffp = itemAtual.cash_folha_pagamento.FirstOrDefault();

                if (cffp != null)
                {
                    itemAtual.cash_folha_pagamento.Remove(cffp);
                    Contexto.cash_folha_pagamento.DeleteObject(cffp);
                    
                }
            }

            // Força alterar o nome origem se o tipo de lançamento for AJUSTE
            if (itemAtual.tipo_origem_favorecido == "A")
                itemAtual.nome_origem_favorecido = "AJUSTE";
            
            return true;
        }

        /// <summary>
        /// This hook and the three below do no work, and each one that returns a bool returns true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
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

        /// <summary>
        /// Uses the read-only state of the text boxes as the edit-mode signal. An editable document
        /// box stops the action. An editable value box on an already saved record (id not 0) shows
        /// an alert instead of opening the dialog.
        /// </summary>
        private void RateiosButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            var itemAtual = View.CurrentItem as cash_conta_corrente;

            if (!nume_documentoTextBox.IsReadOnly)
            {
                MensagemAlerta.Exibe(
                    Login.UsuarioRegistrado.nome_usuario +
                    ", é necessário sair do modo de edição para concluir essa ação.", CorFundo.Azul);
                return;
            }

            if ((!valorMovimentoTextBox.IsReadOnly)&&(itemAtual.codi_conta_corrente!=0))
            {
                MensagemAlerta.Exibe(
                    "Para efetuar rateios, é necessário sair do modo de alteração, gravando ou cancelando as alterações efetuadas.", CorFundo.Azul);
                valorMovimentoTextBox.Focus();
            }
            else
            {
                // Unlike AntesDeGravar, this handler persists the rateio changes itself, and it
                // does so right when the dialog reports success.
                var selecao = new SelecaoRateio(Window.GetWindow(this), itemAtual);
                selecao.SelecaoSucesso += (sender1, args) =>
                {
                    // The "> 0" filter on a nullable value also skips rateios whose value is null.
                    foreach (var geralContacorrenteRateio in selecao.Rateios.ToList().Where(p => p.valo_rateio > 0)
                    ) itemAtual.cash_conta_corrente_rateio.Add(geralContacorrenteRateio);

                    foreach (var geralContacorrenteRateio in itemAtual.cash_conta_corrente_rateio.ToList())
                    {
                        if (!selecao.Rateios.ToList().Exists(
                        p => p.codi_conta_corrente_rateio == geralContacorrenteRateio.codi_conta_corrente_rateio)
                    )
                    {
                        this.Contexto.cash_conta_corrente_rateio.DeleteObject(geralContacorrenteRateio);
                        itemAtual.cash_conta_corrente_rateio.Remove(geralContacorrenteRateio);
                    }
                }

                // SaveChanges commits every pending change in the shared context, not just the
                // rateios.
                Contexto.SaveChanges();

                selecao.Close();
            };

                selecao.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same two-step parcel search as the load handler. It returns silently when no
        /// direct parcel exists and there is no receipt id, and it opens the sale by codi_venda
        /// cast to int.
        /// </summary>
        private void visualizarVendaButtonOnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_corrente;

            var ccp = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_conta_corrente==itemAtual.codi_conta_corrente);
            if (ccp==null)
            {
                if (itemAtual.codi_conta_receber_recebimento.EstaNuloOuZero())
                    return;

                var recebimento = Contexto.cash_conta_receber_recebimento
                    .FirstOrDefault(p => p.codi_conta_receber_recebimento == itemAtual.codi_conta_receber_recebimento);
                if (recebimento!=null)
                    ccp = Contexto.ralritor_venda_parcela.FirstOrDefault(p => p.codi_conta_receber==recebimento.codi_conta_receber);
            }

            if (ccp != null)
                GridDetalheVendaRalritor.CarregaExibeVendaRalritor((int)ccp.codi_venda, Contexto, Window.GetWindow(this));

        }

        /// <summary>
        /// A cleared selection (no added items) changes nothing. Each case clears the selection of
        /// the combos it hides and shows its own panel; "A" hides all four. An unknown key, or an
        /// item that is not an ItemCaixaCombinacao, matches no case and only makes nomeLabel
        /// visible.
        /// </summary>
        private void tipoFavorecidoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as cash_conta_corrente;
            if (e.AddedItems.Count == 0)
                return;

            var item = e.AddedItems[0];
            nomeLabel.Visibility = Visibility.Visible;
            switch ((item as ItemCaixaCombinacao)?.chaveCaractere)
            {
                case "R":
                    funcionarioComboBox.SelectedIndex = transferenciaComboBox.SelectedIndex = -1;
                    funcionarioStackPanel.Visibility = transferenciaStackPanel.Visibility =
                        naoCadastradoStackPanel.Visibility = Visibility.Collapsed;
                    relacionamentoStackPanel.Visibility = Visibility.Visible;
                    break;
                case "N":
                    relacionamentoComboBox.SelectedIndex = transferenciaComboBox.SelectedIndex = funcionarioComboBox.SelectedIndex = -1;
                    relacionamentoStackPanel.Visibility = funcionarioStackPanel.Visibility = transferenciaStackPanel.Visibility =
                    Visibility.Collapsed;
                    naoCadastradoStackPanel.Visibility = Visibility.Visible;
                    break;
                case "A":
                    funcionarioComboBox.SelectedIndex = transferenciaComboBox.SelectedIndex = relacionamentoComboBox.SelectedIndex = -1;
                    relacionamentoStackPanel.Visibility = funcionarioStackPanel.Visibility = transferenciaStackPanel.Visibility =
                        naoCadastradoStackPanel.Visibility = Visibility.Collapsed;
                    break;
                case "U":
                    relacionamentoComboBox.SelectedIndex = transferenciaComboBox.SelectedIndex = -1;
                    relacionamentoStackPanel.Visibility = transferenciaStackPanel.Visibility = naoCadastradoStackPanel.Visibility =
                        Visibility.Collapsed;
                    funcionarioStackPanel.Visibility = Visibility.Visible;
                    // The employee list is rebuilt each time "U" is chosen, using the same filter
                    // and cooperados parameter as the debit combo.
                    funcionarioComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "",
                        GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                            Parametros.E_INCLUI_COOPERADOS_NOS_FUNCIONARIOS_SN) !=
                        "S").ListaItens;

                    break;
                case "T":
                    relacionamentoComboBox.SelectedIndex = funcionarioComboBox.SelectedIndex = -1;
                    relacionamentoStackPanel.Visibility = funcionarioStackPanel.Visibility =
                        naoCadastradoStackPanel.Visibility = Visibility.Collapsed;
                    // The transfer list is rebuilt only when the record has a codi_banco_caixa;
                    // otherwise the previous ItemsSource is kept.
                    if (itemAtual.codi_banco_caixa != null)
                        transferenciaComboBox.ItemsSource = new BancoCaixaItem(itemAtual.codi_banco_caixa).ListaItens;
                    transferenciaStackPanel.Visibility = Visibility.Visible;
                    break;
            }
        }

        private void RelacionamentoPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the relationship list as a modal popup, with relacionamentoComboBox as its
            // return combo and RelacionamentosItem as the item type.
            var lr = new Titanium.Cadastro.Relacionamentos.ListaRelacionamentos('T')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoComboBox,
                    TipoComboBoxItem = typeof (RelacionamentosItem)
                }
            };
            var popup = new Popup(lr, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void FuncionariosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Same popup pattern as above, returning into the favorecido employee combo.
            var lt = new Titanium.Cadastro.Funcionarios.ListaFuncionarios()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioComboBox,
                    TipoComboBoxItem = typeof (FuncionariosItem)
                }
            };
            var popup = new Popup(lt, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// The date must lie within the filter's start and end dates, both inclusive, and must not
        /// be after today. For example, with a filter ending tomorrow, tomorrow's date passes the
        /// first check but fails the second.
        /// </summary>
        private bool validaDataLancamento()
        {
            var item = View.CurrentItem as cash_conta_corrente;
            if ((item.data_movimento < SelecaoFiltroContaCorrente.DataInicialAtual) ||
                (item.data_movimento > SelecaoFiltroContaCorrente.DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", a data do Lançamento está FORA DO PERÍODO filtrado.", CorFundo.Azul);
                data_emissaoTextBox.Focus();
                return false;
            }

            // Compares only the date part, so any time of day today is accepted.
            if (item.data_movimento.Value.Date>DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                                     ", não é permitido Lançamento com Data Futura.", CorFundo.Azul);
                data_emissaoTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Whenever the document number box gains focus, the date is validated, and focus goes back
        /// to the date field if validation fails.
        /// </summary>
        private void nume_documentoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            if (!validaDataLancamento())
                data_emissaoTextBox.Focus();
        }

        /// <summary>
        /// Same popup pattern, returning into the employee-debit combo.
        /// </summary>
        private void funcionarioDebitoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var lt = new Titanium.Cadastro.Funcionarios.ListaFuncionarios()
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioDebitoComboBox,
                    TipoComboBoxItem = typeof (FuncionariosItem)
                }
            };
            var popup = new Popup(lt, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// The null check guards against the event arriving before the named elements are assigned,
        /// which can happen while the XAML is still loading. The list is rebuilt while keeping the
        /// selected value.
        /// </summary>
        private void debitaFuncionarioCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel!=null)
            {
                funcionarioDebitoStackPanel.Visibility = Visibility.Visible;

                var sv = funcionarioDebitoComboBox.SelectedValue;
                funcionarioDebitoComboBox.ItemsSource = new FuncionariosItem(
                    p => p.codi_funcionario>0,
                    "",
                    GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada,
                        Parametros.E_INCLUI_COOPERADOS_NOS_FUNCIONARIOS_SN) !=
                    "S").ListaItens;
                funcionarioDebitoComboBox.SelectedValue = sv;
            }
        }

        private void debitaFuncionarioCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (funcionarioDebitoStackPanel!=null)
                funcionarioDebitoStackPanel.Visibility = Visibility.Collapsed;
        }

        private void CBCButton_OnClick(object sender, RoutedEventArgs e)
        {
            ImprimeCBC(View.CurrentItem as cash_conta_corrente);
        }


        /// <summary>
        /// Static, so it can run for any record without this panel. The row count is the number of
        /// rateios, or 1 when there are none; that single row has blank rateio fields and
        /// ValorRateio 0. For example, 3 rateios give 3 rows that repeat the same header fields.
        /// </summary>
        public static void ImprimeCBC(cash_conta_corrente lanctoBancoCaixa, string nomeImpressora = "")
        {
            var dadosCBC = new List<DadosControleBancoCaixa>();

            var rateios = lanctoBancoCaixa.cash_conta_corrente_rateio.Count;
            if (rateios == 0)
                rateios = 1;

            for (int r = 0; r < rateios; r++)
            {
                var centroDeCustoss = "";
                var contaOperacional = "";
                var contabil = "";

                decimal valoRateio = 0;

                if (lanctoBancoCaixa.cash_conta_corrente_rateio.Any())
                {
                    // ToList()[r] takes the rateios in the collection's enumeration order,
                    // rebuilding the list on each pass.
                    var ccr = lanctoBancoCaixa.cash_conta_corrente_rateio.ToList()[r];
                    centroDeCustoss = ccr.cash_centro_custo.codi_centro_custo + "-" + ccr.cash_centro_custo.nome_centro_custo;
                    contaOperacional = ccr.cash_conta_operacional.nume_codigo_reduzido + "- "
                            + ccr.cash_conta_operacional.nome_conta_operacional;

                    valoRateio = ccr.valo_rateio ?? 0;
                    contabil = ccr.codi_conta_radar.ToString();
                }

                dadosCBC.Add(new DadosControleBancoCaixa()
                {
                    TituloCBC = "CBC-Controle de Banco ou Caixa nº " + lanctoBancoCaixa.codi_conta_corrente,
                    Relacionamento = lanctoBancoCaixa.nome_origem_favorecido,
                    NumeroDocumento = lanctoBancoCaixa.nume_documento,
                    OrigemLancto = (string)new ConversorOrigemContaCorrente().Convert(lanctoBancoCaixa.tipo_conta_origem, null, null, null),
                    DebitoCredito = lanctoBancoCaixa.tipo_movimento == "D" ? "DÉBITO" : "CRÉDITO",
                    NomeBancoCaixa = lanctoBancoCaixa.cash_banco_caixa.nume_codigo_reduzido + "-" + lanctoBancoCaixa.cash_banco_caixa.nome_banco_caixa,
                    DataLancamento = lanctoBancoCaixa.data_movimento.Value,
                    ValorOriginal = lanctoBancoCaixa.valo_movimento ?? 0,
                    Historico = lanctoBancoCaixa.hist_movimento,
                    CentroDeCustoss = centroDeCustoss,
                    ContaOperacional = contaOperacional,
                    ContaContabil = contabil,
                    ValorRateio = valoRateio,
                });
            }

            var relatorio = new RelatorioBase("CBC-Controle de Banco ou Caixa", "", new CBC_ControleBancoCaixa(),
                false)
            {
                FonteDeDadosLocal = true
            };

            relatorio.ClasseRelatorio
                .SetDataSource(dadosCBC);

            // The Report constructor receives true as its second argument exactly when no printer
            // name is given.
            Report r2 = new Report(relatorio, String.IsNullOrEmpty(nomeImpressora), false, nomeImpressora, false);
        }

        /// <summary>
        /// Runs when the operation combo updates its source, and once from the load handler. "D"
        /// gives the label "Favorecido" and shows the debit section; any other code gives "Emissor"
        /// and hides it. The LCDPR launch-type list is rebuilt for the movement type.
        /// </summary>
        private void TipoOperacaoComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var contaCorrente = View.CurrentItem as cash_conta_corrente;

            var ttt = contaCorrente.tipo_movimento;

            favorecidoEmitenteLabel.Content = ttt == "D" ? "Favorecido" : "Emissor";
            debitoFuncionarioStackPanel.Visibility = ttt == "D" ? Visibility.Visible : Visibility.Collapsed;
            tipoLancamentoComboBox.ItemsSource = new TipoLancamentoLCDPRItem(ttt).ListaItens;
        }
    }
}
