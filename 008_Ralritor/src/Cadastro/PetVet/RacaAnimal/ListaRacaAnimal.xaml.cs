/*
 * Lists breed records sorted by name, with their species, and deletes the selected one on request.
 * The constructor builds the columns, feeds a ListaBase from Colecao, registers the breed name as
 * the search field and hooks up deletion. Before anything is deleted, GerenciadorExclusao runs its
 * registered rules, and any of them may refuse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PetVet.RacaAnimal
{
    public sealed class ListaRacaAnimal : UserControl, ILista
    {
        private const string Titulo = "Raças Animais";
        public RalritorEntidades Contexto;
        private ListaBase _listaBaseTela;

        public Enum PermissaoTela =>
            Permissoes.Ralritor_Cadastro_PetEVetTL;

        public ListaBase ListaBaseTela
        {
            get { return _listaBaseTela; }
            private set { _listaBaseTela = value; }
        }

        /// <summary>
        /// The constructor reads this once, while Filtro is still null, so ListaBase gets a sorted
        /// list fetched at that moment.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var retorno = Contexto.ralritor_animal_raca.OrderBy(p => p.nome_raca);

                // With a filter, Func makes this an in-memory Where over the whole sorted set, run
                // again on each enumeration. Without one, ToList fetches the rows at once.
                return Filtro != null ? retorno.Where(Filtro) : retorno.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro { get { return _filtro; } set { _filtro = value; } }

        public ListaRacaAnimal(RalritorEntidades contexto)
        {
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
            List<DataGridColumn> colunas = new List<DataGridColumn> {
              new ColunaTexto("Código",new Binding("codi_animal_raca"),0.1, AlinhamentoColuna.Direita),
              new ColunaTexto("Raça",new Binding("nome_raca"),0.9, AlinhamentoColuna.Esquerda),
              new ColunaTexto("Espécie", new Binding("codi_animal_especie") {Converter= new Utilitarios.ConversorEspecieAnimalCodigoNome() },
              0.9, AlinhamentoColuna.Esquerda)
        };

            // OcultaBotaoRelatorio is not set here, so ListaBase keeps its default for the report
            // button.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheRacaAnimal)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Raça", "nome_raca");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty text from the rules blocks the delete and is shown in red. Otherwise the
            // breed is deleted and saved at once.
            var menLimpa = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (menLimpa != "")
            {
                MensagemAlerta.Exibe(menLimpa, CorFundo.Vermelho);
                return;
            }

            Contexto.ralritor_animal_raca.DeleteObject((ralritor_animal_raca)ListaBaseTela.ItemSelecionado);
            Contexto.SaveChanges();

        }

        /// <summary>
        /// An empty search accepts all rows. Otherwise the trimmed text must occur in the breed
        /// name, upper-cased.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var filtro = ListaBaseTela.TextoPesquisa.Trim();

            var p = (ralritor_animal_raca)o;
            var naoCumpre = !p.nome_raca.ToUpper().Contains(filtro);

            return !naoCumpre;
        }
    }
}
