using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Cash.Movimento.ChequesEmitidos;

namespace Cash.Movimento.ChequesEmitidos.Relatorios
{
    /// <summary>
    /// Relatórios dos cheques emitidos, pela emissão, no período filtrado na lista.
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Extrato de Cheques Emitidos", "Lista os cheques emitidos pela empresa no período, com favorecido, vencimento, compensação e valor.", new ExtratoChequesEmitido(), true)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            var hoje = DateTime.Today;
            dataInicialTextBox.Text = (SelecaoFiltroChequesEmitidos.EmissaoInicialAtual == DateTime.MinValue ? new DateTime(hoje.Year, hoje.Month, 1) : SelecaoFiltroChequesEmitidos.EmissaoInicialAtual).ToString("dd/MM/yyyy");
            dataFinalTextBox.Text = (SelecaoFiltroChequesEmitidos.EmissaoFinalAtual == DateTime.MinValue ? hoje : SelecaoFiltroChequesEmitidos.EmissaoFinalAtual).ToString("dd/MM/yyyy");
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

        /// <summary>The company's cheques issued in the period, by issue date and number.</summary>
        private List<cash_cheque_proprio> CarregaDadosRelatorio(DateTime dataInicial, DateTime dataLimite)
        {
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                return contexto.cash_cheque_proprio
                    .Where(p => p.codi_empresa == codigoEmpresa && p.data_emissao >= dataInicial && p.data_emissao < dataLimite)
                    .OrderBy(p => p.data_emissao).ThenBy(p => p.nume_cheque_proprio).ToList();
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
