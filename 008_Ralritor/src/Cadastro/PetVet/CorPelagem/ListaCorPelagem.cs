using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Cadastro.PetVet.CorPelagem
{
    /// <summary>
    /// Lógica interna para ListaCorPelagem
    /// </summary>

    public class ListaCorPelagem : UserControl, ILista
    {
        private const string Titulo = "Cores de Pelagens Animais";

        public RalritorEntidades Contexto;

        public Enum PermissaoTela => Permissoes.Ralritor_Cadastro_PetEVetTL;

        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela
        {
            get => listaBaseTela;
            private set => listaBaseTela = value;
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var query = Contexto.ralritor_animal_cor.OrderBy(p => p.nome_cor);
                // With a filter the result is evaluated in memory on every read; without one the
                // full ordered table is loaded into a list.
                return Filtro != null ? query.Where(Filtro) : query.ToList();
            }
        }

        private Func<object, bool> filtro;
        public Func<object, bool> Filtro
        {
            get => filtro;
            set => filtro = value;
        }

        /// <summary>
        /// Cria xaml e vincula dados
        /// </summary>

        public ListaCorPelagem(RalritorEntidades contexto)
        {
            // caso nao peguei um contexto anterior, crio o meu
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            //monto um grig basico somente para lancar datagridtextcolumn - faço codigo simples somente para
            //referenciar coluna da datagrid. ListaBase somente usa DataGridColumn
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("Código", new Binding("codi_animal_cor"), 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Cor de Pelagem", new Binding("nome_cor"), 0.90, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheCorPelagem)
            };

            ListaBaseTela.AdicionaParametroPesquisa("Cor de Pelagem", "nome_cor");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            //somente passa para o objeto pai
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var ret = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // A non-empty message from the delete check blocks the removal and is shown in red.
            if (ret != "")
            {
                MensagemAlerta.Exibe(ret, CorFundo.Vermelho);
            }
            else
            {
                // This deletes at once, without the confirmation the animal list asks for.
                Contexto.ralritor_animal_cor.DeleteObject((ralritor_animal_cor)ListaBaseTela.ItemSelecionado);

                //atualiza
                Contexto.SaveChanges();
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty search text shows every colour.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            var filtroPesquisa = ListaBaseTela.TextoPesquisa.Trim();

            // A colour with a null name will throw when the search text is not empty.
            var fullText = ((ralritor_animal_cor)o).nome_cor;
            // The name is upper-cased as the search box is, and the text may be anywhere in it.
            return fullText.ToUpper().Contains(filtroPesquisa);
        }
    }
}
