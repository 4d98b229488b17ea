using System;
using System.Collections.Generic;
using Cash.Utilitarios;
using Titanium.Controles;

namespace Cash.Movimento.Transferencias.Relatorios
{
    /// <summary>
    /// One row of the CTF (Controle de Transferência Financeira) slip.
    /// </summary>
    public class DadosControleTransferenciaFinanceira
    {
        public string TituloCTF { get; set; }
        public DateTime DataMovimento { get; set; }
        public string ContaOrigem { get; set; }
        public string ContaDestino { get; set; }
        public string Historico { get; set; }
        public decimal ValorTransferencia { get; set; }
        public string UsuarioResponsavel { get; set; }
    }

    /// <summary>
    /// The printouts of a financial transfer.
    /// </summary>
    public class RelatorioWindowAsync
    {
        /// <summary>
        /// Prints the CTF slip of a transfer: previewed when no printer is named, otherwise sent
        /// to the named printer.
        /// </summary>
        public static void ImprimeCTF(CashEntidades contexto, cash_conta_corrente_transferencia transferencia, string nomeImpressora)
        {
            if (transferencia == null)
                return;
            var dados = new List<DadosControleTransferenciaFinanceira>
            {
                new DadosControleTransferenciaFinanceira
                {
                    TituloCTF = "CTF-Controle de Transferência Financeira nº " + transferencia.codi_conta_corrente_transferencia,
                    DataMovimento = transferencia.data_movimento ?? DateTime.MinValue,
                    ContaOrigem = (string)new ConversorBancoCaixaNome().Convert(transferencia.cash_banco_caixa_origem, null, null, null),
                    ContaDestino = (string)new ConversorDestinoTransferencia().Convert(transferencia, null, null, null),
                    Historico = transferencia.hist_movimento,
                    ValorTransferencia = transferencia.valo_movimento ?? 0,
                    UsuarioResponsavel = transferencia.usua_responsavel
                }
            };
            var relatorio = new RelatorioBase("CTF-Controle de Transferência Financeira", "", new CTF_ControleTransferenciaFinanceira(), true);
            relatorio.ClasseRelatorio.SetDataSource(dados);
            new Report(relatorio, string.IsNullOrEmpty(nomeImpressora), false, nomeImpressora, false);
        }
    }
}
