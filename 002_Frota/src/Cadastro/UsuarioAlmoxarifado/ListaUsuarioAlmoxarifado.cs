/*
 * Shows the warehouse users from the Frota database in a grid with five columns, ordered by name.
 * The constructor opens one entity context, builds the rows through Colecao and hands both, with
 * the columns, to a ListaBase that is added as this control's content. Deleting a selected row
 * runs through an exclusion check, a confirmation and a save on the list's context, and
 * AplicaPesquisa matches rows by a name fragment.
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

namespace Frota.Cadastro.UsuarioAlmoxarifado
{
    /// <summary>
    /// Exibe uma lista dos usuários que já foram cadastrados no usuário_almoxarifado
    /// </summary>
    public class ListaUsuarioAlmoxarifado : UserControl, ILista
    {
        private const string Titulo = "Usuários do Almoxarifado";

        #region ILista

        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Frota_Movimento_Saida_Peca_Para_VeiclosMaquinasTL;
            }
        }

        public ListaBase ListaBaseTela { get; private set; }

        #endregion ILista

        public FrotaEntidades Contexto;

        public IEnumerable<object> Colecao
        {
            get
            {
                // Without a filter the ordered query runs and is copied into a list. With one,
                // Filtro is a plain delegate, so the rows are read in name order and then filtered
                // in memory, lazily, each time the result is enumerated.
                var consulta = Contexto.frota_usuario_almoxarifado.OrderBy(p => p.nome_usuario_almoxarifado);
                if (Filtro != null)
                    return consulta.Where(Filtro);

                return consulta.ToList();
            }
        }

        public Func<object, bool> Filtro { get; set; }

        public ListaUsuarioAlmoxarifado()
		{
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);
            // Column widths are fractions: 0.13 + 0.40 + 0.05 + 0.20 + 0.20 = 0.98. The two date
            // columns use the short date format "{0:d}".
            List<DataGridColumn> colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Código", new Binding("codi_usuario_almoxarifado") {}, 0.13, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Nome do Usuário Almoxarifado", new Binding("nome_usuario_almoxarifado") {}, 0.40, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Tipo", new Binding("tipo_usuario") {}, 0.05, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Início de Atividade", new Binding("data_inicio_atividade") { StringFormat = "{0:d}" } , 0.20, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fim de Atividade", new Binding("data_final_atividade") { StringFormat = "{0:d}" } , 0.20, AlinhamentoColuna.Esquerda)
            };
            // Colecao is read here while Filtro is still null, so ListaBase receives the
            // materialized list.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalheUsuarioAlmoxarifado)
            };
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
		}

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // Any non-empty message from the exclusion check stops the deletion before the user is
            // asked to confirm.
            string msg = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (msg != "")
            {
                MensagemAlerta.Exibe(msg, CorFundo.Roxa);
                return;
            }
            frota_usuario_almoxarifado usuario_almoxarifado = (frota_usuario_almoxarifado)ListaBaseTela.ItemSelecionado;
            if (!MensagemAlerta.ConfirmaExclusao("o Usuário " + usuario_almoxarifado.nome_usuario_almoxarifado)) return;
            (ListaBaseTela.Contexto as FrotaEntidades).frota_usuario_almoxarifado.DeleteObject((frota_usuario_almoxarifado)ListaBaseTela.ItemSelecionado);
            // DeleteObject only marks the row as deleted; this SaveChanges is what removes it from
            // the database.
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Usuário " + usuario_almoxarifado.nome_usuario_almoxarifado + " excluído com sucesso", CorFundo.Verde);
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the name are both upper-cased, so the match ignores case.
            // Blank or whitespace-only text matches every row.
            string trecho_texto = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // The cast throws if the row is not a frota_usuario_almoxarifado.
            string nome_usuario_almoxarifado = ((frota_usuario_almoxarifado)o).nome_usuario_almoxarifado.ToUpper();
            // For example, a search of " joa " becomes "JOA" and matches a name such as "Joana",
            // which is compared as "JOANA".
            return string.IsNullOrWhiteSpace(trecho_texto) || nome_usuario_almoxarifado.Contains(trecho_texto);
        }
    }
}
