using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Cash.Movimento.ContasReceber;

namespace Cash.Movimento.ContasReceber.Relatorios
{
    /// <summary>
    /// Relatórios das contas a receber, pelo vencimento, no período filtrado na lista.
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Contas a Receber por Vencimento", "Lista as contas a receber da empresa com vencimento no período, com os valores líquido e em aberto.", new RelacaoContasReceber(), true)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            var hoje = DateTime.Today;
            dataInicialTextBox.Text = (SelecaoFiltroContasReceber.DataInicialAtual == DateTime.MinValue ? new DateTime(hoje.Year, hoje.Month, 1) : SelecaoFiltroContasReceber.DataInicialAtual).ToString("dd/MM/yyyy");
            dataFinalTextBox.Text = (SelecaoFiltroContasReceber.DataFinalAtual == DateTime.MinValue ? hoje : SelecaoFiltroContasReceber.DataFinalAtual).ToString("dd/MM/yyyy");
        }

        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null || relatorio.ClasseRelatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Amarelo);
                return;
            }
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial) || !DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o período informado é inválido.", CorFundo.Amarelo);
                dataInicialTextBox.Focus();
                return;
            }

            var dados = CarregaDadosRelatorio(dataInicial, dataFinal.Date.AddDays(1));
            if (!dados.Any())
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem lançamentos para imprimir.", CorFundo.Amarelo);
                return;
            }
            relatorio.ClasseRelatorio.SetDataSource(dados);
            relatorio.Parametros.Clear();
            relatorio.DefineParametro("filtroRelatorio", "Período: " + dataInicial.ToShortDateString() + " a " + dataFinal.ToShortDateString());
            new Report(relatorio, true);
        }

        /// <summary>The company's receivables due in the period, by due date.</summary>
        private List<cash_conta_receber> CarregaDadosRelatorio(DateTime dataInicial, DateTime dataLimite)
        {
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                return contexto.cash_conta_receber
                    .Where(p => p.codi_empresa == codigoEmpresa && p.data_vencimento >= dataInicial && p.data_vencimento < dataLimite)
                    .OrderBy(p => p.data_vencimento).ToList();
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                Close();
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                gerarRelatorioButton_Click(null, null);
            }
        }
    }
}
