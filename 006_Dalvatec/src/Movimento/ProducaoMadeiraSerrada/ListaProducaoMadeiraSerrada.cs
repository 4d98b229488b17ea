using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Titanium;
using Titanium.Utilitarios;
using Titanium.Controles;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Media.Media3D;
using Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios;
using CrystalDecisions.CrystalReports.Engine;

namespace Dalvatec.Movimento.ProducaoMadeiraSerrada
{
    //Solicita onde será criada uma janela colocando suas respectivas Colunas
    public class ListaProducaoMadeiraSerrada : UserControl, ILista
    {
        //Define o Titulo da janela (Nome que aparecerá na Janela em si e no Navegadors) 
        private const string Titulo = "Producao de Madeira Serrada";
        /// <summary>
        /// Public so the detail screen and the report can share the same context the list loads
        /// from.
        /// </summary>
        public DalvatecEntidades Contexto; //Declara 1 objeto de referência para o contexto de trabalho. (Padrao de Quem já fez Telas em WPF)
        
        public Enum PermissaoTela //Este método é o responsável por monitorar as Permissões de Usuário 
        {
            get { return Permissoes.Dalvatec_Movimento_Producao_Madeira_SerradaTL;}
        }

        #region ILista
        /* Este método permite varrer os campos da tabela para exibi-lo na Lista */
        public Titanium.Controles.ListaBase ListaBaseTela { get; private set; }

        /*Funcao Padrao que pesquisa um item na coleção de dados.
         Lembrando que quando colocamos a palavra (IEnumerable) 
         estamos dizendo que está coleção será dinâmica, ou seja, 
         poderá receber qualquer tipo de classe que foi criada com a tabela*/
        private Func<object, bool> filtro;
        /// <summary>
        /// Data source for the list. With no filter, it first resets the shared period in
        /// SelecaoFiltroProducaoMadeiraSerrada, so every unfiltered load replaces any period chosen
        /// earlier.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            get
            {
                if (filtro == null)
                {
                    // Default period: first day of the current month up to today. For example, on
                    // the 17th of a month it covers the 1st through the 17th.
                    DateTime DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                    DateTime DataFinal = DateTime.Today;
                    // If nothing was produced this month, the start moves back to the latest
                    // production date, so the list is not empty whenever any entry exists.
                    if (!Contexto.dalvatec_producao_madeira_serrada.Any(p => p.data_producao_madeira_serrada >= DataInicial))
                    {
                        // Max returns null on an empty table; then the start stays on the first of
                        // the month.
                        if (Contexto.dalvatec_producao_madeira_serrada.Max(p => p.data_producao_madeira_serrada) != null)
                            DataInicial = (DateTime)Contexto.dalvatec_producao_madeira_serrada.Max(p => p.data_producao_madeira_serrada);
                    }
                    // The end is the latest production date, or today when the table is empty.
                    DataFinal = Contexto.dalvatec_producao_madeira_serrada.Max(p => p.data_producao_madeira_serrada) ?? DateTime.Today;
                    SelecaoFiltroProducaoMadeiraSerrada.DataInicialAtual = DataInicial;
                    // The end is never earlier than today. A latest date in the future is kept, so
                    // entries dated ahead still show.
                    SelecaoFiltroProducaoMadeiraSerrada.DataFinalAtual = DataFinal < DateTime.Today ? DateTime.Today : DataFinal;
                }
                //Variável (ConectaLinqPesquisas) carrega os dados do período na lista de pesquisa.
                var ConectaLinqPesquisas = Contexto.dalvatec_producao_madeira_serrada
                .Where(p => p.data_producao_madeira_serrada >= SelecaoFiltroProducaoMadeiraSerrada.DataInicialAtual &&
                        p.data_producao_madeira_serrada <= SelecaoFiltroProducaoMadeiraSerrada.DataFinalAtual)
                .OrderByDescending(p => p.data_producao_madeira_serrada).ThenByDescending(p => p.codi_producao_madeira_serrada);
                // Without a filter the query runs now into a list. With a filter, the in-memory
                // Where over the query enumerates lazily each time Colecao is read.
                return filtro == null ? ConectaLinqPesquisas.ToList() : ConectaLinqPesquisas.Where(filtro);
            }
        }
        /* (Func<object, bool> filtro) Serve para que quando houver algum tipo de filtros de pesquisa 
		seja aplicado a Função Func que podem ser chamadas no campo Pesquisar(Conforme layout).*/
        public Func<object, bool> Filtro
        {
            // Null means no composite filter. Colecao then resets the period to its defaults on
            // the next read.
            get { return filtro; }
            set { filtro = value; }
        }

