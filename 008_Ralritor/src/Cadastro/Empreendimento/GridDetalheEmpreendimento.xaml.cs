/*
 * Provides the field panel for an empreendimento record and implements IDetalheGrid, so a host
 * frame can reach its view, field container, first field and save and cancel hooks. The only real
 * check is in AntesDeGravar, which rejects a name already used by another record. The
 * operational-account combo lists accounts of nature "R" with a nonzero fourth level. The popup
 * search and the cost-center change handler also narrow that list to accounts with no default cost
 * center or one matching the record's sale cost center. Lookup buttons open list screens as modal
 * popups that return their choice into a combo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Empreendimento
{
  /// <summary>
  /// Interaction logic for GridDetalheEmpreendimento.xaml
  /// </summary>
  public partial class GridDetalheEmpreendimento : IDetalheGrid
  {
    /// <summary>
    /// Per instance, so each form keeps the view set by its own constructor; AntesDeGravar and the
    /// lookups read its current item.
    /// </summary>
    private BindingListCollectionView View;
    /// <summary>
    /// Used by AntesDeGravar to query the whole entity set for duplicate names.
    /// </summary>
    private readonly RalritorEntidades Contexto;

    public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_EmpreendimentoTL;
    public List<string> ErrosValidacao { get; set; }
    public bool UtilizaSpedContribuicoes;

    public BindingListCollectionView ViewAtual => View;
    public Panel ContainerCampos => this.camposGrid;
    public UIElement PrimeiroCampo => this.nomeEmpreendimentoTextBox;

    public GridDetalheEmpreendimento(RalritorEntidades contexto)
    {
      Contexto = contexto;
      DataContext = contexto.ralritor_departamento_produto;

      InitializeComponent();
      ErrosValidacao = new List<string>();

      // Comes from the same collection as the detail screen's view, so both share the current
      // item.
      View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
    }

    /// <summary>
    /// Keeps an existing selection. Otherwise it defaults to the first account whose text contains
    /// "VENDA", or null if there is none. Unlike the other two refreshes, this list is not narrowed
    /// by cost center.
    /// </summary>
    private void UserControl_Loaded(object sender, RoutedEventArgs e)
    {
      var itemSelecionado = contaOperacionalComboBox.SelectedValue;
      var itensRetorno = new ContaOperacionalItem(p => p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0).ListaItens;
      
      if (itemSelecionado == null)
        itemSelecionado = itensRetorno.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
      
      // The selected value is captured before the source is replaced and written back afterwards.
      contaOperacionalComboBox.ItemsSource = itensRetorno;
      contaOperacionalComboBox.SelectedValue = itemSelecionado;
    }

    public void InicializaNovo(object itemPrevio)
    {
      // itemPrevio is ignored. AddNew appends a blank record and makes it the view's current item.
      var novoItem = (View.AddNew() as ralritor_departamento_produto);
    }

    public bool AntesDeGravar()
    {
      var itemAtual = View.CurrentItem as ralritor_departamento_produto;

      // Matching on name but excluding the record's own code lets a record be saved under its
      // unchanged name. For example, editing code 5 named "X" while code 7 is also named "X" shows
      // the red alert and returns false.
      if (Contexto.ralritor_departamento_produto
                   .Any(p => p.nome_departamento_produto == itemAtual.nome_departamento_produto &&
                             p.codi_departamento_produto != itemAtual.codi_departamento_produto))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este EMPREENDIMENTO já foi cadastrado.", CorFundo.Vermelho);
        return false;
      }

      return true;
    }

    /// <summary>
    /// This hook and the ones below accept every case and do nothing else.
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

    private void GrupoButton_Click(object sender, RoutedEventArgs e)
    {
      // The group chosen in the popup is returned into grupoProdutoComboBox as a GrupoProdutoItem.
      var grupoProduto = new Cadastro.GrupoProduto.ListaGrupoProduto
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = grupoProdutoComboBox,
          TipoComboBoxItem = typeof(Utilitarios.GrupoProdutoItem)
        }
      };
      new Popup(grupoProduto, Window.GetWindow(this)).ShowDialog();
    }

    private void CentroDeCustosEntradaPesquisaButton_Click(object sender, RoutedEventArgs e)
    {
      var CentroDeCustos = new ListaCentroDeCustos
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = centroCustoEntradaComboBox,
          TipoComboBoxItem = typeof(CentroDeCustosItem)
        }
      };
      new Popup(CentroDeCustos, Window.GetWindow(this)).ShowDialog();
    }

    private void ContaOperacionalPesquisaButton_OnClick(object sender, RoutedEventArgs e)
    {
      // Read once when the popup opens. Every filter below captures this value, so a later
      // cost-center change does not affect an open popup.
      var centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp1;
      // The list itself shows group accounts too. FiltroComboBoxItem then limits the combo to
      // nonzero fourth-level accounts.
      var contaOperacional = new ListaContaOperacional(p => (p as Titanium.cash_conta_operacional).tipo_natureza_conta == "R" &&
                                                            ((p as Titanium.cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                                                             (p as Titanium.cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = contaOperacionalComboBox,
          TipoComboBoxItem = typeof(ContaOperacionalItem),
          FiltroComboBoxItem = p => (p as Titanium.cash_conta_operacional).nume_nivel_quarto != 0 &&
                                    (p as Titanium.cash_conta_operacional).tipo_natureza_conta == "R" &&
                                    ((p as Titanium.cash_conta_operacional).codi_centro_custo_padrao == 0 ||
                                     (p as Titanium.cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual),
          ItemPesquisaValido = o =>
          {
            // A fourth level of 0 marks a group account. Picking one shows a yellow alert and
            // rejects the choice.
            if ((o as Titanium.cash_conta_operacional).nume_nivel_quarto == 0)
            {
              MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
              return false;
            }
            return true;
          }
        }
      };
      new Popup(contaOperacional, Window.GetWindow(this)).ShowDialog();
    }

    private void CentroDeCustosComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      // This handler can run during InitializeComponent, before View is assigned or the account
      // combo exists.
      if (View == null || View.CurrentItem == null || contaOperacionalComboBox == null) return;

      var itemAtual = View.CurrentItem as ralritor_departamento_produto;

      // Rebuilds the account list for the record's current sale cost center while preserving the
      // chosen account value.
      var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp1;
      var itemSelecionado = contaOperacionalComboBox.SelectedValue;
      contaOperacionalComboBox.ItemsSource = new ContaOperacionalItem(p =>
                                                                  p.nume_nivel_quarto != 0 && p.tipo_natureza_conta == "R" &&
                                                                  (p.codi_centro_custo_padrao == 0 ||
                                                                   p.codi_centro_custo_padrao == codigoCentroDeCustos)).ListaItens;
      contaOperacionalComboBox.SelectedValue = itemSelecionado;
    }
  }
}
