/*
 * A WPF window that collects a date period, a range of workshop service-order numbers, a client
 * and a status, then queries the matching orders and opens a report built from them. The
 * constructor registers the available reports and fills the filter controls, taking starting dates
 * and status from SelecaoFiltroOSOficina. The generate handler validates every filter, reads the
 * orders inside one database context, turns each into a report row and passes the filter text as
 * report parameters. The F9 key also runs the generate handler. Escape and the exit button only
 * hide the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using System.Windows;
using System.Windows.Input;
using Cash.Utilitarios;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;
using Keys = System.Windows.Forms.Keys;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Bound to the list box; each entry pairs a title and description with the report class
        /// that receives the data.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            // Only one report is registered, so index 0 is the only index the selection handler
            // reacts to.
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Ordem de Serviço", "Lista as Ordens de Serviços.", new RelatorioListaOrdemServicoOficina(), false)
            };

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            dataInicialTextBox.Text = SelecaoFiltroOSOficina.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroOSOficina.DataFinalAtual.ToShortDateString();
            lanctoInicialTextBox.Text = "1";
            lanctoFinalTextBox.Text = "9999999";

            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C"), "TODOS").ListaItens;
            clienteComboBox.SelectedIndex = 0;
            var listaItens = new StatusOrdemServicoItem().ListaItens;
            // The "T" entry goes first because the generate handler treats "T" as no status
            // filter.
            listaItens.Insert(0, new ItemCaixaCombinacao { chaveCaractere = "T", texto = "TODAS" });
            statusOSComboBox.ItemsSource = listaItens;
            statusOSComboBox.SelectedValue = SelecaoFiltroOSOficina.StatusOSAtual;
            dataInicialTextBox.Focus();
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Any index other than 0 leaves the panels' visibility as it already is.
            var i = selecaoRelatorioListBox.SelectedIndex;
            if (i == 0)
            {
                ClienteStackPanel.Visibility = Visibility.Visible;
                naoFiltrosLabel.Visibility = Visibility.Collapsed;
                periodoStackPanel.Visibility = Visibility.Visible;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The loading image is hidden again in the finally block, so each early return below
            // also clears it.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            try
            {
            var rb = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            // With nothing selected the handler returns without a message.
            if (rb == null) return;
            var relatorio = rb.ClasseRelatorio;

            if (relatorio == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",CorFundo.Erro);
                return;
            }
            rb.Parametros.Clear();
            var clienteSelecionado = 0;
            // If parsing fails, clienteSelecionado stays 0 and the query below skips the client
            // condition.
            int.TryParse(clienteComboBox.SelectedValue.ToString(), out clienteSelecionado);
            var statusOs = statusOSComboBox.SelectedValue.ToString();
            DateTime dataInicial;
            DateTime dataFinal;
            // Both dates must parse; the check stops at the first failure.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Período inválido", CorFundo.Erro);
                dataInicialTextBox.Focus();
                return;
            }
            // Equal dates are accepted and give a single-day report.
            if (dataInicial > dataFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data inicial deve ser menor ou igual a data final", CorFundo.Erro);
                dataInicialTextBox.Focus();
                return;
            }
            int lanctoInicial;
            if (!int.TryParse(lanctoInicialTextBox.Text, out lanctoInicial))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Faixa de Lançamentos inválida.", CorFundo.Erro);
                lanctoInicialTextBox.Focus();
                return;
            }
            int lanctoFinal;
            if (!int.TryParse(lanctoFinalTextBox.Text, out lanctoFinal))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Faixa de Lançamentos inválida.", CorFundo.Erro);
                lanctoInicialTextBox.Focus();
                return;
            }
            if (lanctoInicial > lanctoFinal)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O nº do Lançamento Inicial deve ser menor ou igual ao Lançamento Final", CorFundo.Erro);
                lanctoInicialTextBox.Focus();
                return;
            }

            // Navigation properties such as ralritor_aeronave and geral_relacionamento are read
            // inside this block, before the context is disposed.
            using (var ctx = new RalritorEntidades(Login.ConexaoStringRalritor))
            {
                if (relatorio is RelatorioListaOrdemServicoOficina)
                {
                    var lista = new List<OrdemServicoOficinaItem>();
                    // Period, number range and client are filtered in the query; status is checked
                    // per row in memory below.
                    var listaOrdemServicoAerea = ctx.ralritor_o_s_oficina
                        .Where(p=> p.data_ordem_servico_oficina>=dataInicial && p.data_ordem_servico_oficina<= dataFinal &&
                                   p.codi_ordem_servico_oficina>=lanctoInicial && p.codi_ordem_servico_oficina<=lanctoFinal &&
                                   (clienteSelecionado==0 || clienteSelecionado==p.codi_relacionamento_cliente)
                                   ).AsNoTracking()
                        .ToList();
                    foreach (var item in listaOrdemServicoAerea)
                    {
                        // Unless "T" is selected, a row is kept only when its status is non-empty
                        // and appears inside the selected status string; rows with a null or empty
                        // status are always dropped.
                        if(statusOs!="T" && (string.IsNullOrEmpty(item.situ_ordem_servico_oficina) || !statusOs.Contains(item.situ_ordem_servico_oficina))) continue;
                        var itemRelatorio = new OrdemServicoOficinaItem();
                        // One lookup per row; when no payment form matches, the row shows empty
                        // text.
                        var forma = ctx.cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento==item.codi_forma_pagamento);
                        itemRelatorio.situacaoOS = new ConversorSituacaoVenda().Convert(item.situ_ordem_servico_oficina, null, null, null).ToString();
                        itemRelatorio.codigoLancamento = item.codi_ordem_servico_oficina;
                        // The annual number is zero-padded to three digits and suffixed with the
                        // order's year, so 7 becomes "007/" plus the year; zero or negative
                        // numbers give an empty string.
                        itemRelatorio.numeroOsAnual = item.nume_o_s_anual>0 ? item.nume_o_s_anual.ToString().PadLeft(3,'0') + "/" + item.data_ordem_servico_oficina.Value.Year:"";
                        itemRelatorio.nomeCliente = "";
                        itemRelatorio.numeroOsAnac = "";
                        // This company parameter picks the description shown above the client
                        // name: aircraft data when it is "S", otherwise the client's vehicle if
                        // one is set.
                        if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S")
                        {
                            if (item.nume_o_s_anac > 0) itemRelatorio.numeroOsAnac = item.nume_o_s_anac.ToString().PadLeft(3, '0') + "/" + item.data_ordem_servico_oficina.Value.Year;
                            if (item.ralritor_aeronave != null)
                            {
                                itemRelatorio.nomeCliente = item.ralritor_aeronave.pref_aeronave ?? "";
                                // Manufacturer is appended only when it differs from the prefix,
                                // and model only when it differs from the manufacturer, so prefix
                                // "X", manufacturer "Y", model "Y" gives "X Y".
                                if(!(item.ralritor_aeronave.pref_aeronave ?? "").Equals(item.ralritor_aeronave.fabr_aeronave ?? "")) itemRelatorio.nomeCliente += $" {item.ralritor_aeronave.fabr_aeronave}" ?? "";
                                if(!(item.ralritor_aeronave.fabr_aeronave ?? "").Equals(item.ralritor_aeronave.mode_aeronave ?? "")) itemRelatorio.nomeCliente += $" {item.ralritor_aeronave.mode_aeronave}" ?? "";
                                // The line break separates the aircraft text from the client name
                                // added later.
                                if (!string.IsNullOrEmpty(itemRelatorio.nomeCliente)) itemRelatorio.nomeCliente += "\n";
                            }
                        } else if (!GerenciadorObjetos.EstaNuloOuZero(item.codi_veiculo_cliente)) {
                            var vc = ctx.ralritor_veiculo_cliente.FirstOrDefault(p => p.codi_veiculo_cliente==item.codi_veiculo_cliente);
                            if (vc != null)
                            {
                                // Formatted plate, manufacturer and model form one line ending in
                                // a line break.
                                itemRelatorio.nomeCliente = TrataString.FormataPlacaVeiculo(vc.plac_veiculo);
                                itemRelatorio.nomeCliente += $" {vc.ralritor_veiculo_fabricante.nome_fabricante}";
                                itemRelatorio.nomeCliente += $" {vc.ralritor_veiculo_modelo.mode_veiculo}";
                                itemRelatorio.nomeCliente = $"{itemRelatorio.nomeCliente}\n";
                            }
                        }
                        itemRelatorio.dataHoraOS = item.data_ordem_servico_oficina.Value.ToShortDateString();
                        // The client name is always appended, after any aircraft or vehicle line.
                        itemRelatorio.nomeCliente += item.geral_relacionamento.nome_razao_social;
                        itemRelatorio.formaPagamento = forma == null ? "" : forma.desc_forma_pagamento;
                        itemRelatorio.valorBrutoOS = item.valo_bruto;
                        itemRelatorio.valorDescontoOS = item.valo_desconto;
                        itemRelatorio.valorLiquidoOS = item.valo_liquido;
                        // Rounded to a whole percent with the default midpoint rule, so a discount
                        // of 25 on 200 gives 12.5 and then 12; with a gross value of zero the
                        // percentage is left unset.
                        if(itemRelatorio.valorBrutoOS>0) itemRelatorio.percentualDescontoOS = Math.Round(itemRelatorio.valorDescontoOS*100/itemRelatorio.valorBrutoOS);
                        itemRelatorio.observacaoOS = item.obse_ordem_servico_oficina;
                        lista.Add(itemRelatorio);
                    }
                    // No rows means no report, only a warning.
                    if (!lista.Any())
                    {
                        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório.", CorFundo.Advertencia);
                        return;
                    }
                    // Only this report type receives a data source here.
                    relatorio.SetDataSource(lista);
                }
            }
            rb.Parametros.Clear();

             var filtroRelatorio = "Periodo: " + dataInicial.ToShortDateString();
             // When both dates are equal the period shows a single date.
             filtroRelatorio  += dataInicial != dataFinal ? " a " + dataFinal.ToShortDateString(): "";
             filtroRelatorio = $"{filtroRelatorio}\nLançamentos nº {lanctoInicial} a {lanctoFinal}";
             // The status code goes through the same converter used for each row, so "T" and the
             // row statuses are shown as converter text.
             filtroRelatorio = $"{filtroRelatorio}   Status :" + new ConversorSituacaoVenda().Convert(statusOs, null, null, null);
            rb.DefineParametro("filtroRelatorio", filtroRelatorio);
            // The checkbox's nullable value is passed as it is.
            rb.DefineParametro("imprimirItens", imprimiItemCheckBox.IsChecked);
            // Marks the report as using the list set above as its data source.
            rb.FonteDeDadosLocal = true;
            new Report(rb, true, false, "", false, "", 1);
            }
            finally
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
            }
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // Reuses the click handler, which does not read its sender or event arguments.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the report list becomes a simulated Tab, moving focus to the next control.
            if (e.Key != Key.Return) return;
            e.Handled = true;
            KeyboardSimulator.KeyDown(Keys.Tab);
        }
    }
}
