/*
 * Handles stock, price and tax events on a detail form, each reading or writing the record that is
 * current in View and querying or saving through the shared Contexto. Focus handlers check for
 * duplicate records, put zero into an empty starting quantity and copy NCM, tax combination and
 * revenue nature defaults from the department. Button handlers open modal dialogs or popups and,
 * once they close, either total the grid stock and save or rebuild a combo box source while
 * keeping its previous selection. The tax combination handler decides whether the revenue nature
 * panel is shown and editable, and the price routine re-runs six percentage handlers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;
using ComboBox = Titanium.Controles.ComboBox;
using TextBox = Titanium.Controles.TextBox;

namespace Ralritor.Cadastro.Produto
{
    public partial class GridDetalheProduto : IDetalheGrid
    {
        /// <summary>
        /// Runs a duplicate check when the location field gets focus. A match needs the same name,
        /// brand and manufacturer reference, and a different codi_produto so the record never
        /// matches itself. Active records are searched first, then inactive ones. On a match or an
        /// empty name, focus is sent back to the name box.
        /// </summary>
        private void localizacaoEstoque_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            var nomeAtual = nomeProdutoTextBox.Text.Trim();
            // The reference text is copied onto the record first, so the queries below compare
            // against what is typed in the box now.
            itemAtual.nume_referencia_fabricante = numeroReferenciaTextBox.Text;
            if (!string.IsNullOrWhiteSpace(nomeAtual))
            {
                //Verifica se este produto já existe na base
                var verifica = Contexto.ralritor_produto
                    .FirstOrDefault(p => p.nome_produto == nomeAtual
                                         && p.codi_marca_fabricante == itemAtual.codi_marca_fabricante
                                         && p.nume_referencia_fabricante == itemAtual.nume_referencia_fabricante
                                         && p.codi_produto != itemAtual.codi_produto);
                if (verifica != null)
                {
                    MensagemAlerta.Exibe("Este PRODUTO já foi cadastrado com o Código " + verifica.codi_barras);
                    nomeProdutoTextBox.Focus();
                }
                else
                {
                    // Reached only when no active record matches. The same criteria run against
                    // the inactive table, and the message asks the user to reactivate that record
                    // instead of creating a new one.
                    var verificaInativo = Contexto.ralritor_produto_inativo
                    .FirstOrDefault(p => p.nome_produto == nomeAtual
                                         && p.codi_marca_fabricante == itemAtual.codi_marca_fabricante
                                         && p.nume_referencia_fabricante == itemAtual.nume_referencia_fabricante
                                         && p.codi_produto != itemAtual.codi_produto);
                    if (verificaInativo != null)
                    {
                        MensagemAlerta.Exibe("Este PRODUTO já foi cadastrado com o Código " + verificaInativo.codi_barras
                                             + "\ne está INATIVO, reative-o se quiser movimentá-lo.");
                        nomeProdutoTextBox.Focus();
                    }
                }
            }
            else
            {
                // Whitespace-only names also land here, because the check uses IsNullOrWhiteSpace.
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", você não informou o Nome/Identificação do PRODUTO.");
                nomeProdutoTextBox.Focus();
            }
        }
        private void qtdeEstoqueInicialTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // An empty box writes zero into qtde_estoque_inicial, so the quantity is never left
            // blank.
            if (string.IsNullOrEmpty(qtdeEstoqueInicialTextBox.Text)) (View.CurrentItem as ralritor_produto).qtde_estoque_inicial = 0;
        }
        private void AceitaUnidadeFracionadaCheckBox_OnChecked(object sender, RoutedEventArgs e)
        {
            // Rebinding is skipped while the text box field is still null.
            if (qtdeEstoqueInicialTextBox != null)
            {
                // The binding is replaced so the quantity shows three decimals. For example,
                // 1234.5 displays as 1,234.500 under an en-US culture.
                var binding = new System.Windows.Data.Binding("qtde_estoque_inicial");
                binding.NotifyOnSourceUpdated = true;
                binding.StringFormat = "{0:n3}";
                qtdeEstoqueInicialTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
            }
        }
        private void AceitaUnidadeFracionadaCheckBox_OnUnchecked(object sender, RoutedEventArgs e)
        {
            var binding = new System.Windows.Data.Binding("qtde_estoque_inicial");
            binding.NotifyOnSourceUpdated = true;
            // With fractional units off, the format drops decimals. For example, 1234 displays as
            // 1,234 under an en-US culture.
            binding.StringFormat = "{0:n0}";
            qtdeEstoqueInicialTextBox.SetBinding(System.Windows.Controls.TextBox.TextProperty, binding);
        }

        private void estoqueInicialButton_OnClick(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            // If none of the color, batch, size or expiry grid flags is true, the quantity is
            // typed directly. Focus moves to the box only when it is enabled, and no dialog opens.
            if (!TrataBooleano.EhVerdadeiro(itemAtual.stat_grade_cor) &&
                !TrataBooleano.EhVerdadeiro(itemAtual.stat_grade_lote) &&
                !TrataBooleano.EhVerdadeiro(itemAtual.stat_grade_tamanho) &&
                !TrataBooleano.EhVerdadeiro(itemAtual.stat_grade_vencimento))
            {
                if (qtdeEstoqueInicialTextBox.IsEnabled)qtdeEstoqueInicialTextBox.Focus();
                return;
            }
            var fracionada = TrataBooleano.EhVerdadeiro(itemAtual.stat_unidade_fracionavel);
            // The dialog gets the same Contexto, so the grid rows it edits are tracked by the
            // context that is saved below.
            var selecaoGradeEstoqueInicial = new SelecaoGradeEstoqueInicial(itemAtual, Contexto, fracionada)
            {
                Owner = Window.GetWindow(this)
            };

            selecaoGradeEstoqueInicial.Closed += (o, args) => { };

            selecaoGradeEstoqueInicial.ShowDialog();
            // Runs after the modal dialog closes. Only rows with a positive quantity are summed:
            // rows 5, 0, -2 and 3 give 8. The total becomes the record's starting stock, and
            // SaveChanges writes every pending change in Contexto.
            var sumQtde = itemAtual.ralritor_estoque_inicial_grade_produto.Where(p => p.qtde_estoque_inicial > 0)
                .Sum(p => p.qtde_estoque_inicial);
            itemAtual.qtde_estoque_inicial = sumQtde;
            Contexto.SaveChanges();
        }

        private void codigoBarrasTextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            {
                // Normalizes the text through a long. "0078912" becomes "78912", and text that
                // does not parse leaves codigoLeitura at 0, so the box then shows "0".
                if (!string.IsNullOrEmpty(codigoBarrasTextBox.Text))
                {
                    long codigoLeitura;
                    long.TryParse(codigoBarrasTextBox.Text, out codigoLeitura);
                    codigoBarrasTextBox.Text = codigoLeitura.ToString();
                }
            }
        }

        //PRECO

        private void categoriaProduto_Click(object sender, RoutedEventArgs e)
        {
            // Puts the parent DetalheBase into editing mode: save is shown, alter is hidden and
            // EstaEditando is set. The type combo is then unlocked and EstaAlterandoCategoria is
            // flagged before focus moves to it.
            TreeHelper.TryFindParent<DetalheBase>(this).gravarButton.Visibility = Visibility.Visible;
            TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility = Visibility.Hidden;
            TreeHelper.TryFindParent<DetalheBase>(this).EstaEditando = true;
            tipoProdutoComboBox.IsEnabled = true;
            tipoProdutoComboBox.defineEditavel(true);
            EstaAlterandoCategoria = true;
            tipoProdutoComboBox.Focus();
        }
        private void percentualPrecoEmbalagem1TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            // While the package price is still zero, the package percentage starts from unit
            // percentage 1. For example, a unit percentage of 30 also becomes 30 for package 1.
            if (itemAtual.prec_embalagem1 == 0)
            {
                itemAtual.perc_preco_embalagem1 = itemAtual.perc_preco_unitario1;
            }
        }
        private void percentualPrecoEmbalagem2TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            // Same default as package 1, taken from unit percentage 2.
            if (itemAtual.prec_embalagem2 == 0)
            {
                itemAtual.perc_preco_embalagem2 = itemAtual.perc_preco_unitario2;
            }
        }
        private void percentualPrecoEmbalagem3TextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            // Same default as package 1, taken from unit percentage 3.
            if (itemAtual.prec_embalagem3 == 0)
            {
                itemAtual.perc_preco_embalagem3 = itemAtual.perc_preco_unitario3;
            }
        }
        /// <summary>
        /// Recomputes all six prices by calling the source-updated handlers directly, passing null
        /// for sender and event arguments. It then makes the previous-price panels and label
        /// visible.
        /// </summary>
        private void atualizarPrecoButton_Click()
        {
            percentualPrecoUnitario1TextBox_OnSourceUpdated(null, null);
            percentualPrecoUnitario2TextBox_OnSourceUpdated(null, null);
            percentualPrecoUnitario3TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem1TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem2TextBox_OnSourceUpdated(null, null);
            percentualPrecoEmbalagem3TextBox_OnSourceUpdated(null, null);
            painelPrecoAntCompra.Visibility = Visibility.Visible;
            painelPrecoAntVenda.Visibility = Visibility.Visible;
            precoAnteriorUn1Label.Visibility = Visibility.Visible;
        }
        private void composicaoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            // Opens the composition dialog modally with the shared Contexto. Nothing is saved here
            // after it closes.
            var selecaoComposicaoProduto = new SelecaoComposicaoProduto(itemAtual, Contexto)
            {
                Owner = Window.GetWindow(this)
            };
            selecaoComposicaoProduto.Closed += (o, args) => { };
            selecaoComposicaoProduto.ShowDialog();
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // The list opens as a popup and writes the chosen entry back into fornecedorComboBox.
            var lista_relacionamentos = new ListaRelacionamentos('F')
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = fornecedorComboBox,
                    TipoComboBoxItem = typeof(RelacionamentosItem)
                }
            };
            Popup b = new Popup(lista_relacionamentos, Window.GetWindow(this));
            b.ShowDialog();

            // The selection is read after the popup closes. The source is then rebuilt from active
            // records whose tipo_relacionamento contains "F", with a "Nenhum" entry, and the
            // selection is put back so the list reflects any change made in the popup.
            var selecionado = fornecedorComboBox.SelectedValue;
            var listaItens = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F") && p.stat_ativo, "Nenhum")
                .ListaItens;
            fornecedorComboBox.ItemsSource = listaItens;
            fornecedorComboBox.SelectedValue = selecionado;
        }

        private void naturezaReceitaButton_Click(object sender, RoutedEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_produto;
            var lista_naturezaReceita = new ListaNaturezaReceitaPisCofins(Contexto)
            {
                ListaBaseTela = 
                { 
                    AbertaComoPopup = true, 
                    ComboBoxRetornoPesquisa = naturezaReceitaComboBox, 
                    TipoComboBoxItem = typeof(NaturezaReceitaPisCofinsItem) 
                }
            };
            Popup b = new Popup(lista_naturezaReceita, Window.GetWindow(this));
            b.ShowDialog();

            // Stays 0 when nothing is selected or the value does not parse as a short.
            short naturezaReceitaAtual = 0;
            if (naturezaReceitaComboBox.SelectedValue != null) short.TryParse(naturezaReceitaComboBox.SelectedValue.ToString(), out naturezaReceitaAtual);

            // Rebuilds the options from entries whose PIS/COFINS situation code equals the PIS
            // output code of the record's current tax combination, then restores the previous
            // selection.
            var listaItens = new NaturezaReceitaPisCofinsItem(p => p.fiscal_st_pis_cofins.codi_situacao_tributaria == itemAtual.fiscal_st_combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, "")
                .ListaItens;
            naturezaReceitaComboBox.ItemsSource = listaItens;
            naturezaReceitaComboBox.SelectedValue = naturezaReceitaAtual;
        }

        private void combinacaoTributariaComboBox_LosKeyBoardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The panel is hidden first, so every early return below leaves it hidden.
            NaturezaReceitaStackPanel.Visibility = Visibility.Hidden;
            // Nothing more happens when SPED Contribuições is off or no combination is selected.
            if (!UtilizaSpedContribuicoes || combinacaoTributariaComboBox == null || combinacaoTributariaComboBox.SelectedValue == null) return;
            short codigoCombinacao = short.Parse(combinacaoTributariaComboBox.SelectedValue.ToString());
            var combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacao);
            if (combinacao == null) return;

            short codigoSituacaoPisSaida;
            short.TryParse(combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, out codigoSituacaoPisSaida);
            // Only PIS output situation codes from 4 through 9 show the panel. "06" parses to 6
            // and shows it, "01" parses to 1 and keeps it hidden, and unparsable text gives 0 and
            // keeps it hidden.
            if (codigoSituacaoPisSaida < 4 || codigoSituacaoPisSaida > 9) return;
            NaturezaReceitaStackPanel.Visibility = Visibility.Visible;

            // The current nature code is kept so it can be reselected after the list is rebuilt
            // for the new combination.
            short naturezaReceitaAtual = 0;
            if (naturezaReceitaComboBox.SelectedValue != null) short.TryParse(naturezaReceitaComboBox.SelectedValue.ToString(), out naturezaReceitaAtual);

            var listaItens = new NaturezaReceitaPisCofinsItem(p => p.fiscal_st_pis_cofins.codi_situacao_tributaria == combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, "")
                .ListaItens;
            naturezaReceitaComboBox.ItemsSource = listaItens;
            naturezaReceitaComboBox.SelectedValue = naturezaReceitaAtual;

            // The nature field and its search button are unlocked only when the combination combo
            // is editable. Otherwise the panel shows without a change to its editability.
            if (!combinacaoTributariaComboBox.IsReadOnly)
            {
                naturezaReceitaComboBox.defineEditavel(true);
                naturezaReceitaPesquisaButton.IsEnabled = true;
            }
        }
        private void combinacaoTributariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs the same visibility and list logic when the binding pushes a new combination
            // into the source.
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
        }
        private void departamentoProdutoComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (View == null || View.CurrentItem == null) return;
            var itemAtual = View.CurrentItem as ralritor_produto;
            int codiDepartamentoProduto = 0;
            // The department already stored on the record takes priority. The combo selection is
            // read only when the record's department is null or zero.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_departamento_produto))
            {
                if (departamentoProdutoComboBox.SelectedValue == null) return;
                int.TryParse(departamentoProdutoComboBox.SelectedValue.ToString(), out codiDepartamentoProduto);
            }
            else codiDepartamentoProduto = Convert.ToInt32(itemAtual.codi_departamento_produto);

            var departamentoProduto = Contexto.ralritor_departamento_produto
                .FirstOrDefault(p => p.codi_departamento_produto == codiDepartamentoProduto);
            if (departamentoProduto == null) return;

            // Each of NCM, tax combination and revenue nature is copied from the department only
            // when the record's value is empty and the department's is not. Values the record
            // already has are never overwritten.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_ncm) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_ncm_padrao)) itemAtual.codi_ncm = departamentoProduto.codi_ncm_padrao;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_combinacao_tributaria) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_combinacao_tributaria)) itemAtual.codi_combinacao_tributaria = departamentoProduto.codi_combinacao_tributaria;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_natureza_receita_pis_cofins) && !GerenciadorObjetos.EstaNuloOuZero(departamentoProduto.codi_natureza_receita_pis_cofins)) itemAtual.codi_natureza_receita_pis_cofins = departamentoProduto.codi_natureza_receita_pis_cofins;
        }


    }
}
