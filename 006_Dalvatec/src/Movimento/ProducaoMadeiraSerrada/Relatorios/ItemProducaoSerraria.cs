/*
 * Shapes sawmill production data into flat objects for reports. EspelhoMadeiraSerrada takes one
 * production record with its related sawmill, shift, stock yard and items, copies the header names
 * into strings and turns each item into an ItemProducaoSerraria row while adding up pieces and
 * cubic metres. ItemProducaoSerraria and ItemEstoqueMadeiraSerrada are plain property bags;
 * nothing here fills their accumulated, yield or stock-balance values.
 */
using System.Collections.Generic;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios
{
    /// <summary>
    /// Shared row type: the production mirror fills only species, sawn wood name, dimensions, piece
    /// count and volume, leaving the log, accumulated and yield properties at their defaults.
    /// </summary>
    public class ItemProducaoSerraria
    {
        public string nomeEspecieMadeira { get; set; }
        public string nomeMadeiraSerrada { get; set; }
        public string nomeSerraria { get; set; }
        public string nomeTurno { get; set; }

        public int quantidadeToras { get; set; }
        public int torasAcumulado { get; set; }
        public decimal metroLinearToras { get; set; }
        public decimal metroLinearAcumulado { get; set; }
        public decimal metrosGeometricoToras { get; set; }
        public decimal metrosGeometricoAcumulado { get; set; }

        public decimal metrosCubicosProducao { get; set; }
        public decimal metrosCubicosProducaoAcumulado { get; set; }

        public decimal aproveitamentoProducao { get; set; }
        public decimal aproveitamentoProducaoAcumulado { get; set; }

        public string  nomePatioEstoque { get; set; }
        public string nomeComprimento { get; set; }
        public string nomeLargura { get; set; }
        public string nomeEspessura { get; set; }
        public int quantidadePecaProducao { get; set; }
        public decimal metroCubicoPeca { get; set; }

    }

    public class EspelhoMadeiraSerrada
    {
        public string CodigoLancamento;
        public string DataProducao;
        public string NomeSerraria;
        public string NomeTurno;
        public string NomePatioEstoque;

        public int TotalPecasProducao;
        public decimal MetroCubicoProducao;

        public List<ItemProducaoSerraria> EspelhoMadeiraSerradaItemLista;

        /// <summary>
        /// The record and its related sawmill, shift, stock yard, species and sawn wood objects
        /// must be present, and the production date must have a value, since .Value throws
        /// InvalidOperationException when it is null.
        /// </summary>
        public EspelhoMadeiraSerrada(dalvatec_producao_madeira_serrada producaoMadeiraSerrada)
        {
            CodigoLancamento = producaoMadeiraSerrada.codi_producao_madeira_serrada.ToString();
            DataProducao = producaoMadeiraSerrada.data_producao_madeira_serrada.Value.ToShortDateString();
            NomeSerraria = producaoMadeiraSerrada.dalvatec_serraria_producao.nome_serraria_producao;
            NomeTurno = producaoMadeiraSerrada.dalvatec_turno_producao.nome_turno_producao;
            NomePatioEstoque = producaoMadeiraSerrada.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            EspelhoMadeiraSerradaItemLista = new List<ItemProducaoSerraria>();
            TotalPecasProducao = 0;
            MetroCubicoProducao = 0;
            foreach (dalvatec_producao_madeira_serrada_item itemProducao in producaoMadeiraSerrada.dalvatec_producao_madeira_serrada_item)
            {
                ItemProducaoSerraria EspelhoMadeiraSerradaItem = new ItemProducaoSerraria();
                EspelhoMadeiraSerradaItem.nomeEspecieMadeira = itemProducao.dalvatec_especie_madeira.nome_especie_madeira;
                EspelhoMadeiraSerradaItem.nomeMadeiraSerrada = itemProducao.dalvatec_madeira_serrada.nome_madeira_serrada;
                // Missing dimensions become "0" rather than an empty string, and the decimal text
                // follows the current culture's formatting.
                EspelhoMadeiraSerradaItem.nomeComprimento = itemProducao.comp_peca_metro.GetValueOrDefault().ToString();
                EspelhoMadeiraSerradaItem.nomeLargura = itemProducao.larg_peca_cm.GetValueOrDefault().ToString();
                EspelhoMadeiraSerradaItem.nomeEspessura = itemProducao.espe_peca_cm.GetValueOrDefault().ToString();
                EspelhoMadeiraSerradaItem.quantidadePecaProducao = itemProducao.qtde_pecas_producao.GetValueOrDefault();
                EspelhoMadeiraSerradaItem.metroCubicoPeca = itemProducao.metr_cubico_total_peca.GetValueOrDefault();

                // Null quantities and volumes count as zero: items with 10 pieces and 0,5 m³ and
                // with no count and 0,2 m³ give totals of 10 and 0,7.
                TotalPecasProducao += itemProducao.qtde_pecas_producao.GetValueOrDefault();
                MetroCubicoProducao +=  itemProducao.metr_cubico_total_peca.GetValueOrDefault();

                EspelhoMadeiraSerradaItemLista.Add(EspelhoMadeiraSerradaItem);
            }
        }
    }

    /// <summary>
    /// Stock row holding initial, production, exit and final piece counts and volumes per species,
    /// dimensions and yard; nothing in this code computes the final value from the others.
    /// </summary>
    public class ItemEstoqueMadeiraSerrada
    {
        public string nomeEspecieMadeira { get; set; }
        public string nomeMadeiraSerrada { get; set; }
        public string nomeComprimento { get; set; }
        public string nomeLargura { get; set; }
        public string nomeEspessura { get; set; }
        public string nomePatioEstoque { get; set; }
        public int quantidadePecaInicial { get; set; }
        public int quantidadePecaProducao { get; set; }
        public int quantidadePecaSaida { get; set; }
        public int quantidadePecaFinal { get; set; }
        public decimal metroCubicoInicial { get; set; }
        public decimal metroCubicoProducao { get; set; }
        public decimal metroCubicoSaida { get; set; }
        public decimal metroCubicoFinal { get; set; }
    }

}
