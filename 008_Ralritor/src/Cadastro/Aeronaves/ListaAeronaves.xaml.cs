/*
 * Lists aircraft ordered by prefix in a ListaBase grid, opening DetalheAeronaves for details and
 * RelatorioWindowAsync for reports. It deletes the selected aircraft only after both
 * GerenciadorExclusao and the user allow it, and AplicaPesquisa decides which rows match the
 * search text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using Titanium;
using static Titanium.Login;

namespace Ralritor.Cadastro.Aeronaves
{
    public class ListaAeronaves : UserControl, ILista
    {
        private const string Titulo = "Aeronaves";

        public RalritorEntidades Contexto;
        public ListaBase ListaBaseTela { get; private set; }
        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_VeiculosClientesTL;

        public IEnumerable<object> Colecao
        {
            get
            {
                var lista = from p in Contexto.ralritor_aeronave orderby p.pref_aeronave select p;
                // With a filter, the query is filtered in memory through Enumerable.Where and
                // stays lazy; without one it is materialised with ToList.
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaAeronaves(RalritorEntidades contexto)
        {
            // Uses the given context or opens a new one on the Ralritor connection string.
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Prefixo", new Binding("pref_aeronave"), 0.08),
                new ColunaTexto("Fabricante", new Binding("fabr_aeronave"), 0.20),
                new ColunaTexto("Modelo", new Binding("mode_aeronave"), 0.15),
                new ColunaTexto("Proprietário", new Binding("geral_relacionamento.nome_razao_social"), 0.50),
                new ColunaTexto("Cadastro", new Binding("data_cadastro") {StringFormat = "{0:d}"}, 0.10),
                new ColunaTexto("Movimento", new Binding("data_movimento")
                    {Converter = new ConversorDataNulo()}, 0.10,
                    AlinhamentoColuna.Direita)
            };
            // Colecao is read once, here; Filtro is still null at this point even when an object
            // initialiser sets it, so ListaBase receives the full materialised list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheAeronaves)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var critica = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            // An empty string means deletion is allowed; any other text is the reason it is
            // refused and is shown as is.
            if (critica != "")
            {
                MensagemAlerta.Exibe(critica, CorFundo.Amarelo, 0);
                return;
            }

            // Declining the confirmation leaves the record untouched.
            if (!MensagemAlerta.ConfirmaExclusao(
                "a Aeroanve selecionada")) return;

            (ListaBaseTela.Contexto as RalritorEntidades).ralritor_aeronave.DeleteObject(
                ListaBaseTela.ItemSelecionado as ralritor_aeronave);
            // DeleteObject above only marks the aircraft as deleted; SaveChanges on the list's
            // context writes that to the database.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe($"{UsuarioRegistrado.nome_usuario}, aeronave excluída com sucesso",
                CorFundo.Cinza, 0);
        }

        /// <summary>
        /// Joins prefix, model, manufacturer and, when present, owner name with underscores: prefix
        /// PTABC, model X, no manufacturer and owner Z give "PTABC_X__Z", and a search for "abc"
        /// becomes "ABC" and matches. A blank search matches every item.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // The search text and the searched fields are both upper-cased, so the match ignores
            // case.
            var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = o as ralritor_aeronave;
            var aplica = item.pref_aeronave;
            aplica += "_" + item.mode_aeronave;
            aplica += "_" + item.fabr_aeronave;
            if (item.geral_relacionamento != null)
                aplica += "_" + item.geral_relacionamento.nome_razao_social;

            return string.IsNullOrWhiteSpace(textoPesquisa) || aplica.ToUpper().Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
