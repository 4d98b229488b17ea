/*
 * Edits one allocation row of an account receivable in a WPF panel, binding its cost centre,
 * operational account, vehicle/machine and value to the cash_conta_receber_rateio held in Rateio.
 * The constructor fills the combo lists and applies read-only mode. For a row not yet saved, it
 * also takes default codes from the customer relationship and the first list items, then rebuilds
 * the dependent lists for the chosen centre. A cost-centre change rebuilds the operational-account
 * and vehicle lists filtered by that centre and keeps earlier choices where it can. The search
 * buttons open modal popups that write their pick back into a combo, and the row shows or hides a
 * button on its host SelecaoRateio window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Cadastro.VeiculosMaquinasImobilizado;
using Titanium.Controles;
using Titanium.Utilitarios;
using StackPanel = System.Windows.Controls.StackPanel;

namespace Cash.Movimento.ContasReceber
{
  /// <summary>
  /// Interaction logic for SelecaoRateioItem.xaml
  /// </summary>
  public partial class SelecaoRateioItem : StackPanel
  {
    #region Propriedades

    /// <summary>
    /// Informacoes de rateio que estao associadas a este componente.
    /// </summary>
    public cash_conta_receber_rateio Rateio { get; set; }

    #endregion

    /// <summary>
    /// Inicializa um novo componente com as informacoes da conta a receber representadas no parametro.
    /// </summary>
    /// <param name="rateio">Dados que serão exibidos.</param>
    /// <param name="contaReceber">Conta a receber à qual o rateio pertence.</param>
    /// <param name="somenteLeitura">Indica se os campos ficam somente para leitura.</param>
    public SelecaoRateioItem(cash_conta_receber_rateio rateio, cash_conta_receber contaReceber, bool somenteLeitura)
    {
      // Guarda as informações de rateio
      Rateio = rateio;

      // Recupera os componentes da tela
      InitializeComponent();

      // The vehicle/machine panel is made visible only when the system name, upper-cased, is
      // "FROTA"; otherwise it keeps the visibility set in XAML.
      if (Login.NomeSistema.ToUpper() == "FROTA")
        stackPanelVeiculoMaquina.Visibility = Visibility.Visible;

      #region Montagem das ComboBox

      // Vehicles with status "B" are left out, and operational accounts must have nature "R" and a
      // nonzero nume_nivel_quarto.
      veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "Não Informado----------").ListaItens;
      contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p => p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0, "Nenhuma").ListaItens;

      if (somenteLeitura)
      {
        valorTextBox.defineEditavel(false);

        centroCustoPesquisaButton.Visibility = centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility = veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
        veiculoMaquinaComboBox.defineEditavel(false);
        excluirButton.Visibility = Visibility.Hidden;
        contaOperacionalComboBox.defineEditavel(false);
        centroCustoComboBox.defineEditavel(false);
      }
      #endregion

      // From here the XAML bindings read and write Rateio, so the code below that assigns Rateio
      // codes works on the same object the combos show.
      this.DataContext = Rateio;

      if (somenteLeitura)
      {
        valorTextBox.defineEditavel(false);

        centroCustoPesquisaButton.Visibility = centroCustoPesquisaButton.Visibility = contaOperacionalPesquisaButton.Visibility = veiculoMaquinaPesquisaButton.Visibility = Visibility.Hidden;
        veiculoMaquinaComboBox.defineEditavel(false);
        excluirButton.Visibility = Visibility.Hidden;
        contaOperacionalComboBox.defineEditavel(false);
        centroCustoComboBox.defineEditavel(false);
      }

      // A selection change in any of the three combos re-evaluates the host window's all-vehicles
      // button.
      centroCustoComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
      contaOperacionalComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;
      veiculoMaquinaComboBox.SelectionChanged += AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas;

      // A zero key marks a row not yet saved, so defaults are filled only for new rows and saved
      // rows keep their stored codes.
      if (Rateio.codi_conta_receber_rateio == 0) // Nova operação.
      {
        // With no relationship, Rateio keeps whatever codes it already had before the fallbacks
        // below.
        if (contaReceber.geral_relacionamento != null)
        {
          // Customer values are copied first. The centre is replaced by the first list item only
          // when the customer has no centre and the list is not empty.
          Rateio.codi_centro_custo = contaReceber.geral_relacionamento.codi_centro_custo;
          Rateio.codi_conta_operacional = contaReceber.geral_relacionamento.codi_conta_operacional;
          Rateio.codi_veiculo_maquina = contaReceber.geral_relacionamento.codi_veiculo_maquina;
        }

        // Seta o primeiro centro de custos
        if (GerenciadorObjetos.EstaNuloOuZero(Rateio.codi_centro_custo) && centroCustoComboBox.Items.Count > 0)
          Rateio.codi_centro_custo = ((ItemCaixaCombinacao)centroCustoComboBox.Items[0]).chaveNumerica;

        // Called directly with null arguments to rebuild the account and vehicle lists for the
        // centre just chosen. When no account is set, it also picks the first account whose text
        // contains "VENDA". It must run after the centre default is set.
        CentroDeCustosComboBox_OnSelectionChanged(null, null);

        // Seta o primeiro veículo/máquina
        if (GerenciadorObjetos.EstaNuloOuZero(Rateio.codi_veiculo_maquina) && veiculoMaquinaComboBox.Items.Count > 0)
          Rateio.codi_veiculo_maquina = ((ItemCaixaCombinacao)veiculoMaquinaComboBox.Items[0]).chaveNumerica;
      }

      // Delete is shown only for saved rows. In read-only mode the button stays hidden.
      if (!somenteLeitura)
        excluirButton.Visibility = Rateio.codi_conta_receber_rateio > 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// Runs once the row is in a window, so Window.GetWindow can find the host. The accounting
    /// panel is collapsed when the login does not use accounting.
    /// </summary>
    private void SelecaoRateioItem_OnLoaded(object sender, RoutedEventArgs e)
    {
      AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(null, null);

      if (!Login.UtilizaContabilidade)
        contabilidadeStackPanel.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// Acts only inside a SelecaoRateio window that holds exactly one row; with two or more rows
    /// the button keeps its current state. Example: a new single row with centre and account
    /// selected and vehicle value "-1" shows the button, and choosing any other vehicle hides it.
    /// </summary>
    private void AtualizaVisibilidadeBotaoRateioTodosVeiculoMaquinas(object sender, SelectionChangedEventArgs selectionChangedEventArgs)
    {
      if (!(Window.GetWindow(this) is SelecaoRateio selecaoRateio))
        return;

      if (selecaoRateio.lancamentosPanel.Children.Count == 1)
        if (Rateio.codi_conta_receber_rateio == 0 && centroCustoComboBox.SelectedIndex >= 0 && contaOperacionalComboBox.SelectedIndex >= 0 && veiculoMaquinaComboBox.SelectedValue != null && veiculoMaquinaComboBox.SelectedValue.ToString() == "-1")
          selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Visible;
        else
          selecaoRateio.todosVeiculoMaquinaButton.Visibility = Visibility.Hidden;
    }

    /// <summary>
    /// Shows the row's indicator image while the row has focus, and the lost-focus handler below
    /// hides it again.
    /// </summary>
    private void SelecaoRateioItem_OnGotFocus(object sender, RoutedEventArgs e)
    {
      indicadorImage.Visibility = Visibility.Visible;
    }

    private void SelecaoRateioItem_OnLostFocus(object sender, RoutedEventArgs e)
    {
      indicadorImage.Visibility = Visibility.Hidden;
    }

    private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
    {
      // The centre is captured at click time, so both filters compare against that centre. They
      // accept accounts whose default centre equals it or is 0.
      short? centroCustoAtual = Rateio.codi_centro_custo;

      // The list shows nature "R" accounts including groups. The combo filter also drops groups
      // (nume_nivel_quarto 0), and ItemPesquisaValido rejects picking one.
      ListaContaOperacional listaContaOperacional = new ListaContaOperacional(p => ((cash_conta_operacional)p).tipo_natureza_conta == "R" && (((cash_conta_operacional)p).codi_centro_custo_padrao == centroCustoAtual || ((cash_conta_operacional)p).codi_centro_custo_padrao == 0))
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = contaOperacionalComboBox,
          TipoComboBoxItem = typeof(ContaOperacionalItem),
          FiltroComboBoxItem = p => ((cash_conta_operacional)p).nume_nivel_quarto != 0 && ((cash_conta_operacional)p).tipo_natureza_conta == "R" && (((cash_conta_operacional)p).codi_centro_custo_padrao == centroCustoAtual || ((cash_conta_operacional)p).codi_centro_custo_padrao == 0),
          ItemPesquisaValido = o =>
          {
            // Returning false with a message keeps a group account from being returned to the
            // combo.
            if ((o as cash_conta_operacional).nume_nivel_quarto == 0)
            {
              MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo e, portanto não aceita lançamentos.");
              return false;
            }

            return true;
          }
        }
      };

      // ShowDialog blocks until the popup closes. The popup is owned by the window that hosts this
      // row.
      new Popup(listaContaOperacional, Window.GetWindow(this)).ShowDialog();
    }

    private void VeiculoMaquinaPesquisaButton_OnClick(object sender, RoutedEventArgs e)
    {
      ListaVeiculosMaquinasImobilizado listaVeiculoMaquina = new ListaVeiculosMaquinasImobilizado(p => ((geral_veiculo_maquina)p).stat_veiculo_maquina != "B")
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = veiculoMaquinaComboBox,
          TipoComboBoxItem = typeof(VeiculoMaquinaItem)
        }
      };

      // The combo is rebuilt after the dialog, without the cost-centre filter applied in
      // CentroDeCustosComboBox_OnSelectionChanged.
      new Popup(listaVeiculoMaquina, Window.GetWindow(this)).ShowDialog();

      // The selection is saved before ItemsSource is replaced and restored afterwards. A value
      // missing from the new list leaves the combo with no selection.
      object valorBakCb = veiculoMaquinaComboBox.SelectedValue;
      veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B", "").ListaItens;
      veiculoMaquinaComboBox.SelectedValue = valorBakCb;
    }

    private void CentroDeCustosPesquisaButton_OnClick(object sender, RoutedEventArgs e)
    {
      // The centre search has no filter and returns its pick into centroCustoComboBox.
      ListaCentroDeCustos listaCentroDeCustos = new ListaCentroDeCustos
      {
        ListaBaseTela =
        {
          AbertaComoPopup       = true,
          ComboBoxRetornoPesquisa = centroCustoComboBox,
          TipoComboBoxItem        = typeof(CentroDeCustosItem)
        }
      };

      new Popup(listaCentroDeCustos, Window.GetWindow(this)).ShowDialog();
    }

    private void ValorTextBox_OnGotFocus(object sender, RoutedEventArgs e)
    {
      // Selecting all on focus lets typed input replace the current value.
      valorTextBox.SelectAll();
    }
    
    /// <summary>
    /// Reads the centre from Rateio, not from the event arguments, so it also works when called
    /// with nulls from the constructor.
    /// </summary>
    private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // Campos que todos tem nessa tela necessidade de redefinir: Conta de operacao e veiculos/maquinas.
      short? codigoCentroDeCustos = Rateio.codi_centro_custo;

      // Salva estado atual dos campos
      object contaOperacionalValorBak = contaOperacionalComboBox.SelectedValue;
      // Both selections are saved first, because replacing each ItemsSource below can clear them.
      object veiculoMaquinaValorBak = veiculoMaquinaComboBox.SelectedValue;

      // Redefine combo de conta operacional e, sem conta definida, seleciona a primeira conta de venda
      List<ItemCaixaCombinacao> contasOperacionais = new ContaOperacionalItem(p => p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "R" && (p.codi_centro_custo_padrao == codigoCentroDeCustos || p.codi_centro_custo_padrao == 0), "").ListaItens;

      // Only when no account is set, the saved value is replaced by the first item whose text
      // contains "VENDA". This match is case-sensitive and gives null when none matches.
      if (GerenciadorObjetos.EstaNuloOuZero(Rateio.codi_conta_operacional))
        contaOperacionalValorBak = contasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"));

      contaOperacionalComboBox.ItemsSource = contasOperacionais;

      // If the saved value is not an ItemCaixaCombinacao, this gives null and Rateio's account
      // code is left unchanged.
      ItemCaixaCombinacao contaOperacional = contaOperacionalValorBak as ItemCaixaCombinacao;

      if (contaOperacional != null)
        Rateio.codi_conta_operacional = contaOperacional.chaveNumerica;

      // Redefine combos de veiculo-maquina e define o valor anterior se possível
      veiculoMaquinaComboBox.ItemsSource = new VeiculoMaquinaItem(p => p.stat_veiculo_maquina != "B" && (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos), "Não Informado----------").ListaItens;

      // If the earlier vehicle is not in the filtered list, the combo is left without a selection.
      veiculoMaquinaComboBox.SelectedValue = veiculoMaquinaValorBak;
    }

    private void contaOperacionalComboBox_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
    {
      // With no account set, nothing is looked up and codi_conta_radar keeps its value.
      if (!GerenciadorObjetos.EstaNuloOuZero(Rateio.codi_conta_operacional))
      {
        // Opens a short-lived context disposed by the using block. If no account matches the code,
        // codi_conta_radar is left unchanged.
        using (TitaniumEntidades conexao = new TitaniumEntidades(Login.ConexaoStringTitanium))
        {
          Titanium.cash_conta_operacional contaOperacional = conexao.cash_conta_operacional.FirstOrDefault(p => p.codi_conta_operacional == Rateio.codi_conta_operacional);

          if (contaOperacional != null)
            Rateio.codi_conta_radar = contaOperacional.codi_conta_radar;
        }
      }
    }
  }
}
