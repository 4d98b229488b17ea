/*
 * Declares two enums shared by the screens. Permissoes holds the values a screen returns from
 * PermissaoTela (the pátio screens return Dalvatec_Cadastro_PatioEstoqueTL). Parametros names a
 * set of settings whose use is not shown here.
 */
using System.Windows;

namespace Dalvatec
{
    public enum Permissoes
    {
        /// <summary>
        /// Only the first member is given a value, so each later one counts up from it:
        /// TiposMadeiraSerradaTL is 2, PatioEstoqueTL is 10 and Venda_TorasTL is 28. Inserting or
        /// reordering members changes every number after that point.
        /// </summary>
        Dalvatec_Cadastro_EspeciesMadeiraTL = 1,
        Dalvatec_Cadastro_TiposMadeiraSerradaTL,
        Dalvatec_Cadastro_GruposMadeiraSerradaTL,
        Dalvatec_Cadastro_CortadoresExtracaoMadeiraTL,
        Dalvatec_Cadastro_LotesExtracaoTL,
        Dalvatec_Cadastro_MatosEtracaoTL,
        Dalvatec_Cadastro_SerrariasProducaoTL,
        Dalvatec_Cadastro_TurnosProducaoTL,
        Dalvatec_Movimento_ExtracaoTorasTL,
        Dalvatec_Cadastro_PatioEstoqueTL,
        Dalvatec_Movimento_EstoqueTorasTL,
        Dalvatec_Movimento_Entradas_Toras_PatioTL,
        Dalvatec_Movimento_Transporte_TorasTL,
        Dalvatec_Movimento_Serragem_TorasTL,
        Dalvatec_Movimento_Producao_Madeira_SerradaTL,
        Dalvatec_Cadastro_Bomba_CombustivelTL,
        Dalvatec_Movimento_Pedido_VendaTL,
        Dalvatec_Movimento_Romaneio_Carga_AtacadoTL,
        Dalvatec_Movimento_Romaneio_Carga_VarejoTL,
        Dalvatec_Movimento_ConfirmacaoTorasPatioTL,
        Dalvatec_Movimento_Outras_Saidas_Madeira_SerradaTL,
        Dalvatec_Movimento_Outras_Entradas_Madeira_SerradaTL,
        Dalvatec_Movimento_EstoqueMadeiraSerradaTL,
        Dalvatec_Movimento_Saidas_Refilamento_MadeiraSerradaTL,
        Dalvatec_Movimento_Producao_Refilamento_MadeiraSerradaTL,
        Dalvatec_Movimento_AlteracaoCadastroTorasTL,
        Dalvatec_Movimento_Outras_Saidas_TorasPatioTL,
        Dalvatec_Movimento_Venda_TorasTL
    }

    public enum Parametros
    {
        /// <summary>
        /// No member here has an explicit value, so they run from 0 in declaration order, and
        /// moving one shifts the values of all that follow.
        /// </summary>
        C_UTILIZA_PLANILHA_DE_EXTRACAO_EXCEL_PARA_IMPORTAR_TORAS_SN,
        E_VISUALIZA_PEDIDOS_DE_VENDA_ATACADO_DE_TODAS_FILIAIS_SN,        
        E_UTILIZA_VENDA_VAREJO_SN,
        E_UTILIZA_CONTROLE_DE_ESTOQUE_DE_TORAS_AMBIENTAL_SN,
        E_UTILIZA_EXTRACAO_SERRAGEM_TORAS_SN,
        E_UTILIZA_PLAQUETA_NUMERACAO_DE_TORAS_SN,
        E_CONSTANTE_PARA_CUBICAGEM_GEOMETRICA_SEM_USAR_O_PI,
        DEFINIR_CALCULO_CUBICAGEM_TORAS_POR_SERRARIA,
        CONVERSAO_POLEGADA
    }
}
