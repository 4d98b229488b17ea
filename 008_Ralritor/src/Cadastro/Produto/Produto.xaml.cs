/*
 * Handles the UI events of a product detail panel whose view's current item is a ralritor_produto.
 * It keeps the pet-service checkboxes mutually exclusive, shows previous prices when price fields
 * get focus, steers focus between fields and opens the label dialog for the current product. Price
 * and tax-combination fields are unlocked only after a permission check, which also puts the
 * parent DetalheBase into editing mode. Inactivation copies the product into
 * ralritor_produto_inativo through the Entity context, saves it, and then removes the original row
 * with a direct MySQL DELETE. Each handler reads View.CurrentItem when it runs, so it acts on
 * whichever row the view points at at that moment.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using StackPanel = System.Windows.Controls.StackPanel;
using Titanium.Utilitarios;
using Ralritor.Cadastro.Produto.Relatorios;

namespace Ralritor.Cadastro.Produto
{
    /// <summary>
    /// Interaction logic for Produto.xaml
    /// </summary>
    public partial class GridDetalheProduto : IDetalheGrid
    {
        /// <summary>
        /// When the sender becomes checked, this handler clears the other four boxes. Nothing here
        /// re-checks a box, so unchecking the one that is checked leaves all five off.
        /// </summary>
        private void statAtendPetCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Checked can fire while the XAML is still loading, before every named checkbox field
            // is assigned. The handler therefore does nothing until all five exist.
            if (statBanhoPetCheckBox == null || statTosaPetCheckBox == null || statClinicoPetCheckBox == null || statVacinaPetCheckBox == null ||
                statVermifugoPetCheckBox == null) return;

            //Faz com que somente uma das checkbox de tipo de atendimento em petshop fique sempre marcada (o clique afeta as outras)
            if (sender.Equals(statBanhoPetCheckBox))
                 statVermifugoPetCheckBox.IsChecked = statVacinaPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked = false;
            else if (sender.Equals(statTosaPetCheckBox))
                statBanhoPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked = statVacinaPetCheckBox.IsChecked = false;
            else if (sender.Equals(statClinicoPetCheckBox))
                statBanhoPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = statVacinaPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked = false;
            else if (sender.Equals(statVacinaPetCheckBox))
                statBanhoPetCheckBox.IsChecked = statVermifugoPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked = false;
            else if (sender.Equals(statVermifugoPetCheckBox))
                statBanhoPetCheckBox.IsChecked = statVacinaPetCheckBox.IsChecked = statClinicoPetCheckBox.IsChecked = statTosaPetCheckBox.IsChecked = false;
        }

        #region Quando os controles de precoCompra ganham foco -> mostra o preço anterior

        /// <summary>
        /// This is one of three focus handlers that all route to mostraPrecoAnterior. Nothing in
        /// this code hides the panels again, so once shown they stay visible.
        /// </summary>
        private void precoCompraTextFocus_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }

        /// <summary>
        /// Both previous-price panels become visible. The packaging cost label is shown only when
        /// VendeProdutoPorEmbalagem is true; otherwise its visibility is left as it was.
        /// </summary>
        private void mostraPrecoAnterior()
        {
            StackPanel psc = painelPrecoAntCompra, psv = painelPrecoAntVenda;
            Visibility v = psv.Visibility = psc.Visibility = Visibility.Visible;
            if (VendeProdutoPorEmbalagem) precoCompraAntEmbLabel.Visibility = Visibility.Visible;
        }

        private void percentualPrecoUnitario1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }

        private void precoUnitario1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            mostraPrecoAnterior();
        }
        #endregion

        /// <summary>
        /// A freight percentage means nothing without a cost price, so the field is skipped when
        /// prec_compra is zero.
        /// </summary>
        private void percFreteTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            //Se preço de compra é 0 & percFreteTextBox tem foco -> joga foco para percentualPrecoUnitario1TextBox
            ralritor_produto prod = View.CurrentItem as ralritor_produto;
            // Example: for a product with prec_compra 0, tabbing into the freight box zeroes
            // perc_preco_unitario1 and lands the cursor on percentualPrecoUnitario1TextBox
            // instead.
            if (prod.prec_compra == 0)
            {
                prod.perc_preco_unitario1 = 0;
                percentualPrecoUnitario1TextBox.Focus();
            }
        }

        /// <summary>
        /// Builds a one-item list from the current product and opens the label selection dialog
        /// modally. Without a current product it does nothing.
        /// </summary>
        private void EtiquetaButton_Click(object sender, RoutedEventArgs e)
        {
            #region Bloco que pega os dados do produto atual -> cria objeto ItemProduto -> coloca ItemProduto em lista de ItemProdutos

            ralritor_produto produto = View.CurrentItem as ralritor_produto;
            if (produto == null) return;

            List<ItemProdutos> tabelaProdutos = new List<ItemProdutos>
            {new ItemProdutos
                 {
                     // The item carries grade code 0 and an empty grade name, and asks for as many
                     // labels as qtde_estoque_inicial holds.
                     codigoProduto = produto.codi_produto,
                     nomeProduto = produto.nome_produto,
                     numeroCodigoBarras = produto.codi_barras.ToString(),
                     codigoGrade = 0,
                     nomeGrade = "",
                     qtdeEtiquetas = produto.qtde_estoque_inicial
                 }
            };

            #endregion

            // Setting Owner keeps the dialog above the host window, and ShowDialog blocks this
            // handler until the dialog closes.
            SelecaoEtiquetaProduto selecaoEtiqueta = new SelecaoEtiquetaProduto(Contexto, tabelaProdutos, "") { Owner = Window.GetWindow(this) };
            selecaoEtiqueta.ShowDialog();
        }

        /// <summary>
        /// When focus arrives from percIssqnTextBox or qtdeEstoqueInicialTextBox, a simulated Tab
        /// moves it past the label button, so tabbing through those fields does not stop on it.
        /// Focus that comes from anywhere else stays on the button.
        /// </summary>
        private void etiquetaButton_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.OldFocus == percIssqnTextBox || e.OldFocus == qtdeEstoqueInicialTextBox)
            {
                MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Focus moves only when AtivarPrecoCompraEVenda returns true. Without the price permission
        /// the click changes nothing.
        /// </summary>
        private void precoCompraButton_Click(object sender, RoutedEventArgs e)
        {
            if (AtivarPrecoCompraEVenda())
                precoCompraUnitarioTextBox.Focus();
        }

        private void precoVendaButton_Click(object sender, RoutedEventArgs e)
        {
            if (AtivarPrecoCompraEVenda())
                percentualPrecoUnitario1TextBox.Focus();
        }


        /// <summary>
        /// Returns false and leaves every field read-only when the user lacks Update permission on
        /// cost and sale prices. Admins are not let through automatically.
        /// </summary>
        private bool AtivarPrecoCompraEVenda()
        {
            //Verifica se o usuário atual tem permissão para alterar o preço de compra/venda do produto
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_Produto_VisualizarEAlterarPrecosDeCustoEVendaSN, TipoPermissao.Sim))
                return false;

            // This puts the parent DetalheBase into the same state as editing: EstaEditando is
            // set, Gravar is shown and Alterar is collapsed.
            var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            if (detalheBase != null) detalheBase.EstaEditando = true;

            //Controla a visibilidade dos botões Gravar e Alterar
            if (detalheBase.gravarButton.Visibility != Visibility.Visible)
                detalheBase.gravarButton.Visibility = Visibility.Visible;

            if (detalheBase.alterarButton.Visibility == Visibility.Visible)
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;

            //Controles que vão habilitar a edição
            precoCompraUnitarioTextBox.defineEditavel(true);
            percFreteTextBox.defineEditavel(true);
            percSegurosTextBox.defineEditavel(true);
            percOutrasTextBox.defineEditavel(true);
            percIpiTextBox.defineEditavel(true);
            percIcmsStTextBox.defineEditavel(true);
            percCustoFixoTextBox.defineEditavel(true);
            percIcmsCreditoTextBox.defineEditavel(true);
            percentualPrecoUnitario1TextBox.defineEditavel(true);
            percentualPrecoUnitario2TextBox.defineEditavel(true);
            percentualPrecoUnitario3TextBox.defineEditavel(true);
            precoVendaUnitario1TextBox.defineEditavel(true);
            precoVendaUnitario2TextBox.defineEditavel(true);
            precoVendaUnitario3TextBox.defineEditavel(true);
            // The packaging percentages and prices are unlocked only when the packaging price box
            // is visible, so hidden packaging fields stay read-only.
            if (precoVendaEmbalagem1TextBox.Visibility == Visibility.Visible)
            {
                percentualPrecoEmbalagem1TextBox.defineEditavel(true);
                percentualPrecoEmbalagem2TextBox.defineEditavel(true);
                percentualPrecoEmbalagem3TextBox.defineEditavel(true);
                precoVendaEmbalagem1TextBox.defineEditavel(true);
                precoVendaEmbalagem2TextBox.defineEditavel(true);
                precoVendaEmbalagem3TextBox.defineEditavel(true);
            }
            // Tax, commission, ICMS and ISSQN percentages are unlocked together with the prices,
            // because the same permission covers them.
            percImpostoFederalTextBox.defineEditavel(true);
            percComissaoTextBox.defineEditavel(true);
            percIcmsVendaTextBox.defineEditavel(true);
            percIssqnTextBox.defineEditavel(true);

            // Returning true tells both price buttons to move focus into the now-editable fields.
            return true;
        }

        /// <summary>
        /// The label shows exactly two characters of the unit text. For example, "UN" stays "UN",
        /// "L" becomes "?L", "CX1" becomes "CX" and an empty text gives "??".
        /// </summary>
        private void pesoKgUnidadeTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            //Pega a unidade de medida + 1 caractér à esquerda
            string unidadeMedida = UnidadeMedidaUnitariaComboBox.Text.PadLeft(2, '?').Substring(0, 2);

            //Atualiza o label da unidade de medida
            pesoUnidadeLabel.Content = "Peso (Kg por " + unidadeMedida + ") ";
        }

        /// <summary>
        /// This button checks TipoPermissao.Alterar on the general product permission, not the
        /// price permission. It then enters editing mode the same way the price buttons do and
        /// unlocks only the combination combo and its search button.
        /// </summary>
        private void CombTributariaButton_Click(object sender, RoutedEventArgs e)
        {
            //Verifica se o usuário atual tem permissão para alterar a combinação tributária do produto
            if (!GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Alterar))
                return;

            var detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            if (detalheBase != null) detalheBase.EstaEditando = true;

            //Controla a visibilidade dos botões Gravar e Alterar
            if (detalheBase.gravarButton.Visibility != Visibility.Visible)
                detalheBase.gravarButton.Visibility = Visibility.Visible;

            if (detalheBase.alterarButton.Visibility == Visibility.Visible)
                detalheBase.alterarButton.Visibility = Visibility.Collapsed;

            combinacaoTributariaComboBox.defineEditavel(true);
            combinacaoTributariaPesquisaButton.defineEditavel(true);

            // Focus goes to the combo so the user can pick a new combination at once.
            combinacaoTributariaComboBox.Focus();
        }

        /// <summary>
        /// After the unit combo writes its value to the product, the NF-e unit is kept equal to it
        /// while the NF-e panel is visible and possuiUnidadeNfeCheckBox is unchecked.
        /// </summary>
        private void UnidadeMedidaUnitariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ralritor_produto produto = View.CurrentItem as ralritor_produto;

            //Se não deve se preocupar com NF-e Id -> atualiza valores para NF-e
            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible && !possuiUnidadeNfeCheckBox.IsChecked.Value)
            {
                produto.codi_unidade_medida_nfe = produto.codi_unidade_medida_unitaria;
                // Because the two units are the same, the conversion factor is 1: one NF-e unit
                // per stock unit.
                produto.qtde_unidade_nfe = 1;
                unidadeUnitariaLabel.Content = UnidadeMedidaUnitariaComboBox.Text;
            }
        }

        private void unidadeMedidaNfeComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // These guards skip selection changes that arrive before the view and label exist, or
            // when nothing is selected.
            if (View == null || qtdeUnidadeNfeLabel == null || UnidadeMedidaNfeComboBox.SelectedItem == null) return;
            var texto = (UnidadeMedidaNfeComboBox.SelectedItem as ItemCaixaCombinacao).texto; 
            // Example: with "CX" selected as NF-e unit and "UN" as the unit, the label reads "Qtde
            // de CX por UN (fator de Conversão)".
            qtdeUnidadeNfeLabel.Content = "Qtde de " + texto + " por " + UnidadeMedidaUnitariaComboBox.Text + " (fator de Conversão)";
        }

        private void inativarProdutoButton_OnClick(object sender, RoutedEventArgs e)
        {
            var produtoView = View.CurrentItem as ralritor_produto;
            // Any positive total stock blocks inactivation. Zero or negative stock goes on to the
            // confirmation question.
            if (produtoView.qtde_estoque_total > 0)
            {
                MensagemAlerta.Exibe("Esse produto possuí estoque e NÃO PODE ser inativado", CorFundo.Vermelho);
            }
            else
            {
                if (MensagemAlerta.Pergunta("Deseja mesmo inativar esse produto?", CorFundo.Branco, BotoesVisiveis.SimeNao) ==
                 BotaoSelecao.Nao)
                {
                    return;
                }

                //cria um novo produto e depois deleta o antigo
                var novoProduto = new ralritor_produto_inativo();
                // codi_produto is assigned explicitly after the copy, so the inactive row carries
                // the same code that the DELETE below removes.
                GerenciadorObjetos.CopiarObjeto(produtoView, novoProduto);
                novoProduto.codi_produto = produtoView.codi_produto;
                // The code is kept in a local so the SQL parameter does not depend on the entity
                // once the context saves.
                int codiProduto = produtoView.codi_produto;
                Contexto.ralritor_produto_inativo.AddObject(novoProduto);
                //Deleta o produto por sql (não funciona usando EF)
                string conexao = Titanium.Settings.Default.enderecoBanco;
                // If the configured server name equals this machine's name, compared without
                // accents and ignoring case, LOCALHOST is used instead. For example, enderecoBanco
                // "caixa01" on computer "CAIXA01" connects to server=LOCALHOST.
                if (Titanium.Settings.Default.enderecoBanco.ToUpper() == TrataString.RemoveAcentos(System.Windows.Forms.SystemInformation.ComputerName, null).ToUpper()) conexao = "LOCALHOST";
                using (MySql.Data.MySqlClient.MySqlConnection myConnection =
                    new MySql.Data.MySqlClient.MySqlConnection
                        ("server=" + conexao + ";database=" + Titanium.Settings.Default.nomeBanco + "; uid=" + Titanium.Login.UserBanco + "; password=" + Titanium.Login.PasswordBanco + "; port=" + Titanium.Login.PortaMySqlServer))
                {
                    // ok turns false in either catch, and the success message, Escape and F5 run
                    // only when it stays true.
                    var ok = true;
                    try
                    {
                        myConnection.Open();
                        // SaveChanges runs before the DELETE, so the inactive row is already
                        // stored when ralritor_produto is removed. If the DELETE then throws, the
                        // inner catch deletes that inactive row again and does not leave the
                        // product in both tables.
                        Contexto.SaveChanges();
                        try
                        {
                            MySql.Data.MySqlClient.MySqlCommand comando =
                                new MySql.Data.MySqlClient.MySqlCommand(
                                    "DELETE from ralritor_produto WHERE codi_produto = @codiProduto;", myConnection);
                            // The product code is passed as a parameter rather than joined into
                            // the SQL text.
                            comando.Parameters.AddWithValue("@codiProduto", codiProduto);
                            comando.CommandType = System.Data.CommandType.Text;
                            MySql.Data.MySqlClient.MySqlTransaction transaction = myConnection.BeginTransaction();
                            comando.ExecuteNonQuery();
                            transaction.Commit();
                        }
                        catch (System.Exception excecao)
                        {
                            Contexto.ralritor_produto_inativo.DeleteObject(novoProduto);
                            Contexto.SaveChanges();
                            ExcecaoValrazo.mostrarMensagem("Erro ao Inativar produto", null, excecao);
                            ok = false;
                        }
                        myConnection.Close();
                    }
                    catch (System.Exception excecao)
                    {
                        // This is reached when Open or a SaveChanges call throws. In that case the
                        // DELETE has not succeeded, so ralritor_produto is still in place.
                        myConnection.Close();
                        ExcecaoValrazo.mostrarMensagem("Erro ao Inativar produto", null, excecao);
                        ok = false;
                    }

                    if (ok)
                    {
                        MensagemAlerta.Exibe("O produto foi inativado com sucesso!", CorFundo.Verde, 2);
                        // Simulated Escape and then F5 keystrokes go to the focused window, so the
                        // screen's own key handling runs after a successful inactivation.
                        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Escape);
                        MouseKeyboardLibrary.KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F5);
                    }

                }
            }
        }



    }
}