        //Este método chama as colunas que deseja que apareça na lista de pesquisa.
        public ListaProducaoMadeiraSerrada()
        {
            /*Atribui a classe DalvatecEntidades com a String de conexão "Login.ConexaoStringDalvatec" 
              que fica direcionada ao Servidor.*/
            Contexto = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            //(List<DataGridColumn> colunas) recebe os parametros de uma Lista para o Objeto (colunas)
            var colunas = new List<DataGridColumn>
            {
                new ColunaTexto("Lançto",    new Binding("codi_producao_madeira_serrada"), 0.07,AlinhamentoColuna.Direita),
                new ColunaTexto("Data Producao",  new Binding("data_producao_madeira_serrada") { StringFormat = "{0:d}" }, 0.1,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Serraria",     new Binding("dalvatec_serraria_producao.nome_serraria_producao"), 0.2,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Turno",     new Binding("dalvatec_turno_producao.nome_turno_producao"), 0.2,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Qtde Peças",     new Binding("qtde_pecas_producao"), 0.12,AlinhamentoColuna.Direita),
                new ColunaTexto("m³", new Binding("metr_cubico_producao"){ StringFormat = "{0:n4}" }, 0.12, AlinhamentoColuna.Direita)
            };

            //Instancia o objeto ListaBaseTela recebendo os parametros do Titulo, do Contexto, da Coleção e da Lista de Colunas
            var listaBase = new Titanium.Controles.ListaBase(Titulo, Contexto, Colecao, colunas);
            // Report window and detail screen are passed as types; ListaBase creates them itself.
            listaBase.TipoJanelaRelatorio = typeof(Dalvatec.Movimento.ProducaoMadeiraSerrada.Relatorios.RelatorioWindow);
            listaBase.TipoTelaDetalhe = typeof(DetalheProducaoMadeiraSerrada);
            listaBase.JanelaPesquisaComposta = new SelecaoFiltroProducaoMadeiraSerrada();
            ListaBaseTela = listaBase;

            //Evento gerado ao clicar no botão ok da janela de filtro, que determina que o objeto Filtro seja substituido
            ListaBaseTela.JanelaPesquisaComposta.SelecaoSucesso += (o, e) => // Seleção de Filtros
            {
                // After OK in the filter window, its filter replaces the current one. Being
                // non-null, it also stops Colecao from resetting the period.
                Filtro = ListaBaseTela.JanelaPesquisaComposta.Filtro; // Filtro serve para pegar o campo selecionado na coluna da tabela

                //Solicita esta função para atualizar os valores  
                exibeFiltrosAtivos();
                // Labels are refreshed before the list reloads, so the header shows the new
                // selection even while the query runs.
                ListaBaseTela.AtualizaLista(false); /*Solicita este função para aplicar os filtros*/
            };
            /*Solicita que seja carregado no comboboxParametroPesquisa 
            os dados respectivos das colunas (Título e Campos da Tabela)*/
            ListaBaseTela.AdicionaParametroPesquisa("Lançto Nº", "codi_producao_madeira_serrada");
            // The order of these four calls sets the combo indexes that AplicaPesquisa switches
            // on: 0 entry number, 1 date, 2 sawmill, 3 shift.
            ListaBaseTela.AdicionaParametroPesquisa("Data", "data_producao_madeira_serrada");
            ListaBaseTela.AdicionaParametroPesquisa("Serraria", "dalvatec_serraria_producao.nome_serraria_producao");
            ListaBaseTela.AdicionaParametroPesquisa("Turno", "dalvatec_turno_producao.nome_turno_producao");

            /*Solicita o metodo "AdicionaNovoTituloFiltro" passando as configurações do Titulo e os Resultados (Atualizados) 
             do Periodo, Serraria e Turno para Exibir no Topo da Tela*/
            ListaBaseTela.AdicionaNovoTituloFiltro("Período:");
            // Title labels are read back by position: odd positions 1, 3 and 5 hold the values for
            // period, sawmill and shift. Reordering these calls breaks exibeFiltrosAtivos.
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.DarkMagenta);
            ListaBaseTela.AdicionaNovoTituloFiltro("Serraria:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);
            ListaBaseTela.AdicionaNovoTituloFiltro("Turno:");
            ListaBaseTela.AdicionaNovoTituloFiltro("", null, Brushes.Green);

            /*Solicita a criação de (1 único) botão na Lista de Pesquisa passando como argumento "Nome do Botão (Vai aparecer na tela), 
			o atalho de Teclas que estará responsável por chamar a função, 
			o método desta Janela (EspelhoProducaoMadeiraSerrada_Click) que emite o espelho da produção e o alinhamento do botão*/
            ListaBaseTela.AdicionaNovoBotaoOperacao("Espelho da Produção", "Ctrl E",
                new RoutedEventHandler(EspelhoProducaoMadeiraSerrada_Click), ListaBase.AlinhamentoBotao.DIREITA);

            //Evento gerado ao clicar no botão Excluir no Band Menu da janela. Solicita este método que alem da exclusão dê uma mensagem exibindo o ID do item excluído
            ListaBaseTela.ExcluiSelecionado += ListaBaseExcluiSelecionado;

            // The list control becomes this control's content. It has to be in place before
            // exibeFiltrosAtivos writes into its title labels.
            this.AddChild(ListaBaseTela);

            //Solicita o método "exibeFiltrosAtivos" que carrega as informações no filtro de pesquisa            
            exibeFiltrosAtivos();
        }

        /// <summary>
        /// Prints the production sheet for the one selected entry. The header row goes into report
        /// table 0 and its items into table 1.
        /// </summary>
        private void EspelhoProducaoMadeiraSerrada_Click(object sender, RoutedEventArgs e)
        {
            /*Armazena o objeto na (Variável) qumaproducao (1 único item)*/
            var qumaproducao = (dalvatec_producao_madeira_serrada)ListaBaseTela.GridPesquisa.SelectedItem;
            // Without a selection the cast yields null, so printing stops with a warning.
            if (qumaproducao == null        )
            {
                // Yellow background marks a warning, not an error.
                MensagemAlerta.Exibe("É necessário selecionar um lançamento para Imprimir.", CorFundo.Amarelo);
                return;
            }
            //Cria um Objeto de Relatorio
            var relatorioEmitir = new Titanium.Controles.RelatorioBase("Espelho da Produção", "", new EspelhoProducaoMadeiraSerrada()) { FonteDeDadosLocal = true };
            //Solicita o objeto com as informações da (qumaproducao), Cria uma lista que aceita (Classe) com os seu respectivo ITEM e SUBITEM
            var espelhoMadeiraSerradas = new List<EspelhoMadeiraSerrada> { new EspelhoMadeiraSerrada(qumaproducao) }; //ITEM
                                                                                                                       //Passa os Dados Selecionados respectivamente na ordem para a Tela da Classe (EspelhoMadeiraSerrada.cs)

            relatorioEmitir.ClasseRelatorio.Database.Tables[0].SetDataSource(espelhoMadeiraSerradas);
            /*Chama a Lista EspelhoMadeiraSerradaItemLista que vai preencher
             após ter armazenado os dados de EspelhoMadeiraSerrada
             */
            relatorioEmitir.ClasseRelatorio.Database.Tables[1].SetDataSource(espelhoMadeiraSerradas[0].EspelhoMadeiraSerradaItemLista); //[sub]ITEM
                                                                                                                                         //Solicita a exibição do objeto espelhoMadeiraSerradas nesta janela
            new Titanium.Controles.Report(relatorioEmitir);
        }

        private void exibeFiltrosAtivos()
        {
            //Cria variáveis com String vazias esperando receber um conteúdo futuro.
            var filterZonaText = "";
            // For a code other than 0, First throws if no sawmill has that code.
            if (SelecaoFiltroProducaoMadeiraSerrada.SerrariaAtual == 0)// Caso a variável da SelecionaFiltro for igual a 0...
                filterZonaText = "TODAS"; // Atribua o valor em caixa alta na ("variavel auxiliar") = TODAS
            else /* Senão ("Caso seja diferente de 0 ...")*/
            //Localiza na tabela do Banco o código passado na tela e recebe o nome correspondente.
            filterZonaText = Contexto.dalvatec_serraria_producao.First(p => p.codi_serraria_producao == SelecaoFiltroProducaoMadeiraSerrada.SerrariaAtual).nome_serraria_producao;

            // The variable names do not match their content; this one holds the shift name.
            var filterFilialText = "";
            // Same rule as the sawmill: 0 shows all shifts, and any other code must exist.
            if (SelecaoFiltroProducaoMadeiraSerrada.TurnoAtual == 0)
                filterFilialText = "TODOS";
            else
                filterFilialText = Contexto.dalvatec_turno_producao.First(p => p.codi_turno_producao == SelecaoFiltroProducaoMadeiraSerrada.TurnoAtual).nome_turno_producao;      


            //Passa para o ObjetoTituloFiltro (Label) o período, a serraria e o turno selecionados
            ListaBaseTela.ObterTituloFiltro(1).Content = SelecaoFiltroProducaoMadeiraSerrada.DataInicialAtual.ToShortDateString() +
                (SelecaoFiltroProducaoMadeiraSerrada.DataInicialAtual == SelecaoFiltroProducaoMadeiraSerrada.DataFinalAtual ? "" : " a " + SelecaoFiltroProducaoMadeiraSerrada.DataFinalAtual.ToShortDateString());
            // Index 3 is the empty label added right after "Serraria:".
            ListaBaseTela.ObterTituloFiltro(3).Content = filterZonaText;
            //Caso o filtro seja diferente de 0 o texto do Label fica Verde indicando que possui uma alteração, 
			//caso for igual a 0 fica Cinza
            ListaBaseTela.ObterTituloFiltro(3).Foreground = SelecaoFiltroProducaoMadeiraSerrada.SerrariaAtual == 0 ? Brushes.DarkGray : Brushes.Green;
            // Index 5 is the empty label added right after "Turno:".
            ListaBaseTela.ObterTituloFiltro(5).Content = filterFilialText;
            ListaBaseTela.ObterTituloFiltro(5).Foreground = SelecaoFiltroProducaoMadeiraSerrada.TurnoAtual == 0 ? Brushes.DarkGray : Brushes.Green;
        }

        /*Método Excluir Selecionar passando o objeto sender que armazena o id do item de acordo com a tabela do 
        Banco de Dados e o (EventArgs e). Caso deseja exibir alem do remover da base de dados*/
        private void ListaBaseExcluiSelecionado(object sender, EventArgs e) // Exibe algo na Tela
        {
            //Cria uma (Variável) itemRemover e recebe o objeto selecionado na Coleção de Pesquisa
            var itemRemover = (dalvatec_producao_madeira_serrada)ListaBaseTela.ItemSelecionado;
            /* Pede a confirmação, caso clicar sobre o botão sim executa a exclusão.*/
            if (MessageBox.Show("Confirma a exclusão da Producao de Madeira Serrada Nº " + itemRemover.codi_producao_madeira_serrada.ToString() + " ?", "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                // The items are copied into a list before the entry is marked deleted. The list is
                // used to restore them if saving fails.
                List<dalvatec_producao_madeira_serrada_item> itemsFoDeletedV = itemRemover.dalvatec_producao_madeira_serrada_item.ToList();
                //Localiza na Entidade Dalvatec a respectiva tabela, deleta o objeto e salva.
                (ListaBaseTela.Contexto as DalvatecEntidades).dalvatec_producao_madeira_serrada.DeleteObject((dalvatec_producao_madeira_serrada)ListaBaseTela.ItemSelecionado);
                // DeleteObject only marks the entry; the database is changed only by SaveChanges.
                try // Caso de algum erro possivelmente a exclusão não será efetuada.
                {
                    // If saving fails, the error is shown and the entry is restored in this
                    // context.
                    ListaBaseTela.Contexto.SaveChanges();
                    MensagemAlerta.Exibe("Ok. Producao de Madeira Serrada excluída com sucesso", CorFundo.Verde);
                }
                catch (Exception ex) // Método para tratar o Erro, nesta linha de código habilita  mensagem justificando a falta da exclusão.
                {
                    // The entry, then its items (whose link the deletion cleared), are read back
                    // from the database. The exception is handed on so the message can include its
                    // details.
                    ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, itemRemover);
                    ListaBaseTela.Contexto.Refresh(System.Data.Objects.RefreshMode.StoreWins, itemsFoDeletedV);
                    ExcecaoValrazo.mostrarMensagem("Falha ao Excluir Producao de Madeira Serrada.", null, ex);
                }
            }
        }

        #endregion

        /*(Func<object, bool> Filtro) Este método é responsavel por comparar o texto pesquisado 
        com as informações do item passado (object o) convertidas em String*/
        public bool AplicaPesquisa(object o) // Usado quando colocar as Caixas de Seleção para que tenha funcionamento.
        {
            //Caso o campo Pesquisa estiver vazio retorne valor True.
            if (String.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa)) return true;
            //Atribua a variável (TextoEmCaixaAlta) com o texto pesquisado sem acentos.
            var TextoEmCaixaAlta = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);

