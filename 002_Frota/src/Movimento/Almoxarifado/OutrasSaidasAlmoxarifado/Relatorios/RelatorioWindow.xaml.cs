using System;
using System.Collections.Generic;
using System.Linq;
using Frota.Movimento.Almoxarifado.SaidaPecaParaVeiculoMaquina.Relatorios;
using Frota.Movimento.OutrasSaidasAlmoxarifado;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado.Relatorios
{
    /// <summary>
    /// Report window of the other warehouse exits: the parts that left the warehouse of the list's
    /// filter in a period, for one destination or all, printed through OutraSaidaAlmoxarifado.
    /// </summary>
    public partial class RelatorioWindow
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>();
            Relatorios.Add(new RelatorioBase("Outras Saídas do Almoxarifado", "Lista as peças das Outras Saídas por Destinação.", new OutraSaidaAlmoxarifado(), false));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            dataInicialTextBox.Text = SelecaoFiltroOutrasSaidasAlmoxarifado.DataInicialAtual.ToShortDateString();
            dataFinalTextBox.Text = SelecaoFiltroOutrasSaidasAlmoxarifado.DataFinalAtual.ToShortDateString();

            destinacaoComboBox.ItemsSource = SelecaoFiltroOutrasSaidasAlmoxarifado.ListaDestinacaoAtual;
            destinacaoComboBox.SelectedValue = SelecaoFiltroOutrasSaidasAlmoxarifado.DestinacaoAtual;

            selecaoRelatorioListBox.Focus();
        }

        public void gerarRelatorioButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.");
                return;
            }

            if (destinacaoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Destinação Inválida.");
                destinacaoComboBox.Focus();
                return;
            }
            var destinacaoSelecionada = Convert.ToInt16(destinacaoComboBox.SelectedValue);

            DateTime dataInicial, dataFinal;
            DateTime.TryParse(dataInicialTextBox.Text, out dataInicial);
            DateTime.TryParse(dataFinalTextBox.Text, out dataFinal);
            if (dataInicial == DateTime.MinValue || dataFinal == DateTime.MinValue || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período informado foi recusado.");
                dataInicialTextBox.Focus();
                return;
            }

            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Visible;

            var almoxarifado = SelecaoFiltroOutrasSaidasAlmoxarifado.AlmoxarifadoAtual;
            var itensParaRelatorio = new List<ItemSaidaPecaVeiculoMaquina>();
            var listaSaida = ListaOutrasSaidasAlmoxarifado.Contexto.frota_outra_saida_almoxarifado.Where(p =>
                p.codi_almoxarifado == almoxarifado &&
                p.data_outra_saida_almoxarifado >= dataInicial && p.data_outra_saida_almoxarifado <= dataFinal &&
                (destinacaoSelecionada == 0 || p.codi_destinacao_outra_saida == destinacaoSelecionada)).ToList();

            foreach (var saida in listaSaida)
            {
                foreach (var item in saida.frota_outra_saida_almoxarifado_item.ToList())
                {
                    itensParaRelatorio.Add(new ItemSaidaPecaVeiculoMaquina
                    {
                        numeroLancamento = saida.codi_outra_saida_almoxarifado,
                        origemLancamento = "OUTRA SAÍDA",
                        nomeDestinacao = saida.frota_destinacao_outra_saida != null ? saida.frota_destinacao_outra_saida.nome_destinacao_outra_saida : "? Não informada",
                        dataSaidaPeca = saida.data_outra_saida_almoxarifado ?? DateTime.MinValue,
                        codigoPecaReposicao = item.codi_peca_reposicao.ToString(),
                        nomePecaReposicao = item.frota_peca_reposicao != null ? item.frota_peca_reposicao.nome_peca_reposicao : "",
                        numeDocumento = saida.nume_documento,
                        quantidadePeca = item.qtde_peca ?? 0,
                        custoUnitario = item.cust_unitario ?? 0,
                        custoTotal = item.cust_total ?? 0,
                        observacaoLancamento = saida.obse_outra_saida_almoxarifado,
                        nomeEntreguePor = saida.nome_entregue_por,
                        nomeRecebidoPor = saida.nome_recebido_por
                    });
                }
            }

            if (!itensParaRelatorio.Any())
            {
                carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Collapsed;
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para imprimir.");
                return;
            }

            relatorio.FonteDeDadosLocal = true;
            relatorio.ClasseRelatorio.SetDataSource(itensParaRelatorio.OrderBy(p => p.nomeDestinacao).ThenBy(p => p.dataSaidaPeca).ToList());
            relatorio.Parametros.Clear();

            var almoxarifadoAtual = ListaOutrasSaidasAlmoxarifado.Contexto.frota_almoxarifado.FirstOrDefault(p => p.codi_almoxarifado == almoxarifado);
            var tituloFiltro = "Almoxarifado: " + (almoxarifadoAtual == null ? "" : almoxarifadoAtual.nome_almoxarifado);
            tituloFiltro += "  -  Período:" + dataInicial.ToShortDateString();
            tituloFiltro += dataInicial == dataFinal ? "" : " a " + dataFinal.ToShortDateString();
            tituloFiltro += " Destinação:" + destinacaoComboBox.Text;
            relatorio.DefineParametro("tituloFiltro", tituloFiltro);

            new Report(relatorio);
        }

        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == System.Windows.Input.Key.F9)
            {
                e.Handled = true;
                gerarRelatorioButton_Click(null, null);
            }
        }

        private void sairButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = System.Windows.Visibility.Hidden;
            dataInicialTextBox.Focus();
        }
    }
}
