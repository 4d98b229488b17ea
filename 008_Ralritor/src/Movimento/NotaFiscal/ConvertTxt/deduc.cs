namespace Ralritor.Movimento.NotaFiscal.ConvertTxt
{
    /// <summary>
    /// Campo:       ZA23 - Grupo de Deduções de Despesas Adicionais 
    /// </summary>
    
    public class deduc
    {
        /// <summary>
        /// Descrição da Dedução
        /// </summary>
        public string xDed;
        /// <summary>
        /// Valor de Dedução
        /// </summary>
        public double vDed;
    }
}
