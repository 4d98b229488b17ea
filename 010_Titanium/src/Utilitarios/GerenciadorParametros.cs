/*
 * Reads and writes named settings scoped to one of four owners: a company, a user, a pacto client
 * or an access point, each marked by a one-letter type code (E, U, C, P). Reads never touch the
 * database. They search the in-memory list Login.ListaParametros and fall back to an empty string.
 * Writes open a TitaniumEntidades context, then update or insert the matching sistema_ambiente row
 * and save. They then reload Login.ListaParametros from that same context so later reads see the
 * new value. The parameter name is the ToString of the enum value passed in, except in the
 * ObterParametroString overloads, which take the name directly.
 */
using System;
using System.Linq;

namespace Titanium.Utilitarios
{
    public static class GerenciadorParametros
    {
        /// <summary>
        /// Extension method on sistema_empresa. It returns valorParametro from the first entry
        /// matching the company code, the enum's name and type "E". It returns an empty string when
        /// the list is not loaded or nothing matches, so callers cannot tell a missing parameter
        /// from one stored as empty.
        /// </summary>
        public static string ObterParametro(this sistema_empresa empresa, Enum parametro)
        {
            if (Login.ListaParametros == null) return "";

            // Enum.ToString yields the member name, so a member named Foo is looked up as "Foo"; a
            // value with no named member yields its number as text.
            var nomeParametro = parametro.ToString();

            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoEmpresa == empresa.codi_empresa && p.nomeParametro == nomeParametro &&
                                                p.tipoParametro == "E");

            return res == null ? "" : res.valorParametro;
        }

        /// <summary>
        /// Same lookup as the enum overload but by a raw name string; it does not test
        /// Login.ListaParametros for null, so the list must already be loaded and empresa must be
        /// non-null.
        /// </summary>
        public static string ObterParametroString(sistema_empresa empresa, string parametro)
        {
            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoEmpresa == empresa.codi_empresa && p.nomeParametro == parametro &&
                                                                p.tipoParametro == "E");

