/*
 * Lists tire positions by description in a ListaBase, highest code first, and opens
 * DetalhePosicaoPneu for details. Rows come from Colecao and are narrowed in memory when Filtro is
 * set. Typed searches go through AplicaPesquisa, an upper-cased substring test on the description.
 * Deleting asks GerenciadorExclusao whether the position is in use, asks for confirmation, and
 * only then deletes and saves through the list's context, reporting the position's code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Cadastro.ControlePneu.PosicaoPneu
{
    public class ListaPosicaoPneu : UserControl, ILista
    {
        private const String Titulo = "Posicão dos Pneus";

        public FrotaEntidades Contexto;

        public Enum PermissaoTela
        {
            get { return Permissoes.Frota_Cadastro_PosicaoPneuTL; }
        }

        #region ILista

        ListaBase listaBase;

        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<Object> Colecao
        {
            get
            {
                // Both orderings use the same key, so rows come out with the highest code first.
                IOrderedQueryable<frota_posicao_pneu> novaColecao = Contexto.frota_posicao_pneu
                    .OrderByDescending(p => p.codi_posicao_pneu)
                    .OrderByDescending(p => p.codi_posicao_pneu);

                // The object predicate makes Where run in memory over every fetched row, lazily,
                // each time the result is enumerated.
                if (Filtro != null)
                {
                    return novaColecao.Where(Filtro);
                }
                else
                {
                    // Materialized at once when unfiltered.
                    return novaColecao.ToList();
                }
            }
        }

        private Func<object, bool> filtro;

        public Func<object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }
        #endregion

        public ListaPosicaoPneu()
        {
            // Created before ListaBase, whose constructor receives Colecao read from this context.
            Contexto = new FrotaEntidades(Login.ConexaoStringFrota);

            //Colunas
            List<DataGridColumn> colunas = new List<DataGridColumn>()
        {
            new ColunaTexto("Descrição", new System.Windows.Data.Binding("desc_posicao_pneu"), 0.6, AlinhamentoColuna.Esquerda)
        };

            //Mostra a lista
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {
                TipoTelaDetalhe = typeof(DetalhePosicaoPneu),
            };


            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            this.AddChild(ListaBaseTela);
        }

        void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            // A direct cast, so a selected item that is not a position throws
            // InvalidCastException.
            frota_posicao_pneu posicao_pneuSelecionado = (frota_posicao_pneu)listaBase.ItemSelecionado;

            #region Verifica se pode exclui no Cadastro
            // An empty message means the position may be deleted; anything else is shown in red
            // and stops the deletion.
            string mensagemJaUtilizado = GerenciadorExclusao.SolicitarExclusao(posicao_pneuSelecionado);
            if (mensagemJaUtilizado != "")
            {
                MensagemAlerta.Exibe(mensagemJaUtilizado, CorFundo.Vermelha);
                return;
            }
            #endregion
            #region Verifica se realmente deseja Excluir
            if (!MensagemAlerta.ConfirmaExclusao("a posicao do pneu nº " + posicao_pneuSelecionado.codi_posicao_pneu)) return;
            #endregion
            #region Exclui a posição selecionada
            (listaBase.Contexto as FrotaEntidades).frota_posicao_pneu.DeleteObject((frota_posicao_pneu)listaBase.ItemSelecionado);
            // Persists the deletion that DeleteObject only marked in the context.
            listaBase.Contexto.SaveChanges();
            #endregion

            // The code is read from the local reference taken before deletion.
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Documento nº " + posicao_pneuSelecionado.codi_posicao_pneu + " excluída com sucesso");
        }

        public bool AplicaPesquisa(object o)
        {
            // The search text and the description are both upper-cased before matching.
            // Accents are not removed.
            string textoPesquisa = ListaBaseTela.TextoPesquisa.Trim().ToUpper();
            // A null description counts as empty, so such rows match only a blank search.
            string codigoPesquisado = (((frota_posicao_pneu)o).desc_posicao_pneu ?? "").ToUpper();
            return string.IsNullOrWhiteSpace(textoPesquisa) ||
                codigoPesquisado.Contains(textoPesquisa);
        }

        /// <summary>
        /// Does nothing; no composite filter window is configured for this list.
        /// </summary>
        public void AbrePesquisaComposta()
        {  }
    }
}
