/*
 * Edits the header and piece list of one refilamento exit and implements the IDetalheGrid hooks
 * (InicializaNovo, AntesDeGravar and the rest) for the DetalheBase that hosts it. The constructor
 * stores the context in the static Contexto field and copies the static View from
 * DetalheSaidasRefilamentoMadeiraSerrada, so every method works on View.CurrentItem. Pieces are
 * added through a selection dialog that saves via the parent DetalheBase. They are removed after a
 * confirmation and saved at once. After either change, atualizaTotais recomputes the header totals
 * and refreshes the list screen in the owner window. The print button feeds a Crystal report from
 * a mirror object.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Dalvatec.Cadastro.PatiosEstoques;
using Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada.Relatorios;
using Dalvatec.Utilitarios;
using Titanium.Controles;
using Crystal = CrystalDecisions.CrystalReports.Engine;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Dalvatec.Movimento.SaidasRefilamentoMadeiraSerrada
{
  public partial class GridDetalheSaidasRefilamentoMadeiraSerrada : UserControl, IDetalheGrid
  {
    /// <summary>
    /// Static and shared, so each new grid overwrites it with 0, 1 or 2 (Next excludes the upper
    /// bound 3).
    /// </summary>
    public static int OrdemCor;
    /// <summary>
    /// Per instance, so each grid keeps the view it is assigned from
    /// DetalheSaidasRefilamentoMadeiraSerrada.View in the constructor, so that view must be set
    /// before this control is built.
    /// </summary>
    private System.Windows.Data.BindingListCollectionView View; // esta é a ordenação primária (principal) do sistema !
    /// <summary>
    /// Static, so the last grid constructed decides the context that every instance uses.
    /// </summary>
    public static DalvatecEntidades Contexto = null;


    public Enum PermissaoTela
    {
      get { return Permissoes.Dalvatec_Movimento_Saidas_Refilamento_MadeiraSerradaTL; }
    }

    /// <summary>
    /// Starts as an empty list in the constructor.
    /// </summary>
    public List<string> ErrosValidacao { get; set; }
    public System.Windows.Data.BindingListCollectionView ViewAtual { get { return View; } }

    public Panel ContainerCampos { get { return camposGrid; } }


    /// <summary>
    /// InicializaNovo focuses this date box whenever its visibility changes.
    /// </summary>
    public UIElement PrimeiroCampo { get { return dataSaidasRefilamentoMadeiraSerradaTextBox; } }

    public GridDetalheSaidasRefilamentoMadeiraSerrada(DalvatecEntidades contexto)
    {
      // Assigned before InitializeComponent so the bindings find the context's data set.
      Contexto = contexto;
      this.DataContext = Contexto.dalvatec_saida_madeira_serrada_refilamento;

      OrdemCor = new System.Random().Next(0, 3);

      ErrosValidacao = new List<string>();

      InitializeComponent();      //Insere o conteúdo da Montagem no Detalhe

      View = DetalheSaidasRefilamentoMadeiraSerrada.View;   //usa como a forma de localizar registro da posição selecionada

      // Must follow the View assignment above because it reads View.CurrentItem. It may also call
      // SaveChanges when the stored totals differ from the sums over the pieces.
      atualizaTotais();
    }

    /// <summary>
    /// Creates the new record through View.AddNew so it becomes the view's current item. It
    /// defaults the date to today and sets the registered company. It carries over the stock yard
    /// from itemPrevio, then numbers the record one past the last record loaded.
    /// </summary>
    public void InicializaNovo(object itemPrevio)
    {
      var saidaRefilamento = (dalvatec_saida_madeira_serrada_refilamento)View.AddNew();

      saidaRefilamento.data_saida_refilamento = DateTime.Today;
      saidaRefilamento.codi_empresa = EmpresaRegistrada.codi_empresa;

      if (itemPrevio != null)
      {
        var saidaRefiloItem = itemPrevio as dalvatec_saida_madeira_serrada_refilamento;
        // Only the stock yard is carried over from the previous record; if itemPrevio is not a
        // dalvatec_saida_madeira_serrada_refilamento, the cast yields null and this line throws.
        this.patioEstoqueComboBox.SelectedValue = saidaRefiloItem.codi_patio_estoque_madeira_serrada;
      }

      // Loads the whole table and takes its last element in the order the query returns, which is
      // not sorted here. For example, if that element has code 41, the new record gets 42. If the
      // table is empty, the code keeps its default.
      var ultimoNumNotaRemessa = Contexto.dalvatec_saida_madeira_serrada_refilamento.ToList().LastOrDefault();

      if (ultimoNumNotaRemessa != null) saidaRefilamento.codi_saida_madeira_serrada_refilamento = ultimoNumNotaRemessa.codi_saida_madeira_serrada_refilamento + 1;

      // A new handler is attached on every call.
      PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
    }

    public bool AntesDeGravar()
    {
      // Accepts only dates from 2014 up to today; text that is not a date shows the message.
      DateTime dataSaida;
      // For example, a date in 2013 or tomorrow's date is rejected, while any date from 2014-01-01
      // through today passes.
      if (!DateTime.TryParse(dataSaidasRefilamentoMadeiraSerradaTextBox.Text, out dataSaida) || dataSaida > DateTime.Today || dataSaida.Year < 2014)
      {
        MensagemAlerta.Exibe("Data da Produção RECUSADA !");
        dataSaidasRefilamentoMadeiraSerradaTextBox.Focus();
        return false;
      }

      else if (patioEstoqueComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe("Opa! Patio/Estoque de Madeira Serrada NÃO informado Corretamente !");
        patioEstoqueComboBox.Focus();
        return false;
      }

      // Both header fields are valid, so saving may continue.
      return true;
    }

    /// <summary>
    /// These hooks never block the parent flow, since each one returns true or does nothing.
    /// </summary>
    public bool DepoisDeGravar(bool isInsercao, object item) { return true; }

    public bool AoCancelar()
    {
      return true;
    }

    public bool AoAlterarOuIncluir()
    {
      return true;
    }

    public void AlteracaoEncerrada() { }

    /// <summary>
    /// Insert and Delete act only while the items button is visible. Escape cancels a cell edit or,
    /// if no edit is running, returns to the date box. PageUp on the first row leaves the grid
    /// backwards. Enter on the last row simulates End and Tab to move past the list.
    /// </summary>
    private void gridListaItensSaidasRefilamentoMadeiraSerrada_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Insert && itensSaidaRefilamentoButton.Visibility == Visibility.Visible) //inserir itens automático nos espaços livres
      {
        e.Handled = true;
        this.incluirItemButton_OnClick(sender, null);
        return;
      }

      if (e.Key == Key.Delete && itensSaidaRefilamentoButton.Visibility == Visibility.Visible) //Excluir Itens qdo permitido
      {
        e.Handled = true;
        excluirItemButton_Click(null, null);
        return;
      }

      if (e.Key == Key.Escape) // Sair da lista de Itens da carga sem salvar o registro.
      {
        e.Handled = true;
        var celSelected = this.gridListaItensSaidasRefilamentoMadeiraSerrada.CelulaSelecionada();
        if (celSelected != null && celSelected.IsEditing) this.gridListaItensSaidasRefilamentoMadeiraSerrada.CancelEdit();
        else dataSaidasRefilamentoMadeiraSerradaTextBox.Focus();
         // The selection is cleared in both Escape cases, so a later Delete finds no selected
         // cells.
         gridListaItensSaidasRefilamentoMadeiraSerrada.SelectedCells.Clear();
        return;
      }

      if (e.Key == Key.PageUp) // Sair da lista de Itens da carga sem salvar o registro.
      {
        if (this.gridListaItensSaidasRefilamentoMadeiraSerrada.LinhaSelecionada() == 0)
        {
          e.Handled = true;
          gridListaItensSaidasRefilamentoMadeiraSerrada.Focus();
          // Focus is placed on the grid first so the Previous move starts from the grid and not
          // from an inner cell.
          gridListaItensSaidasRefilamentoMadeiraSerrada.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
          gridListaItensSaidasRefilamentoMadeiraSerrada.SelectedCells.Clear();
        }
      }
      
      if (e.Key == Key.Enter) //atalho pra finalizar a digitação dos itens
      {
        if (this.gridListaItensSaidasRefilamentoMadeiraSerrada.LinhaSelecionada() == this.gridListaItensSaidasRefilamentoMadeiraSerrada.UltimaLinha())
        {
          e.Handled = true;
          gridListaItensSaidasRefilamentoMadeiraSerrada.SelectedCells.Clear();
          // These simulated keystrokes go to whatever control holds keyboard focus at that moment.
          MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.End);
          MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
      }
    }

    /// <summary>
    /// Validates through the parent DetalheBase and AntesDeGravar, then opens the selection dialog
    /// with the record's current pieces. Every SelecaoSucesso closes the dialog and calls this
    /// method again, which reopens the dialog. The loop therefore ends only when a dialog closes
    /// without firing the event. Each successful pick is added to the current record and saved at
    /// once.
    /// </summary>
    private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
    {
      if (!TreeHelper.TryFindParent<DetalheBase>(this).VerificaValidade() || !AntesDeGravar()) return;

      var itemSaidaRefilamentoAtual = View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento;

      var items = (View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento).dalvatec_saida_madeira_serrada_refilamento_item.ToList();
      var saidasRefilamentoMadeiraSerradaSelecao = new SelecaoMadeiraSerradaSaidasRefilamentoMadeiraSerrada(System.Windows.Window.GetWindow(this), items, itemSaidaRefilamentoAtual, Contexto);
      // The lambda below captures this local, so it records whether this call's own dialog saved a
      // piece.
      var pecasGravadas = false;

      saidasRefilamentoMadeiraSerradaSelecao.SelecaoSucesso += (p, o) =>
      {
        if (saidasRefilamentoMadeiraSerradaSelecao.ItemSaidasRefilamentoMadeiraSerrada != null)
        {
          (View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento).dalvatec_saida_madeira_serrada_refilamento_item.Add(saidasRefilamentoMadeiraSerradaSelecao.ItemSaidasRefilamentoMadeiraSerrada);
          TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
          pecasGravadas = true;
        }

        saidasRefilamentoMadeiraSerradaSelecao.Close();

        incluirItemButton_OnClick(null, null);
      };
      saidasRefilamentoMadeiraSerradaSelecao.ShowDialog();

      // Runs only after the modal dialog has closed, so the totals include every piece saved in
      // the loop.
      this.atualizaTotais();

      // Assumes the owner window contains a ListaSaidasRefilamentoMadeiraSerrada whose filter
      // totals must follow this change.
      System.Windows.Window.GetWindow(this).Owner.FindChildren<ListaSaidasRefilamentoMadeiraSerrada>().First().atualizaTotaisFiltro();

      // Only an exit that got pieces was saved, and so shows Alterar in place of Gravar.
      if (pecasGravadas)
      {
        TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Collapsed;
        TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Visible;
      }

      gridListaItensSaidasRefilamentoMadeiraSerrada.Focus();
      // The simulated Tab moves focus from the grid into a cell.
      MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
    }

    private void gridListaItensSaidasRefilamentoMadeiraSerrada_LoadingRow(object sender, DataGridRowEventArgs e)
    {
      // Row headers are one-based: index 0 shows "1".
      e.Row.Header = (e.Row.GetIndex() + 1).ToString();
    }

    /// <summary>
    /// When the grid is empty and the record still shows Gravar, the selection dialog opens
    /// straight away. When pieces already exist, focus moves into the grid instead.
    /// </summary>
    private void itensSaidaRefilamentoButton_Click(object sender, RoutedEventArgs e)
    {
      this.incluirItemButton.IsEnabled = true;

      if (gridListaItensSaidasRefilamentoMadeiraSerrada.Items.Count < 1 && TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility == Visibility.Visible)
        incluirItemButton_OnClick(null, null);
      else if (gridListaItensSaidasRefilamentoMadeiraSerrada.Items.Count > 0)
      {
        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        gridListaItensSaidasRefilamentoMadeiraSerrada.Focus();
      }

      incluirItemButton.defineEditavel(true);
      excluirItemButton.defineEditavel(true);
    }

    private void gridListaItensSaidasRefilamentoMadeiraSerrada_GotFocus(object sender, RoutedEventArgs e)
    {
      // Marks the current cell as selected so that the SelectedCells check below sees it.
      if (this.gridListaItensSaidasRefilamentoMadeiraSerrada.CelulaSelecionada() != null) this.gridListaItensSaidasRefilamentoMadeiraSerrada.CelulaSelecionada().IsSelected = true;

      // Hints are set only when a selected cell belongs to a piece row.
      if (!gridListaItensSaidasRefilamentoMadeiraSerrada.SelectedCells.Any() || !(gridListaItensSaidasRefilamentoMadeiraSerrada.CurrentCell.Item is dalvatec_saida_madeira_serrada_refilamento_item)) return;

      if (gridListaItensSaidasRefilamentoMadeiraSerrada.LinhaSelecionada() == 0)
        gridListaItensSaidasRefilamentoMadeiraSerrada.CelulaSelecionada().ToolTip = "Pressione PgUp se quiser sair da Lista de Peças...";

      if (gridListaItensSaidasRefilamentoMadeiraSerrada.LinhaSelecionada() == gridListaItensSaidasRefilamentoMadeiraSerrada.UltimaLinha())
        gridListaItensSaidasRefilamentoMadeiraSerrada.CelulaSelecionada().ToolTip = "Pressione ENTER se quiser sair da Lista de Peças...";
    }

    /// <summary>
    /// Deletes the selected piece after a Yes confirmation. The piece is removed from the current
    /// record's collection, and its entity, found again by key, is deleted from the context. Totals
    /// are recomputed, the record is saved through DetalheBase, and then SaveChanges runs. Failures
    /// in either save are shown in a message box instead of being thrown.
    /// </summary>
    private void excluirItemButton_Click(object sender, RoutedEventArgs e)
    {
      if (!gridListaItensSaidasRefilamentoMadeiraSerrada.SelectedCells.Any())
      {
        MensagemAlerta.Exibe("Para EXCLUIR é necessário SELECIONAR uma Peça.", CorFundo.Amarelo);
        return;
      }

      var itemSaidaRefilamento = gridListaItensSaidasRefilamentoMadeiraSerrada.CurrentCell.Item as dalvatec_saida_madeira_serrada_refilamento_item;
      if (itemSaidaRefilamento == null) return; //Celula ou Linha não selecionada !

      var mensagem = System.Windows.MessageBox.Show("Confirma a exclusão de " + itemSaidaRefilamento.qtde_pecas + " de " + itemSaidaRefilamento.dalvatec_madeira_serrada.nome_madeira_serrada + " ?", "Confirmação", MessageBoxButton.YesNo);

      if (mensagem == MessageBoxResult.Yes)
      {
        (View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento).dalvatec_saida_madeira_serrada_refilamento_item.Remove(itemSaidaRefilamento);

        // The key is read from the piece confirmed for deletion.
        var codigoSaidaRefilamentoItem = itemSaidaRefilamento.codi_saida_madeira_serrada_refilamento_item;
        // First throws if no piece with that key is found.
        Contexto.dalvatec_saida_madeira_serrada_refilamento_item.DeleteObject(Contexto.dalvatec_saida_madeira_serrada_refilamento_item.First(p => p.codi_saida_madeira_serrada_refilamento_item == codigoSaidaRefilamentoItem));

        // Runs before the saves so that the header totals written reflect the removal.
        this.atualizaTotais();

        try
        {
          TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
        }
        catch (Exception ex)
        {
          MessageBox.Show("Erro no TryFind<DetalheBase> exclusão do Item:" + ex.Message);
        }

        try
        {
          Contexto.SaveChanges();
          Window.GetWindow(this).Owner.FindChildren<ListaSaidasRefilamentoMadeiraSerrada>().First().atualizaTotaisFiltro();
          // StoreWins replaces the context's values for the piece set with those read from the
          // database.
          Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.dalvatec_saida_madeira_serrada_refilamento_item);
        }
        catch (Exception ex)
        {
          MessageBox.Show("Erro no SaveChanges exclusão do Item:" + ex.Message);
        }
      }

      gridListaItensSaidasRefilamentoMadeiraSerrada.Focus();
      MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
    }

    /// <summary>
    /// Sums the pieces and the cubic metres over the current record's pieces. It writes those sums
    /// into the header and shows them in the total boxes. Sum over nullable values skips nulls and
    /// returns 0 for an empty list, so .Value always has a value. For example, pieces of 10 and 5
    /// give 15, shown as "15". A cubic total of 1.23456 is shown as "1.2346".
    /// </summary>
    private void atualizaTotais()
    {
      // Without a current record there is nothing to total.
      if (!(View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento != null)) return;

      var itemSaidaRefilamento = View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento;
      var acumuladorPeca = itemSaidaRefilamento.dalvatec_saida_madeira_serrada_refilamento_item.Sum(p => p.qtde_pecas).Value;
      var acumuladorCubagem = itemSaidaRefilamento.dalvatec_saida_madeira_serrada_refilamento_item.Sum(p => p.metr_cubico_total_peca).Value;

      // A save happens only when a stored total differs from the sums. Opening a record whose
      // totals already match writes nothing.
      var gravarSaida = itemSaidaRefilamento.qtde_pecas_total != acumuladorPeca || itemSaidaRefilamento.metr_cubico_total != acumuladorCubagem;

      itemSaidaRefilamento.qtde_pecas_total = acumuladorPeca;
      itemSaidaRefilamento.metr_cubico_total = acumuladorCubagem;

      if (gravarSaida)
      {
        // Saves every pending change in the shared context, not only the two totals.
        Contexto.SaveChanges();
      }

      totaPecaTextBox.Text = string.Format("{0:n0}", acumuladorPeca);
      totalMCubicoTextBox.Text = string.Format("{0:n4}", acumuladorCubagem);
    }

    /// <summary>
    /// Opens the stock-yard list as a modal popup that is set up to return its choice into
    /// patioEstoqueComboBox as a PatioEstoqueMadeiraSerradaItem.
    /// </summary>
    private void patioEstoquePesquisaButton_Click(object sender, RoutedEventArgs e)
    {
      Window popup = new Popup(new ListaPatioEstoqueMadeiraSerrada()
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = patioEstoqueComboBox,
          TipoComboBoxItem = typeof (PatioEstoqueMadeiraSerradaItem)
        }
      }, Window.GetWindow(this));

      popup.ShowDialog();
    }

    private void patioEstoqueComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      // Leaving the combo box toward a TitaniumButton runs the same flow as the items button.
      if (e.NewFocus is TitaniumButton) itensSaidaRefilamentoButton_Click(null, null);

    }

    /// <summary>
    /// Prints the current record. The record is fetched again from the context by its key, and a
    /// single-element mirror list feeds report table 0 while the mirror's piece list feeds table 1.
    /// </summary>
    private void imprimirRomaneioButton_Click(object sender, RoutedEventArgs e)
    {
      var itemAtual = View.CurrentItem as dalvatec_saida_madeira_serrada_refilamento;
      if (itemAtual == null)
      {
        MensagemAlerta.Exibe("Opa ! Selecione um Romaneio de Carga para Imprimir.");
        return;
      }

      var codigoSaidaRefilamentoAtual = itemAtual.codi_saida_madeira_serrada_refilamento;
      var itemSaidaRefilamento = Contexto.dalvatec_saida_madeira_serrada_refilamento.First(p => p.codi_saida_madeira_serrada_refilamento == codigoSaidaRefilamentoAtual);

      RelatorioBase relatorio = new RelatorioBase("Romaneio de Saídas de Madeira Serrada p/ Refilamento", "", new RomaneioSaidasRefilamentoMadeiraSerrada(), false) { FonteDeDadosLocal = true };

      var espelho = new List<EspelhoSaidasRefilamentoMadeiraSerrada> { new EspelhoSaidasRefilamentoMadeiraSerrada(Contexto, itemSaidaRefilamento) };

      // The table order matters: index 0 takes the header mirror and index 1 takes the pieces.
      relatorio.ClasseRelatorio.Database.Tables[0].SetDataSource(espelho);
      relatorio.ClasseRelatorio.Database.Tables[1].SetDataSource(espelho[0].EspelhoSaidasRefilamentoMadeiraSerradaItemLista);
      new Report(relatorio, true, false, "");
    }
  }
}
