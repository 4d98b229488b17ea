/*
 * Building a Dados fills in zero cubic-volume values on log entries with the summed catalog
 * volumes of their items, then saves.
 */
using System.Windows.Forms;
using System.Data.Objects.SqlClient;
using MySql.Data.MySqlClient;
using System.Data.Objects;
using System.Data.Entity;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System;
using System.Linq;
using System.Data;
using Titanium;

namespace Dalvatec
{
    public class Dados
    {
        /// <summary>
        /// Tabela atualmente selecionada.
        /// </summary>
        public string TabelaAtual;


        /// <summary>
        /// Every new instance opens its own context and runs this update.
        /// </summary>
        public Dados()
        {
            //Atualização do valor das entradas de tora baseado nos valores do catálogo.
            using (DalvatecEntidades CTX = new DalvatecEntidades(Login.ConexaoStringDalvatec))
            {
                // Any exception is discarded, so construction never fails here, and a failed save
                // leaves the entries unchanged.
                try
                {
                    // If no catalog log has a positive volume, every sum would stay zero, so the
                    // update is skipped.
                    if (CTX.dalvatec_cadastro_tora.Any(p => p.metr_cubico_geometrico_amb > 0))
                    {
                        // Items without a catalog record are ignored. For example, items with
                        // catalog volumes 1.2 and 0.8 give 2.0. An entry with no matching items
                        // stays at 0 and is picked up again next time.
                        CTX.dalvatec_entrada_tora.Where(p => p.metr_cubico_geometrico_amb == 0).ToList().ForEach(p => { p.metr_cubico_geometrico_amb = p.dalvatec_entrada_tora_item.Where(q => q.dalvatec_cadastro_tora != null).Sum(r => r.dalvatec_cadastro_tora.metr_cubico_geometrico_amb); });
                        CTX.SaveChanges();
                    }
                }
                catch (Exception)
                {
                }
            }
        }


    }
}
