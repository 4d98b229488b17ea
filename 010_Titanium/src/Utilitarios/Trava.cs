using System;
using System.Data.Objects.DataClasses;
using System.Linq;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Record locks between users, kept in sistema_trava: a user editing or deleting a record
    /// holds its lock, and another user asking for it is told who has it. MovimentoAutomatico
    /// clears the locks left from earlier days and the user's own at login.
    /// </summary>
    public static class Trava
    {
        /// <summary>
        /// Takes the record's lock for the logged user. A record not saved yet needs none.
        /// </summary>
        public static bool SolicitaTrava(object item)
        {
            string tabela;
            int codigo;
            if (!IdentificaRegistro(item, out tabela, out codigo)) return true;
            var usuario = Login.UsuarioRegistrado.codi_usuario;

            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var travaOutro = contexto.sistema_trava.FirstOrDefault(p => p.nome_tabela == tabela && p.codi_registro == codigo && p.codi_usuario != usuario);
                if (travaOutro != null)
                {
                    var dono = contexto.sistema_usuario.FirstOrDefault(p => p.codi_usuario == travaOutro.codi_usuario);
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este registro está em uso por " +
                                         (dono == null ? "outro usuário" : dono.nome_usuario) + " desde " + travaOutro.hora_trava + ".", CorFundo.LARANJA);
                    return false;
                }

                if (!contexto.sistema_trava.Any(p => p.nome_tabela == tabela && p.codi_registro == codigo && p.codi_usuario == usuario))
                {
                    contexto.sistema_trava.AddObject(new sistema_trava { nome_tabela = tabela, codi_registro = codigo, codi_usuario = usuario, hora_trava = DateTime.Now });
                    contexto.SaveChanges();
                }
                return true;
            }
        }

        /// <summary>
        /// Gives back the user's locks on the record.
        /// </summary>
        public static void LiberaTravas(object item, short codigoUsuario)
        {
            string tabela;
            int codigo;
            if (!IdentificaRegistro(item, out tabela, out codigo)) return;

            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                foreach (var trava in contexto.sistema_trava.Where(p => p.nome_tabela == tabela && p.codi_registro == codigo && p.codi_usuario == codigoUsuario).ToList())
                    contexto.sistema_trava.DeleteObject(trava);
                contexto.SaveChanges();
            }
        }

        private static bool IdentificaRegistro(object item, out string tabela, out int codigo)
        {
            tabela = null;
            codigo = 0;
            var entidade = item as EntityObject;
            if (entidade == null || entidade.EntityKey == null || entidade.EntityKey.IsTemporary || entidade.EntityKey.EntityKeyValues == null) return false;
            tabela = entidade.EntityKey.EntitySetName;
            return int.TryParse(Convert.ToString(entidade.EntityKey.EntityKeyValues[0].Value), out codigo);
        }
    }
}
