using System.Collections.Generic;
using System.Linq;

namespace Dalvatec.Movimento.RomaneioDeCargaVarejo.Relatorios
{
    /// <summary>
    /// Flattened view of one retail load manifest for its printout: the header row (report table 0)
    /// and one line per piece size in EspelhoRomaneioDeCargaVarejoItemLista (report table 1), as
    /// EspelhoRomaneioDeCarga does for the wholesale manifest.
    /// </summary>
    public class EspelhoRomaneioDeCargaVarejo
    {
        public int codigoRomaneio;
        public string CodigoRomaneioCampo;
        public string DataHoraRomaneio;
        public string NomeClienteCampo;
        public string PatioEstoque;
        public string ObservacaoRomaneio;
        public int qtdePecas;
        public decimal metrosLineares;
        public decimal metrosCubicos;
        public List<EspelhoRomaneioDeCargaVarejoItem> EspelhoRomaneioDeCargaVarejoItemLista;

        /// <summary>
        /// Reads the manifest, its sale's customer, its yard and its items through navigation
        /// properties, so the context must still be open.
        /// </summary>
        public EspelhoRomaneioDeCargaVarejo(DalvatecEntidades contexto, dalvatec_romaneio_carga_varejo romaneioDeCarga)
        {
            codigoRomaneio = romaneioDeCarga.codi_romaneio_carga_varejo;
            CodigoRomaneioCampo = romaneioDeCarga.nume_romaneio_carga_varejo;
            DataHoraRomaneio = romaneioDeCarga.data_romaneio_carga_varejo.HasValue ? romaneioDeCarga.data_romaneio_carga_varejo.Value.ToShortDateString() : "";
            if (romaneioDeCarga.ralritor_venda != null && romaneioDeCarga.ralritor_venda.geral_relacionamento != null)
                NomeClienteCampo = romaneioDeCarga.ralritor_venda.geral_relacionamento.nome_razao_social;
            if (romaneioDeCarga.dalvatec_patio_estoque_madeira_serrada != null)
                PatioEstoque = romaneioDeCarga.dalvatec_patio_estoque_madeira_serrada.nome_patio_estoque_madeira_serrada;
            ObservacaoRomaneio = romaneioDeCarga.obse_romaneio_carga_varejo;

            EspelhoRomaneioDeCargaVarejoItemLista = new List<EspelhoRomaneioDeCargaVarejoItem>();
            foreach (var peca in romaneioDeCarga.dalvatec_romaneio_carga_varejo_item
                         .OrderBy(p => p.comp_peca_metro).ThenBy(p => p.larg_peca_cm).ThenBy(p => p.espe_peca_cm))
            {
                var item = new EspelhoRomaneioDeCargaVarejoItem
                {
                    codigoRomaneio = codigoRomaneio,
                    nomeEspecie = peca.dalvatec_especie_madeira == null ? "" : peca.dalvatec_especie_madeira.nome_especie_madeira,
                    tipoMadeiraSerrada = peca.dalvatec_madeira_serrada == null ? "" : peca.dalvatec_madeira_serrada.nome_madeira_serrada,
                    comprimentoPeca = peca.comp_peca_metro ?? 0,
                    larguraPeca = peca.larg_peca_cm ?? 0,
                    espessuraPeca = peca.espe_peca_cm ?? 0,
                    quantidadePeca = peca.qtde_pecas_carga ?? 0,
                    totalLinearPeca = (peca.qtde_pecas_carga ?? 0) * (peca.comp_peca_metro ?? 0),
                    totalCubicoPeca = peca.metr_cubico_total_peca ?? 0
                };
                qtdePecas += item.quantidadePeca;
                metrosLineares += item.totalLinearPeca;
                metrosCubicos += item.totalCubicoPeca;
                EspelhoRomaneioDeCargaVarejoItemLista.Add(item);
            }
        }
    }

    /// <summary>
    /// One piece line of the retail load manifest printout.
    /// </summary>
    public class EspelhoRomaneioDeCargaVarejoItem
    {
        public int codigoRomaneio;
        public string nomeEspecie;
        public string tipoMadeiraSerrada;
        public decimal comprimentoPeca;
        public decimal larguraPeca;
        public decimal espessuraPeca;
        public int quantidadePeca;
        public decimal totalLinearPeca;
        public decimal totalCubicoPeca;
    }
}
