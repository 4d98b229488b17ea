using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Cash.Movimento.ContasPagar;

namespace Cash.Movimento.ContasPagar.Relatorios
{
    /// <summary>
    /// Relatórios das contas a pagar, pelo vencimento, no período filtrado na lista.
    /// </summary>
    public partial class RelatorioWindowAsync : Window
    {
        public List<RelatorioBase> Relatorios { get; set; }

        public RelatorioWindowAsync()
        {
            InitializeComponent();
            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Contas a Pagar por Vencimento", "Lista as contas a pagar da empresa com vencimento no período, com os valores líquido, liquidado e em aberto.", new RelacaoContasPagar(), true)
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            var hoje = DateTime.Today;
            dataInicialTextBox.Text = (SelecaoFiltroContasPagar.DataInicialAtual == DateTime.MinValue ? new DateTime(hoje.Year, hoje.Month, 1) : SelecaoFiltroContasPagar.DataInicialAtual).ToString("dd/MM/yyyy");
            dataFinalTextBox.Text = (SelecaoFiltroContasPagar.DataFinalAtual == DateTime.MinValue ? hoje : SelecaoFiltroContasPagar.DataFinalAtual).ToString("dd/MM/yyyy");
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

        /// <summary>The company's bills due in the period, one row each, by due date.</summary>
        private List<ContasPagarRelatorio> CarregaDadosRelatorio(DateTime dataInicial, DateTime dataLimite)
        {
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                return contexto.cash_conta_pagar
                    .Where(p => p.codi_empresa == codigoEmpresa && p.data_vencimento >= dataInicial && p.data_vencimento < dataLimite)
                    .OrderBy(p => p.data_vencimento).ToList()
                    .Select(p => new ContasPagarRelatorio
                    {
                        codigoContaPagar = p.codi_conta_pagar,
                        codigoFavorecido = p.codi_relacionamento ?? p.codi_funcionario ?? 0,
                        nomeFavorecido = p.nome_favorecido,
                        nomeCarteiraCobranca = p.cash_carteira_cobranca == null ? "" : p.cash_carteira_cobranca.desc_carteira_cobranca,
                        dataEmissao = p.data_emissao ?? DateTime.MinValue,
                        dataVencimento = p.data_vencimento ?? DateTime.MinValue,
                        AnoMesVencimento = p.data_vencimento.HasValue ? p.data_vencimento.Value.ToString("yyyy/MM") : "",
                        dataPagamento = p.data_pagamento ?? DateTime.MinValue,
                        numeroDocumento = p.nume_documento,
                        valorDocumento = p.valo_documento ?? 0,
                        valorLiquido = p.valo_liquido ?? 0,
                        valorAberto = p.valo_aberto ?? 0,
                        valorLiquidado = p.valo_liquidado ?? 0,
                        historicoDocumento = p.obse_documento
                    }).ToList();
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
