/*
 * Implements the maintenance editing grid that a DetalheBase frame drives through IDetalheGrid: it
 * supplies the view, first field and permission, seeds new records and vetoes saves with a bad
 * date. Item rows are added through a selection dialog, deleted with confirmation, or edited in
 * the data grid. Each of these paths recalculates the header total from the item totals and then
 * calls GravaRegistro on the enclosing DetalheBase. Lookup buttons open popup lists that receive
 * the matching combo box as their return target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

using Titanium.Cadastro.MotoristaOperador;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using MouseKeyboardLibrary;
using Titanium;

namespace Frota.Movimento.ManutencaoVeiculoMaquina
{
    public partial class GridDetalheManutencaoVeiculoMaquina : IDetalheGrid
    {
        /// <summary>
        /// Holds the default view of the maintenance collection, so its current item is the record
        /// the detail screen positioned.
        /// </summary>
        private BindingListCollectionView View;
        public FrotaEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Frota_Movimento_Manutencao_VeiculoMaquinaTL; } }
        public List<string> ErrosValidacao { get; set; }
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }
        public UIElement PrimeiroCampo { get { return dataManutencaoTextBox; } }

        public GridDetalheManutencaoVeiculoMaquina(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // DataContext is set before InitializeComponent so the XAML bindings start out bound
            // to the maintenance collection, and the view below is read back from that same
            // collection.
            DataContext = contexto.frota_manutencao;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
            // Supplier choices are active relationships whose type code contains "F".
            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F")
                                                                         && p.stat_ativo, "").ListaItens;
        }

        public void InicializaNovo(object itemPrevio)
        {
            // AddNew puts the view into adding mode; these defaults fill the new row, with the
            // stored code left at 0.
            var itemNovo = (frota_manutencao)View.AddNew();
            itemNovo.data_manutencao = DateTime.Today;
            itemNovo.tipo_interno_externo = "E";
            itemNovo.valo_manutencao = 0;
            itemNovo.codi_manutencao = 0;

            // Only the label shows the next code, which is the highest existing code plus one:
            // codes 3 and 7 show 8, and an empty set shows 1 through DefaultIfEmpty(0).
            codigoManutencaoVeiculoLabel.Content = Contexto.frota_manutencao.Select(p => p.codi_manutencao).DefaultIfEmpty(0).Max() + 1;
        }

        public bool AntesDeGravar()
        {
            var linha = View.CurrentItem as frota_manutencao;
            // Rejects a date after today or one before the year 2014; returning false reports the
            // failure after focusing the date field.
            if (linha.data_manutencao > DateTime.Today || Convert.ToDateTime(linha.data_manutencao).Year < 2014)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data da Manutenção RECUSADA !", CorFundo.Vermelha);
                dataManutencaoTextBox.Focus();
                return false;
            }
            return true;
        }

         /// <summary>
         /// These hooks do nothing and report success, so they never block the frame's flow.
         /// </summary>
         public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {

        }

        /// <summary>
        /// The sum of the items' totals becomes the header value: items of 10 and 25.50 give 35.50,
        /// and no items give 0.
        /// </summary>
        public void AtualizaTotaisManutencaoVeiculoMaquina()
        {
            (View.CurrentItem as frota_manutencao).valo_manutencao = (View.CurrentItem as frota_manutencao).frota_manutencao_item.Sum(p => p.valo_total_manutencao_item);
        }

        private void motoristaButton_Click(object sender, RoutedEventArgs e)
        {
            var dataManutencao = (View.CurrentItem as frota_manutencao).data_manutencao;
            // The list opens as a popup with motoristaComboBox as its return target and
            // MotoristaPilotoOperadorItem as the item type.
            var lst = new ListaMotoristaOperador
            {
                ListaBaseTela =
                   {
                       AbertaComoPopup = true,
                       ComboBoxRetornoPesquisa = motoristaComboBox, TipoComboBoxItem = typeof(MotoristaPilotoOperadorItem)
                   }
            };
            var popup = new Popup(lst, Window.GetWindow(this));

            popup.ShowDialog();
        }

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itensManutencao = View.CurrentItem as frota_manutencao;

            // With nothing selected, a warning is shown and the method stops before any deletion.
            if (!itensManutencaoDataGrid.SelectedCells.Any())
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é Necessario Selecionar um Item da Lista.", CorFundo.Branca);
                return;
            }

            // The item comes from the first selected cell; its display name is the linked
            // service's name when there is one, otherwise nome_peca_servico.
            var itemManutencao = itensManutencaoDataGrid.SelectedCells.First().Item as frota_manutencao_item;
            var nomeItem = itemManutencao.frota_servico_manutencao != null ? itemManutencao.frota_servico_manutencao.nome_servico_manutencao
                                                                           : itemManutencao.nome_peca_servico;

            if (!MensagemAlerta.ConfirmaExclusao("o Item " + nomeItem))
                return;

            // The total is recomputed after the deletion and before GravaRegistro is called, so
            // the call runs with the updated header value.
            Contexto.frota_manutencao_item.DeleteObject(itemManutencao);

            AtualizaTotaisManutencaoVeiculoMaquina();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();

            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", exclusão efetuada com sucesso.", CorFundo.Verde);
        }

        private void ItensManutencaoDataGrid_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Delete)
                return;

            // Delete is marked handled before the edit check, so the DataGrid's own row removal
            // never runs; the confirmed deletion path runs only when the current cell is not being
            // edited.
            e.Handled = true;
            if (!itensManutencaoDataGrid.CelulaSelecionada.IsEditing)
                excluirItemButton_OnClick(null, null);
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Adding requires the parent DetalheBase to report valid data and a maintenance date
            // that is not in the future.
            var valid = TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade();
            if (!valid)
            {
                dataManutencaoTextBox.Focus();
                return;
            }

            var itensManutencao = View.CurrentItem as frota_manutencao;

            if ((View.CurrentItem as frota_manutencao).data_manutencao > DateTime.Today)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data NÃO PODE ser FUTURA.", CorFundo.Branca);
                dataManutencaoTextBox.Focus();
                return;
            }

            var selecao = new SelecaoItemManutencao(itensManutencao);

            // The handler is attached before the dialog opens; on success the chosen item joins
            // the current maintenance, the total is recomputed and GravaRegistro is called.
            selecao.SelecaoSucesso += (o, args) =>
            {
                (View.CurrentItem as frota_manutencao).frota_manutencao_item.Add(selecao.ItemAtual);
                AtualizaTotaisManutencaoVeiculoMaquina();
                TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro();
            };

            selecao.ShowDialog();
        }

        private void ItensManutencaoDataGrid_OnCellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            // The column header text selects which field the edit changes.
            var campo = e.Column.Header.ToString();
            var itemManutencao = itensManutencaoDataGrid.SelectedCells.First().Item as frota_manutencao_item;
            if (itemManutencao == null) return;

            var valoDigitado = 0m;
            // Text that does not parse as a decimal cancels the edit.
            if (!decimal.TryParse((e.EditingElement as System.Windows.Controls.TextBox).Text, out valoDigitado))
            {
                e.Cancel = true;
                return;
            }

            // Negative values are refused in every column, and zero is also refused in Quantidade,
            // Valor Unitário and Valor Total.
            if (valoDigitado < 0
                || campo == "Quantidade" && valoDigitado <= 0
                || campo == "Valor Unitário" && valoDigitado <= 0
                || campo == "Valor Total" && valoDigitado <= 0)
            {
                e.Cancel = true;
                return;
            }

            var valoUnitDigitado = 0m;
            var qtdeOriginal = itemManutencao.qtde_peca_servico.Value;
            var valoOriginal = itemManutencao.valo_total_manutencao_item.Value;

            switch (campo)
            {
                // A new quantity recomputes the total from the unit price: quantity 3 at 12.50
                // gives 37.50.
                case "Quantidade":
                    itemManutencao.qtde_peca_servico = valoDigitado;
                    qtdeOriginal = itemManutencao.qtde_peca_servico.Value;
                    itemManutencao.valo_total_manutencao_item = itemManutencao.valo_unitario * valoDigitado;
                    valoOriginal = itemManutencao.valo_total_manutencao_item.Value;
                    break;

                case "Valor Unitário":
                    // Unit prices above 100000 are refused; otherwise the total becomes price
                    // times quantity.
                    if (valoDigitado > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                    itemManutencao.valo_unitario = valoUnitDigitado = valoDigitado;
                    itemManutencao.valo_total_manutencao_item = valoUnitDigitado * itemManutencao.qtde_peca_servico.Value;
                    valoOriginal = itemManutencao.valo_total_manutencao_item.Value;
                    break;

                case "Valor Total":
                    var valoTotalDigitado = valoDigitado;
                    // The implied unit price is total divided by quantity, or 0 when quantity is
                    // null. A total of 500000 over quantity 2 gives 250000 and is refused, while
                    // 600 over 4 passes and sets the unit price to 150.
                    var teste = valoTotalDigitado / itemManutencao.qtde_peca_servico ?? 0;
                    if (teste > 100000 && teste != null)
                    {

                        e.Cancel = true;
                        return;
                    }
                    itemManutencao.valo_total_manutencao_item = valoDigitado;
                    valoOriginal = itemManutencao.valo_total_manutencao_item.Value;
                    itemManutencao.valo_unitario = valoTotalDigitado / itemManutencao.qtde_peca_servico;
                    break;
            }

            // Every accepted edit ends by recomputing the header total and calling
            // GravaRegistro(true) on the parent DetalheBase.
            AtualizaTotaisManutencaoVeiculoMaquina();
            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }

        private void veiculoButton_Click(object sender, RoutedEventArgs e)
        {
            var dataManutencao = (View.CurrentItem as frota_manutencao).data_manutencao;
            // Same popup pattern as the driver lookup, targeting veiculoComboBox with
            // VeiculoMaquinaItem.
            var lst = new ListaVeiculosMaquinasImobilizado()
            {
                ListaBaseTela =
                   {
                       AbertaComoPopup = true,
                       ComboBoxRetornoPesquisa = veiculoComboBox, TipoComboBoxItem = typeof(VeiculoMaquinaItem)
                   }
            };
            var popup = new Popup(lst, Window.GetWindow(this));


            popup.ShowDialog();
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern, passing 'F' to ListaRelacionamentos and targeting
            // fornecedorComboBox with RelacionamentosItem.
            var lst = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                   {
                       AbertaComoPopup = true,
                       ComboBoxRetornoPesquisa = fornecedorComboBox, TipoComboBoxItem = typeof(RelacionamentosItem)
                   }
            };
            var popup = new Popup(lst, Window.GetWindow(this));

            popup.ShowDialog();
        }

        private void GridDetalheManutencaoVeiculoMaquina_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Focus goes to the vehicle combo box only when no new record is being added.
            if (!View.IsAddingNew)
                veiculoComboBox.Focus();
        }

        private void GridDetalheManutencao_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Insert)
                return;

            // Insert is a shortcut for adding an item and runs the same checks as the button.
            e.Handled = true;
            incluirItemButton_OnClick(null, null);
        }

        private void incluirItemButton_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return)
                return;

            // Return on the add-item button becomes a simulated Return key while a new record is
            // being added, and a Tab key otherwise.
            if (View.IsAddingNew)
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
            else
                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
    }
}
