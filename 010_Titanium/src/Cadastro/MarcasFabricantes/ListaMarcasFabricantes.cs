using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;//Para o sistema.
using Titanium.Utilitarios;//Para ter as colunas, etc...
using static Titanium.Utilitarios.TrataString;

namespace Titanium.Cadastro.MarcasFabricantes
{
    /// <summary>
    /// Lista das marcas e fabricantes.
    /// </summary>
    public class ListaMarcasFabricantes : UserControl, ILista
    {
        //Cria o campo de cadastro.
        private const string Titulo = "Marca / Fabricante";

        /// <summary>
        /// Context ativo nesta tela.
        /// </summary>
        public TitaniumEntidades Contexto;

        public System.Enum PermissaoTela
        {
            get
            {
                return Permissoes.Titanium_Cadastro_MarcaFabricanteTL;
            }
        }//permissão da tela

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
                // Ordered by name. Without a filter the list is materialised now; with one the
                // query stays deferred and is evaluated on enumeration.
                IEnumerable<object> lista = Contexto.geral_marca_fabricante.OrderBy(p => p.nome_marca_fabricante);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }

        Func<object, bool> filtro;
        public Func<object, bool> Filtro { get => filtro; set => filtro = value; }

        public ListaMarcasFabricantes()
        {
            // Each list gets its own context, which is handed to ListaBase and shared with the
            // detail screens it opens.
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
            {
                //Aqui preenche as colunas com os campos disponíveis.
                new ColunaTexto("Código", new Binding("codi_marca_fabricante"), 0.13, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Nome da Marca ou Fabricante", new Binding("nome_marca_fabricante"), 0.3, AlinhamentoColuna.ESQUERDA)
            };

            //Preenche a lista com as marcas
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) { TipoTelaDetalhe = typeof(DetalheMarcasFabricantes) };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// Exclui o item selecionado.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            //Exclui o item da tela.
            string podeExcluir = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty string means no dependency blocks the deletion; any other text is the
            // reason shown to the user.
            if (podeExcluir != "")
                MensagemAlerta.Exibe(podeExcluir, CorFundo.VERMELHO);
            else
            {
                if (!MensagemAlerta.ConfirmaExclusao("a Marca selecionada "))
                    return;

                (ListaBaseTela.Contexto as TitaniumEntidades).geral_marca_fabricante.DeleteObject((geral_marca_fabricante)ListaBaseTela.ItemSelecionado);
                // Saving immediately commits the deletion to the database, with nothing else
                // pending in this context.
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Marca excluída com sucesso", CorFundo.ROXO);
            }
        }

        /// <summary>
        /// Programa a pesquisa na tela.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            // Accents are stripped from both sides so "Citroen" matches "Citroën", and the name is
            // upper-cased as the search box is. A blank search matches every row.
            string texto = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var item = (geral_marca_fabricante)o;
            string nome = item.nome_marca_fabricante;
            return string.IsNullOrWhiteSpace(texto) || TrataString.RemoveAcentos(nome).ToUpper().Contains(texto);
        }

        public void AbrePesquisaComposta()
        {

        }
    }
}
