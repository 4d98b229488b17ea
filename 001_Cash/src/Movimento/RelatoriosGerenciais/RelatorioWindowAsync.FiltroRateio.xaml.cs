/*
 * Tests whether a rateio row matches this filter's conta and its context's cost center and safra.
 */
using System.ComponentModel;
using System.Windows;

namespace Cash.Movimento.RelatoriosGerenciais
{
    public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
    {
        private sealed partial class FiltroRateioConta
        {
            public bool PertenceAoRateio(cash_conta_corrente_rateio q)
            {
                // A context safra of 0 skips the safra check, so rows of any safra pass.
                return q.codi_centro_custo == this.contexto.codigoCentroDeCustos
                       && (this.contexto.codigoSafra == 0 || q.codi_safra == this.contexto.codigoSafra)
                       && q.codi_conta_operacional == this.codigoConta;
            }
        }
    }
}
