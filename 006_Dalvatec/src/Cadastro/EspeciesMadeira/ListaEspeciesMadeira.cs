/*
 * Lists dalvatec_especie_madeira records in a ListaBase grid backed by its own context, with
 * DetalheEspeciesMadeira as the detail screen. The list also handles deletion and text search.
 * Deletion asks GerenciadorExclusao first, then the user, and only then deletes and saves. The
 * search matches the typed text against the common name only.
 */
#pragma warning disable 1591

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Dalvatec.Cadastro.EspeciesMadeira
{
    public class ListaEspeciesMadeira : UserControl, ILista
    {
        const string Titulo = "Espécies de Madeira";
        public DalvatecEntidades Contexto;
        #region ..:: ILista implementation ::..

        public ListaBase ListaBaseTela { get; private set; }

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_EspeciesMadeiraTL; } }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Rows are ordered by common name.
                var consultaInicial = Contexto.dalvatec_especie_madeira.OrderBy(p => p.nome_especie_madeira);
                // With no filter, the query runs at once into a list. With a filter, the Func
                // overload of Where filters in memory, and the result is evaluated again, querying
                // the data, each time it is enumerated.
                return Filtro == null ? consultaInicial.ToList() : consultaInicial.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        #endregion

        /// <summary>
        /// Cria uma janela de listagem
        /// </summary>
        public ListaEspeciesMadeira()
        {
            // Each list screen opens its own context from the login connection string.
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_especie_madeira"), 0.15),               
                new ColunaTexto("Nome da Espécie", new Binding("nome_especie_madeira"), 0.5),
                new ColunaTexto("Nome Cientifico", new Binding("nome_cientifico_madeira"), 0.5),               
                new ColunaTexto("  Início Extração  ", new Binding("data_inicio_extracao") { Converter = new ConversorDataNulo() }, 0, AlinhamentoColuna.Central),
                new ColunaTexto("  Fim da Extração ", new Binding("data_final_extracao") { Converter = new ConversorDataNulo() }, 0, AlinhamentoColuna.Central),     
            };

            // Filtro is still null at this point, so the collection handed to ListaBase is a list
            // already loaded and ordered by name.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheEspeciesMadeira) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string lets deletion go ahead. Any other text is the reason it is refused
            // and is shown in red.
            var resultado = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (resultado != "")
            {
                MensagemAlerta.Exibe(resultado, CorFundo.Vermelha);
                return;
            }

            // The record is removed only after the user answers Yes. DeleteObject marks it in the
            // context, and SaveChanges writes the deletion at once.
            if (MessageBox.Show("Confirma a exclusão da Espécie selecionado?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_especie_madeira.DeleteObject((dalvatec_especie_madeira)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe("Ok. Espécie excluída com sucesso", CorFundo.Verde);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // The term is trimmed and upper-cased, and so is the name, so matching ignores case
            // and surrounding spaces.
            var termoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (dalvatec_especie_madeira)o;
            // A null name counts as empty, so it matches only a blank term.
            var nome = (item.nome_especie_madeira ?? "").ToUpper();

            // A blank term matches every row; otherwise the name must contain the term. For
            // example, " ced " becomes "CED" and matches "Cedro".
            return string.IsNullOrWhiteSpace(termoPesquisa) || nome.Contains(termoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
