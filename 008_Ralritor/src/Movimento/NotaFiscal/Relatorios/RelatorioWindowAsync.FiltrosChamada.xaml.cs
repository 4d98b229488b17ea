using System.Windows.Controls;
using System.ComponentModel;
using System.Data.Entity;
using System.Linq;
using System;
using System.Windows;
using System.Windows.Input;
using System.Collections.Generic;
using Titanium;
using Titanium.Controles;
using Ralritor.Utilitarios;
using Titanium.Utilitarios;
using System.Collections;
using CrystalDecisions.CrystalReports.Engine;
using Ralritor.Cadastro.TabelasFiscais.Cfop;
using Ralritor.Cadastro.Produto;

namespace Ralritor.Movimento.NotaFiscal.Relatorios
{
    /// <summary>
    /// Interação lógica para RelatorioWindowAsync.xaml
    /// </summary>
    public partial class RelatorioWindowAsync : System.Windows.Window
    {
        private void cfopPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            Type comboBoxItemType = null;
            if (TipoCfopEntradaSaida == "E")
                comboBoxItemType = typeof(CfopEntradaItem);
            else
                comboBoxItemType = typeof(CfopSaidaItem);

            var cfop = new ListaCfop
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = cfopComboBox,
                    TipoComboBoxItem = comboBoxItemType
                },
                Filtro = p => (p as fiscal_cfop).tipo_entrada_saida == TipoCfopEntradaSaida
            };
            cfop.ListaBaseTela.AtualizaLista();
            new Popup(cfop, GetWindow(this)).ShowDialog();

        }

        private void operacaoEntradaRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (cfopComboBox == null) return;
            nfEntradaStackPanel.Visibility = Visibility.Visible;
            nfSaidaStackPanel.Visibility = Visibility.Hidden;

            List<ItemCaixaCombinacao> cfopItens = new CfopEntradaItem().ListaItens;
            cfopItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            cfopComboBox.ItemsSource = cfopItens;

            cfopComboBox.SelectedIndex = 0;
            fornecedorClienteLabel.Content = "Fornecedor / Emitente";
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            relacionamentoComboBox.SelectedIndex = 0;


        }

        private void operacaoSaidaRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            if (cfopComboBox == null) return;
            nfEntradaStackPanel.Visibility = Visibility.Hidden;
            nfSaidaStackPanel.Visibility = Visibility.Visible;

            List<ItemCaixaCombinacao> cfopItens = new CfopSaidaItem().ListaItens;
            cfopItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            cfopComboBox.ItemsSource = cfopItens;
            cfopComboBox.SelectedIndex = 0;
            fornecedorClienteLabel.Content = "Cliente / Destinatário";
            relacionamentoComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            relacionamentoComboBox.SelectedIndex = 0;
        }

        private void operacaoTodasRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            nfSaidaStackPanel.Visibility =
                nfEntradaStackPanel.Visibility = Visibility.Visible;
        }

        private void produtoComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int codigoProduto;
            if (produtoComboBox == null || produtoComboBox.SelectedValue == null) return;
            int.TryParse(produtoComboBox.SelectedValue.ToString(), out codigoProduto);

            if (codigoProduto <= 0) return;
            using (var ralritorEntidades = new RalritorEntidades(Login.ConexaoStringRalritor))
                produtoTextBox.Text =
                    ralritorEntidades.ralritor_produto.First(p => p.codi_produto == codigoProduto).codi_barras.ToString();
        }
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {

            var listaProduto = new ListaProduto(null, "")
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = produtoComboBox,
                    TipoComboBoxItem = typeof(ProdutoItem),
                    OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar)
                }
            };
            ListaProduto.TipoProdutoMercadoria = "*";

            new Popup(listaProduto, GetWindow(this)).ShowDialog();
            var produtoAtual = produtoComboBox.SelectedValue;

            produtoComboBox.ItemsSource = new ProdutoItem(p => p.tipo_produto != "*", "TODOS").ListaItens;
            produtoComboBox.SelectedValue = produtoAtual;
        }

        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (ValidarProduto()) return;
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Código de Produto não localizado ou Inativo.", CorFundo.Vermelha, 0);
        }

        private bool ValidarProduto()
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                produtoComboBox.SelectedIndex = 0;
                return true;
            }

            long codigoBarras = 0;


            long.TryParse(produtoTextBox.Text, out codigoBarras);

            using (var ralritor = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                var produtoConsultado = ralritor.ralritor_produto.FirstOrDefault(p => p.codi_barras == codigoBarras);
                if (produtoConsultado == null) return false;

                produtoComboBox.Text = produtoConsultado.nome_produto;
            }
            return true;
        }

        /// <summary>
        /// Looks for the typed text in the names of the note's items: "TodoItem" when one of them
        /// holds it, otherwise the text itself.
        /// </summary>
        private string VerificaOcorrenciaNosItens(string ocorrenciasItens, int codigoNfe)
        {
            var texto = ocorrenciasItens.ToUpper();
            var nomesItens = Contexto.fiscal_nfe_item.Where(g => g.codi_nfe == codigoNfe).Select(g => g.nome_produto).ToList();
            return nomesItens.Any(n => n != null && TrataString.RemoveAcentos(n).ToUpper().Contains(texto)) ? "TodoItem" : ocorrenciasItens;
        }

        /// <summary>
        /// Hands the loaded notes (and, for the inventory, the units of their items) to the chosen
        /// report with the filters as its caption, and shows it, as the other report windows do.
        /// </summary>
        public void ChamarRelatorio(ReportClass classeRelatorio, string situacaoSelecionada, DateTime dataInicial, DateTime dataFinal, short cfopSelecionada, string entradaOuSaida,
            string tipoEmissaoEntrada, string modeloNfSaida, short relacionamentoSelecionado, int produtoSelecionado)
        {
            if (classeRelatorio is InventarioFiscalPeriodico)
            {
                classeRelatorio.Database.Tables[0].SetDataSource(ListaNFiscais);
                classeRelatorio.Database.Tables[1].SetDataSource(ListaUnidadesDeMedida);
            }
            else
                classeRelatorio.SetDataSource(ListaNFiscais);

            relatorio.Parametros.Clear();
            string filtroRelatorio = "Período: " + dataInicial.ToShortDateString() + (dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString());
            filtroRelatorio += "  -  Situação: " + situacaoSelecionada;
            filtroRelatorio += "  -  Operação: " + (entradaOuSaida == "S" ? "SAÍDAS" : entradaOuSaida == "E" ? "ENTRADAS" : "TODAS");
            filtroRelatorio += tipoEmissaoEntrada == "E" ? " (Emissão Própria)" : tipoEmissaoEntrada == "T" ? " (Emissão de Terceiros)" : "";
            filtroRelatorio += modeloNfSaida == "55" ? "  -  NF-e" : modeloNfSaida == "65" ? "  -  NFC-e" : "";
            filtroRelatorio += "  -  CFOP: " + (cfopSelecionada == 0 ? "TODAS" : cfopSelecionada.ToString());
            if (relacionamentoSelecionado != 0) filtroRelatorio += "  -  Cliente/Fornecedor nº " + relacionamentoSelecionado;
            if (produtoSelecionado != 0) filtroRelatorio += "  -  Produto nº " + produtoSelecionado;
            relatorio.DefineParametro("filtroRelatorio", filtroRelatorio);
            relatorio.DefineParametro("totalizaPorUnidadeMedida", TotalizaPorUnidadeMedida);

            relatorio.FonteDeDadosLocal = true;
            new Report(relatorio, true, false, "", false, "", 1);
        }
    }
}
