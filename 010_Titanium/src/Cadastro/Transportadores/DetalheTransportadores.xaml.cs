/*
 * Implements the carrier/freighter screens on top of shared frames. DetalheTransportadores points
 * a static collection view at the item being edited and places its grid inside a DetalheBase.
 * ListaTransportadores gives ListaBase a name-ordered query, columns and search fields, and
 * handles deletion. It first asks GerenciadorExclusao for a blocking message, then asks for
 * confirmation, then deletes and saves. RegraExclusao adds a check to that manager's rule list
 * that reports when a carrier company is still referenced by a transportador.
 */
using System;
using System.Linq;

using System.Windows.Controls;
using System.Windows;
using System.Collections.Generic;
using System.Data.Entity;
using System.Windows.Data;


using Titanium.Controles;


namespace Titanium.Cadastro.Transportadores
{
   /// <summary>
   /// Detail screen; the constructor builds everything, so each opening needs a new instance.
   /// </summary>
   public class DetalheTransportadores : UserControl
   {
      // ================================================================================================
      // CARTUCHOS da classe
      // ================================================================================================
      private const String Titulo = "Transportador/Freteiro";
      GridDetalheTransportadores detalhe;
      /// <summary>
      /// Static, so every new detail screen replaces the view that earlier instances and
      /// DetalheBase were given.
      /// </summary>
      public static BindingListCollectionView View;
      DetalheBase detalheBase;

      // ================================================================================================
      // CONSTRUTORES
      // ================================================================================================
      public DetalheTransportadores(TitaniumEntidades contexto, Object ItemEdicao )
      {

         //====================================================================================================
         // PARLE COM O BANCO DE DADOS
         //====================================================================================================
         View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.geral_transportador);
          // Makes the item being edited the view's current item before DetalheBase receives the
          // view.
          View.MoveCurrentTo(ItemEdicao);

         //====================================================================================================
         // INICIA TELA DETALHE
         //====================================================================================================
          detalhe = new GridDetalheTransportadores(contexto);
          // Common frame that supplies the title, the data area and the insert/view modes.
          detalheBase = new DetalheBase();

         //====================================================================================================
         // CONFIGURA A TELA DETALHE BASE DA PARTE COMUM ( SEMPRE AS MESMAS PARTES)
         //====================================================================================================
          this.AddChild(detalheBase);
          // The carrier grid goes into the frame's data area, then the title and the context/view
          // are set. Only after that does the frame start in insert mode (no item) or view mode
          // (existing item).
          detalheBase.GridDetalheDados.Children.Add(detalhe);
          detalheBase.Titulo = Titulo;
          detalheBase.inicializaBanco(contexto, View);

