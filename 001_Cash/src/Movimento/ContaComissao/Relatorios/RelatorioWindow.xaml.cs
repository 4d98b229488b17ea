/*
 * Lets the user pick a commission report, a season and a seller or representative, then builds the
 * commission account statement in memory and hands it to the report viewer. The constructor fills
 * the report list and the season combo, and preselects the filters kept in
 * SelecaoFiltroContaComissao. The print button, or F9, validates those choices, reads the matching
 * commission entries and computes a running balance into ExtratoContaComissaoItem rows. Those rows
 * become the data source of the statement layout, together with a title parameter and the final
 * balance.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.ContaComissao.Relatorios
{
    /// <summary>
    /// One statement line as passed to the report. Every field starts from a default, so a field a
    /// row never sets holds an empty string, zero or DateTime.MinValue rather than null.
    /// </summary>
    public class ExtratoContaComissaoItem
    {
        public int codiLancamento = 0;
        public short codigoSafra = 0;
        public string nomeSafra = "";
        public string nomeVendedorRepresentante = "";
        public DateTime dataMovimento = DateTime.MinValue;
        public string historicoLancamento = "";
        public string numeDocumento = "";
        public decimal valorCredito = 0;
        public decimal valorDebito = 0;
        public decimal valorSaldoInicial = 0;
        public decimal valorSaldoFinal = 0;
    }

    /// <summary>
    /// Interação lógica para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        public RelatorioWindow()
        {
            InitializeComponent();

            // [RE] ESTRATÉGIA
            safraStackPanel.Visibility = Login.NomeSistema == "Farm-S" ? Visibility.Visible : Visibility.Collapsed;
            
            // [RE] RELATORIOS
            this.Relatorios = new List<RelatorioBase>();
            // Only one report is registered, so index 0 in the list box is the statement;
            // selecaoRelatorioListBox_SelectionChanged relies on that position.
            this.Relatorios.Add(new RelatorioBase(
                "Extrato de Comissões de Vendedores e Representantes",
                "Lista o Extrato de Movimentação das Contas de Comissões",
                new ExtratoContaComissao(),
                false
            ));

            this.selecaoRelatorioListBox.ItemsSource = this.Relatorios;
            // Season 0 stands for every season.
            var safras = new Titanium.Utilitarios.SafraItem().ListaItens;
            // This entry's value of 0 is what the query in relatorioButton_Click reads as "no
            // season filter", so it has to stay 0.
            safras.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            safraComboBox.ItemsSource = safras;
            vendedorRepresanteComboBox.SelectedValue = SelecaoFiltroContaComissao.CodigoVendedorRepresentanteAtual;
            safraComboBox.SelectedValue = SelecaoFiltroContaComissao.CodigoSafraAtual;
        }

        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Index 0 is the statement; choosing it hides naoFiltrosLabel, and nothing in this handler
        /// shows the label again.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int selecao = this.selecaoRelatorioListBox.SelectedIndex;
            if (selecao == 0) // [RE] Extrato da Conta Corrente
            {
                this.naoFiltrosLabel.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Each early return hides the loading image again before showing its alert, so the image
        /// does not stay visible after a rejected request.
        /// </summary>
        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            RelatorioBase relSelecionado = this.selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            CrystalDecisions.CrystalReports.Engine.ReportClass relatorioEscolhido = relSelecionado == null ? null : relSelecionado.ClasseRelatorio;
            if (relatorioEscolhido == null)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            if (safraComboBox.SelectedValue == null)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Safra.");
                safraComboBox.Focus();
                return;
            }

            if (vendedorRepresanteComboBox.SelectedValue == null)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Vendedor/Representante.");
                vendedorRepresanteComboBox.Focus();
                return;
            }
            // Drops parameters left over from an earlier click before the new ones are defined.
            relSelecionado.Parametros.Clear();

            List<ExtratoContaComissaoItem> listaExtrato = new List<ExtratoContaComissaoItem>();
            decimal saldoAtualContaExtrato = 0;
            short codigoSafraSelecionada = 0, codigoVendedorRepSelecionado = 0;
            // A season value that fails to parse leaves the code at 0, meaning all seasons. The
            // seller value, by contrast, goes through short.Parse and throws on non-numeric text.
            short.TryParse(safraComboBox.SelectedValue.ToString(), out codigoSafraSelecionada);
            codigoVendedorRepSelecionado = short.Parse(vendedorRepresanteComboBox.SelectedValue.ToString());
            using (CashEntidades cea = new CashEntidades(Login.ConexaoStringCash))
            {
                // Ordering by date and then by entry code fixes the order, so the running balance
                // comes out the same on every run even when several entries share a date.
                var listaContaComissao = cea.cash_conta_comissao.
                    Where(p => (codigoSafraSelecionada == 0 || p.codi_safra == codigoSafraSelecionada)
                        && p.codi_vendedor_representante == codigoVendedorRepSelecionado).
                    OrderBy(p => p.data_movimento).ThenBy(p => p.codi_conta_comissao).AsNoTracking().ToList();

                decimal saldoContaAnterior = 0;
                string nomeSafra = "";
                // First throws when the season code has no farms_safra row; with season 0 the name
                // stays empty.
                if (codigoSafraSelecionada > 0)
                    nomeSafra = cea.farms_safra.First(p => p.codi_safra == codigoSafraSelecionada).nome_safra;
                // With no entries, a single placeholder row dated today with zero balances is
                // added, so the report still has one line.
                if (!listaContaComissao.Any())
                {
                    ExtratoContaComissaoItem extr = new ExtratoContaComissaoItem();
                    extr.dataMovimento = DateTime.Today;
                    extr.codigoSafra = codigoSafraSelecionada;
                    extr.historicoLancamento = "S E M    M O V I M E N T O";
                    extr.nomeSafra = nomeSafra;
                    extr.nomeVendedorRepresentante = vendedorRepresanteComboBox.Text;
                    extr.valorSaldoInicial = extr.valorSaldoFinal = saldoContaAnterior;
                    listaExtrato.Add(extr);
                }

                // The balance starts at zero and accumulates in query order. For example, a credit
                // of 100 followed by a debit of 30 gives row balances of 100 and then 70, and 70
                // becomes totalSaldoFinal.
                saldoAtualContaExtrato = saldoContaAnterior;
                foreach (var ca in listaContaComissao)
                {
                    ExtratoContaComissaoItem extr = new ExtratoContaComissaoItem();
                    extr.valorSaldoInicial = saldoContaAnterior;
                    extr.codigoSafra = codigoSafraSelecionada;
                    extr.nomeSafra = nomeSafra;
                    extr.nomeVendedorRepresentante = vendedorRepresanteComboBox.Text;
                    extr.codiLancamento = ca.codi_conta_comissao;
                    // Value throws if an entry has no movement date.
                    extr.dataMovimento = ca.data_movimento.Value;
                    // The text is the document number, then " - " and the history when one is
                    // present: document 15 with history X gives "15 - X", and an empty document
                    // gives " - X".
                    extr.historicoLancamento =
                        string.IsNullOrEmpty(ca.nume_documento) ? "" : ca.nume_documento;
                    if (!string.IsNullOrEmpty(ca.hist_movimento)) extr.historicoLancamento += " - " + ca.hist_movimento;
                    // Only "C" counts as a credit; any other type, including null, is subtracted
                    // as a debit.
                    if (ca.tipo_movimento == "C")
                    {
                        extr.valorCredito = ca.valo_movimento;
                        saldoAtualContaExtrato += ca.valo_movimento;
                    }
                    else
                    {
                        extr.valorDebito = ca.valo_movimento;
                        saldoAtualContaExtrato -= ca.valo_movimento;
                    }

                    extr.valorSaldoFinal = saldoAtualContaExtrato;
                    listaExtrato.Add(extr);
                } // [RE] foreach
            } // [RE] using CashEntidades

            if (!listaExtrato.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                return;
            }

            // The rows become the statement's data source, and both parameters use names the
            // statement layout exposes. periodoRelatorio reads "<seller> - Safra :<season>" only
            // when a specific season is chosen; otherwise it is the seller text alone.
            relatorioEscolhido.SetDataSource(listaExtrato);
            relSelecionado.FonteDeDadosLocal = true;
            relSelecionado.DefineParametro("periodoRelatorio",
                vendedorRepresanteComboBox.Text + (codigoSafraSelecionada > 0 ? " - Safra :" + safraComboBox.Text : ""));
            relSelecionado.DefineParametro("totalSaldoFinal", saldoAtualContaExtrato);
            Report frm = new Report(relSelecionado);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Escape hides the window rather than closing it, so the same instance and its selections
        /// can be shown again. F9 calls the print handler directly, and that handler uses neither
        /// argument, so passing nulls works.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            } // [RE] Escape

            if (e.Key == Key.F9)
            {
                this.relatorioButton_Click(null, null);
                e.Handled = true;
            } // [RE] F9 Imprime
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Enter is swallowed and a Tab keystroke is simulated instead, so focus moves to the next
        /// control rather than the list box acting on Enter.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true; // Bloqueia o Enter nativo do ListBox
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
