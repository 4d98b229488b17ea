/*
 * Handles events for the product detail grid. Checkboxes show or hide the package-pricing and
 * NFe-unit controls and reset the matching fields on the product. The three dimension boxes
 * recompute cubic volume. NCM boxes are checked against fiscal_ncm, and on inclusion a valid NCM
 * fills in department and tax combination. When the name box gets focus, the barcode is checked
 * for uniqueness. All handlers work on View and its current ralritor_produto and query through
 * Contexto; in FichaCadastral mode the barcode check replaces View and DataContext.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Media;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;

using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using Label = System.Windows.Controls.Label;
using Binding = System.Windows.Data.Binding;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Cadastro.Produto
{
    public partial class GridDetalheProduto
    {
        private void PossuiUnidadeEmbalagemCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            // Shows the package block and its cost labels and makes the package unit combo and
            // search button editable. Which sale-price tiers appear is then decided by
            // VendeProdutoPorEmbalagem and the ListaProduto price settings.
            informacaoEmbalagemStackPanel.Visibility = precoEmbalagemLabel.Visibility =
                precoCompraEmbalagemLabel.Visibility =
                    precoCustoMedioEmbalagemLabel.Visibility = precoCustoAtualEmbalagemLabel.Visibility = Visibility.Visible;

            UnidadeMedidaEmbalagemComboBox.defineEditavel(true);
            UnidadeMedidaEmbalagemPesquisaButton.defineEditavel(true);

            // Tier 1 always shows. Tier 3 shows only with Usa3precos, and tier 2 shows with either
            // setting. With Usa2precos alone, tiers 1 and 2 appear and tier 3 keeps its previous
            // visibility.
            if (VendeProdutoPorEmbalagem)
            {
                descricaoPrecoEmb1Label.Visibility = precoAnteriorEmb1Label.Visibility =
                    percentualPrecoEmbalagem1TextBox.Visibility =
                        precoVendaEmbalagem1TextBox.Visibility =
                            precoEmbalagem1MCRLabel.Visibility = precoEmbalagem1MCPLabel.Visibility = Visibility.Visible;

                if (ListaProduto.Usa3precos)
                {
                    descricaoPrecoEmb3Label.Visibility = precoAnteriorEmb3Label.Visibility = precoEmbalagem3MCRLabel.Visibility =
                        precoEmbalagem3MCPLabel.Visibility = percentualPrecoEmbalagem3TextBox.Visibility =
                            precoVendaEmbalagem3TextBox.Visibility = Visibility.Visible;
                }
                if (ListaProduto.Usa2precos || ListaProduto.Usa3precos)
                {
                    descricaoPrecoEmb2Label.Visibility = precoAnteriorEmb2Label.Visibility = precoEmbalagem2MCRLabel.Visibility =
                        precoEmbalagem2MCPLabel.Visibility = percentualPrecoEmbalagem2TextBox.Visibility =
                            precoVendaEmbalagem2TextBox.Visibility = Visibility.Visible;
                }

                // Focus jumps to the package unit only while a new product is being added, so
                // editing an existing one keeps the user's focus.
                if (View.IsAddingNew) UnidadeMedidaEmbalagemComboBox.Focus();
            }
            else
            {
                // The product has a package unit but is not sold by package, so every tier control
                // is collapsed and the price border goes back to the 410 width used in the
                // unchecked state.
                bordaPrecoVenda.Width = 410;
                descricaoPrecoEmb1Label.Visibility = descricaoPrecoEmb2Label.Visibility = descricaoPrecoEmb3Label.Visibility =
                    precoAnteriorEmb1Label.Visibility =
                        precoAnteriorEmb2Label.Visibility =
                            precoAnteriorEmb3Label.Visibility =
                                percentualPrecoEmbalagem1TextBox.Visibility =
                                    precoVendaEmbalagem1TextBox.Visibility =
                                        precoEmbalagem1MCRLabel.Visibility =
                                            precoEmbalagem1MCPLabel.Visibility =
                                                percentualPrecoEmbalagem2TextBox.Visibility =
                                                    precoVendaEmbalagem2TextBox.Visibility =
                                                        precoEmbalagem2MCRLabel.Visibility =
                                                            precoEmbalagem2MCPLabel.Visibility =
                                                                percentualPrecoEmbalagem3TextBox.Visibility =
                                                                    precoVendaEmbalagem3TextBox.Visibility =
                                                                        precoEmbalagem3MCRLabel.Visibility =
                                                                            precoEmbalagem3MCPLabel.Visibility = Visibility.Collapsed;


            }
        }

        private void PossuiUnidadeEmbalagemCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Collapses every package control, including the price tiers, regardless of the price
            // settings used when they were shown.
            bordaPrecoVenda.Width = 410;
            informacaoEmbalagemStackPanel.Visibility = precoEmbalagemLabel.Visibility =
                precoCompraEmbalagemLabel.Visibility =
                    precoCustoMedioEmbalagemLabel.Visibility =
                        precoCustoAtualEmbalagemLabel.Visibility = descricaoPrecoEmb1Label.Visibility =
                            descricaoPrecoEmb2Label.Visibility = descricaoPrecoEmb3Label.Visibility =
                                precoAnteriorEmb1Label.Visibility =
                                    precoAnteriorEmb2Label.Visibility = precoAnteriorEmb3Label.Visibility =
                                        percentualPrecoEmbalagem1TextBox.Visibility =
                                            precoVendaEmbalagem1TextBox.Visibility =
                                                precoEmbalagem1MCRLabel.Visibility =
                                                    precoEmbalagem1MCPLabel.Visibility =
                                                        percentualPrecoEmbalagem2TextBox.Visibility =
                                                            precoVendaEmbalagem2TextBox.Visibility =
                                                                precoEmbalagem2MCRLabel.Visibility =
                                                                    precoEmbalagem2MCPLabel.Visibility =
                                                                        percentualPrecoEmbalagem3TextBox.Visibility =
                                                                            precoVendaEmbalagem3TextBox.Visibility =
                                                                                precoEmbalagem3MCRLabel.Visibility =
                                                                                    precoEmbalagem3MCPLabel.Visibility = 
                                                                                    Visibility.Collapsed;

            // Clears the package unit on the current product so that no unit stays saved once the
            // option is turned off.
            if (View.CurrentItem is ralritor_produto item)
                item.codi_unidade_medida_embalagem = null;
        }

        private void aceitaCubicagemCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            ralritor_produto item = View.CurrentItem as ralritor_produto;
            // Returns early when there is a current product that has no ralritor_cubicagem_produto
            // record. Otherwise, including when there is no current product, the dimension boxes
            // that exist are enabled.
            if (item != null && (View == null || item.ralritor_cubicagem_produto == null)) return;

            if (larguraTextBox != null) larguraTextBox.IsEnabled = true;
            if (comprimentoTextBox != null) comprimentoTextBox.IsEnabled = true;
            if (alturaTextBox != null) alturaTextBox.IsEnabled = true;
        }

        private void aceitaCubicagemCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            if (View.CurrentItem is ralritor_produto item)
            {
                // The dimension boxes are disabled only when the current product has a cubic
                // record; without one they keep their state.
                if (View != null && item.ralritor_cubicagem_produto != null)
                {
                    larguraTextBox.IsEnabled = false;
                    comprimentoTextBox.IsEnabled = false;
                    alturaTextBox.IsEnabled = false;
                }
            }
        }

        private void TotalMetroCubicoTextBox_OnLostFocus(object sender, RoutedEventArgs e)
        {
        }

        private void PossuiUnidadeNfeCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            unidadeMedidaNfeStackPanel.Visibility = Visibility.Visible;
        }

        private void PossuiUnidadeNfeCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            // Hidden, unlike Collapsed, keeps the panel's layout space, so the surrounding
            // controls do not shift.
            if (unidadeMedidaNfeStackPanel.Visibility == Visibility.Visible)
                unidadeMedidaNfeStackPanel.Visibility = Visibility.Hidden;
            // Resets the NFe unit to none and the conversion factor to 1, so quantities are no
            // longer converted.
            if (View.CurrentItem is ralritor_produto item)
            {
                item.codi_unidade_medida_nfe = null;
                item.qtde_unidade_nfe = 1;
            }
        }

        private void cubicagemProduto_LostFocus(object sender, RoutedEventArgs e)
        {
            // Dots become commas and minus signs become spaces before parsing, so "1.5" reads as
            // 1,5 under a comma-decimal culture and "-2" reads as 2. A box that still fails to
            // parse counts as 0, which makes the total 0.
            decimal.TryParse(this.alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);
            // Volume is the plain product of the three values, for example 0,50 × 0,40 × 0,30 =
            // 0,0600. It is shown with four decimals while each dimension is rewritten with two.
            decimal total = largura * altura * comprimento;

            alturaTextBox.Text = String.Format("{0:n2}", altura);
            larguraTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);
            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", total);
        }

        private void cubicagemLarguraProduto_LostFocus(object sender, RoutedEventArgs e)
        {
            // Same parsing and volume calculation as cubicagemProduto_LostFocus; only the handler
            // wiring differs.
            decimal.TryParse(this.alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);
            decimal total = largura * altura * comprimento;

            alturaTextBox.Text = String.Format("{0:n2}", altura);
            larguraTextBox.Text = string.Format("{0:n2}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);
            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", total);
        }

        private void cubicagemAlturaProduto_LostFocus(object sender, RoutedEventArgs e)
        {

            // Same parse and product as the other dimension handlers.
            decimal.TryParse(this.alturaTextBox.Text.Replace('.', ',').Replace('-', ' '), out var altura);
            decimal.TryParse(larguraTextBox.Text.Replace('.', ',').Replace('-', ' '), out var largura);
            decimal.TryParse(comprimentoTextBox.Text.Replace('.', ',').Replace('-', ' '), out var comprimento);
            decimal total = largura * altura * comprimento;

            // Height and width are redisplayed here with three decimals, while length stays at two
            // and the total at four.
            alturaTextBox.Text = String.Format("{0:n3}", altura);
            larguraTextBox.Text = string.Format("{0:n3}", largura);
            comprimentoTextBox.Text = string.Format("{0:n2}", comprimento);
            totalMetroCubicoTextBox.Text = string.Format("{0:n4}", total);
        }

        private void combinacaoTributariaButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the tax combination list as a modal popup owned by this window. The user's
            // choice comes back into combinacaoTributariaComboBox as a CombinacaoTributariaItem.
            ListaCombinacaoTributaria lista = new ListaCombinacaoTributaria(Contexto);
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = combinacaoTributariaComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(CombinacaoTributariaItem);
            Popup window = new Popup(lista, Window.GetWindow(this));
            window.ShowDialog();
        }
        private void numeroNcmEdicaoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports F10 as Key.System and puts the real key in SystemKey, so both properties
            // are checked. Handled stops the key from going further before the NCM search for
            // editing opens.
            if (e.Key == Key.System)
            {
                if (e.SystemKey == Key.F10)
                {
                    e.Handled = true;
                    ncmPesquisaEdicaoButton_Click(null, null);
                }
            }
        }
        private void numeroNcmInclusaoTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Same F10 handling as the editing box, but it opens the NCM search for inclusion.
            if (e.Key == Key.System)
            {
                if (e.SystemKey == Key.F10)
                {
                    e.Handled = true;
                    ncmPesquisaInclusaoButton_Click(null, null);
                }
            }
        }

        private void qtdeUnidadeNfeTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // Uses the same dot-to-comma and minus-to-space parsing as the dimensions, so
            // unparsable text gives 0 and triggers the alert.
            decimal.TryParse(qtdeUnidadeNfeTextBox.Text.Replace('.', ',').Replace('-', ' '), out var qtde);
            if (qtde <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O fator de conversão para Unidade de Medida da NFe deve ser Maior que 0.",
                CorFundo.Vermelho);
            }

            // The parsed factor is written to the product even when the alert was shown, so 0 or a
            // value with its sign stripped is kept.
            if (View.CurrentItem is ralritor_produto item)
                item.qtde_unidade_nfe = qtde;
        }

        private void numeroNcmInclusaoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            ralritor_produto produtoAtual = View.CurrentItem as ralritor_produto;
            // ValidarNcmDigitado returns the fiscal_ncm key, or 0 when the text was partial, not
            // found, empty, or focus did not move to a text box. Only a positive key lets the
            // defaults below run.
            int codigoNcm = ValidarNcmDigitado(sender, e);

            if (codigoNcm <= 0) return;

            // During an NFe XML import the department and tax combination are left as imported.
            if (ImportacaoXmlNFe) return;


            // The product with the highest codi_produto that uses the same NCM is the model. Its
            // department and tax combination are copied into the new product.
            ralritor_produto produtoExistente = Contexto.ralritor_produto.Where(p => p.codi_ncm == codigoNcm).OrderByDescending(q => q.codi_produto).FirstOrDefault();

            if (produtoExistente != null)
            {
                produtoAtual.codi_departamento_produto = produtoExistente.codi_departamento_produto;
                produtoAtual.codi_combinacao_tributaria = produtoExistente.codi_combinacao_tributaria;
            }
            else
            {
                fiscal_ncm ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.codi_ncm == codigoNcm);

                bool encontrouNcmNoST = false;

                // The substitution table is consulted only when the registered company's
                // municipality is in MT; any other state always falls back to the NORMAL
                // combination.
                if (EmpresaRegistrada.sistema_municipio != null && EmpresaRegistrada.sistema_municipio.esta_municipio == "MT")
                {
                    if (ncm != null)
                    {
                        // The NCM is padded to eight digits and then matched by ever shorter
                        // prefixes, longest first. For "1234567" the tries are "01234567",
                        // "0123456", down to "0", so a rule on a chapter or heading also counts.
                        string novoNcm = ncm.nume_codigo_ncm.PadLeft(8, '0');
                        for (int i = novoNcm.Length; i > 0; i--)
                        {
                            string numeroNcm = novoNcm.Substring(0, i);
                            fiscal_subst_trib_mt st = Contexto.fiscal_subst_trib_mt.FirstOrDefault(p => p.nume_ncm == numeroNcm);
                            if (st != null)
                            {
                                encontrouNcmNoST = true;
                                break;
                            }
                        }
                    }
                }

                // Takes the first combination whose description contains NORMAL and swaps it for
                // the first containing SUBST when a substitution rule matched. If no such row
                // exists, the product's combination is not changed.
                fiscal_st_combinacao combinacao =
                Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.desc_situacao_tributaria.Contains("NORMAL"));

                if (encontrouNcmNoST)
                {
                    combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.desc_situacao_tributaria.Contains("SUBST"));
                }


                if (combinacao != null)
                    produtoAtual.codi_combinacao_tributaria = combinacao.codi_st_combinacao;
            }
        }

        private void numeroNcmEdicaoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When editing, the NCM is only validated; the department and tax combination are not
            // touched.
            ValidarNcmDigitado(sender, e);
        }

        private int ValidarNcmDigitado(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Uses the WPF TextBox type by full name because the TextBox alias in this file points
            // to the Titanium control.
            System.Windows.Controls.TextBox numeroNcmDigitado = sender as System.Windows.Controls.TextBox;

            // Eight digits are required, so text of one to seven characters is rejected. The box
            // is cleared and refocused and 0 is returned.
            if (numeroNcmDigitado.Text.Length > 0 && numeroNcmDigitado.Text.Length < 8)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", você informou apenas o Capítulo/Posição do NCM.\nÉ necessário informar o NCM completo com 8 Dígitos.", CorFundo.Amarelo);
                numeroNcmDigitado.Text = "";
                numeroNcmDigitado.Focus();
                return 0;
            }

            // The lookup only runs when focus moves to another text box and the text is not empty.
            // It compares the raw text with nume_codigo_ncm, so it has to match the stored form
            // exactly.
            if ((e.NewFocus is System.Windows.Controls.TextBox) && (!String.IsNullOrEmpty(numeroNcmDigitado.Text)))
            {
                fiscal_ncm ncm = Contexto.fiscal_ncm.FirstOrDefault(p => p.nume_codigo_ncm == numeroNcmDigitado.Text);

                if (ncm != null) return ncm.codi_ncm;

                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este nº do NCM não foi localizado.", CorFundo.Amarelo);
                
                // Focus is sent back so the user corrects the NCM before going on; the method
                // still returns 0.
                numeroNcmDigitado.Focus();
            }

            return 0;
        }
        private void nomeProduto_GotFocus(object sender, RoutedEventArgs e)
        {
            var produtoAtual = View.CurrentItem as ralritor_produto;

            long codigoBarras = 0;
            // Unparsable or empty text leaves codigoBarras at 0, which leads to the next-code
            // suggestion below.
            long.TryParse(codigoBarrasTextBox.Text, out codigoBarras);

            if (codigoBarras > 0)
            {
                // In FichaCadastral mode any product with this barcode matches, including the
                // current one. Otherwise the current product is excluded, so only another product
                // counts as a duplicate.
                ralritor_produto produtoAtivoExistente = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras && (ListaProduto.FichaCadastral || p.codi_produto != produtoAtual.codi_produto));

                if (ListaProduto.FichaCadastral) //padrao que faz exibir produto ativo com o codigo
                {
                    // The pending new item is dropped first. The current product is reloaded from
                    // the database if it is attached, and its locks for this user are released
                    // before the view is rebuilt.
                    View.CancelNew();

                    if (produtoAtual.EntityKey != null) Contexto.Refresh(RefreshMode.StoreWins, produtoAtual);
                    Trava.LiberaTravas(View.CurrentItem, UsuarioRegistrado.codi_usuario);

                    // Removes unsaved items (codi_produto 0) one at a time. The scan restarts
                    // after each removal because removing shifts the indices, and it stops after a
                    // pass that removes nothing.
                    if (View.Count > 1)
                    {
                        bool retorno = true;

                        while (retorno)
                        {
                            int contInicial = View.Count;

                            retorno = false;

                            for (int i = 0; i < contInicial; i++)
                            {
                                ralritor_produto item = View.GetItemAt(i) as ralritor_produto;
                                if (item.codi_produto == 0)
                                {
                                    View.Remove(item);
                                    retorno = true;
                                    break;
                                }
                            }

                            View.Refresh();
                        }
                    }

                    if (produtoAtivoExistente != null)
                    {
                        // The view is replaced by one over just the existing product, and the
                        // DataContext and current item point to it. Initial stock is locked, and
                        // the parent DetalheBase leaves insert mode.
                        View =
                            (BindingListCollectionView)
                                CollectionViewSource.GetDefaultView(Contexto.ralritor_produto.Where(p => p.codi_produto == produtoAtivoExistente.codi_produto));

                        DataContext = produtoAtivoExistente;
                        View.MoveCurrentTo(produtoAtivoExistente);

                        qtdeEstoqueInicialTextBox.IsEnabled = false;
                        this.TryFindParent<DetalheBase>().EstaInserindo = false;

                        etiquetaButton.Focusable = true;
                    }
                    else
                    {
                        etiquetaButton.Focusable = false;
                        // No product has this barcode, so the view is rebuilt over a query that
                        // matches only unsaved rows. A new product is started carrying the typed
                        // barcode unless one is already being added, and the parent switches to
                        // insert mode.
                        View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(Contexto.ralritor_produto.Where(p => p.codi_produto == 0));

                        if (!View.IsAddingNew)
                        {
                            this.InicializaNovo(null);
                            (View.CurrentItem as ralritor_produto).codi_barras = codigoBarras;
                        }

                        this.TryFindParent<DetalheBase>().EstaInserindo = true;

                    }
                }
                else
                {
                    if (produtoAtivoExistente != null)
                    {
                        // The barcode belongs to another active product, so focus goes back to the
                        // barcode box for a new code.
                        MensagemAlerta.Exibe("Este CÓDIGO DE PRODUTO já foi cadastrado para\n" + produtoAtivoExistente.nome_produto, CorFundo.Vermelho);
                        codigoBarrasTextBox.Focus();
                    }
                    else
                    {
                        // Inactive products are checked too, excluding the current code, so a
                        // barcode held by an inactive product cannot be reused without
                        // reactivating it.
                        ralritor_produto_inativo produtoAtivoInexistente = Contexto.ralritor_produto_inativo.FirstOrDefault(p => p.codi_barras == codigoBarras && p.codi_produto != produtoAtual.codi_produto);
                        if (produtoAtivoInexistente != null)
                        {
                            MensagemAlerta.Exibe("Este CÓDIGO DE PRODUTO já foi cadastrado e está INATIVO, reative-o se quiser movimentá-lo." + produtoAtivoInexistente.nome_produto, CorFundo.Vermelho);
                            codigoBarrasTextBox.Focus();
                        }
                    }
                }
            }
            else
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", você não informou o CÓDIGO DO PRODUTO.\nVou sugerir o próximo Código Próprio disponível.", CorFundo.Vermelho);
                // The barcode was zero or could not be read, so the product gets the value
                // returned by ObterProximoCodigoDisponivel.
                produtoAtual.codi_barras = ObterProximoCodigoDisponivel();
            }
        }
    }
}
