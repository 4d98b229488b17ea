namespace Titanium.Utilitarios
{
    /// <summary>
    /// The software codes (Settings.CodigoSoftware, Login.CodigoSoftware); ConversorNomeSoftware
    /// gives each one its name.
    /// </summary>
    public enum TipoSistema : short
    {
        Ralritor = 1,
        RalritorPDV = 2,
        Dalvatec = 3,
        GDoc = 4,
        Cash = 5,
        Gourmet = 6,
        FarmS = 7,
        Personal = 8,
        MultiTaxi = 9,
        Frota = 10,
        RalritorPlus = 11,
        SuperDalvatecDOS = 12,
        SuperCashDOS = 13,
        PersonalDOS = 14,
        ePark = 15,
        ContaCerta = 16,
        Gpsfacil = 17
    }
}
