/*
 * Builds the entry lists for selection boxes, one class per kind of record: employees, users,
 * vehicles/machines, carriers, haulers, banks and drivers/operators. Each constructor opens its
 * own TitaniumEntidades context on Login.ConexaoStringTitanium, reads one table sorted by its
 * display name, and maps each row to an ItemCaixaCombinacao whose chaveNumerica is the row's code
 * and whose texto is what the box shows. The result sits in the public ListaItens property, which
 * the constructor fills. Some constructors also put a fixed entry with a special key at the top,
 * either always or when the caller passes a non-empty primeiroItem.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Employee list, optionally limited to the company of the logged-in user; terminated employees
    /// stay in the list but are marked with their termination date.
    /// </summary>
    public class FuncionariosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public FuncionariosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Restriction to the current company applies unless the parameter reads exactly "S";
            // any other value, including an empty one, keeps the restriction on.
            bool apenasEmpAtual = GerenciadorParametros.ObterParametro(Login.ClienteValrazo, Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) != "S";
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Sorting by name and then by termination date puts namesakes next to each other.
                // The whole table is loaded, and the company check runs in memory below.
                List<geral_funcionario> listaItens = contexto.geral_funcionario.OrderBy(p => p.nome_funcionario).ThenBy(q => q.data_desligamento).AsNoTracking().ToList();
                foreach (geral_funcionario pessoal in listaItens)
                {
                    // When the restriction is off, every employee passes; otherwise only rows
                    // whose codi_empresa equals the registered company's code.
                    if (!apenasEmpAtual || pessoal.codi_empresa == Login.EmpresaRegistrada.codi_empresa)
                    {
                        // For example, "Ana" with no termination date stays "Ana"; with one it
                        // becomes "Ana (Deslig.<date>)", with the date in the current culture's
                        // short format. A date equal to DateTime.MinValue counts as no date.
                        string nomeComSituacaoDemissao = pessoal.nome_funcionario + (GerenciadorObjetos.EstaNullOuMinValue(pessoal.data_desligamento) ? "" : " (Deslig." + pessoal.data_desligamento.Value.ToShortDateString() + ")");
                        ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_funcionario, texto = nomeComSituacaoDemissao });
                    }
                }
            }
        }

        /// <summary>
        /// Same mapping as the default constructor, but the caller's expression is translated into
        /// the SQL query. The company check depends on separaPorEmpresa rather than on the system
        /// parameter. An optional first entry can be given.
        /// </summary>
        public FuncionariosItem(System.Linq.Expressions.Expression<Func<geral_funcionario, bool>> filtro, string primeiroItem, bool separaPorEmpresa = true)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_funcionario> listaItens = contexto.geral_funcionario.Where(filtro).OrderBy(p => p.nome_funcionario).ThenBy(q => q.data_desligamento).AsNoTracking().ToList();
                foreach (geral_funcionario pessoal in listaItens)
                {
                    // With separaPorEmpresa false, all filtered rows are kept. With true, only
                    // rows of the registered company are kept, and this check runs in memory after
                    // the query.
                    if (!separaPorEmpresa || (separaPorEmpresa && pessoal.codi_empresa == Login.EmpresaRegistrada.codi_empresa))
                    {
                        string nomeComSituacaoDemissao = pessoal.nome_funcionario + (GerenciadorObjetos.EstaNullOuMinValue(pessoal.data_desligamento) ? "" : " (Deslig." + pessoal.data_desligamento.Value.ToShortDateString() + ")");
                        ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_funcionario, texto = nomeComSituacaoDemissao });
                    }
                }
            }
            // The placeholder is inserted at index 0 after loading, so it stays first. Its key 0
            // lets the caller tell it apart from a real employee code.
            if (!string.IsNullOrEmpty(primeiroItem))
            {
                ListaItens.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = primeiroItem });
            }
        }
    }

    /// <summary>
    /// User list with the user code as key and the user name as text, sorted by name, with no
    /// filtering.
    /// </summary>
    public class UsuarioItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public UsuarioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<sistema_usuario> listaItens = contexto.sistema_usuario.OrderBy(p => p.nome_usuario).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                {
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_usuario, texto = pessoal.nome_usuario });
                }
            }
        }
    }

    public class VeiculoMaquinaItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public VeiculoMaquinaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_veiculo_maquina> listaItens = contexto.geral_veiculo_maquina.OrderBy(p => p.desc_veiculo_maquina).AsNoTracking().ToList();
                // Text joins the description and the asset code with a single space, so a row with
                // no asset code ends in a trailing space.
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_veiculo_maquina, texto = pessoal.desc_veiculo_maquina + " " + pessoal.codi_patrimonio });
            }
        }

        /// <summary>
        /// Filtered vehicle/machine list. The expression runs in SQL, and the optional first entry
        /// with key 0 is added only when primeiroItem is not null or empty.
        /// </summary>
        public VeiculoMaquinaItem(System.Linq.Expressions.Expression<Func<geral_veiculo_maquina, bool>> filtro, string primeiroItem = "")
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_veiculo_maquina> listaItens = contexto.geral_veiculo_maquina.Where(filtro).OrderBy(p => p.desc_veiculo_maquina).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_veiculo_maquina, texto = pessoal.desc_veiculo_maquina + " " + pessoal.codi_patrimonio });
            }
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = primeiroItem });
        }
    }

    /// <summary>
    /// Vehicle/machine list for apportionment boxes. It always starts with a "NENHUM(A)" entry
    /// keyed -1, and the text shows only the description, without the asset code.
    /// </summary>
    public class VeiculoMaquinaRateioItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public VeiculoMaquinaRateioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Added before loading, so -1 always stays at index 0. Code reading the selected key
            // must treat -1 as no vehicle.
            ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = -1, texto = "NENHUM(A)" });
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_veiculo_maquina> listaItens = contexto.geral_veiculo_maquina.OrderBy(p => p.desc_veiculo_maquina).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_veiculo_maquina, texto = pessoal.desc_veiculo_maquina });
            }
        }

        /// <summary>
        /// Because filtro is a plain delegate and not an expression, Where binds to the in-memory
        /// LINQ operator. The whole table is read from the database and then filtered and sorted in
        /// memory.
        /// </summary>
        public VeiculoMaquinaRateioItem(Func<geral_veiculo_maquina, bool> filtro)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = -1, texto = "NENHUM(A)" });
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // This query is deferred and not materialized, so it runs when the foreach
                // enumerates it. That must happen inside the using block, while the context is
                // still open. Entities loaded this way are tracked by the context, since
                // AsNoTracking is not applied.
                var listaItens = contexto.geral_veiculo_maquina.Where(filtro).OrderBy(p => p.desc_veiculo_maquina);
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_veiculo_maquina, texto = pessoal.desc_veiculo_maquina });
            }
        }
        /// <summary>
        /// Expression overload: the filter is translated to SQL and the rows load untracked. The
        /// output has the same shape as the delegate overload.
        /// </summary>
        public VeiculoMaquinaRateioItem(System.Linq.Expressions.Expression<Func<geral_veiculo_maquina, bool>> filtro)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = -1, texto = "NENHUM(A)" });
            using (var contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_veiculo_maquina> listaItens = contexto.geral_veiculo_maquina.Where(filtro).OrderBy(p => p.desc_veiculo_maquina).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_veiculo_maquina, texto = pessoal.desc_veiculo_maquina });
            }
        }
    }

    /// <summary>
    /// Carrier list sorted by name. The default constructor also stores the loaded, untracked
    /// entity in chaveObjeto so the caller can read the full record from the selected entry.
    /// </summary>
    public class TransportadorasItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TransportadorasItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_transportadora> listaItens = contexto.geral_transportadora.OrderBy(p => p.nome_transportadora).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_transportadora, texto = pessoal.nome_transportadora, chaveObjeto = pessoal });
            }
        }

        /// <summary>
        /// Filtered carrier list. Unlike the default constructor, it does not set chaveObjeto on
        /// its entries.
        /// </summary>
        public TransportadorasItem(System.Linq.Expressions.Expression<Func<geral_transportadora, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // The placeholder is inserted into the empty list before loading. Later rows are
            // appended, so it still ends up at index 0.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = primeiroItem });
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_transportadora> listaItens = contexto.geral_transportadora.Where(filtro).OrderBy(p => p.nome_transportadora).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_transportadora, texto = pessoal.nome_transportadora });
            }
        }
    }

    /// <summary>
    /// Hauler list whose text combines the hauler name, the vehicle model and the plate as
    /// formatted by TrataString.FormataPlacaVeiculo.
    /// </summary>
    public class TransportadoresItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public TransportadoresItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_transportador> listaItens = contexto.geral_transportador.OrderBy(p => p.nome_transportador).AsNoTracking().ToList();
                // Produces text like "<name> - <model>  Placa:<plate>", with two spaces before
                // "Placa:".
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_transportador, texto = pessoal.nome_transportador + " - " + pessoal.mode_veiculo + "  Placa:" + TrataString.FormataPlacaVeiculo(pessoal.plac_veiculo)});
            }
        }

        /// <summary>
        /// Filtered hauler list. The expression runs in SQL, and the optional key-0 first entry is
        /// inserted after loading.
        /// </summary>
        public TransportadoresItem(System.Linq.Expressions.Expression<Func<geral_transportador, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_transportador> listaItens = contexto.geral_transportador.Where(filtro).OrderBy(p => p.nome_transportador).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = pessoal.codi_transportador, texto = pessoal.nome_transportador + " - " + pessoal.mode_veiculo + "  Placa:" + TrataString.FormataPlacaVeiculo(pessoal.plac_veiculo) });
            }
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = primeiroItem });
        }
    }

    /// <summary>
    /// Bank list sorted by compensation code. Each entry carries both the numeric bank code and the
    /// compensation code as a string key.
    /// </summary>
    public class BancosItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }

        public BancosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // "Nenhum " with key 0 is always the first entry, ahead of every bank row.
            ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = 0, texto = "Nenhum " });

            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // The compensation code is sorted as stored, so if it is a string, the order is
                // text order and not numeric order.
                var listaItens = contexto.sistema_banco.OrderBy(p => p.nume_codigo_compensacao).AsNoTracking().ToList();
                foreach (var pessoal in listaItens)
                {
                    // PadLeft only widens short codes: "1" becomes "001" and "237" stays as it is.
                    // For example, code "1" gives text "001.<BANK NAME>", with the name in upper
                    // case. chaveCaractere keeps the unpadded code.
                    ListaItens.Add(new ItemCaixaCombinacao { chaveCaractere = pessoal.nume_codigo_compensacao, chaveNumerica = pessoal.codi_banco, texto = pessoal.nume_codigo_compensacao.PadLeft(3, '0') + "." + pessoal.nome_banco.ToUpper() });
                }
            }
        }
    }

    /// <summary>
    /// Driver/operator list keyed by the driver code and showing the name, sorted by name.
    /// </summary>
    public class MotoristaPilotoOperadorItem
    {
        public List<ItemCaixaCombinacao> ListaItens { get; set; }
        public MotoristaPilotoOperadorItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_motorista_operador> listaItens = contexto.geral_motorista_operador.OrderBy(p => p.nome_motorista_operador).AsNoTracking().ToList();
                foreach (var motorista in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = motorista.codi_motorista_operador, texto = motorista.nome_motorista_operador });
            }
        }

        /// <summary>
        /// The delegate filter binds to in-memory Where. Every row is fetched and tracked, then
        /// filtered and sorted on the client.
        /// </summary>
        public MotoristaPilotoOperadorItem(Func<geral_motorista_operador, bool> filtro)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Deferred query enumerated inside the using block; moving the loop outside it
                // would enumerate after the context is disposed.
                var listaItens = contexto.geral_motorista_operador.Where(filtro).OrderBy(p => p.nome_motorista_operador);
                foreach (var motorista in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = motorista.codi_motorista_operador, texto = motorista.nome_motorista_operador });
            }
        }
        /// <summary>
        /// Expression-filtered driver list with an optional first entry keyed 0. The filter runs in
        /// SQL and rows load untracked.
        /// </summary>
        public MotoristaPilotoOperadorItem(System.Linq.Expressions.Expression<Func<geral_motorista_operador, bool>> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Inserted before the rows are appended, so the placeholder stays at index 0.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao { chaveNumerica = 0, texto = primeiroItem });
            using (TitaniumEntidades contexto = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                List<geral_motorista_operador> listaItens = contexto.geral_motorista_operador.Where(filtro).OrderBy(p => p.nome_motorista_operador).AsNoTracking().ToList();
                foreach (var motorista in listaItens)
                    ListaItens.Add(new ItemCaixaCombinacao { chaveNumerica = motorista.codi_motorista_operador, texto = motorista.nome_motorista_operador });
            }
        }
    }
}
