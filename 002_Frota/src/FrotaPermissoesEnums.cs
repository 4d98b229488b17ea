/*
 * Two int-backed enums give named parameters and permissions fixed integer codes. Only the
 * explicit numbers tie a member to its code, so the order of the declarations carries no meaning.
 */
namespace Frota
{
    /// <summary>
    /// Parameter codes start at 0, while permission codes start at 1. Changing either number
    /// changes which integer the name stands for.
    /// </summary>
    public enum Parametros : int
    {
        E_LAY_OUT_ROMANEIO_DE_MADEIRA_SERRADA = 0,
        E_UTILIZA_ROMANEIO_DE_MADEIRA_SERRADA_SN = 1,
    }
    /// <summary>
    /// The codes cover 1 through 43, each used once. Members are grouped by name, Cadastro first
    /// and then Movimento, not by number. A new member therefore needs 44, checked against the
    /// whole list rather than the last line. Casting an integer outside 1–43 to this enum gives an
    /// unnamed value, not an error.
    /// </summary>
    public enum Permissoes : int
    {
        Frota_Cadastro_AlmoxarifadoTL = 43,
        Frota_Cadastro_Bomba_CombustivelTL = 7,
        Frota_Cadastro_Defensivo_FertilizanteTL = 36,
        Frota_Cadastro_Destinacao_Outras_SaidasTL = 11,
        Frota_Cadastro_GruposMadeiraSerradaTL = 33,
        Frota_Cadastro_Grupo_PecasServicosTL = 2,
        Frota_Cadastro_LocalizacaoPecaTL = 4,
        Frota_Cadastro_EspeciesMadeiraTL = 32,
        Frota_Cadastro_ManutencaoVeiculoMaquinaTL = 10,
        Frota_Cadastro_MarcaFabricantePecaTL = 3,
        Frota_Cadastro_Peca_ReposicaoTL = 5,
        Frota_Cadastro_Servico_ManutencaoTL = 6,
        Frota_Cadastro_TiposMadeiraSerradaTL = 34,
        Frota_Cadastro_VeiculosMaquinasTL = 1,
        Frota_Cadastro_DocumentacaoVistoriaTL = 19,
        Frota_Cadastro_PneusTL = 22,
        Frota_Cadastro_ModeloPneusTL = 23,
        Frota_Cadastro_PosicaoPneuTL = 24,
        Frota_Cadastro_TipoPneuTL = 25,
        Frota_Movimento_Abastecimento_VeiculosMaquinasTL = 13,
        Frota_Movimento_Ajuste_Estoque_AlmoxarifadoTL = 29,
        Frota_Movimento_ControlePneuTL = 26,
        Frota_Movimento_DocumentacaoVistoriaTL = 20,
        Frota_Movimento_Entrada_CombustivelTL = 8,
        Frota_Movimento_Entrada_Defensivo_FertilizanteTL = 37,
        Frota_Movimento_Entrada_Peca_ReposicaoTL = 15,
        Frota_Movimento_Estoque_AlmoxarifadoTL = 14,
        Frota_Movimento_Estoque_CombustivelTL = 28,
        Frota_Movimento_Manutencao_VeiculoMaquinaTL = 27,
        Frota_Movimento_PedidoDeCompra_AlmoxarifadoTL = 40,
        Frota_Movimento_PedidoDeCompra_DefensivosEFertilizantesTL = 41,
        Frota_Movimento_Pedido_VendaMadeiraTL = 30,
        Frota_Movimento_PesagemTL = 35,
        /// <summary>
        /// This is the only member ending in _SN instead of TL. Its value, 42, sits among the
        /// Pesagem entries by name, not by number.
        /// </summary>
        Frota_Movimento_Pesagem_EditarTicketComBalancaOnline_SN = 42,
        Frota_Movimento_Romaneio_Carga_MadeiraTL = 31,
        Frota_Movimento_Outra_Saida_AlmoxarifadoTL = 17,
        Frota_Movimento_Outra_Saida_CombustivelTL = 12,
        Frota_Movimento_Receita_Frete_ServicoTL = 39,
        Frota_Movimento_Saida_CombustivelTL = 9,
        Frota_Movimento_Saida_Defensivo_FertilizanteTL = 38,
        Frota_Movimento_Saida_Peca_Para_VeiclosMaquinasTL = 21,
        Frota_Movimento_Venda_AlmoxarifadoTL = 18,
        Frota_Movimento_Venda_CombustivelTL = 16,
    }
}
