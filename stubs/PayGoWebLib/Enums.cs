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
        PWCNF_REV_ABORT = 1
    }
}
