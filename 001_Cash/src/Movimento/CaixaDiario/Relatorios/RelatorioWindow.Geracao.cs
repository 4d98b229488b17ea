using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Titanium;
using Titanium.Controles;

namespace Cash.Movimento.CaixaDiario.Relatorios
{
    public partial class RelatorioWindow
    {
        /// <summary>
        /// Generates the chosen report of the daily cash: the entries of the session chosen (or,
        /// with "Nenhum", of the account in the period), the session's summary, the entries of an
        /// origin in the period, or the session's sales by form of payment, instalment kind or
        /// department. A summary without a report class prints straight on the cash printer.
        /// </summary>
        private void relatorioButton_OnClick(object sender, RoutedEventArgs e)
        {
            var relatorio = selecaoRelatorioListBox.SelectedItem as RelatorioBase;
            if (relatorio == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Amarelo);
                return;
            }
            var codigoControle = caixaDiarioControleComboBox.SelectedValue == null ? 0 : Convert.ToInt32(caixaDiarioControleComboBox.SelectedValue);
            if (relatorio.ClasseRelatorio == null)
            {
                new GeradorResumoCaixaDiario().ImprimeResumo(codigoControle);
                return;
            }
            DateTime diaInicial, diaFinal;
            DateTime.TryParse(diaInicialTextBox.Text, out diaInicial);
            DateTime.TryParse(diaFinalTextBox.Text, out diaFinal);
            var limite = diaFinal.Date.AddDays(1);
            var codigoBancoCaixa = bancoCaixaComboBox.SelectedValue == null ? (short)0 : Convert.ToInt16(bancoCaixaComboBox.SelectedValue);

            var nomeRelatorio = relatorio.ClasseRelatorio.GetType().Name;
            relatorio.Parametros.Clear();
            relatorio.FonteDeDadosLocal = true;
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var sessoes = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoBancoCaixa).Select(p => p.codi_caixa_diario_controle).ToList();
                switch (nomeRelatorio)
                {
                    case "CaixaDiarioResumo":
                    case "CaixaDiarioResumo80mm":
                        resumoCaixaDiario = GeradorResumoCaixaDiario.ResumoCaixa(codigoControle, codigoBancoCaixa, diaInicial, diaFinal);
                        relatorio.ClasseRelatorio.SetDataSource(new List<ResumoCaixaDiario> { resumoCaixaDiario });
                        relatorio.DefineParametro("imprimeItensVendidos", imprimeItensVendidosCheckBox.IsChecked == true);
                        break;
                    case "CaixaDiarioOrigemLancto":
                        var origem = tipoOrigemMovimentoComboBox.SelectedValue == null ? 0 : Convert.ToInt16(tipoOrigemMovimentoComboBox.SelectedValue);
                        var contaOperacional = contaOperacionalComboBox.SelectedValue == null ? 0 : Convert.ToInt16(contaOperacionalComboBox.SelectedValue);
                        var contasRateio = contexto.cash_caixa_diario_manual_conta_rateio.Where(p => p.codi_conta_operacional == contaOperacional).Select(p => p.codi_conta).ToList();
                        var lancamentos = contexto.cash_caixa_diario
                            .Where(p => sessoes.Contains(p.codi_caixa_diario_controle ?? 0) && p.data_movimento >= diaInicial && p.data_movimento < limite &&
                                        (origem == 0 || p.tipo_origem_movimento == origem))
                            .OrderBy(p => p.data_movimento).ToList()
                            .Where(p => contaOperacional == 0 || p.cash_caixa_diario_manual_rateio.Any(r => contasRateio.Contains(r.codi_conta_rateio ?? 0)))
                            .ToList();
                        relatorio.ClasseRelatorio.SetDataSource(lancamentos);
                        break;
                    case "ResumoVendasPorFormaPagamento80mm":
                    case "ResumoVendasPorModalidadeParcela80mm":
                    case "ResumoEstoquePorDepartamento80mm":
                        var vendas = contexto.ralritor_venda.Where(p => p.codi_caixa_diario_controle == codigoControle && p.situ_venda != "C").ToList();
                        var formaPagamento = formaPagamentoComboBox.SelectedValue == null ? 0 : Convert.ToInt16(formaPagamentoComboBox.SelectedValue);
                        if (nomeRelatorio == "ResumoEstoquePorDepartamento80mm")
                            relatorio.ClasseRelatorio.SetDataSource(vendas.SelectMany(p => p.ralritor_venda_item).ToList());
                        else
                            relatorio.ClasseRelatorio.SetDataSource(vendas.SelectMany(p => p.ralritor_venda_parcela)
                                .Where(p => formaPagamento == 0 || p.codi_forma_pagamento == formaPagamento).ToList());
                        break;
                    default:
                        var movimentos = codigoControle > 0
                            ? contexto.cash_caixa_diario.Where(p => p.codi_caixa_diario_controle == codigoControle).ToList()
                            : contexto.cash_caixa_diario.Where(p => sessoes.Contains(p.codi_caixa_diario_controle ?? 0) && p.data_movimento >= diaInicial && p.data_movimento < limite).ToList();
                        relatorio.ClasseRelatorio.SetDataSource(movimentos.OrderBy(p => p.data_movimento).ThenBy(p => p.codi_caixa_diario).ToList());
                        relatorio.DefineParametro("imprimeSomenteQuadroResumo", imprimeSomenteQuadroResumoCheckBox.IsChecked == true);
                        break;
                }
                relatorio.DefineParametro("filtroRelatorio", "Caixa Diário: " + bancoCaixaComboBox.Text + "  " + caixaDiarioControleComboBox.Text);
                new Report(relatorio, true);
            }
        }
    }
}
