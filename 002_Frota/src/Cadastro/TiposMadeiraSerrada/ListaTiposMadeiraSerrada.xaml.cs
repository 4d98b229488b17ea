/*
 * Lists frota_madeira_serrada records through a ListaBase, using this control's own FrotaEntidades
 * context. The list shows code, name, sales unit and group name, ordered by name. It opens
 * DetalheTiposMadeiraSerrada as its detail screen. Deletion first asks GerenciadorExclusao for any
 * blocking message, then asks the user to confirm. Only then does it delete the record and save.
 * AplicaPesquisa matches records by a case-insensitive substring of the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Frota.Cadastro.TiposMadeiraSerrada
{
    public class ListaTiposMadeiraSerrada : UserControl, ILista
    {
        private const string Titulo = "Tipos de Madeira Serrada";

        public FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_TiposMadeiraSerradaTL; }
        }

        public ListaBase ListaBaseTela { get; private set; }
        /// <summary>
        /// With a Filtro, the name-ordered query is filtered by a Func delegate, which runs in
        /// memory and only when enumerated. Without one, the query is run at once into a List.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                return Filtro != null
                    ? (from p in Contexto.frota_madeira_serrada
                       orderby p.nome_madeira_serrada
                       select p).Where(Filtro)
                    : (from p in Contexto.frota_madeira_serrada
                       orderby p.nome_madeira_serrada
                       select p).ToList();
            }
        }
        /// <summary>
        /// Still null while the constructor runs, so the collection handed to ListaBase at
        /// construction is the materialized, unfiltered list.
        /// </summary>
        public Func<object, bool> Filtro { get; set; }
        public ListaTiposMadeiraSerrada()
        {
            // Each list opens its own context; the detail screen receives it through ListaBase.
            Contexto = new FrotaEntidades(Titanium.Login.ConexaoStringFrota);
            List<DataGridColumn> cols = new List<DataGridColumn>()
            {
                new ColunaTexto("Código",
                                new Binding("codi_madeira_serrada"),
                                0.15,
                                AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome Madeira Serrada",
                                new Binding("nome_madeira_serrada"),
                                0.35,
                                AlinhamentoColuna.Esquerda),
                new ColunaTexto("Unidade de Venda",
                                new Binding("unid_venda"),
                                0.15,
                                AlinhamentoColuna.Esquerda),
                new ColunaTexto("Grupo",
                                new Binding("frota_grupo_madeira_serrada.nome_grupo_madeira_serrada"),
                                0.3,
                                AlinhamentoColuna.Esquerda)
            };
            // TipoTelaDetalhe names the type ListaBase uses for the detail screen of the selected
            // or new record.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, cols)
            {
                TipoTelaDetalhe = typeof(DetalheTiposMadeiraSerrada)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Any message from GerenciadorExclusao other than the empty string is shown, and deletion
        /// stops before the confirmation prompt. After confirmation, the selected item is deleted
        /// from ListaBase's context and saved at once.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string erro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erro != "")
            {
                MensagemAlerta.Exibe(erro);
                return;
            }
            bool excluido = MensagemAlerta.ConfirmaExclusao("o Tipo de Madeira selecionado ");
            if (excluido)
            {
                (ListaBaseTela.Contexto as FrotaEntidades).frota_madeira_serrada.DeleteObject((frota_madeira_serrada)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
            }
        }

        /// <summary>
        /// The search text is trimmed but the name is not. For example, a search of "  ipe "
        /// becomes "IPE" and matches the name "Ipe roxo". The object must be a
        /// frota_madeira_serrada, or the cast throws.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case; an
            // empty search matches every record.
            String pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            frota_madeira_serrada itemLista = (frota_madeira_serrada)o;
            String campo = itemLista.nome_madeira_serrada.ToUpper();
            return pesquisa == "" || campo.Contains(pesquisa);
        }
        /// <summary>
        /// Does nothing, so this list offers no composite search.
        /// </summary>
        public void AbrePesquisaComposta()
        {

        }
    }
}
