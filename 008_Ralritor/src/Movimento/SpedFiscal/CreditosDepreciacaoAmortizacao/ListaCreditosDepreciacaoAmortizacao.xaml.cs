/*
 * Shows credit records in a searchable list built on ListaBase, with its own data context opened
 * from the login connection string. Rows are read in code order, and the detail screen type is
 * registered for opening items. A deletion passes through the global exclusion rules and a
 * confirmation prompt, and is then saved at once on the list's context. AplicaPesquisa matches the
 * search text against the asset description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium.Controles;
using System.Windows;
using Titanium;
using Titanium.Utilitarios;
using Ralritor;

namespace Ralritor.Movimento.SpedFiscal.CreditosDepreciacaoAmortizacao
{
   public class ListaCreditosDepreciacaoAmortizacao : UserControl, Titanium.Controles.ILista
   {

      private const String Titulo = "Crédito sobre Depreciação/Amortização de Bens do Imobilizado";
      public RalritorEntidades Contexto;
      public Enum PermissaoTela { get => Permissoes.Ralritor_Movimento_SpedContribuicoes_CreditosPisCofinsTL; }

      #region Campos

        private ListaBase listaBaseTela;
        public ListaBase ListaBaseTela
       {
           get { return listaBaseTela; }
           private set { listaBaseTela = value; }
       }
        /// <summary>
        /// Each read runs a fresh ordered query. With no filter the result is copied into a list;
        /// otherwise a lazily filtered sequence is returned.
        /// </summary>
        public IEnumerable<object> Colecao
        {
           get 
           {
              var listaOrdenada = Contexto.fiscal_cred_depreciacao_amortizacao.OrderBy(p => p.codi_cred_depreciacao_amortizacao);
              return Filtro == null ? listaOrdenada.ToList() : listaOrdenada.Where(Filtro); 
           }
        }
        private Func<object, bool> filtro;
        public Func<object, bool> Filtro
        {
           get { return filtro; }
           set { filtro = value; }
        }
      #endregion

        public ListaCreditosDepreciacaoAmortizacao()
       {
        this.Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
        // Binding paths must match the entity property names exactly, and the n2 format shows two
        // decimals.
        List<DataGridColumn> grade = new List<DataGridColumn>()
        {
           new ColunaTexto("Nº Lançto", new Binding("codi_cred_depreciacao_amortizacao"), 0.2,AlinhamentoColuna.Direita),
           new ColunaTexto("Data", new Binding("data_operacao") { StringFormat = "{0:d}" }, 0.2),
           new ColunaTexto("Descrição do Bem", new Binding("desc_bem_imobilizado"), 0.8,AlinhamentoColuna.Esquerda),
           new ColunaTexto("Valor Operação", new Binding("valo_operacao") { StringFormat = "n2" }, 0.3,AlinhamentoColuna.Direita),
           new ColunaTexto("B.C Pis/Cofins", new Binding("valo_bc_pis_cofins") { StringFormat = "n2" }, 0.3,AlinhamentoColuna.Direita),
           new ColunaTexto("Valor Pis", new Binding("valo_pis") { StringFormat = "n2" }, 0.3,AlinhamentoColuna.Direita),
           new ColunaTexto("Valor Cofins", new Binding("valo_cofins") { StringFormat = "n2" }, 0.3,AlinhamentoColuna.Direita),
        };
            // Colecao is read here while Filtro is still null, so the list starts from the full
            // ordered set.
            this.ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, grade) { TipoTelaDetalhe = typeof(DetalheCreditosDepreciacaoAmortizacao) };
            this.ListaBaseTela.ExcluiSelecionado+=new EventHandler(ListaBaseExcluiSelecionado);
            this.AddChild(ListaBaseTela);
       }
		 
      private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
       {
          // Any non-empty message from the registered exclusion rules cancels the delete before
          // the user is asked to confirm.
          String msgRetorno = GerenciadorExclusao.SolicitarExclusao(this.ListaBaseTela.ItemSelecionado);
          if (msgRetorno != "")
          {
             MensagemAlerta.Exibe(msgRetorno, CorFundo.Vermelho);
             return;
          }

          if (!MensagemAlerta.ConfirmaExclusao("o lançamento selecionado"))
             return;
               
          (this.listaBaseTela.Contexto as RalritorEntidades).fiscal_cred_depreciacao_amortizacao.DeleteObject((fiscal_cred_depreciacao_amortizacao)this.ListaBaseTela.ItemSelecionado);
          this.ListaBaseTela.Contexto.SaveChanges();
          MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso");
      }

        public Boolean AplicaPesquisa(object o)
        {
           // An empty search shows every row. Otherwise both texts lose their accents, and the
           // comparison is an ordinal, case-sensitive substring test.
           if (String.IsNullOrEmpty(this.ListaBaseTela.TextoPesquisa))
              return true;
           string textoPesquisa=TrataString.RemoveAcentos(this.ListaBaseTela.TextoPesquisa);
           string desc_bem_imobilizado = TrataString.RemoveAcentos(((fiscal_cred_depreciacao_amortizacao)o).desc_bem_imobilizado);
           return desc_bem_imobilizado.Contains(textoPesquisa);
        }

        public void AbrePesquisaComposta()
        {
        }
      

   }
}
