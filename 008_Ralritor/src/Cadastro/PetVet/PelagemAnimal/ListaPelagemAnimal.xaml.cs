/*
 * Lists coat records in a grid sorted by name and deletes the selected one on request. The
 * constructor builds the columns, feeds a ListaBase from Colecao, registers the name as the search
 * field and hooks up deletion. Before anything is deleted, GerenciadorExclusao runs its registered
 * rules, and any of them may refuse.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.PetVet.PelagemAnimal
{
    public class ListaPelagemAnimal : UserControl, ILista
    {
        private const string Titulo = "Pelagens Animais";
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
                var retorno = Contexto.ralritor_animal_pelagem.OrderBy(p => p.nome_pelagem);

                // With a filter, Func makes this an in-memory Where over the whole sorted set, run
                // again on each enumeration. Without one, ToList fetches the rows at once.
                return Filtro != null ? retorno.Where(Filtro) : retorno.ToList();
            }
        }

        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro { get { return _filtro; } set { _filtro = value; } }

        public ListaPelagemAnimal(RalritorEntidades contexto)
        {
            // With no context given, the screen opens its own from the login connection string.
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);
            List<DataGridColumn> colunas = new List<DataGridColumn> {
              new ColunaTexto("Código",new Binding("codi_animal_pelagem"),0.1, AlinhamentoColuna.Direita),
              new ColunaTexto("Pelagem",new Binding("nome_pelagem"),0.9, AlinhamentoColuna.Esquerda),
           };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalhePelagemAnimal)
            };
            ListaBaseTela.AdicionaParametroPesquisa("Pelagem", "nome_pelagem");
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty text from the rules means something still refers to the record. It is
            // shown in red and nothing is deleted.
            var menLimpa = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (menLimpa != "")
            {
                MensagemAlerta.Exibe(menLimpa, CorFundo.Vermelho);
                return;
            }

            // The deletion is saved at once, outside any detail screen.
            Contexto.ralritor_animal_pelagem.DeleteObject((ralritor_animal_pelagem)ListaBaseTela.ItemSelecionado);
            Contexto.SaveChanges();

        }

        /// <summary>
        /// An empty search accepts every row. Otherwise the trimmed text must occur in the name as
        /// the upper-cased name, so "PRE" matches "Preta" and "preta".
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            var filtro = ListaBaseTela.TextoPesquisa.Trim();

            var p = (ralritor_animal_pelagem)o;
            var naoCumpre = !p.nome_pelagem.ToUpper().Contains(filtro);

            return !naoCumpre;
        }
    }
}
