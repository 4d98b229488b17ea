/*
 * Provides the WPF detail panel for one recurring contract (ralritor_contrato_recorrencia) and
 * plugs into a parent DetalheBase through the IDetalheGrid hooks for new records, the pre-save
 * duplicate check and locking the client fields. The contract being edited is the current item of
 * a collection view shared with DetalheContratoRecorrencia, and the handlers read it from
 * View.CurrentItem. Contract items are added through the SelecaoItemRecorrencia dialog, edited
 * inline in the grid, or removed. Each of those changes updates the contract total where needed
 * and asks the parent DetalheBase to save. Picking a client copies renewal data from a license
 * table in another context, and the recurrence type decides whether the month field is shown.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Geral;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    public partial class GridDetalheContratoRecorrencia : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Backing list for ErrosValidacao; the constructor sets it to an empty list.
        /// </summary>
        private List<String> _errosValidacao;

        public List<String> ErrosValidacao
        {
            get => this._errosValidacao;
            set => this._errosValidacao = value;
        }

        public Enum PermissaoTela => Permissoes.Ralritor_Movimento_Contrato_De_Recorrencia_TL;

        public BindingListCollectionView ViewAtual => View;

        public Panel ContainerCampos => camposGrid;

        public UIElement PrimeiroCampo => clienteComboBox;

        /// <summary>
        /// Taken from the static DetalheContratoRecorrencia.View, so this panel and the owning
        /// screen share the same current contract.
        /// </summary>
        private BindingListCollectionView View;

        public RalritorEntidades Contexto;

        public GridDetalheContratoRecorrencia(RalritorEntidades contexto)
        {
            Contexto = contexto;

            InitializeComponent();

            View = DetalheContratoRecorrencia.View;

            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            this.DataContext = itemAtual;
            ErrosValidacao = new List<string>();

            // Runs after InitializeComponent so dataMesRenovacaoStackPanel exists. It applies the
            // month-visibility rule to the record already current when the panel opens; for
            // example, an "M" record gets month 0 and the panel collapsed.
            TipoRecorrenciaComboBox_OnSourceUpdated(null, null);
        }

        /// <summary>
        /// Adds a new entity through the view and fills defaults from today, so a record opened on
        /// 15 March gets due day 15, month 3 and type "M". The sbyte casts hold day 1–31 and month
        /// 1–12.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            var itemAtual = (ralritor_contrato_recorrencia) View.AddNew();

            itemAtual.data_dia_vencimento = (sbyte) DateTime.Today.Day;
            itemAtual.data_mes_vencimento = (sbyte) DateTime.Today.Month;
            itemAtual.tipo_recorrencia = "M";

            // The new item is made current explicitly because every other handler reads the
            // contract from View.CurrentItem.
            DetalheContratoRecorrencia.View.MoveCurrentTo(itemAtual);
            this.DataContext = itemAtual;

            // The client can be chosen only while creating a record; AoAlterarOuIncluir turns
            // these controls off again.
            clienteComboBox.defineEditavel(true);
            clientePesquisaButton.defineEditavel(true);

            // A new handler is attached on each call; it focuses the first field whenever that
            // field's visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        #region UserControl

        /// <summary>
        /// Reloads the client list and the salesperson list (employees whose status is not "D",
        /// plus a "Nenhum" entry). Each SelectedValue is saved and restored because replacing
        /// ItemsSource can drop the selection.
        /// </summary>
        private void GridDetalheContratoRecorrencia_OnLoaded(object sender, RoutedEventArgs e)
        {
            CarregaClientes();

            var vSelectedValue = vendedorComboBox.SelectedValue;
            vendedorComboBox.ItemsSource = new FuncionariosItem(p => p.stat_funcionario != "D", "Nenhum", true).ListaItens;
            vendedorComboBox.SelectedValue = vSelectedValue;
        }

        /// <summary>
        /// Called with null arguments from the constructor and from client selection, so it guards
        /// against a missing view or panel. With type "M" the month is forced to 0 and hidden. Any
        /// other type shows the panel and keeps the month.
        /// </summary>
        private void TipoRecorrenciaComboBox_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            if (View == null || dataMesRenovacaoStackPanel == null)
                return;

            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            if (itemAtual == null)
                return;

            if (itemAtual.tipo_recorrencia == "M")
            {
                itemAtual.data_mes_vencimento = 0;

                dataMesRenovacaoStackPanel.Visibility = Visibility.Collapsed;
            }
            else
            {
                dataMesRenovacaoStackPanel.Visibility = Visibility.Visible;
            }
        }

        #endregion

        /// <summary>
        /// Blocks the save when another contract has the same client and recurrence type but a
        /// different code. For example, if client 42 already has an "M" contract with code 7,
        /// saving a second "M" contract for 42 fails with a red alert. A contract of another type
        /// for the same client passes.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            if (Contexto.ralritor_contrato_recorrencia.Any(p => p.codi_relacionamento == itemAtual.codi_relacionamento && p.tipo_recorrencia == itemAtual.tipo_recorrencia && p.codi_contrato_recorrencia != itemAtual.codi_contrato_recorrencia))
            {
                MensagemAlerta.Exibe("Já existe um Contrato de Recorrência " + tipoRecorrenciaComboBox.Text + " para esse Cliente", CorFundo.Vermelha);
                return false;
            }
            return true;
        }

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// Locks the client combo and search button once editing starts, so the contract's client
        /// cannot change; it returns true so the operation continues.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {
            clienteComboBox.defineEditavel(false);
            clientePesquisaButton.defineEditavel(false);

            return true;
        }

        public void AlteracaoEncerrada()
        {
            
        }

        #region Pesquisa
        /// <summary>
        /// Opens the client list (type 'C') as a modal popup that writes its choice into
        /// clienteComboBox. The list is then reloaded so the chosen client is among the items.
        /// </summary>
        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var relacionamentos = new ListaRelacionamentos('C')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = clienteComboBox,
                    TipoComboBoxItem = typeof (RelacionamentosItem)
                }
            };
            new Popup(relacionamentos, Window.GetWindow(this)).ShowDialog();

            CarregaClientes();
        }

        #endregion

        private void CarregaClientes()
        {
            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;

            var codigoClienteAtual = itemAtual?.codi_relacionamento ?? 0;
            var clienteSelectdValue = clienteComboBox.SelectedValue;
            // The contract's current client is kept even when it is inactive or otherwise filtered
            // out. Other entries are active relationships whose type contains "C" and whose
            // reduced code is above 10. With no current item the code is 0.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.codi_relacionamento == codigoClienteAtual || p.tipo_relacionamento.Contains("C") && p.nume_codigo_reduzido > 10 && p.stat_ativo, "").ListaItens;
            clienteComboBox.SelectedValue = clienteSelectdValue;
        }

        #region Itens Recorrência

        /// <summary>
        /// The column is picked by header text: one containing "Valor" sets the value, one
        /// containing "Comissão" sets the commission, and any other column is treated as the start
        /// date. The edited row comes from the first selected cell, not from the event's row.
        /// </summary>
        private void ItensRecorrenciaDataGrid_OnFinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            var item = itensRecorrenciaDataGrid.SelectedCells.FirstOrDefault().Item as ralritor_contrato_recorrencia_item;
            var column = e.Column.Header.ToString();
            var valor = 0m;

            // A failed parse leaves valor at 0, so text like "abc" is rejected by the non-positive
            // checks below, just like "0" or "-5".
            var valorEditado = Decimal.TryParse(((System.Windows.Controls.TextBox) e.EditingElement).Text, out valor);
            if (column.Contains("Valor"))
            {
                if (valor <= 0)
                {
                    e.Cancel = true;
                    return;
                }

                item.valo_recorrencia = valor;
                // Only a value change recomputes the contract total; commission and date edits do
                // not affect it.
                AtualizaTotais();
            }
            else if (column.Contains("Comissão"))
            {
                if (valor <= 0)
                {
                    e.Cancel = true;
                    return;
                }
                item.perc_comissao = valor;
            }
            else
            {
                var data = DateTime.MinValue;
                var dataEditada = DateTime.TryParse(((System.Windows.Controls.TextBox) e.EditingElement).Text, out data);
                // An unparsable date leaves MinValue, which cancels the edit.
                if (data == DateTime.MinValue)
                {
                    e.Cancel = true;
                    return;
                }
                item.data_inicio_recorrencia = data;
            }

            // Each accepted cell edit is saved immediately through the parent DetalheBase.
            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }

        private void ItensRecorrenciaDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Marking the key handled stops the DataGrid's own row insert or delete. Delete is
            // intercepted only when the selected cell is not being edited, so it can still erase
            // text inside a cell.
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
            else if (e.Key == Key.Delete && !itensRecorrenciaDataGrid.CelulaSelecionada.IsEditing)
            {
                e.Handled = true;
                excluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Checks run in order: parent validation (focus returns to the client on failure), edit
        /// mode (a visible alterarButton means the screen is not editing), then the same duplicate
        /// rule as AntesDeGravar. This keeps items from being attached to a contract that could not
        /// be saved.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var valocm = this.TryFindParent<DetalheBase>();
            if (!valocm.VerificaValidade())
            {
                clienteComboBox.Focus();
                return;
            }

            if (valocm.alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição", CorFundo.Amarela);
                return;
            }

            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;

            var existe = Contexto.ralritor_contrato_recorrencia.Any(p => p.codi_relacionamento == itemAtual.codi_relacionamento && p.tipo_recorrencia == itemAtual.tipo_recorrencia && p.codi_contrato_recorrencia != itemAtual.codi_contrato_recorrencia);
            if (existe)
            {
                MensagemAlerta.Exibe("Já existe um Contrato de Recorrência " + tipoRecorrenciaComboBox.Text + " para esse Cliente", CorFundo.Vermelha);
                return;
            }

            var selecao = new SelecaoItemRecorrencia(Contexto, itemAtual)
            {
                Owner = Window.GetWindow(this)
            };
            // On each success the chosen item is appended, the total recomputed and the record
            // saved. The dialog is then cleared with LimparTela; a failed save only shows an
            // alert.
            selecao.SelecaoSucesso += (o, args) =>
            {
                itemAtual.ralritor_contrato_recorrencia_item.Add(selecao.ItemAtual);
                AtualizaTotais();
                var RecorrenciaGravada = this.TryFindParent<DetalheBase>()
                    .GravaRegistro();
                if (!RecorrenciaGravada)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não foi possível gravar o item", CorFundo.Vermelha);
                }

                selecao.LimparTela();
            };
            selecao.ShowDialog();
            dataDiaRenovacaoStackPanel.Focus();
        }

        /// <summary>
        /// The contract value is the sum of its items: items of 100 and 50 give 150, and no items
        /// give 0.
        /// </summary>
        private void AtualizaTotais()
        {
            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            itemAtual.valo_recorrencia = itemAtual.ralritor_contrato_recorrencia_item.Sum(p => p.valo_recorrencia);
        }

        private void incluirItemButton_GotFocus(object sender, RoutedEventArgs e)
        {
            // When the add button gets focus without a client or a type selected, the user is
            // warned and focus goes back to the client field.
            if (clienteComboBox.SelectedValue == null || tipoRecorrenciaComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe("Cliente não selecionado", CorFundo.Vermelha);
                clienteComboBox.Focus();
            }
        }

        /// <summary>
        /// Removal requires edit mode, a selected item row and a confirmation. After it, the total
        /// is recomputed and the record saved.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (this.TryFindParent<DetalheBase>()
                .alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar no modo de Edição", CorFundo.Amarela);
                return;
            }

            if (!(itensRecorrenciaDataGrid.SelectedCells.FirstOrDefault().Item is ralritor_contrato_recorrencia_item clienteSelecinado))
                return;

            if (MensagemAlerta.Pergunta("Deseja EXCLUIR o item selecionado?", CorFundo.Vermelha) == BotaoSelecao.Nao)
                return;

            (View.CurrentItem as ralritor_contrato_recorrencia).ralritor_contrato_recorrencia_item.Remove(clienteSelecinado);

            AtualizaTotais();

            this.TryFindParent<DetalheBase>().GravaRegistro(true);
        }
        #endregion

        private void ClienteComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            if (clienteComboBox.SelectedValue == null || itemAtual == null)
                return;

            // The selected value is converted to Int16 to match the license lookup below.
            var codigoCliente = Convert.ToInt16(clienteComboBox.SelectedValue.ToString());

            // Looks in the license table of Login.ContextoTitanium, not in Contexto. When a
            // license is found, its renewal day, month and license type replace the contract's
            // values.
            var cliente = Login.ContextoTitanium.sistema_licenca_software.FirstOrDefault(p => p.codi_relacionamento == codigoCliente);
            if (cliente != null)
            {
                itemAtual.data_dia_vencimento = cliente.data_dia_renovacao;
                itemAtual.data_mes_vencimento = cliente.data_mes_renovacao;
                itemAtual.tipo_recorrencia = cliente.tipo_licenca;
            }

            // Reapplies the visibility rule, so a copied "M" type also zeroes the month.
            TipoRecorrenciaComboBox_OnSourceUpdated(null, null);
        }

        /// <summary>
        /// Works like the client search: a modal employee list fills vendedorComboBox, then the
        /// list is reloaded with the selection preserved.
        /// </summary>
        private void vendedorButton_Click(object sender, RoutedEventArgs e)
        {
            var funcionarios = new ListaFuncionarios
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = vendedorComboBox,
                    TipoComboBoxItem = typeof (FuncionariosItem)
                }
            };
            new Popup(funcionarios, Window.GetWindow(this)).ShowDialog();

            var vSelectedValue = vendedorComboBox.SelectedValue;
            vendedorComboBox.ItemsSource = new FuncionariosItem(p => p.stat_funcionario != "D", "Nenhum", true).ListaItens;
            vendedorComboBox.SelectedValue = vSelectedValue;
        }

        private void ToggleButton_OnChecked(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_contrato_recorrencia;
            // Only an empty billing e-mail is filled, from the client relationship's e-mail. It
            // becomes null when no relationship matches, and an existing address is left
            // unchanged.
            if (String.IsNullOrEmpty(itemAtual.mail_cobranca))
            {
                geral_relacionamento relacionamento = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemAtual.codi_relacionamento);
                itemAtual.mail_cobranca = relacionamento?.mail_relacionamento;
            }
        }
    }
}
