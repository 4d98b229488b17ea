/*
 * Provides the list screen for pátios/estoques. It gives a ListaBase its own context, two columns,
 * the rows from Colecao and DetalhePatioEstoqueTora as the detail type. Colecao reads the records
 * ordered by name and narrows them with Filtro when one is set. Deletion first asks
 * GerenciadorExclusao whether the selected item may go, then asks the user to confirm, then saves.
 * AplicaPesquisa matches search text against the name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Data.Objects;
using System.Windows.Data;
using Titanium.Utilitarios;
using System.Windows;
using Titanium.Controles;

namespace Dalvatec.Cadastro.PatiosEstoques
{
    /// <summary>
    /// Classe da tela da lista transacional
    /// </summary>    
    public class ListaPatioEstoqueTora : UserControl, ILista
    {
        private const string Titulo = "Nome do Pátio/Estoque de Toras";
        public DalvatecEntidades Contexto;

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_PatioEstoqueTL; } }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<Object> Colecao 
        {
            get
            {
                // The query is deferred, so each read of Colecao goes back to the context again.
                var colecao = from en in Contexto.dalvatec_patio_estoque_tora
                          orderby en.nome_patio_estoque_tora
                       select en;

                IEnumerable<Object> res;
                // With no filter, the rows are loaded into a List right away. Filtro is a Func
                // rather than an expression, so the Where below runs in memory over every loaded
                // row, and only when the result is enumerated.
                if (Filtro == null)
                {
                    IEnumerable<object> list = colecao.ToList();
                    res = list;
                }
                else
                    res = colecao.Where(Filtro);

                return res;
            }
        }

        public Func<Object, Boolean> Filtro { get; set; }


        public ListaPatioEstoqueTora()
        {
            Contexto = new DalvatecEntidades(Titanium.Login.ConexaoStringDalvatec);

            List<DataGridColumn> colunas = new List<DataGridColumn> { };
            colunas.Add(new ColunaTexto("Código", new Binding("codi_patio_estoque_tora"), .13, AlinhamentoColuna.Esquerda));
            colunas.Add(new ColunaTexto("Nome do Pátio/Estoque", new Binding("nome_patio_estoque_tora"), .40, AlinhamentoColuna.Esquerda));

            // Colecao is read here while Filtro is still null, so ListaBase receives the
            // materialized list.
            ListaBase n = new ListaBase(Titulo, Contexto, Colecao, colunas);
            n.TipoTelaDetalhe = typeof(DetalhePatioEstoqueTora);

            ListaBaseTela = n;
            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);

            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means the item may be deleted; any other text is the reason shown,
            // and nothing is deleted.
            string stringErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (stringErro != "")
            {
                MensagemAlerta.Exibe(stringErro, CorFundo.Laranja);
                return;
            }
            // The entity is removed and saved only after the user answers Yes; No leaves the
            // context unchanged.
            if (MessageBox.Show("Confirma a exclusão do Pátio/Estoque selecionado?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                ((DalvatecEntidades)ListaBaseTela.Contexto).dalvatec_patio_estoque_tora.DeleteObject((dalvatec_patio_estoque_tora)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe("Pátio/Estoque excluído com sucesso", CorFundo.Azul);
            }
        }

        public Boolean AplicaPesquisa(Object o)
        {
            // The search text is upper-cased and trimmed, and the name is upper-cased too, so
            // matching ignores case.
            string filtro = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // A null name counts as empty. A blank search matches every record. Searching " nor "
            // becomes "NOR", which matches "Pátio Norte" as "PÁTIO NORTE".
            string nome = (((dalvatec_patio_estoque_tora)o).nome_patio_estoque_tora ?? "").ToUpper();
            
            return (String.IsNullOrWhiteSpace(filtro)
                    || nome.Contains(filtro));
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
