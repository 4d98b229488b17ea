/*
 * Lists time-clock markings in a ListaBase grid with opening, reporting, searching and deleting.
 * The constructor creates its own context and then builds the rows through Colecao. Colecao sorts
 * every marking by employee name and then by date, and applies the optional filter in memory. The
 * ListaBase therefore receives the filter and context at construction. Searching matches text
 * against the marking date, and deletion goes through the same context that loaded the rows.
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

namespace Titanium.Movimento.MarcacaoPonto
{
        public class ListaMarcacaoPonto : UserControl, ILista

    {
        private const string Titulo = "Marcações de Ponto";
        public TitaniumEntidades Contexto;
        
        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Movimento_MarcacaoPontoTL; }
        }

        private ListaBase _listaBase;
        public ListaBase ListaBaseTela
        {
            get { return _listaBase; }
            private set { _listaBase = value; }
        }

    

        /// <summary>
        /// The whole table is loaded, ordered by the related employee's nome_funcionario and then
        /// by data_ponto, before any filter applies; each read runs the query again.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                var marcacao = Contexto.geral_marcacao_ponto.OrderBy(p=>p.geral_funcionario.nome_funcionario).ThenBy(p=>p.data_ponto).ToList();

                // The filter runs over the loaded list, so it never narrows the database query;
                // without one, the list is copied again.
                if (Filtro != null)
                    return marcacao.Where(Filtro);
                else
                    return marcacao.ToList();
            }
        }


        private Func<object, bool> _filtro;
        public Func<object, bool> Filtro
        {
            get { return _filtro; }
            set { _filtro = value; }
        }



        public ListaMarcacaoPonto(Func<object, bool> filtro = null)
        {
            Filtro = filtro;
            Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);
            var colunas = new List<DataGridColumn>
                              {
                                  new ColunaTexto("Funcionário", new Binding("codi_funcionario"){Converter = new ConversorFuncionarioCodigoNome() }, .40),
   new ColunaTexto("Data", new Binding("data_ponto"){StringFormat = "{0:d}"}, .20),
                                new ColunaTexto("Entrada", new Binding("hora_entrada"), .15),
                                new ColunaTexto("Almoço", new Binding("hora_saida_almoco"), .15),
                                 new ColunaTexto("Retorno Almoço", new Binding("hora_retorno_almoco"), .15),
                                new ColunaTexto("Saida", new Binding("hora_saida"), .10),
                              
                                  new ColunaTexto("Observações", new Binding("obse_marcacao"), .45),

                              };


            // The list is given the same context that loaded the rows, which the delete handler
            // later casts back to TitaniumEntidades.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
                                {
         TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindow), 
         TipoTelaDetalhe = typeof(DetalheMarcacaoPonto ), 
                              
                                  };
            // The filter button is hidden, and the only search parameter, the record date, is
            // selected by default.
            ListaBaseTela.OcultaBotaoFiltrar = true;
            ListaBaseTela.AdicionaParametroPesquisa("Data do Registro","data_ponto");
            ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex = 0;
        
            
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        /// <summary>
        /// The deletion is saved at once only after the user confirms; declining returns before
        /// anything in the context changes.
        /// </summary>
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            
           
                  
            if (!MensagemAlerta.ConfirmaExclusao("a Marcação selecionada ")) return;
            ((TitaniumEntidades)ListaBaseTela.Contexto).geral_marcacao_ponto.DeleteObject((geral_marcacao_ponto)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, Item excluído com sucesso", CorFundo.ROXO);
            
        }

        #region ILista Members

        public bool AplicaPesquisa(object o)
        {
            string pesquisa = ListaBaseTela.TextoPesquisa;
            // An empty or whitespace search accepts every row. Otherwise the trimmed, upper-cased
            // text must appear inside the date's ToString form, so typing the day digits matches
            // every marking on days whose text contains them.
            return string.IsNullOrWhiteSpace(pesquisa) || ((geral_marcacao_ponto)o).data_ponto.ToString().Contains(pesquisa.Trim().ToUpper());
        }

  
        public void AbrePesquisaComposta()
        {

           

        }

        #endregion
      
    }
}
