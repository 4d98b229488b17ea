/*
 * Lists dalvatec_grupo_madeira_serrada records in a ListaBase grid with two columns, code and
 * name, backed by its own context. DetalheGruposMadeiraSerrada is the detail screen. Deletion must
 * first pass GerenciadorExclusao and then a Yes from the user before the record is deleted and
 * saved. The search matches typed text against the group name.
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

namespace Dalvatec.Cadastro.GruposMadeiraSerrada
{
    public class ListaGruposMadeiraSerrada : UserControl, ILista
    {
        const string Titulo = "Grupos de Madeira Serrada";
        public DalvatecEntidades Contexto;
        #region ..:: ILista implementation ::..

        public ListaBase ListaBaseTela { get; private set; }

        public Enum PermissaoTela { get { return Permissoes.Dalvatec_Cadastro_GruposMadeiraSerradaTL; } }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Groups are ordered by name.
                var consultaInicial = Contexto.dalvatec_grupo_madeira_serrada.OrderBy(p => p.nome_grupo_madeira_serrada);
                // With no filter, the query runs at once into a list. With a filter, the Func
                // overload of Where filters in memory and is evaluated again on each enumeration.
                return Filtro == null ? consultaInicial.ToList() : consultaInicial.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro { get; set; }

        #endregion

        /// <summary>
        /// Cria uma janela de listagem
        /// </summary>
        public ListaGruposMadeiraSerrada()
        {
            // Each list opens its own context from the login connection string.
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("código", new Binding("codi_grupo_madeira_serrada"), 0.1),               
                new ColunaTexto("Nome Grupo Madeira Serrada", new Binding("nome_grupo_madeira_serrada"), 0.15),
               
            };

             // Filtro is still null here, so ListaBase receives a loaded list ordered by name.
             ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheGruposMadeiraSerrada) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty answer allows deletion. Any other text explains the refusal and is shown in
            // red.
            var resultado = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (resultado != "")
            {
                MensagemAlerta.Exibe(resultado, CorFundo.Vermelha);
                return;
            }

            // Only a Yes answer deletes. The object is marked in the context, and SaveChanges
            // writes it at once.
            if (MessageBox.Show("Confirma a exclusão do item selecionado?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_grupo_madeira_serrada.DeleteObject((dalvatec_grupo_madeira_serrada)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();

                MensagemAlerta.Exibe("Item excluído com sucesso", CorFundo.Verde);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // Trimming and upper-casing both term and name make the match ignore case and
            // surrounding spaces. A null name counts as empty.
            var termoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (dalvatec_grupo_madeira_serrada)o;
            var nome = (item.nome_grupo_madeira_serrada ?? "").ToUpper();

            // A blank term keeps every row; otherwise the name must contain it, so " tab " matches
            // "Tábuas Largas" only if the accent also matches, since Contains compares characters
            // exactly.
            return string.IsNullOrWhiteSpace(termoPesquisa) || nome.Contains(termoPesquisa);
        }
      
        public void AbrePesquisaComposta()
        {
        }
    }
}
