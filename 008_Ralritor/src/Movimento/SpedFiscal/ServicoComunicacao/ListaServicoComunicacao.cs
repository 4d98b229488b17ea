/*
 * Lists the logged-in company's communication-service invoices in a generic list screen, opens
 * DetalheServicoComunicacao for details and handles deletion itself. The constructor creates its
 * own context, defines the grid columns and passes Colecao to ListaBase. It then assigns any
 * invoice that has no company to the logged-in company and saves. RegraExclusao registers a check
 * that blocks deleting a relationship while it is still the supplier on one of these invoices.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.SpedFiscal.ServicoComunicacao
{
    public class ListaServicoComunicacao : UserControl, ILista
    {
        private const string Titulo = "NFs de Serviço de Comunicação/Telecomunicação";
        public RalritorEntidades Contexto;
        public System.Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_SpedFiscal_ServicoComunicacaoTL; } }
        private ListaBase listaBaseSaida;
        public ListaBase ListaBaseTela { get => listaBaseSaida; private set => listaBaseSaida = value; }
        /// <summary>
        /// The company filter and the ordering run in the database query. When Filtro is set, it is
        /// applied in memory by Enumerable.Where and the result stays lazy, so the query runs again
        /// on each enumeration. Without a filter, the rows are loaded once into a list.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                IEnumerable<object> lista = Contexto.fiscal_nf_comunicacao.Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa).OrderBy(p => p.codi_nf_comunicacao);
                return Filtro != null ? lista.Where(Filtro) : lista.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }

        public ListaServicoComunicacao()
        {
            Contexto = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Nº da NF", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("nume_documento")
                }, 0.2, AlinhamentoColuna.Centro),
                new ColunaTexto("Data de Emissão", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("data_emissao"),
                    StringFormat = "{0:d}"
                }, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Data do Entrada", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("data_entrada"),
                    StringFormat = "{0:d}"
                }, 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fornecedor", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("geral_relacionamento.nome_razao_social")
                }, 0.6, AlinhamentoColuna.Direita),
                new ColunaTexto("Valor ICMS", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("valo_icms"),
                    StringFormat = "c2"
                }, 0.3, AlinhamentoColuna.Centro),
                new ColunaTexto("Valor Total", new System.Windows.Data.Binding
                {
                    Path = new PropertyPath("valo_total_documento"),
                    StringFormat = "c2"
                }, 0.3, AlinhamentoColuna.Centro)
            };
            // Colecao is read here while Filtro is still null, so the list starts from a loaded
            // snapshot.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheServicoComunicacao),
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
            // Rows with no company are updated in one pass and saved together, and only when at
            // least one such row exists.
            if (Contexto.fiscal_nf_comunicacao.Any(p => p.codi_empresa == null))
            {
                Contexto.fiscal_nf_comunicacao.Where(p => p.codi_empresa == null).ToList()
                    .ForEach(q =>
                    q.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa
                    );
                Contexto.SaveChanges();
            }
        }
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message from the registered exclusion rules blocks the delete and is
            // shown instead.
            var exclusao = Titanium.Utilitarios.GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (exclusao != "")
            {
                MensagemAlerta.Exibe(exclusao, CorFundo.Vermelho);
                return;
            }
            if (!MensagemAlerta.ConfirmaExclusao("o Serviço selecionado ")) return;
            (ListaBaseTela.Contexto as RalritorEntidades).fiscal_nf_comunicacao.DeleteObject(ListaBaseTela.ItemSelecionado as fiscal_nf_comunicacao);
            // The deletion reaches the database only on this save; declining the confirmation
            // returns before the context is touched.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text is trimmed and upper-cased, but the document number is compared as
            // stored. An empty search matches every row; otherwise any number that contains the
            // text matches.
            var textoComparar = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            var itemLista = (o as fiscal_nf_comunicacao).nume_documento;
            return string.IsNullOrWhiteSpace(textoComparar)
                || itemLista.Contains(textoComparar);
        }

        public void AbrePesquisaComposta()
        {
        }
    }
    public class RegraExclusao : Titanium.Utilitarios.RegraExclusaoCreator
    {
        /// <summary>
        /// Each construction adds one more rule to the shared list in GerenciadorExclusao.
        /// </summary>
        public RegraExclusao()
        {
            Titanium.Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(itemAVerificar =>
            {
                // This rule never blocks objects that are not relationships.
                if (!(itemAVerificar is Titanium.geral_relacionamento)) return "";
                var relacionamento = itemAVerificar as Titanium.geral_relacionamento;
                var erro = "";
                // Opens a separate context for each check.
                var banco = new RalritorEntidades(Titanium.Login.ConexaoStringRalritor);
                // The loop overwrites the message on each match, so it names the last invoice
                // enumerated. With no match, the empty string lets the delete go ahead.
                foreach (var nf in banco.fiscal_nf_comunicacao.Where(p => p.codi_relacionamento == relacionamento.codi_relacionamento))
                    erro = "Este Relacionamento é Fornecedor na NF de Comunicação nº " + nf.nume_documento;
                return erro;
            }
            );
        }

    }
}
