using System.ComponentModel;
using System.Windows;

namespace Cash.Movimento.RelatoriosGerenciais
{
    public partial class RelatorioWindowAsync : Window, INotifyPropertyChanged
    {
        private sealed partial class ne
        {
            /// <summary>
            /// True only when the row's cost centre and operational account match, and its harvest
            /// also matches unless codigoSafra is 0, which accepts every harvest.
            /// </summary>
            public bool PertenceAoRateio(cash_conta_corrente_rateio q)
            {
                return q.codi_centro_custo == this.ejw.codigoCentroDeCustos
                       && (this.ejw.codigoSafra == 0 || q.codi_safra == this.ejw.codigoSafra)
                       && q.codi_conta_operacional == this.codigoConta;
            }
        }
    }
}
