/*
 * Lists recurrence contracts in a ListaBase grid ordered by corporate name, with columns for
 * contact, billing channels, recurrence type, due day and month, seller and value. The constructor
 * creates the entity context in a static field that the NFS-e selection window also reads, so this
 * list has to be built before that window is used. Rows whose relationship is missing or inactive
 * are painted red. Two extra buttons open the NFS-e and recurrence-generation dialogs modally.
 * Deletion removes a contract's items before the contract itself and saves at once. AplicaPesquisa
 * matches the search text against the names and the billing e-mail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using MouseKeyboardLibrary;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.ContratoRecorrencia
{
    public class ListaContratoRecorrencia : UserControl, ILista
    {
        #region Atributos
        private const string Titulo = "Contratos de Recorrência";
        /// <summary>
        /// The field is static so other windows in this namespace reach the same context; it is
        /// replaced each time a list is constructed.
        /// </summary>
        public static RalritorEntidades Contexto;
        #endregion

        #region Propriedades
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Movimento_Contrato_De_Recorrencia_TL; } }
        public ListaBase ListaBaseTela { get; private set; }
        public IEnumerable<object> Colecao
        {
            get
            {
                // Filtro is a Func, so Where here filters in memory and lazily after the ordered
                // query runs. Without a filter, ToList materialises the result at once.
                var resultado = Contexto.ralritor_contrato_recorrencia.OrderBy(p => p.geral_relacionamento.nome_razao_social);
                return Filtro != null ? resultado.Where(Filtro) : resultado.ToList();
            }
        }
        public Func<object, bool> Filtro { get; set; }


        #endregion

        #region Construtor
        public ListaContratoRecorrencia()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // The Vendedor column binds the whole contract ("."), so its converter receives the
            // entity rather than a single field.
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Razão Social", new Binding("geral_relacionamento.nome_razao_social"),0.37),
                new ColunaTexto("Nome Fantasia", new Binding("geral_relacionamento.nome_fantasia"),0.40),
                new ColunaTexto("Contato", new Binding("nome_destinatario"),0.15),
                new ColunaTexto("Whats",
                    new Binding("nume_whatsapp_cobranca")
                    {
                        Converter = new ConversorNumTelefone()
                    },0.15),
                new ColunaTexto("e-mail", new Binding("mail_cobranca"), 0.25),
                new ColunaTexto("Ativo",
                    new Binding("geral_relacionamento.stat_ativo")
                    {
                        Converter = new ConversorIntSimNao()
                    },0.1, AlinhamentoColuna.Centro),
                new ColunaTexto("Recorrência",
                    new Binding("tipo_recorrencia")
                    {
                        Converter = new ConversorMensalAnual()
                    },0.15),
                new ColunaTexto("Dia", new Binding("data_dia_vencimento"),0.05, AlinhamentoColuna.Centro),
                new ColunaTexto("Mês", new Binding("data_mes_vencimento"),0.05, AlinhamentoColuna.Centro),
                new ColunaTexto("Vendedor",
                    new Binding(".")
                    {
                        Converter = new ConversorNomeVendedorRecorrencia()
                    },0.15),
                new ColunaTexto("Valor", new Binding("valo_recorrencia"){StringFormat="{0:n2}"},0.15,AlinhamentoColuna.Direita)
            };

            #region ListaBase
            // Colecao is read here while Filtro is still null, so ListaBase receives a
            // materialised list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheContratoRecorrencia)
            };
            #endregion

            ListaBaseTela.GridPesquisa.LoadingRow += (o, args) =>
            {
                if (args == null)
                    return;
                // A contract with no relationship, or with an inactive one, gets white text on red
                // so it stands out in the grid.
                var contrato = args.Row.DataContext as ralritor_contrato_recorrencia;
                if (contrato != null)
                    if (contrato.geral_relacionamento == null || !contrato.geral_relacionamento.stat_ativo)
                    {
                        args.Row.Foreground = Brushes.White;
                        args.Row.Background = Brushes.Red;
                    }
            };

            ListaBaseTela.AdicionaNovoBotaoOperacao("NFS-e", "Ctrl N", FiltrarNfseButton_Click, ListaBase.AlinhamentoBotao.Direita);
            ListaBaseTela.AdicionaNovoBotaoOperacao("Financeiro", "Ctrl F", FiltrarRecorrenciaButton_Click, ListaBase.AlinhamentoBotao.Direita);

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            AddChild(ListaBaseTela);
        }
        #endregion

        #region Métodos
        private void FiltrarNfseButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoNfse = new SelecaoNfseRecorrencia { Owner = Window.GetWindow(this) };
            selecaoNfse.ShowDialog();
        }
        private void FiltrarRecorrenciaButton_Click(object sender, RoutedEventArgs e)
        {
            var selecaoRegistros = new SelecaoGerarRecorrencia { Owner = Window.GetWindow(this) };
            selecaoRegistros.ShowDialog();
        }
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A non-empty message from SolicitarExclusao means the deletion is refused. The
            // message is shown and nothing is deleted.
            String excluir = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (excluir != "")
            {
                MensagemAlerta.Exibe(excluir, CorFundo.Vermelho, 0);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Contrato selecionado")) return;

            var cntr = ListaBaseTela.ItemSelecionado as ralritor_contrato_recorrencia;
            // The items are copied with ToList because DeleteObject takes each one out of the
            // contract's item collection, and that collection must not change while it is being
            // enumerated. Children are deleted before the parent, and a single SaveChanges commits
            // both.
            foreach (var item in cntr.ralritor_contrato_recorrencia_item.ToList())
            {
                Contexto.ralritor_contrato_recorrencia_item.DeleteObject(item);
            }
            Contexto.ralritor_contrato_recorrencia.DeleteObject(cntr);
            Contexto.SaveChanges();

            MensagemAlerta.Exibe("Item excluído com sucesso", CorFundo.Verde, 0);
        }
        public bool AplicaPesquisa(object o)
        {
            // An empty search box accepts every row.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;

            string filtro = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            var item = o as ralritor_contrato_recorrencia;
            // A contract without a relationship contributes no names, only its e-mail if it has
            // one. Example: fantasy name "Casa", corporate name "Casa Ltda" and e-mail "a@b" give
            // "CASA_CASA LTDA_A@B", so the search text "LTDA" matches.
            string nomeRazao = item.geral_relacionamento == null ? "" : item.geral_relacionamento.nome_fantasia + "_" +
                      item.geral_relacionamento.nome_razao_social;
            // The e-mail and the names are uppercased before the match, as the search box is.
            if (!string.IsNullOrEmpty(item.mail_cobranca)) nomeRazao += "_" + item.mail_cobranca.ToUpper();

            return TrataString.RemoveAcentos(nomeRazao).ToUpper().Contains(filtro);
        }
        #endregion
    }
}
