using System;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Titanium.Controles;
using static Titanium.Login;
using static Titanium.Controles.CorFundo;
using static Titanium.Controles.MensagemAlerta;

namespace Ralritor.Cadastro.Produto
{
   /// <summary>
   /// "Trocar NCM" of the product list: moves every product registered under one NCM to another.
   /// </summary>
   public partial class SelecaoNcmSubstituir
   {
      public RalritorEntidades Contexto;

      public SelecaoNcmSubstituir(RalritorEntidades contexto)
      {
         Mouse.OverrideCursor = null;
         Contexto = contexto;
         InitializeComponent();
      }

      private void Window_Activated(object sender, EventArgs e)
      {
         if (string.IsNullOrEmpty(ncmAtualTextBox.Text)) ncmAtualTextBox.Focus();
      }

      private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
      {
         if (e.Key == Key.Escape)
         {
            e.Handled = true;
            cancelarButton_Click(null, null);
         }
         if (e.Key == Key.F9)
         {
            e.Handled = true;
            aplicarButton_Click(null, null);
         }
      }

      private void cancelarButton_Click(object sender, RoutedEventArgs e)
      {
         Close();
      }

      private fiscal_ncm ObterNcm(string numero)
      {
         numero = (numero ?? "").Trim();
         return numero == "" ? null : Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == numero);
      }

      private void ncmTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
      {
         var ncm = ObterNcm((sender as System.Windows.Controls.TextBox).Text);
         var descricao = ncm == null ? "" : ncm.desc_ncm;
         if (sender == ncmAtualTextBox) ncmAtualLabel.Content = descricao;
         else ncmNovoLabel.Content = descricao;
      }

      private void ncmAtualPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         PesquisaNcm(ncmAtualTextBox);
      }

      private void ncmNovoPesquisaButton_Click(object sender, RoutedEventArgs e)
      {
         PesquisaNcm(ncmNovoTextBox);
      }

      private void PesquisaNcm(Titanium.Controles.TextBox retorno)
      {
         var novaTela = new ListaNcm(Contexto)
         {
            ListaBaseTela =
            {
               AbertaComoPopup = true,
               TextBoxRetornoPesquisa = retorno,
               NomeCampoRetornoPesquisa = "nume_codigo_ncm"
            }
         };
         new Popup(novaTela, GetWindow(this)).ShowDialog();
         ncmTextBox_LostKeyboardFocus(retorno, null);
      }

      private void aplicarButton_Click(object sender, RoutedEventArgs e)
      {
         var ncmAtual = ObterNcm(ncmAtualTextBox.Text);
         if (ncmAtual == null)
         {
            Exibe(UsuarioRegistrado.nome_usuario + ", informe um NCM atual cadastrado.", AMARELO);
            ncmAtualTextBox.Focus();
            return;
         }
         var ncmNovo = ObterNcm(ncmNovoTextBox.Text);
         if (ncmNovo == null || ncmNovo.codi_ncm == ncmAtual.codi_ncm)
         {
            Exibe(UsuarioRegistrado.nome_usuario + ", informe um novo NCM cadastrado e diferente do atual.", AMARELO);
            ncmNovoTextBox.Focus();
            return;
         }
         if (Pergunta(UsuarioRegistrado.nome_usuario + ", os produtos do NCM " + ncmAtual.nume_codigo_ncm + " passarão para o NCM " +
                      ncmNovo.nume_codigo_ncm + ".\nPosso continuar ?", VERMELHO) != BotaoSelecao.SIM) return;
         var produtos = Contexto.ralritor_produto.Where(p => p.codi_ncm == ncmAtual.codi_ncm).ToList();
         foreach (var produto in produtos)
            produto.codi_ncm = ncmNovo.codi_ncm;
         Contexto.SaveChanges();
         Close();
         Exibe(UsuarioRegistrado.nome_usuario + ", alteração concluída. Aplicada a " + produtos.Count + " Produtos", VERDE);
      }
   }
}
