using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Cash;
using Titanium;

namespace Ralritor.Movimento.ExportacaoTxtIntegracao
{
    /// <summary>
    /// Writes the text files that ExportacaoTxtContaCerta, ExportacaoTxtDominio and
    /// ExportacaoTxtSimp hand to the accountant's and the fuel agency's systems. Each line holds
    /// its fields separated by ';', dates dd/MM/yyyy and values with a decimal comma. The
    /// accounting files take one line per apportionment of the bank/cash movements
    /// (cash_conta_corrente_rateio), with its debit and credit accounts; the SIMP file one line
    /// per day and product of the fuel book (fiscal_lmc). Each method returns "Sucesso" or the
    /// reason it stopped; an exception is kept in ErroOcorrido.
    /// </summary>
    public class GeradorTxtIntegracao
    {
        public static bool ProcessoEmAndamento;
        public Exception ErroOcorrido;
        public event EventHandler TarefaAtualModificada;
        private string tarefaAtual;

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The kind of movements comes from the file name that ExportacaoTxtContaCerta builds
        /// ("07-RECEBTOS_...", "07-C_REC_12_...", ...); Contas a Receber and Folha de Pagamento keep
        /// only the apportionments of the chosen cost centre.
        /// </summary>
        public string ExecutaGeracaoContabil(string arquivoTxt, DateTime dataInicial, DateTime dataFinal, short codigoCentroDeCusto)
        {
            var nome = Path.GetFileName(arquivoTxt);
            var tipo = nome.Substring(nome.IndexOf('-') + 1);
            Func<Cash.cash_conta_corrente, bool> filtro;
            var porCentroDeCusto = false;
            if (tipo.StartsWith("TRANSF")) filtro = p => p.tipo_conta_origem == "T";
            else if (tipo.StartsWith("VENDAS")) filtro = p => p.tipo_conta_origem == "V";
            else if (tipo.StartsWith("RECEBTOS")) filtro = p => (p.codi_conta_receber_recebimento ?? 0) > 0;
            else if (tipo.StartsWith("BAIXACHEQUESREC")) filtro = p => (p.codi_cheque ?? 0) > 0;
            else if (tipo.StartsWith("C_PAGAR") || tipo.StartsWith("PAGTOS")) filtro = p => (p.codi_conta_pagar_pagamento ?? 0) > 0;
            else if (tipo.StartsWith("CAIXADIARIO")) filtro = p => true;
            else if (tipo.StartsWith("VALE_HAVER")) filtro = p => (p.codi_vale_haver ?? 0) > 0;
            else if (tipo.StartsWith("C_REC_")) { filtro = p => (p.codi_conta_receber_recebimento ?? 0) > 0; porCentroDeCusto = true; }
            else if (tipo.StartsWith("FOLHA_PAGTO_")) { filtro = p => (p.codi_funcionario ?? 0) > 0; porCentroDeCusto = true; }
            else return "Tipo de lançamento não reconhecido no arquivo " + nome + ".";
            return Gera(arquivoTxt, () => LinhasContabeis(dataInicial, dataFinal, filtro, porCentroDeCusto ? codigoCentroDeCusto : (short)0));
        }

        /// <summary>The receipts of accounts receivable of the period.</summary>
        public string ExecutaGeracaoDominio(string arquivoTxt, DateTime dataInicial, DateTime dataFinal)
        {
            return Gera(arquivoTxt, () => LinhasContabeis(dataInicial, dataFinal, p => (p.codi_conta_receber_recebimento ?? 0) > 0, 0));
        }

