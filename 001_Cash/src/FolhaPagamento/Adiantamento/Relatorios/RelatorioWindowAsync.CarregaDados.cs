using System;
using System.Diagnostics;
using System.Linq;
using Cash.FolhaPagamento.FolhaMensal.Relatorios;
using Titanium;

namespace Cash.FolhaPagamento.Adiantamento.Relatorios
{
    public partial class RelatorioWindowAsync
    {
        /// <summary>
        /// The salary advances of the company in the period, of one employee (0 all), one row each. Runs on the report worker: it reports progress through TarefaAtual
        /// ("task|elapsed") and answers "Sucesso", or keeps the failure in ErroOcorrido.
        /// </summary>
        private string CarregaDadosRelatorio(DateTime dataInicial, DateTime dataFinal, int codigoFuncionario)
        {
            var cronometro = Stopwatch.StartNew();
            try
            {
                PercentualProgresso = 0;
                TarefaAtual = "Lendo os lançamentos|" + cronometro.Elapsed.ToString(@"hh\:mm\:ss");
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                var dataLimite = dataFinal.Date.AddDays(1);
                using (var contexto = new CashEntidades(Login.ConexaoStringCash))
                {
                    var lancamentos = contexto.cash_folha_adiantamento
                        .Where(p => p.codi_empresa == codigoEmpresa && p.data_lancamento >= dataInicial && p.data_lancamento < dataLimite &&
                                    (codigoFuncionario == 0 || p.codi_funcionario == codigoFuncionario))
                        .OrderBy(p => p.data_lancamento).ToList();
                    var setores = contexto.geral_departamento_setor.ToList();
                    var centros = contexto.cash_centro_custo.ToList();
                    var n = 0;
                    foreach (var lancamento in lancamentos)
                    {
                        var funcionario = lancamento.geral_funcionario;
                        var setor = setores.FirstOrDefault(s => s.codi_departamento_setor == lancamento.codi_departamento_setor);
                        var centro = setor == null ? null : centros.FirstOrDefault(c => c.codi_centro_custo == setor.codi_centro_custo);
                        var desconto = lancamento.tipo_provento_desconto == "D";
                        ListaAdiantamento.Add(new ItemFichaFuncionarioRelatorio
                        {
                            codigoLancamento = lancamento.codi_adiantamento,
                            codigoFuncionario = lancamento.codi_funcionario.ToString(),
                            nomeFuncionario = funcionario == null ? "" : funcionario.nome_funcionario,
                            nomeECodigoFuncionario = lancamento.codi_funcionario + " - " + (funcionario == null ? "" : funcionario.nome_funcionario),
                            cargoFuncionario = funcionario == null || funcionario.geral_cargo == null ? "" : funcionario.geral_cargo.desc_cargo,
                            nomeCentroDeCustos = centro == null ? "" : centro.nome_centro_custo,
                            nomeDepartamentoSetor = setor == null ? "" : setor.nome_departamento_setor,
                            dataLancamento = lancamento.data_lancamento ?? DateTime.MinValue,
                            descricaoLancamento = lancamento.hist_lancamento,
                            numeroDocumento = lancamento.nume_documento,
                            valorProvento = desconto ? 0 : lancamento.valo_lancamento ?? 0,
                            valorDesconto = desconto ? lancamento.valo_lancamento ?? 0 : 0,
                            valorSalarioBase = funcionario == null ? 0 : funcionario.sala_fixo ?? 0
                        });
                        n++;
                        PercentualProgresso = n * 100 / lancamentos.Count;
                        TarefaAtual = "Lançamento " + n + " de " + lancamentos.Count + "|" + cronometro.Elapsed.ToString(@"hh\:mm\:ss");
                    }
                }
                return "Sucesso";
            }
            catch (Exception ex)
            {
                ErroOcorrido = ex;
                return ex.Message;
            }
        }
    }
}
