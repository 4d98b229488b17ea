/*
 * A window where the user assembles a list of products and label counts, then prints barcode
 * labels for them. The constructor loads company parameters into static fields and fills the
 * printer list by running modeloEtiquetaComboBox_SelectionChanged. A product arrives through the
 * barcode box (ValidarProduto), the product combo or the search popup. incluirItemButton_OnClick
 * then appends it with its grade and count to the static ListaEtiquetas shown in the grid.
 * confirmarButton_Click branches on the label model's text: two models are packed into
 * multi-column rows and sent to a report, while the rest are expanded into one entry per label and
 * sent to the printer as raw EPL, ZPL or control-code text through RawPrinterHelper.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

using Ralritor.Cadastro.Produto.Relatorios;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
  // ReSharper disable once InconsistentNaming
  /// <summary>
  ///   Interação lógica para SelecaoEtiquetaProduto.xaml
  /// </summary>
  public partial class SelecaoEtiquetaProduto : Window, INotifyPropertyChanged
  {
    /// <summary>
    /// Static, so it is shared by every instance. Each constructor replaces it, and every database
    /// lookup in the handlers reads through it, so a newly opened window changes the context seen
    /// by one already open.
    /// </summary>
    private static RalritorEntidades Contexto;
    /// <summary>
    /// Source of produtosDataGrid and input for every print path in confirmarButton_Click. The
    /// constructor sets it to a new empty list, or to the caller's list object itself when that
    /// list is non-empty. Adding, removing or changing counts here therefore changes the caller's
    /// list too.
    /// </summary>
    public static List<ItemProdutos> ListaEtiquetas;

    /// <summary>
    /// Set in the constructor from the company's parameters. usa2Precos is also forced true
    /// whenever usa3Precos is true, so three prices imply two.
    /// </summary>
    public static bool usa2Precos;
    public static bool usa3Precos;
    /// <summary>
    /// DescricaoPreco1 falls back to "A Vista" when its parameter is empty, and DescricaoPreco2 has
    /// no fallback. Both are printed before the prices on the EPL jewellery layout for products
    /// with extra information or a second price.
    /// </summary>
    public static string DescricaoPreco1;
    public static string DescricaoPreco2;
    /// <summary>
    /// Current product code. ValidarProduto and produtoComboBox_SelectionChanged write it directly
    /// and CodigoProduto exposes it. Being static, all windows share one value.
    /// </summary>
    public static int ProdutoAtual = 0;

    public event EventHandler SelecaoSucesso;

    #region Propriedades - Codigo Produto
    /// <summary>
    /// Backed by the static ProdutoAtual. Only this setter raises PropertyChanged; the handlers
    /// that assign ProdutoAtual directly raise no notification.
    /// </summary>
    public int CodigoProduto
    {
      get { return ProdutoAtual; }
      set
      {
        ProdutoAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("CodigoProduto"));
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;
    #endregion

    /// <summary>
    ///   Indica se o usuario Selecionou ou cancelou a escolha
    /// </summary>
    public bool FechadoComSucesso = false;

    public SelecaoEtiquetaProduto(RalritorEntidades contexto, List<ItemProdutos> listaPreCarregada, string codigoBarras = "")
    {
      // The window binds to the product set and keeps the context in the static Contexto before
      // the XAML is built, so the handlers that InitializeComponent wires up already have a
      // context to query.
      DataContext = contexto.ralritor_produto;
      Contexto = contexto;
      InitializeComponent();

      // The optional barcode only pre-fills the box. It is not looked up here; that happens when
      // the box loses focus or on confirm.
      produtoTextBox.Text = codigoBarras;
      // A parameter counts as enabled only when it equals "S"; any other value, including an empty
      // one, means disabled.
      usa3Precos = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_TRES_PRECOS_PRODUTO_SN) == "S";
      usa2Precos = (GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S") || (usa3Precos);
      DescricaoPreco1 = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_1);
      if (String.IsNullOrEmpty(DescricaoPreco1)) DescricaoPreco1 = "A Vista";
      DescricaoPreco2 = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_DESCRICAO_PRECO_2);

      // Starts with an empty list and a default count of "1". A non-empty preloaded list replaces
      // the empty one by reference, and an empty preloaded list is ignored.
      ListaEtiquetas = new List<ItemProdutos>();
      etiquetasImprimirTextBox.Text = "1";
      if (listaPreCarregada.Count > 0)
      {
        ListaEtiquetas = listaPreCarregada;
        modeloEtiquetaComboBox.SelectedIndex = 0;
      }

      // Both branches are assignments, so one statement gives the grid's third column and
      // painelCombinacaoGrade the same Visibility from the grade parameter.
      // produtoComboBox_SelectionChanged later overrides the panel per product from the product's
      // own grade flags.
      painelCombinacaoGrade.Visibility = GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_GRADE_EM_PRODUTOS_SN) == "S"
                                       ? produtosDataGrid.Columns[2].Visibility = Visibility.Visible
                                       : produtosDataGrid.Columns[2].Visibility = Visibility.Collapsed;
      produtosDataGrid.ItemsSource = ListaEtiquetas;
      // Selecting index 0 may raise no SelectionChanged when it is already 0, so the handler is
      // called directly to fill the printer list either way. It ignores both arguments, so nulls
      // are accepted.
      modeloEtiquetaComboBox.SelectedIndex = 0;
      modeloEtiquetaComboBox_SelectionChanged(null, null);
      // The model choice is locked when there is only one model to choose.
      modeloEtiquetaComboBox.IsEnabled = modeloEtiquetaComboBox.Items.Count > 1;

      // A first model whose text contains "NÃO CONFIGURADO" shows a red alert and then simulates
      // an Escape key press. Window_PreviewKeyDown closes the window on Escape when the key
      // reaches it.
      if (modeloEtiquetaComboBox.Text.Contains("NÃO CONFIGURADO"))
      {
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse PONTO DE ACESSO não está configurado para IMPRIMIR ETIQUETAS.", CorFundo.Vermelha);
        KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
      }
    }

    /// <summary>
    /// Leaving the barcode box empty makes the product combo focusable, so the user can pick by
    /// name instead. Non-empty text goes through ValidarProduto, and a yellow alert is shown when
    /// no product matches.
    /// </summary>
    private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
    {
      if (String.IsNullOrEmpty(produtoTextBox.Text))
      {
        produtoComboBox.Focusable = true;
      }
      else
      {
        if (!ValidarProduto())
          MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Código de Barras não localizado ou Inativo.", CorFundo.Amarela);
      }
    }

    /// <summary>
    /// Normalises the barcode box text, looks up the product by codi_barras, and on success syncs
    /// the combo, the stock text and the focus. Returns false when the text is not numeric or no
    /// product has that barcode. Callers only show the alert; all UI changes happen here.
    /// </summary>
    private bool ValidarProduto()
    {
      // A double parse drops leading zeros and rejects text that is not numeric. For example
      // "000123" becomes "123" and "abc" becomes "". An empty result fails the Int64 parse below
      // and returns false.
      var codigoPesquisa = 0.0;
      Double.TryParse(produtoTextBox.Text, out codigoPesquisa);
      produtoTextBox.Text = codigoPesquisa == 0 ? "" : codigoPesquisa.ToString();
      // Text of 13 or more digits is cut to its first 13. A code starting with "300" is treated as
      // a grade key, and characters 7 to 12 are taken as the product barcode. For example
      // "3000012004567" gives "004567", parsed to 4567. This reverses the key built in the 3x33
      // print loop from "300", the 4-digit grade and the 6-digit barcode.
      if (produtoTextBox.Text.Length >= 13)
      {
        produtoTextBox.Text = codigoPesquisa.ToString().Substring(0, 13);
        if (produtoTextBox.Text.Substring(0, 3) == "300")
        {
          int codigoProduto = int.Parse(produtoTextBox.Text.Substring(7, 6));
          produtoTextBox.Text = codigoProduto.ToString();
        }
      }
      // Empty or unparsable text is reported as not found.
      var codigoBarrasBusca = 0L;
      if (!Int64.TryParse(produtoTextBox.Text.Trim(), out codigoBarrasBusca)) return false;

      // Takes the first product with that barcode; duplicates beyond the first are not considered.
      var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca);
      if (produto == null)
        return false;
      else
      {
        // The combo's SelectionChanged handler is called directly so the grade panel, stock label
        // and text box update right away. That handler returns early when the combo has no items,
        // which is why the empty-combo case below writes the description into the combo text by
        // hand.
        ProdutoAtual = produto.codi_produto;
        produtoComboBox.SelectedValue = produto.codi_produto;
        produtoComboBox_SelectionChanged(null, null);
        // With no loaded items, the combo text is built from name, brand, reference, barcode and,
        // for products other than type "S", balcony stock with its unit.
        if (produtoComboBox.Items.Count == 0)
        {
          produtoComboBox.Text = produto.nome_produto;
          produtoComboBox.Text += produto.geral_marca_fabricante == null ? "" : " - " + produto.geral_marca_fabricante.nome_marca_fabricante;
          produtoComboBox.Text += String.IsNullOrEmpty(produto.nume_referencia_fabricante) ? "" : " Ref.:" + produto.nume_referencia_fabricante;
          produtoComboBox.Text += " Cód.:" + produto.codi_barras;
          if (produto.tipo_produto != "S")
          {
            produtoComboBox.Text += " Estoque :" + produto.qtde_estoque_balcao + " " + produto.geral_unidade_medida_unitaria.unid_medida;
            estoqueProdutoLabel.Content = "Estoque : " + TrataString.FormataDecimais(produto.qtde_estoque_balcao) + " " + produto.geral_unidade_medida_unitaria.unid_medida;
          }
        }
        // Focus moves to the next field to fill: the grade combo when its panel is visible,
        // otherwise the label count.
        if (painelCombinacaoGrade.Visibility == Visibility.Visible)
        {
          combinacaoGradeComboBox.Focus();
        }
        else
        {
          etiquetasImprimirTextBox.Focus();
        }

        return true;
      }
    }

    /// <summary>
    /// Loads the product list the first time the combo gets focus, and only while the barcode box
    /// is empty, so a barcode lookup does not trigger the full load. A yellow "loading" banner is
    /// shown during the load and the printer hint is restored afterwards.
    /// </summary>
    private void produtoComboBox_GotFocus(object sender, RoutedEventArgs e)
    {
      if (produtoComboBox.Items.Count == 0 && String.IsNullOrEmpty(produtoTextBox.Text))
      {
        labelInserirItem.Content = "Aguarde! Carregando Tabela de Produtos....";
        labelInserirItem.Foreground = Brushes.Red;
        labelInserirItem.Background = Brushes.Yellow;
        // The filter keeps products whose tipo_produto is a substring of "PS", such as "P" or "S".
        produtoComboBox.ItemsSource = new ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, true).ListaItens;
        // After a successful load the handler calls itself. Because the combo then has items, the
        // inner call skips the load and only resets the banner.
        if (produtoComboBox.Items.Count > 0) produtoComboBox_GotFocus(null, null);
      }

      labelInserirItem.Content = "IMPRESSORAS: Zebra STRIP,TLP2844,GC420,ZD220 ou ARGOX, ELGIN L42, Laser e Desk Jet";
      labelInserirItem.Foreground = Brushes.Olive;
      labelInserirItem.Background = Brushes.Transparent;
    }

    /// <summary>
    /// Opens the product list as a modal popup that writes the choice back into produtoComboBox.
    /// After it closes, a selected code above zero reloads the combo with just that product, copies
    /// the barcode into the text box and simulates a Return key press.
    /// </summary>
    private void produtoButton_Click(object sender, RoutedEventArgs e)
    {
      var listaItens = new ListaProduto(Contexto, "")
      {
        ListaBaseTela =
        {
          AbertaComoPopup = true,
          ComboBoxRetornoPesquisa = produtoComboBox,
          TipoComboBoxItem       = typeof(ProdutoItem)
        }
      };
      var popup = new Popup(listaItens, GetWindow(this)); popup.ShowDialog();
      if (produtoComboBox.SelectedValue != null)
      {
        // A selected value that is not an integer leaves the code at 0, so nothing else happens.
        var codigoProduto = 0; Int32.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);
        if (codigoProduto > 0)
        {
          var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
          // The combo source is replaced by a one-item list for the chosen product so that setting
          // SelectedValue finds a matching item.
          produtoComboBox.ItemsSource = new ProdutoItem(p => p.codi_produto == codigoProduto).ListaItens;
          produtoComboBox.SelectedValue = codigoProduto;
          if (produto != null) produtoTextBox.Text = produto.codi_barras.ToString();
          KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Return);
        }
      }
    }

    /// <summary>
    /// Validates model, printer and count, then prints according to the model text. Models
    /// containing "70x30" or "PIMACO Mod.348 A4" go to a report. All others build one entry per
    /// label in listaLoop and send raw printer commands. The other model tokens are tested in
    /// separate if blocks, so a model text containing several tokens runs each matching block. F9
    /// also calls this handler, with null arguments.
    /// </summary>
    private void confirmarButton_Click(object sender, RoutedEventArgs e)
    {
      // Nothing is printed without a model; focus returns to the model combo.
      if (modeloEtiquetaComboBox.SelectedValue == null)
      {
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", selecione o Modelo da Etiqueta", CorFundo.Vermelha);
        modeloEtiquetaComboBox.Focus();
        return;
      }
      // Layout numbers configured on the current access point. The code-bar layout drives the
      // 3x33, 40x70 and 5x26 branch, the jewellery layout the 1x50 branch, the gondola layout the
      // IDG branch and the packaging layout the 1x80 branch.
      var tipoEtiqueta = Titanium.Login.PontoDeAcesso.layo_etiqueta_cod_barras;
      var tipoEtiquetaJoias = Titanium.Login.PontoDeAcesso.layo_etiqueta_joias;
      var tipoEtiquetaGondola = Titanium.Login.PontoDeAcesso.layo_etiqueta_gondola;
      var tipoEtiquetaEmbalagem = Titanium.Login.PontoDeAcesso.layo_etiqueta_embalagem;

      // With no printer chosen, focus moves to the printer combo and the method stops without a
      // message.
      if (impressoraComboBox.SelectedValue == null) { impressoraComboBox.Focus(); return; }
      var tipoImpressora = "";
      var impressora = impressoraComboBox.SelectedValue.ToString();
      // For the two report models the printer name itself fills tipoImpressora, only so it passes
      // the empty check below; the report paths do not read it again.
      if (modeloEtiquetaComboBox.Text.Contains("70x30") || modeloEtiquetaComboBox.Text.Contains("PIMACO Mod.348 A4"))
      {
        tipoImpressora = impressora;
      }
      else
      {
        // For raw-command models the language comes from upper-cased substrings of the printer
        // name, tested in order: the first group gives "EPL", the second "ZPL", and "LX" gives
        // "EPSONLX300". A name matching two groups takes the first match. A name matching none
        // leaves tipoImpressora empty.
        if (impressora.ToUpper().Contains("ARGOX") || impressora.ToUpper().Contains("L42")) tipoImpressora = "EPL";
        else if ((impressora.ToUpper().Contains("ZEBRA")) || (impressora.ToUpper().Contains("ZDESIGNER")) || (impressora.ToUpper().Contains("2844")) || (impressora.ToUpper().Contains("TLP")) || (impressora.ToUpper().Contains("ZD220")) || (impressora.ToUpper().Contains("HONEYWELL"))) tipoImpressora = "ZPL";
        else if (impressora.ToUpper().Contains("LX")) tipoImpressora = "EPSONLX300";
      }

      // An unrecognised printer stops printing with a message box.
      if (String.IsNullOrEmpty(tipoImpressora))
      {
        MessageBox.Show("Selecione a impressora que será utilizada.");
        return;
      }

      // margEsquerda is used as the horizontal base in the EPL type 1 layout. The ZPL gondola
      // layout reassigns it to the access point's gondola margin.
      var margEsquerda = Titanium.Login.PontoDeAcesso.marg_esquerda_etiqueta_cod_barras;
      // The count box must parse to 1 or more, or the method returns silently. The same value is
      // also the label count for the single product typed without a list.
      var qtdeLarg = 0; Int32.TryParse(etiquetasImprimirTextBox.Text, out qtdeLarg);
      if (qtdeLarg < 1)
        return;

      // A single preloaded entry with zero labels takes the typed count. For example, a preloaded
      // item with qtdeEtiquetas 0 and "5" in the box prints 5 labels.
      if (ListaEtiquetas.Count == 1 && ListaEtiquetas.First().qtdeEtiquetas == 0)
        ListaEtiquetas.First().qtdeEtiquetas = qtdeLarg;

      ralritor_produto produtoAtual = null;
      var codigoProduto = 0;
      // With an empty grid, the barcode box must name a product. The text gets the same numeric
      // normalisation and "300" grade-key handling as ValidarProduto, and produtoAtual is found by
      // barcode. If it is not found, a red alert is shown and the method stops.
      if (produtosDataGrid.Items.Count == 0)
      {
        var codigoPesquisa = 0.0;
        Double.TryParse(produtoTextBox.Text, out codigoPesquisa);
        produtoTextBox.Text = codigoPesquisa == 0 ? "" : codigoPesquisa.ToString();
        if (produtoTextBox.Text.Length >= 13)
        {
          produtoTextBox.Text = codigoPesquisa.ToString().Substring(0, 13);
          if (produtoTextBox.Text.Substring(0, 3) == "300")
          {
            codigoProduto = int.Parse(produtoTextBox.Text.Substring(7, 6));
            produtoTextBox.Text = codigoProduto.ToString();
          }
        }
        var codigoBarrasBusca = 0L;
        if (Int64.TryParse(produtoTextBox.Text.Trim(), out codigoBarrasBusca))
          produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarrasBusca);
        if (produtoAtual == null)
        {
          {
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", produto NÃO CADASTRADO ou PREENCHIDO DE FORMA INCORRETA.", CorFundo.Vermelha);
            produtoComboBox.Focus();
            return;
          }
        }

        // When the grade panel is visible but no grade was picked from the list, the typed text
        // must equal a nome_combinacao_grade exactly. Otherwise printing stops with a red alert.
        if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.SelectedValue == null)
        {
          var codiCombinacaoGrade = 0;
          if (!string.IsNullOrEmpty(combinacaoGradeComboBox.Text))
          {
            var combinacaoDigitada = Contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.nome_combinacao_grade == combinacaoGradeComboBox.Text);
            if (combinacaoDigitada != null) codiCombinacaoGrade = combinacaoDigitada.codi_combinacao_grade;
          }
          if (codiCombinacaoGrade == 0)
          {
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Grade NÃO CADASTRADA ou PREENCHIDA DE FORMA INCORRETA.", CorFundo.Vermelha);
            combinacaoGradeComboBox.Focus();
            return;
          }
        }
      }


      // The trade name is split on spaces. ldpEmpresa is the first word; cntEmpresa is the second
      // word plus the third when there are more than two, and later words are dropped. For example
      // "A B C D" gives "A" and "B C", and a one-word name gives an empty cntEmpresa.
      var ldpEmpresa = Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ')[0];
      var cntEmpresa = !Titanium.Login.EmpresaRegistrada.nome_fantasia.Contains(' ') ? "" : Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ')[1];
      if (Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ').Count() > 2) cntEmpresa += " " + Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ')[2];
      // Each label of each list entry fills the next cell of a 3-column row. colAtu counts labels
      // across all entries, so its value modulo 3 picks the cell: 1 starts a new row, 2 fills the
      // second cell, 0 the third. With entry A at 2 labels and B at 2, rows are A,A,B and
      // B,empty,empty.
      if (modeloEtiquetaComboBox.Text.Contains("70x30"))
      {
        var lisEtiquetas = new List<ItemEtiqueta3Colunas>();
        var colAtu = 1;
        var lancarEtiq = new ItemEtiqueta3Colunas();
        foreach (var itemEtiqueta in ListaEtiquetas)
        {
          var itemLista = itemEtiqueta;
          for (var zz = 0; zz < itemLista.qtdeEtiquetas; zz++)
          {
            if ((colAtu == 1) || ((colAtu % 3) == 1))
            {
              // A new row starts with the first cell filled and the other two set to empty strings
              // and zero prices, so a short final row prints blanks. Barcodes are zero-padded to
              // 13 digits.
              lancarEtiq = new ItemEtiqueta3Colunas()
              {
                numeroCodigoBarras1aCol    = itemLista.numeroCodigoBarras.PadLeft(13, '0'),
                nomeProduto1aCol           = itemLista.nomeProduto,
                marcaFabricante1aCol       = itemLista.marcaFabricante,
                referenciaFabricante1aCol  = itemLista.referenciaFabricante,
                precoUnitarioVenda1aCol    = itemLista.precoUnitarioVenda,
                numeroCodigoBarras2aCol    = "",
                nomeProduto2aCol           = "",
                marcaFabricante2aCol       = "",
                referenciaFabricante2aCol  = "",
                precoUnitarioVenda2aCol    = 0,
                numeroCodigoBarras3aCol    = "",
                nomeProduto3aCol           = "",
                marcaFabricante3aCol       = "",
                referenciaFabricante3aCol  = "",
                precoUnitarioVenda3aCol    = 0
              };
              // The row is added when it is created. The second and third cells are then written
              // into the same object through lancarEtiq.
              lisEtiquetas.Add(lancarEtiq);
            }
            else if ((colAtu == 2) || ((colAtu % 3) == 2))
            {
              lancarEtiq.numeroCodigoBarras2aCol    = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto2aCol           = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante2aCol       = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante2aCol  = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda2aCol    = itemLista.precoUnitarioVenda;
            }
            else if ((colAtu == 3) || ((colAtu % 3) == 0))
            {
              lancarEtiq.numeroCodigoBarras3aCol    = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto3aCol           = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante3aCol       = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante3aCol  = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda3aCol    = itemLista.precoUnitarioVenda;
            }
            colAtu++;
          }
        }
        // The report needs the barcode font in the user's local fonts folder. If the file is
        // absent it is copied from the executable's folder. If it is still absent, a red alert
        // stops printing.
        if (lisEtiquetas.Count > 0)
        {
          var caminhoFonte = System.IO.Path.Combine(Environment.GetEnvironmentVariable("LOCALAPPDATA"), "Microsoft", "Windows", "Fonts", "c39hrp24dhtt.ttf");
          if (!File.Exists(caminhoFonte))
          {
            var caminhoLocal = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "c39hrp24dhtt.ttf");
            GerenciadorArquivos.CopiarArquivo(caminhoLocal, caminhoFonte, true);
          }
          if (!File.Exists(caminhoFonte))
          {
            MensagemAlerta.Exibe("A fonte p/ impressão de Código de Barras " + "\n" + caminhoFonte + "\nnão está instalada !", CorFundo.Vermelha);
            return;
          }
          // The rows are set as the data source of the report's first table, marked as local data,
          // and passed to a new Report. The method then returns.
          var impressao = new RelatorioBase("Etiqueta 70x30", "", new Relatorios.Etiqueta70x30(), false) { FonteDeDadosLocal = true };
          impressao.ClasseRelatorio.Database.Tables[0].SetDataSource(lisEtiquetas);
          new Report(impressao);
          return;
        }
        // Reached when every entry has zero labels, so no row was built.
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem etiquetas para imprimir.", CorFundo.Vermelha);
      }



      else if (modeloEtiquetaComboBox.Text.Contains("PIMACO Mod.348 A4"))
      {
        // Same packing as the 70x30 branch with six cells per row, using colAtu modulo 6; a
        // remainder of 0 is the sixth cell. Each cell carries the raw barcode and a 13-digit
        // zero-padded copy. A new row starts from the type's defaults, so cells a short final row
        // never reaches keep those defaults.
        var lisEtiquetas = new List<ItemEtiqueta6Colunas>();
        var colAtu = 1;
        var lancarEtiq = new ItemEtiqueta6Colunas();
        foreach (var itemEtiqueta in ListaEtiquetas)
        {
          var itemLista = itemEtiqueta;
          for (var zz = 0; zz < itemLista.qtdeEtiquetas; zz++)
          {
            if ((colAtu == 1) || ((colAtu % 6) == 1))
            {
              lancarEtiq = new ItemEtiqueta6Colunas();
              lancarEtiq.codigoBarrasProduto1aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq1aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto1aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante1aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante1aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda1aCol      = itemLista.precoUnitarioVenda;

              lisEtiquetas.Add(lancarEtiq);
            }
            else if ((colAtu == 2) || ((colAtu % 6) == 2))
            {
              lancarEtiq.codigoBarrasProduto2aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq2aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto2aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante2aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante2aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda2aCol      = itemLista.precoUnitarioVenda;
            }
            else if ((colAtu == 3) || ((colAtu % 6) == 3))
            {
              lancarEtiq.codigoBarrasProduto3aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq3aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto3aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante3aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante3aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda3aCol      = itemLista.precoUnitarioVenda;
            }
            else if ((colAtu == 4) || ((colAtu % 6) == 4))
            {
              lancarEtiq.codigoBarrasProduto4aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq4aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto4aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante4aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante4aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda4aCol      = itemLista.precoUnitarioVenda;
            }
            else if ((colAtu == 5) || ((colAtu % 6) == 5))
            {
              lancarEtiq.codigoBarrasProduto5aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq5aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto5aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante5aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante5aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda5aCol      = itemLista.precoUnitarioVenda;
            }
            else if ((colAtu == 6) || ((colAtu % 6) == 0))
            {
              lancarEtiq.codigoBarrasProduto6aCol     = itemLista.numeroCodigoBarras;
              lancarEtiq.codigoBarrasZeroEsq6aCol     = itemLista.numeroCodigoBarras.PadLeft(13, '0');
              lancarEtiq.nomeProduto6aCol             = itemLista.nomeProduto;
              lancarEtiq.marcaFabricante6aCol         = itemLista.marcaFabricante;
              lancarEtiq.referenciaFabricante6aCol    = itemLista.referenciaFabricante;
              lancarEtiq.precoUnitarioVenda6aCol      = itemLista.precoUnitarioVenda;
            }
            colAtu++;
          }
        }
        if (lisEtiquetas.Count > 0)
        {
          // This report's barcode font is looked for in the Windows FONTS folder, with the same
          // copy-then-recheck sequence as above.
          var caminhoFonte = System.IO.Path.Combine(Environment.GetEnvironmentVariable("WINDIR"), "FONTS", "BarCode3of9.ttf");
          if (!File.Exists(caminhoFonte))
          {
            var caminhoLocal = Path.Combine(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), "BarCode3of9.ttf");
            GerenciadorArquivos.CopiarArquivo(caminhoLocal, caminhoFonte, true);
          }
          if (!File.Exists(caminhoFonte))
          {
            MensagemAlerta.Exibe("A fonte BarCode3of9 para impressão de Código de Barras não está instalada no Windows.", CorFundo.Vermelha);
            return;
          }
          var impressao = new RelatorioBase("EtiquetaPimaco31x17", "", new Relatorios.EtiquetaPimaco31x17(), false) { FonteDeDadosLocal = true };
          impressao.ClasseRelatorio.Database.Tables[0].SetDataSource(lisEtiquetas);
          new Report(impressao);
          return;
        }
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", sem etiquetas para imprimir.", CorFundo.Vermelha);
      }


      else
      {
        // Label requests are collected as ralritor_estoque_inicial_grade_produto objects, with
        // qtde_estoque_inicial holding the number of labels for the product and grade. These
        // objects are built in memory for printing here.
        var listaItens = new List<ralritor_estoque_inicial_grade_produto>();
        if (ListaEtiquetas.Count > 0)
        {
          foreach (var item in ListaEtiquetas)
          {
            var itemEtiqueta = item;
            // The IDG model forces one label per entry. This writes into the shared ListaEtiquetas
            // items, so the grid and the caller's list keep the value 1.
            if (modeloEtiquetaComboBox.Text.Contains("IDG")) itemEtiqueta.qtdeEtiquetas = 1;
            var itemGrade = new ralritor_estoque_inicial_grade_produto();
            itemGrade.codi_produto = itemEtiqueta.codigoProduto;
            // The grade code is narrowed to short, and 0 means no grade.
            itemGrade.codi_combinacao_grade = (short)itemEtiqueta.codigoGrade;
            itemGrade.qtde_estoque_inicial = itemEtiqueta.qtdeEtiquetas;
            listaItens.Add(itemGrade);
          }
        }
        else
        {
          // With no list, one request is built from the product found by the empty-grid check
          // above, with the typed label count. A grade picked from the combo sets both the code
          // and the navigation property.
          var itemGrade = new ralritor_estoque_inicial_grade_produto();
          if (combinacaoGradeComboBox.SelectedValue != null)
          {
            // SelectedValue is unboxed as short?, so the grade combo must hold short values or
            // this cast throws.
            itemGrade.codi_combinacao_grade = (short?)combinacaoGradeComboBox.SelectedValue;
            itemGrade.ralritor_combinacao_grade = Contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == itemGrade.codi_combinacao_grade);
          }
          // A grade typed rather than picked is matched by exact name and only sets the navigation
          // property; codi_combinacao_grade stays unset.
          if (combinacaoGradeComboBox.SelectedValue == null && painelCombinacaoGrade.Visibility == Visibility.Visible && !string.IsNullOrEmpty(combinacaoGradeComboBox.Text))
          {
            var combinacaoDigitada = Contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.nome_combinacao_grade == combinacaoGradeComboBox.Text);
            if (combinacaoDigitada != null) itemGrade.ralritor_combinacao_grade = combinacaoDigitada;
          }
          itemGrade.codi_produto = produtoAtual.codi_produto;
          itemGrade.qtde_estoque_inicial = qtdeLarg;
          
          listaItens.Add(itemGrade);
        }
        // Expands requests into one listaLoop entry per label, repeating the same object. Counts
        // of 3 and 2 give 5 entries, and zero or negative counts give none. qtdeLarg becomes the
        // total label count for the loops below.
        var listaLoop = new List<ralritor_estoque_inicial_grade_produto>();
        foreach (var itemProd in listaItens)
        {
          var item = itemProd;
          for (var zz = 1; zz <= itemProd.qtde_estoque_inicial; zz++)
            listaLoop.Add(item); 
        }
        qtdeLarg = listaLoop.Count;

        // Multi-column label stock. itemCol is the label's position in the current print row,
        // itensLin the row width (changed to 2 by type 5), and itemEmp counts labels sent so far.
        // cap accumulates the command text for one row.
        if(modeloEtiquetaComboBox.Text.Contains("3x33") || modeloEtiquetaComboBox.Text.Contains("40x70") || modeloEtiquetaComboBox.Text.Contains("5x26"))
        {
          var itemEmp = 0;
          var itemCol = 1;
          var itensLin = 3;
          var cap = new StringBuilder();
          var precoFormatado = "";
          var marcaFabricante = "";
          var descricaoGrade = "";
          var referenciaFabricante = "";
          // The dot-matrix path prints by rows and returns, skipping the EPL/ZPL loop below. Only
          // layout numbers 6 and 8 produce output; any other number sends nothing.
          if (tipoImpressora.Contains("EPSONLX300"))
          {
            // Layout 6 prints five per row, so the list is padded with empty requests until its
            // size is a multiple of 5 and at least 5. For example 7 labels become 10, and 0
            // becomes 5. Padding entries have no product and print as blanks.
            while ((tipoEtiqueta == 6) && ((listaLoop.Count % 5 > 0) || (listaLoop.Count < 5)))
              listaLoop.Add(new ralritor_estoque_inicial_grade_produto());
            qtdeLarg = listaLoop.Count();

            var etiquetasPorLinha = tipoEtiqueta == 6 ? 5 : 3;
            for (var zz = 0; zz < qtdeLarg; zz += etiquetasPorLinha)
            {
              var primeiraLinha = "";
              if (tipoEtiqueta == 6)
              {
                // Layout 6 sends three text rows for each group of five: "Ref." with the barcode,
                // "A VISTA", and the formatted price. A control sequence is sent before the group
                // and again after it. Each column is looked up again for every text row.
                RawPrinterHelper.SendStringToPrinter(impressora, Convert.ToChar(27).ToString() + Convert.ToChar(18) + Convert.ToChar(18));
                for (var xx = 0; xx < etiquetasPorLinha; xx++)
                {
                  var itemColuna = new { codigoProduto = 0 };
                  if (zz + xx == qtdeLarg) break;
                  ralritor_produto produtoEtiqueta = null;
                  // A padding entry has a null product code, which becomes 0, so no lookup is made
                  // and the column prints nine spaces.
                  itemColuna = new { codigoProduto = listaLoop[zz + xx].codi_produto ?? 0 };
                  if (itemColuna.codigoProduto > 0)
                    produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemColuna.codigoProduto);
                  if (produtoEtiqueta != null) primeiraLinha += "Ref." + produtoEtiqueta.codi_barras + "  ".PadLeft(5, ' ');
                  else primeiraLinha += "         ";
                }
                RawPrinterHelper.SendStringToPrinter(impressora, primeiraLinha + "\n");

                primeiraLinha = char.ConvertFromUtf32(27) + char.ConvertFromUtf32(15);
                for (var xx = 0; xx < etiquetasPorLinha; xx++)
                {
                  var itemColuna = new { codigoProduto = 0 };
                  if (zz + xx == qtdeLarg) break;
                  ralritor_produto produtoEtiqueta = null;
                  itemColuna = new { codigoProduto = listaLoop[zz + xx].codi_produto ?? 0 };
                  if (itemColuna.codigoProduto > 0)
                    produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemColuna.codigoProduto);
                  if (produtoEtiqueta != null) primeiraLinha += "  A VISTA".PadRight(21, ' ');
                  else primeiraLinha += "         ";
                }
                RawPrinterHelper.SendStringToPrinter(impressora, primeiraLinha + "\n");
                primeiraLinha = "";
                for (var xx = 0; xx < etiquetasPorLinha; xx++)
                {
                  var itemColuna = new { codigoProduto = 0 };
                  if (zz + xx == qtdeLarg) break;
                  ralritor_produto produtoEtiqueta = null;
                  itemColuna = new { codigoProduto = listaLoop[zz + xx].codi_produto ?? 0 };
                  if (itemColuna.codigoProduto > 0)
                    produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemColuna.codigoProduto);
                  // The format uses the current culture's separators. 1234.5 gives "1,234.50"
                  // under an invariant culture and "1.234,50" under pt-BR. The result is padded to
                  // keep the columns aligned.
                  if (produtoEtiqueta != null) primeiraLinha += " R$ " + string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1).PadRight(17, ' ');
                  else primeiraLinha += "         ";
                }
                RawPrinterHelper.SendStringToPrinter(impressora, primeiraLinha + "\n\n");
                RawPrinterHelper.SendStringToPrinter(impressora, Convert.ToChar(27).ToString() + Convert.ToChar(18) + Convert.ToChar(18));
              }
              if (tipoEtiqueta == 8)
              {
                // Layout 8 sends one ^XA…^XZ block per group of three. Each column has fixed field
                // positions for the reference, "A VISTA" and the price. Columns with no product
                // add nothing.
                primeiraLinha = "^XA^LH0,0^FS^LL189^FS";
                for (var xx = 0; xx < etiquetasPorLinha; xx++)
                {
                  var itemColuna = new { codigoProduto = 0 };
                  if (zz + xx == qtdeLarg) break;
                  ralritor_produto produtoEtiqueta = null;
                  itemColuna = new { codigoProduto = listaLoop[zz + xx].codi_produto ?? 0 };
                  if (itemColuna.codigoProduto > 0)
                    produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemColuna.codigoProduto);
                  if (produtoEtiqueta != null)
                  {
                    precoFormatado = string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);
                    if (xx == 0)
                    {
                      primeiraLinha += "^FO65,25^A0N,40,40^FDRef." + produtoEtiqueta.codi_barras + "  ".PadLeft(5, ' ') + "^FS";
                      primeiraLinha += "^FO65,65^A0N,30,30^FDA VISTA^FS";
                      primeiraLinha += "^FO65,95^A0N,30,30^FDR$ " + precoFormatado + "^FS";
                    }
                    else if (xx == 1)
                    {
                      primeiraLinha += "^FO350,25^A0N,40,40^FDRef." + produtoEtiqueta.codi_barras + "  ".PadLeft(5, ' ') + "^FS";
                      primeiraLinha += "^FO350,65^A0N,30,30^FDA VISTA^FS";
                      primeiraLinha += "^FO350,95^A0N,30,30^FDR$ " + precoFormatado + "^FS";
                    }
                    else if (xx == 2)
                    {
                      primeiraLinha += "^FO630,25^A0N,40,40^FDRef." + produtoEtiqueta.codi_barras + "  ".PadLeft(5, ' ') + "^FS";
                      primeiraLinha += "^FO630,65^A0N,30,30^FDA VISTA^FS";
                      primeiraLinha += "^FO630,95^A0N,30,30^FDR$ " + precoFormatado + "^FS";
                    }
                  }
                }
                primeiraLinha += "^XZ";
                RawPrinterHelper.SendStringToPrinter(impressora, primeiraLinha);
              }
            }
            return;
          }

          // Each label looks up its product, and the product must exist, since its fields are read
          // without checks. At the first column a new buffer starts with the header for the
          // printer's language. Each label then appends its commands at the column's offsets, and
          // the row is sent when full or at the last label.
          foreach (var item in listaLoop)
          {
            var produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == item.codi_produto);
            if (itemCol == 1)
            {
              cap = new StringBuilder();
              if (tipoImpressora == "EPL")
              {
                cap.AppendLine("\u0002L");
                cap.AppendLine("H16");
                cap.AppendLine("D11");
              }
              else if (tipoImpressora == "ZPL")
              {
                cap.AppendLine("CHR(10)");
                cap.AppendLine("S4");
                cap.AppendLine("N");
              }
            }
            var nomeProduto = "";
            nomeProduto = TrataString.RemoveAcentos(produtoEtiqueta.nome_produto);
            referenciaFabricante = string.IsNullOrEmpty(produtoEtiqueta.nume_referencia_fabricante) ? "" : "Ref:" + TrataString.RemoveAcentos(produtoEtiqueta.nume_referencia_fabricante);
            marcaFabricante = produtoEtiqueta.geral_marca_fabricante == null ? "" : produtoEtiqueta.geral_marca_fabricante.nome_marca_fabricante;
            // key is the product barcode. A product with a grade and a barcode shorter than 7
            // digits gets a 13-digit key of "300", the 4-digit grade and the 6-digit barcode. For
            // example grade 12 and barcode 4567 give "3000012004567", which ValidarProduto can
            // read back.
            var key = produtoEtiqueta.codi_barras.ToString();

            descricaoGrade = "";
            if (!GerenciadorObjetos.EstaNuloOuZero(item.codi_combinacao_grade))
            {
              if (key.Length < 7) key = "300" + item.codi_combinacao_grade.ToString().PadLeft(4, '0') + produtoEtiqueta.codi_barras.ToString().PadLeft(6, '0');
              var combinacaoItem = Contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == item.codi_combinacao_grade);
              if (combinacaoItem != null)
              {
                // The grade description joins the parts present, each with its label, and the
                // first has no leading space when colour is present.
                if (combinacaoItem.ralritor_grade_produto_cor != null) descricaoGrade += "Cor:" + TrataString.RemoveAcentos(combinacaoItem.ralritor_grade_produto_cor.nome_grade_produto_cor);
                if (combinacaoItem.ralritor_grade_produto_lote != null) descricaoGrade += " Lote:" + TrataString.RemoveAcentos(combinacaoItem.ralritor_grade_produto_lote.nome_grade_produto_lote);
                if (combinacaoItem.ralritor_grade_produto_tamanho != null) descricaoGrade += " Tam:" + TrataString.RemoveAcentos(combinacaoItem.ralritor_grade_produto_tamanho.nome_grade_produto_tamanho);
                if (combinacaoItem.ralritor_grade_produto_vencimento != null) descricaoGrade += " Vencto:" + TrataString.RemoveAcentos(combinacaoItem.ralritor_grade_produto_vencimento.nome_grade_produto_vencimento);
              }
            }
            var linhaReferencia = "";
            // If reference plus grade text exceeds 23 characters, only the trimmed grade text is
            // kept, cut to 23. Otherwise both are concatenated without a separator. For example
            // "Ref:AB12" and "Cor:Azul Tam:M" (22 characters in all) give "Ref:AB12Cor:Azul
            // Tam:M".
            if (descricaoGrade.Length + referenciaFabricante.Length > 23)
              linhaReferencia = descricaoGrade.Trim().Length > 23 ? descricaoGrade.Trim().Substring(0, 23) : descricaoGrade.Trim();
            else
              linhaReferencia = referenciaFabricante + descricaoGrade;

            precoFormatado = string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);
            // codigoBarras13 is the key left-padded with zeros to at least 13 digits; the barcode
            // commands use it.
            var codigoBarras13 = key.PadLeft(13, '0');
            var simbologia = "";
            if (tipoImpressora == "EPL")
            {
              // The barcode command letter depends on TrataString.VerificaDigitoEan(key): "F" when
              // it returns true, "D" otherwise. Type 3 and type 7 also switch their text content
              // on this letter.
              simbologia = TrataString.VerificaDigitoEan(key) ? "F" : "D";
              if (tipoEtiqueta == 1)
              {
                #region Etiqueta Tipo 1 EPL2 - 3x33 - 3 x item
                // EPL type 1 places each column from margEsquerda plus a per-column offset, padded
                // to four digits. Column 1 adds 5, column 2 adds 145 and column 3 adds 280. With
                // margEsquerda 10, column 2 gives "0155".
                if (itemCol == 1)
                {
                  cap.AppendLine("19000000065" + (margEsquerda+5).ToString().PadLeft(4, '0') + ldpEmpresa);
                  // A cntEmpresa longer than 9 characters uses a different command prefix from a
                  // shorter one.
                  if (cntEmpresa.Length > 9)
                    cap.AppendLine("10120000057" + (margEsquerda+5).ToString().PadLeft(4, '0') + cntEmpresa);
                  else
                    cap.AppendLine("19000000057" + (margEsquerda+5).ToString().PadLeft(4, '0') + cntEmpresa);
                  // A price is printed only when above zero. Prices under 1000 use font "2",
                  // otherwise "1". Prices of 100 or more start 5 units further left. For example
                  // 150.00 in column 1 with margEsquerda 0 gives font "2" at "0050".
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 <  1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? ((margEsquerda+55).ToString().PadLeft(4, '0') + "R$ ") : ((margEsquerda+50).ToString().PadLeft(4, '0') + "R$ ");
                    cap.AppendLine("19" + fonte + "30000054" + valor + precoFormatado);
                  }
                  // A name shorter than 15 characters starts further right (offset 25 instead of
                  // 8), and names are cut to 23 characters. This layout prints nome_produto as
                  // stored, with accents.
                  var margItemCol6 = produtoEtiqueta.nome_produto.Length < 15 ? (margEsquerda+25).ToString().PadLeft(4, '0') : (margEsquerda+8).ToString().PadLeft(4, '0');
                  cap.AppendLine("19120000039" + margItemCol6 + (produtoEtiqueta.nome_produto.Length > 23 ? produtoEtiqueta.nome_produto.Substring(0, 23) : produtoEtiqueta.nome_produto));
                  // Without a reference row the barcode uses one command. With one, the reference
                  // text is added and the barcode uses another command before codigoBarras13.
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "420300002" + (margEsquerda+10).ToString().PadLeft(4, '0') + codigoBarras13);
                  else
                  {
                    cap.AppendLine("19000000033" + margItemCol6 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "420200005" + (margEsquerda+10).ToString().PadLeft(4, '0') + codigoBarras13);
                  }
                }
                // Column 2 repeats column 1's layout with offsets 145 to 195 added to
                // margEsquerda.
                if (itemCol == 2)
                {
                  cap.AppendLine("19000000065" + (margEsquerda+145).ToString().PadLeft(4, '0') + ldpEmpresa);
                  if (cntEmpresa.Length > 9)
                    cap.AppendLine("10120000057" + (margEsquerda+145).ToString().PadLeft(4, '0') + cntEmpresa);
                  else
                    cap.AppendLine("19000000057" + (margEsquerda+145).ToString().PadLeft(4, '0') + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? ((margEsquerda+195).ToString().PadLeft(4, '0') + "R$ ") : ((margEsquerda+190).ToString().PadLeft(4, '0') + "R$");
                    cap.AppendLine("19" + fonte + "30000054" + valor + precoFormatado);
                  }
                  var margItemCol7 = produtoEtiqueta.nome_produto.Length < 15 ? (margEsquerda+175).ToString().PadLeft(4, '0') : (margEsquerda+145).ToString().PadLeft(4, '0');
                  cap.AppendLine("19120000039" + margItemCol7 + (produtoEtiqueta.nome_produto.Length > 23 ? produtoEtiqueta.nome_produto.Substring(0, 23) : produtoEtiqueta.nome_produto));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "420300002" + (margEsquerda+145).ToString().PadLeft(4, '0') + codigoBarras13);
                  else
                  {
                    cap.AppendLine("19000000033" + margItemCol7 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "420200005" + (margEsquerda+145).ToString().PadLeft(4, '0') + codigoBarras13);
                  }
                }
                // Column 3 repeats the layout with offsets 280 to 330 added to margEsquerda.
                if (itemCol == 3)
                {
                  cap.AppendLine("19000000065" + (margEsquerda+280).ToString().PadLeft(4, '0') + ldpEmpresa);
                  if (cntEmpresa.Length > 9)
                    cap.AppendLine("10120000057" + (margEsquerda+280).ToString().PadLeft(4, '0') + cntEmpresa);
                  else
                    cap.AppendLine("19000000057" + (margEsquerda+280).ToString().PadLeft(4, '0') + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? ((margEsquerda+330).ToString().PadLeft(4, '0') + "R$ ") : ((margEsquerda+325).ToString().PadLeft(4, '0') + "R$");
                    cap.AppendLine("19" + fonte + "30000054" + valor + precoFormatado);
                  }
                  var margItemCol8 = produtoEtiqueta.nome_produto.Length < 15 ? (margEsquerda+305).ToString().PadLeft(4, '0') : (margEsquerda+280).ToString().PadLeft(4, '0');
                  cap.AppendLine("19120000039" + margItemCol8 + (produtoEtiqueta.nome_produto.Length > 23 ? produtoEtiqueta.nome_produto.Substring(0, 23) : produtoEtiqueta.nome_produto));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "420300002" + (margEsquerda+285).ToString().PadLeft(4, '0') + codigoBarras13);
                  else
                  {
                    cap.AppendLine("19000000033" + margItemCol8 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "420200005" + (margEsquerda+285).ToString().PadLeft(4, '0') + codigoBarras13);
                  }
                }
                #endregion
              }
              else if (tipoEtiqueta == 2)
              {
                #region Etiqueta Tipo 2 EPL2 - 2x28  - 3 x item
                // Type 2 uses fixed column positions "0020", "0160" and "0295" with no
                // margEsquerda. Name and reference use the accent-free nomeProduto, cut to 23
                // characters.
                if (itemCol == 1)
                {
                  cap.AppendLine("10120000075" + "0020" + ldpEmpresa);
                  cap.AppendLine("10120000065" + "0020" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0060" + ("R$ ") : "0055" + ("R$ ");
                    cap.AppendLine("19" + fonte + "30000067" + valor + precoFormatado);
                  }
                  // As in type 1, names shorter than 15 characters start further right within each
                  // column.
                  var margItemCol1 = nomeProduto.Length < 15 ? "0030" : "0023";
                  cap.AppendLine("19120000050" + margItemCol1 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000020020" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("19000000042" + margItemCol1 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "4202000100020" + codigoBarras13);
                  }
                }
                else if (itemCol == 2)
                {
                  cap.AppendLine("10120000075" + "0160" + ldpEmpresa);
                  cap.AppendLine("10120000065" + "0160" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0205" + ("R$ ") : "0200" + ("R$");
                    cap.AppendLine("19" + fonte + "30000067" + valor + precoFormatado);
                  }
                  var margItemCol2 = nomeProduto.Length < 15 ? "0190" : "0160";
                  cap.AppendLine("19120000050" + margItemCol2 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000020160" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("1" + simbologia + "4202000100160" + codigoBarras13);
                    cap.AppendLine("19000000042" + margItemCol2 + linhaReferencia);
                  }
                }
                else if (itemCol == 3)
                {
                  cap.AppendLine("10120000075" + "0295" + ldpEmpresa);
                  cap.AppendLine("10120000065" + "0295" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0340" + ("R$ ") : "0335" + ("R$");
                    cap.AppendLine("19" + fonte + "30000067" + valor + precoFormatado);
                  }
                  var margItemCol3 = nomeProduto.Length < 15 ? "0320" : "0295";
                  cap.AppendLine("19120000050" + margItemCol3 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000020295" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("19000000042" + margItemCol3 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "4202000100300" + codigoBarras13);
                  }
                }
                #endregion
              }
              else if (tipoEtiqueta == 3)
              {
                #region Etiqueta Tipo 3 EPL2 - 2x33  - 3 x item
                if (itemCol == 1)
                {
                  cap.AppendLine("10120000070" + "0020" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0020" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0060" + ("R$ ") : "0055" + ("R$ ");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol1 = nomeProduto.Length < 15 ? "0030" : "0023";
                  cap.AppendLine("19120000040" + margItemCol1 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000000020" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("1" + simbologia + "4202000000020" + codigoBarras13);
                    // In type 3 the reference row also carries the 13-digit code as text when the
                    // barcode letter is "D".
                    cap.AppendLine("190200000260" + "020" + linhaReferencia + "   " + (simbologia == "D" ? codigoBarras13 : ""));
                  }
                }
                else if (itemCol == 2)
                {
                  cap.AppendLine("10120000070" + "0160" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0160" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0205" + ("R$ ") : "0200" + ("R$");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol2 = nomeProduto.Length < 15 ? "0190" : "0160";
                  cap.AppendLine("19120000040" + margItemCol2 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000000160" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("1" + simbologia + "4202000000160" + codigoBarras13);
                    cap.AppendLine("190200000260" + "160" + linhaReferencia + "   " + (simbologia == "D" ? codigoBarras13 : ""));
                  }
                }
                else if (itemCol == 3)
                {
                  cap.AppendLine("10120000070" + "0295" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0295" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0340" + ("R$ ") : "0335" + ("R$");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol3 = nomeProduto.Length < 15 ? "0320" : "0295";
                  cap.AppendLine("19120000040" + margItemCol3 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("1" + simbologia + "4203000000295" + codigoBarras13);
                  else
                  {
                    cap.AppendLine("190200000260" + "295" + linhaReferencia + "   " + (simbologia == "D" ? codigoBarras13 : ""));
                    cap.AppendLine("1" + simbologia + "4202000000300" + codigoBarras13);
                  }
                }
                #endregion
              }
              else if (tipoEtiqueta == 11 || tipoEtiqueta == 12) {
                #region Etiqueta Tipo 11 EPL2 - 2x33  - Código e Preço - 3 x item
                // Type 11 prints the code, the "A VISTA" price and, when the two-price parameter
                // is "S" and prec_unitario2 is above zero, a wholesale price. The parameter is
                // read again for each label.
                var precoVista = "A VISTA " + "R$ " + string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);
                var precoAtacado = "";
                if (Titanium.Utilitarios.GerenciadorParametros.ObterParametro(Titanium.Login.EmpresaRegistrada, Parametros.E_UTILIZA_DOIS_PRECOS_PRODUTO_SN) == "S" && produtoEtiqueta.prec_unitario2 > 0)
                  precoAtacado = "ATACADO R$ " + string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario2);
                if (itemCol == 1)
                {
                  if (tipoEtiqueta == 11) { 
                    cap.AppendLine("19000000034"+"0022"+" Ref.");
                    cap.AppendLine("19240000003"+"0020"+produtoEtiqueta.codi_barras);
                    cap.AppendLine("19000000008"+"0050"+precoVista);
                    cap.AppendLine("19000000000"+"0045"+precoAtacado);
                    // The barcode uses the last 8 digits of codigoBarras13. For example
                    // "0000001234567" gives "01234567".
                    cap.AppendLine("1D5303000160050"+codigoBarras13.Substring(5,8));
                  }
                }
                else if (itemCol == 2)
                {
                  if (tipoEtiqueta == 11) { 
                    cap.AppendLine("190000000340160 Ref.");
                    cap.AppendLine("192400000030158"+produtoEtiqueta.codi_barras);
                    cap.AppendLine("190000000080190"+precoVista);
                    cap.AppendLine("190000000000185"+precoAtacado);
                    cap.AppendLine("1D5303000160188"+codigoBarras13.Substring(5,8));
                  }
                }
                else if (itemCol == 3)
                {
                  if (tipoEtiqueta == 11) { 
                    cap.AppendLine("190000000340297 Ref.");
                    cap.AppendLine("192400000030295"+produtoEtiqueta.codi_barras);
                    cap.AppendLine("190000000080333"+precoVista);
                    cap.AppendLine("190000000000328"+precoAtacado);
                    cap.AppendLine("1D5303000160325"+codigoBarras13.Substring(5,8));
                  }
                }
                #endregion
              }
              else if (tipoEtiqueta == 7)
              {
                #region Etiqueta Tipo 7 EPL2 - 3x33  - 3 x item
                if (itemCol == 1)
                {
                  cap.AppendLine("10120000070" + "0020" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0020" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0060" + ("R$ ") : "0055" + ("R$ ");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol1 = nomeProduto.Length < 15 ? "0030" : "0023";
                  cap.AppendLine("19120000040" + margItemCol1 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    // With no reference row and letter "D", type 7 adds a "Cod." text with the key
                    // above the barcode. With "F", only the barcode is printed.
                    if (simbologia == "D")
                    {
                      cap.AppendLine("102300000300020" + "Cod. " + key);
                      cap.AppendLine("1" + simbologia + "4202000000020" + codigoBarras13);
                    }
                    else
                      cap.AppendLine("1" + simbologia + "4203000000020" + codigoBarras13);
                  }
                  else
                  {
                    cap.AppendLine("19000000034" + margItemCol1 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "4202000000020" + codigoBarras13);
                  }
                }
                else if (itemCol == 2)
                {
                  cap.AppendLine("10120000070" + "0160" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0160" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0205" + ("R$ ") : "0200" + ("R$");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol2 = nomeProduto.Length < 15 ? "0190" : "0160";
                  cap.AppendLine("19120000040" + margItemCol2 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    if (simbologia == "D")
                    {
                      cap.AppendLine("102300000300160" + "Cod. " + key);
                      cap.AppendLine("1" + simbologia + "4202000000160" + codigoBarras13);
                    }
                    else
                      cap.AppendLine("1" + simbologia + "4203000000160" + codigoBarras13);
                  }
                  else
                  {
                    cap.AppendLine("1" + simbologia + "4202000000160" + codigoBarras13);
                    cap.AppendLine("19000000034" + margItemCol2 + linhaReferencia);
                  }
                }
                else if (itemCol == 3)
                {
                  cap.AppendLine("10120000070" + "0295" + ldpEmpresa);
                  cap.AppendLine("10120000060" + "0295" + cntEmpresa);
                  if (produtoEtiqueta.prec_unitario1 > 0)
                  {
                    var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                    var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0340" + ("R$ ") : "0335" + ("R$");
                    cap.AppendLine("19" + fonte + "30000053" + valor + precoFormatado);
                  }
                  var margItemCol3 = nomeProduto.Length < 15 ? "0320" : "0295";
                  cap.AppendLine("19120000040" + margItemCol3 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    if (simbologia == "D")
                    {
                      cap.AppendLine("102300000300295" + "Cod. " + key);
                      cap.AppendLine("1" + simbologia + "4202000000295" + codigoBarras13);
                    }
                    else
                      cap.AppendLine("1" + simbologia + "4203000000295" + codigoBarras13);
                  }
                  else
                  {
                    cap.AppendLine("19000000034" + margItemCol3 + linhaReferencia);
                    cap.AppendLine("1" + simbologia + "4202000000300" + codigoBarras13);
                  }
                }
                #endregion
              }
              else if (tipoEtiqueta == 4 || tipoEtiqueta == 13)
              {
                #region Etiqueta Tipo 4 EPL2 - 2x33  - 3 x item
                // The price is reduced to digits and padded to 8. Under pt-BR, "1.234,50" becomes
                // "123450" and then "00123450".
                var preco = precoFormatado.Replace(".", "").Replace(",", "").PadLeft(8, '0');
                var tipoItem4 = 0;
                // Type 13 prints that digit string where type 4 prints "Cod." and the key; the two
                // layouts are otherwise the same.
                if (tipoEtiqueta == 13)
                {
                    tipoItem4 = 1;
                }
                if (itemCol == 1)
                {
                  var margItemCol1 = nomeProduto.Length < 15 ? "0030" : "0023";
                  cap.AppendLine("19120000050" + margItemCol1 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    if(tipoItem4 == 0)
                      cap.AppendLine("1923000001000"+"20Cod. "+key);
                    else 
                      cap.AppendLine("1923000001000"+"20"+preco);
                  }
                  else
                  {
                    cap.AppendLine("19020000034"+margItemCol1+linhaReferencia);
                    if(tipoItem4 == 0)
                      cap.AppendLine("1923000001000"+"20Cod. "+key);
                    else 
                      cap.AppendLine("1923000001000"+"20"+preco);
                  }
                  // Types 4 and 13 print the full trade name at the bottom of each column rather
                  // than the split ldpEmpresa and cntEmpresa.
                  cap.AppendLine("19110000005" + "0020" + Titanium.Login.EmpresaRegistrada.nome_fantasia);
                }
                else if (itemCol == 2)
                {
                  var margItemCol2 = nomeProduto.Length < 15 ? "0190" : "0160";
                  cap.AppendLine("19120000050" + margItemCol2 + (nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    if(tipoItem4 == 0)
                      cap.AppendLine("192300000100"+"160Cod. "+key);
                    else 
                      cap.AppendLine("192300000100"+"160"+preco);
                  }
                  else
                  {
                    cap.AppendLine("19020000034"+margItemCol2+linhaReferencia);
                    if(tipoItem4 == 0)
                      cap.AppendLine("192300000100"+"160Cod. "+key);
                    else 
                      cap.AppendLine("192300000100"+"160"+preco);
                  }
                  cap.AppendLine("19110000005"+"0160"+ Titanium.Login.EmpresaRegistrada.nome_fantasia);
                }
                else if (itemCol == 3)
                {
                  var margItemCol3 = nomeProduto.Length < 15 ? "0320" : "0295";
                  cap.AppendLine("19120000050"+margItemCol3+(nomeProduto.Length > 23 ? TrataString.RemoveAcentos(nomeProduto.Substring(0, 23)) : TrataString.RemoveAcentos(nomeProduto)));
                  if (string.IsNullOrEmpty(linhaReferencia))
                  {
                    if(tipoItem4 == 0)
                      cap.AppendLine("192300000100"+"295Cod. "+key);
                    else 
                      cap.AppendLine("192300000100"+"295"+preco);
                  }
                  else
                  {
                      cap.AppendLine("19020000034"+margItemCol3+linhaReferencia);
                    if(tipoItem4 == 0)
                      cap.AppendLine("192300000100"+"295Cod. "+key);
                    else 
                      cap.AppendLine("192300000100"+"295"+preco);
                  }
                  cap.AppendLine("19110000005"+"0295"+Titanium.Login.EmpresaRegistrada.nome_fantasia);
                }
                #endregion
              }
            }
            if (tipoImpressora == "ZPL")
            {
              // For ZPL the barcode symbology field is "E30" when
              // TrataString.VerificaDigitoEan(key) is true, otherwise "1".
              simbologia = TrataString.VerificaDigitoEan(key) ? "E30" : "1";
              if (tipoEtiqueta == 1)
              {
                #region Etiqueta Tipo 1 ZPL - 3 x item
                // Type 1 cuts the accent-free name to 23 characters. Columns start at fixed
                // positions near 35, 315 and 590, and the company words close each label.
                if (nomeProduto.Length > 23) nomeProduto = nomeProduto.Substring(0, 23);
                if (itemCol == 1)
                {
                  cap.AppendLine("A035,05,0,1,1,1,N,\"" + nomeProduto + "\"");
                  if (!string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("A035,20,0,1,1,1,N,\"" + linhaReferencia + "\"");
                  cap.AppendLine("A080,32,0,2,1,1,N,\" R$ " + precoFormatado + "\"");
                  // A short key is barcoded as is, padded to at least 6 digits. A 13-digit key
                  // uses the padded codigoBarras13 with the symbology chosen above.
                  if (key.Length < 13)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B060,50,0,1,2,3,52,N,\"" + key.PadLeft(6, '0') + "\"");
                    else
                      cap.AppendLine("B060,50,0,1,2,3,52,N,\"" + key + "\"");
                    cap.AppendLine("A100,105,0,2,1,1,N,\"" + key + "\"");
                  }
                  else
                  {
                    // A key of 13 or more digits is barcoded as codigoBarras13 with the chosen
                    // symbology, and the same digits are printed below it.
                    cap.AppendLine("B010,050,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A060,105,0,2,1,1,N,\"" + codigoBarras13 + "\"");
                  }
                  cap.AppendLine("A010,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                }
                else if (itemCol == 2)
                {
                  cap.AppendLine("A315,05,0,1,1,1,N,\"" + nomeProduto + "\"");
                  if (!string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("A315,20,0,1,1,1,N,\"" + linhaReferencia + "\"");
                  cap.AppendLine("A360,32,0,2,1,1,N,\" R$ " + precoFormatado + "\"");
                  if (key.Length < 13)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B340,50,0,1,2,3,52,N,\"" + key.PadLeft(6, '0') + "\"");
                    else
                      cap.AppendLine("B340,50,0,1,2,3,52,N,\"" + key + "\"");
                    cap.AppendLine("A380,105,0,2,1,1,N,\"" + key + "\"");
                  }
                  else
                  {
                    cap.AppendLine("B290,50,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A340,105,0,2,1,1,N,\"" + codigoBarras13 + "\"");
                  }
                  cap.AppendLine("A300,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                }
                else if (itemCol == 3)
                {
                  cap.AppendLine("A590,05,0,1,1,1,N,\"" + nomeProduto + "\"");
                  if (!string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("A590,20,0,1,1,1,N,\"" + linhaReferencia + "\"");
                  cap.AppendLine("A630,32,0,2,1,1,N,\" R$ " + precoFormatado + "\"");
                  if (key.Length < 13)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B610,50,0,1,2,3,52,N,\"" + key.PadLeft(6, '0') + "\"");
                    else
                      cap.AppendLine("B610,50,0,1,2,3,52,N,\"" + key + "\"");
                    cap.AppendLine("A650,105,0,2,1,1,N,\"" + key + "\"");
                  }
                  else
                  {
                    cap.AppendLine("B580,50,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A610,105,0,2,1,1,N,\"" + codigoBarras13 + "\"");
                  }
                  cap.AppendLine("A580,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                }
                #endregion
              }
              else if (tipoEtiqueta == 5)
              {
                #region Etiqueta Tipo 5 ZPL - 40x70  - vertical
                // Type 5 sets the row width to 2 while handling the first label, before the
                // row-end check, so every row holds two labels. Names are cut to 30 characters.
                itensLin = 2;
                if (nomeProduto.Length > 30)
                  nomeProduto = nomeProduto.Substring(0, 30);

                if (itemCol == 1)
                {
                  cap.AppendLine("A250,040,0,1,2,3,N,\"" + descricaoGrade + "\"");
                  cap.AppendLine("A080,125,0,2,2,3,R,\" " + ldpEmpresa + " " + cntEmpresa + " \"");
                  cap.AppendLine("A100,225,0,1,1,3,N,\"" + nomeProduto + "\"");
                  cap.AppendLine("A100,270,0,1,1,2,N,\"" + marcaFabricante + "\"");
                  // referenciaFabricante is printed only when linhaReferencia is non-empty.
                  // linhaReferencia can be non-empty from grade text alone, in which case an empty
                  // reference row is printed.
                  if (!string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("A100,310,0,1,1,2,N,\"" + referenciaFabricante + "\"");
                  if (key.Length < 13)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B180,350,0,1,2,3,52,N,\"" + key.PadLeft(6, '0') + "\"");
                    else
                      cap.AppendLine("B180,350,0,1,2,3,52,N,\"" + key + "\"");
                    cap.AppendLine("A180,405,0,2,2,2,N,\"" + key + "\"");
                    cap.AppendLine("A130,530,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + " Cód." + produtoEtiqueta.codi_barras + "\"");
                  }
                  else
                  {
                    cap.AppendLine("B120,350,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    // For a 13-digit key starting with "300", the readable text shows only
                    // characters 7 to 12, the product barcode. For example "3000012004567" shows
                    // "004567".
                    if (codigoBarras13.StartsWith("300"))
                      cap.AppendLine("A180,405,0,2,2,2,N,\"" + key.Substring(7, 6) + "\"");
                    else
                      cap.AppendLine("A160,405,0,2,1,2,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A110,530,0,1,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + " Cód." + produtoEtiqueta.codi_barras + "\"");
                  }
                  cap.AppendLine("A110,470,0,2,2,3,N,\" R$ " + precoFormatado + "\"");
                }
                else if (itemCol == 2)
                {
                  cap.AppendLine("A580,040,0,1,2,3,N,\"" + descricaoGrade + "\"");
                  cap.AppendLine("A440,125,0,2,2,3,R,\" " + ldpEmpresa + " " + cntEmpresa + " \"");
                  cap.AppendLine("A440,225,0,1,1,3,N,\"" + nomeProduto + "\"");
                  cap.AppendLine("A440,270,0,1,1,2,N,\"" + marcaFabricante + "\"");
                  if (!string.IsNullOrEmpty(linhaReferencia))
                    cap.AppendLine("A440,310,0,1,1,2,N,\"" + referenciaFabricante + "\"");
                  if (key.Length < 13)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B520,350,0,1,2,3,52,N,\"" + key.PadLeft(6, '0') + "\"");
                    else
                      cap.AppendLine("B520,350,0,1,2,3,52,N,\"" + key + "\"");
                    cap.AppendLine("A520,405,0,2,2,2,N,\"" + key + "\"");
                    cap.AppendLine("A480,530,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + " Cód." + produtoEtiqueta.codi_barras + "\"");
                  }
                  else
                  {
                    cap.AppendLine("B460,350,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    if (codigoBarras13.StartsWith("300"))
                      cap.AppendLine("A520,405,0,2,2,2,N,\"" + key.Substring(7, 6) + "\"");
                    else
                      cap.AppendLine("A500,405,0,2,1,2,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A450,530,0,1,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + " Cód." + produtoEtiqueta.codi_barras + "\"");
                  }
                  cap.AppendLine("A460,470,0,2,2,3,N,\" R$ " + precoFormatado + "\"");
                }
                #endregion
              }
              else if (tipoEtiqueta == 11 || tipoEtiqueta == 12)
              {
                #region Etiqueta Tipo 11 / 12 ZPL - Código e Preço - 3 x item
                if (itemCol == 1)
                {
                  if (tipoEtiqueta == 11)
                  {
                    cap.AppendLine("A040,05,0,2,1,2,N,\"Código\"");
                    cap.AppendLine("A130,05,0,2,1,2,N,\"" + key + "\"");
                    // A key under 6 characters is padded to 3 digits, which changes only 1- or
                    // 2-digit keys. Keys of 6 to 12 digits barcode the 13-digit padded form with
                    // symbology "1". Longer keys use the chosen symbology.
                    if (key.Length < 6)
                      cap.AppendLine("B060,40,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B040,50,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B010,050,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A030,100,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A020,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                  }
                  else if (tipoEtiqueta == 12)
                  {
                    // Type 12 puts the barcode at the top, then the "A VISTA" price and the code
                    // as text, with no company name.
                    if (key.Length < 6)
                      cap.AppendLine("B010,05,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B010,05,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B010,05,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A030,70,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A020,98,0,2,1,1,N,\"Cod." + key + "\"");
                  }
                }
                else if (itemCol == 2)
                {
                  if (tipoEtiqueta == 11)
                  {
                    cap.AppendLine("A320,05,0,2,1,2,N,\"Código\"");
                    cap.AppendLine("A410,05,0,2,1,2,N,\"" + key + "\"");
                    if (key.Length < 6)
                      cap.AppendLine("B340,40,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B320,50,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B290,50,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A310,100,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A300,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                  }
                  if (tipoEtiqueta == 12)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B290,05,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B290,05,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B290,05,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A310,070,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A300,098,0,2,1,1,N,\"Cod.:" + key + "\"");
                  }
                }
                else if (itemCol == 3)
                {
                  if (tipoEtiqueta == 11)
                  {
                    cap.AppendLine("A590,05,0,2,1,2,N,\"Código\"");
                    cap.AppendLine("A690,05,0,2,1,2,N,\"" + key + "\"");
                    if (key.Length < 6)
                      cap.AppendLine("B610,40,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B590,50,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B580,50,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A590,100,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A580,128,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                  }
                  if (tipoEtiqueta == 12)
                  {
                    if (key.Length < 6)
                      cap.AppendLine("B580,05,0,1,2,3,52,N,\"" + key.PadLeft(3, '0') + "\"");
                    else if (key.Length < 13)
                      cap.AppendLine("B580,05,0,1,1,2,52,N,\"" + codigoBarras13 + "\"");
                    else
                      cap.AppendLine("B580,05,0," + simbologia + ",2,2,52,N,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A590,70,0,2,1,1,N,\"A VISTA R$ " + precoFormatado + "\"");
                    cap.AppendLine("A580,98,0,2,1,1,N,\"Cod.:" + key + "\"");
                  }
                }
                #endregion
              }
            }
            itemCol++;
            // A row is sent when it is full or when the label is the last one. With 7 labels three
            // per row, rows go out after labels 3 and 6, and after label 7 with one column. EPL
            // rows end with "E", and ZPL rows end with "P1" and "CHR(10)".
            if (itemCol > itensLin || itemEmp == qtdeLarg - 1)
            {
              if (tipoImpressora == "EPL") cap.AppendLine("E");
              if (tipoImpressora == "ZPL")
              {
                cap.AppendLine("P1");
                cap.AppendLine("CHR(10)");
              }
              RawPrinterHelper.SendStringToPrinter(impressora, cap.ToString());
              itemCol = 1;
            }
            itemEmp++;
            // itemEmp reaching qtdeLarg (the listaLoop size) ends the loop after the last label.
            if (itemEmp == qtdeLarg) break;
          }
        }

        // The 1x50 model sends one label per print job. Only jewellery layout 1 adds content; any
        // other number sends just the header and closing commands.
        if (modeloEtiquetaComboBox.Text.Contains("1x50"))
        {
            foreach (var item in listaLoop) {
                var itemEtiq = item;
                var produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEtiq.codi_produto);
                var cap = new StringBuilder();            
                var linhaReferencia = "";
                // The text row starts with the product's reference. Grade parts come from the
                // request's navigation property, which only the single-product path fills. List
                // entries therefore carry no grade text here.
                if (produtoEtiqueta != null) linhaReferencia = string.IsNullOrEmpty(produtoEtiqueta.nume_referencia_fabricante) ? "" : "Ref: " + TrataString.RemoveAcentos(produtoEtiqueta.nume_referencia_fabricante);
                if (!GerenciadorObjetos.EstaNuloOuZero(item.codi_combinacao_grade))
                {
                    if (itemEtiq.ralritor_combinacao_grade != null)
                    {
                        if (itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_cor != null) linhaReferencia += " Cor:" + TrataString.RemoveAcentos(itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_cor.nome_grade_produto_cor);
                        if (itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_lote != null) linhaReferencia += " Lote:" + TrataString.RemoveAcentos(itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_lote.nome_grade_produto_lote);
                        if (itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_tamanho != null) linhaReferencia += " Tam:" + TrataString.RemoveAcentos(itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_tamanho.nome_grade_produto_tamanho);
                        if (itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_vencimento != null) linhaReferencia += " Vencto:" + TrataString.RemoveAcentos(itemEtiq.ralritor_combinacao_grade.ralritor_grade_produto_vencimento.nome_grade_produto_vencimento);

                    }
                }
                if (!string.IsNullOrEmpty(linhaReferencia)) linhaReferencia += " ";
                // The barcode is always appended as "Cod." with codi_barras. For example a
                // reference "AB1" and barcode 55 give "Ref: AB1 Cod.55".
                linhaReferencia += "Cod." + produtoEtiqueta.codi_barras;
                var precoFormatado = string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);

                if (tipoImpressora == "EPL")
                {
                  cap.AppendLine("\u0002L");
                  cap.AppendLine("H16");
                  cap.AppendLine("D11");
                  if (tipoEtiquetaJoias == 1)
                  {
                    // This layout barcodes codi_barras itself, zero-padded to 13, and never a
                    // grade key.
                    var simbologia = (TrataString.VerificaDigitoEan(produtoEtiqueta.codi_barras.ToString())) ? "F" : "D";
                    var codigoBarras13 = produtoEtiqueta.codi_barras.ToString().PadLeft(13,'0');
                    // With no extra information and no second price, a compact label prints the
                    // price, the name cut to 18 and the text row. Otherwise a second layout prints
                    // the name cut to 35, the extra information and both described prices.
                    if (String.IsNullOrEmpty(produtoEtiqueta.info_adicionais) && produtoEtiqueta.prec_unitario2 == 0)
                    {
                      if (produtoEtiqueta.prec_unitario1 > 0)
                      {
                        var fonte = produtoEtiqueta.prec_unitario1 < 1000 ? "2" : "1";
                        var valor = produtoEtiqueta.prec_unitario1 < 100 ? "0015" + ("R$ ") : "0010" + ("R$ ");
                        cap.AppendLine("19" + fonte + "20000000" + valor + precoFormatado);
                      }
                      var margItemCol9 = produtoEtiqueta.nome_produto.Length < 15 ? "0025" : "0008";
                      cap.AppendLine("19120000015" + margItemCol9 + (produtoEtiqueta.nome_produto.Length > 18 ? produtoEtiqueta.nome_produto.Substring(0, 18) : produtoEtiqueta.nome_produto));
                      // A text row of 11 or more characters uses a different command prefix. For
                      // example "Cod.1234" (8 characters) stays on the first prefix.
                      if (linhaReferencia.Length < 11) 
                        cap.AppendLine("192000000240105" + linhaReferencia);
                      else { 
                        cap.AppendLine("191000000240105" + linhaReferencia);
                      }
                      cap.AppendLine("1" + simbologia + "3201800000105" + codigoBarras13);
                    }
                    else
                    {
                      cap.AppendLine("191100000290010" + (produtoEtiqueta.nome_produto.Length > 35 ? produtoEtiqueta.nome_produto.Substring(0, 35) : produtoEtiqueta.nome_produto));
                      if (!String.IsNullOrEmpty(produtoEtiqueta.info_adicionais))
                      {
                        // Extra information of 11 or more characters is padded and cut to exactly
                        // 20 characters.
                        if (produtoEtiqueta.info_adicionais.Length < 11)
                          cap.AppendLine("192000000200010" + produtoEtiqueta.info_adicionais);
                        else
                          cap.AppendLine("191000000200010" + produtoEtiqueta.info_adicionais.PadRight(20, ' ').Substring(0, 20));
                      }
                      if (produtoEtiqueta.prec_unitario1 > 0) cap.AppendLine("19000000011" + "0010"+DescricaoPreco1 + " R$:" + string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1));
                      if (produtoEtiqueta.prec_unitario2 > 0) cap.AppendLine("19000000002" + "0010"+DescricaoPreco2 + " R$:" + string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario2));
                      cap.AppendLine("1" + simbologia + "3201800020095" + codigoBarras13);
                    }
                  }
                  cap.AppendLine("E");
                }
                if (tipoImpressora == "ZPL")
                {
                  cap.AppendLine("CHR(10)");
                  cap.AppendLine("S4");
                  cap.AppendLine("N");
                  if (tipoEtiquetaJoias == 1)
                  {
                    // ZPL jewellery: codes under 100000 have at most 5 digits and are barcoded
                    // padded to 5, with the code printed above. Larger codes use 13 padded digits
                    // and a different bar ratio.
                    if (produtoEtiqueta.codi_barras < 100000L)
                    {
                      cap.AppendLine("B280,18,0,1,2,3,52,N,\"" + produtoEtiqueta.codi_barras.ToString().PadLeft(5, '0') + "\"");
                      cap.AppendLine("A300,01,0,2,1,1,N,\"Cód.:" + produtoEtiqueta.codi_barras + "\"");
                    }
                    else
                    {
                      cap.AppendLine("B280,18,0,1,1,2,52,N,\"" + produtoEtiqueta.codi_barras.ToString().PadLeft(13, '0') + "\"");
                      cap.AppendLine("A280,01,0,2,1,1,N,\"" + produtoEtiqueta.codi_barras.ToString() + "\"");
                    }
                    // PadRight to 25 makes the two substrings always in range. For example
                    // "BRINCO" prints as "BRINCO" plus 8 spaces on the first row and 11 spaces on
                    // the second.
                    var nomeProduto = TrataString.Trunca(produtoEtiqueta.nome_produto, 25).PadRight(25, ' ');
                    cap.AppendLine("A480,01,0,2,1,1,N,\"" + nomeProduto.Substring(0, 14) + "\"");
                    cap.AppendLine("A480,23,0,2,1,1,N,\"" + nomeProduto.Substring(14, 11) + "\"");
                    cap.AppendLine("A480,38,0,2,1,1,N,\"--------------\"");
                    if (produtoEtiqueta.prec_unitario1 > 0)
                    {
                      // This price uses the "n2" format, so separators follow the current culture.
                      var val = string.Format("{0:n2}", produtoEtiqueta.prec_unitario1);
                      cap.AppendLine("A500,53,0,2,1,1,N,\"R$ \"");
                      cap.AppendLine("A530,53,0,2,1,1,N,\"" + val + "\"");
                    }
                  }
                  cap.AppendLine("P1");
                  cap.AppendLine("CHR(10)");
                }

                RawPrinterHelper.SendStringToPrinter(impressora, cap.ToString());
            }
        }

        // The gondola (IDG) model prints one label per job, and only for gondola layout 1. In EPL
        // the name is cut to 35 characters and the brand is printed when present.
        if (modeloEtiquetaComboBox.Text.Contains("IDG"))
        {
          foreach (var item in listaLoop)
          {
            var itemEtiq = item;
            var produtoEtiqueta = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEtiq.codi_produto);
            var cap = new StringBuilder();
            if (tipoEtiquetaGondola == 1)
            {
              if (tipoImpressora == "EPL")
              {
                cap.AppendLine("\u0002L");
                cap.AppendLine("H14");
                cap.AppendLine("D22");
                var tamanhoNome = produtoEtiqueta.nome_produto.Length > 35 ? 35 : produtoEtiqueta.nome_produto.Length;
                cap.AppendLine("190000000750021" + TrataString.RemoveAcentos(produtoEtiqueta.nome_produto.Substring(0, tamanhoNome)));
                if (produtoEtiqueta.geral_marca_fabricante != null)
                  cap.AppendLine("190000000550021" + TrataString.RemoveAcentos(produtoEtiqueta.geral_marca_fabricante.nome_marca_fabricante));
                cap.AppendLine("122200000240027R$");
                var precoFormatado = string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);
                // The price magnitude picks the price position: under 10, under 100, under 1000,
                // under 10000, or larger. For example 45.90 falls in the second band. From 1000 up
                // the unit rows also move.
                if (produtoEtiqueta.prec_unitario1 < 10)
                {
                  cap.AppendLine("122200000240115" + precoFormatado);
                  cap.AppendLine("131100000300245" + produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida);
                  if (produtoEtiqueta.geral_unidade_medida_embalagem != null) 
                    cap.AppendLine("190000000300285" + produtoEtiqueta.geral_unidade_medida_embalagem.unid_medida);
                }
                else if (produtoEtiqueta.prec_unitario1 < 100)
                {
                  cap.AppendLine("122200000240105" + precoFormatado);
                  cap.AppendLine("131100000300245" + produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida);
                  if (produtoEtiqueta.geral_unidade_medida_embalagem != null)
                    cap.AppendLine("190000000300285" + produtoEtiqueta.geral_unidade_medida_embalagem.unid_medida);
                }
                else if (produtoEtiqueta.prec_unitario1 < 1000)
                {
                  cap.AppendLine("122200000240095" + precoFormatado);
                  cap.AppendLine("131100000300245" + produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida);
                  if (produtoEtiqueta.geral_unidade_medida_embalagem != null)
                    cap.AppendLine("190000000300285" + produtoEtiqueta.geral_unidade_medida_embalagem.unid_medida);
                }
                else if (produtoEtiqueta.prec_unitario1 < 10000)
                {
                  cap.AppendLine("122200000240075" + precoFormatado);
                  cap.AppendLine("131100000300285" + produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida);
                  if (produtoEtiqueta.geral_unidade_medida_embalagem != null)
                    cap.AppendLine("190000000100285" + produtoEtiqueta.geral_unidade_medida_embalagem.unid_medida);
                }
                else
                {
                  cap.AppendLine("122200000240075" + precoFormatado);
                  cap.AppendLine("131100000300295" + produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida);
                  if (produtoEtiqueta.geral_unidade_medida_embalagem != null)
                    cap.AppendLine("190000000100295" + produtoEtiqueta.geral_unidade_medida_embalagem.unid_medida);
                }
                cap.AppendLine("190000000010110Cod.");
                cap.AppendLine("19000000001015" + "0" + produtoEtiqueta.codi_barras);
                // A trade name under 7 characters satisfies both tests and prints two company
                // rows. One of 7 to 17 characters prints one row. One of 18 or more prints the
                // first and second words on separate rows.
                if (Titanium.Login.EmpresaRegistrada.nome_fantasia.Length < 7)
                  cap.AppendLine("490000000150350" + TrataString.RemoveAcentos(Titanium.Login.EmpresaRegistrada.nome_fantasia));
                if (Titanium.Login.EmpresaRegistrada.nome_fantasia.Length < 18)
                  cap.AppendLine("400000000030350" + TrataString.RemoveAcentos(Titanium.Login.EmpresaRegistrada.nome_fantasia));
                else
                {
                  cap.AppendLine("400000000150310" + Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ')[0]);
                  cap.AppendLine("400000000180320" + Titanium.Login.EmpresaRegistrada.nome_fantasia.Split(' ')[1]);
                }           
                cap.AppendLine("E");
              }


              if (tipoImpressora == "ZPL")
              {
                // In ZPL the gondola margin replaces margEsquerda, and positions are padded to
                // three digits. With a margin of 20, the name starts at "070", "R$" at "220", the
                // price at "340" and the company at "460".
                margEsquerda = Titanium.Login.PontoDeAcesso.marg_esquerda_etiqueta_gondola;

                cap.AppendLine("CHR(10)");
                cap.AppendLine("S4");
                cap.AppendLine("N");
                var nomeProduto = TrataString.RemoveAcentos(produtoEtiqueta.nome_produto);
                if (nomeProduto.Length>38) nomeProduto = nomeProduto.Substring(0,38);
                var precoFormatado = string.Format("{0:###,###,##0.00}", produtoEtiqueta.prec_unitario1);
                var marcaFabricante = (produtoEtiqueta.geral_marca_fabricante == null ? "" : TrataString.RemoveAcentos(produtoEtiqueta.geral_marca_fabricante.nome_marca_fabricante));
                var unidadeMedida = produtoEtiqueta.geral_unidade_medida_unitaria.unid_medida;
                cap.AppendLine("A" + (margEsquerda + 50).ToString().PadLeft(3, '0') + ",005,0,1,2,5,N,\"" + nomeProduto + "\"");
                cap.AppendLine("A" + (margEsquerda + 50).ToString().PadLeft(3, '0') + ",065,0,1,1,2,N,\"" + marcaFabricante + "\"");
                cap.AppendLine("A" + (margEsquerda + 200).ToString().PadLeft(3, '0') + ",070,0,5,1,2,N,\"" + "R$"+"\"");
                cap.AppendLine("A" + (margEsquerda + 320).ToString().PadLeft(3, '0') + ",070,0,5,1,2,N,\"" + precoFormatado+"  "+unidadeMedida+"\"");
                cap.AppendLine("A" + (margEsquerda + 50).ToString().PadLeft(3, '0') + ",150,0,2,1,1,N,\"Codigo\"");
                cap.AppendLine("A" + (margEsquerda + 50).ToString().PadLeft(3, '0') + ",170,0,2,1,1,N,\"" + produtoEtiqueta.codi_barras + "\"");
                cap.AppendLine("A" + (margEsquerda + 440).ToString().PadLeft(3, '0') + ",170,0,2,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                cap.AppendLine("P1");
                cap.AppendLine("CHR(10)");
              }
              RawPrinterHelper.SendStringToPrinter(impressora, cap.ToString());
            }
          }
        }
        // The 1x80 packaging model sends one label per job and needs packaging layout 1 to add
        // content. It shares the header, key and reference rules of the 3x33 loop.
        if(modeloEtiquetaComboBox.Text.Contains("1x80"))
        {
          var ctd = 0;
            var cap = new StringBuilder();
            var nomeProduto = "";
            var precoFormatado = "";
            var key = "";
            var linhaReferencia = "";
            var referenciaFabricante = "";
            var marcaFabricante = "";
            foreach (var item in listaLoop) {
                var itemEtiq = item;
                var produtoItem = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemEtiq.codi_produto);
                cap = new StringBuilder();
                if (tipoImpressora == "EPL")
                {
                  cap.AppendLine("\u0002L");
                  cap.AppendLine("H16");
                  cap.AppendLine("D11");
                }
                if (tipoImpressora == "ZPL")
                {
                  cap.AppendLine("CHR(10)");
                  cap.AppendLine("S4");
                  cap.AppendLine("N");
                }
                nomeProduto = TrataString.RemoveAcentos(produtoItem.nome_produto);
                referenciaFabricante = string.IsNullOrEmpty(produtoItem.nume_referencia_fabricante) ? "" : "Ref:" + TrataString.RemoveAcentos(produtoItem.nume_referencia_fabricante);
                key = produtoItem.codi_barras.ToString();
                linhaReferencia = "";
                if (!GerenciadorObjetos.EstaNuloOuZero(item.codi_combinacao_grade))
                {
                  // Unlike the 3x33 loop, a product with a grade always gets the "300" grade key,
                  // whatever its barcode length.
                  key = "300" + item.codi_combinacao_grade.ToString().PadLeft(4, '0') + produtoItem.codi_barras.ToString().PadLeft(6, '0');
                  if (item.ralritor_combinacao_grade != null)
                  {
                    if (item.ralritor_combinacao_grade.ralritor_grade_produto_cor != null) linhaReferencia += "Cor:" + TrataString.RemoveAcentos(item.ralritor_combinacao_grade.ralritor_grade_produto_cor.nome_grade_produto_cor);
                    if (item.ralritor_combinacao_grade.ralritor_grade_produto_lote != null) linhaReferencia += " Lote:" + TrataString.RemoveAcentos(item.ralritor_combinacao_grade.ralritor_grade_produto_lote.nome_grade_produto_lote);
                    if (item.ralritor_combinacao_grade.ralritor_grade_produto_tamanho != null) linhaReferencia += " Tam:" + TrataString.RemoveAcentos(item.ralritor_combinacao_grade.ralritor_grade_produto_tamanho.nome_grade_produto_tamanho);
                    if (item.ralritor_combinacao_grade.ralritor_grade_produto_vencimento != null) linhaReferencia += " Vencto:" + TrataString.RemoveAcentos(item.ralritor_combinacao_grade.ralritor_grade_produto_vencimento.nome_grade_produto_vencimento);
                  }
                }
                if ((referenciaFabricante + linhaReferencia).Length > 23)
                  linhaReferencia = linhaReferencia.Trim().Length > 23 ? linhaReferencia.Trim().Substring(0, 23) : linhaReferencia.Trim();
                else
                  linhaReferencia = referenciaFabricante + linhaReferencia;
                precoFormatado = string.Format("{0:###,###,##0.00}", produtoItem.prec_unitario1);
                var codigoBarras13 = key.PadLeft(13, '0');
                var simbologia = "";
                if (tipoImpressora == "EPL")
                {
                  simbologia = TrataString.VerificaDigitoEan(key) ? "F" : "D";
                  if (tipoEtiquetaEmbalagem == 1)
                  {
                    cap.AppendLine("1900000006500" + "05" + ldpEmpresa);
                    cap.AppendLine("1900000005700" + "05" + cntEmpresa);
                    if (produtoItem.prec_unitario1 > 0)
                    {
                      var fonte = produtoItem.prec_unitario1 < 1000 ? "2" : "1";
                      var valor = produtoItem.prec_unitario1 < 100 ? "0055" + ("R$ ") : "0050" + ("R$ ");
                      cap.AppendLine("19" + fonte + "30000054" + valor + precoFormatado);
                    }
                    // EPL packaging layout places the company words, price and name at fixed
                    // positions. The barcode command changes when a reference row is present.
                    var margItemCol1 = produtoItem.nome_produto.Length < 15 ? "0025" : "0008";
                    cap.AppendLine("19120000039" + margItemCol1 + (produtoItem.nome_produto.Length > 23 ? produtoItem.nome_produto.Substring(0, 23) : produtoItem.nome_produto));
                    if (string.IsNullOrEmpty(linhaReferencia))
                      cap.AppendLine("1" + simbologia + "4203000020010" + codigoBarras13);
                    else
                    {
                      cap.AppendLine("19000000030" + margItemCol1 + linhaReferencia);
                      cap.AppendLine("1" + simbologia + "4202000020010" + codigoBarras13);
                    }
                  }
                }
                if (tipoImpressora.Contains("ZPL"))
                {
                  simbologia = TrataString.VerificaDigitoEan(key) ? "E30" : "1";
                  if (tipoEtiquetaEmbalagem == 1)
                  {
                    // In this layout referenciaFabricante is reused for the company CNPJ line, replacing the
                    // reference.
                    referenciaFabricante = string.IsNullOrEmpty(Titanium.Login.EmpresaRegistrada.nume_cnpj) ? "" : ("CNPJ " + TrataString.FormataCnpj(Titanium.Login.EmpresaRegistrada.nume_cnpj));
                    marcaFabricante = (produtoItem.geral_marca_fabricante == null ? "" : TrataString.RemoveAcentos(produtoItem.geral_marca_fabricante.nome_marca_fabricante));
                    if (nomeProduto.Length > 43)
                      nomeProduto = nomeProduto.Substring(0, 43);
                    // The font is chosen by name length after cutting to 43. Over 38 characters
                    // uses the smallest size, 20 to 38 a larger one, and up to 19 double width.
                    // For example a 25-character name takes the middle size.
                    if (nomeProduto.Length > 38)
                      cap.AppendLine("A115,05,0,3,1,1,N,\"" + nomeProduto + "\"");
                    else if (nomeProduto.Length > 19)
                      cap.AppendLine("A115,05,0,4,1,1,N,\"" + nomeProduto + "\"");
                    else
                      cap.AppendLine("A115,05,0,4,2,1,N,\"" + nomeProduto + "\"");
                    cap.AppendLine("A115,30,0,3,1,1,N,\"" + marcaFabricante + "\"");
                    if (!string.IsNullOrEmpty(linhaReferencia))
                      cap.AppendLine("A280,55,0,4,1,1,N,\"" + linhaReferencia + "\"");
                    cap.AppendLine("B250,090,0," + simbologia + ",3,3,72,B,\"" + codigoBarras13 + "\"");
                    cap.AppendLine("A255,210,0,4,1,1,N,\"" + ldpEmpresa + " " + cntEmpresa + "\"");
                    cap.AppendLine("A255,240,0,3,1,1,N,\""+referenciaFabricante+"\"");
                  }
                }

                if (tipoImpressora == "EPL") cap.AppendLine("E");
                if (tipoImpressora == "ZPL")
                {
                  cap.AppendLine("P1");
                  cap.AppendLine("CHR(10)");
                }
               RawPrinterHelper.SendStringToPrinter(impressora, cap.ToString());

                ctd++;
                // ctd counts labels sent and stops after qtdeLarg of them, which equals the
                // listaLoop size.
                if (ctd == qtdeLarg)
                    break;
            }
        }
        // Focus returns to the barcode box after the raw-command paths, ready for the next
        // product.
        produtoTextBox.Focus();
      }
    }

    /// <summary>
    /// Escape closes the window, which also handles the simulated Escape from the constructor. F9
    /// runs the confirm handler with null arguments.
    /// </summary>
    private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        Close(); e.Handled = true;
      }
      if (e.Key == Key.F9)
      {
        e.Handled = true;
        confirmarButton_Click(null, null);
      }
    }

    private void cancelarButton_Click(object sender, RoutedEventArgs e)
    {
      Close();
    }

    /// <summary>
    /// Reacts to a product choice by code. It returns quietly on a null selection, a non-integer or
    /// non-positive code, or a code with no product. Otherwise it copies the barcode into the text
    /// box and sets ProdutoAtual.
    /// </summary>
    private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (produtoComboBox == null || produtoComboBox.SelectedValue == null)
        return;
      var codigoProduto = 0;
      if (!Int32.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto))
        return;
      if (!(codigoProduto > 0)) return;
      var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
      if (produto == null) return;
      produtoTextBox.Text = produto.codi_barras.ToString();
      ProdutoAtual = produto.codi_produto;
      // The grade panel follows the product: shown and loaded with its combinations when any grade
      // flag (colour, size, lot, expiry) is set, hidden otherwise. This overrides the
      // constructor's parameter-based visibility.
      if (produto.stat_grade_cor.EhVerdadeiro() || produto.stat_grade_tamanho.EhVerdadeiro() || produto.stat_grade_lote.EhVerdadeiro() || produto.stat_grade_vencimento.EhVerdadeiro())
      {
        painelCombinacaoGrade.Visibility = Visibility.Visible;
        Ralritor.Movimento.VendaPdv.SelecaoItemVendaPdv.CarregarGradesCombinacoes(Ralritor.Movimento.VendaPdv.SelecaoItemVendaPdv.ListarGradesCombinacoesProduto(Contexto, produto.codi_produto), combinacaoGradeComboBox);
      }
      else
      {
        painelCombinacaoGrade.Visibility = Visibility.Collapsed;
      }
      // Stock is shown only for products other than type "S" that have a unit; otherwise the label
      // keeps its previous text.
      if (produto.tipo_produto != "S" && produto.geral_unidade_medida_unitaria != null)
      {
        estoqueProdutoLabel.Content = "Estoque : " + TrataString.FormataDecimais(produto.qtde_estoque_balcao) + " " + produto.geral_unidade_medida_unitaria.unid_medida;
      }
    }

    /// <summary>
    /// Refills the printer list for the chosen model. IDG forces one label per entry and rebinds
    /// the grid.
    /// </summary>
    private void modeloEtiquetaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
      if (modeloEtiquetaComboBox.SelectedValue == null)
        return;
      if (modeloEtiquetaComboBox.Text.Contains("IDG"))
      {
        foreach (var item in ListaEtiquetas)
        {
          item.qtdeEtiquetas = 1;
        }
        produtosDataGrid.ItemsSource = ListaEtiquetas;
      }

      // nomesImpressoras gathers every installed printer name into one string. It is used only to
      // test whether any name contains "LX".
      var nomesImpressoras = "";
      var nomeImpressoraPadrao = new PrinterSettings().PrinterName;
      try
      {
        foreach (var nomeImpressora in PrinterSettings.InstalledPrinters)
        {
          nomesImpressoras = nomesImpressoras + "   ----->  " + nomeImpressora + "\n";
        }

        // Counts of candidates per group, used below to decide whether the user may pick a
        // printer.
        Int16 impEpl = 00,
                impZebra = 00,
                impPimaco = 00;

        impressoraComboBox.Items.Clear();
        foreach (string nomeImpressora in PrinterSettings.InstalledPrinters)
        {
          string nome = nomeImpressora.ToUpper();

          // Only one EPSON or LX printer is listed. An LX printer is preferred if any
          // installed printer has LX in its name.
          if (modeloEtiquetaComboBox.Text.Contains("5x26") || modeloEtiquetaComboBox.Text.Contains("Strip"))
          {
            // For 5x26 and Strip models only one printer is listed. It is the first EPSON or LX
            // name when no installed name has "LX", otherwise the first LX name. The loop stops at
            // the first addition.
            if ((nome.Contains("EPSON")) || (nome.Contains("LX")))
            {
              var nomeultimo = nome.Trim();
              if (!nomesImpressoras.ToUpper().Contains("LX")) impressoraComboBox.Items.Add(nomeImpressora);
              else if (nomeultimo.ToUpper().Contains("LX")) impressoraComboBox.Items.Add(nomeImpressora);

              if (impressoraComboBox.Items.Count > 0) break;
            }
          }
          else if (modeloEtiquetaComboBox.Text.Contains("70x30") || modeloEtiquetaComboBox.Text.Contains("PIMACO Mod.348 A4"))
          {
            // Report models list every printer except names matching the label, thermal and fax
            // substrings, and count them in impPimaco.
            if ((nome.Contains("LX-300") ||  (nome.Contains("ARGOX")) || (nome.Contains("L42")) || (nome.Contains("ZEBRA")) || (nome.Contains("ZDESIGNER")) || (nome.Contains("2844")) || (nome.Contains("TLP")) || (nome.Contains("MP-"))  || (nome.Contains("SWEDA")) || (nome.Contains("FAX")) || (nome.Contains("HONEYWELL"))))
            {
              continue;
            }
            impressoraComboBox.Items.Add(nomeImpressora);
            impPimaco++;

          }
          else
          {
            // Other models list names from the EPL and ZPL groups. A name matching both groups is
            // added twice and counted in both.
            if ((nome.Contains("ARGOX")) || (nome.Contains("L42")))
            {
              impressoraComboBox.Items.Add(nomeImpressora);
              impEpl++;
            }

            if ((nome.Contains("ZEBRA")) || (nome.Contains("ZDESIGNER")) || (nome.Contains("2844")) || (nome.Contains("TLP")) || (nome.Contains("HONEYWELL")))
            {
              impressoraComboBox.Items.Add(nomeImpressora);
              impZebra++;
            }
          }
        }
        // The printer combo is enabled when there is a real choice: more than one in a group, one
        // of each raw group, or more than one report printer. With more than one report printer
        // the default printer's entry is looked for by name.
        if ((impEpl > 1) || (impZebra > 1) || ((impEpl == 1) && (impZebra == 1)) || (impPimaco > 1))
        {
          impressoraComboBox.IsEnabled = true;
          if (impPimaco > 1)
          {
            for (int xx = 0; xx < impressoraComboBox.Items.Count; xx++)
            {
              var impSelec = impressoraComboBox.Items[xx].ToString();
              if (impSelec == nomeImpressoraPadrao)
              {
                impressoraComboBox.SelectedIndex = xx;
                break;
              }
            }
          }
        }
        else
        {
          impressoraComboBox.IsEnabled = false;
        }
        // The method ends with the first listed printer selected.
        impressoraComboBox.SelectedIndex = 0;
      }
      catch (Exception) { MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", não foi possível identificar as Impressoras instaladas.", CorFundo.Amarela); }
    }

    /// <summary>
    /// Removes the selected grid row from ListaEtiquetas. ItemsSource is detached and reattached
    /// because a List raises no change notifications, so the grid would not refresh otherwise.
    /// </summary>
    private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
    {
      var itemSelecionado = produtosDataGrid.SelectedItem as ItemProdutos; if (itemSelecionado == null) return;
      produtosDataGrid.ItemsSource = null;
      ListaEtiquetas.Remove(itemSelecionado);
      produtosDataGrid.ItemsSource = ListaEtiquetas;
    }

    private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
    {
      if (produtoComboBox.SelectedValue == null) return;
      var codigoProduto = 0; 
      Int32.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);
      var codigoGrade = 0;
      // The grade code is read only when the grade panel is visible and a grade is picked;
      // otherwise it stays 0, meaning no grade.
      if (painelCombinacaoGrade.Visibility == Visibility.Visible && combinacaoGradeComboBox.SelectedValue != null) Int32.TryParse(combinacaoGradeComboBox.SelectedValue.ToString(), out codigoGrade);

      // The same product with the same grade cannot be added twice. The same product with a
      // different grade is allowed.
      if (ListaEtiquetas.Any(p => p.codigoProduto == codigoProduto && p.codigoGrade == codigoGrade))
      {
        MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", esse Produto já foi selecionado.", CorFundo.Amarela);
        produtoTextBox.Focus();
        return;
      }
      // The grid is detached before the add and reattached after, even when the product is not
      // found and nothing is added.
      produtosDataGrid.ItemsSource = null;
      var produtoAtual = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == codigoProduto);
      if (produtoAtual != null)
      {
        short qtdeEtq = 0;
        // The count is parsed as short; text that does not parse gives 0 labels for the entry.
        short.TryParse(etiquetasImprimirTextBox.Text, out qtdeEtq);
        var novoItemLista = new ItemProdutos()
        {
          codigoProduto      = produtoAtual.codi_produto,
          numeroCodigoBarras = produtoAtual.codi_barras.ToString(),
          nomeProduto        = produtoAtual.nome_produto,
          referenciaFabricante = string.IsNullOrEmpty(produtoAtual.nume_referencia_fabricante) ? "" : produtoAtual.nume_referencia_fabricante,
          marcaFabricante      = produtoAtual.geral_marca_fabricante == null ?"" : produtoAtual.geral_marca_fabricante.nome_marca_fabricante,
          precoUnitarioVenda = produtoAtual.prec_unitario1,
        };
        var combinacaoGrade = Contexto.ralritor_combinacao_grade.FirstOrDefault(p => p.codi_combinacao_grade == codigoGrade);
        novoItemLista.codigoGrade = codigoGrade;
        novoItemLista.nomeGrade = combinacaoGrade == null ? "" : combinacaoGrade.nome_combinacao_grade;
        novoItemLista.qtdeEtiquetas = qtdeEtq;
        ListaEtiquetas.Add(novoItemLista);
      }
      // The total label shows the sum of all entries' counts.
      totalEtiquetasLabel.Content = ListaEtiquetas.Sum(p => p.qtdeEtiquetas) + " Etiquetas";
      produtosDataGrid.ItemsSource = ListaEtiquetas;


      // Beyond 7 rows, the grid scrolls to the last added row.
      if (produtosDataGrid.Items.Count > 7)
      {
        produtosDataGrid.ScrollIntoView(produtosDataGrid.Items.GetItemAt(produtosDataGrid.Items.Count - 1));
        produtosDataGrid.UpdateLayout();
      }

      incluirButton.Focus();
      produtoTextBox.Focus();
    }

    /// <summary>
    /// Dims the owner window while this one is active, then focuses the next input: the barcode box
    /// for an empty list, the count box when the first entry has zero labels, otherwise the confirm
    /// button.
    /// </summary>
    private void Window_Activated(object sender, EventArgs e)
    {
      if (Owner != null) Owner.Opacity = .3;
      if (ListaEtiquetas.Count == 0)
      {
        produtoTextBox.Focus();
        return;
      }
      if (ListaEtiquetas.First().qtdeEtiquetas == 0)
        etiquetasImprimirTextBox.Focus();
      else
        confirmarButton.Focus();
    }

    /// <summary>
    /// Restores the owner's opacity dimmed in Window_Activated.
    /// </summary>
    private void Window_Deactivated(object sender, EventArgs e)
    {
      if (Owner != null) Owner.Opacity = 1;
    }

    /// <summary>
    /// Clears the previous product's stock text whenever the barcode box gets focus.
    /// </summary>
    private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
    {
      estoqueProdutoLabel.Content = "";
    }
  }
}
