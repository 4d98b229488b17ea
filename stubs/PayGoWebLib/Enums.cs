// Stand-in for PayGo's TEF library enums: the operations and confirmation kinds that the code names.
namespace PayGoWebLib.Enums
{
    public enum E_PWOPER
    {
        PWOPER_INSTALL = 1,
        PWOPER_CONFIG = 2,
        PWOPER_ADMIN = 3,
        PWOPER_SALE = 4
    }

    public enum E_PWCNF : uint
    {
        PWCNF_REV_ABORT = 1,
        PWCNF_CNF_MANU_AUT = 2,
        PWCNF_REV_MANU_AUT = 3
    }

    public enum E_PWINFO : ushort
    {
        PWINFO_TOTAMNT = 1
    }
}
