using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Cadastro.PetVet.EspecieAnimal
{
    /// <summary>
    /// Lógica interna para ListaEspecieAnimal
    /// </summary>

    public class ListaEspecieAnimal : UserControl, ILista
    {
        private const string Titulo = "Espécies Animais";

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
                var query = Contexto.ralritor_animal_especie.OrderBy(p => p.nome_especie);
                // A filter makes the sequence lazy and in memory, read again on each pass; without
                // a filter the table is loaded into a list once.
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

        public ListaEspecieAnimal(RalritorEntidades contexto)
        {
            // caso nao peguei um contexto anterior, crio o meu
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            //monto um grig basico somente para lancar datagridtextcolumn - faço codigo simples somente para
            //referenciar coluna da datagrid. ListaBase somente usa DataGridColumn
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("Código", new Binding("codi_animal_especie"), 0.10, AlinhamentoColuna.Direita),
                new ColunaTexto("Espécie", new Binding("nome_especie"), 0.90, AlinhamentoColuna.Esquerda)
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheEspecieAnimal)
            };

            ListaBaseTela.AdicionaParametroPesquisa("Espécie", "nome_especie");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            //somente passa para o objeto pai
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var ret = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // Any non-empty text from the delete check cancels the deletion and is shown in red.
            if (ret != "")
            {
                MensagemAlerta.Exibe(ret, CorFundo.Vermelho);
            }
            else
            {
                // The species is deleted without asking for confirmation, unlike animals.
                Contexto.ralritor_animal_especie.DeleteObject((ralritor_animal_especie)ListaBaseTela.ItemSelecionado);

                //atualiza
                Contexto.SaveChanges();
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // Empty search text matches all species.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            var filtroPesquisa = ListaBaseTela.TextoPesquisa.Trim();

            // A species with a null name throws here whenever the search text is not empty.
            var fullText = ((ralritor_animal_especie)o).nome_especie;
            // The search text can appear anywhere in the name, which is upper-cased as the search
            // box is.
            return fullText.ToUpper().Contains(filtroPesquisa);
        }
    }
}
