/*
 * Lists accountants, sorted by name, in a two-column ListaBase grid, and opens DetalheContabilista
 * as the detail screen. The list creates its own RalritorEntidades context from the login
 * connection string. Deletion is refused when GerenciadorExclusao returns a message, and otherwise
 * needs user confirmation before the row is deleted and saved. The search matches text in the
 * accountant's name without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Contabilista
{
    public class ListaContabilista : UserControl, ILista
    {
        private const string Titulo = "Contabilista";

        public RalritorEntidades Contexto;

        private ListaBase listaBase;

        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ContabilistaTL; }
        }


        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var retorno = Contexto.fiscal_contabilista.OrderBy(p => p.nome_contabilista);
                // With a filter set, Where runs lazily in memory over the sorted query. Without
                // one, the rows are read into a list once.
                return (Filtro != null) ? retorno.Where(Filtro) : retorno.ToList();
            }
        }

        private Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        public ListaContabilista()
        {
            Principal.HoraInicioCarga = DateTime.Now;

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
 
            var novasColunas = new List<DataGridColumn>
            {
                new ColunaTexto(Titulo, new Binding("nome_contabilista"), 0.2,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Numero do Registro", new Binding("nume_registro"), 0.8,AlinhamentoColuna.Esquerda)
            };

            // Colecao is read once here, before any Filtro is set.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, novasColunas)
            {
                 TipoTelaDetalhe = typeof(DetalheContabilista)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            var mensagem = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // Any non-empty message from SolicitarExclusao cancels the deletion and is shown in
            // orange.
            if (mensagem != "")
            {
                MensagemAlerta.Exibe(mensagem, CorFundo.Laranja, 0);
                return;
            }

            if (MensagemAlerta.ConfirmaExclusao("o Contabilista selecionado"))
            {
                (ListaBaseTela.Contexto as RalritorEntidades).fiscal_contabilista.DeleteObject((fiscal_contabilista)ListaBaseTela.ItemSelecionado);
                ListaBaseTela.Contexto.SaveChanges();
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.Verde, 0);
            }
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text is trimmed and upper-cased, and names are upper-cased before comparing.
            // Names holding that text in any case match.
            var textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var nome = ((fiscal_contabilista)o).nome_contabilista;
            // Whitespace-only text counts as empty and matches every row. For example, " ana "
            // becomes "ANA", which matches "Mariana". Accents are not removed.
            return string.IsNullOrWhiteSpace(textoPesquisa) || nome.ToUpper().Contains(textoPesquisa);
        }
        public void AbrePesquisaComposta()
        {
        }
    }
}
