using System;

namespace Titanium.Movimento.CartaFrete.Relatorios
{
    /// <summary>
    /// One row of the carta frete report (EspelhoCartaFrete), passed as its data source; the
    /// property names are the report's field names.
    /// </summary>
    public class CartaFreteItem
    {
        public short numeroCartaFrete { get; set; }
        public DateTime dataCartaFrete { get; set; }
        public string nomeTransportador { get; set; }
        public string cpfTransportador { get; set; }
        public string nomeCliente { get; set; }
        public string notaFiscal { get; set; }
        public string produto { get; set; }
        public decimal quantidadeCarga { get; set; }
        public string unidadeMedida { get; set; }
        public string placaVeiculo { get; set; }
        public string placaCarreta1 { get; set; }
        public string placaCarreta2 { get; set; }
        public string placaCarreta3 { get; set; }
        public decimal valorTotalFrete { get; set; }
        public decimal valorAdiantamento { get; set; }
        public decimal valorImpostosOutros { get; set; }

        public CartaFreteItem(geral_carta_frete cartaFrete)
        {
            numeroCartaFrete = cartaFrete.codi_carta_frete;
            dataCartaFrete = cartaFrete.data_carta_frete ?? DateTime.MinValue;
            nomeTransportador = cartaFrete.geral_transportador == null ? "" : cartaFrete.geral_transportador.nome_transportador;
            cpfTransportador = cartaFrete.geral_transportador == null ? "" : cartaFrete.geral_transportador.nume_cpf;
            nomeCliente = cartaFrete.geral_relacionamento == null ? "" : cartaFrete.geral_relacionamento.nome_razao_social;
            notaFiscal = cartaFrete.nume_nota_fiscal;
            produto = cartaFrete.desc_produto;
            quantidadeCarga = cartaFrete.qtde_carga;
            unidadeMedida = cartaFrete.unid_medida;
            placaVeiculo = cartaFrete.plac_veiculo;
            placaCarreta1 = cartaFrete.plac_carreta1;
            placaCarreta2 = cartaFrete.plac_carreta2;
            placaCarreta3 = cartaFrete.plac_carreta3;
            valorTotalFrete = cartaFrete.valo_total_frete;
            valorAdiantamento = cartaFrete.valo_adiantamento;
            valorImpostosOutros = cartaFrete.valo_impostos_outros;
        }
    }
}
