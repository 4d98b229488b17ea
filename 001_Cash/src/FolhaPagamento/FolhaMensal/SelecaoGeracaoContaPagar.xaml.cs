/*
 * Builds one accounts-payable record from a single payroll movement, after the user picks a payee,
 * a billing portfolio, a due date and a description in this window. The constructor opens its own
 * data context and takes the movement's posting date as the default due date. The window binds to
 * its own properties, so the XAML controls write straight into DataVencimento,
 * CodigoTipoFavorecido and the others. Confirming first collects validation errors from
 * Panel_ErroValidacao, then resolves the payee's name, attaches a new cash_conta_pagar to the
 * payroll row loaded through Contexto, saves, raises SelecaoSucesso and closes.
 */
using Cash.Cadastro.CarteiraCobranca;
using Cash.Utilitarios;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using ComboBox = Titanium.Controles.ComboBox;
using Popup = Titanium.Controles.Popup;
using TextBox = Titanium.Controles.TextBox;

namespace Cash.FolhaPagamento.FolhaMensal
{
    public partial class SelecaoGeracaoContaPagar : Window
    {
        /// <summary>
        /// Context used both for the payee name lookups and for the SaveChanges call in
        /// confirmarButton_OnClick.
        /// </summary>
        public CashEntidades Contexto;
        public event EventHandler SelecaoSucesso;

        public DateTime DataVencimento { get; set; }
        public string CodigoTipoFavorecido { get; set; }
        public short? CodigoRelacionamento { get; set; }
        public short? CodigoFuncionario { get; set; }
        public string NomeFavorecido { get; set; }
        public short CodigoCarteiraCobranca { get; set; }
        public string Descricao { get; set; }

        /// <summary>
        /// The payroll movement the payable is generated from; its value, document number and
        /// posting date feed the new record.
        /// </summary>
        private cash_folha_pagamento MovimentoFuncionario { get; set; }

        public SelecaoGeracaoContaPagar(cash_folha_pagamento movimentoFuncionario) 
        {
            Contexto = new CashEntidades(Login.ConexaoStringCash);
            MovimentoFuncionario = movimentoFuncionario;

            InitializeComponent();

            // Throws if data_lancamento is null, because .Value is read without a check.
            DataVencimento = movimentoFuncionario.data_lancamento.Value;

            this.DataContext = this;

            // Only active relationships whose tipo_relacionamento contains "F" are listed.
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(l => l.tipo_relacionamento.Contains("F") && l.stat_ativo == true, "TODOS").ListaItens;
        }

        private List<string> _erros_validacao;
        /// <summary>
        /// Holds one formatted message per field currently in error; Panel_ErroValidacao adds and
        /// removes entries as validation changes.
        /// </summary>
        public List<string> ErrosValidacao
        {
            get { return _erros_validacao; }
            set { _erros_validacao = value; }
        }

