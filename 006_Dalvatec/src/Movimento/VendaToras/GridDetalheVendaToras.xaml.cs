/*
 * Edits one sale record of the dalvatec_venda_tora entity set: its header fields and a grid of
 * dalvatec_venda_tora_item rows, each tied to a dalvatec_cadastro_tora. A parent DetalheBase calls
 * the IDetalheGrid hooks around validating, saving and cancelling. The grid keys and buttons add
 * and remove items directly through the entity context. Every item change goes through
 * atualizaTotaisVenda, which recounts toras and cubic volumes, saves when the volumes differ, and
 * then calls calculaFreteTotal to price freight from the geometric volume. The context and
 * OrdemCor are static, so every instance shares whatever the most recent constructor set.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using MouseKeyboardLibrary;
using Dalvatec.Cadastro.MatosExtracao;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using DataGridCell = System.Windows.Controls.DataGridCell;
using Key = System.Windows.Input.Key;

namespace Dalvatec.Movimento.VendaToras
{
   /// <summary>
   ///    Interação lógica para GridDetalheVendaToras.xaml
   /// </summary>
   public partial class GridDetalheVendaToras : IDetalheGrid
   {
      /// <summary>
      /// Static, and every constructor resets it to 0, 1 or 2; nothing in this file reads it.
      /// </summary>
      public static int OrdemCor;
      private BindingListCollectionView View;
      /// <summary>
      /// Shared by all instances and overwritten by each constructor, so every save, refresh and
      /// query here goes through the latest context passed in.
      /// </summary>
      public static DalvatecEntidades Contexto;

      /// <summary>
      /// Permission value that the hosting screen uses to gate this form.
      /// </summary>
      public Enum PermissaoTela => Permissoes.Dalvatec_Movimento_Venda_TorasTL;

      public List<string> ErrosValidacao { get; set; }

      /// <summary>
      /// Exposes the same view the handlers below use for CurrentItem, so the parent and this
      /// control act on one current sale.
      /// </summary>
      public BindingListCollectionView ViewAtual => View;

      public Panel ContainerCampos => camposGrid;

      public UIElement PrimeiroCampo => dataVendaToraTextBox;

      public GridDetalheVendaToras(DalvatecEntidades contexto)
      {
         Contexto = contexto;

         // Bindings resolve against the whole entity set, while the current record comes from
         // View.
         DataContext = Contexto.dalvatec_venda_tora;
         // Random.Next excludes its upper bound, so the result is 0, 1 or 2.
         OrdemCor = new Random().Next(0, 3);
         ErrosValidacao = new List<string>();
         InitializeComponent();
         // View is per instance and taken from DetalheVendaToras, so each control keeps the view
         // set by its own constructor.
         View = DetalheVendaToras.View;

         // When opening an existing sale, every vehicle with a positive code is listed, so a truck
         // saved earlier stays selectable; InicializaNovo narrows this list for new records.
         if (View.CurrentItem != null)
         { caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
         }
         // Runs at construction, so opening a sale whose stored volumes differ from its items' sum
         // saves the corrected totals at once.
         atualizaTotaisVenda();
      }

      /// <summary>
      /// A new sale may only pick vehicles whose status is not "B" and whose type is "V".
      /// </summary>
      public void InicializaNovo(object itemPrevio)
      { caminhaoComboBox.ItemsSource = new VeiculoMaquinaItem(x => x.stat_veiculo_maquina != "B" && x.tipo_veiculo_maquina == "V").ListaItens;
        
         // AddNew also makes the new entity the view's current item, which every later handler
         // relies on.
         var itemNovo = (dalvatec_venda_tora)View.AddNew();
         itemNovo.data_venda_tora = DateTime.Today;
         // With a previous record, its extraction woodland is carried over to the new sale through
         // the combo box.
         if (itemPrevio != null)
         {
            var entradaGerada = itemPrevio as dalvatec_venda_tora;
            matoExtracaoComboBox.SelectedValue = entradaGerada.codi_mato_extracao;
            // Focus waits until the field becomes visible; each call adds another handler and none
            // is removed.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
         }
      }

      public bool AntesDeGravar()
      {
         // The sale date must lie between the start of 2014 and today. Text that does not parse as
         // a date is refused as well.
         DateTime dataVenda;
         // Parsing follows the current culture; a date in 2013 or tomorrow's date both fail.
         if (!DateTime.TryParse(dataVendaToraTextBox.Text, out dataVenda) || dataVenda > DateTime.Today || dataVenda.Year < 2014)
         {
            MensagemAlerta.Exibe("Data da Venda RECUSADA !" ,CorFundo.Laranja);
            dataVendaToraTextBox.Focus();
            return false;
         }
         else
         {
            return true;
         }
      }

      public bool DepoisDeGravar(bool isInsercao, object item)
      {
         // Inserts need no follow-up; only updates realign the item toras below.
         if (isInsercao)
         {
         }
            
         else
         {
            //Atualiza o mato de extração
            var vendaAtual = View.CurrentItem as dalvatec_venda_tora;
            var houveAlteracao = false;

            // Copies the sale's extraction woodland onto each linked tora, so changing the
            // woodland on the header moves all its toras with it.
            foreach (var itemTora in vendaAtual.dalvatec_venda_tora_item.ToList())
            {
               // Items with no linked tora are skipped.
               if (itemTora.dalvatec_cadastro_tora != null && itemTora.dalvatec_cadastro_tora.codi_mato_extracao !=vendaAtual.codi_mato_extracao)
                  itemTora.dalvatec_cadastro_tora.codi_mato_extracao = vendaAtual.codi_mato_extracao;
               // This is set on every pass of the loop, not only when a code changed, so any sale
               // with items reaches SaveChanges.
               houveAlteracao = true;
            }
            if(houveAlteracao)
               Contexto.SaveChanges();
         }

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
      /// Opens the woodland list as a modal popup; the chosen entry is written back into
      /// matoExtracaoComboBox as a MatoExtracaoItem.
      /// </summary>
      private void matoExtracaoPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         var tela = new ListaMatosExtracao();
         tela.ListaBaseTela.AbertaComoPopup = true;
         tela.ListaBaseTela.ComboBoxRetornoPesquisa = matoExtracaoComboBox;
         tela.ListaBaseTela.TipoComboBoxItem = typeof(MatoExtracaoItem);
         new Popup(tela, Window.GetWindow(this)).ShowDialog();
      }
      private void gridListaItensVendaTora_PreviewKeyDown(object sender, KeyEventArgs e)
      {
         // Insert and Delete only act while itensCargaButton is visible, and they reuse the button
         // handlers.
         if (e.Key == Key.Insert && itensCargaButton.Visibility == Visibility.Visible)
         {
            e.Handled = true;
            incluirItemButton_OnClick(sender, null);
         }
         else if (e.Key == Key.Delete && itensCargaButton.Visibility == Visibility.Visible)
         {
            e.Handled = true;
            excluirItemButton_Click(null, null);
         }

         // Escape first cancels an open cell edit; otherwise it leaves the grid for the date
         // field. In both cases the selection is cleared.
         if (e.Key == Key.Escape)
         {
            e.Handled = true;
            var celulaAtual = ListaEditavel.CelulaSelecionada(gridListaItensVendaTora);
            if (celulaAtual != null && celulaAtual.IsEditing)
               gridListaItensVendaTora.CancelEdit();
            else
               dataVendaToraTextBox.Focus();

            gridListaItensVendaTora.SelectedCells.Clear();

         }
         else if (e.Key == Key.PageUp)
         {
            // PageUp on the first row moves focus to the previous control, matching the tooltip
            // set in GotFocus.
            if (ListaEditavel.LinhaSelecionada(gridListaItensVendaTora) == 0)
            {
               e.Handled = true;
               gridListaItensVendaTora.Focus();
               gridListaItensVendaTora.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
               gridListaItensVendaTora.SelectedCells.Clear();
            }
         }
         else if (e.Key == Key.Return)
         {

            // Return on the last row simulates End then Tab to move focus out of the grid instead
            // of adding a row.
            if (ListaEditavel.LinhaSelecionada(gridListaItensVendaTora) == ListaEditavel.UltimaLinha(gridListaItensVendaTora))
            {
               e.Handled = true;
               gridListaItensVendaTora.SelectedCells.Clear();
               KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
               KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
         }
      }
      private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
      {
         // Items are only added once the parent form's fields validate.
         var detalheBase = this.TryFindParent<DetalheBase>();
         var isValido = detalheBase.VerificaValidade();
         
         if (!isValido)
            return;

         // For a sale that already exists, the store values overwrite unsaved local changes before
         // the selection dialog reads the item list.
         if ((View.CurrentItem as dalvatec_venda_tora).codi_venda_tora > 0)
            Contexto.Refresh(RefreshMode.StoreWins, View.CurrentItem);

         var entradaAtual = View.CurrentItem as dalvatec_venda_tora;
         // A snapshot of the current items is passed in; the dialog does not see additions made
         // while it runs.
         var colecaoItens = (View.CurrentItem as dalvatec_venda_tora).dalvatec_venda_tora_item.ToList();
         var selecaoTora = new SelecaoToraVendaToras(Window.GetWindow(this), colecaoItens, entradaAtual, Contexto);
         // Every candidate item is accepted as valid.
         selecaoTora.SolicitaValidacao += (p, o)=>{ selecaoTora.ItemValido = true; };
         selecaoTora.SelecaoSucesso += (o, args) =>
         {
            // Only a selection that resolved to a tora is added and saved through the parent.
            if (selecaoTora.ItemVendaTora.dalvatec_cadastro_tora != null)
            {
               (View.CurrentItem as dalvatec_venda_tora).dalvatec_venda_tora_item.Add(selecaoTora.ItemVendaTora);
               this.TryFindParent<DetalheBase>().GravaRegistro(true);
               // When the sale has exactly one item after saving, that tora's codi_venda_tora is
               // set to the sale's code and saved.
               if ((View.CurrentItem as dalvatec_venda_tora).dalvatec_venda_tora_item.Count() == 1)
               {
                  (View.CurrentItem as dalvatec_venda_tora).dalvatec_venda_tora_item.First().dalvatec_cadastro_tora.codi_venda_tora = entradaAtual.codi_venda_tora;
                  Contexto.SaveChanges();
               }
            }
            // Reopens the dialog after each selection, so the user can add several toras in a row;
            // the chain ends when a dialog closes without success.
            incluirItemButton_OnClick(null, null);
         };
         selecaoTora.ShowDialog();

         // Runs after the last dialog closes, and then leaves the parent in view mode with the
         // alter button focused.
         atualizaTotaisVenda();
         Contexto.SaveChanges();

         this.TryFindParent<DetalheBase>().gravarButton.Visibility = Visibility.Hidden;
         this.TryFindParent<DetalheBase>().alterarButton.Visibility = Visibility.Visible;
         this.TryFindParent<DetalheBase>().alterarButton.Focus();

      }
      private void gridListaItensVendaTora_LoadingRow(object sender, DataGridRowEventArgs e)
      {
         // Row headers are numbered from 1, so index 0 shows "1".
         e.Row.Header = (e.Row.GetIndex() + 1).ToString();
      }

      private void itensCargaButton_Click(object sender, RoutedEventArgs e)
      {
         // An empty grid on a form in save mode goes straight to adding an item; a grid with rows
         // takes focus instead.
         if (gridListaItensVendaTora.Items.Count < 1 && this.TryFindParent<DetalheBase>().gravarButton.Visibility == Visibility.Visible)
            incluirItemButton_OnClick(null, null);
         else if (gridListaItensVendaTora.Items.Count > 0)
         {
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            gridListaItensVendaTora.Focus();
         }
      }
      private void gridListaItensVendaTora_GotFocus(object sender, RoutedEventArgs e)
      {
         // Re-selects the current cell so that keyboard focus and the visible selection agree.
         if (ListaEditavel.CelulaSelecionada(gridListaItensVendaTora) != null)
            ListaEditavel.CelulaSelecionada(gridListaItensVendaTora).IsSelected = true;
         // Shows the focused item's cutter, lot and tree number in the header fields.
         if (gridListaItensVendaTora.SelectedCells.Any() && gridListaItensVendaTora.CurrentCell.Item is dalvatec_venda_tora_item)
         {
            var itemTora = (gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item).dalvatec_cadastro_tora;
            codigoCortadorTextBox.Text = itemTora.codi_cortador_tora.ToString();
            cortadorExtracaoComboBox.SelectedValue = itemTora.codi_cortador_tora;

            codigoLoteTextBox.Text = itemTora.codi_lote_extracao.ToString();
            loteExtracaoComboBox.SelectedValue = itemTora.codi_lote_extracao;
            numeroArvoreTextBox.Text = itemTora.nume_arvore;

            if (ListaEditavel.LinhaSelecionada(gridListaItensVendaTora) == 0)
               ListaEditavel.CelulaSelecionada(gridListaItensVendaTora).ToolTip = "Pressione PgUp se quiser sair da Lista de Toras...";
            // On a one-row grid both conditions hold, and the ENTER hint replaces the PgUp one.
            if (ListaEditavel.LinhaSelecionada(gridListaItensVendaTora) == ListaEditavel.UltimaLinha(gridListaItensVendaTora))
               ListaEditavel.CelulaSelecionada(gridListaItensVendaTora).ToolTip = "Pressione ENTER se quiser sair da Lista de Toras...";
         }
      }

      private void excluirItemButton_Click(object sender, RoutedEventArgs e)
      {
         // A selected cell must belong to an item row before anything is deleted.
         if (!gridListaItensVendaTora.SelectedCells.Any() || gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item==null)
         {
            MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Tora.",CorFundo.Vermelho);
            return;
         }

         // The code stays 0 when the item has no tora, so the lookup below then finds nothing.
         var codigoTora = 0;
         var tora = new dalvatec_cadastro_tora();
         if ((gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item).dalvatec_cadastro_tora != null)
         {
            codigoTora = (gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item).dalvatec_cadastro_tora.codi_tora;
         }
         if (Contexto.dalvatec_cadastro_tora.Any(p => p.codi_tora == codigoTora))
            tora = Contexto.dalvatec_cadastro_tora.First(p => p.codi_tora == codigoTora);
         // Only toras with status "N" may be deleted; the message calls that state 'Trânsito'.
         if (tora != null && tora.stat_tora != "N")
         {
            MensagemAlerta.Exibe("A tora NÃO pode ser excluída porque NÃO ESTÁ em 'Trânsito'",CorFundo.Vermelho);
            return;
         }
         

         if (MessageBoxResult.Yes == MessageBox.Show("Confirma a exclusão da Tora Nº "+tora.nume_tora+" ?", "Confirmação", MessageBoxButton.YesNo))
         {

            // The key is read before the item leaves the collection, so the context entity can
            // still be found and deleted.
            var codigoVendaItem = (gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item).codi_venda_tora_item;
            (View.CurrentItem as dalvatec_venda_tora).dalvatec_venda_tora_item.Remove(gridListaItensVendaTora.CurrentCell.Item as dalvatec_venda_tora_item);
            Contexto.dalvatec_venda_tora_item.DeleteObject(
               Contexto.dalvatec_venda_tora_item.First(p => p.codi_venda_tora_item == codigoVendaItem));
            if (tora != null)
            {
               // The released tora goes back to status "M" and loses its link to this sale.
               tora.stat_tora = "M";
               tora.codi_venda_tora = null;
            } 

            atualizaTotaisVenda();
            // The parent save and the context save each have their own try block, so a failure in
            // the first still lets the second run, and each error is shown separately.
            try
            {
               this.TryFindParent<DetalheBase>().GravaRegistro(true);
            }
            catch (Exception ex)
            {
               MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
            }
            try
            {
               Contexto.SaveChanges();
            }
            catch (Exception ex)
            {
               MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
            }
         }
         gridListaItensVendaTora.Focus();
      }
      private void atualizaTotaisVenda()
      {
         if ((View.CurrentItem as dalvatec_venda_tora)==null)
			return;
		 // Every item must have a linked tora here, because its volumes are read without a null
		 // check.
		 var vendaAtual = View.CurrentItem as dalvatec_venda_tora;
		 var qtdeToras = vendaAtual.dalvatec_venda_tora_item.Count();
		 var metrosCubicosArit = 0M;
		 var metrosCubicosGeom = 0M;
		 foreach (var item in vendaAtual.dalvatec_venda_tora_item.ToList())
		 {
			 // Each tora's volume is rounded to 4 decimals before it is summed; for example, two
			 // toras of 0.123456 add up to 0.1235 + 0.1235 = 0.2470.
			 metrosCubicosArit = metrosCubicosArit + Math.Round(item.dalvatec_cadastro_tora.metr_cubico_aritmetico,4);
			 metrosCubicosGeom = metrosCubicosGeom + Math.Round(item.dalvatec_cadastro_tora.metr_cubico_geometrico,4);
		 }

		 vendaAtual.qtde_tora_carga = qtdeToras;
		 // The count is always assigned, but a save happens only when one of the volume totals
		 // changed.
		 if (vendaAtual.metr_cubico_geometrico_carga != metrosCubicosGeom ||
			 vendaAtual.metr_cubico_aritmetico_carga != metrosCubicosArit)
		 {
			 vendaAtual.metr_cubico_aritmetico_carga = metrosCubicosArit;
			 vendaAtual.metr_cubico_geometrico_carga = metrosCubicosGeom;
			 Contexto.SaveChanges();
		 }
		 
         // The n0 and n4 formats use the current culture's separators, and calculaFreteTotal
         // parses this text back.
         totalToraTextBox.Text = $"{qtdeToras:n0}";
         totalMCubAritTextBox.Text = $"{metrosCubicosArit:n4}";
         totalMCubGeomTextBox.Text = $"{metrosCubicosGeom:n4}";
         // Freight is recalculated from the totals just displayed.
         calculaFreteTotal(null, null);
      }

      /// <summary>
      /// Vehicle search popup; the result fills caminhaoComboBox as a VeiculoMaquinaItem.
      /// </summary>
      private void caminhaoPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         var tela = new ListaVeiculosMaquinasImobilizado();
         tela.ListaBaseTela.AbertaComoPopup = true;
         tela.ListaBaseTela.ComboBoxRetornoPesquisa = caminhaoComboBox;
         tela.ListaBaseTela.TipoComboBoxItem = typeof(VeiculoMaquinaItem);
         new Popup(tela, Window.GetWindow(this)).ShowDialog();
      }

      private void calculaFreteTotal(object sender, RoutedEventArgs e)
      {
         // Returns early for calls made before the totals text box exists.
         if (totalMCubGeomTextBox == null)
            return;
         var vendaAtual = View.CurrentItem as dalvatec_venda_tora;
         var metrosCubGeom = 0M;
         var precoPorMCub = 0M;

         // A failed parse leaves the value at 0, which makes the total 0.
         decimal.TryParse(totalMCubGeomTextBox.Text, out metrosCubGeom);
         // The "R$" prefix is stripped before parsing; for example, 12.5 m³ at 30 per m³ gives a
         // prec_total of 375.00.
         decimal.TryParse(freteMetroCubicoTextBox.Text.Replace("R$",""), out precoPorMCub);
         vendaAtual.prec_por_metro_cubico = precoPorMCub;
         vendaAtual.prec_total = Math.Round(precoPorMCub * metrosCubGeom, 2);
      }

      private void matoExtracaoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
      {
         // Ignores selection changes that happen before a current sale exists or while the combo
         // box is cleared.
         if (View != null && View.CurrentItem != null && matoExtracaoComboBox.SelectedValue != null)
         {
            var vendaAtual = View.CurrentItem as dalvatec_venda_tora;
            // The selected value must fit in a short.
            var codigoMato = Convert.ToInt16(matoExtracaoComboBox.SelectedValue);
            var matoSelecionado = Contexto.dalvatec_mato_extracao.FirstOrDefault(p => p.codi_mato_extracao == codigoMato);
            // Uses the woodland's freight per cubic metre, or 0 when the woodland is not found or
            // its value is null or zero.
            vendaAtual.prec_por_metro_cubico = matoSelecionado != null &&
                                               !matoSelecionado.valo_frete_metro_cubico.EstaNuloOuZero()
                                                  ? matoSelecionado.valo_frete_metro_cubico
                                                  : 0;

            // calculaFreteTotal then reads the price back from freteMetroCubicoTextBox and
            // overwrites the value set above.
            calculaFreteTotal(null, null);
         }
      }

      private void relacionamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         // Only relationships of type 'C' are listed, and the choice fills clienteComboBox.
         var tela = new ListaRelacionamentos(filtroRelacionamentoTipo: 'C');
         tela.ListaBaseTela.AbertaComoPopup = true;
         tela.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
         tela.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
         new Popup(tela, Window.GetWindow(this)).ShowDialog();
      }
   }
}
