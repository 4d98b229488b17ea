/*
 * Origin of goods; NaoInformado is 9 rather than 2, so numeric ranges skip 2 to 8.
 */
namespace Ralritor.Utilitarios
{
    public enum TipoNacionalImportado
    {
        [System.ComponentModel.Description("Nacional")]
        Nacional = 0,
        [System.ComponentModel.Description("Importado")]
        Importado = 1,
        [System.ComponentModel.Description("Não Informado")]
        NaoInformado = 9
    }
}
