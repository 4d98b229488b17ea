namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    /// <summary>tpArma of the NF-e layout: 0 permitted use, 1 restricted use.</summary>
    public enum TpcnTipoArma
    {
        taUsoPermitido = 0,
        taUsoRestrito = 1
    }

    /// <summary>tpViaTransp of an import document (DI) in the NF-e layout.</summary>
    public enum TpcnTipoViaTransp
    {
        tvMaritima = 1,
        tvFluvial = 2,
        tvLacustre = 3,
        tvAerea = 4,
        tvPostal = 5,
        tvFerroviaria = 6,
        tvRodoviaria = 7,
        tvConduto = 8,
        tvMeiosProprios = 9,
        tvEntradaSaidaFicta = 10,
        tvCourier = 11,
        tvEmMaos = 12,
        tvPorReboque = 13
    }

    /// <summary>tpIntermedio of an import document (DI): on own account, on account and order, by order.</summary>
    public enum TpcnTipoIntermedio
    {
        tiContaPropria = 1,
        tiContaOrdem = 2,
        tiEncomenda = 3
    }

    /// <summary>indIEDest of the recipient: taxpayer, exempt, not a taxpayer.</summary>
    public enum TpcnindIEDest
    {
        inContribuinte = 1,
        inIsento = 2,
        inNaoContribuinte = 9
    }

    /// <summary>tpImp of the NF-e layout: how the auxiliary document (DANFE) is printed.</summary>
    public enum TpcnTipoImpressao
    {
        tiSemGeracao = 0,
        tiRetrato = 1,
        tiPaisagem = 2,
        tiSimplificado = 3,
        tiDANFENFCe = 4,
        tiMsgEletronica = 5
    }
}
