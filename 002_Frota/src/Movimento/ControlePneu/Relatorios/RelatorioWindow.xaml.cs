using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Utilitarios;
using MouseKeyboardLibrary;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using KeyboardSimulator = MouseKeyboardLibrary.KeyboardSimulator;

namespace Frota.Movimento.ControlePneu.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Replaced with a new context on every report run, so it only holds the context of the
        /// latest query.
        /// </summary>
        public FrotaEntidades Contexto;
        /// <summary>
        /// Bound to selecaoRelatorioListBox, so a report's index in this list is the index the
        /// selection handler switches on.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>();

            Relatorios.Add(new RelatorioBase("Movimentação por Veículo/Máquina", "Agrupado por Veículo/Máquina.",
                new RelatorioPneuPorVeiculoMaquina(), false));
            Relatorios.Add(new RelatorioBase("Movimentação por Pneu", "Agrupado por Nº do Pneu",
                new RelatorioPorNumePneu(), false));

            // Runs first so the combo boxes have their ItemsSource before the saved SelectedValue
            // assignments below, which can only select values already in those lists.
            limpaFiltrosButton_Click(null, null);

            veiculoMaquinaComboBox.SelectedValue = SelecaoFiltroMovimentacaoPneu.VeiculoMaquinaAtual;
            motoristaOperadorComboBox.SelectedValue = SelecaoFiltroMovimentacaoPneu.MotoristaOperadorAtual;
            numeroPneuComboBox.SelectedValue = SelecaoFiltroMovimentacaoPneu.NumeroPneuAtual;
            statusPneuComboBox.SelectedIndex = 0;
            operacaoPneuComboBox.SelectedIndex = 0;

            this.selecaoRelatorioListBox.ItemsSource = Relatorios;
            this.selecaoRelatorioListBox.SelectedIndex = 0;
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            naoFiltrosLabel.Visibility = Visibility.Hidden;
            // Both reports use a period, so both cases show the date panel and fill it from the
            // saved filter dates; any other index leaves the panel as it was.
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroMovimentacaoPneu.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroMovimentacaoPneu.DataFinalAtual.ToShortDateString();
                    break;
                case 1:
                    periodoStackPanel.Visibility = Visibility.Visible;
                    dataInicialTextBox.Text = SelecaoFiltroMovimentacaoPneu.DataInicialAtual.ToShortDateString();
                    dataFinalTextBox.Text = SelecaoFiltroMovimentacaoPneu.DataFinalAtual.ToShortDateString();
                    break;
            }
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            // The "as" cast and the "?." both end in a null objRel when nothing valid is selected,
            // so one check covers both cases.
            RelatorioBase itemSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            CrystalDecisions.CrystalReports.Engine.ReportClass objRel = itemSelecionado?.ClasseRelatorio;
            if (objRel == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.",
                    CorFundo.Vermelho);
                return;
            }

            // A negative index means no item is selected, and the SelectedValue casts below would
            // fail without one.
            if (veiculoMaquinaComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Veículo/Máquina Inválido.", CorFundo.Vermelho);
                veiculoMaquinaComboBox.Focus();
                return;
            }

            if (motoristaOperadorComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Motorista/Operador Recusado.", CorFundo.Vermelho);
                motoristaOperadorComboBox.Focus();
                return;
            }

            if (numeroPneuComboBox.SelectedIndex < 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Pneu Inválido.", CorFundo.Vermelho);
                numeroPneuComboBox.Focus();
                return;
            }

            // Unboxing needs the exact type, so veiculo and pneu keys must be boxed shorts, while
            // the motorista key goes through ToString and int.Parse and accepts any numeric type.
            short veiculoMaquinaSelecionado = (short) veiculoMaquinaComboBox.SelectedValue;
            int motoristaOperadorSelecionado = int.Parse(motoristaOperadorComboBox.SelectedValue.ToString());
            short numeroPneuSelecionado = (short) numeroPneuComboBox.SelectedValue;
            string statusPneuSelecionado = (string) statusPneuComboBox.SelectedValue;
            string operacaoPneuSelecionado = (string) operacaoPneuComboBox.SelectedValue;
            DateTime dataInicialSelecionada, dataFinalSelecionada;
            dataInicialSelecionada = new DateTime(1901, 1, 1);
            dataFinalSelecionada = new DateTime(1901, 1, 1);
            // TryParse writes DateTime.MinValue to the out variable when the text doesn't parse,
            // which is what the check below catches.
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicialSelecionada);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinalSelecionada);
            if (dataInicialSelecionada == DateTime.MinValue || dataFinalSelecionada == DateTime.MinValue)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Período Inválido.", CorFundo.Vermelho);
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            // Cleared before "filtroRelatorio" is defined again, so repeated runs on the same
            // report item don't keep old parameter values.
            itemSelecionado.Parametros.Clear();

            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);


            List<ItemPneuVeiculoMaquina> Pneus = new List<ItemPneuVeiculoMaquina>();
            // Each filter clause passes when its selection is the "all" key. For example, with
            // veiculo 0, status "T", operacao "T", pneu 0 and motorista 0, only the date range
            // limits rows. ToList runs the query once before the loop.
            foreach (frota_movimentacao_pneu linq in Contexto.frota_movimentacao_pneu.Where(
                p => (p.data_movimentacao_pneu >= dataInicialSelecionada &&
                      p.data_movimentacao_pneu <= dataFinalSelecionada) &&
                     (veiculoMaquinaSelecionado == 0 ||
                      veiculoMaquinaSelecionado == p.codi_veiculo_maquina) &&
                     (statusPneuSelecionado == "T" || statusPneuSelecionado == p.frota_pneu.stat_pneu) &&
                     (operacaoPneuSelecionado == "T" || operacaoPneuSelecionado == p.oper_pneu) &&
                     (numeroPneuSelecionado == 0 || numeroPneuSelecionado == p.codi_pneu) &&
                     (     motoristaOperadorSelecionado == 0 || motoristaOperadorSelecionado == p.codi_motorista)).ToList())
            {
                ItemPneuVeiculoMaquina pneu = new ItemPneuVeiculoMaquina();
                pneu.codigoLancamento = linq.codi_movimentacao_pneu;
                // The cast and the .Value call further down require data_movimentacao_pneu and
                // valo_custo_operacao to be set on every matched row.
                pneu.dataLancamento = (DateTime) linq.data_movimentacao_pneu;
                // If a row has no vehicle, its vehicle code and name keep the defaults of
                // ItemPneuVeiculoMaquina, while a missing driver becomes an empty name.
                if (linq.geral_veiculo_maquina != null)
                {
                    pneu.codigoVeiculoMaquina = linq.geral_veiculo_maquina.codi_veiculo_maquina;
                    pneu.nomeVeiculoMaquina = linq.geral_veiculo_maquina.desc_veiculo_maquina;
                }
                pneu.nomeMotoristaOperador = linq.geral_motorista_operador == null
                    ? ""
                    : linq.geral_motorista_operador.nome_motorista_operador;
                pneu.numeroPneu = linq.frota_pneu.nume_pneu;
                pneu.operacaoPneu = linq.oper_pneu;
                pneu.observacaoMovimentacaoPneu = linq.hist_movimentacao_pneu;
                pneu.valorOperacao = linq.valo_custo_operacao.Value;
                Pneus.Add(pneu);
            }

            // An empty result hides the busy image and stops here, so no report opens with no
            // rows.
            if (!Pneus.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.",
                    CorFundo.Vermelho);
                return;
            }

            objRel.SetDataSource(Pneus);

            // The summary shows one date when start and end are equal, otherwise "start a end".
            // The tyre's combo text is appended only when a specific tyre (key not 0) is chosen.
            string for_selecao = "Período: " + dataInicialSelecionada.ToShortDateString();
            for_selecao += dataInicialSelecionada == dataFinalSelecionada
                ? ""
                : (" a " + dataFinalSelecionada.ToShortDateString());
            for_selecao += numeroPneuSelecionado == 0 ? "" : "  -  " + numeroPneuComboBox.Text;
            for_selecao += statusPneuSelecionado == "" ? "" : " - Status do Pneu:" + statusPneuComboBox.Text;

            // The summary reaches the report as the "filtroRelatorio" parameter, and
            // FonteDeDadosLocal is set before the item is handed to Report.
            itemSelecionado.DefineParametro("filtroRelatorio", for_selecao);
            itemSelecionado.FonteDeDadosLocal = true;
            new Report(itemSelecionado, true);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Hide keeps the window instance and its filter state, unlike sairButton_Click,
                // which closes it.
                this.Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // F9 runs the same handler as the button. The null arguments are harmless because
                // the handler never reads sender or e.
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return is swallowed and a Tab is simulated instead, so Enter moves focus on from
                // the report list.
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            //carregaMotorista
            ObjectSet<frota_movimentacao_pneu> movimentacoes = new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu;
            // Only drivers with a key above 0 are taken, and each one is kept only if at least one
            // movement row references it. Each Any call is a separate database query.
            List<ItemCaixaCombinacao> motorOperList = new MotoristaPilotoOperadorItem(p => p.codi_motorista_operador > 0).ListaItens;
            List<ItemCaixaCombinacao> motorOperFiltrList = new List<ItemCaixaCombinacao>();
            foreach (ItemCaixaCombinacao item in motorOperList)
            {
                if (movimentacoes.Any(p => p.codi_motorista == item.chaveNumerica))
                    motorOperFiltrList.Add(item);
            }
            motorOperFiltrList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            motoristaOperadorComboBox.ItemsSource = motorOperFiltrList;

            //carregaVeiculoMaquina
            movimentacoes = new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu;
            List<ItemCaixaCombinacao> veiMaqList = new VeiculoMaquinaItem(p => p.codi_veiculo_maquina > 0).ListaItens;
            List<ItemCaixaCombinacao> veiMaqFiltrList = new List<ItemCaixaCombinacao>();
            foreach (ItemCaixaCombinacao item in veiMaqList)
            {
                if (movimentacoes.Any(p => p.codi_veiculo_maquina == item.chaveNumerica))
                    veiMaqFiltrList.Add(item);
            }
            veiMaqFiltrList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            veiculoMaquinaComboBox.ItemsSource = veiMaqFiltrList;

            //carregaPneu
            movimentacoes = new FrotaEntidades(Login.ConexaoStringFrota).frota_movimentacao_pneu;
            List<ItemCaixaCombinacao> pneuList = new PneusItem(p => p.codi_pneu > 0).ListaItens;
            List<ItemCaixaCombinacao> pneuFiltrList = new List<ItemCaixaCombinacao>();
            foreach (ItemCaixaCombinacao item in pneuList)
            {
                if (movimentacoes.Any(p => p.codi_pneu == item.chaveNumerica))
                    pneuFiltrList.Add(item);
            }
            pneuFiltrList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            numeroPneuComboBox.ItemsSource = pneuFiltrList;

            //carregaStatusPneuCombo
            List<ItemCaixaCombinacao> statusPneuList = new StatusPneuItem().ListaItens;
            statusPneuList.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusPneuComboBox.ItemsSource = statusPneuList;

            //carregaOperacaoPneuCombo
            List<ItemCaixaCombinacao> operPneuList = new OperacaoPneuItem().ListaItens;
            operPneuList.Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            operacaoPneuComboBox.ItemsSource = operPneuList;
        }

        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            // Hides the busy image and puts focus on the start date each time the window is
            // activated, including after Escape hid it and it was shown again.
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
            dataInicialTextBox.Focus();
        }
    }
}
