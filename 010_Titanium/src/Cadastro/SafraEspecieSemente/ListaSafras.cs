/*
 * List screen for harvests. It opens its own context and builds the grid columns. It hosts a
 * ListaBase that opens DetalheSafras for details, deletes the selected harvest after confirmation
 * and matches rows against the search text. The static SafraAtual holds the harvest currently
 * chosen across screens, and SelecaoSafra reads and writes it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.SafraEspecieSemente
{
    public class ListaSafras : UserControl, ILista
    {
        private const string Titulo = "Safras";
        public TitaniumEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_Safras_Especies_SementesTL;
            }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Ordered by harvest name. The query goes to the database each time this getter is
                // enumerated.
                var lista = Contexto.farms_safra.OrderBy(p => p.nome_safra);
                // With a filter, Where takes a Func, so the rows are read and filtered in memory
                // lazily. Without one they are loaded into a list at once. The constructor reads
                // this while Filtro is still null, so ListaBase receives a loaded list.
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        /// <summary>
        /// Static and shared by every screen. SelecaoSafra preselects it and replaces it when a
        /// harvest is confirmed.
        /// </summary>
        public static farms_safra SafraAtual { get; set; }

        private ListaBase _listaBase;
        public ListaBase ListaBaseTela
        {
            get { return _listaBase; }
            private set { _listaBase = value; }
        }

        public ListaSafras()
        {
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>()
                              {
					new ColunaTexto("Safra", new Binding("nome_safra"), 1),
					new ColunaTexto("Espécie Cultivada", new Binding("farms_safra.nome_especie"),1),
                    new ColunaTexto("Nome Reg. M.A.P.A. (p/ Etiquetas)", new Binding("nome_registro_mapa"),1),
					new ColunaTexto("Produtor", new Binding("nome_fantasia"),1)
                }; 

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                    {
                                        TipoTelaDetalhe = typeof(DetalheSafras)
                                    };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Nothing is deleted unless the user confirms.
            if (MensagemAlerta.ConfirmaExclusao("a Safra selecionada "))
            {
                var cntx = ListaBaseTela.Contexto as TitaniumEntidades;
                // The delete is only marked on the context here. The SaveChanges call below writes
                // it to the database.
                if (cntx != null) cntx.farms_safra.DeleteObject((farms_safra)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();

                Microsoft.Windows.Controls.MessageBox.Show("Item excluído com sucesso");
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text is trimmed and upper-cased, and nome_safra is upper-cased too.
            var pesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // Blank or whitespace-only search text matches every row.
            if (string.IsNullOrWhiteSpace(pesquisa))
                return true;

            var p1 = (farms_safra)o;
            // Example: search "  soja " becomes "SOJA", which matches a harvest named "Soja Verão"
            // because "SOJA VERÃO" contains it.
            return p1.nome_safra.ToUpper().Contains(pesquisa);
        }
    }
}
