using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Cash.Cadastro.EventosFolhaPagamento
{
    public class ListaEventosFolhaPagamento : UserControl, ILista
    {
        private const string Titulo = "Eventos - Proventos e Descontos";       

        public CashEntidades Contexto;

        /// <summary> Controla o acesso ao usuário a esta tela. Se desejar acesso Restrito, especificar aqui o valor que terá acesso. Se não especificado : Permite todos os acessos.</summary>
        public Enum PermissaoTela => Permissoes.ADM;

        public ListaBase ListaBaseTela { get; private set; }

        /// <summary>
        /// Evaluated again on each access. A null Filtro shows every event; results are sorted by
        /// name before filtering.
        /// </summary>
        public IEnumerable<dynamic> Colecao => Contexto.cash_evento_folha_pagamento.OrderBy(p => p.nome_evento).Where(Filtro != null ? Filtro : p => true);
        public Func<object, bool> Filtro { get; set; }

        public ListaEventosFolhaPagamento()
        {
            // Uses its own context, separate from any detail screen, so deletions here are saved
            // through this context.
            Contexto = new CashEntidades(Login.ConexaoStringCash); // inicializa segundo contexto EntityFramework - Principal multi-empresa

            var colunasGrid = new List<DataGridColumn>()
            {
                new ColunaTexto("Código",         new Binding("nume_evento") ,0, AlinhamentoColuna.Direita ),
                new ColunaTexto("Evento",         new Binding("nome_evento") ,0.6   ),
                new ColunaTexto("Natureza",       new Binding("tipo_provento_desconto") {Converter =  new ConversorProventoDesconto() } ,0.2   ),
                new ColunaTexto("Valor Fixo",     new Binding("valo_fixo") {StringFormat ="{0:n}"} ,0.06 , AlinhamentoColuna.Direita   ),
            };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunasGrid)
            {
                TipoJanelaRelatorio = typeof(Cadastro.EventosFolhaPagamento.Relatorios.RelatorioWindow),
                TipoTelaDetalhe = typeof(Cadastro.EventosFolhaPagamento.DetalheEventosFolhaPagamento)
            };
            // Registers a search field by number; the meaning of "A" is left to ListaBase.
            ListaBaseTela.AdicionaParametroPesquisa("Nº Evento", "nume_evento","A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome Evento", "nome_evento");

            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
            AddChild(ListaBaseTela);
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            string erroValidacao;
            var itemSelecionado = ListaBaseTela.ItemSelecionado as cash_evento_folha_pagamento;
            
            // The shared deletion check runs first; an empty string means it found no problem and
            // the specific checks below go on.
            erroValidacao = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);
            if (erroValidacao != "")
            {
                MensagemAlerta.Exibe(erroValidacao, CorFundo.Branco);
                return;
            }


            // ToList loads every payroll entry into memory before filtering, so the cost grows
            // with the size of the table.
            if (Contexto.cash_folha_pagamento.ToList().Any(p => p.codi_evento == itemSelecionado.codi_evento))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", existem movimentos nas fichas de funcionários que utilizam o evento selecionado. Não é possível excluí-lo.", CorFundo.Branco);
                return;
            }
            // SE É INTERNO NÃO EXCLUIR
            if (itemSelecionado.stat_interno_sistema)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O movimento selecionado é interno do Sistema e não pode ser excluído.", CorFundo.Branco);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Evento selecionado ")) return;

            (ListaBaseTela.Contexto as CashEntidades).cash_evento_folha_pagamento.DeleteObject((cash_evento_folha_pagamento)ListaBaseTela.ItemSelecionado);
            ListaBaseTela.Contexto.SaveChanges();
            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", evento Excluído com sucesso");
        }











        /// <summary> Método chamado pelo ListaBase quando o operador solicitar a pesquisa por um texto. Esse método avalia cada item para determinar se o registro será exibido ou não. </summary>
        /// <returns>True: quando o item deve ser exibido | False: quando o objeto não bate com o filtro fornecido</returns>
        public bool AplicaPesquisa(object obj)
        {
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa)) return true; // Coleção completa

            // Accents are removed on both sides so a search without accents still matches names
            // that have them.
            string pesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var item = obj as cash_evento_folha_pagamento;
            // The search key joins the number and the name, for example "71_HORAS EXTRAS", so one
            // text can match either. The key is upper-cased as the search box is.
            string campoPesquisa = item.nume_evento + "_" + TrataString.RemoveAcentos(item.nome_evento);

            return campoPesquisa.ToUpper().Contains(pesquisa);

        }

        public void AbrePesquisaComposta() { }
    }
}