        /// <summary>
        /// Validation error handler. It names a field from the Label that sits just before the
        /// control in the same Panel.
        /// </summary>
        private void Panel_ErroValidacao(object sender, ValidationErrorEventArgs e)
        {

            // The list is created lazily on the first error event, so it stays null until some
            // field fails validation.
            if (ErrosValidacao == null)
                ErrosValidacao = new List<string>();

            switch (e.Action)
            {
                case ValidationErrorEventAction.Added:
                    // Finds the sibling collection of the failing control so its caption Label can
                    // be read from the preceding slot.
                    UIElementCollection UIElementCollectionErro = (e.OriginalSource as Control).Parent as Panel != null
                                                             ? ((e.OriginalSource as Control).Parent as Panel).Children
                                                             : null;

                    // Starts at 1 because the caption is read from index i - 1. For example, a
                    // control at index 3 uses the Label at index 2, giving "Campo Vencimento: A
                    // data não é válida." when the error text contains "converted".
                    for (int i = 1; i < UIElementCollectionErro.Count; i++)
                    {
                        if (UIElementCollectionErro[i] == e.OriginalSource)
                            ErrosValidacao.Add("Campo " + (UIElementCollectionErro[i - 1] as Label).Content + ": " + (e.Error.ErrorContent.ToString().Contains("converted") ? "A data não é válida" : e.Error.ErrorContent) + ".");
                    }

                    break;
                case ValidationErrorEventAction.Removed:
                    // Unlike the Added branch, this one checks the source type and a null
                    // collection before use.
                    UIElementCollection UIElementCollectionErroDesfeito = e.OriginalSource is Control
                                                             ? ((e.OriginalSource as Control).Parent as Panel != null
                                                             ? ((e.OriginalSource as Control).Parent as Panel).Children
                                                             : null)
                                                             : null;

                    if (UIElementCollectionErroDesfeito != null)
                    {
                        for (int i = 1; i < UIElementCollectionErroDesfeito.Count; i++)
                        {
                            if (UIElementCollectionErroDesfeito[i] == e.OriginalSource)
                            {
                                Label label = UIElementCollectionErroDesfeito[i - 1] as Label;
                                if (label != null)
                                    ErrosValidacao.Remove("Campo " + label.Content + ": " + (e.Error.ErrorContent.ToString().Contains("converted") ? "A data não é válida" : e.Error.ErrorContent) + ".");
                            }
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Shows only the picker that matches the chosen payee type and clears both codes, so a
        /// code left over from the other type is never saved.
        /// </summary>
        private void tipoFavorecidoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
                return;

            object selectedItem = e.AddedItems[0];
            // Returns while the named combo box is still unassigned, so the visibility changes
            // below cannot hit null fields.
            if (relacionamentoComboBox == null)
                return;


            CodigoFuncionario = null;
            CodigoRelacionamento = null;

            // The switch only handles "R" (relationship) and "U" (employee), the two types that
            // confirmation looks up.
            switch ((selectedItem as ItemCaixaCombinacao).chaveCaractere)
            {
                case "R":
                    relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Collapsed;
                    break;
                case "U":
                    funcionarioComboBox.Visibility = funcionarioPesquisaButton.Visibility = Visibility.Visible;
                    nome_favorecidoTextBox.Visibility = relacionamentoComboBox.Visibility = relacionamentoPesquisaButton.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        /// <summary>
        /// Opens the relationship list as a modal popup, passing relacionamentoComboBox as its
        /// return combo; ShowDialog blocks until the popup closes.
        /// </summary>
        private void RelacionamentosPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var relacionamentosAbaixo = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = relacionamentoComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };

            Popup popup = new Popup(relacionamentosAbaixo, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Same popup pattern for employees, with funcionarioComboBox as the return combo.
        /// </summary>
        private void codiFuncionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var funcionariosAbaixo = new ListaFuncionarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = funcionarioComboBox,
                    TipoComboBoxItem = typeof(FuncionariosItem)
                }
            };

            Popup popup = new Popup(funcionariosAbaixo, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Same popup pattern for billing portfolios, with carteiraComboBox as the return combo.
        /// </summary>
        private void carteiraCobrancaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            var carteirasCobrancaAbaixo = new ListaCarteiraCobranca
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = carteiraComboBox,
                    TipoComboBoxItem = typeof(CarteiraCobrancaItem)
                }
            };

            Popup popup = new Popup(carteirasCobrancaAbaixo, Window.GetWindow(this));
            popup.ShowDialog();
        }

        /// <summary>
        /// Checks the input, resolves the payee name, saves the payable and closes; it returns
        /// early at the first failing check and saves nothing.
        /// </summary>
        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Rejeita nulos

            foreach (var controle in TreeHelper.FindChildren<TextBox>(this).Where(t => t.GetBindingExpression(TextBox.TextProperty) != null).Where(t => t.RejeitaNulo && t.Text == "" && t.Visibility == Visibility.Visible))
                Validation.MarkInvalid(controle.GetBindingExpression(TextBox.TextProperty), new ValidationError(new ValidaPreenchido(), controle, "O campo deve ser preeenchido", null));

            // Each of these three loops marks a visible, bound, RejeitaNulo control that is empty;
            // hidden pickers of the unused payee type are skipped. The resulting validation errors
            // are what fill ErrosValidacao.
            foreach (var controle in TreeHelper.FindChildren<ComboBox>(this).Where(t => t.GetBindingExpression(Selector.SelectedValueProperty) != null).Where(t => t.RejeitaNulo && t.SelectedItem == null && t.Visibility == Visibility.Visible))
                Validation.MarkInvalid(controle.GetBindingExpression(Selector.SelectedValueProperty), new ValidationError(new ValidaPreenchido(), controle, "O campo deve ser preeenchido", null));

            foreach (var controle in TreeHelper.FindChildren<SelectionBox>(this).Where(t => t.GetBindingExpression(SelectionBox.TextProperty) != null).Where(t => t.RejeitaNulo && t.Text == "" && t.Visibility == Visibility.Visible))
                Validation.MarkInvalid(controle.GetBindingExpression(SelectionBox.TextProperty), new ValidationError(new ValidaPreenchido(), controle, "O campo deve ser preeenchido", null));


            // Entries stay in the list until their validation error is removed, so an error from
            // an earlier attempt keeps blocking until the field is corrected.
            if (ErrosValidacao != null && ErrosValidacao.Any())
            {
                var mensagem = "Foram encontrados erros que impedem a gravação:\n\n";
                mensagem = ErrosValidacao.Aggregate(mensagem, (p, erro) => p + erro + "\n");
                mensagem += "\n\nCorrija os erros e efetue a gravação novamente.";
                MessageBox.Show(mensagem);
                dataVencimentoTextBox.Focus();
                return;
            }

            // The due date may equal the posting date but may not be earlier.
            if (DataVencimento < MovimentoFuncionario.data_lancamento)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a data de vencimento não pode ser anterior à data do movimento.");
                dataVencimentoTextBox.Focus();
                return;
            }

