/*
 * Lists the units of measure ordered by unit in a ListaBase grid with code, unit and description
 * columns, and names DetalheUnidadeMedida as its detail screen. The screen creates its own
 * TitaniumEntidades from the login connection string and passes it to ListaBase along with the
 * initial collection. Deletion arrives through ListaBase's ExcluiSelecionado event, and
 * AplicaPesquisa supplies the text-search predicate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.TabelasBase.UnidadeMedida
{
    public class ListaUnidadeMedida : UserControl, ILista
    {
        private const string Titulo = "Unidade de Medida";
        public TitaniumEntidades Contexto;
        private ListaBase listaBase;
        private Func<object, bool> filtro;

        public Enum PermissaoTela => Permissoes.Titanium_Ambiente_TabelasBasicasTL;
        public ListaBase ListaBaseTela { get => listaBase; private set => listaBase = value; }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // Filtro is a Func, so its Where runs in memory over the loaded rows and stays
                // lazy, re-running the query on each enumeration; without a filter the result is a
                // materialized list.
                var itens = Contexto.geral_unidade_medida.OrderBy(p => p.unid_medida);
                return Filtro != null ? itens.Where(Filtro) : itens.ToList();
            }
        }

        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public ListaUnidadeMedida()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var listaColuna = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_unidade_medida"), 0.13,AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Unidade", new Binding("unid_medida"), 0.4,AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Descrição", new Binding("desc_unidade_medida"), 0.4,AlinhamentoColuna.ESQUERDA)
            };
            // Filtro is still null when Colecao is read here, so ListaBase receives the plain
            // ordered list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaColuna) { TipoTelaDetalhe = typeof(DetalheUnidadeMedida) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message from GerenciadorExclusao blocks the delete and is shown in red;
            // only an empty one leads on to the confirmation.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.VERMELHO, 0);
                return;
            }

            if (MensagemAlerta.ConfirmaExclusao("a Unidade de Medida selecionada"))
            {
                (ListaBaseTela.Contexto as TitaniumEntidades).geral_unidade_medida.DeleteObject((geral_unidade_medida)ListaBaseTela.ItemSelecionado);
                // The delete is committed right after confirmation, with no separate save step.
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Unidade de Medida excluída com sucesso", CorFundo.ROXO, 0);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the stored unit are both uppercased, so the match ignores case,
            // e.g. "kg" finds "KG", "Kg" and "KGS". Blank text matches every row.
            var desc = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var conteudoTela = ((geral_unidade_medida)o).unid_medida?.ToUpper();
            return string.IsNullOrWhiteSpace(desc) || conteudoTela.Contains(desc);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
