/*
 * A window that lists the software licence rows of one relationship and edits them in place
 * through the caller's entity context. Rows are loaded by filtering sistema_licenca_software on
 * the relationship code. Users with the include-software permission can edit three grid columns,
 * see a fourth, and delete rows. Every accepted cell edit or deletion is saved immediately with
 * SaveChanges.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Titanium.Controles;
using Titanium.Utilitarios;
using Key = System.Windows.Input.Key;

namespace Titanium.Cadastro.Relacionamentos
{
    // ReSharper disable once RedundantExtendsListEntry
    /// <summary>
    /// Interaction logic for SelecaoRecorrencia.xaml
    /// </summary>
    public partial class SelecaoRecorrencia : Window, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The caller supplies this context. SaveChanges commits every pending change it tracks,
        /// including any made outside this window.
        /// </summary>
        public TitaniumEntidades Contexto;
        public geral_relacionamento RelacionamentoAtual;

        public SelecaoRecorrencia(TitaniumEntidades contexto, geral_relacionamento relacionamento)
        {
            Contexto = contexto;
            RelacionamentoAtual = relacionamento;

            InitializeComponent();
            // The label shows the code and company name on the first line. The second line is
            // indented by eight spaces from "".PadLeft(8, ' ') followed by the trade name.
            nomeClienteLabel.Content = RelacionamentoAtual.nume_codigo_reduzido + "-" + RelacionamentoAtual.nome_razao_social + "\n" + "".PadLeft(8, ' ') + RelacionamentoAtual.nome_fantasia;
            // This is a deferred query. The grid runs it against the database when it enumerates
            // the rows.
            listaRecorrenciaDataGrid.ItemsSource = Contexto.sistema_licenca_software.Where(p => p.codi_relacionamento == RelacionamentoAtual.codi_relacionamento);
            // Activated fires each time the window regains focus, so the grid focus and the
            // simulated Tab keypress repeat on every activation, not just the first.
            Activated += (sender, args) => { listaRecorrenciaDataGrid.Focus(); MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab); };
            if (GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN, TipoPermissao.Sim))
            {
                // Columns are addressed by position, so these indexes depend on the column order
                // in the XAML.
                listaRecorrenciaDataGrid.Columns[6].IsReadOnly =
                    listaRecorrenciaDataGrid.Columns[7].IsReadOnly =
                    listaRecorrenciaDataGrid.Columns[8].IsReadOnly = false;
                listaRecorrenciaDataGrid.Columns[9].Visibility = Visibility.Visible;
            }
        }

        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+Insert and plain Insert lead to the same handler.
            if (e.Key == Key.Insert && Keyboard.Modifiers == ModifierKeys.Control)
            {
                e.Handled = true;
                IncluirRecorrenciaButton_OnClick(null, null);
            }
            else if (e.Key == Key.Insert)
            {
                e.Handled = true;
                IncluirRecorrenciaButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void CancelarButton_OnClick(object sender, RoutedEventArgs e) => Close();

        private void IncluirRecorrenciaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // This is the same permission that unlocks editing in the constructor.
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN, TipoPermissao.Sim))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não tem permissão para incluir Software.", CorFundo.VERMELHO);
                return;
            }
        }

        private void ExcluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Titanium_Cadastro_Relacionamentos_Licenca_Incluir_SoftwareSN, TipoPermissao.Sim))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", você não tem permissão para excluir Software.", CorFundo.VERMELHO);
                return;
            }

            // DataGridCellInfo is a struct. With nothing selected, FirstOrDefault returns a
            // default value whose Item is null, the type test fails, and the user is warned
            // instead.
            if (!(listaRecorrenciaDataGrid.SelectedCells.FirstOrDefault().Item is sistema_licenca_software itemOrcamento))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Software que deseja Excluir", CorFundo.AMARELO);
                listaRecorrenciaDataGrid.Focus();
                return;
            }


            // The dependent release rows are deleted before their parent. ToList copies the
            // collection first so it is not enumerated while DeleteObject changes it.
            itemOrcamento.sistema_licenca_liberacao.ToList().ForEach(Contexto.sistema_licenca_liberacao.DeleteObject);
            Contexto.sistema_licenca_software.DeleteObject(itemOrcamento);
            Contexto.SaveChanges();
            // Setting the source to null first forces the grid to rebind to a fresh query that no
            // longer returns the deleted row.
            listaRecorrenciaDataGrid.ItemsSource = null;
            listaRecorrenciaDataGrid.ItemsSource = Contexto.sistema_licenca_software.Where(p => p.codi_relacionamento == RelacionamentoAtual.codi_relacionamento);
            listaRecorrenciaDataGrid.Focus();
        }

        private void listaRecorrenciaDataGrid_FinalizandoEdicao(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (!(listaRecorrenciaDataGrid.SelectedCells.First().Item is sistema_licenca_software itemLicenca)) { e.Cancel = true; return; }

            var campo = e.Column.SortMemberPath;
            sbyte validacao = 0;
            // If the text does not parse, or falls outside the sbyte range of -128 to 127 (as
            // "200" does), validacao stays 0.
            sbyte.TryParse(((System.Windows.Controls.TextBox)e.EditingElement).Text, out validacao);
            // Because && binds tighter than ||, each field has its own rule. Any field whose path
            // contains "data" needs a value of 1 or more, so day 31 and month 13 are cancelled
            // while day 15 passes. tipo_licenca must occur within "MSAFD", so "S" passes and "X"
            // is cancelled. Setting e.Cancel keeps the cell in edit mode and skips the save.
            if (campo.Contains("data") && validacao < 1 || campo == "data_dia_renovacao" && validacao > 30 || campo == "data_mes_renovacao" && validacao > 12 || campo == "tipo_licenca" && !"MSAFD".Contains(((System.Windows.Controls.TextBox)e.EditingElement).Text)) { e.Cancel = true; return; }

            // Only these three fields are copied onto the entity. An edit to any other column
            // reaches SaveChanges without an assignment here.
            if (campo == "data_dia_renovacao") itemLicenca.data_dia_renovacao = validacao;
            else if (campo == "data_mes_renovacao") itemLicenca.data_mes_renovacao = validacao;
            else if (campo == "tipo_licenca") itemLicenca.tipo_licenca = ((System.Windows.Controls.TextBox)e.EditingElement).Text;
            Contexto.SaveChanges();
        }
    }
}