            return res == null ? "" : res.valorParametro;
        }

        /// <summary>
        /// Upsert of a company parameter: finds the row by company, name and "E" or creates one,
        /// sets its value and saves. Returns false only when empresa is null; if saving or
        /// reloading throws, the error is shown and the method still returns true.
        /// </summary>
        public static Boolean DefineParametro(sistema_empresa empresa, Enum parametro, string valor)
        {

            if (empresa == null) return false;
            using (var db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var nomeParametro = parametro.ToString();

                // Busca se exite este parametro já definido para a empresa.
                sistema_ambiente par = db.sistema_ambiente.FirstOrDefault(p =>
                    p.codi_empresa == empresa.codi_empresa &&
                    p.nome_parametro == nomeParametro &&
                    p.tipo_parametro == "E");
                // Caso não exista este parametro para a empresa cria um registro dele.
                if (par == null)
                {
                    par = new sistema_ambiente
                    {
                        codi_empresa = empresa.codi_empresa,
                        tipo_parametro = "E",
                        nome_parametro = nomeParametro
                    };
                    // The new row is only tracked by the context here; nothing reaches the
                    // database until SaveChanges below.
                    db.sistema_ambiente.AddObject(par);
                }
                // Coloca o valor do parametro no registro
                par.desc_parametro = valor;

                try
                {
                    // Reloading through the same context right after the save keeps the cache in
                    // step with the database; if SaveChanges throws, the reload is skipped and the
                    // cache keeps the old value.
                    db.SaveChanges();
                    // Atualiza a lista de parametros.
                    Login.CarregaListaParametros(db);
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem($"Ocorreu na atribuição do Parâmetro:\n {parametro.ToString()}", ex: ex);
                }



            }

            return true;

        }

        /// <summary>
        /// User-scoped lookup with type "U"; it has no null checks, so both usuario and
        /// Login.ListaParametros must be non-null.
        /// </summary>
        public static string ObterParametro(sistema_usuario usuario, Enum parametro)
        {
            var nomeParametro = parametro.ToString();

            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoUsuario == usuario.codi_usuario && p.nomeParametro == nomeParametro &&
                                                p.tipoParametro == "U");

            return res == null ? "" : res.valorParametro;
        }

        /// <summary>
        /// Same upsert as the company version, keyed by codi_usuario and "U", and a null usuario
        /// returns false. Here the reload has its own try, so a failed reload shows a separate
        /// message while the saved value stays in the database.
        /// </summary>
        public static Boolean DefineParametro(sistema_usuario usuario, Enum parametro, string valor)
        {

            if (usuario == null) return false;
            using (var db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var nomeParametro = parametro.ToString();

                // Busca se exite este parametro já definido para o usuário.
                sistema_ambiente par = db.sistema_ambiente.FirstOrDefault(p =>
                    p.codi_usuario == usuario.codi_usuario &&
                    p.nome_parametro == nomeParametro &&
                    p.tipo_parametro == "U");
                // Caso não exista este parametro para o usuário cria um registro dele.
                if (par == null)
                {
                    par = new sistema_ambiente
                    {
                        codi_usuario = usuario.codi_usuario,
                        tipo_parametro = "U",
                        nome_parametro = parametro.ToString(),
                        desc_parametro = valor
                    };
                    db.sistema_ambiente.AddObject(par);
                }
                // Coloca o valor do parametro no registro
                par.desc_parametro = valor;

                try
                {
                    db.SaveChanges();

                    try { 
                        // Atualiza a lista de parametros.
                        Login.CarregaListaParametros(db);
                    }
                    catch (Exception ex)
                    {
                        ExcecaoValrazo.mostrarMensagem($"Ocorreu na carga dos Parâmetros ativos\n {parametro.ToString()}", ex: ex);
                    }

                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem($"Ocorreu na atribuição do Parâmetro:\n {parametro.ToString()}", ex: ex);
                }

            }

            return true;

        }



        /// <summary>
        /// Client-scoped lookup with type "C"; returns an empty string for a null client or an
        /// unloaded list.
        /// </summary>
        public static string ObterParametro(sistema_clientepacto clienteValrazo, Enum parametro)
        {
            if (clienteValrazo == null || Login.ListaParametros == null) return "";

            var nomeParametro = parametro.ToString();

            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoClienteValrazo == clienteValrazo.codi_clientepacto &&
                                                                        p.nomeParametro == nomeParametro &&
                                                                        p.tipoParametro == "C");

            return res == null ? "" : res.valorParametro;
        }
        /// <summary>
        /// Raw-name variant for clients; it has no null checks, so clienteValrazo and
        /// Login.ListaParametros must be set.
        /// </summary>
        public static string ObterParametroString(sistema_clientepacto clienteValrazo, string parametro)
        {
            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoClienteValrazo == clienteValrazo.codi_clientepacto &&
                                                                p.nomeParametro == parametro &&
                                                                p.tipoParametro == "C");

            return res == null ? "" : res.valorParametro;
        }

        /// <summary>
        /// Client upsert with type "C"; it returns true on every path that does not throw,
        /// including when saving fails and the error is shown.
        /// </summary>
        public static Boolean DefineParametro(sistema_clientepacto clienteValrazo, Enum parametro, string valor)
        {

            // No null check on clienteValrazo; a null argument throws inside the query instead of
            // returning false.
            using (var db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var nomeParametro = parametro.ToString();
                // The key is client code, name and "C"; only the first matching row is read and
                // updated, so any further rows with the same key stay as they are.
                sistema_ambiente par = db.sistema_ambiente.FirstOrDefault(p =>
                    p.codi_clientepacto == clienteValrazo.codi_clientepacto &&
                    p.nome_parametro == nomeParametro &&
                    p.tipo_parametro == "C");

                if (par == null)
                {
                    par = new sistema_ambiente
                    {
                        codi_clientepacto = clienteValrazo.codi_clientepacto,
                        tipo_parametro = "C",
                        nome_parametro = nomeParametro
                    };
                    db.sistema_ambiente.AddObject(par);
                }

                par.desc_parametro = valor;

                try
                {
                    db.SaveChanges();

                    // Atualiza a lista de parametros.
                    Login.CarregaListaParametros(db);
                }
                catch (Exception ex)
                {
                    ExcecaoValrazo.mostrarMensagem($"Ocorreu na atribuição do Parâmetro:\n {parametro.ToString()}", ex: ex);
                }

            }

            return true;

        }

        /// <summary>
        /// Access-point lookup with type "P", guarded against a null access point and an unloaded
        /// list.
        /// </summary>
        public static string ObterParametro(sistema_ponto_de_acesso pontoDeAcesso, Enum parametro)
        {


            if (pontoDeAcesso == null || Login.ListaParametros == null) return "";

            var nomeParametro = parametro.ToString();

            var res = Login.ListaParametros.FirstOrDefault(p => p.codigoPontoDeAcesso == pontoDeAcesso.codi_ponto_de_acesso &&
                                                                p.nomeParametro == nomeParametro &&
                                                                p.tipoParametro == "P");

            return res == null ? "" : res.valorParametro;
        }

        /// <summary>
        /// Access-point upsert with type "P". If saving or reloading throws, it shows a WPF
        /// MessageBox with the exception message and the inner exception's source and stack trace,
        /// then returns false. A true result therefore means both the save and the reload
        /// succeeded.
        /// </summary>
        public static Boolean DefineParametro(sistema_ponto_de_acesso pontoDeAcesso, Enum parametro, string valor)
        {

            if (pontoDeAcesso == null) return false;
            using (var db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                var nomeParametro = parametro.ToString();

                // Busca se exite este parametro já definido para o ponto de acesso.
                sistema_ambiente par = db.sistema_ambiente.FirstOrDefault(p =>
                    p.codi_ponto_de_acesso == pontoDeAcesso.codi_ponto_de_acesso &&
                    p.nome_parametro == nomeParametro &&
                    p.tipo_parametro == "P");
                // Caso não exista este parametro para o ponto de acesso cria um registro dele.
                if (par == null)
                {
                    par = new sistema_ambiente
                    {
                        codi_ponto_de_acesso = pontoDeAcesso.codi_ponto_de_acesso,
                        tipo_parametro = "P",
                        nome_parametro = nomeParametro,
                        desc_parametro = valor
                    };
                    db.sistema_ambiente.AddObject(par);
                }
                // Coloca o valor do parametro no registro
                par.desc_parametro = valor;

                try
                {
                    db.SaveChanges();
                    // Atualiza a lista de parametros.
                    Login.CarregaListaParametros(db);
                }
                catch (Exception ex)
                {
                    System.Windows.MessageBox.Show("Ocorreu na definicao do Parametro " + parametro.ToString() + "  " + ex.Message + ex.InnerException?.Source + ex.InnerException?.StackTrace);
                    return false;
                }



            }

            return true;

        }


    }
}
