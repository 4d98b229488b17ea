/*
 * Lists the destinations of other outputs from its own FrotaEntidades context, sorted by name,
 * inside a ListaBase that opens DetalheDestinacaoOutrasSaidas for details. The constructor reads
 * Colecao once, before any Filtro is set, and passes the resulting list and the column set to
 * ListaBase. A delete needs GerenciadorExclusao's approval and the user's confirmation, and is
 * then saved at once. AplicaPesquisa decides which items match the search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.DestinacaoOutrasSaidas
{
    public class ListaDestinacaoOutrasSaidas : UserControl, ILista
    {
        const string Titulo = "Destinações de Outras Saídas Peças/Combustíveis";

        public Enum PermissaoTela { get { return Permissoes.Frota_Cadastro_Destinacao_Outras_SaidasTL; } }
        public FrotaEntidades Contexto;

        Titanium.Controles.ListaBase listaBaseTela;
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get { return listaBaseTela; }
            private set { listaBaseTela = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                var todosOsItens = from p in Contexto.frota_destinacao_outra_saida orderby p.nome_destinacao_outra_saida select p;
                // With a Filtro, the ordered query is filtered by the delegate in memory and left
                // lazy; without one, the query runs at once into a list.
                return (Filtro != null) ? todosOsItens.Where(Filtro) : todosOsItens.ToList();
            }
        }

        Func<Object, Boolean> filtro;
        public Func<Object, Boolean> Filtro { get { return filtro; } set { filtro = value; } }

        public ListaDestinacaoOutrasSaidas()
        {
            // The list opens its own context from the Frota connection string and passes that
            // context to ListaBase.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            // The widths are 0.13, 0.4, 0.2 and 0.2, and both date columns use the short date
            // format "d".
            var colunasTextoDetalhado = new List<DataGridColumn>
            {
            new ColunaTexto("Código", new Binding("codi_destinacao_outra_saida"), 0.13, AlinhamentoColuna.Esquerda),
            new ColunaTexto("Destinação de Outras Saídas", new Binding("nome_destinacao_outra_saida"), 0.4, AlinhamentoColuna.Esquerda),
            new ColunaTexto("Início de Atividade", new Binding("data_inicio_atividade") {StringFormat = "{0:d}"}, 0.2, AlinhamentoColuna.Esquerda),
            new ColunaTexto("Fim de Atividade", new Binding("data_final_atividade") {StringFormat = "{0:d}"}, 0.2, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasTextoDetalhado)
            {
                TipoTelaDetalhe = typeof(DetalheDestinacaoOutrasSaidas)
            };

            ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message from GerenciadorExclusao blocks the delete and is shown in red;
            // only an empty string lets it go on to the user's confirmation.
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, corFundo: CorFundo.Vermelha);
                return;
            }

            var selecionado = (frota_destinacao_outra_saida)ListaBaseTela.ItemSelecionado;
            if (!Titanium.Controles.MensagemAlerta.ConfirmaExclusao("a Destinação " + selecionado.nome_destinacao_outra_saida)) return;

            (ListaBaseTela.Contexto as FrotaEntidades).frota_destinacao_outra_saida.DeleteObject((frota_destinacao_outra_saida)ListaBaseTela.ItemSelecionado);
            // SaveChanges writes the DeleteObject removal to the database straight away.
            ListaBaseTela.Contexto.SaveChanges();

            // The name comes from selecionado, which was read before the delete.
            Titanium.Controles.MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Destinação " + selecionado.nome_destinacao_outra_saida + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case.
            var valorTextBox = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var frotasDestinos = (frota_destinacao_outra_saida)o;

            // Blank search text keeps every item; for example, " loja " becomes "LOJA" and matches
            // "Loja Centro".
            return (System.String.IsNullOrWhiteSpace(valorTextBox) || frotasDestinos.nome_destinacao_outra_saida.ToUpper().Contains(valorTextBox));
        }

        /// <summary>
        /// Does nothing, so no compound search is offered here.
        /// </summary>
        public void AbrePesquisaComposta()
        {
        }
    }
}
