/*
 * Shows the product groups through a ListaBase and handles deletion. The constructor opens its own
 * context, defines the code and name columns, and passes ListaBase the Colecao result along with
 * the report window and detail screen types. Deletion asks GerenciadorExclusao for blocking
 * reasons, then asks the user to confirm, then deletes and saves. AplicaPesquisa matches the
 * search text against group names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.GrupoProduto
{
    public class ListaGrupoProduto : UserControl, ILista
    {
        private const string Titulo = "Grupos de Podutos";
        public RalritorEntidades Contexto;
        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_GrupoProdutoTL; }
        }
        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao
        {
            get
            {
               
                    // Ordered by name. With no Filtro, ToList runs the query right away. With a
                    // Filtro, the delegate overload of Where filters in memory, lazily, each time
                    // the result is enumerated. In the constructor Filtro is still null, so
                    // ListaBase gets the list as loaded at that moment.
                    var subConsulta = Contexto.ralritor_grupo_produto.OrderBy(p => p.nome_grupo_produto);
                    return Filtro == null ? subConsulta.ToList() : subConsulta.Where((Func<ralritor_grupo_produto, bool>)Filtro);
                

                
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaGrupoProduto()

        {
            
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);

            var colunas = new List<DataGridColumn>
                                       {
                                           new ColunaTexto("Código", new Binding("codi_grupo_produto"), 0.13, AlinhamentoColuna.Esquerda),
                                           new ColunaTexto("Nome Grupo", new Binding("nome_grupo_produto"), 0.20, AlinhamentoColuna.Esquerda)
                                       };


            ListaBaseTela = new ListaBase(Titulo,
                Contexto,
                Colecao, 
                colunas) { TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),

                    TipoTelaDetalhe = typeof(DetalheGrupoProduto)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // An empty string means nothing blocks the deletion; any other text is shown in red
            // and stops it.
            var erros = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erros != "")
            {
                MensagemAlerta.Exibe(erros, CorFundo.Vermelha);
                return;
            }


            if (!MensagemAlerta.ConfirmaExclusao("o Grupo selecionado"))
                return;


            ((RalritorEntidades)ListaBaseTela.Contexto).ralritor_grupo_produto.DeleteObject((ralritor_grupo_produto)ListaBaseTela.ItemSelecionado);
            // The delete and save run on ListaBase's context, which is the Contexto passed to it
            // in the constructor.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Grupo excluído com sucesso", CorFundo.Azul);
        }

        public Boolean AplicaPesquisa(Object o)
        {
            var texto = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var setor = ((ralritor_grupo_produto)o).nome_grupo_produto;
            // The search text is trimmed and upper-cased, and Contains is case-sensitive: " fer "
            // becomes FER, which matches FERRAGENS but not Ferragens. Blank text matches every
            // row.
            return string.IsNullOrWhiteSpace(texto) || setor.Contains(texto);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
}