           //====================================================================================================
         // EXIBE A TELA DE DETALHES
         //====================================================================================================
          if (ItemEdicao == null)
              detalheBase.iniciaInsercao(null);
          else
              detalheBase.iniciaVisualizacao(ItemEdicao);
      }
   }

   /// <summary>
   /// List screen; implements ILista so the shell can read its permission, its ListaBase and its
   /// filter.
   /// </summary>
   public class ListaTransportadores : UserControl, ILista
   {

      private const String Titulo = "Transportadores/Freteiros";
      public TitaniumEntidades Contexto;
      private ListaBase wc;
      public Enum PermissaoTela
      {
         get
         {
            // Permission key for this list screen, returned the same on every read.
            return Permissoes.Titanium_Cadastro_TransportadoresTL;
         }
      }

      public ListaBase ListaBaseTela
      { get { return wc; } private set { wc = value; } }

      // ================================================================================================
      // PROPRIEDADES DA LISTA
      // ================================================================================================
      public IEnumerable<Object> Colecao
      {
         get
         {
            // Builds a fresh query on each read, ordered by carrier name.
            var colecao = from p in Contexto.geral_transportador orderby p.nome_transportador select p;
            // With no filter the rows are loaded into a list at once. With a filter, the Func is
            // applied in memory and the database is read only when the result is enumerated. The
            // constructor reads this before any filter can be set, so ListaBase starts with the
            // full, unfiltered list.
            return this.Filtro == null ? colecao.ToList() : colecao.Where(Filtro);
         }
      }

      /// <summary>
      /// Default is null, which the Colecao getter treats as "no filter".
      /// </summary>
      Func<Object, bool> filtro;
      public Func<Object, bool> Filtro
      {
        get { return filtro; }
        set { filtro = value; }
      }

     // ================================================================================================
      // CONSTRUTORES
      // ================================================================================================
		public ListaTransportadores(TitaniumEntidades contexto = null)
		{
         //====================================================================================================
         // PARLE COM O BANCO DE DADOS
         //====================================================================================================
        Contexto = contexto ?? new TitaniumEntidades(Login.ConexaoStringTitanium);

         // ====================================================================================================
         // INICIA COLUNAS DA TELA DE LISTA
         // ====================================================================================================
         List<DataGridColumn> colunasLista = new List<DataGridColumn>
                    {
                new Utilitarios.ColunaTexto("Nome do Transportador", new Binding("nome_transportador"), .35, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("CPF", new Binding("nume_cpf"){Converter = new Titanium.Utilitarios.ConversorCpf()}, .15, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("Placa", new Binding("plac_veiculo"), .15, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("Caminhão", new Binding("mode_veiculo") , .3, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("Telefone Primário", new Binding("fone_primario") , .2, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("Telefone Secundario", new Binding("fone_secundario"), .2, Utilitarios.AlinhamentoColuna.ESQUERDA) ,
                new Utilitarios.ColunaTexto("Telefone Celular", new Binding("fone_celular") , .2, Utilitarios.AlinhamentoColuna.ESQUERDA)
                    };


            // ====================================================================================================
            // CONFIGURAÇÃO DA CLASSE LISTA BASE OU SEJA A PARTE FIXA E COMUM SEMPRE
            // ====================================================================================================
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasLista)
            {TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(DetalheTransportadores)
            };

            // Registers the searchable fields; the last argument is passed to ListaBase as given.
            ListaBaseTela.AdicionaParametroPesquisa("Nme Transportador", "nome_transportador", "D");
            ListaBaseTela.AdicionaParametroPesquisa("Placa Veículo", "plac_veiculo", null);
            // ListaBase raises this event when the user asks to delete the selected row.
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // Adds the configured list as this control's only visual content.
            this.AddChild(ListaBaseTela);
		}

      // ================================================================================================
      // MÉTODOS DA CLASSE
      // ================================================================================================

       // ====================================================================================================
      // EXCLUI ITEM SELECIONADO
      // ====================================================================================================
      private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
      {
        // Assumes the selected row is a geral_transportador, as every row from Colecao is.
        var item = (geral_transportador)ListaBaseTela.ItemSelecionado;
          // Runs every registered rule; an empty string means nothing blocks the deletion.
          var itemExclusao = Utilitarios.GerenciadorExclusao.SolicitarExclusao(item);
                    // A non-empty text is a blocking reason, shown in red, and nothing is deleted.
                    if (itemExclusao != "")
                    {
                        MensagemAlerta.Exibe(itemExclusao, CorFundo.VERMELHO, 0);
                    }
                    else
                    {
                        // If the user declines, the method returns with no change to the context.
                        if (!MensagemAlerta.ConfirmaExclusao("o item selecionado"))
                        { 
                            return;
                        }
                         ((TitaniumEntidades)ListaBaseTela.Contexto).geral_transportador.DeleteObject((geral_transportador)ListaBaseTela.ItemSelecionado);
                        // Commits the deletion marked on the line above; the success message is
                        // shown only after this call returns.
                        ListaBaseTela.Contexto.SaveChanges();
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Item excluído com sucesso", CorFundo.ROXO, 0);
                    }
              
      }

      // ================================================================================================
      // Aplica Pesquisa (quando tiver digitado algo na caixa de pesquisa)
      // ================================================================================================
      public bool AplicaPesquisa(Object o)
      {

            // An empty search box makes every row match.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true;
            //
            // remove todos os acentos para que a pesquisa ignore acentos.
            var campoPesquisa = Titanium.Utilitarios.TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            // Name, plate and CPF are joined into one string so a single Contains covers all
            // three. For example, "Ana", "ABC1234" and a null CPF give "Ana_ABC1234_".
            var c = o as geral_transportador;
            var campo = c.nome_transportador + "_" + c.plac_veiculo + "_" + c.nume_cpf;
            // Accents are removed on both sides, so "José" matches "Jose", and the fields are
            // upper-cased as the search box is.
            return Titanium.Utilitarios.TrataString.RemoveAcentos(campo, null).ToUpper().Contains(campoPesquisa);
        }
	}

    /// <summary>
    /// Deletion rule for carrier companies; creating an instance adds its check to the shared rule
    /// list.
    /// </summary>
    public class RegraExclusao : Utilitarios.RegraExclusaoCreator
    {
        
        public RegraExclusao()
        {
            // Each instance adds another copy of the same check.
            Utilitarios.GerenciadorExclusao.RegrasExclusao.Add(ItemUsadoNaTransportadora);
        }

        /// <summary>
        /// Returns "" for anything that is not a geral_transportadora, so deletions of
        /// geral_transportador rows, like the one above, always pass this rule.
        /// </summary>
        static string ItemUsadoNaTransportadora(object itemAVerificar) 
        {
            //====================================================================================================
          // Verifica as Tabelas Dependentes 
          //====================================================================================================
          var transportadora = itemAVerificar as geral_transportadora;
                    if (transportadora == null)
                    { return ""; }

         var mensagemRetorno = "";
          // Key used to find transportador rows that point to this carrier company.
          var controleCodigoSelecionado = transportadora.codi_transportadora;

          //====================================================================================================
          // PARLE COM O BANCO DE DADOS ( Verifica se e usado em outra tabela voce pode aplicar quantas precisar ) 
          //====================================================================================================
          var Banco = new TitaniumEntidades(Login.ConexaoStringTitanium);

          // GERALMENTE USA ESSA ABRAGENCIA --  cuidado quando acontece de precisar pesquisar opções para mais tabelas que tem campos iguais  ( principalmente código) 
          
          var lista1 = from p in Banco.geral_transportador where p.codi_transportadora == controleCodigoSelecionado select p;
            // Each match overwrites the message, so only the last row read is named. If "A" and
            // then "B" are both linked, the text names "B"; the query sets no order.
            foreach (var item in lista1)
              mensagemRetorno = "Transportadora usada no Cadastro do Transportador " + item.nome_transportador ;

            // Stays "" when no transportador uses the code, which lets GerenciadorExclusao allow
            // the deletion.
            return mensagemRetorno;
        }
     
    }

}