            // Loads the payroll row through this window's own context, so the new payable is
            // tracked and saved by Contexto.SaveChanges.
            cash_folha_pagamento folhaDestino = Contexto.cash_folha_pagamento.First(p => p.codi_folha_pagamento == MovimentoFuncionario.codi_folha_pagamento);

            // The payee name is copied from the relationship or employee record that matches the
            // selected type.
            if (CodigoTipoFavorecido == "R" && CodigoRelacionamento != null)
                NomeFavorecido = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == CodigoRelacionamento).nome_razao_social;

            if (CodigoTipoFavorecido == "U" && CodigoFuncionario != null)
                NomeFavorecido = Contexto.geral_funcionario.FirstOrDefault(p => p.codi_funcionario == CodigoFuncionario).nome_funcionario;

            // Also reached when no relationship or employee was picked, since NomeFavorecido is
            // then never assigned.
            if (NomeFavorecido == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", O Favorecido da Conta a Pagar NÃO FOI LOCALIZADO.");
                tipoFavorecidoComboBox.Focus();
                return;
            }

            // Creates a single-installment (1 of 1) payable with status "A PAGAR". The document,
            // open and net values all equal the movement value and the settled value is 0. It is
            // linked to the payroll row through cash_conta_pagar_destino.
            folhaDestino.cash_conta_pagar_destino = new cash_conta_pagar()
            {
                codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa,
                codi_funcionario = CodigoFuncionario,
                codi_relacionamento = CodigoRelacionamento,
                codi_carteira_cobranca = CodigoCarteiraCobranca,
                tipo_favorecido = CodigoTipoFavorecido,
                nome_favorecido = NomeFavorecido,
                data_vencimento = DataVencimento,
                data_emissao = DateTime.Today,
                nume_parcela_atual = 1,
                nume_parcela_total = 1,
                valo_documento = MovimentoFuncionario.valo_lancamento,
                nume_documento = MovimentoFuncionario.nume_documento,
                obse_documento = Descricao,
                situ_conta = "A PAGAR",
                valo_aberto = MovimentoFuncionario.valo_lancamento,
                valo_liquido = MovimentoFuncionario.valo_lancamento,
                valo_liquidado = 0
            };

            // Saves the new payable together with its link to the payroll row.
            Contexto.SaveChanges();

            // With no subscriber the event delegate is null and the call throws; the empty catch
            // absorbs that and any exception raised by a handler.
            try { SelecaoSucesso(null, null); }
            catch { }

            this.Close();


        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// F9 confirms and Escape cancels from anywhere in the window; setting Handled stops the
        /// key from reaching the focused control.
        /// </summary>
        private void SelecaoGeracaoContaPagar_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.F9)
            {
                confirmarButton_OnClick(null, null);
                e.Handled = true;
            }
            if (e.Key == Key.Escape)
            {
                cancelarButton_OnClick(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the description with the movement's history text. Selecting "R" runs
        /// tipoFavorecidoComboBox_OnSelectionChanged, which shows the relationship pickers by
        /// default.
        /// </summary>
        private void SelecaoGeracaoContaPagar_OnLoaded(object sender, RoutedEventArgs e)
        {
            descricaoComboBox.Text = MovimentoFuncionario.hist_lancamento;
            tipoFavorecidoComboBox.SelectedValue = "R";
            tipoFavorecidoComboBox.Focus();
        }


    }
}
