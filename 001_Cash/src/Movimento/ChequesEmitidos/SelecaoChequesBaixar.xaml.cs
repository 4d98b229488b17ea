/*
 * A window that takes a list of issued cheques and a caller's CashEntidades context, and lets the
 * user pick a clearing date and drop entries from the list. On confirmation, for each cheque in
 * ChequesBaixar it loads the stored row from Contexto, sets data_compensacao to DataBaixa, adds a
 * new cash_conta_corrente filled from the cheque and saves. The caller learns of completion
 * through SelecaoSucesso, raised just before the window closes. F9, Escape and Ctrl+X route to the
 * confirm, cancel and remove handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ChequesEmitidos
{
    public partial class SelecaoChequesBaixar : Window
    {
        #region Variáveis

        /// <summary>
        /// Supplied by the caller; all reads, new entries and saves go through it, so the changes
        /// land in the caller's context.
        /// </summary>
        public CashEntidades Contexto;

        /// <summary>
        /// The constructor stores the caller's list object itself, so removals made by
        /// RemoverButton_OnClick also shrink the caller's list.
        /// </summary>
        public List<cash_cheque_proprio> ChequesBaixar
        {
            get;
            set;
        }

        public DateTime DataBaixa
        {
            get;
            set;
        }

        public event EventHandler SelecaoSucesso;

        #endregion

        #region Construtores

        public SelecaoChequesBaixar(List<cash_cheque_proprio> chequesBaixar, CashEntidades contexto)
        {
            Contexto = contexto;
            ChequesBaixar = chequesBaixar;
            // Defaults the clearing date to today with no time part.
            DataBaixa = DateTime.Today.Date;
            InitializeComponent();
            // Bindings in the markup resolve against this window's ChequesBaixar and DataBaixa
            // properties.
            DataContext = this;
        }

        #endregion

        #region Eventos

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // When the date is flagged, nothing is written and focus returns to the date box.
            if (GerenciadorObjetos.EstaNullOuMinValue(DataBaixa))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a data selecionada não é válida.", CorFundo.Erro);
                dataBaixaTextBox.Focus();
                return;
            }

            foreach (cash_cheque_proprio cheque  in  ChequesBaixar)
            {
                // The stored row is fetched by key from Contexto rather than edited through the
                // list item. First throws if no row has that key, stopping the loop after earlier
                // cheques were already saved.
                cash_cheque_proprio  chequeBanco = (from p in Contexto.cash_cheque_proprio where p.codi_cheque_proprio == cheque.codi_cheque_proprio select p).First();
                chequeBanco.data_compensacao = DataBaixa;

                string hist = "CHEQUE COMPENSADO " + cheque.desc_cheque_proprio;

                cash_conta_corrente novo = new cash_conta_corrente();
                // The entry is saved with the cheque's clearing date by the one save below, once
                // its fields are filled.
                Contexto.cash_conta_corrente.AddObject(novo);
                novo.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
                novo.codi_cheque_proprio = cheque.codi_cheque_proprio;
                novo.data_movimento = chequeBanco.data_compensacao;
                // A null cheque number leaves the document as "CH.".
                novo.nume_documento = "CH." + cheque.nume_cheque_proprio;
                novo.tipo_movimento = "D";
                novo.nome_origem_favorecido = TrataString.Trunca(cheque.nome_favorecido,45);
                novo.hist_movimento =   TrataString.Trunca(hist,150);
                novo.tipo_conta_origem = "H";
                novo.codi_relacionamento = cheque.codi_relacionamento;
                novo.codi_funcionario = cheque.codi_funcionario;
                novo.tipo_origem_favorecido = cheque.tipo_favorecido;
                novo.codi_banco_caixa = cheque.codi_banco_caixa;
                novo.valo_movimento = cheque.valo_cheque_proprio;
                novo.codi_conta_corrente_estorno = 0;

                // Saving inside the loop commits each cheque's clearing date and its entry before
                // the next cheque, so a failure part way leaves the earlier ones saved.
                Contexto.SaveChanges();
            }

            //DataGridSelectionFix
            chequesBaixarDataGrid.SelectionChanged += (obj, args) => Dispatcher.BeginInvoke(DispatcherPriority.Render, new Action(() => chequesBaixarDataGrid.UnselectAll()));

            // SelecaoSucesso is invoked with null sender and args. Any exception, including the
            // one raised when no handler is attached, is swallowed so the window still closes.
            try
            {
                SelecaoSucesso(null, null);
            }
            catch{};

            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoChequesBaixar_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+X is marked handled even when the remove button is hidden, so the key then does
            // nothing.
            if (e.Key == Key.X && ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control))
            {
                if (removerButton.Visibility == Visibility.Visible) RemoverButton_OnClick(null, null);
                e.Handled = true;
            }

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

        private void SelecaoChequesBaixar_OnLoaded(object sender, RoutedEventArgs e)
        {
            dataBaixaTextBox.Focus();
        }

        #endregion

        #region Métodos

        private void RemoverButton_OnClick(object sender, RoutedEventArgs e)
        {

            if (chequesBaixarDataGrid.SelectedItems == null || chequesBaixarDataGrid.SelectedItems.Count == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum cheque foi selecionado.", CorFundo.Erro);
                return;
            }

            // The last remaining row cannot be removed, so at least one cheque stays in the list.
            if (chequesBaixarDataGrid.Items.Count == 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existe apenas um item na lista. Não é possível excluí-lo.", CorFundo.Erro);
                return;
            }

            foreach (cash_cheque_proprio item in chequesBaixarDataGrid.SelectedItems)
                ChequesBaixar.Remove(ChequesBaixar.First(p => p.codi_cheque_proprio == item.codi_cheque_proprio));
            
            // ChequesBaixar is a plain List that raises no change notice, so the source is cleared
            // and set again to make the grid show the removal.
            chequesBaixarDataGrid.ItemsSource = null; // must nullify your itemsource to reset datagrid
            chequesBaixarDataGrid.ItemsSource = ChequesBaixar;
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Cheque removido com sucesso.", CorFundo.Sucesso);
        }

        #endregion
    }
}
