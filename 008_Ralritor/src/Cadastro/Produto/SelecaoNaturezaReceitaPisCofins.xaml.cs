/*
 * WPF dialog that bulk-assigns a PIS/COFINS revenue nature and a tax combination to every product
 * matching the filter held in the static fields of SelecaoFiltroProduto (department, combination
 * and NCM). On load it shows the filter and preselects its combination. It also fills the nature
 * combo with only the natures whose situation matches the chosen combination's PIS output
 * situation. Both codes are exposed as bound properties backed by static fields. The apply step
 * confirms with the user, rewrites the matching products and saves them through the shared
 * Contexto.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins;
using Titanium;
using Titanium.Controles;
using static Titanium.Login;
using static Titanium.Controles.CorFundo;
using static Titanium.Controles.MensagemAlerta;
using static Titanium.Utilitarios.GerenciadorParametros;

namespace Ralritor.Cadastro.Produto
{
   public partial class SelecaoNaturezaReceitaPisCofins : INotifyPropertyChanged
   {
      #region Variaveis

      /// <summary>
      /// Entity context supplied by the caller; the product changes are saved through it, so they
      /// land in whatever unit of work the caller owns.
      /// </summary>
      public RalritorEntidades Contexto;

      #endregion

      #region Propriedades

      public short CodigoNaturezaReceita
      {
         get => NaturezaReceitaAtual;
         // Writes the shared static field and raises the change so the bound combo follows.
         set
         {
            NaturezaReceitaAtual = value;
            PropertyChanged(this, new PropertyChangedEventArgs("CodigoNaturezaReceita"));
         }
      }

      public short CodigoCombinacaoTributaria
      {
         get => CombinacaoTributariaAtual;
         set
         {
            CombinacaoTributariaAtual = value;
            PropertyChanged(this, new PropertyChangedEventArgs("CodigoCombinacaoTributaria"));
         }
      }

      #endregion

      #region MyRegion

      /// <summary>
      /// Static, so the chosen codes are shared by every instance and survive between openings of
      /// the dialog.
      /// </summary>
      public static short NaturezaReceitaAtual;
      public static short CombinacaoTributariaAtual;

      /// <summary>
      /// Starts with an empty delegate so the property setters can raise the event without a null
      /// check.
      /// </summary>
      public event PropertyChangedEventHandler PropertyChanged = delegate { };

      #endregion

      #region Construtores

      public SelecaoNaturezaReceitaPisCofins(RalritorEntidades contexto)
      {
         // Clears any busy cursor left by the caller; DataContext is set before
         // InitializeComponent so the XAML bindings resolve against this instance.
         Mouse.OverrideCursor = null;
         DataContext = this;
         Contexto = contexto;
         InitializeComponent();
      }

      #endregion

      #region Operações

      private void Window_Loaded(object sender, RoutedEventArgs e)
      {
         ncmLabel.Content = "TODOS";
         if (SelecaoFiltroProduto.NcmAtual != 0)
         {
            var ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.codi_ncm == SelecaoFiltroProduto.NcmAtual);
            ncmLabel.Content = ncm == null
               ? "?? NÃO LOCALIZADO"
               : ncm.nume_codigo_ncm + "-" + ncm.desc_ncm;
         }

         departamentoLabel.Content =
            Contexto.ralritor_departamento_produto.FirstOrDefault(
               p => p.codi_departamento_produto == SelecaoFiltroProduto.DepartamentoAtual)
                    .nome_departamento_produto;
         // Preselects the filter's combination, then builds the nature list for it.
         combinacaoTributariaComboBox.SelectedValue = SelecaoFiltroProduto.CombinacaoTributariaAtual;
         carregaListaNaturezaReceita();
      }

      private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
      {
         if (e.Key == Key.Escape)
         {
            e.Handled = true;
            // Escape hides the dialog and F9 applies, sharing the button handlers.
            cancelarButton_Click(null, null);
         }
         if (e.Key == Key.F9)
         {
            aplicarButton_Click(null, null);
            e.Handled = true;
         }
      }

      private void cancelarButton_Click(object sender, RoutedEventArgs e)
      {
         // Hides rather than closes, so the same window instance stays reusable.
         Hide();
      }

      private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
      {
         // Restores the owner's full opacity when the dialog actually closes.
         if (Owner != null) Owner.Opacity = 1;
      }

      #endregion

      private void aplicarButton_Click(object sender, RoutedEventArgs e)
      {
         if (naturezaReceitaComboBox.SelectedValue == null) naturezaReceitaComboBox.Focus();
         else
         {
            // A nature code of 0 clears the nature on the filtered products, so it needs its own
            // confirmation before going on.
            if (CodigoNaturezaReceita == 0)
            {
               if (Pergunta(UsuarioRegistrado.nome_usuario + ", Você confirma a REMOÇÃO da Natureza da Receita dos produtos filtrados",VERMELHO)!=BotaoSelecao.SIM )
               {
                  naturezaReceitaComboBox.Focus();
                  return;
               }
            }
            if (CodigoCombinacaoTributaria == 0)
            {
               Exibe(UsuarioRegistrado.nome_usuario + ", Informe a Combinação Tributária para Aplicar aos PRODUTOS filtrados", AMARELO);
               combinacaoTributariaComboBox.Focus();
            }
            else if (Pergunta(
                        UsuarioRegistrado.nome_usuario + ", essa alteração é irreversível !\nPosso continuar ?",
                        VERMELHO) == BotaoSelecao.SIM)
            {
               // Products are selected by the original filter's combination, not the new one, and
               // an NCM filter of 0 matches every NCM. For example, department 3, combination 12
               // and NCM 0 update every department-3 product that still has combination 12.
               var produtos = Contexto.ralritor_produto.Where(p =>
                    p.codi_departamento_produto == SelecaoFiltroProduto.DepartamentoAtual
                    && p.codi_combinacao_tributaria == SelecaoFiltroProduto.CombinacaoTributariaAtual
                    && (SelecaoFiltroProduto.NcmAtual == 0 || p.codi_ncm == SelecaoFiltroProduto.NcmAtual))
                 .ToList();
               foreach (var produto in produtos)
               {
                  produto.codi_natureza_receita_pis_cofins = CodigoNaturezaReceita;
                  produto.codi_combinacao_tributaria = CodigoCombinacaoTributaria;
               }
               // One SaveChanges persists all the edits. The count shown after closing is the
               // number of products matched.
               Contexto.SaveChanges();
               Close();
               Exibe(UsuarioRegistrado.nome_usuario+ ", alteração concluída. Aplicada a "+produtos.Count+ " Produtos",VERDE);
            }
         }
      }

      private void Window_Activated(object sender, EventArgs e)
      {
         naturezaReceitaComboBox.Focus();
      }

      private void naturezaReceitaButton_Click(object sender, RoutedEventArgs e)
      {
         var popupPesquisaCodigoDescricao =
            new ListaNaturezaReceitaPisCofins(Contexto)
            {
               ListaBaseTela =
               {
                  AbertaComoPopup = true,
                  ComboBoxRetornoPesquisa = naturezaReceitaComboBox,
                  TipoComboBoxItem = typeof(Utilitarios.NaturezaReceitaPisCofinsItem)
               }
            };
         // The popup writes its pick straight into the nature combo, then the list is rebuilt so
         // it stays limited to the current combination.
         new Popup(popupPesquisaCodigoDescricao, GetWindow(this)).ShowDialog();
         carregaListaNaturezaReceita();
      }

      private void carregaListaNaturezaReceita()
      {
         // Uses this window's combination to find the PIS output situation; throws if
         // that combination has no row.
         var codigoCombinacaoSelecionada = CodigoCombinacaoTributaria;
         var cstPisCofinsSelecionado = Contexto.fiscal_st_combinacao
            .FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacaoSelecionada).fiscal_st_pis_saida;
         // The current selection is read before ItemsSource is replaced and set again afterwards,
         // so rebuilding the list keeps the user's pick. If the value does not parse, it stays 0.
         short codigoNatureza = 0;
         if (naturezaReceitaComboBox.SelectedValue != null)
            short.TryParse(naturezaReceitaComboBox.SelectedValue.ToString(), out codigoNatureza);
         var itemCaixaCombinacao =
            new Utilitarios.NaturezaReceitaPisCofinsItem(p =>
                  p.fiscal_st_pis_cofins.codi_situacao_tributaria == cstPisCofinsSelecionado.codi_situacao_tributaria, "")
               .ListaItens;
         naturezaReceitaComboBox.ItemsSource = itemCaixaCombinacao;
         naturezaReceitaComboBox.SelectedValue = codigoNatureza;
      }

      private void combinacaoTributariaComboBox_LosKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
      {
         // The nature panel only appears when the company parameter for SPED contributions is "S".
         if (EmpresaRegistrada.ObterParametro(Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) != "S")
         {
            NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;
            return;
         }
         if ((combinacaoTributariaComboBox == null) || (combinacaoTributariaComboBox.SelectedValue == null)) return;
         // Unlike carregaListaNaturezaReceita, this reads the combination from the combo itself,
         // and it returns quietly when that combination has no row.
         var codigoCombinacao = short.Parse(combinacaoTributariaComboBox.SelectedValue.ToString());
         var combinacao = Contexto.fiscal_st_combinacao
            .FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacao);
         if (combinacao == null) return;
         short codigo;
         short.TryParse(combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, out codigo);
         // Only PIS output situations 4 to 9 inclusive show the nature panel. For example, "06"
         // parses to 6 and shows it, while "01" gives 1 and hides it. A non-numeric code fails to
         // parse, leaves 0 and hides it.
         if ((codigo < 4) || (codigo > 9))
         {
            NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;
            return;
         }
         NaturezaReceitaStackPanel.Visibility = Visibility.Visible;
         // Keeps the selected nature across the list rebuild, the same way as in
         // carregaListaNaturezaReceita.
         short codigoNatureza = 0;
         if (naturezaReceitaComboBox.SelectedValue != null)
            short.TryParse(naturezaReceitaComboBox.SelectedValue.ToString(), out codigoNatureza);
         var itemCaixaCombinacao =
            new Utilitarios.NaturezaReceitaPisCofinsItem(p =>
                  p.fiscal_st_pis_cofins.codi_situacao_tributaria == combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, "")
               .ListaItens;
         naturezaReceitaComboBox.ItemsSource = itemCaixaCombinacao;
         naturezaReceitaComboBox.SelectedValue = codigoNatureza;
      }

      private void combinacaoTributariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
      {
         // Reruns the focus-loss logic whenever the combo's binding pushes a new value, so
         // visibility and the nature list follow the new combination.
         combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
      }

      private void combinacaoTributariaButton_Click(object sender, RoutedEventArgs e)
      {
         var lct = new ListaCombinacaoTributaria(Contexto)
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               ComboBoxRetornoPesquisa = combinacaoTributariaComboBox,
               TipoComboBoxItem = typeof(Utilitarios.CombinacaoTributariaItem)
            }
         };
         // The chosen combination is returned into combinacaoTributariaComboBox through
         // ComboBoxRetornoPesquisa.
         new Popup(lct, GetWindow(this)).ShowDialog();
      }
   }
}
