/*
 * Lets the user review the items of an imported NF-e before it is recorded. Each fiscal_nfe_item
 * must end up linked to a ralritor_produto, with a positive unit entry quantity and a matching
 * unit of measure. The constructor takes the item list, a shared context and the fiscal_nfe
 * header, opens a second context for product work, and pre-fills the entry and SPED dates. Adjust
 * (F7, double-click, Enter) edits a copy of one item in a child dialog and copies it back only on
 * success; Associate (F8) links the selected items to one catalogue product and saves right away.
 * Confirm (F9) checks dates and items, then sets ItensConfirmados and the static date and
 * observation fields before closing.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    public partial class SelecaoXmlAjusteProduto
    {
        /// <summary>
        /// The list instance is used as passed in, so the adjust and associate steps change the
        /// same item objects the caller holds.
        /// </summary>
        readonly List<fiscal_nfe_item> listaProdutosConfirmar;

        /// <summary>
        /// Products from the XML that are still to be registered; used only by the adjust step to
        /// find a pending product by barcode (stored in info_adicionais) or by name and reuse its
        /// NCM.
        /// </summary>
        private readonly List<ralritor_produto> ListaProdutosCadastrar;

        /// <summary>
        /// Contexto comes from the caller and is used to read the latest association and is handed
        /// to the child dialog; ContextoProduto is created here and receives the associations and
        /// data_cadastro changes, so its SaveChanges does not commit pending changes in Contexto.
        /// </summary>
        private readonly RalritorEntidades Contexto;
        private readonly RalritorEntidades ContextoProduto;

        /// <summary>
        /// Becomes true only when confirmation passes every check and the user answers yes; cancel
        /// sets it back to false.
        /// </summary>
        public bool ItensConfirmados;
        /// <summary>
        /// Static, so it carries over between instances of this window; zero means no barcode is
        /// known yet, which makes association look up the most recent association record to seed
        /// the product search.
        /// </summary>
        public static double UltimoCodBarrasAssociado;

        /// <summary>
        /// Filled by ValidarDatas; when the SPED panel is hidden, DataLancamentoNoSped is simply
        /// set equal to DataEntradaMercadoria.
        /// </summary>
        public static DateTime DataEntradaMercadoria;
        public static DateTime DataLancamentoNoSped;

        public static string ObservacoesNfeEntrada;

        /// <summary>
        /// Product chosen in the popup during association; later selected items in the same batch
        /// reuse it instead of reopening the popup.
        /// </summary>
        ralritor_produto ProdutoSelecionadoLista;

        fiscal_nfe FiscalNFe;

        public SelecaoXmlAjusteProduto(List<fiscal_nfe_item> produtosConfirmar, RalritorEntidades contexto, List<ralritor_produto> listaprodutosCadastrar, fiscal_nfe fiscalNfe)
        {
            InitializeComponent();
            ItensConfirmados = false;

            listaProdutosConfirmar = produtosConfirmar;
            ListaProdutosCadastrar = listaprodutosCadastrar;

            FiscalNFe = fiscalNfe;

            Contexto = contexto;

            // A separate context so product lookups and association saves stay apart from the
            // changes tracked in the caller's context.
            ContextoProduto = new RalritorEntidades(Login.ConexaoStringRalritor);

            CarregarListaProdutosNfe();

            // Picking the first ordering option runs the ordering handler, so the grid starts
            // ordered by item number.
            ordenacaoItensNfComboBox.SelectedIndex = 0;

            // ide_dEmi must have a value here; Nullable.Value throws otherwise.
            dataEmissaoTextBox.Text = FiscalNFe.ide_dEmi.Value.ToShortDateString();

            var utilizaSped = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_ICMS_IPI_SN) == "S";

            // The yyyyMM strings compare only year and month. With SPED on, an NF-e emitted in an
            // earlier month leaves both date boxes empty, so the user has to type them before any
            // action passes ValidarDatas.
            if (!utilizaSped || FiscalNFe.ide_dEmi.Value.ToString("yyyyMM") == DateTime.Today.ToString("yyyyMM")) //com SPED, apenas se a nfe for do mês e ano atual
            {
                dataEntradaTextBox.Text = dataSpedTextBox.Text = FiscalNFe.ide_dSaiEnt.Value.ToShortDateString();
            }

            // Hiding the panel also makes ValidarDatas skip the SPED date checks.
            if (!utilizaSped)
                spedStackPanel.Visibility = Visibility.Hidden;

            // Column 10 is hidden by giving it zero width when product validity is not in use.
            if (!ListaNotasFiscais.UtilizaValidadeProduto
                && produtosConfirmarQuantidadeListView.View != null)
                ((produtosConfirmarQuantidadeListView.View as GridView).Columns[10]).Width = 0;
        }

        private void CarregarListaProdutosNfe()
        {
            if (listaProdutosConfirmar == null)
                return;
            produtosConfirmarQuantidadeListView.ItemsSource = listaProdutosConfirmar;
            produtosConfirmarQuantidadeListView.SelectedIndex = 0;
            produtosConfirmarQuantidadeListView.Focus();
            // Focus ends on the edit button, with the first item selected.
            editarQtdeButton.Focus();
        }

        private void produtosConfirmarQuantidadeListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            confirmarButton.IsEnabled = true;
            editarQtdeButton.IsEnabled = true;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Dates are checked before any item. The loop then stops at the first item that fails,
            // shows its message, and nothing is recorded.
            if (!ValidarDatas()) return;

            foreach (var item in listaProdutosConfirmar)
            {
                // An item counts as unresolved when it has no linked product or its unit entry
                // quantity is zero or negative.
                if (item.ralritor_produto == null || item.qtde_entrada_unitaria <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta ajustar, associar ou cadastrar o produto "
                        + item.nome_produto);
                    return;
                }

                // The unit mismatch applies only when the product has a unit; if the product has
                // none, the next check reports it instead.
                if (item.codi_unidade_medida != item.ralritor_produto.codi_unidade_medida_unitaria
                    && item.ralritor_produto.geral_unidade_medida_unitaria != null)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta converter  " + item.unid_medida
                        + " para " + item.ralritor_produto.geral_unidade_medida_unitaria.unid_medida
                        + " do produto " + item.nome_produto, CorFundo.Vermelho);
                    return;
                }

                // Also catches an item whose own unit code is empty or zero, meaning its XML unit
                // was never mapped.
                if (item.ralritor_produto.geral_unidade_medida_unitaria == null || GerenciadorObjetos.EstaNuloOuZero(item.codi_unidade_medida))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida " + item.unid_medida + " não está Cadastrada. " +
                                         "Você pode cadastrá-la ou indicar a Unidade de Medida equivalente, no botão F7 Ajustar.");
                    return;
                }
            }

            var resposta = MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso Gravar a NF-e Importada ?", CorFundo.Vinho);
            if (resposta == BotaoSelecao.Nao)
                return;

            // Stored in a static field, so it is still readable after this window closes.
            ObservacoesNfeEntrada = observacaoEntradaTextBox.Text;

            ItensConfirmados = true;

            if (Owner != null)
                Owner.Opacity = 0.5;

            Close();
        }

        private bool ValidarDatas()
        {
            // A failed parse leaves DateTime.MinValue, which the next check treats as missing. The
            // static fields are written even when validation later fails.
            DateTime.TryParse(dataEntradaTextBox.Text, out DataEntradaMercadoria);

            if (GerenciadorObjetos.EstaNullOuMinValue(DataEntradaMercadoria))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA DA ENTRADA da mercadoria.");
                dataEntradaTextBox.Focus();
                return false;
            }

            // For example, emission on day 10 with entry on day 9 is rejected. Emission is
            // compared by date only, ignoring its time.
            if (DataEntradaMercadoria < FiscalNFe.ide_dEmi.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" +
                                     DataEntradaMercadoria.ToShortDateString() + ") está anterior à Emissão da NF (" +
                                     FiscalNFe.ide_dEmi.Value.ToShortDateString() + ")");
                dataEntradaTextBox.Focus();
                return false;
            }

            if (DataEntradaMercadoria > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" +
                                     DataEntradaMercadoria.ToShortDateString() + ") está POSTERIOR a data de HOJE.");
                dataEntradaTextBox.Focus();
                return false;
            }

            // Default for when the SPED panel is hidden: the SPED date is the entry date.
            DataLancamentoNoSped = DataEntradaMercadoria;

            if (spedStackPanel.Visibility == Visibility.Visible)
            {
                // For example, entry on day 12 and SPED on day 11 is rejected below; the SPED date
                // may equal or follow the entry date.
                DateTime.TryParse(dataSpedTextBox.Text, out DataLancamentoNoSped);

                if (GerenciadorObjetos.EstaNullOuMinValue(DataLancamentoNoSped))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA p/ LANÇAMENTO da NF no SPED.");
                    dataSpedTextBox.Focus();
                    return false;
                }

                if (DataLancamentoNoSped < DataEntradaMercadoria)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA do lançamento no SPED (" +
                                         DataLancamentoNoSped.ToShortDateString() + ") está anterior à ENTRADA da Mercadoria (" + 
                                         DataEntradaMercadoria.ToShortDateString() + ")");
                    dataSpedTextBox.Focus();
                    return false;
                }
            }

            // The header is updated only after every check passes.
            FiscalNFe.ide_dSaiEnt = DataEntradaMercadoria;
            FiscalNFe.data_sped = DataLancamentoNoSped;
            return true;
        }

        /// <summary>
        /// A double-click behaves like F7.
        /// </summary>
        private void produtosConfirmarQuantidadeListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            ajustarButton_Click(null, null);
        }

        private void ajustarButton_Click(object sender, RoutedEventArgs e)
        {
            // Dates are validated even for adjusting, so an invalid date blocks item editing.
            if (!ValidarDatas())
                return;

            if ((produtosConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item) == null)
                return;

            if (produtosConfirmarQuantidadeListView.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione apenas 1 item por vez para ajustar.");
                return;
            }

            var itemSelecionado = produtosConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item;

            // The barcode match is replaced by a name match when the item has no barcode; a found
            // pending product supplies its NCM to the item.
            var produtoJaCadastrado = ListaProdutosCadastrar.FirstOrDefault(p => p.info_adicionais == itemSelecionado.nume_codigo_barras_produto);

            if (string.IsNullOrEmpty(itemSelecionado.nume_codigo_barras_produto))
                produtoJaCadastrado = ListaProdutosCadastrar.FirstOrDefault(p => p.nome_produto == itemSelecionado.nome_produto);

            if (produtoJaCadastrado != null)
                itemSelecionado.codi_ncm = produtoJaCadastrado.codi_ncm;

            // An empty or zero quantity per NF unit becomes 1. This is written to the list item
            // itself, before the copy is made.
            itemSelecionado.qtde_por_unidade_nf = GerenciadorObjetos.EstaNuloOuZero(itemSelecionado.qtde_por_unidade_nf) ? 1 : itemSelecionado.qtde_por_unidade_nf;

            // The dialog edits this copy, so cancelling it leaves the list item untouched; only a
            // SelecaoSucesso event copies values back.
            var item = new fiscal_nfe_item()
            {
                qtde_por_unidade_nf = itemSelecionado.qtde_por_unidade_nf,
                ralritor_produto = itemSelecionado.ralritor_produto,
                nume_codigo_barras_produto = itemSelecionado.nume_codigo_barras_produto,
                nome_produto = itemSelecionado.nome_produto,
                unid_medida = itemSelecionado.unid_medida,
                geral_unidade_medida = itemSelecionado.geral_unidade_medida,
                qtde_entrada_unitaria = itemSelecionado.qtde_entrada_unitaria,
                qtde_item = itemSelecionado.qtde_item,
                valo_unitario = itemSelecionado.valo_unitario,
                prec_unitario_venda = itemSelecionado.prec_unitario_venda,
                codi_ncm = itemSelecionado.codi_ncm,
                codi_combinacao_tributaria = itemSelecionado.codi_combinacao_tributaria,
                codi_natureza_receita_pis_cofins = itemSelecionado.codi_natureza_receita_pis_cofins,
                perc_aliq_ipi = itemSelecionado.perc_aliq_ipi,
                valo_frete = itemSelecionado.valo_frete,
                perc_aliq_icms = itemSelecionado.perc_aliq_icms,
                perc_aliq_icms_st = itemSelecionado.perc_aliq_icms_st,
                nume_ncm = itemSelecionado.nume_ncm,
                data_validade_item = itemSelecionado.data_validade_item
            };

            var selecaoQuantidadeItemNfe = new SelecaoItemXmlAjusteProduto(item, Contexto, ContextoProduto, produtoJaCadastrado, FiscalNFe) { Owner = Window.GetWindow(this) };
            
            // Only the fields assigned here are copied back; tax rates, freight and the other
            // copied fields are not taken from the dialog.
            selecaoQuantidadeItemNfe.SelecaoSucesso += delegate
            {
                itemSelecionado.codi_produto = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_produto;
                itemSelecionado.ralritor_produto = selecaoQuantidadeItemNfe.FiscalNfeItem.ralritor_produto;
                itemSelecionado.codi_unidade_medida = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_unidade_medida;
                itemSelecionado.geral_unidade_medida = selecaoQuantidadeItemNfe.FiscalNfeItem.geral_unidade_medida;
                itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                itemSelecionado.qtde_entrada_unitaria = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_entrada_unitaria;
                itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                itemSelecionado.prec_unitario_venda = selecaoQuantidadeItemNfe.FiscalNfeItem.prec_unitario_venda;
                itemSelecionado.codi_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_ncm;
                itemSelecionado.nume_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.nume_ncm;
                itemSelecionado.data_validade_item = selecaoQuantidadeItemNfe.FiscalNfeItem.data_validade_item;
            };

            // Modal, so the handler above runs before this method returns.
            selecaoQuantidadeItemNfe.ShowDialog();

            GerenciadorMemoria.LimpaLixo();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            ItensConfirmados = false;

            if (Owner != null)
                Owner.Opacity = 0.5;

            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 0.5;

            // The masked box shows underscores when empty, so an unfilled entry date gets focus.
            if (dataEntradaTextBox.Text.Contains("__/__"))
            {
                dataEntradaTextBox.Focus();
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key handled keeps the focused control from also processing it.
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
                
            else if (e.Key == Key.F7)
            {
                e.Handled = true;
                ajustarButton_Click(null, null);
            }
                
            else if (e.Key == Key.F8)
            {
                e.Handled = true;
                associarButton_Click(null, null);
            }
                
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }
        private void associarButton_Click(object sender, RoutedEventArgs e)
        {
            // Several items may be selected; all of them are linked to the product picked once, in
            // the first pass.
            if (!ValidarDatas()) return;

            if ((produtosConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item) == null) return;

            var lista = produtosConfirmarQuantidadeListView.SelectedItems;

            // Counts passes so that the popup opens only on the first item, or again if no product
            // is held.
            short i = 1;

            foreach (var obj in lista)
            {
                var produto = obj as fiscal_nfe_item;

                if (UltimoCodBarrasAssociado == 0)
                {
                    // The association with the highest codi_associacao_produto is taken as the
                    // latest; its product's barcode becomes the initial search text.
                    var ultimaAssociacaoFeita = Contexto.ralritor_associacao_produto.OrderByDescending(p => p.codi_associacao_produto).FirstOrDefault();
                    if (ultimaAssociacaoFeita != null)
                    {
                        var p = Contexto.ralritor_produto.FirstOrDefault(q => q.codi_produto == ultimaAssociacaoFeita.codi_produto);
                        if (p != null)
                            UltimoCodBarrasAssociado = p.codi_barras;
                    }
                }

                if (i == 1 || ProdutoSelecionadoLista == null)
                {
                    // Static filter on ListaProduto set before the list is built; "*" is used as
                    // it stands.
                    Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
                    var fProdutoEstoque = new ListaProduto(ContextoProduto, UltimoCodBarrasAssociado.ToString())
                    {
                        ListaBaseTela =
                        {
                            AbertaComoPopup = true,
                            TipoComboBoxItem = typeof (ProdutoItem),
                            OcultaBotaoVisualizarNaPopUp = 
                            !GerenciadorPermissoes.UsuarioAtualPossui(Ralritor.Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar), 
                        }
                    };

                    new Popup(fProdutoEstoque, Window.GetWindow(this)).ShowDialog();
                    // Closing the popup without a choice leaves null, which ends the loop below.
                    ProdutoSelecionadoLista = fProdutoEstoque.ListaBaseTela.ItemSelecionado as ralritor_produto;
                }

                // Items processed before this point stay linked and their associations are already
                // saved.
                if (ProdutoSelecionadoLista == null) return;

                ++i;

                // Records the NF barcode, name and quantity per unit against the chosen product.
                var produtoAssociado = new ralritor_associacao_produto
                {
                    codi_produto = ProdutoSelecionadoLista.codi_produto,
                    nume_codigo_barras = produto.nume_codigo_barras_produto,
                    nome_produto_nf = produto.nome_produto,
                    qtde_por_unidade_nf = produto.qtde_por_unidade_nf
                };

                // The NF item is updated in memory with the product code, unit and first sale
                // price.
                produto.codi_produto = ProdutoSelecionadoLista.codi_produto;
                produto.codi_unidade_medida = ProdutoSelecionadoLista.codi_unidade_medida_unitaria;
                produto.prec_unitario_venda = ProdutoSelecionadoLista.prec_unitario1;

                // The association is stored only when both barcode and NF name are present; the
                // item is linked either way.
                if (!string.IsNullOrEmpty(produtoAssociado.nume_codigo_barras) && !string.IsNullOrEmpty(produtoAssociado.nome_produto_nf))
                {
                    ContextoProduto.ralritor_associacao_produto.AddObject(produtoAssociado);
                }

                //Só atualiza a data de cadastro se a entrada desta NF-e for anterior a ela.
                if (ProdutoSelecionadoLista.data_cadastro > FiscalNFe.ide_dSaiEnt)
                {
                    // The change is made on the instance tracked by ContextoProduto, so the
                    // SaveChanges call below persists it.
                    var prod = ContextoProduto.ralritor_produto.FirstOrDefault(p => p.codi_produto == ProdutoSelecionadoLista.codi_produto);
                    prod.data_cadastro = FiscalNFe.ide_dSaiEnt;
                }

                // Saves once per item, so each association is committed before the next item is
                // handled.
                ContextoProduto.SaveChanges();

                // Remembered for the next popup, including the one opened on a later click.
                UltimoCodBarrasAssociado = ProdutoSelecionadoLista.codi_barras;

                GerenciadorMemoria.LimpaLixo();
            }
        }

        private void produtosConfirmarQuantidadeListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter is consumed by the list so it opens the adjust dialog rather than doing its
            // default action.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if ((produtosConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item) == null) return;

                ajustarButton_Click(null, null);
            }
        }

        private void ordenacaoItensNfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The handler can run before the control field is set, while the layout is still
            // loading.
            if (ordenacaoItensNfComboBox == null)
                return;

            // The selected item is remembered and restored after ItemsSource is replaced, so
            // sorting keeps the selection. An index outside 0 to 2 leaves the current order.
            var item = produtosConfirmarQuantidadeListView.SelectedValue;

            switch (ordenacaoItensNfComboBox.SelectedIndex)
            {
                case 0:
                    produtosConfirmarQuantidadeListView.ItemsSource = listaProdutosConfirmar.OrderBy(p => p.nume_item);
                    break;
                case 1:
                    produtosConfirmarQuantidadeListView.ItemsSource = listaProdutosConfirmar.OrderBy(p => p.nume_codigo_barras_produto);
                    break;
                case 2:
                    produtosConfirmarQuantidadeListView.ItemsSource = listaProdutosConfirmar.OrderBy(p => p.nome_produto);
                    break;
            }

            produtosConfirmarQuantidadeListView.SelectedValue = item;
        }

        private void DataEntradaTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // An empty SPED mask takes the entry date, so the user does not have to type the same
            // date twice.
            if (dataSpedTextBox.Text == "__/__/____")
                dataSpedTextBox.Text = dataEntradaTextBox.Text;

            // When focus would move to the "Associar Produto" button, it goes to the confirm
            // button instead.
            if (e.NewFocus as NavegacaoButton != null && (e.NewFocus as NavegacaoButton).Titulo == "Associar Produto")
                confirmarButton.Focus();
        }

        private void DataSpedTextBox_OnLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Same focus redirect as for the entry date box.
            if (e.NewFocus as NavegacaoButton != null && (e.NewFocus as NavegacaoButton).Titulo == "Associar Produto")
                confirmarButton.Focus();
        }
    }
}
