/*
 * Lists card brands in a ListaBase sorted by name, with columns, search parameters, a
 * detail-screen type and a delete handler. All of them use one CashEntidades context created by
 * the constructor. The delete path asks GerenciadorExclusao first, then asks the user to confirm,
 * and only then deletes and saves.
 */
namespace Cash.Cadastro.BandeiraCartao
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Controls;
    using System.Windows.Data;

    using Titanium;
    using Titanium.Controles;
    using Titanium.Utilitarios;

    public class ListaBandeiraCartao: UserControl,
        ILista {
        private const string Titulo = "Bandeiras de Cartão";

        public CashEntidades Contexto;

        /// <summary>
        /// Permission value tied to this list screen.
        /// </summary>
        public Enum PermissaoTela {
            get {
                return Cash.Permissoes.Cash_Movimento_BandeiraCartaoTL;
            }
        }

        public ListaBase ListaBaseTela { get; private set; }

        public IEnumerable<object> Colecao {
            get {
                // The sort is part of the database query; the name filter is applied only in
                // memory.
                IOrderedQueryable<cash_bandeira_cartao> contexto = this.Contexto.cash_bandeira_cartao.OrderBy(p => p.nome_bandeira_cartao);
                // When a filter is set, Where takes a Func, so LINQ to Objects filters the sorted
                // query lazily and re-runs it on each enumeration. When no filter is set, the rows
                // are loaded into a list at once.
                return this.Filtro != null ? contexto.Where(this.Filtro) : contexto.ToList<object>();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaBandeiraCartao() {
			// This is the context that ListaBase receives and that the delete handler later saves
			// through.
			this.Contexto = new CashEntidades(Login.ConexaoStringCash);
            // Each Binding path names a cash_bandeira_cartao property, so renaming an entity
            // property breaks its column silently.
            var colunas = new List<DataGridColumn>{
                                                      new ColunaTexto("Código", new Binding("codi_bandeira_cartao"),
                                                                      0.10, AlinhamentoColuna.Left),
                                                      new ColunaTexto("Nome", new Binding("nome_bandeira_cartao"),
                                                          0.30, AlinhamentoColuna.Left),
                                                      new ColunaTexto("CNPJ", new Binding("nume_cnpj"),
                                                          0.15, AlinhamentoColuna.Left),
                                                      new ColunaTexto("Dias de prazo para débito",
                                                                      new Binding("dias_prazo_debito"), 0.20, AlinhamentoColuna.Center),
                                                      new ColunaTexto("Dias de prazo para crédito",
                                                                      new Binding("dias_prazo_credito"), 0.20, AlinhamentoColuna.Center),
                                                      new ColunaTexto("Taxa de Débito",
                                                                      new Binding("taxa_debito"), 0.20, AlinhamentoColuna.Center),
                                                      new ColunaTexto("Taxa de Crédito",
                                                                      new Binding("taxa_credito"), 0.20, AlinhamentoColuna.Center),
                                                      new ColunaTexto("Prioridade", new Binding("indi_prioridade"),
                                                          0.05, AlinhamentoColuna.Right),
                                                  };

            // Colecao is read here, while Filtro is still null, so ListaBase gets an
            // already-loaded list. TipoTelaDetalhe names the detail type, whose constructor takes
            // the context and the item.
            this.ListaBaseTela = new ListaBase(Titulo, this.Contexto, this.Colecao, colunas){
                TipoTelaDetalhe = typeof(DetalheBandeiraCartao)
            };

            this.ListaBaseTela.AdicionaParametroPesquisa("Nome", "nome_bandeira_cartao", null);
            this.ListaBaseTela.AdicionaParametroPesquisa("Código", "codi_bandeira_cartao", "A");

            // Deletion is driven from ListaBase's delete action through this event.
            this.ListaBaseTela.ExcluiSelecionado += this.ListaBaseExcluiSelecionado;

            this.AddChild(this.ListaBaseTela);
        }

        /// <summary>
        /// Any non-empty message from SolicitarExclusao blocks the delete and is shown as an error.
        /// An empty string means the item may be removed. Only after the user confirms is the
        /// object marked deleted and SaveChanges called.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e) {
            var item = (cash_bandeira_cartao)this.ListaBaseTela.ItemSelecionado;
            var msgExclusao = GerenciadorExclusao.SolicitarExclusao(item);
            if (msgExclusao != "") {
                MensagemAlerta.Exibe(msgExclusao, CorFundo.Erro);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("a Bandeira selecionada "))
                return;

            var contexto = this.ListaBaseTela.Contexto as CashEntidades;
            // The selected item is cast again here; the local item from above holds the same
            // object.
            contexto.cash_bandeira_cartao.DeleteObject((cash_bandeira_cartao)this.ListaBaseTela.ItemSelecionado);

            this.ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Bandeira excluída com sucesso", CorFundo.Alerta);
        }

        /// <summary>
        /// An empty or whitespace search accepts every row. For example, " visa " becomes "VISA",
        /// which matches a name like "Visa Electron". Only the name is checked, not the code.
        /// </summary>
        public bool AplicaPesquisa(object o) {
            // Search text is trimmed and upper-cased, and so is the name; a null name throws.
            var pesquisa = this.ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var item = (cash_bandeira_cartao)o;

            var nome = item.nome_bandeira_cartao;

            return string.IsNullOrWhiteSpace(pesquisa) || nome.ToUpper().Contains(pesquisa);
        }

        public void AbrePesquisaComposta() {
        }
    }
}
