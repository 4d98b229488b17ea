/*
 * Shows the plant species in a list ordered by name, with columns for the common and the
 * scientific name, and handles deleting the selected species. The constructor opens its own
 * context, builds the columns and hands them with the collection to a ListaBase, which is set to
 * open DetalheEspecies for details. Deletion is wired through ListaBase's ExcluiSelecionado event,
 * and AplicaPesquisa tests one row against the list's search text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    /// <summary>
    /// Interação lógica para ListaEspecies
    /// </summary>
    public class ListaEspecies : UserControl, ILista
    {
        private const string Titulo = "Espécies de Plantas";

        public TitaniumEntidades Contexto;
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_Safras_Especies_SementesTL; }
        }
        public Titanium.Controles.ListaBase ListaBaseTela
        {
            get;
            private set;
        }

        public System.Collections.Generic.IEnumerable<object> Colecao
        {
            get
            {
                var colecao = from p in Contexto.farms_especie orderby p.nome_especie select p;
                // Without a filter the ordered query runs at once into a list. With a filter, it
                // is applied in memory and the result stays deferred, so the query runs again each
                // time the result is enumerated.
                return Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
            }
        }

        public Func<object, bool> Filtro
        {
            get;
            set;
        }

        public ListaEspecies()
        {
            this.Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            List<System.Windows.Controls.DataGridColumn> colunas = new System.Windows.Controls.DataGridColumn[]
            {
                new ColunaTexto("Espécie de Planta", new Binding("nome_especie"), 0.5, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Nome Científico", new Binding("nome_cientifico"), 0.5, AlinhamentoColuna.ESQUERDA)
            }.ToList();

            // Colecao is read once here, so a Filtro set after construction does not change the
            // collection handed to ListaBase.
            ListaBaseTela = new ListaBase(Titulo, Contexto, this.Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheEspecies)
            };

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {

            // Nothing is deleted unless the user confirms. After confirmation the selected object
            // is removed from the list's context and saved at once, before the success message is
            // shown.
            if (!MensagemAlerta.ConfirmaExclusao("a Espécie selecionada "))
                return;

            (ListaBaseTela.Contexto as TitaniumEntidades).farms_especie.DeleteObject((farms_especie)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            Microsoft.Windows.Controls.MessageBox.Show("Item excluído com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            string sPesq = ListaBaseTela.TextoPesquisa;
            // The search text is trimmed and upper-cased, as the stored name is for the match; an
            // empty or blank search matches every row.
            return String.IsNullOrWhiteSpace(sPesq) || (o as farms_especie).nome_especie.ToUpper().Contains(sPesq.Trim().ToUpper());
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
