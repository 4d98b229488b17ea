/*
 * Matches one imported NF-e item line to a registered defensivo/fertilizante record and sets how
 * many units each invoice unit holds. The constructor copies chosen fields of the caller's item
 * into a new FiscalNfeItem, which is the window's DataContext, so the form edits that copy. On
 * load, the window picks a linked or unlinked mode from whether codi_defensivo_fertilizante finds
 * a record. Register, associate and dissociate switch between those modes by showing and
 * collapsing buttons and labels, and associate and dissociate write association rows through
 * ContextoFrota. Confirm checks the link and the quantities, updates the matching association,
 * raises SelecaoSucesso and closes, and keyboard shortcuts call these same handlers.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Frota;
using Frota.Cadastro.DefensivoFertilizante;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using MouseKeyboardLibrary;
using Titanium.Cadastro.TabelasBase.UnidadeMedida;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.NotaFiscal.ImportacaoXml
{
    /// <summary>
    /// Interaction logic for SelecaoItemXmlAjusteDefensivoFertilizante.xaml
    /// </summary>
    public partial class SelecaoItemXmlAjusteDefensivoFertilizante : Window
    {
        /// <summary>
        /// The edited copy of the invoice item; when SelecaoSucesso is raised it holds the linked
        /// product code, unit, quantities and sale price.
        /// </summary>
        public fiscal_nfe_item FiscalNfeItem { get; set; }
        /// <summary>
        /// Used here only for units of measure: it is refreshed after the unit popup and queried
        /// when the unit combo's binding updates.
        /// </summary>
        public RalritorEntidades Contexto;
        public FrotaEntidades ContextoFrota;
        /// <summary>
        /// Invoice header whose ICMS totals give the expense, insurance and discount proportions in
        /// atualizarCustoEVendaButton_Click.
        /// </summary>
        private readonly fiscal_nfe FiscalNfe;

        /// <summary>
        /// Template for a new product record; when null, cadastrarButton_Click builds one from the
        /// invoice item, and dissociating can replace it.
        /// </summary>
        private frota_defensivo_fertilizante DefensivoFertilizanteCadastrar;

        public event EventHandler SelecaoSucesso;

        public bool UtilizaComposicaoPrecoCustoEVenda;
        /// <summary>
        /// Product currently linked to the line; register and associate replace it, and the cost
        /// update writes its new cust_medio_atual into this tracked entity.
        /// </summary>
        public frota_defensivo_fertilizante DefensivoFertilizanteAtual;
        public bool UtilizaEmbalagem;
        /// <summary>
        /// Last per-unit purchase cost computed by the cost update, rounded to four decimals at
        /// each step.
        /// </summary>
        public decimal NovoPrecoCompra;

        public SelecaoItemXmlAjusteDefensivoFertilizante(fiscal_nfe_item fiscalNfeItem, RalritorEntidades contexto,
            FrotaEntidades contextoFrota, frota_defensivo_fertilizante defensivoFertilizanteCadastrar,
            fiscal_nfe fiscalNfe)
        {
            DefensivoFertilizanteCadastrar = defensivoFertilizanteCadastrar;
            FiscalNfe = fiscalNfe;
            Contexto = contexto;
            ContextoFrota = contextoFrota;
            InitializeComponent();

            this.HorizontalAlignment = HorizontalAlignment.Center;

            // A new entity rather than the caller's object, so form edits stay off the caller's
            // item; fields not copied below keep their defaults.
            FiscalNfeItem = new fiscal_nfe_item();
            this.DataContext = FiscalNfeItem;

            FiscalNfeItem.nume_codigo_barras_produto = fiscalNfeItem.nume_codigo_barras_produto;
            FiscalNfeItem.nome_produto = fiscalNfeItem.nome_produto;
            FiscalNfeItem.unid_medida = fiscalNfeItem.unid_medida;
            FiscalNfeItem.codi_defensivo_fertilizante = fiscalNfeItem.codi_defensivo_fertilizante;
            FiscalNfeItem.codi_unidade_medida = fiscalNfeItem.codi_unidade_medida;
            FiscalNfeItem.geral_unidade_medida = fiscalNfeItem.geral_unidade_medida;
            FiscalNfeItem.qtde_entrada_unitaria = fiscalNfeItem.qtde_entrada_unitaria;
            FiscalNfeItem.qtde_item = fiscalNfeItem.qtde_item;
            FiscalNfeItem.qtde_por_unidade_nf = fiscalNfeItem.qtde_por_unidade_nf;
            FiscalNfeItem.valo_unitario = fiscalNfeItem.valo_unitario;
            FiscalNfeItem.prec_unitario_venda = fiscalNfeItem.prec_unitario_venda;
            FiscalNfeItem.codi_ncm = fiscalNfeItem.codi_ncm;

            // FirstOrDefault gives null when no stored product has the item's code, for example
            // when the code is 0.
            DefensivoFertilizanteAtual = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == fiscalNfeItem.codi_defensivo_fertilizante);
        }

        private void SelecaoItemXmlAjusteDefensivoFertilizante_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Centres on the primary screen, then shifts 20 px right and sits at 10% of the
            // height: with a 1920 px screen and Width 800, Left = (1920 - 800) / 2 + 20 = 580.
            var larguraTela = SystemParameters.PrimaryScreenWidth;
            this.Left = (larguraTela - Width) / 2 + 20;
            this.Top = SystemParameters.PrimaryScreenHeight * 0.1;

            // The window re-queries instead of reusing DefensivoFertilizanteAtual, and the result
            // picks the mode. With no match it hides the linked-product labels and the dissociate
            // and cost buttons, and it defaults the unit to "UN" when that unit exists.
            var buscaNoBanco = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == FiscalNfeItem.codi_defensivo_fertilizante);
            if (buscaNoBanco == null)
            {
                codigoBarrasCadastradoLabel.Visibility = nomeDefensivoCadastradoLabel.Visibility =
                    desassociarProdutoButton.Visibility = atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;

                // If no unit "UN" exists, codi_unidade_medida keeps the value copied from the
                // invoice item.
                var unidadeMedida = ContextoFrota.geral_unidade_medida.FirstOrDefault(p => p.unid_medida == "UN");
                if (unidadeMedida != null)
                {
                    FiscalNfeItem.codi_unidade_medida = unidadeMedida.codi_unidade_medida;
                }
            }
            else
            {
                // The stored product's unit replaces the invoice's, and the combo is locked with
                // defineEditavel(false) while the line is linked.
                FiscalNfeItem.codi_unidade_medida = buscaNoBanco.codi_unidade_medida;

                codigoBarrasCadastradoLabel.Content = buscaNoBanco.codi_barras.ToString();
                nomeDefensivoCadastradoLabel.Content = buscaNoBanco.nome_defensivo_fertilizante;
                unidadeEntradaLabel.Content = buscaNoBanco.geral_unidade_medida.unid_medida;

                cadastrarButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
                unidadeMedidaUnitariaComboBox.defineEditavel(false);
            }

            // Whole quantities show with no decimals and others with three (12 gives "12", 12.5
            // gives three decimal places); qtde_item must have a value here.
            qtdeItemNfeLabel.Content = string.Format(FiscalNfeItem.qtde_item == Math.Round(FiscalNfeItem.qtde_item.Value, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_item);
            labelUnidadeMedidaPrecoCompra.Content = FiscalNfeItem.unid_medida;
            // The label takes the combo's text once, at load.
            labelUnidadeMedidaPrecoVenda.Content = unidadeMedidaUnitariaComboBox.Text;

            quantidadePorUnNfeTextBox.Focus();
        }

        private void confirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Checks run in this order: linked product, entry quantity above 0, per-unit quantity
            // at most 1,000,000. Each failure warns, focuses the quantity box and leaves the
            // window open.
            var buscaNoBanco = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == FiscalNfeItem.codi_defensivo_fertilizante);
            if (buscaNoBanco == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário Cadastrar ou Associar o Defensivo/Fertilizante da NF-e a um Defensivo/Fertilizante Cadastrado.", CorFundo.Aviso);
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            if (FiscalNfeItem.qtde_entrada_unitaria <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de Entrada dever ser Maior que 0.", CorFundo.Aviso);
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            if (FiscalNfeItem.qtde_por_unidade_nf > 1000000)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade de Unidades por " + FiscalNfeItem.unid_medida + " pode ser até 1.000.000.", CorFundo.Aviso);
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // The sale price becomes the invoice unit value, or 0 when there is none, and this
            // replaces the cost that register or associate stored there.
            FiscalNfeItem.prec_unitario_venda = FiscalNfeItem.valo_unitario ?? 0;

            // The unit is forced to the stored product's unit, whatever the combo shows.
            FiscalNfeItem.codi_unidade_medida = buscaNoBanco.codi_unidade_medida;

            // Only the association for this product and invoice barcode is updated.
            var busca = ContextoFrota.frota_associacao_defensivo.FirstOrDefault(p => p.codi_defensivo_fertilizante == FiscalNfeItem.codi_defensivo_fertilizante && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);
            // When no association row exists, for instance because associate skipped it for a
            // matching barcode, the per-unit quantity is not stored.
            if (busca != null)
            {
                busca.qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf;
                ContextoFrota.SaveChanges();
            }

            // The event passes a null sender and null args, so subscribers must read results from
            // this window's fields.
            SelecaoSucesso?.Invoke(null, null);
            Close();
        }

        private void cancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Esc cancels, F9 confirms and F4 opens the product list in any state. The remaining keys
        /// work only while the operation panel is visible and the target button is visible. F8 runs
        /// associate or dissociate, and the handlers here always show one of those buttons and
        /// collapse the other.
        /// </summary>
        private void SelecaoQuantidadeItemNfe_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.F4)
            {
                e.Handled = true;
                listaDefensivoButton_Click(null, null);
            }

            // The cost update collapses this panel, so after it only Esc, F9 and F4 still respond.
            if (botoesOperacaoStackPanel.Visibility != Visibility.Visible) return;

            if (e.Key == Key.F7 && atualizarCustoEVendaButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                atualizarCustoEVendaButton_Click(null, null);
            }
            else if (e.Key == Key.Insert && cadastrarButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                cadastrarButton_Click(null, null);
            }
            else if (e.Key == Key.F8 && associarProdutoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                associarProdutoButton_Click(null, null);
            }
            else if (e.Key == Key.F8 && desassociarProdutoButton.Visibility == Visibility.Visible)
            {
                e.Handled = true;
                desassociarProdutoButton_Click(null, null);
            }
        }

        private void unidadeMedidaUnitariaButton_Click(object sender, RoutedEventArgs e)
        {
            // Keeps the current selection, opens the unit list as a popup that returns into the
            // combo, reloads Contexto's units from the database with StoreWins, and then sets the
            // kept selection back.
            var value = this.unidadeMedidaUnitariaComboBox.SelectedValue;

            var unidadeMedida = new ListaUnidadeMedida
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    ComboBoxRetornoPesquisa = this.unidadeMedidaUnitariaComboBox,
                    TipoComboBoxItem = typeof(UnidadeMedidaItem)
                }
            };

            var popup = new Popup(unidadeMedida, Window.GetWindow(this));
            popup.ShowDialog();

            Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, Contexto.geral_unidade_medida);

            this.unidadeMedidaUnitariaComboBox.SelectedValue = value;
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            GerenciadorMemoria.LimpaLixo();
        }

        private void quantidadePorUnNfeTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Dots are removed before parsing, which treats them as thousands separators ("1.000"
            // becomes 1000). Text that fails to parse gives 0, so the entry quantity becomes 0 and
            // confirm then refuses. Entry = per-unit × item quantity, for example 12 × 5 = 60.
            decimal.TryParse(quantidadePorUnNfeTextBox.Text.Replace(".", ""), out var quantidadePorUnNfe);
            FiscalNfeItem.qtde_entrada_unitaria = quantidadePorUnNfe * FiscalNfeItem.qtde_item;
            // Uses the same whole-or-three-decimals display rule as the load handler.
            var qtdeEntrada = string.Format(FiscalNfeItem.qtde_entrada_unitaria == Math.Round(FiscalNfeItem.qtde_entrada_unitaria.Value, 0) ? "{0:n0}" : "{0:n3}", FiscalNfeItem.qtde_entrada_unitaria);
            qtdeEntradaLabel.Content = qtdeEntradaLabel.Content = qtdeEntrada;
        }

        private void cadastrarButton_Click(object sender, RoutedEventArgs e)
        {
            // Both guards run before the template is built, so the division at the cost line
            // always has a divisor above 0.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade contida em cada " + FiscalNfeItem.unid_medida + " deve ser informada.", CorFundo.Aviso);
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            if (GerenciadorObjetos.EstaNuloOuZero(FiscalNfeItem.codi_unidade_medida))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário informar a Unidade de Medida da Peça.", CorFundo.Aviso);
                unidadeMedidaUnitariaComboBox.Focus();
                return;
            }

            // An existing template, such as the one dissociation prepares, is reused as it is; a
            // new one is built only when none exists.
            if (DefensivoFertilizanteCadastrar == null)
            {
                DefensivoFertilizanteCadastrar = new frota_defensivo_fertilizante();
                DefensivoFertilizanteCadastrar.apli_defensivo_fertilizante = "NFE";
                DefensivoFertilizanteCadastrar.nome_defensivo_fertilizante = FiscalNfeItem.nome_produto;
                // A barcode that does not parse becomes 0.
                long.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out var codigoBarras);
                DefensivoFertilizanteCadastrar.codi_barras = codigoBarras;
                DefensivoFertilizanteCadastrar.codi_unidade_medida = FiscalNfeItem.codi_unidade_medida;
                // Starting cost = invoice unit value / per-unit quantity, rounded to 4 places:
                // 150.00 / 12 = 12.5000.
                DefensivoFertilizanteCadastrar.cust_medio_atual = Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);
            }
            // DetalheBase.ItemInserido is a static handoff: it is set before the dialog opens and
            // read after it closes. If it is null afterwards, the method returns and the line
            // stays unlinked.
            DetalheBase.ItemInserido = DefensivoFertilizanteCadastrar;
            var cadastrar = new DetalheDefensivoFertilizante(ContextoFrota, DefensivoFertilizanteCadastrar);
            var popup = new Popup(cadastrar, this);
            popup.ShowDialog();
            GerenciadorMemoria.LimpaLixo();

            if (DetalheBase.ItemInserido == null) return;
            DefensivoFertilizanteAtual = DetalheBase.ItemInserido as frota_defensivo_fertilizante;

            FiscalNfeItem.codi_defensivo_fertilizante = DefensivoFertilizanteAtual.codi_defensivo_fertilizante;
            FiscalNfeItem.codi_unidade_medida = DefensivoFertilizanteAtual.codi_unidade_medida;
            // The sale price takes the new record's cost here, but confirm later overwrites it
            // with the invoice unit value.
            FiscalNfeItem.prec_unitario_venda = DefensivoFertilizanteAtual.cust_medio_atual ?? 0;

            codigoBarrasCadastradoLabel.Content = DefensivoFertilizanteAtual.codi_barras.ToString();
            nomeDefensivoCadastradoLabel.Content = DefensivoFertilizanteAtual.nome_defensivo_fertilizante;
            unidadeEntradaLabel.Content = DefensivoFertilizanteAtual.geral_unidade_medida;
            this.unidadeMedidaUnitariaComboBox.SelectedValue = DefensivoFertilizanteAtual.codi_unidade_medida;
            unidadeMedidaUnitariaComboBox.defineEditavel(false);
            // Called with null arguments only to recompute the entry quantity and its label for
            // the new unit.
            quantidadePorUnNfeTextBox_TextChanged(null, null);
            unidadeMedidaUnitariaComboBox.defineEditavel(false);

            cadastrarButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;
            codigoBarrasCadastradoLabel.Visibility = atualizarCustoEVendaButton.Visibility =
                nomeDefensivoCadastradoLabel.Visibility = desassociarProdutoButton.Visibility = Visibility.Visible;

            // F9 is the key the preview key handler maps to confirmarButton_OnClick, so the
            // simulated press runs confirmation once the key reaches this window.
            KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.F9);
        }

        private void associarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            var defensivoLista = new ListaDefensivoFertilizante
            {
                ListaBaseTela =
                {
                    AbertaComoPopup = true,
                    TipoComboBoxItem = typeof(DefensivoFertilizanteItem)
                }
            };

            var popup = new Popup(defensivoLista, Window.GetWindow(this));
            popup.ShowDialog();

            // ItemSelecionado is null when the popup closes without a choice, and then nothing
            // changes.
            var defensivoSelecionadoLista = defensivoLista.ListaBaseTela.ItemSelecionado as frota_defensivo_fertilizante;
            if (defensivoSelecionadoLista == null) return;
            // The product is fetched again through ContextoFrota, so the later cost update edits
            // an entity that ContextoFrota tracks.
            DefensivoFertilizanteAtual = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p => p.codi_defensivo_fertilizante == defensivoSelecionadoLista.codi_defensivo_fertilizante);
            if (DefensivoFertilizanteAtual == null) return;
            // Picking a product whose barcode already equals the invoice barcode links the line
            // without saving an association.
            var mesmoCodigoBarras = FiscalNfeItem.nume_codigo_barras_produto == DefensivoFertilizanteAtual.codi_barras.ToString();

            FiscalNfeItem.codi_defensivo_fertilizante = DefensivoFertilizanteAtual.codi_defensivo_fertilizante;
            FiscalNfeItem.codi_unidade_medida = DefensivoFertilizanteAtual.codi_unidade_medida;
            FiscalNfeItem.prec_unitario_venda = DefensivoFertilizanteAtual.cust_medio_atual ?? 0;

            codigoBarrasCadastradoLabel.Content = DefensivoFertilizanteAtual.codi_barras.ToString();
            nomeDefensivoCadastradoLabel.Content = DefensivoFertilizanteAtual.nome_defensivo_fertilizante;
            unidadeEntradaLabel.Content = DefensivoFertilizanteAtual.geral_unidade_medida.unid_medida;

            codigoBarrasCadastradoLabel.Visibility = atualizarCustoEVendaButton.Visibility =
                nomeDefensivoCadastradoLabel.Visibility = desassociarProdutoButton.Visibility = Visibility.Visible;
            cadastrarButton.Visibility = associarProdutoButton.Visibility = Visibility.Collapsed;

            // The row links the invoice barcode, product name and per-unit quantity to the chosen
            // product's code, so later imports can find the product from the invoice barcode.
            var assocDefensivoFertilizante = new frota_associacao_defensivo
            {
                codi_defensivo_fertilizante = defensivoSelecionadoLista.codi_defensivo_fertilizante,
                nume_codigo_barras = FiscalNfeItem.nume_codigo_barras_produto,
                nome_produto_nf = FiscalNfeItem.nome_produto,
                qtde_por_unidade_nf = FiscalNfeItem.qtde_por_unidade_nf
            };

            this.unidadeMedidaUnitariaComboBox.SelectedValue = DefensivoFertilizanteAtual.codi_unidade_medida;
            unidadeMedidaUnitariaComboBox.defineEditavel(false);

            // This static value is set to the chosen product's barcode whether or not the
            // association is saved.
            SelecaoXmlAjusteDefensivoFertilizante.UltimoCodBarrasAssociado = defensivoSelecionadoLista.codi_barras;

            if (!mesmoCodigoBarras)
            {
                ContextoFrota.frota_associacao_defensivo.AddObject(assocDefensivoFertilizante);
                ContextoFrota.SaveChanges();
            }

            // Recomputes the entry quantity now that the unit and link have changed.
            quantidadePorUnNfeTextBox_TextChanged(null, null);

            GerenciadorMemoria.LimpaLixo();
        }

        private void unidadeMedidaUnitariaComboBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // When focus leaves the unit combo for the associate button, it goes to confirm
            // instead.
            if (Equals(e.NewFocus, associarProdutoButton)) confirmarButton.Focus();
        }

        private void unidadeMedidaUnitariaComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Runs after the combo's binding writes to FiscalNfeItem and shows the unit
            // abbreviation from Contexto; when nothing matches, the label keeps its old text.
            var busca = Contexto.geral_unidade_medida.FirstOrDefault(p => p.codi_unidade_medida == FiscalNfeItem.codi_unidade_medida);
            if (busca != null) unidadeEntradaLabel.Content = busca.unid_medida;
        }

        private void desassociarProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // Removes only the first association for this product and invoice barcode, then
            // unlinks the line by setting its code to 0.
            var busca = ContextoFrota.frota_associacao_defensivo.FirstOrDefault(p => p.codi_defensivo_fertilizante == FiscalNfeItem.codi_defensivo_fertilizante && p.nume_codigo_barras == FiscalNfeItem.nume_codigo_barras_produto);
            if (busca != null)
            {
                ContextoFrota.frota_associacao_defensivo.DeleteObject(busca);
                ContextoFrota.SaveChanges();
            }

            // A barcode that does not parse gives 0, and the product lookup below then matches
            // stored products whose barcode is 0.
            long.TryParse(FiscalNfeItem.nume_codigo_barras_produto, out var codigoBarras);

            FiscalNfeItem.codi_defensivo_fertilizante = 0;

            // The lookup matches on either the barcode or the exact product name. Only when
            // nothing matches is a new template prepared and register shown, so an existing match
            // leaves register hidden and only associate offered.
            var defensivoFertilizante = ContextoFrota.frota_defensivo_fertilizante.FirstOrDefault(p =>
                p.codi_barras == codigoBarras || p.nome_defensivo_fertilizante == FiscalNfeItem.nome_produto);

            if (defensivoFertilizante == null)
            {
                // Here the starting cost is the invoice unit value divided by the quantity per
                // invoice unit when it is known, as Cadastrar does.
                this.DefensivoFertilizanteCadastrar = new frota_defensivo_fertilizante
                {
                    apli_defensivo_fertilizante = "NFE",
                    codi_barras = codigoBarras,
                    nome_defensivo_fertilizante = FiscalNfeItem.nome_produto,
                    codi_unidade_medida = FiscalNfeItem.codi_unidade_medida,
                    cust_medio_atual = (FiscalNfeItem.qtde_por_unidade_nf ?? 0) > 0 ? Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4) : FiscalNfeItem.valo_unitario ?? 0
                };

                cadastrarButton.Visibility = Visibility.Visible;
            }

            // In this unlinked mode, confirm refuses until register or associate links the line
            // again, because code 0 finds no product.
            unidadeMedidaUnitariaComboBox.defineEditavel(true);

            associarProdutoButton.Visibility = Visibility.Visible;
            codigoBarrasCadastradoLabel.Visibility = nomeDefensivoCadastradoLabel.Visibility = desassociarProdutoButton.Visibility =
                atualizarCustoEVendaButton.Visibility = Visibility.Collapsed;
        }

        private void atualizarCustoEVendaButton_Click(object sender, RoutedEventArgs e)
        {
            // Guarantees the divisor used in every cost step below is above 0.
            if ((FiscalNfeItem.qtde_por_unidade_nf ?? 0) <= 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade contida em cada " + FiscalNfeItem.unid_medida + " deve ser informada.", CorFundo.Aviso);
                quantidadePorUnNfeTextBox.Focus();
                return;
            }

            // The quantity box is locked so the per-unit quantity behind the computed cost cannot
            // change afterwards.
            quantidadePorUnNfeTextBox.defineEditavel(false);

            // The base cost is the invoice unit value per contained unit, rounded to 4 places.
            this.NovoPrecoCompra = Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf).Value, 4);

            // When the note has a product total, other expenses and insurance are added and
            // discount subtracted in proportion to the item value, e.g. item 150.00 per box of 12,
            // other 50.00 on a 1,000.00 total adds 0.6250. Each share uses the per-unit value.
            if (FiscalNfe.total_ICMSTot_vProd > 0)
            {
                this.NovoPrecoCompra = NovoPrecoCompra + Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf *
                    (FiscalNfe.total_ICMSTot_vOutro / FiscalNfe.total_ICMSTot_vProd)).Value, 4);

                this.NovoPrecoCompra = NovoPrecoCompra + Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf *
                    (FiscalNfe.total_ICMSTot_vSeg / FiscalNfe.total_ICMSTot_vProd)).Value, 4);

                this.NovoPrecoCompra = NovoPrecoCompra - Math.Round(((FiscalNfeItem.valo_unitario ?? 0) / FiscalNfeItem.qtde_por_unidade_nf *
                    (FiscalNfe.total_ICMSTot_vDesc / FiscalNfe.total_ICMSTot_vProd)).Value, 4);
            }

            // Collapsing the panel disables the F7, Insert and F8 shortcuts, and every Titanium
            // TextBox in the window is made focusable.
            botoesOperacaoStackPanel.Visibility = Visibility.Collapsed;
            foreach (var item in TreeHelper.FindChildren<Titanium.Controles.TextBox>(this)) item.Focusable = true;

            // No SaveChanges runs here, so the cost stays pending in ContextoFrota. The
            // SaveChanges in confirm, which runs only when an association row exists, saves it
            // along with any other pending changes.
            DefensivoFertilizanteAtual.cust_medio_atual = NovoPrecoCompra;
        }

        private void listaDefensivoButton_Click(object sender, RoutedEventArgs e)
        {
            // Opens the product list for viewing only: the select button is hidden and the window
            // never reads the selection.
            var listaDefensivo = new ListaDefensivoFertilizante
            {
                ListaBaseTela =
                {
                    OcultaBotaoSelecionarNaPopUp = true,
                    AbertaComoPopup = true,
                    TipoComboBoxItem = typeof(DefensivoFertilizanteItem)
                }
            };

            var popup = new Popup(listaDefensivo, Window.GetWindow(this));
            popup.ShowDialog();
        }
    }
}
