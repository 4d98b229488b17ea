/*
 * Runs a maintenance step on the lock table sistema_trava in its own Entity Framework context. It
 * deletes locks stamped before today and those of the logged-in user. When the table is then
 * empty, it resets the table's AUTO_INCREMENT through a direct MySQL connection. Any exception is
 * caught and ignored, so the method returns "Sucesso" on every path.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Titanium
{
    public class MovimentoAutomatico: IMovimentoAutomatico
    {
        public string ExecutaMovimento()
        {
            string movimento = "Sucesso";

            try
            {
                using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
                {
                    //***** TIMEOUT *****
                    contexto.CommandTimeout = 480;
                    //***** HOJE *****
                    var dataHoje = DateTime.Today;

                    //REMOVENDO DA TABELA DE TRAVA OS 'USUÁRIOS' QUE NÃO FECHARAM O SISTEMA
                    if (contexto.sistema_trava.Any(p => p.hora_trava < dataHoje || p.codi_usuario == Login.UsuarioRegistrado.codi_usuario))
                    {
                        // A lock is removed when hora_trava is before midnight today, and the
                        // current user's own locks are removed whatever their time. SaveChanges
                        // runs only when some lock matched.
                        List<sistema_trava> travas = contexto.sistema_trava.Where(p => p.hora_trava < dataHoje || p.codi_usuario == Login.UsuarioRegistrado.codi_usuario).ToList();
                        foreach (sistema_trava trava in travas)
                            contexto.sistema_trava.DeleteObject(trava);
                        //CASO TENHA REMOVIDO ALGUM ITEM
                        contexto.SaveChanges();
                    }

                    // The counter is reset only when no locks are left, so new locks are numbered
                    // from 1 again.
                    if (contexto.sistema_trava.Count() == 0)
                    {
                        MySqlConnection conection = new MySqlConnection("server=" + Settings.Default.enderecoBanco + ";database=" + Settings.Default.nomeBanco + "; uid=" + Login.UserBanco + "; password=" + Login.PasswordBanco + "; port=" + Login.PortaMySqlServer + "");
                        conection.Open();

                        MySqlCommand comando;

                        //RESETAR CODIGO DA TRAVA
                        comando = new MySqlCommand("ALTER TABLE sistema_trava AUTO_INCREMENT = 1;", conection);
                        comando.CommandType = System.Data.CommandType.Text;
                        var transaction = conection.BeginTransaction();
                        comando.ExecuteNonQuery();
                        transaction.Commit();

                        conection.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
            return movimento;
        }
    }
}
