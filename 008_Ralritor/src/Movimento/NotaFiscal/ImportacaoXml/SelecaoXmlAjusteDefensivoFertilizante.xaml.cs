/*
 * Lets the user review the items of an imported NF-e before it is saved. For each item the user
 * links a Defensivo/Fertilizante product, sets its unit and quantity, and records the entry dates.
 * The constructor binds the items to the list view and pre-fills the dates. Ajustar edits one item
 * through a child dialog on a copy. Associar links the selected items to a product picked in a
 * popup and saves each link at once. Confirmar checks every item and both dates, then sets
 * ItensConfirmados and the static date and observation fields, which keep their values after the
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Frota;
using Frota.Cadastro.DefensivoFertilizante;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    public partial class SelecaoXmlAjusteDefensivoFertilizante
    {
        #region Variaveis

        /// <summary>
        /// Items shown in the list view. Ajustar, associar and the ordering handler change these
        /// same objects in place, and confirmar checks them.
        /// </summary>
        private List<fiscal_nfe_item> ListaItensConfirmar;
        /// <summary>
        /// Candidate products that ajustar searches by barcode or by name, so the child dialog
        /// starts with a likely match.
        /// </summary>
        private List<Frota.frota_defensivo_fertilizante> ListaItensCadastrar;
        private RalritorEntidades Contexto;
        /// <summary>
        /// Private context opened with the Frota connection string. Confirmar uses it to look up
        /// products and associar uses it to find the last association.
        /// </summary>
        private Frota.FrotaEntidades ContextoFrota;
        public bool ItensConfirmados;
        /// <summary>
        /// Static, so it keeps its value across instances of the window. A value of 0 makes
        /// associar reload it from the newest saved association.
        /// </summary>
        public static double UltimoCodBarrasAssociado;
        public static DateTime DataEntradaMercadoria;
        public static DateTime DataLancamentoNoSped;
        public static string ObservacoesNfeEntrada;

        /// <summary>
        /// Product picked in the association popup. It is reused for the later items of the same
        /// multi-selection in associar.
        /// </summary>
        private frota_defensivo_fertilizante ItemSelecionadoLista;
        private fiscal_nfe FiscalNFe;

        #endregion

        #region Construtor/Destrutor

        public SelecaoXmlAjusteDefensivoFertilizante(List<fiscal_nfe_item> listaItensConfirmar, RalritorEntidades contexto, List<Frota.frota_defensivo_fertilizante> listaItensCadastrar, fiscal_nfe fiscalNfe)
        {
            InitializeComponent();
            ItensConfirmados = false;
            ListaItensConfirmar = listaItensConfirmar;
            ListaItensCadastrar = listaItensCadastrar;
            FiscalNFe = fiscalNfe;
            Contexto = contexto;
            ContextoFrota = new Frota.FrotaEntidades(Login.ConexaoStringFrota);

            // Binds the list before the ordering index is set below, so the sort works on a list
            // that is already in place.
            CarregarListaProdutosNfe();

            ordenacaoItensNfComboBox.SelectedIndex = 0;
            // Reads the emission date through .Value, so the NF-e must carry an emission date when
            // this window opens.
            dataEmissaoTextBox.Text = FiscalNFe.ide_dEmi.Value.ToShortDateString();

            //preenche as datas apenas se nao controla o SPED ou se a NF e do mesmo mes/ano corrente
            bool UtilizaSPED = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_ICMS_IPI_SN) == "S";
            // Compares only the year and month of the emission date and today. Example: with SPED
            // on, a note emitted in March and opened in April leaves both date boxes empty, so the
            // user must type them.
            if (!UtilizaSPED || FiscalNFe.ide_dEmi.Value.ToString("yyyMM") == DateTime.Today.ToString("yyyMM"))
            {
                dataEntradaTextBox.Text = dataSpedTextBox.Text = FiscalNFe.ide_dSaiEnt.Value.ToShortDateString();
            }
            if (!UtilizaSPED)
            {
                // With the panel hidden, confirmar skips the SPED date checks and uses the entry
                // date as the SPED date.
                spedStackPanel.Visibility = Visibility.Hidden;
            } 
        }

        #endregion

        #region Eventos

        private void CarregarListaProdutosNfe()
        {
            if (ListaItensConfirmar == null)
                return;

            // A null list returns before this line, so the list view stays empty and nothing is
            // selected.
            defensivosConfirmarQuantidadeListView.ItemsSource = ListaItensConfirmar;
            defensivosConfirmarQuantidadeListView.SelectedIndex = 0;
            defensivosConfirmarQuantidadeListView.Focus();
            // Focus ends on the edit button. The list focus only settles the selected row first.
            editarQtdeButton.Focus();
        }

        private void defensivosConfirmarQuantidadeListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both buttons become usable once any row is selected.
            confirmarButton.IsEnabled = true;
            editarQtdeButton.IsEnabled = true;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //primeiro percorre todos os item independente se esta marcado ou nao, caso algum falte ajuste, nao deixa gravar
            foreach (fiscal_nfe_item itemSelecionado in ListaItensConfirmar)
            {
                // Queries the database with the code the item holds now, which ajustar or associar
                // may have set in this session.
                var defensivoProcurado = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == itemSelecionado.codi_defensivo_fertilizante);

                //nao foi ajustado, alertar que falta quantidade entrada no Cadastro
                if (!(defensivoProcurado != null && !(itemSelecionado.qtde_entrada_unitaria <= 0)))
                {
                    // Fires when no product matches the item's code or when its entry quantity is
                    // zero or negative. Checking stops at the first item that fails, so only one
                    // message shows per click.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta ajustar, associar ou cadastrar o produto "+itemSelecionado.nome_produto);
                    return;
                }
                //unidade de medida do Cadastro nao corresponde a Unidade de Medida da NF-e (precisa converter Pct para Cx por ex)
                if (defensivoProcurado.codi_unidade_medida != itemSelecionado.codi_unidade_medida)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta converter  " + itemSelecionado.unid_medida + " para " + itemSelecionado.geral_unidade_medida?.unid_medida + " do Defensivo/Fertilizante " + itemSelecionado.nome_produto, CorFundo.Laranja);
                    return;
                }
                //nao foi ajustado, nao existe unidade de medida cadastrada, alertar isso
                if (itemSelecionado.geral_unidade_medida == null || GerenciadorObjetos.EstaNuloOuZero(itemSelecionado.codi_unidade_medida))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida " + itemSelecionado.unid_medida + " não está Cadastrada. Você pode cadastrá-la ou indicar a Unidade de Medida equivalente, no botão F7 Ajustar.");
                    return;
                }
            }
            // A failed parse leaves DateTime.MinValue, so an empty or partly typed box is caught
            // by the MinValue check below.
            DateTime.TryParse(dataEntradaTextBox.Text, out DataEntradaMercadoria);
            //validacao da data de entrada
            if (GerenciadorObjetos.EstaNullOuMinValue(DataEntradaMercadoria))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA DA ENTRADA da mercadoria.");
                dataEntradaTextBox.Focus();

            }
            else if (DataEntradaMercadoria < FiscalNFe.ide_dEmi.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" + DataEntradaMercadoria.ToShortDateString() + ") está anterior à Emissão da NF (" + FiscalNFe.ide_dEmi.Value.ToShortDateString()+")");
                    dataEntradaTextBox.Focus();
            }
            else if (DataEntradaMercadoria > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" + DataEntradaMercadoria.ToShortDateString() + ") está POSTERIOR a data de HOJE.");
                dataEntradaTextBox.Focus(); 
            }
            else
            {
                // Default used when the SPED panel is hidden, so DataLancamentoNoSped is always
                // set before the window closes with success.
                DataLancamentoNoSped = DataEntradaMercadoria;
                //validacao da data do sped , se nao for igual a data de entrada da mercadoria
                if (spedStackPanel.Visibility == Visibility.Visible)
                {
                    DateTime.TryParse(dataSpedTextBox.Text, out DataLancamentoNoSped);
                    if (GerenciadorObjetos.EstaNullOuMinValue(DataLancamentoNoSped))
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA p/ LANÇAMENTO da NF no SPED.");
                        dataSpedTextBox.Focus();
                        return;
                    }
                    // The SPED date may equal the entry date but not come before it. Example:
                    // entry 10/05 with SPED 09/05 is refused.
                    if (DataLancamentoNoSped < DataEntradaMercadoria)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA do lançamento no SPED (" + DataLancamentoNoSped.ToShortDateString() + ") está anterior à ENTRADA da Mercadoria (" + DataEntradaMercadoria.ToShortDateString()+")");
                        dataSpedTextBox.Focus();
                        return;
                    }                    
                }
                //todos os itens estão preenchidos, confirmar para fechar a janela e confirmar os itens

                if (MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso Gravar a NF-e Importada ?", CorFundo.Azul) == BotaoSelecao.Nao)
                    return;

                //preenche a observacao que sera salva junto a nf-e de entrada
                ObservacoesNfeEntrada = observacaoEntradaTextBox.Text;

                // Set only after every check passes and the user answers yes. Every other path
                // through this method leaves it false.
                ItensConfirmados = true;
                if (Owner != null)
                    Owner.Opacity = 0.5;
                Close();
            }
        }

        private void defensivosConfirmarQuantidadeListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double-click opens the same adjust flow as F7, with null arguments that the
            // handler does not read.
            ajustarButton_Click(null, null);
        }

        private void ajustarButton_Click(object sender, RoutedEventArgs e)
        {
            if (!(defensivosConfirmarQuantidadeListView.SelectedItem is fiscal_nfe_item))
                return;

            if (defensivosConfirmarQuantidadeListView.SelectedItems.Count > 1)
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione apenas 1 item por vez para ajustar.");
            else
            {
                var itemSelecionado = defensivosConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item;
                // Matches the note's barcode against the product's manufacturer reference. When
                // the item has no barcode, the match falls back to an exact product name
                // comparison, and either search may leave the result null.
                var defensivoProcurado = ListaItensCadastrar.FirstOrDefault(p => p.refe_fabricante == itemSelecionado.nume_codigo_barras_produto);
                if (String.IsNullOrEmpty(itemSelecionado.nume_codigo_barras_produto))
                    defensivoProcurado = ListaItensCadastrar.FirstOrDefault(p => p.nome_defensivo_fertilizante == itemSelecionado.nome_produto);

                // Writes the default of 1 back into the original item, so even a cancelled adjust
                // leaves the per-unit quantity at 1 instead of null or zero.
                itemSelecionado.qtde_por_unidade_nf = !GerenciadorObjetos.EstaNuloOuZero(itemSelecionado.qtde_por_unidade_nf) ? itemSelecionado.qtde_por_unidade_nf : 1;

                // The child dialog edits this copy, so cancelling it leaves the listed item
                // unchanged. Only the fields in the SelecaoSucesso handler below are copied back.
                fiscal_nfe_item nfeItem = new fiscal_nfe_item()
                {
                    qtde_por_unidade_nf = itemSelecionado.qtde_por_unidade_nf,
                    codi_defensivo_fertilizante = itemSelecionado.codi_defensivo_fertilizante,
                    nume_codigo_barras_produto = itemSelecionado.nume_codigo_barras_produto,
                    nome_produto = itemSelecionado.nome_produto,
                    unid_medida = itemSelecionado.unid_medida,
                    geral_unidade_medida = itemSelecionado.geral_unidade_medida,
                    qtde_entrada_unitaria = itemSelecionado.qtde_entrada_unitaria,
                    qtde_item = itemSelecionado.qtde_item,
                    valo_unitario = itemSelecionado.valo_unitario,
                    prec_unitario_venda = itemSelecionado.prec_unitario_venda,
                    codi_ncm = itemSelecionado.codi_ncm,
                    nume_ncm = itemSelecionado.nume_ncm
                };

                var selecaoQuantidadeItemNfe = new SelecaoItemXmlAjusteDefensivoFertilizante(nfeItem, Contexto, ContextoFrota, defensivoProcurado,FiscalNFe)
                {
                    Owner = GetWindow(this)
                };
                // Runs only when the child dialog reports success. It copies the product code,
                // unit, quantities, sale price and NCM onto the listed item that confirmar later
                // checks.
                selecaoQuantidadeItemNfe.SelecaoSucesso += (sender2, args) =>
                {
                    itemSelecionado.codi_defensivo_fertilizante = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_defensivo_fertilizante;
                    itemSelecionado.codi_unidade_medida = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_unidade_medida;
                    itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                    itemSelecionado.qtde_entrada_unitaria = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_entrada_unitaria;
                    itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                    itemSelecionado.prec_unitario_venda = selecaoQuantidadeItemNfe.FiscalNfeItem.prec_unitario_venda;
                    itemSelecionado.codi_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_ncm;
                    itemSelecionado.nume_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.nume_ncm;
                };
                // Blocks until the child dialog closes, so the copy-back above has happened before
                // the memory cleanup runs.
                selecaoQuantidadeItemNfe.ShowDialog();
                GerenciadorMemoria.LimpaLixo();
            }
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Leaves the dates and observation untouched and reports no confirmation.
            ItensConfirmados = false;
            if (Owner != null)
                Owner.Opacity = 0.5;
            Close();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Dims the owner each time this window gains focus.
            if (Owner != null)
                Owner.Opacity = 0.5;

            //se a data de entrada esta nula, da o focu nela
            if(dataEntradaTextBox.Text.Contains("__/__"))
            {
                dataEntradaTextBox.Focus();
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Escape:
                    // Marking the key handled stops the focused control from also acting on it.
                    // Each shortcut calls its handler with null arguments, which those handlers do
                    // not read.
                    e.Handled = true;
                    cancelarButton_OnClick(null, null);
                    break;

                case Key.F7:
                    e.Handled = true;
                    ajustarButton_Click(null, null);
                    break;

                case Key.F8:
                    e.Handled = true;
                    associarButton_Click(null, null);
                    break;

                case Key.F9:
                    e.Handled = true;
                    confirmarButton_Click(null, null);
                    break;
            }
        }

        private void associarButton_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing unless the current selection is an NF-e item, so the cast in the loop
            // below can rely on it.
            if (!(defensivosConfirmarQuantidadeListView.SelectedItem is fiscal_nfe_item))
                return;
            var selecao = defensivosConfirmarQuantidadeListView.SelectedItems;

            // Counts the items handled in this click. Only the first item, or one reached with no
            // product chosen, opens the search popup.
            short seguencia = 1;

            //pega todos os itens selecionados para associar de 1 em 1, entao antes de entrar no foreach e no segundo
            //for garante que o codi da associacao que esta na memoria ainda seja igual a associacao do banco

            foreach (var obj in selecao)
            {
                var itemAssociar = obj as fiscal_nfe_item;

                // Fills the cache once from the newest association in the database, found by the
                // highest association code, by reading that product's barcode.
                if (UltimoCodBarrasAssociado == 0)
                {
                    var ultimaAssociacaoFeita = ContextoFrota.frota_associacao_defensivo.OrderByDescending(p => p.codi_associacao_defensivo).FirstOrDefault();
                    if (ultimaAssociacaoFeita != null)
                    {
                        var definsivo = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == ultimaAssociacaoFeita.codi_defensivo_fertilizante);
                        //se acha o defensivo passado, escreve o ultimo codigo de barras para a proxima associacao
                        if (definsivo != null)
                            UltimoCodBarrasAssociado = definsivo.codi_barras;
                    }
                }

                // Example: with three items selected, the popup opens once and the product chosen
                // there is linked to all three. A new click starts again at 1 and opens the popup
                // again.
                if (seguencia == 1 || ItemSelecionadoLista == null)
                {
                    Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";

                    ListaDefensivoFertilizante tela = new ListaDefensivoFertilizante
                    {
                        ListaBaseTela =
                        {
                            //pode selecionar produtos de qualquer tipo

                            AbertaComoPopup = true,
                            TipoComboBoxItem = typeof (Ralritor.Utilitarios.ProdutoItem),
                        }
                    };

                    new Popup(tela, GetWindow(this)).ShowDialog();
                    // Stays null when the popup closes without a selection, which ends the loop
                    // below.
                    ItemSelecionadoLista = tela.ListaBaseTela.ItemSelecionado as frota_defensivo_fertilizante;
                }

                //se nao preencheu retorna o foco para associar
                if (ItemSelecionadoLista == null)
                    return;

                seguencia++;

                frota_associacao_defensivo fAssociacaoDefensivo = new frota_associacao_defensivo
                {
                    codi_defensivo_fertilizante = ItemSelecionadoLista.codi_defensivo_fertilizante,
                    nume_codigo_barras = itemAssociar.nume_codigo_barras_produto,
                    nome_produto_nf= itemAssociar.nome_produto,
                    qtde_por_unidade_nf = itemAssociar.qtde_por_unidade_nf
                };

                // preenche dentro do proprio item da NF, o codigo e unidade de medida
                itemAssociar.codi_defensivo_fertilizante = ItemSelecionadoLista.codi_defensivo_fertilizante;
                // Setting the product code and its unit lets confirmar's product and unit checks
                // pass for this item. The entry quantity is not set here, so confirmar still needs
                // it to be above zero from ajustar or from the import.
                itemAssociar.codi_unidade_medida = ItemSelecionadoLista.codi_unidade_medida;

                //preenche o preco unitario com o preco da entrada corrente do item selecionado da tela de pesquisa
                itemAssociar.prec_unitario_venda = ItemSelecionadoLista.cust_medio_atual ?? 0;

                //cria uma associacao para cada nota
                using (var contextoFrota = new Frota.FrotaEntidades(Login.ConexaoStringFrota))
                {
                    // Saved at once in its own short-lived context, separate from ContextoFrota,
                    // so the association stays even if this window is later cancelled.
                    contextoFrota.frota_associacao_defensivo.AddObject(fAssociacaoDefensivo);
                    contextoFrota.SaveChanges();

                    //grava o codigo de barras corrente referente a associacao, caso associe mais de um item,
                    //usa o mesmo item como base
                    UltimoCodBarrasAssociado = ItemSelecionadoLista.codi_barras;
                }
                GerenciadorMemoria.LimpaLixo();
            }
        }

        private void defensivosConfirmarQuantidadeListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter opens the adjust dialog for the selected row instead of reaching the list
            // view's own key handling.
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                if (!(defensivosConfirmarQuantidadeListView.SelectedItem is fiscal_nfe_item))
                    return;
                ajustarButton_Click(null, null);
            }
        }

        private void ordenacaoItensNfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Guards against the handler running before the combo box field is assigned.
            if (ordenacaoItensNfComboBox == null) return;
            // Remembers the selected row so it can be selected again after the new ordering is
            // bound.
            object itemSelecionado = defensivosConfirmarQuantidadeListView.SelectedValue;
            switch (ordenacaoItensNfComboBox.SelectedIndex)
            {
                case 0:
                    // Index 0 orders by item number, 1 by barcode and 2 by product name. Any other
                    // index keeps the current source.
                    defensivosConfirmarQuantidadeListView.ItemsSource = ListaItensConfirmar.OrderBy(p => p.nume_item);
                    break;
                case 1:
                    defensivosConfirmarQuantidadeListView.ItemsSource = ListaItensConfirmar.OrderBy(p => p.nume_codigo_barras_produto);
                    break;
                case 2:
                    defensivosConfirmarQuantidadeListView.ItemsSource = ListaItensConfirmar.OrderBy(p => p.nome_produto);
                    break;
            }
            defensivosConfirmarQuantidadeListView.SelectedValue = itemSelecionado;
        }

        #endregion
    }
}
