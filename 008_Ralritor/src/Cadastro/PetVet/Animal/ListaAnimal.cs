/*
 * Builds the animal list screen by wrapping a ListaBase: it supplies the ordered animal
 * collection, seven columns, three search fields, a row colour rule and a delete handler, then
 * adds the ListaBase as this control's child. Colecao and Filtro decide which rows are read.
 * AplicaPesquisa decides whether an animal matches the typed search text. Deletion goes through
 * GerenciadorExclusao and a confirmation before the context is saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;

using System.Linq.Expressions;
using System.Windows;

using System.Windows.Media;

using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;

namespace Ralritor.Cadastro.PetVet.Animal
{
    /// <summary>
    /// Lógica interna para Lista Animal
    /// </summary>

    public class ListaAnimal : UserControl, ILista
    {
        private const string Titulo = "Animais";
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
                // Because Filtro is a delegate and not an expression, the Where runs in memory
                // over the ordered results and stays deferred, so it queries again each time it is
                // enumerated; without a filter the results are read once into a list.
                var query = Contexto.ralritor_animal.OrderBy(p => p.nome_animal);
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

        public ListaAnimal(RalritorEntidades contexto)
        {
            // caso nao peguei um contexto anterior, crio o meu
            Contexto = contexto ?? new RalritorEntidades(Login.ConexaoStringRalritor);

            //monto um grig basico somente para lancar datagridtextcolumn - faço codigo simples somente para
            //referenciar coluna da datagrid. ListaBase somente usa DataGridColumn
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("Registro", new Binding("codi_animal"), 0.08, AlinhamentoColuna.Direita),
                new ColunaTexto("Nome do Animal", new Binding("nome_animal"), 0.30, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Raça", new Binding("ralritor_animal_raca.nome_raca"), 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nascimento", new Binding("data_nascimento") { Converter = new ConversorDataNulo() }, 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Proprietário / Cliente", new Binding ("geral_relacionamento.nome_razao_social"), 0.50, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cadastro", new Binding("data_cadastro") { StringFormat = "{0:d}" }, 0.10, AlinhamentoColuna.Centro),
                new ColunaTexto("Movimento", new Binding("data_movimento") { Converter = new ConversorDataNulo() }, 0.10, AlinhamentoColuna.Centro)                
            };

            // Colecao is read here, while Filtro is still unset, so ListaBase receives the full
            // list ordered by name.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                OcultaBotaoFiltrar = true,
                OcultaBotaoRelatorio = true,
                TipoTelaDetalhe = typeof(DetalheAnimal)
            };

            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null) return;

                var item = args.Row.DataContext as ralritor_animal;
                // Animals whose stat_vivo_obito is "O" are drawn in red. Every other row,
                // including one whose data is not a ralritor_animal, is set to black.
                args.Row.Foreground = item != null && item.stat_vivo_obito == "O" 
                    ? Brushes.Red
                    : Brushes.Black;
            };

            ListaBaseTela.AdicionaParametroPesquisa("Nome do Animal", "nome_animal");
            ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_animal", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Proprietário / Cliente", "geral_relacionamento.nome_razao_social");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            //somente passa para o objeto pai
            this.AddChild(ListaBaseTela);
        }

        /// <summary>
        /// A non-empty string from SolicitarExclusao is a refusal; it is shown in red and nothing
        /// is deleted. Only an empty string leads to the confirmation, then DeleteObject on the
        /// context ListaBase holds, SaveChanges and a blue success message. Declining the
        /// confirmation leaves the data untouched.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            //pergunta antes de excluir, e verifica se pode excluir CF

            var ret = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (ret != "")
            {
                MensagemAlerta.Exibe(ret, CorFundo.Vermelho);
            }
            else
            {
                //pergunto
                if (!MensagemAlerta.ConfirmaExclusao("o Animal selecionado"))
                    return;

                (ListaBaseTela.Contexto as RalritorEntidades).ralritor_animal.DeleteObject((ralritor_animal)ListaBaseTela.ItemSelecionado);

                //atualiza
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, animal excluído com sucesso", CorFundo.Azul);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // An empty or null search text accepts every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            var filtroPesquisa = ListaBaseTela.TextoPesquisa.Trim();

            var item = o as ralritor_animal;

            // Name, code and owner are joined with underscores and searched with a case-sensitive
            // Contains, so a match can cross fields. For example, Rex with code 12 and owner Ana
            // gives "Rex_12_Ana", which both " 12 " (trimmed to "12") and "x_1" match.
            var fullText = $"{item.nome_animal}_{item.codi_animal}";
            if (item.geral_relacionamento != null)
                fullText += "_" + item.geral_relacionamento.nome_razao_social;

            return fullText.Contains(filtroPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }

    }
}
