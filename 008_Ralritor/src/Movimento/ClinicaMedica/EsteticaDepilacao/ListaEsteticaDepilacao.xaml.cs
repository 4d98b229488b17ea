/*
 * Lists estetica/depilacao records through a generic ListaBase screen, with columns, a composite
 * search and deletion. The constructor creates a new static context, defines the columns, and
 * opens DetalheEsteticaDepilacao for detail. It also wires the composite search so a successful
 * selection copies its filter, refreshes the list and resets the filter labels. Deletion is
 * refused for records linked to a sale, needs confirmation, and saves straight away.
 * AplicaPesquisa matches the quick-search text against the code or the date.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao
{
    public class ListaEsteticaDepilacao : UserControl, ILista
    {
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Movimento_EsteticaDepilacaoTL;
            }
        }
        private const String Titulo = "Estética & Depilação";
        /// <summary>
        /// Static and replaced by each new instance, so all lists and details opened from it share
        /// the latest context.
        /// </summary>
        public static RalritorEntidades Contexto;
        private ListaBase listaBase;
        private Func<object, bool> filtro;
        
        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        public IEnumerable<object> Colecao
        {
            get
            {
                var registros = new List<ralritor_estetica_depilacao>();
                // When Filtro is null every record passes.
                return registros.Where(Filtro ?? (o => true));
            }
        }

        public Func<object, bool> Filtro
        {
            get { return this.filtro; }
            set { this.filtro = value; }
        }

        public ListaEsteticaDepilacao()
        {
            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);
            // ObjectContext.CommandTimeout is in seconds, so queries may run for up to eight
            // minutes.
            Contexto.CommandTimeout = 480;

            // Widths are relative fractions. Converters turn the product code into a name, hide a
            // null return date and hide zero quantities.
            var listaDeColunas = new List<DataGridColumn>
		                             {
                                            new ColunaTexto(  "Nº At.",  new Binding("codi_estetica_depilacao"), 0.1 ,  AlinhamentoColuna.Centro),
                                            new ColunaTexto(  "  Data   ", new Binding("data_atendimento") {StringFormat = "{0:d}"}, 0.17 ,  AlinhamentoColuna.Direita),                                            
                                            new ColunaTexto(  " Hora   ",  new Binding("hora_atendimento") , 0.17 ,  AlinhamentoColuna.Direita),
                                            new ColunaTexto(  "Procedimento/Serviço/Produto",  new Binding("codi_produto") {Converter = new ConversorNomeProduto()},0.3 ,  AlinhamentoColuna.Esquerda),
                                            new ColunaTexto(  "Observações", new Binding("obse_atendimento"), 0.4 ,  AlinhamentoColuna.Esquerda),
                                            new ColunaTexto("Retorno", new Binding("data_retorno"){Converter = new ConversorDataNulo()}, 0.17, AlinhamentoColuna.Direita),	
                                            new ColunaTexto(  "Qt.Crédito", new Binding("qtde_credito_produto") {Converter = new ConversorOcultaSeZero()}, 0.1 ,  AlinhamentoColuna.Direita),
                                            new ColunaTexto(  "Qt.Usada", new Binding("qtde_produto_usado") {Converter = new ConversorOcultaSeZero()}, 0.1 ,  AlinhamentoColuna.Direita)
		                             };

            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, listaDeColunas);

			ListaBaseTela.TipoTelaDetalhe = typeof(DetalheEsteticaDepilacao);
            IPesquisaComposta ipesquisaComposta = ListaBaseTela.JanelaPesquisaComposta;
            // After a successful composite search the filter is copied, the list is reloaded and
            // the filter labels are rewritten, in that order.
            ipesquisaComposta.SelecaoSucesso += (o, args) =>
												{
													Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro;
													ListaBaseTela.AtualizaLista();
													exibeFiltrosAtivos();
												};
			
            ListaBaseTela.AbrePrimeiroJanelaPesquisaComposta = true;
			
			ListaBaseTela.AdicionaParametroPesquisa("Nº Lançamento", "codi_estetica_depilacao", "A");

			// Four labels in pairs of caption and value; exibeFiltrosAtivos relies on this order,
			// writing to indexes 1 and 3.
			ListaBaseTela.AdicionaNovoTituloFiltro("Cliente:", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Blue);
			ListaBaseTela.AdicionaNovoTituloFiltro("Procedimento:", null, Brushes.Black);
			ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

			ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;
			
			this.AddChild(ListaBaseTela);
			exibeFiltrosAtivos();

        }

        private void exibeFiltrosAtivos()
        {
            var clienteSelecionado = "TODOS";
            var procedimentoSelecionado = "TODOS";
            var lbClienteItem = ListaBaseTela.ObterTituloFiltro(1);
            var lbProcedimentoItem = ListaBaseTela.ObterTituloFiltro(3);

            lbClienteItem.Content = clienteSelecionado;
            lbProcedimentoItem.Content = procedimentoSelecionado;
        }


		private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
		{
			var itemAtual = ListaBaseTela.ItemSelecionado as ralritor_estetica_depilacao;

            // Sale-generated records are blocked before the confirmation prompt, so the user is
            // never asked.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda) == false)
            {
                MensagemAlerta.Exibe("Hum. Esse lançamento foi gerado AUTOMATICAMENTE por uma Venda .\nNão pode ser Excluído.", CorFundo.Amarelo);
                return;
            }

            if (!MensagemAlerta.ConfirmaExclusao("o Procedimento/Aplicação nº " + itemAtual.codi_estetica_depilacao)) return;
			(ListaBaseTela.Contexto as RalritorEntidades).ralritor_estetica_depilacao.DeleteObject(ListaBaseTela.ItemSelecionado as ralritor_estetica_depilacao);
			ListaBaseTela.Contexto.SaveChanges();
			MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", atendimento excluído com sucesso", CorFundo.Verde);
		}

        /// <summary>
        /// Blank search text accepts everything. With parameter 0, text that parses to a non-zero
        /// number is compared with the record code as a substring, so "12" matches record 112. Text
        /// such as "0" or non-numeric text is compared with the date's ToString instead.
        /// </summary>
        public bool AplicaPesquisa(object o)
        {
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;

            var itemEsteticaDepilacao = o as ralritor_estetica_depilacao;

            var textoPesquisaCompara = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

			var uStringCompara = itemEsteticaDepilacao.codi_estetica_depilacao.ToString();

            int codigoTemporario;
            var parametroPesquisa = ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex;

            if (parametroPesquisa == 0)
            {
                int.TryParse(textoPesquisaCompara, out codigoTemporario);                
                if (codigoTemporario == 0) uStringCompara = itemEsteticaDepilacao.data_atendimento.ToString();
            }

            // Accents are removed on both sides, but Contains stays case-sensitive.
            return TrataString.RemoveAcentos(uStringCompara).Contains(textoPesquisaCompara);
        }
    }
}
