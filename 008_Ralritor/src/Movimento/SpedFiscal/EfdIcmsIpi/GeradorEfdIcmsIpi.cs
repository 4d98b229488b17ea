using Titanium;
using System;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using Titanium.Utilitarios;
using System.Collections.Generic;

namespace Ralritor.Movimento.SpedFiscal.EfdIcmsIpi
{
    public class GeradorEfdIcmsIpi
    {
        /// <summary>
        /// Static, so it is shared by every instance of the generator.
        /// </summary>
        public static bool ProcessoEmAndamento;
        public Exception ErroOcorrido;
        public string MensagemRetorno;
        private string tarefaAtual;

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                tarefaAtual = value;
                // The event is raised on every assignment, even when the value does not change.
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        public event EventHandler TarefaAtualModificada;

        #region Bloco C

        private void ProcessarBlocoC(RalritorEntidades contexto, DateTime dataInicioEfd, DateTime dataFinalEfd, out List<fiscal_nfe> listaNotasFiscais, out List<fiscal_nfe_item> listaNotasFiscaisItens, out List<fiscal_nfe_item> listaItensC170)
        {
            // The period counts as retroactive when it starts before the client's active period;
            // then notes and items are read from the archive tables instead of the live ones.
            var ehDataEfdRetroativa = (dataInicioEfd < Titanium.Login.ClienteValrazo.data_periodo_ativo);
            listaNotasFiscais = new List<fiscal_nfe>();
            listaNotasFiscaisItens = new List<fiscal_nfe_item>();
            listaItensC170 = new List<fiscal_nfe_item>();

            short empresaId = Titanium.Login.EmpresaRegistrada.codi_empresa;

            if (ehDataEfdRetroativa)
            {
                // A note is selected when its data_sped falls in the period, or when data_sped is
                // earlier but ide_dSaiEnt falls in the period. Only type "T" notes or those whose
                // situ_nfe contains the cancelled/inutilized marker are kept.
                var notasFiscaisTemp = contexto.fiscal_nfe_arquivo.Where(p => p.codi_empresa == empresaId &&
                     ((p.data_sped >= dataInicioEfd && p.data_sped <= dataFinalEfd) ||
                      ((p.data_sped < dataInicioEfd) && (p.ide_dSaiEnt >= dataInicioEfd && p.ide_dSaiEnt <= dataFinalEfd))) &&
                      (p.tipo_nfe_entrada_saida == "T" || p.situ_nfe.Contains("TRANSMITIDA_CANCELADA_INUTILIZADA"))).AsNoTracking().ToList();

                // Archived rows are copied into live entity types so callers get the same list
                // types whichever source was read.
                listaNotasFiscais = notasFiscaisTemp.Select(nfe =>
                    {
                        var notaFiscal = new fiscal_nfe();
                        GerenciadorObjetos.CopiarObjeto(nfe, notaFiscal);
                        return notaFiscal;
                    }).ToList();

                // Items use the same filter as the notes, applied through the parent archived
                // note; items without a parent are excluded.
                var itensNotasFiscaisTemp = contexto.fiscal_nfe_item_arquivo.Where(p => p.fiscal_nfe_arquivo != null && p.fiscal_nfe_arquivo.codi_empresa == empresaId &&
                        ((p.fiscal_nfe_arquivo.data_sped >= dataInicioEfd && p.fiscal_nfe_arquivo.data_sped <= dataFinalEfd) ||
                        ((p.fiscal_nfe_arquivo.data_sped < dataInicioEfd) && (p.fiscal_nfe_arquivo.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe_arquivo.ide_dSaiEnt <= dataFinalEfd))) &&
                        (p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "T" || p.fiscal_nfe_arquivo.situ_nfe.Contains("TRANSMITIDA_CANCELADA_INUTILIZADA"))).AsNoTracking().ToList();

                listaNotasFiscaisItens = itensNotasFiscaisTemp.Select(i =>
                {
                    var item = new fiscal_nfe_item();
                    GerenciadorObjetos.CopiarObjeto(i, item);
                    return item;
                }).ToList();

                // C170 items are a subset of the items already loaded: type "T" notes, or type "S"
                // notes with tipo_ind_emit "1". Filtering in memory avoids a second query.
                listaItensC170 = itensNotasFiscaisTemp.Where(p => p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "T" || (p.fiscal_nfe_arquivo.tipo_nfe_entrada_saida == "S" && p.fiscal_nfe_arquivo.tipo_ind_emit == "1")).Select(i =>
                    {
                        var item = new fiscal_nfe_item();
                        GerenciadorObjetos.CopiarObjeto(i, item);
                        return item;
                    }).ToList();
            }
            else
            {
                // The live notes are loaded with sender and recipient relationships; the archive
                // branch does not include them.
                listaNotasFiscais = contexto.fiscal_nfe.Include(p => p.geral_relacionamento_destinatario).
                    Include(p => p.geral_relacionamento_emitente).
                    Where(p => p.codi_empresa == empresaId &&
                     ((p.data_sped >= dataInicioEfd && p.data_sped <= dataFinalEfd) ||
                      ((p.data_sped < dataInicioEfd) && (p.ide_dSaiEnt >= dataInicioEfd && p.ide_dSaiEnt <= dataFinalEfd))) &&
                      (p.tipo_nfe_entrada_saida == "T" || p.situ_nfe.Contains("TRANSMITIDA_CANCELADA_INUTILIZADA"))).AsNoTracking().ToList();

                listaNotasFiscaisItens = contexto.fiscal_nfe_item.Where(p => p.fiscal_nfe != null && p.fiscal_nfe.codi_empresa == empresaId &&
                       ((p.fiscal_nfe.data_sped >= dataInicioEfd && p.fiscal_nfe.data_sped <= dataFinalEfd) ||
                       ((p.fiscal_nfe.data_sped < dataInicioEfd) && (p.fiscal_nfe.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe.ide_dSaiEnt <= dataFinalEfd))) &&
                       (p.fiscal_nfe.tipo_nfe_entrada_saida == "T" || p.fiscal_nfe.situ_nfe.Contains("TRANSMITIDA_CANCELADA_INUTILIZADA"))).AsNoTracking().ToList();

                // Unlike the archive branch, this runs its own query, and it does not include the
                // cancelled/inutilized notes of other types, only "T" or "S" with tipo_ind_emit
                // "1".
                listaItensC170 = contexto.fiscal_nfe_item.Where(p => p.fiscal_nfe != null && p.fiscal_nfe.codi_empresa == empresaId &&
                        ((p.fiscal_nfe.data_sped >= dataInicioEfd && p.fiscal_nfe.data_sped <= dataFinalEfd) ||
                        ((p.fiscal_nfe.data_sped < dataInicioEfd) && (p.fiscal_nfe.ide_dSaiEnt >= dataInicioEfd && p.fiscal_nfe.ide_dSaiEnt <= dataFinalEfd))) &&
                        (p.fiscal_nfe.tipo_nfe_entrada_saida == "T" || (p.fiscal_nfe.tipo_nfe_entrada_saida == "S" && p.fiscal_nfe.tipo_ind_emit == "1"))).AsNoTracking().ToList();
            }
        }

        /// <summary>
        /// Totals for one group of items, grouped by CST, CFOP and ICMS rate.
        /// </summary>
        private class ItemC190
        {
            public string cstProduto;
            public string cfopProduto;
            public decimal aliquotaIcms;
            public decimal valorContabil;
            public decimal baseCalcIcms;
            public decimal valorIcms;
            public decimal baseCalcIcmsSubst;
            public decimal valorIcmsSubst;
            public decimal valorNaoTributado;
            public decimal valorIpi;
        }

        /// <summary>
        /// Substitution ICMS values for a single product.
        /// </summary>
        private class ItemC197
        {
            public int codigoProduto;
            public decimal baseCalcIcmsSubst;
            public decimal percAliqIcmsSubst;
            public decimal valorIcmsSubst;
            public decimal baseCalcIcms;
        }

        #endregion

        #region Bloco E

        /// <summary>
        /// Substitution ICMS totals for one state.
        /// </summary>
        private class ItemE200
        {
            public string ufStApurar { get; set; }
            public decimal valorIcmsStOutrosDeb { get; set; }
            public decimal valorIcmsStDevolucaoCompras { get; set; }
            public decimal valorIcmsStOutrosCred { get; set; }
        }

        #endregion
    }
}
