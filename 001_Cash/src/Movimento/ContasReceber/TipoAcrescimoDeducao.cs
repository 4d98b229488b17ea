namespace Cash.Movimento.ContasReceber
{
    /// <summary>
    /// Which kind of addition or deduction SelecaoAcrescimoDesconto lists and launches on a
    /// receivable; the window maps each to the letter stored in tipo_dedu_acres (J, M, A, D, and
    /// S, U for a group's additions and deductions).
    /// </summary>
    public enum TipoAcrescimoDeducao
    {
        E_DEDUCAO_ACRESCIMO_JUROS,
        E_DEDUCAO_ACRESCIMO_MULTA,
        E_DEDUCAO_ACRESCIMO_ACRESCIMO,
        E_DEDUCAO_ACRESCIMO_DEDUCAO,
        E_DEDUCAO_ACRESCIMO_ACRESCIMO_AGRUPAMENTO,
        E_DEDUCAO_ACRESCIMO_DEDUCAO_AGRUPAMENTO,
    }
}
