/*
 * Runs a WPF window that lets the user choose a fuel-sale report, filter it by period, customer
 * and pump, and open it. The constructor builds the report list, fills both combo boxes through
 * limpaFiltrosButton_Click, and then restores the last filter values held in the static
 * SelecaoFiltroVendaCombustivel. gerarRelatorioButton_Click validates the filters and queries
 * frota_venda_combustivel. It copies each sale into an ItemVendaCombustivelBomba row, sets those
 * rows as the report's data source, and passes the RelatorioBase with a filter caption to Report.
 * Keyboard handlers map Escape to hide, F9 to generate, and Enter in the report list to Tab.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Key = System.Windows.Input.Key;

namespace Frota.Movimento.BombaCombustivel.VendaCombustivel.Relatorios
{
    public partial class RelatorioWindow
    {
        #region propriedades

        /// <summary>
        /// Bound as the list box source, so an item's position here is the SelectedIndex that the
        /// switch in selecaoRelatorioListBox_SelectionChanged handles.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        #endregion
        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Venda de Combustível",
                    "Lista os Lançamentos de Vendas eventuais de combustíveis agrupados por bomba.",
                    new VendaCombustivel(), false)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
            // Combos must be filled before the saved values below are assigned, since
            // SelectedValue can only pick an item already in ItemsSource.
            limpaFiltrosButton_Click(null, null);

            // Dates are written as culture short-date text, which gerarRelatorioButton_Click later
            // parses back with DateTime.TryParse under the same culture.
            dataInicialTextBox.Text = SelecaoFiltroVendaCombustivel.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroVendaCombustivel.DataFinalAtual.ToShortDateString();
            clienteComboBox.SelectedValue = SelecaoFiltroVendaCombustivel.DestinatarioAtual;
            bombaCombustivelComboBox.SelectedValue = SelecaoFiltroVendaCombustivel.BombaCombustivelAtual;

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The label is hidden on every selection change, before the case for the chosen report
            // runs.
            naoFiltrosLabel.Visibility = Visibility.Collapsed;

            // Any report added to Relatorios needs a case here matching its index, or its filter
            // panels are left as they were.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0: //venda de combustível
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroVendaCombustivel.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroVendaCombustivel.DataFinalAtual.ToShortDateString();

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Also called with null arguments by the F9 handler, so it must not use sender or e.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            int fornecedorSelecionado;
            int bombaCombustivelSelecionada;
            DateTime dataInicial;
            DateTime dataFinal;
            var relatorioTemporario = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            var documento = relatorioTemporario?.ClasseRelatorio;
            if (documento == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelho);
                return;
            }

            relatorioTemporario.Parametros.Clear();
            fornecedorSelecionado = clienteComboBox.SelectedIndex < 0
                ? 0
                : int.Parse(clienteComboBox.SelectedValue.ToString());
            bombaCombustivelSelecionada = bombaCombustivelComboBox.SelectedIndex < 0
                ? 0
                : int.Parse(bombaCombustivelComboBox.SelectedValue.ToString());
            // Both texts must parse. If the first fails, the second is not tried and the method
            // returns before either date is used.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) ||
                !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // Equal dates are allowed and give a single-day report.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario +
                                     ", Data inicial deve ser menor ou igual a data final", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            // The loading image is hidden again only on the empty-result path and at the end of
            // the method.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            var bibFrota = new FrotaEntidades(Login.ConexaoStringFrota);
            // The query below runs only for VendaCombustivel, and any other report type goes
            // straight to the parameter step.
            if (documento is VendaCombustivel)
            {
                var consulta = new List<ItemVendaCombustivelBomba>();
                // ReSharper disable once SuggestVarOrType_SimpleTypes
                foreach (frota_venda_combustivel venda in (from p in bibFrota.frota_venda_combustivel
                                                           where p.data_venda_combustivel >= dataInicial &&
                                                                 p.data_venda_combustivel <= dataFinal &&
                                                                 (
                                                                     bombaCombustivelSelecionada == 0 ||
                                                                     bombaCombustivelSelecionada ==
                                                                     p.codi_bomba_combustivel) &&
                                                                 (fornecedorSelecionado == 0 ||
                                                                  fornecedorSelecionado ==
                                                                  p.codi_relacionamento)
                                                           select p).ToList())
                {
                    // ReSharper disable once UseObjectOrCollectionInitializer
                    var item = new ItemVendaCombustivelBomba();
                    // Each .Value on a nullable column throws InvalidOperationException when that
                    // column is null in a matched row.
                    item.codigoLancamento = venda.codi_venda_combustivel;
                    // ReSharper disable once PossibleInvalidOperationException
                    item.dataLancamento = venda.data_venda_combustivel.Value;
                    // ReSharper disable once PossibleInvalidOperationException
                    item.codigoBombaCombustivel = venda.codi_bomba_combustivel.Value;
                    // The pump navigation is dereferenced directly, while the customer uses ?. so
                    // a sale without a customer still gets a name. A null customer with note "X"
                    // gives " X".
                    item.nomeBombaCombustivel = venda.frota_bomba_combustivel.nome_bomba_combustivel;
                    item.nomeDestinatario = venda.geral_relacionamento?.nome_razao_social + " " +
                                            venda.obse_venda_combustivel;
                    item.numeroDocumento = venda.nume_documento;
                    // ReSharper disable once PossibleInvalidOperationException
                    item.quantidadeLitros = venda.qtde_venda_combustivel.Value;
                    // ReSharper disable once PossibleInvalidOperationException
                    item.precoUnitario = venda.prec_unitario.Value;
                    // ReSharper disable once PossibleInvalidOperationException
                    item.valorTotal = venda.valo_total.Value;
                    consulta.Add(item);
                }

                // With no rows, the report is not opened and the loading image is hidden first.
                if (!consulta.Any())
                {
                    carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                        CorFundo.Vermelho);
                    return;
                }

                // ReSharper disable once PossibleNullReferenceException
                (documento as VendaCombustivel).SetDataSource(consulta);
            }

            relatorioTemporario.Parametros.Clear();
            // When the two dates are equal only one date is shown. A customer filter adds "  -  "
            // and the combo text, but the pump filter is not mentioned in the caption.
            var filtro = "Periodo: " + dataInicial.ToShortDateString();
            filtro += dataInicial == dataFinal
                ? ""
                : " a " + dataFinal.ToShortDateString();
            filtro += fornecedorSelecionado == 0 ? "" : "  -  " + clienteComboBox.Text;
            relatorioTemporario.DefineParametro("filtroRelatorio", filtro);
            // ReSharper disable once UnusedVariable
            var rptw = new Report(relatorioTemporario, true, false, "", false, "");
            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// PreviewKeyDown runs before the focused control sees the key, so Escape and F9 work from
        /// any field, and Handled stops further processing.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the instance and its filter state, so the window can be shown again
                // without being rebuilt.
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Return) return;
            e.Handled = true;
            // Enter on the report list is swallowed and replaced by a simulated Tab press, which
            // moves focus to the next control.
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var bibFrota = new FrotaEntidades(Login.ConexaoStringFrota);
            var itensRelacionamento = new RelacionamentosItem(p => p.codi_relacionamento > 0, "TODOS").ListaItens;
            var consulta = new List<ItemCaixaCombinacao>();
            foreach (var item in itensRelacionamento)
            {
                if (bibFrota.frota_venda_combustivel.Any(p => p.codi_relacionamento == item.chaveNumerica))
                    consulta.Add(item);
            }

            // Key 0 is the value the report query reads as "no customer filter", so this entry
            // must stay at index 0, where SelectedIndex = 0 selects it.
            consulta.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            clienteComboBox.ItemsSource = consulta;
            clienteComboBox.SelectedIndex = 0;

            var itensBomba = new BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            var consultaBomba = new List<ItemCaixaCombinacao>();
            foreach (var item in itensBomba)
            {
                if (bibFrota.frota_venda_combustivel.Any(p => p.codi_bomba_combustivel == item.chaveNumerica))
                    consultaBomba.Add(item);
            }

            // Same key-0 "no filter" entry as for customers, here meaning all pumps.
            consultaBomba.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            bombaCombustivelComboBox.ItemsSource = consultaBomba;
            bombaCombustivelComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Focus returns to the start date each time the window is activated, including after being
        /// hidden and shown again.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }

    /// <summary>
    /// One row per matched sale, filled field by field in gerarRelatorioButton_Click and handed as
    /// a list to SetDataSource.
    /// </summary>
    public class ItemVendaCombustivelBomba
    {
        public int codigoLancamento { get; set; }
        public DateTime dataLancamento { get; set; }
        public short codigoBombaCombustivel { get; set; }
        public string nomeBombaCombustivel { get; set; }
        public string nomeDestinatario { get; set; }
        public string numeroDocumento { get; set; }
        public decimal quantidadeLitros { get; set; }
        public decimal precoUnitario { get; set; }
        public decimal valorTotal { get; set; }
    }
}
