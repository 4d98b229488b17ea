/*
 * Lists carriers in a ListaBase grid with code, name and three phone columns, and sets
 * DetalheTransportadoras as the detail screen and a report window type. It uses the given context
 * or a new one built from the login connection string. Deletion asks GerenciadorExclusao for a
 * blocking reason, then asks for confirmation, then deletes and saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Transportadoras {
    public class ListaTransportadoras : UserControl, ILista {
        public Enum PermissaoTela => Permissoes.Titanium_Cadastro_TransportadoresTL;
        public ListaBase ListaBaseTela { get; private set; }
        public TitaniumEntidades Contexto;
        /// <summary>
        /// Read in the constructor while Filtro is still null, so ListaBase receives a ToList
        /// snapshot. A read with a filter set yields a lazily filtered sequence instead.
        /// </summary>
        public IEnumerable<object> Colecao => (Filtro !=null ) ? Contexto.geral_transportadora.Where(Filtro) : Contexto.geral_transportadora.ToList();
        public Func<object, bool> Filtro { get; set; }
        private const string Titulo = "Transportadoras";

        public ListaTransportadoras(TitaniumEntidades contexto = null) {
            Contexto = contexto ?? new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn> {
                new ColunaTexto("Código", new Binding("codi_transportadora"), 0.13, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Nome da Transportadora", new Binding("nome_transportadora"), 0.35, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Telefone Primário", new Binding("fone_primario"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Telefone Secundario", new Binding("fone_secundario"), 0.2, AlinhamentoColuna.ESQUERDA),
                new ColunaTexto("Telefone Celular", new Binding("fone_celular"), 0.2, AlinhamentoColuna.ESQUERDA)
            };
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas) {
                TipoJanelaRelatorio = typeof(Transportadoras.Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheTransportadoras)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e) {
            var probExclusao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            // An empty string means nothing blocks deletion. Any other text is the reason shown.
            if (probExclusao != "") {
                MensagemAlerta.Exibe(probExclusao, CorFundo.VERMELHO);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o item selecionado")) return;
            ((TitaniumEntidades)ListaBaseTela.Contexto).geral_transportadora.DeleteObject((geral_transportadora)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.ROXO);
        }

        public void AbrePesquisaComposta() {
        }

        /// <summary>
        /// A blank search accepts every carrier. For example, " trans " matches "TRANSPORTES SUL".
        /// </summary>
        public bool AplicaPesquisa(object o) {
            var pesquisa = ListaBaseTela.TextoPesquisa;

            // The search text is trimmed and upper-cased, as the name is for the match.
            return string.IsNullOrWhiteSpace(pesquisa) ||
                   ((geral_transportadora)o).nome_transportadora.ToUpper().Contains(pesquisa.Trim().ToUpper());
        }
    }
}
