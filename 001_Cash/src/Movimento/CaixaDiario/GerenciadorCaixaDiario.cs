using System;
using System.Collections.Generic;
using System.Linq;
using Cash.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Movimento.CaixaDiario
{
    /// <summary>
    /// The daily cash sessions (cash_caixa_diario_controle) of the cash accounts marked
    /// stat_caixa_diario: a session is pending until opened, open until closed, and a closed
    /// session's final balance is the next one's opening balance. The entries (cash_caixa_diario)
    /// of a session add to the balance when E and subtract when S, unless stat_nao_altera_saldo.
    /// </summary>
    public class GerenciadorCaixaDiario
    {
        /// <summary>The daily cash accounts of the company in use, for the screens' account choices.</summary>
        public static List<ItemCaixaCombinacao> CaixasDiariosPermitidos()
        {
            var lista = new List<ItemCaixaCombinacao>();
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var codigoEmpresa = Login.EmpresaRegistrada.codi_empresa;
                foreach (var conta in contexto.cash_banco_caixa.Where(p => p.codi_empresa == codigoEmpresa && p.stat_caixa_diario)
                             .OrderBy(p => p.nume_codigo_reduzido).ToList())
                    lista.Add(new ItemCaixaCombinacao { chaveNumerica = conta.codi_banco_caixa, texto = conta.nume_codigo_reduzido + "-" + conta.nome_banco_caixa });
            }
            return lista;
        }

        /// <summary>
        /// The open session of the account (opened and not closed), the latest one when several
        /// are open; with a date, only a session of that movement day. 0 when none is open.
        /// </summary>
        public static int ObterCaixaAbertoAtual(short codigoBancoCaixa, DateTime dataMovimento = default(DateTime))
        {
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var abertos = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoBancoCaixa
                                                                             && p.data_hora_abertura != null
                                                                             && p.data_hora_fechamento == null).ToList();
                if (dataMovimento != default(DateTime))
                    abertos = abertos.Where(p => p.data_movimento == null || p.data_movimento.Value.Date == dataMovimento.Date).ToList();
                var aberto = abertos.OrderByDescending(p => p.codi_caixa_diario_controle).FirstOrDefault();
                return aberto == null ? 0 : aberto.codi_caixa_diario_controle;
            }
        }

        /// <summary>The account's session waiting to be opened (created, not yet opened); 0 when there is none.</summary>
        public static int ObterCaixaParaAbrir(CashEntidades contexto, short codigoBancoCaixa)
        {
            var pendente = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoBancoCaixa && p.data_hora_abertura == null)
                .OrderBy(p => p.codi_caixa_diario_controle).FirstOrDefault();
            return pendente == null ? 0 : pendente.codi_caixa_diario_controle;
        }

        /// <summary>PENDENTE, ABERTO or FECHADO for the session; PENDENTE also for a session that does not exist.</summary>
        public static string VerificarStatusCaixa(int codigoCaixaDiarioControle)
        {
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
            {
                var sessao = contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
                return StatusDe(sessao);
            }
        }

        public static string StatusDe(cash_caixa_diario_controle sessao)
        {
            if (sessao == null || sessao.data_hora_abertura == null || sessao.data_hora_abertura == DateTime.MinValue)
                return SiglaStatusCaixaDiario.PENDENTE;
            if (sessao.data_hora_fechamento == null || sessao.data_hora_fechamento == DateTime.MinValue)
                return SiglaStatusCaixaDiario.ABERTO;
            return SiglaStatusCaixaDiario.FECHADO;
        }

        /// <summary>
        /// Opens a pending session: stamps the opening, the user and the movement day (the one given,
        /// else today); its opening balance, when not set yet, is the final balance of the account's
        /// last closed session. False when the session is not pending or the save fails.
        /// </summary>
        public static bool AbrirCaixaDiario(CashEntidades contexto, int codigoCaixaDiarioControle, DateTime dataDiaCaixaDiario = default(DateTime), DateTime dataMovimento = default(DateTime))
        {
            var sessao = contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
            if (StatusDe(sessao) != SiglaStatusCaixaDiario.PENDENTE || sessao == null)
                return false;
            try
            {
                sessao.data_hora_abertura = DateTime.Now;
                sessao.usua_abertura = Login.UsuarioRegistrado.nome_usuario;
                sessao.data_movimento = dataMovimento != default(DateTime) ? dataMovimento.Date
                                      : dataDiaCaixaDiario != default(DateTime) ? dataDiaCaixaDiario.Date : DateTime.Today;
                if (sessao.saldo_inicial == null)
                {
                    var anterior = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == sessao.codi_banco_caixa
                                                                                  && p.codi_caixa_diario_controle != sessao.codi_caixa_diario_controle
                                                                                  && p.data_hora_fechamento != null)
                        .OrderByDescending(p => p.data_hora_fechamento).FirstOrDefault();
                    sessao.saldo_inicial = anterior == null ? 0 : anterior.saldo_final ?? 0;
                }
                contexto.SaveChanges();
            }
            catch (Exception erro)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível abrir o Caixa Diário.", null, erro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Closes an open session with its final balance and leaves the account's next session
        /// pending with that balance as its opening one. False when the session is not open or the
        /// save fails.
        /// </summary>
        public static bool FecharCaixaDiario(CashEntidades contexto, int codigoCaixaDiarioControle, decimal saldoFinal)
        {
            var sessao = contexto.cash_caixa_diario_controle.FirstOrDefault(p => p.codi_caixa_diario_controle == codigoCaixaDiarioControle);
            if (StatusDe(sessao) != SiglaStatusCaixaDiario.ABERTO)
                return false;
            try
            {
                sessao.data_hora_fechamento = DateTime.Now;
                sessao.usua_fechamento = Login.UsuarioRegistrado.nome_usuario;
                sessao.saldo_final = saldoFinal;

                var codigoProxima = ObterCaixaParaAbrir(contexto, sessao.codi_banco_caixa ?? 0);
                if (codigoProxima == 0)
                    contexto.cash_caixa_diario_controle.AddObject(new cash_caixa_diario_controle
                    {
                        codi_empresa = sessao.codi_empresa,
                        codi_banco_caixa = sessao.codi_banco_caixa,
                        nume_caixa_diario_controle = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == sessao.codi_banco_caixa)
                                                         .Max(p => p.nume_caixa_diario_controle) + 1,
                        saldo_inicial = saldoFinal
                    });
                else
                    contexto.cash_caixa_diario_controle.First(p => p.codi_caixa_diario_controle == codigoProxima).saldo_inicial = saldoFinal;
                contexto.SaveChanges();
            }
            catch (Exception erro)
            {
                ExcecaoValrazo.mostrarMensagem("Não foi possível fechar o Caixa Diário.", null, erro);
                return false;
            }
            return true;
        }

        /// <summary>
        /// The open session that an entry of that day posts to, on the given daily cash account or,
        /// with 0, on the access point's one (else the one whose short code the company parameter
        /// names). A pending session is opened on the way. 0 when the account has neither.
        /// </summary>
        public static int ObterOuAbrirCaixaAtual(CashEntidades contexto, short codigoBancoCaixa, DateTime dataMovimento)
        {
            if (codigoBancoCaixa == 0)
            {
                codigoBancoCaixa = Login.PontoDeAcesso == null ? (short)0 : Login.PontoDeAcesso.codi_caixa_diario;
                if (codigoBancoCaixa == 0)
                {
                    var codigoReduzido = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_CODIGO_REDUZIDO_DO_CAIXA_DIARIO_EXCLUSIVO_QDO_NAO_INFORMADO_NO_PONTO_DE_ACESSO);
                    var caixa = string.IsNullOrEmpty(codigoReduzido) ? null : contexto.cash_banco_caixa.FirstOrDefault(p => p.nume_codigo_reduzido == codigoReduzido);
                    if (caixa != null) codigoBancoCaixa = caixa.codi_banco_caixa;
                }
            }
            if (codigoBancoCaixa == 0)
                return 0;

            var codigoAberto = ObterCaixaAbertoAtual(codigoBancoCaixa);
            if (codigoAberto > 0)
                return codigoAberto;

            var codigoPendente = ObterCaixaParaAbrir(contexto, codigoBancoCaixa);
            if (codigoPendente == 0)
            {
                var existentes = contexto.cash_caixa_diario_controle.Where(p => p.codi_banco_caixa == codigoBancoCaixa);
                var nova = new cash_caixa_diario_controle
                {
                    codi_empresa = Login.EmpresaRegistrada.codi_empresa,
                    codi_banco_caixa = codigoBancoCaixa,
                    nume_caixa_diario_controle = existentes.Any() ? existentes.Max(p => p.nume_caixa_diario_controle) + 1 : 1
                };
                contexto.cash_caixa_diario_controle.AddObject(nova);
                contexto.SaveChanges();
                codigoPendente = nova.codi_caixa_diario_controle;
            }
            return AbrirCaixaDiario(contexto, codigoPendente, default(DateTime), dataMovimento) ? codigoPendente : 0;
        }

        /// <summary>
        /// The reversal of an entry: the opposite type for the same amount and allocation in the same
        /// session, dated now, the two linked through codi_caixa_diario_estorno and
        /// codi_caixa_diario_estornado. Null when the entry is already reversed, is itself a
        /// reversal, or the save fails.
        /// </summary>
        public static cash_caixa_diario GeraEstorno(CashEntidades contexto, cash_caixa_diario lancamento)
        {
            if (lancamento == null || lancamento.codi_caixa_diario_estorno > 0 || lancamento.codi_caixa_diario_estornado > 0)
                return null;
            var estorno = new cash_caixa_diario
            {
                codi_caixa_diario_controle = lancamento.codi_caixa_diario_controle,
                data_movimento = DateTime.Now,
                tipo_movimento = lancamento.tipo_movimento == SiglaTipoMovimento.ENTRADA ? SiglaTipoMovimento.SAIDA : SiglaTipoMovimento.ENTRADA,
                valo_movimento = lancamento.valo_movimento,
                nume_documento = lancamento.nume_documento,
                hist_movimento = TrataString.Trunca("ESTORNO LANCTO " + lancamento.codi_caixa_diario + ": " + lancamento.hist_movimento, 150),
                stat_nao_altera_saldo = lancamento.stat_nao_altera_saldo,
                tipo_origem_movimento = lancamento.tipo_origem_movimento,
                codi_modalidade = lancamento.codi_modalidade,
                codi_funcionario = lancamento.codi_funcionario,
                usua_responsavel = Login.UsuarioRegistrado.nome_usuario,
                codi_caixa_diario_estornado = lancamento.codi_caixa_diario
            };
            foreach (var rateio in lancamento.cash_caixa_diario_rateio)
                estorno.cash_caixa_diario_rateio.Add(new cash_caixa_diario_rateio
                {
                    codi_centro_custo = rateio.codi_centro_custo,
                    codi_conta_operacional = rateio.codi_conta_operacional,
                    codi_conta_contabil_debito = rateio.codi_conta_contabil_debito,
                    codi_conta_contabil_credito = rateio.codi_conta_contabil_credito,
                    codi_veiculo_maquina = rateio.codi_veiculo_maquina,
                    codi_safra = rateio.codi_safra,
                    valo_rateio = rateio.valo_rateio,
                    codi_conta_radar = rateio.codi_conta_radar
                });
            try
            {
                contexto.cash_caixa_diario.AddObject(estorno);
                contexto.SaveChanges();
                lancamento.codi_caixa_diario_estorno = estorno.codi_caixa_diario;
                contexto.SaveChanges();
            }
            catch (Exception)
            {
                return null;
            }
            return estorno;
        }

        /// <summary>
        /// Keeps the daily cash session of the access point (or of the company parameter) open for
        /// today, so the entries of the sale in progress find their session.
        /// </summary>
        public static void AtualizaCaixaDiario()
        {
            using (var contexto = new CashEntidades(Login.ConexaoStringCash))
                ObterOuAbrirCaixaAtual(contexto, 0, DateTime.Today);
        }
    }
}
