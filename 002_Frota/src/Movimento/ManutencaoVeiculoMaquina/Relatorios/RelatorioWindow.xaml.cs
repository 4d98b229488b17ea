/*
 * Builds a report window for vehicle and machine maintenance, where the user picks a Crystal
 * Report and filters by period, vehicle/machine, supplier, service and note text. The constructor
 * fills the report list and calls limpaFiltros_Click to load the filter combos from the database.
 * It then restores the last filter values kept in SelecaoFiltroManutencao. gerarRelatorio_Click,
 * run by a button or F9, checks the filters and turns maintenance items into a flat list of
 * ItemManutencaoVeiculoMaquina. For the result report it also adds revenue rows, then passes the
 * list and a filter caption to Report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CrystalDecisions.CrystalReports.Engine;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using TrataString = Titanium.Utilitarios.TrataString;

namespace Frota.Movimento.ManutencaoVeiculoMaquina.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xam
    /// </summary>
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Order matters: selecaoRelatorioListBox_SelectionChanged reacts to index 0 and index 3,
        /// and index 3 exists only when the fourth report is added below. The same RelatorioBase
        /// objects are reused on every generation.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();


            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Lançamentos para conferência", "Lista lançamentos por ordem de inclusão no Sitema", new ManutencaoVeiculoMaquinaLancamento(), false));
            Relatorios.Add(new RelatorioBase("Agrupado por Veículo/Máquinda & Serviço", "Lista lançamentos agrupados por Veículo/Máquina & Serviço.", new ManutencaoVeiculoMaquinaVeiculo(), false));
            Relatorios.Add(new RelatorioBase("Agrupado por Serviço & Veículo/Máquina", "Lista lançamentos agrupados por Serviço & Veículo/Máquina.", new ManutencaoVeiculoMaquinaServico(), false));

            // The result report, which sets revenue against maintenance costs, is offered only for
            // these two system names. Otherwise the list holds three reports and case 3 of the
            // selection handler is never reached.
            if (Login.NomeSistema == "Dalvatec" || Login.NomeSistema == "Frota")
            {
                Relatorios.Add(new RelatorioBase("Resultado de Veículo/Máquina", "Apuração do Resultado de Receitas x Despesas de Veículos/Máquinas.", new RelatorioResultadoVeiculoMaquina(), false));
            }
            
            limpaFiltros_Click(null, null);
            dataInicialTextBox.Text = SelecaoFiltroManutencao.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroManutencao.DataFinalAtual.ToShortDateString();
            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroManutencao.VeiculoMaquinaAtual;

            fornecedorComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;
            fornecedorComboBox.SelectedValue = SelecaoFiltroManutencao.FornecedorAtual;
            
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Index 1 is the same value the selection handler forces for the result report; its
            // text, upper-cased, becomes the sinteticoAnalitico parameter.
            tipoRelatorioComboBox.SelectedIndex = 1;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Every panel is made visible first, so that moving away from the result report
            // restores the filters it collapsed.
            fornecedorStackPanel.Visibility = servicoStackPanel.Visibility = Visibility.Visible;
            ocorrenciaStackPanel.Visibility = sinteticoAnaliticoStackPanel.Visibility = Visibility.Visible;

            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    naoFiltrosLabel.Visibility = Visibility.Visible;
                    break;

                // When the result report is present, it is at this index. Collapsing its panels
                // keeps the selections they hold, and gerarRelatorio_Click still reads the
                // supplier, service and note controls.
                case 3:
                    fornecedorStackPanel.Visibility = servicoStackPanel.Visibility = Visibility.Collapsed;
                    ocorrenciaStackPanel.Visibility = sinteticoAnaliticoStackPanel.Visibility = Visibility.Collapsed;

                    tipoRelatorioComboBox.SelectedIndex = 1;
                    break;
            }
        }

        public void gerarRelatorio_Click(object sender, RoutedEventArgs e)
        {
            // A new context is opened for each generation, so every run reads current data.
            var entidades = new FrotaEntidades(Login.ConexaoStringFrota);
            var relatorioBase = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            CrystalDecisions.CrystalReports.Engine.ReportClass relatorio = relatorioBase?.ClasseRelatorio;

            // Each failed check shows a warning with the user's name, focuses the control
            // concerned where there is one, and returns before the loading image is shown.
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Aviso);
                return;
            }

            if (veiculoMaquinaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Veículo/Máquina Inválido.", CorFundo.Aviso);
                veiculoMaquinaComboBox.Focus();
                return;
            }

            if (fornecedorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Fornecedor Recusado.", CorFundo.Aviso);
                fornecedorComboBox.Focus();
                return;
            }

            if (servicoManutencaoComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", serviço Inválido.", CorFundo.Aviso);
                servicoManutencaoComboBox.Focus();
                return;

            }

            var veiculoSelecionado = (short)veiculoMaquinaComboBox.SelectedValue;
            var fornecedorSelecionado = (short)fornecedorComboBox.SelectedValue;
            var servicoSelecionado = (short)servicoManutencaoComboBox.SelectedValue;
            string observacao = TrataString.RemoveAcentos(observacaoTextBox.Text);

            // ReSharper disable once AccessToModifiedClosure
            var dataInicialSelecionada = new DateTime(1901, 1, 1);

            // ReSharper disable once AccessToModifiedClosure
            var dataFinalSelecionada = new DateTime(1901, 1, 1);



            // TryParse writes DateTime.MinValue on failure, which overwrites the 1901 start
            // values. The MinValue check therefore catches any date text that does not parse. Both
            // ends of the period are inclusive in the queries below.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);
            if (dataInicialSelecionada == DateTime.MinValue || dataFinalSelecionada == DateTime.MinValue)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período Inválido.", CorFundo.Aviso);
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            var lista = new List<ItemManutencaoVeiculoMaquina>();


            // The filter runs in the database, and ToList materializes the entries before the
            // loop. An entry passes the service filter if any of its items has the chosen service.
            // The inner loop then lists every item of that entry with a nonzero service code, not
            // only the chosen one.
            foreach (var itemManutencao in entidades.frota_manutencao.Where(
                            p => p.data_manutencao >= dataInicialSelecionada && p.data_manutencao <= dataFinalSelecionada
                                 && (veiculoSelecionado == 0 || p.codi_veiculo_maquina == veiculoSelecionado)
                                 && (fornecedorSelecionado == 0 || p.codi_fornecedor == fornecedorSelecionado)
                                 && (servicoSelecionado == 0 || p.frota_manutencao_item.Any(q => q.codi_servico_manutencao == servicoSelecionado))
                            ).ToList())
            {
                // Items with a null or zero service code are skipped, so an entry made only of
                // such items adds no rows.
                foreach (var itemManutencaoVeiculo in itemManutencao.frota_manutencao_item.Where(p => p.codi_servico_manutencao != null && p.codi_servico_manutencao != 0).ToList())
                {
                    // The note filter is applied per item after the query, so an entry with a null
                    // note is dropped whenever note text is given. Both the search text and the
                    // stored note have their accents removed, and the match ignores letter case.
                    if (!string.IsNullOrEmpty(observacao) &&
                        (itemManutencao.obse_manutencao == null || TrataString.RemoveAcentos(itemManutencao.obse_manutencao.Normalize()).IndexOf(observacao, StringComparison.OrdinalIgnoreCase) < 0))
                        continue;

                    // One row is made per maintenance item, so entry fields such as document
                    // number and note repeat on each item row. A missing supplier shows "? ?" and
                    // a missing hour/km reading becomes 0.
                    var item = new ItemManutencaoVeiculoMaquina();
                    item.numeroLancamento = itemManutencao.codi_manutencao;
                    item.nomeVeiculoMaquina = itemManutencao.geral_veiculo_maquina.desc_veiculo_maquina;
                    item.horaKmAtual = itemManutencao.hora_km_atual ?? 0;
                    item.nomeMotorista = itemManutencao.geral_motorista_operador.nome_motorista_operador;
                    item.nomeFornecedor = itemManutencao.geral_relacionamento == null ? "? ?" : itemManutencao.geral_relacionamento.nome_razao_social;
                    item.nomeServico = itemManutencaoVeiculo.frota_servico_manutencao.nome_servico_manutencao;
                    item.descricaoServico = itemManutencaoVeiculo.nome_peca_servico;
                    item.dataManutencao = itemManutencao.data_manutencao.Value;
                    item.numeDocumento = itemManutencao.nume_documento;
                    item.observacao = itemManutencao.obse_manutencao;
                    item.quantidade = itemManutencaoVeiculo.qtde_peca_servico.Value;
                    item.custoUnitario = itemManutencaoVeiculo.valo_unitario.Value;
                    item.custoTotal = itemManutencaoVeiculo.valo_total_manutencao_item.Value;

                    lista.Add(item);
                }
            }

            // Revenue rows are added only for the result report. They are filtered by period and
            // vehicle alone; the supplier, service and note filters do not touch them.
            if (relatorio is RelatorioResultadoVeiculoMaquina)
            {
                foreach (var itemTransporteTora in entidades.dalvatec_entrada_tora.Where(
                            p => p.data_entrada_tora >= dataInicialSelecionada && p.data_entrada_tora <= dataFinalSelecionada
                                 && (veiculoSelecionado == 0 || p.codi_veiculo_maquina == veiculoSelecionado)
                            ).ToList())
                {
                    // Each log delivery counts as one trip. The vehicle name is looked up by key
                    // and shows "? ?" when no vehicle matches.
                    var item = new ItemManutencaoVeiculoMaquina();
                    var veiculo = entidades.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == itemTransporteTora.codi_veiculo_maquina);
                    item.nomeVeiculoMaquina = veiculo == null ? "? ?" : veiculo.desc_veiculo_maquina;
                    item.nomeServico = " RECEITA DE FRETE(CARGA DE TORAS)";
                    item.descricaoServico = "Mato";
                    item.dataManutencao = itemTransporteTora.data_entrada_tora.Value;
                    item.qtdeViagens = 1;
                    item.qtdeMetrosCubicos = itemTransporteTora.metr_cubico_geometrico_carga ?? 0;

                    item.valorReceita     = itemTransporteTora.fret_total ?? 0;

                    // When no total freight is stored, revenue comes from the extraction site's
                    // rate per cubic metre. For example, 3.3 m³ at 7.21 gives 23.793, which is
                    // rounded to 23.79. If the site is not found, revenue stays 0.
                    if (item.valorReceita == 0)
                    {
                        var itemMato = entidades.dalvatec_mato_extracao.FirstOrDefault(p => p.codi_mato_extracao == itemTransporteTora.codi_mato_extracao);
                        if (itemMato != null)
                        {
                            item.valorReceita = System.Math.Round((item.qtdeMetrosCubicos * (itemMato.valo_frete_metro_cubico ?? 0)), 2);
                        }
                    }
                    
                    lista.Add(item);
                }


                foreach (var itemReceitaFrete in entidades.frota_receita_frete_servico.Where(
                            p => p.data_receita >= dataInicialSelecionada && p.data_receita <= dataFinalSelecionada
                                 && (veiculoSelecionado == 0 || p.codi_veiculo_maquina == veiculoSelecionado)
                            ).ToList())
                {
                    // Freight and service revenue has no volume, so cubic metres are 0, while each
                    // record still counts as one trip.
                    var item = new ItemManutencaoVeiculoMaquina();
                    var veiculo = entidades.geral_veiculo_maquina.FirstOrDefault(p => p.codi_veiculo_maquina == itemReceitaFrete.codi_veiculo_maquina);
                    item.nomeVeiculoMaquina = veiculo == null ? "? ?" : veiculo.desc_veiculo_maquina;
                    item.nomeServico = " RECEITA DE FRETES E SERVIÇOS";
                    item.descricaoServico = "Frete";
                    item.dataManutencao = itemReceitaFrete.data_receita.Value;
                    item.qtdeViagens = 1;
                    item.qtdeMetrosCubicos = 0;
                    item.valorReceita = itemReceitaFrete.valo_receita ?? 0;

                    lista.Add(item);
                }
            }

            // This path hides the loading image itself. After a successful run the image stays
            // visible until RelatorioWindow_Activated hides it.
            if (lista.Count == 0)
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.", CorFundo.Aviso);
                return;
            }


            relatorio.SetDataSource(lista);
            // The RelatorioBase instance is reused across runs, so its parameters are cleared
            // first and no values from an earlier run carry over.
            relatorioBase.Parametros.Clear();


            // Builds the report caption; when the start and end dates are equal, only one date is
            // shown. A second line is added only when a supplier or service is chosen: with a
            // supplier alone it reads " Fornecedor:" plus the combo text. The note search text,
            // without accents, gets its own line.
            string filtrosSelecao = "Período:" + dataInicialSelecionada.ToShortDateString();
            filtrosSelecao += (dataInicialSelecionada == dataFinalSelecionada ? "" : " a " + dataFinalSelecionada.ToShortDateString());

            filtrosSelecao += " - Veículo/Máquina:" + veiculoMaquinaComboBox.Text;
            if (fornecedorSelecionado > 0 || servicoSelecionado > 0)
            {
                filtrosSelecao += "\n";

                filtrosSelecao += fornecedorSelecionado > 0 ? " Fornecedor:" + fornecedorComboBox.Text : "";
                filtrosSelecao += servicoSelecionado > 0 ? " Serviço:" + servicoManutencaoComboBox.Text : "";
            }
            if (!string.IsNullOrEmpty(observacao)) filtrosSelecao += "\nOcorrência na observação: " + observacao;
            
            relatorioBase.DefineParametro("tituloFiltroRelatorio", filtrosSelecao);
            relatorioBase.DefineParametro("sinteticoAnalitico", tipoRelatorioComboBox.Text.ToUpper());

            relatorioBase.FonteDeDadosLocal = true;
            new Report(relatorioBase);
        }

        /// <summary>
        /// Escape hides the window instead of closing it, so the window and its filters are kept
        /// for the next time it is shown. F9 runs generation directly; the null arguments are fine
        /// because gerarRelatorio_Click reads neither.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorio_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Enter in the report list is turned into a simulated Tab key press, so focus moves on to
        /// the next control. Marking the event handled keeps the list box from acting on Enter
        /// itself.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Rebuilds the three filter combos from the database; dates and note text are left as they
        /// are.
        /// </summary>
        private void limpaFiltros_Click(object sender, RoutedEventArgs e)
        {
            var entidades = new FrotaEntidades(Login.ConexaoStringFrota);

            // Only external maintenance entries, with type "E", decide which suppliers, vehicles
            // and services are offered. The query is not materialized, so each Any below sends its
            // own database query for one candidate.
            var manutencoesExternas =
                (from itemNota in entidades.frota_manutencao where (itemNota.tipo_interno_externo == "E") select itemNota);

            // Here a supplier's type must equal "F" exactly, unlike the Contains check in the
            // constructor.
            var fornecedor = new RelacionamentosItem(p => p.tipo_relacionamento == "F", "").ListaItens;
            var listaFornecedoresCombo = new List<ItemCaixaCombinacao>();
            
            foreach (var item in fornecedor)
            {
                if (manutencoesExternas.Any(p => p.codi_fornecedor == item.chaveNumerica)) listaFornecedoresCombo.Add(item);
            }

            listaFornecedoresCombo.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            fornecedorComboBox.ItemsSource = listaFornecedoresCombo;


            var veiculos = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0, "").ListaItens;
            var listaVeiculos = new List<ItemCaixaCombinacao>();

            foreach (var item in veiculos)
            {
                if (manutencoesExternas.Any(p => p.codi_veiculo_maquina == item.chaveNumerica)) listaVeiculos.Add(item);
            }

            listaVeiculos.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            veiculoMaquinaComboBox.ItemsSource = listaVeiculos;

            
            
            var listaFinal = new List<ItemCaixaCombinacao>();

            foreach (var servico in new ServicoManutencaoItem(p => p.codi_servico_manutencao > 0).ListaItens)
            {
                if (manutencoesExternas.Any(p => p.frota_manutencao_item.Any(q => q.codi_servico_manutencao == servico.chaveNumerica))) listaFinal.Add(servico);
            }

            listaFinal.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            servicoManutencaoComboBox.ItemsSource = listaFinal;
            servicoManutencaoComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }



        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Each time the window is activated, this hides the loading image left visible after a
        /// successful generation and returns focus to the start date.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, System.EventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            dataInicialTextBox.Focus();
        }
    }
}
