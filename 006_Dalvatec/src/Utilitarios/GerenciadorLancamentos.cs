using System.Linq;
using System.Windows;
using Titanium;

namespace Dalvatec.Utilitarios
{
    /// <summary>
    /// Housekeeping of the log movements, as GerenciadorVendasPdv is for the PDV drafts.
    /// </summary>
    public class GerenciadorLancamentos
    {
        /// <summary>
        /// Zerar Movimento: after the user confirms, deletes every sawing (items first) and every
        /// registered log. Entry items left without their log are removed by the log consistency
        /// pass of MovimentoAutomatico at the next login.
        /// </summary>
        public static void ApagarTorasESerragem()
        {
            if (MessageBox.Show("Confirma a exclusão de TODAS as Toras e Serragens ?", "Zerar Movimento", MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                return;

            using (var contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Whole tables are loaded into memory, hence the long timeout.
                contexto.CommandTimeout = 780;

                contexto.dalvatec_serragem_tora_item.ToList().ForEach(contexto.dalvatec_serragem_tora_item.DeleteObject);
                contexto.SaveChanges();
                contexto.dalvatec_serragem_tora.ToList().ForEach(contexto.dalvatec_serragem_tora.DeleteObject);
                contexto.SaveChanges();
                contexto.dalvatec_cadastro_tora.ToList().ForEach(contexto.dalvatec_cadastro_tora.DeleteObject);
                contexto.SaveChanges();
            }

            MessageBox.Show("Movimento de Toras e Serragens zerado.", "Zerar Movimento");
        }
    }
}
