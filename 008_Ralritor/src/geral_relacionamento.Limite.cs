namespace Ralritor
{
    /// <summary>
    /// The customer's credit limit as the sale reads it: limi_usado is what the customer owes on
    /// credit, limi_disponivel what is left of limi_total_cliente.
    /// </summary>
    public partial class geral_relacionamento
    {
        /// <summary>
        /// Adds a new sale's credit value to the used limit, less what was reversed of an earlier
        /// one, and recalculates the available limit (0, 0 only recalculates it).
        /// </summary>
        public void SomaNovaVenda(decimal valorVenda, decimal valorEstornado)
        {
            limi_usado = (limi_usado ?? 0) + valorVenda - valorEstornado;
            limi_disponivel = limi_total_cliente - limi_usado;
        }

        /// <summary>True when the customer owes more than the credit limit allows.</summary>
        public bool ValidaLimiteCreditoUltrapassado()
        {
            return limi_disponivel < 0;
        }
    }
}
