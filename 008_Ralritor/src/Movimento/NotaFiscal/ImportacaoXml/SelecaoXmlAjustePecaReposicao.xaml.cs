/*
 * A dialog for reviewing the items of an imported invoice before it is saved; each item must end
 * up linked to a frota_peca_reposicao row with a matching unit and a positive quantity. The
 * constructor binds the caller's item list and prefills the dates. Ajustar (F7) edits one item
 * through a child dialog working on a copy. Associar (F8) picks a part from a popup list and saves
 * an association row. Confirmar (F9) checks the items and dates, fills the static date and
 * observation fields, sets ItensConfirmados and closes, and the caller reads those values once the
 * window is closed.
 */
namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;

    using Ralritor.Cadastro.Produto;
    using Titanium.Controles;
    using Titanium.Utilitarios;
    using Titanium;

    using Frota;
    using fiscal_nfe = Ralritor.fiscal_nfe;
    using fiscal_nfe_item = Ralritor.fiscal_nfe_item;

    /// <summary>
    /// Lógica interna para SelecaoXmlAjustePecaReposicao.xaml
    /// </summary>
    public partial class SelecaoXmlAjustePecaReposicao : Window
    {
        #region Atributos

        /// <summary>
        /// Holds the caller's own list, not a copy, so every change made by Ajustar and Associar
        /// lands directly on the objects the caller passed in.
        /// </summary>
        private List<fiscal_nfe_item> ListaPecasConfirmar;
        /// <summary>
        /// Used only by Ajustar, to find a part to suggest for the selected item, matched by
        /// barcode or by name.
        /// </summary>
        private List<frota_peca_reposicao> ListaPecasCadastrar;
        /// <summary>
        /// Not used here except to be passed on to the item dialog.
        /// </summary>
        private RalritorEntidades Contexto;
        /// <summary>
        /// Opened per window and used for lookups in Confirmar and Associar. Associar saves its
        /// rows through a separate short-lived context instead.
        /// </summary>
        private FrotaEntidades ContextoFrota;
        /// <summary>
        /// The caller reads this after the window closes: true only when Confirmar passed every
        /// check and the user agreed to save.
        /// </summary>
        public bool ItensConfirmados;
        /// <summary>
        /// Static, so the value survives across instances of this window. Zero means no value has
        /// been loaded yet, which makes Associar look it up from the latest association row.
        /// </summary>
        public static double UltimoCodBarrasAssociado = 0;
        /// <summary>
        /// These three statics are outputs of Confirmar. They only hold meaningful values after a
        /// successful confirmation.
        /// </summary>
        public static DateTime DataEntradaMercadoria;
        public static DateTime DataLancamentoNoSped;
        public static string ObservacoesNfeEntrada;

        /// <summary>
        /// The part picked in the last Associar popup. It is reused for the remaining selected
        /// items of the same Associar call.
        /// </summary>
        private frota_peca_reposicao PecaSelecionadoLista;

        private fiscal_nfe FiscalNFe;

        #endregion

        #region Construtor

        /// <summary>
        /// InitializeComponent must run first, because every later step touches the XAML controls.
        /// The fiscalNfe argument needs ide_dEmi set, since .Value on an empty nullable throws.
        /// </summary>
        public SelecaoXmlAjustePecaReposicao(List<fiscal_nfe_item> listaPecasConfirmar, RalritorEntidades contexto, List<frota_peca_reposicao> listapecasCadastrar, fiscal_nfe fiscalNfe)
        {
            InitializeComponent();

            this.ItensConfirmados = false;

            this.ListaPecasConfirmar = listaPecasConfirmar;

            this.ListaPecasCadastrar = listapecasCadastrar;

            this.FiscalNFe = fiscalNfe;

            this.Contexto = contexto;

            this.ContextoFrota = new FrotaEntidades(Login.ConexaoStringFrota);

            this.CarregarListaProdutosNfe();

            // Selecting index 0 applies the "by item number" ordering through the ordering combo's
            // SelectionChanged handler.
            this.ordenacaoItensNfComboBox.SelectedIndex = 0;
            this.dataEmissaoTextBox.Text = this.FiscalNFe.ide_dEmi.Value.ToShortDateString();

            // The SPED date fields apply only when this company parameter is "S".
            bool utilizaSpedIcmsIpi = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Ralritor.Parametros.E_UTILIZA_SPED_ICMS_IPI_SN) == "S";

            // "yyyMM" turns a date into year followed by month, for example "202405", so this
            // tests whether the emission falls in the current month. With SPED off, or in the same
            // month, both date boxes are prefilled from ide_dSaiEnt, which then must have a value.
            // An earlier-month invoice with SPED on leaves both boxes for the user to fill.
            if(utilizaSpedIcmsIpi == false || this.FiscalNFe.ide_dEmi.Value.ToString("yyyMM") == DateTime.Today.ToString("yyyMM"))
            {
                this.dataEntradaTextBox.Text = this.dataSpedTextBox.Text = this.FiscalNFe.ide_dSaiEnt.Value.ToShortDateString();
            }

            if(utilizaSpedIcmsIpi == false)
            {
                // Confirmar reads this visibility: while the panel is hidden, the SPED date is not
                // validated and simply copies the entry date.
                this.spedStackPanel.Visibility = Visibility.Hidden;
            }
        }
        #endregion

        #region Carregas

        /// <summary>
        /// Focus goes to the list and then to the edit button, so keyboard focus ends on the button
        /// with the first row selected.
        /// </summary>
        private void CarregarListaProdutosNfe()
        {
            if(ListaPecasConfirmar == null) return;

            this.pecasConfirmarQuantidadeListView.ItemsSource = ListaPecasConfirmar;
            this.pecasConfirmarQuantidadeListView.SelectedIndex = 0;
            this.pecasConfirmarQuantidadeListView.Focus();
            this.editarQtdeButton.Focus();
        }
        #endregion

        #region Eventos

        private void pecasConfirmarQuantidadeListView_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.confirmarButton.IsEnabled = true;
            this.editarQtdeButton.IsEnabled = true;
        }

        /// <summary>
        /// Checks run in a fixed order and the first failure shows a message and returns, leaving
        /// the window open. For each item, in list order: part exists, quantity positive, unit
        /// codes equal, unit resolved. Then come the entry date and, when shown, the SPED date, and
        /// last the user's confirmation.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            frota_peca_reposicao pecaCad = null;

            foreach (fiscal_nfe_item itemSelecionado in this.ListaPecasConfirmar)
            {
                // Queried from the database rather than from ListaPecasCadastrar, so a part counts
                // only once it is saved in the frota tables.
                pecaCad = this.ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == itemSelecionado.codi_peca_reposicao);

                if(pecaCad == null || itemSelecionado.qtde_entrada_unitaria <= 0)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta ajustar, associar ou cadastrar o produto " + itemSelecionado.nome_produto);
                    return;
                }

                // pecaCad is non-null here because of the check above. The unit codes are compared
                // only when the item's unit entity has been resolved.
                if(itemSelecionado.geral_unidade_medida != null && pecaCad?.codi_unidade_medida != itemSelecionado.codi_unidade_medida)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", falta converter  " + itemSelecionado.unid_medida + " para " + itemSelecionado.geral_unidade_medida.unid_medida + " da peça " + itemSelecionado.nome_produto);
                    return;
                }

                // This is reached when the codes already match or the item's unit is not resolved. An unresolved unit on both
                // sides would pass the equality test, so this catches it.
                if(itemSelecionado.geral_unidade_medida == null || GerenciadorObjetos.EstaNuloOuZero(itemSelecionado.codi_unidade_medida))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Unidade de Medida " + itemSelecionado.unid_medida+" não está Cadastrada. Você pode cadastrá-la ou indicar a Unidade de Medida equivalente, no botão F7 Ajustar.");
                    return;
                }
            }

            // On a failed parse TryParse leaves DateTime.MinValue, which the next check rejects.
            DateTime.TryParse(this.dataEntradaTextBox.Text, out DataEntradaMercadoria);

            if(GerenciadorObjetos.EstaNullOuMinValue(DataEntradaMercadoria))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA DA ENTRADA da mercadoria.");
                this.dataEntradaTextBox.Focus();
                return;
            }

            // Compared with the date part of the emission, so an entry on the emission day itself
            // passes.
            if(DataEntradaMercadoria < this.FiscalNFe.ide_dEmi.Value.Date)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" + DataEntradaMercadoria.ToShortDateString() + ") está anterior à Emissão da NF (" + this.FiscalNFe.ide_dEmi.Value.ToShortDateString() + ")");
                this.dataEntradaTextBox.Focus();
                return;
            }

            if(DataEntradaMercadoria > DateTime.Today)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA DA ENTRADA da mercadoria (" + DataEntradaMercadoria.ToShortDateString() + ") está POSTERIOR a data de HOJE.");
                this.dataEntradaTextBox.Focus();
                return;
            }

            // Default used when the SPED panel is hidden.
            DataLancamentoNoSped = DataEntradaMercadoria;

            if(this.spedStackPanel.Visibility == Visibility.Visible)
            {
                DateTime.TryParse(this.dataSpedTextBox.Text, out DataLancamentoNoSped);

                if(GerenciadorObjetos.EstaNullOuMinValue(DataLancamentoNoSped))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", informe a DATA p/ LANÇAMENTO da NF no SPED.");
                    this.dataSpedTextBox.Focus();
                    return;
                }

                // Example: entry on the 10th and SPED on the 9th of the same month is rejected.
                // SPED on the 10th or later passes.
                if(DataLancamentoNoSped < DataEntradaMercadoria)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a DATA do lançamento no SPED (" + DataLancamentoNoSped.ToShortDateString() + ") está anterior à ENTRADA da Mercadoria (" + DataEntradaMercadoria.ToShortDateString() + ")");
                    this.dataSpedTextBox.Focus();
                    return;
                }
            }

            // Answering no keeps the window open with every value untouched.
            if(MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", Posso Gravar a NF-e Importada ?") == BotaoSelecao.Nao)
                return;

            // The static observations and ItensConfirmados are set before Close, so the caller
            // finds them ready once ShowDialog returns.
            ObservacoesNfeEntrada = observacaoEntradaTextBox.Text;
            this.ItensConfirmados = true;
            if(Owner != null) Owner.Opacity = 0.5;
            this.Close();
        }

        private void pecasConfirmarQuantidadeListView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.ajustarButton_Click(null, null);
        }

        /// <summary>
        /// Edits one selected item through a child dialog working on a copy. The list item changes
        /// only when the child raises SelecaoSucesso, so cancelling there leaves the item as it
        /// was.
        /// </summary>
        private void ajustarButton_Click(object sender, RoutedEventArgs e)
        {
            if(this.pecasConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item == null) return;

            if(this.pecasConfirmarQuantidadeListView.SelectedItems.Count > 1)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione apenas 1 item por vez para ajustar.");
                return;
            }

            fiscal_nfe_item itemSelecionado = this.pecasConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item;
               
            // The first match is by the part's nume_paralelo against the item's barcode. When the
            // item has no barcode, the match is by exact name instead. Otherwise peca stays null
            // if nothing matches.
            var peca = this.ListaPecasCadastrar.FirstOrDefault(p => p.nume_paralelo == itemSelecionado.nume_codigo_barras_produto);

            if(string.IsNullOrEmpty(itemSelecionado.nume_codigo_barras_produto))
                peca = this.ListaPecasCadastrar.FirstOrDefault(p => p.nome_peca_reposicao == itemSelecionado.nome_produto);

            // A missing or zero units-per-NF-unit becomes 1, and this is written to the real item
            // before it is copied.
            itemSelecionado.qtde_por_unidade_nf = GerenciadorObjetos.EstaNuloOuZero(itemSelecionado.qtde_por_unidade_nf) ? 1 : itemSelecionado.qtde_por_unidade_nf;

            fiscal_nfe_item fnfe = new fiscal_nfe_item
            {
                qtde_por_unidade_nf = itemSelecionado.qtde_por_unidade_nf,
                codi_peca_reposicao = itemSelecionado.codi_peca_reposicao,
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

            SelecaoItemXmlAjustePecaReposicao selecaoQuantidadeItemNfe = new SelecaoItemXmlAjustePecaReposicao(fnfe, this.Contexto, this.ContextoFrota, peca, this.FiscalNFe) {
                Owner = Window.GetWindow(this)
            };
            // Only the fields assigned below are copied back. Fields such as unid_medida or
            // nume_codigo_barras_produto keep the values they had on the list item.
            selecaoQuantidadeItemNfe.SelecaoSucesso += (senderx, args) =>
            {
                itemSelecionado.codi_peca_reposicao = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_peca_reposicao;
                itemSelecionado.codi_unidade_medida = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_unidade_medida;
                itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                itemSelecionado.qtde_entrada_unitaria = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_entrada_unitaria;
                itemSelecionado.qtde_por_unidade_nf = selecaoQuantidadeItemNfe.FiscalNfeItem.qtde_por_unidade_nf;
                itemSelecionado.prec_unitario_venda = selecaoQuantidadeItemNfe.FiscalNfeItem.prec_unitario_venda;

                itemSelecionado.codi_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.codi_ncm;
                itemSelecionado.nume_ncm = selecaoQuantidadeItemNfe.FiscalNfeItem.nume_ncm;
            };

            selecaoQuantidadeItemNfe.ShowDialog();

            GerenciadorMemoria.LimpaLixo();
        }

        /// <summary>
        /// Marks the dialog as not confirmed, so the caller must not use the static date fields.
        /// </summary>
        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            this.ItensConfirmados = false;
            if(Owner != null) Owner.Opacity = 0.5;
            this.Close();
        }

        /// <summary>
        /// Runs every time the window regains focus, including after the child dialogs close. It
        /// sends focus back to the entry date while the text still contains "__/__".
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            if(Owner != null) Owner.Opacity = 0.5;

            if(this.dataEntradaTextBox.Text.Contains("__/__"))
            {
                this.dataEntradaTextBox.Focus();
            }
        }

        /// <summary>
        /// The Preview event reaches the window before the focused control, so the shortcuts work
        /// whichever control has focus. Handled stops the key from being processed any further.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if(e.Key == Key.F7)
            {
                e.Handled = true;
                ajustarButton_Click(null, null);
            }
            else if(e.Key == Key.F8)
            {
                e.Handled = true;
                associarButton_Click(null, null);
            }
            else if(e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        /// <summary>
        /// For each selected item, the chosen part is linked to the item's barcode and name by
        /// saving a frota_associacao_peca row, and the item itself is updated. The popup opens only
        /// for the first item, and the rest reuse that part. Closing the popup without a choice
        /// stops the loop, but rows already saved for earlier items stay saved.
        /// </summary>
        private void associarButton_Click(object sender, RoutedEventArgs e)
        {
            if(this.pecasConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item == null) return;

            var listaItens = this.pecasConfirmarQuantidadeListView.SelectedItems;

            short contador = 1;

            foreach(var itemListaObject in listaItens)
            {
                fiscal_nfe_item itemSelecionado = itemListaObject as fiscal_nfe_item;

                // The lookup happens at most once while the static is zero: it takes the
                // association with the highest codi_associacao_peca and then reads its part's
                // codi_barras.
                if(UltimoCodBarrasAssociado == 0.00)
                {
                    var ultimaAssociacaoFeita = this.ContextoFrota.frota_associacao_peca.OrderByDescending(p => p.codi_associacao_peca).FirstOrDefault();

                    if(ultimaAssociacaoFeita != null)
                    {
                        var ultimaPecaAssociada = this.ContextoFrota.frota_peca_reposicao.FirstOrDefault(p => p.codi_peca_reposicao == ultimaAssociacaoFeita.codi_peca);

                        if(ultimaPecaAssociada != null)
                            UltimoCodBarrasAssociado = ultimaPecaAssociada.codi_barras;
                    }
                }

                // contador starts at 1 and is incremented after each association. Example: with
                // three items selected, the popup opens once and all three items get the same
                // part.
                if(contador == 1 || this.PecaSelecionadoLista == null)
                {
                    // Static setting on ListaProduto, assigned before the part list opens.
                    Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "*";
                    Frota.Cadastro.PecaReposicao.ListaPecaReposicao tela = new Frota.Cadastro.PecaReposicao.ListaPecaReposicao {
                        ListaBaseTela = { AbertaComoPopup = true, TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem) }
                    };

                    Popup popup = new Popup(tela, Window.GetWindow(this));
                    popup.ShowDialog();

                    this.PecaSelecionadoLista = tela.ListaBaseTela.ItemSelecionado as frota_peca_reposicao;
                }

                if(this.PecaSelecionadoLista == null) return;

                contador++;

                frota_associacao_peca associacao = new frota_associacao_peca()
                {
                    codi_peca = this.PecaSelecionadoLista.codi_peca_reposicao,
                    nume_codigo_barras = itemSelecionado.nume_codigo_barras_produto,
                    nome_produto_nf = itemSelecionado.nome_produto,
                    qtde_por_unidade_nf = itemSelecionado.qtde_por_unidade_nf
                };


                itemSelecionado.codi_peca_reposicao = this.PecaSelecionadoLista.codi_peca_reposicao;

                itemSelecionado.codi_unidade_medida = this.PecaSelecionadoLista.codi_unidade_medida;

                // The item's sale price takes the part's current average cost, or 0 when that cost
                // is null.
                itemSelecionado.prec_unitario_venda = this.PecaSelecionadoLista.cust_medio_atual ?? 0;

                // The local Contexto shadows the field of the same name. Each row is saved in its
                // own short-lived context, so every association is committed separately and
                // ContextoFrota never tracks it.
                using(FrotaEntidades Contexto = new FrotaEntidades(Login.ConexaoStringFrota))
                {
                    Contexto.frota_associacao_peca.AddObject(associacao);

                    Contexto.SaveChanges();
                }

                // Updated after each save, so the static always follows the latest association
                // made in this run.
                UltimoCodBarrasAssociado = this.PecaSelecionadoLista.codi_barras;

                GerenciadorMemoria.LimpaLixo();
            }
        }

        /// <summary>
        /// Enter on the list opens the adjust dialog for the selected item, and the list's own
        /// handling of the key is skipped.
        /// </summary>
        private void pecasConfirmarQuantidadeListView_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if(e.Key == Key.Return)
            {
                e.Handled = true;

                if(this.pecasConfirmarQuantidadeListView.SelectedItem as fiscal_nfe_item == null) return;

                this.ajustarButton_Click(null, null);
            }
        }
        /// <summary>
        /// Rebinds the list to an ordered view of the same objects: index 0 sorts by item number, 1
        /// by barcode, 2 by name. The selection is saved first and restored afterward, which works
        /// because the objects themselves are unchanged.
        /// </summary>
        private void ordenacaoItensNfComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Returns early if the handler fires before the combo field has been assigned.
            if(this.ordenacaoItensNfComboBox == null) return;

            object peca = this.pecasConfirmarQuantidadeListView.SelectedValue;

            switch(this.ordenacaoItensNfComboBox.SelectedIndex)
            {
                case 0:
                    this.pecasConfirmarQuantidadeListView.ItemsSource =  this.ListaPecasConfirmar.OrderBy(p => p.nume_item);
                    break;
                case 1:
                    this.pecasConfirmarQuantidadeListView.ItemsSource =  this.ListaPecasConfirmar.OrderBy(p => p.nume_codigo_barras_produto);
                    break;
                case 2:
                    this.pecasConfirmarQuantidadeListView.ItemsSource =  this.ListaPecasConfirmar.OrderBy(p => p.nome_produto);
                    break;
            }

            this.pecasConfirmarQuantidadeListView.SelectedValue = peca;
        }
        #endregion
    }
}
