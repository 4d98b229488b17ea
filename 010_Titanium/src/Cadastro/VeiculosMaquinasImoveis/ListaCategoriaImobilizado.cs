/*
 * List screen for fixed-asset categories. It uses the context it is given, or opens its own one
 * when given null. It hosts a ListaBase that opens DetalheCategoriaImobilizado for details and
 * searches by category name. Before a category is deleted, GerenciadorExclusao is asked whether
 * deletion is allowed. Search compares names without accents.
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


namespace Titanium.Cadastro.VeiculosMaquinasImoveis
{
    public class ListaCategoriaImobilizado : UserControl, ILista
    {
        private const string Titulo = "Categorias do Imobilizado";
        public TitaniumEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_CategoriaImobilizadoTL;
            }
        }

        private ListaBase _listaBase;
        public ListaBase ListaBaseTela
        {
            get { return _listaBase; }
            private set { _listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Here the ordered categories are loaded at once, so a filter runs over the loaded
                // list. The second ToList makes a new copy of that list.
                var lista = Contexto.geral_categoria_imobilizado.OrderBy(p => p.nome_categoria_imobilizado).ToList();
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        private Func<object, bool> filtro;
        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        
        public ListaCategoriaImobilizado(TitaniumEntidades contexto)
        {
            // A null context makes the screen open its own connection from
            // Login.ConexaoStringTitanium.
            Contexto = (contexto == null) ? new TitaniumEntidades(Login.ConexaoStringTitanium) : contexto;

            var colunas = new List<DataGridColumn>()
                              {
					new ColunaTexto("Nome Categoria", new Binding("nome_categoria_imobilizado"),0.4,AlinhamentoColuna.ESQUERDA),
                    };
            
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                    {
                                        TipoTelaDetalhe = typeof(DetalheCategoriaImobilizado)
                                    };

            // Registers the category name as a search option, with the label shown and the bound
            // property.
            ListaBaseTela.AdicionaParametroPesquisa("Nome Categoria", "nome_categoria_imobilizado");            
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means the category may be deleted. Any other text is the reason it
            // may not, and it is shown in red instead.
            var msgErro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msgErro != "")
            {
                MensagemAlerta.Exibe(msgErro, CorFundo.VERMELHO);
            }
            else
            {
                // Even when deletion is allowed, nothing is removed until the user confirms.
                if (MensagemAlerta.ConfirmaExclusao("da Categoria selecionada "))
                {
                    var cntx = ListaBaseTela.Contexto as TitaniumEntidades;
                    // Marks the delete on the context. The following SaveChanges writes it to the
                    // database.
                    if (cntx != null) cntx.geral_categoria_imobilizado.DeleteObject((geral_categoria_imobilizado)ListaBaseTela.ItemSelecionado);
                    ListaBaseTela.Contexto.SaveChanges();

                    // The success message is addressed to the logged-in user by name.
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Categoria excluída com sucesso", CorFundo.ROXO);
                }
            }
            
        }

        public bool AplicaPesquisa(object o)
        {
            // Blank or whitespace-only search text lets every category through.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;
            
            // Both sides drop accents and the name is upper-cased as the search box is, so
            // "MAQUINA" matches "Máquina".
            var pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var p1 = (geral_categoria_imobilizado)o;
            var Campo1 = p1.nome_categoria_imobilizado;
            // Only the stored name is upper-cased here. Example: "TRATOR" matches "Trátores"
            // because it becomes "TRATORES".
            return (TrataString.RemoveAcentos(Campo1)).ToUpper().Contains(pesquisa);
        }
    }
}