            //Atribua a variável (ParametroPesquisaBanco) objeto o como Conversão em String
            var ParametroPesquisaBanco = (o as dalvatec_producao_madeira_serrada).dalvatec_serraria_producao.nome_serraria_producao;
            // The date is appended in the current culture's DateTime format, so typed date text
            // has to match that format. A null date adds nothing.
            ParametroPesquisaBanco += (o as dalvatec_producao_madeira_serrada).data_producao_madeira_serrada.ToString();
            // The sawmill, date and shift are always searched, whatever option is selected in the
            // combo.
            ParametroPesquisaBanco += (o as dalvatec_producao_madeira_serrada).dalvatec_turno_producao.nome_turno_producao;
            /*Adiciona o texto de acordo com a caixa de Seleção (ParametroPesquisaComboBox), 
            na ordem em que foram incluídos em (ListaBaseTela.AdicionaParametroPesquisa).*/
            switch (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex) // Este ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex signifca qual opção (selecions) caso deseja alterar apenas ascrescente nas opções selecionas na interface (Combobox)
            {   //Caso for igual a 0
                // Only option 0 adds the entry number. Options 1 to 3 are already covered by the
                // fields above.
                case 0: ParametroPesquisaBanco += ((dalvatec_producao_madeira_serrada)o).codi_producao_madeira_serrada.ToString(); break;
                // Options 1 to 3 add nothing extra.
                case 1: break;
                case 2: break;
                case 3: break;
            }
            //Retorna se o texto pesquisado está contido nos dados do item, ambos sem acentos
            return TrataString.RemoveAcentos(ParametroPesquisaBanco).Contains(TextoEmCaixaAlta);
        }
    }
}
