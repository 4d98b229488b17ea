using Ralritor;
using System;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows;
using System.Windows.Forms;
using Application = System.Windows.Application;
using Label = System.Windows.Controls.Label;
using MessageBox = System.Windows.MessageBox;

namespace Ralritor.Movimento.SpedFiscal.EfdContribuicoes
{
    public class GeradorEfdContribuicoes
    {
        /// <summary>
        /// Static, so the flag is shared by every instance, and one generator running blocks or
        /// signals all others in the process.
        /// </summary>
        public static bool ProcessoEmAndamento;
        /// <summary>
        /// Holds the exception that stopped the run; null means no failure was recorded.
        /// </summary>
        public Exception ErroOcorrido;
        public event EventHandler TarefaAtualModificada;

        public string TarefaAtual
        {
            get { return tarefaAtual; }
            set
            {
                tarefaAtual = value;
                // Subscribers run synchronously on the setter's thread, even when the value is
                // unchanged, so a handler that touches UI controls must marshal to the UI thread
                // itself.
                TarefaAtualModificada?.Invoke(this, EventArgs.Empty);
            }
        }

        string tarefaAtual;

        public GeradorEfdContribuicoes()
        {
        }

        #region classes_auxiliares
        private class itemUnidadeMedida0190
        {
            public short codigoEmpresa;
            public string unidadeMedida;
            public string descUnidadeMedida;
        }

        private class itemMercadoria0200
        {
            public short codigoEmpresa;
            public int codigoProduto;
            public long codigoBarras;
            public string nomeProduto;
            public geral_unidade_medida geralUnidadeMedidaNfe;
            public geral_unidade_medida geralUnidadeMedidaUnitaria;
            public string tipoProduto;
            public fiscal_ncm fiscalNcm;
        }

        /// <summary>
        /// One consolidated line per CFOP and tax code; value-based and quantity-based rates sit
        /// side by side so either calculation can be reported.
        /// </summary>
        private class ItemC175
        {
            public string cfopProduto;
            public decimal valorContabil;
            public decimal valorDesconto;
            public string cstPis;
            public decimal valorBCPis;
            public decimal aliquotaPis;
            public decimal quantidadeBCPis;
            public decimal aliquotaPisQuantidade;
            public decimal valorPis;
            public string cstCofins;
            public decimal valorBCCofins;
            public decimal aliquotaCofins;
            public decimal quantidadeBCCofins;
            public decimal aliquotaCofinsQuantidade;
            public decimal valorCofins;
        }

        /// <summary>
        /// Credit base per credit type and CST, with the total split into cumulative,
        /// non-cumulative and linked portions.
        /// </summary>
        private class ItemM105
        {
            public string tipoBCCreditoPis;
            public string cstPis;
            public decimal valorBCPisTotal;
            public decimal valorBCPisCum;
            public decimal valorBCPisNCum;
            public decimal valorBCPisVinculada;
            public decimal valorCreditoPis;
            public decimal quantidadeBCPisTotal;
            public decimal quantidadeBCPisVinculada;
        }

        /// <summary>
        /// Gross revenue per PIS CST, with its breakdown by revenue nature in listaM410.
        /// </summary>
        private class ItemM400
        {
            public string cstPis;
            public decimal valorReceitaBruta;
            public List<ItemM410M810> listaM410;
        }

        private class ItemM505
        {
            public string tipoBCCreditoCofins;
            public string cstCofins;
            public decimal valorBCCofinsTotal;
            public decimal valorBCCofinsCum;
            public decimal valorBCCofinsNCum;
            public decimal valorBCCofinsVinculada;
            public decimal valorCreditoCofins;
            public decimal quantidadeBCCofinsTotal;
            public decimal quantidadeBCCofinsVinculada;
        }

        private class ItemM800
        {
            public string cstCofins;
            public decimal valorReceitaBruta;
            public List<ItemM410M810> listaM810;
        }

        /// <summary>
        /// Shared by the PIS and COFINS breakdowns, so one revenue-nature entry can be reused for
        /// both lists.
        /// </summary>
        private class ItemM410M810
        {
            public string codigoNatReceita;
            public decimal valorReceitaBruta;
        }
        #endregion
    }
}