        /// <summary>
        /// The month's fuel book, headed by the company's SIMP agent and installation codes; the
        /// lines of the branches' files (when the company consolidates them) follow without their
        /// own header.
        /// </summary>
        public string ExecutaGeracaoSimp(string arquivoTxt, DateTime dataInicial, DateTime dataFinal, string arquivoFilial1, string arquivoFilial2)
        {
            return Gera(arquivoTxt, () =>
            {
                var empresa = Login.EmpresaRegistrada;
                var linhas = new List<string> { Linha("0", empresa.nume_codigo_agente_simp, empresa.nume_codigo_instalacao_simp, empresa.nume_cnpj, dataInicial, dataFinal) };
                using (var contexto = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    TarefaAtual = "SIMP: lendo o LMC...";
                    linhas.AddRange(contexto.fiscal_lmc.Where(p => p.codi_empresa == empresa.codi_empresa && p.data_lmc >= dataInicial && p.data_lmc <= dataFinal)
                        .OrderBy(p => p.data_lmc).ThenBy(p => p.codi_produto).ToList()
                        .Select(p => Linha("1", empresa.nume_codigo_instalacao_simp, p.data_lmc, p.codi_produto, p.esto_inicial, p.qtde_entrada, p.qtde_venda, p.qtde_perda, p.qtde_sobra, p.esto_final)));
                }
                foreach (var arquivoFilial in new[] { arquivoFilial1, arquivoFilial2 }.Where(a => !string.IsNullOrEmpty(a)))
                {
                    TarefaAtual = "SIMP: consolidando " + Path.GetFileName(arquivoFilial) + "...";
                    linhas.AddRange(File.ReadAllLines(arquivoFilial, Encoding.GetEncoding("ISO-8859-1")).Where(l => l.StartsWith("1;")));
                }
                return linhas;
            });
        }

        private IEnumerable<string> LinhasContabeis(DateTime dataInicial, DateTime dataFinal, Func<Cash.cash_conta_corrente, bool> filtro, short codigoCentroDeCusto)
        {
            var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                TarefaAtual = "Contabilidade: lendo os lançamentos...";
                var movimentos = contexto.cash_conta_corrente.Where(p => p.codi_empresa == codigoEmpresa && p.data_movimento >= dataInicial && p.data_movimento <= dataFinal)
                    .ToList().Where(filtro).ToDictionary(p => p.codi_conta_corrente);
                var codigos = movimentos.Keys.ToList();
                var rateios = contexto.cash_conta_corrente_rateio.Where(p => codigos.Contains(p.codi_conta_corrente.Value)).ToList()
                    .Where(p => codigoCentroDeCusto == 0 || p.codi_centro_custo == codigoCentroDeCusto);
                return rateios.OrderBy(p => movimentos[p.codi_conta_corrente.Value].data_movimento).ThenBy(p => p.codi_conta_corrente)
                    .Select(p =>
                    {
                        var movimento = movimentos[p.codi_conta_corrente.Value];
                        return Linha(movimento.data_movimento, p.codi_conta_contabil_debito, p.codi_conta_contabil_credito, p.valo_rateio ?? 0, movimento.nume_documento,
                            movimento.hist_movimento, p.codi_centro_custo);
                    }).ToList();
            }
        }

        private string Gera(string arquivoTxt, Func<IEnumerable<string>> linhas)
        {
            ProcessoEmAndamento = true;
            try
            {
                var conteudo = linhas().ToList();
                if (!conteudo.Any())
                {
                    ProcessoEmAndamento = false;
                    return "Não há lançamentos no período para exportar.";
                }
                TarefaAtual = "Gravando " + Path.GetFileName(arquivoTxt) + "...";
                File.WriteAllLines(arquivoTxt, conteudo, Encoding.GetEncoding("ISO-8859-1"));
                ProcessoEmAndamento = false;
                return "Sucesso";
            }
            catch (Exception erro)
            {
                ErroOcorrido = erro;
                ProcessoEmAndamento = false;
                return erro.Message;
            }
        }

        private static string Linha(params object[] campos)
        {
            return string.Join(";", campos.Select(c =>
                c == null ? "" :
                c is DateTime ? ((DateTime)c).ToString("dd/MM/yyyy") :
                c is decimal ? ((decimal)c).ToString("0.00", CultureInfo.InvariantCulture).Replace('.', ',') :
                Convert.ToString(c, CultureInfo.InvariantCulture).Replace(";", ",").Trim()));
        }
    }
}
