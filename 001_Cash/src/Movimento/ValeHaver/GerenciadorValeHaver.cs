using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Movimento.ContaCorrente;
using Cash.Movimento.ValeHaver.Relatorios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.ValeHaver
{
    /// <summary>
    /// Issue, redemption, cancelling and printing of the vale haver (a credit voucher given to a
    /// client, for example as change).
    /// </summary>
    public static class GerenciadorValeHaver
    {
        /// <summary>
        /// Issues and saves a voucher for the client, with its origin (TipoOrigemValeHaver) and the
        /// sale, receivable or grouped receipt it came from (0 for none), and posts it on the
        /// voucher control account. Null when it could not be saved.
        /// </summary>
        public static cash_vale_haver GeraValeHaver(CashEntidades contexto, decimal valor, int codigoRelacionamento, string descricaoEquivalencia,
            int tipoOrigem, string observacao, int codigoVendaOrigem, int codigoContaReceberOrigem, int codigoAgrupamentoRecebimentoOrigem)
        {
            try
            {
                var valeHaver = new cash_vale_haver
                {
                    codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                    valo_vale_haver = valor,
                    data_emissao = DateTime.Today,
                    hora_emissao = DateTime.Now.TimeOfDay,
                    usua_emissao = TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 35),
                    codi_relacionamento = (short)codigoRelacionamento,
                    desc_equivalencia = descricaoEquivalencia,
                    tipo_origem_vale_haver = (sbyte)tipoOrigem,
                    obse_vale_haver = TrataString.Trunca(observacao, 150),
                    codi_venda_origem = codigoVendaOrigem,
                    codi_conta_receber_origem = codigoContaReceberOrigem,
                    codi_agrupamento_recebimento_origem = codigoAgrupamentoRecebimentoOrigem
                };
                contexto.cash_vale_haver.AddObject(valeHaver);
                contexto.SaveChanges();
                if (GerenciadorContaCorrente.GeraContaCorrente(valeHaver, contexto, "emissao", "") == -1)
                    return null;
                contexto.SaveChanges();
                return valeHaver;
            }
            catch (Exception erro)
            {
                ExcecaoValrazo.mostrarMensagem("Erro ao gravar o Vale Haver", null, erro);
                return null;
            }
        }

        /// <summary>
        /// Redeems a voucher on a date with its history and kind (TipoBaixaValeHaver), linking the
        /// sale instalment, receipt or grouped receipt that took it (0 for none), and takes it off
        /// the control account. The caller saves. False when it was already redeemed or cancelled.
        /// </summary>
        public static bool BaixaValeHaver(CashEntidades contexto, cash_vale_haver valeHaver, string historico, int tipoBaixa, DateTime? dataBaixa,
            int codigoVendaParcela, int codigoContaReceberRecebimento, int codigoAgrupamentoRecebimento)
        {
            if (valeHaver == null || valeHaver.stat_cancelado || valeHaver.data_baixa != null)
                return false;
            valeHaver.data_baixa = dataBaixa ?? DateTime.Today;
            valeHaver.usua_baixa = TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 35);
            valeHaver.hist_baixa = TrataString.Trunca(historico, 150);
            valeHaver.tipo_baixa_vale_haver = (sbyte)tipoBaixa;
            if (codigoVendaParcela > 0) valeHaver.codi_venda_parcela_baixa = codigoVendaParcela;
            if (codigoContaReceberRecebimento > 0) valeHaver.codi_conta_receber_recebimento_baixa = codigoContaReceberRecebimento;
            if (codigoAgrupamentoRecebimento > 0) valeHaver.codi_agrupamento_recebimento_baixa = codigoAgrupamentoRecebimento;
            return GerenciadorContaCorrente.GeraContaCorrente(valeHaver, contexto, "baixa", valeHaver.codi_vale_haver.ToString()) != -1;
        }

        /// <summary>
        /// Cancels a voucher not yet redeemed, with the reason, and reverses its postings on the
        /// control account. False (with a message) when it was redeemed.
        /// </summary>
        public static bool CancelaValeHaver(CashEntidades contexto, cash_vale_haver valeHaver, string justificativa)
        {
            if (valeHaver.data_baixa != null)
            {
                MensagemAlerta.Exibe("O Vale Haver nº " + valeHaver.codi_vale_haver + " já foi baixado e não pode ser cancelado.", CorFundo.Vermelho);
                return false;
            }
            if (valeHaver.stat_cancelado)
                return true;
            valeHaver.stat_cancelado = true;
            valeHaver.usua_cancelado = TrataString.Trunca(Login.UsuarioRegistrado.nome_usuario, 35);
            valeHaver.just_cancelamento = TrataString.Trunca(justificativa, 150);
            foreach (var movimento in valeHaver.cash_conta_corrente.Where(p => p.codi_conta_corrente_estorno == 0 && p.codi_conta_corrente_estornado == 0).ToList())
                if (GerenciadorContaCorrente.GeraEstorno(movimento) == null)
                    return false;
            return true;
        }

        /// <summary>Prints the voucher: previewed when no printer is named, else sent to it.</summary>
        public static void ImprimirValeHaver(CashEntidades contexto, cash_vale_haver valeHaver, string nomeImpressora = "")
        {
            if (valeHaver == null)
                return;
            var relatorio = new RelatorioBase("Vale Haver", "", new ValeHaver80mm(), true);
            relatorio.ClasseRelatorio.SetDataSource(new List<cash_vale_haver> { valeHaver });
            new Report(relatorio, string.IsNullOrEmpty(nomeImpressora), false, nomeImpressora, false);
        }

        /// <summary>Prints the voucher on the ticket printer of the point of access, when it has one.</summary>
        public static void ImprimeTicketValeHaver(CashEntidades contexto, cash_vale_haver valeHaver, string nomeImpressora)
        {
            var impressoraTicket = string.IsNullOrEmpty(nomeImpressora) && Login.PontoDeAcesso != null ? Login.PontoDeAcesso.path_impressora_ticket : nomeImpressora;
            ImprimirValeHaver(contexto, valeHaver, impressoraTicket);
        }
    }
}
