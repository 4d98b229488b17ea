using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using Titanium.Utilitarios;

namespace Cash.FolhaPagamento.FolhaMensal
{
    /// <summary>
    /// Regras dos lançamentos da folha mensal.
    /// </summary>
    public static class GerenciadorFolhaPagamento
    {
        /// <summary>
        /// The reversal of a payroll entry: the same employee, event, amount and accounts, of the
        /// opposite nature (a provento becomes a desconto and back), dated now, outside any
        /// closing. It joins the entry's context and is saved with the caller's SaveChanges.
        /// </summary>
        public static cash_folha_pagamento GeraEstorno(cash_folha_pagamento movimento)
        {
            var estorno = new cash_folha_pagamento
            {
                codi_empresa = movimento.codi_empresa,
                codi_funcionario = movimento.codi_funcionario,
                codi_evento = movimento.codi_evento,
                tipo_provento_desconto = movimento.tipo_provento_desconto == "P" ? "D" : "P",
                valo_lancamento = movimento.valo_lancamento,
                data_lancamento = DateTime.Now,
                data_documento = movimento.data_documento,
                nume_documento = movimento.nume_documento,
                hist_lancamento = TrataString.Trunca("ESTORNO LANCTO " + movimento.codi_folha_pagamento + ": " + movimento.hist_lancamento, 150),
                codi_departamento_setor = movimento.codi_departamento_setor,
                codi_conta_operacional = movimento.codi_conta_operacional,
                nume_conta_despesa = movimento.nume_conta_despesa,
                codi_conta_receber = movimento.codi_conta_receber
            };
            ContextoDe(movimento).cash_folha_pagamento.AddObject(estorno);
            return estorno;
        }

        private static CashEntidades ContextoDe(IEntityWithRelationships entidade)
        {
            foreach (var extremo in entidade.RelationshipManager.GetAllRelatedEnds())
            {
                var consulta = extremo.CreateSourceQuery() as ObjectQuery;
                if (consulta != null)
                    return (CashEntidades)consulta.Context;
            }
            return null;
        }
    }
}
