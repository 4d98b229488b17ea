using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.ContaOperacional
{
    /// <summary>
    /// Classe responsável pelo componente de tela de detalhe da Conta Operacional, onde é utilizada a classe
    /// DetalheBase que provê utilitários comuns à telas de detalhe e o grid específico para conta operacional
    /// para o preenchimento dos campos.
    /// </summary>
    public class DetalheContaOperacional : UserControl
    {
        private const string Titulo = "Conta Operacional";
        private GridDetalheContaOperacional detalhe;        
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheContaOperacional(TitaniumEntidades contexto, object ItemEdicao)
        {            
            // The static View is shared by every open detail screen, so opening a second one
            // repoints it; it must be positioned on the item before DetalheBase reads it.
            View = CollectionViewSource.GetDefaultView(contexto.cash_conta_operacional) as BindingListCollectionView;
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheContaOperacional(contexto);
            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            // Database and view are handed over only after the grid is attached and the title set,
            // so DetalheBase sees a complete screen when it starts.
            detalheBase.inicializaBanco(contexto, View);

            // A null item opens the screen in insert mode; any other item is only viewed until the
            // user starts editing.
            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);             
            else
                 detalheBase.iniciaVisualizacao(ItemEdicao);            
        }
    }

    /// <summary>
    /// Classe responsável pelo componente da tela principal da conta operacional.
    /// </summary>
    public class ListaContaOperacional : UserControl, ILista
    {
        private const string Titulo = "Plano de Contas Operacionais";
        public TitaniumEntidades Contexto;
        private ListaBase listaBase;
        private Func<Object, bool> filtro;

        /// <summary>
        /// Obtêm a permissão atribuída ao componente de lista base que é utilizada na permissão de acesso para 
        /// determinado usuário do sistema.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Permissoes.Titanium_Cadastro_ContaOperacionalTL; }
        }

        /// <summary>
        /// Obtêm ou atribui um componente de tela de lista, nele é atribuído os paramêtros de inicialização e utilização da lista, fazendo
        /// com que alguns procedimentos possam ser realizados de modo padrão, como instanciar uma nova janela, ou excluir algum item selecionado.
        /// </summary>
        public ListaBase ListaBaseTela
        {
            get { return listaBase; }
            private set { listaBase = value; }
        }

        /// <summary>
        /// Obtêm a coleção que é listado no componente de grid do sistema.
        /// </summary>
        public IEnumerable<object> Colecao
        {
            // Accounts are ordered by the extended code so each group sits above its sub-accounts.
            // With a filter the Where runs in memory through Func and stays lazy; without one the
            // list is materialised at once.
            get { IOrderedQueryable<cash_conta_operacional> collection = Contexto.cash_conta_operacional.OrderBy(p => p.nume_codigo_extendido); return this.filtro != null ? collection.Where(filtro) : collection.ToList(); }            
        }

        /// <summary>
        /// Obtêm ou atribui a expressão lambda onde é realizado um filtro na coleção para parâmetros não contemplados comumente
        /// em outras telas de listas.
        /// </summary>
        public Func<Object, bool> Filtro
        {
            get { return filtro; }
            set { filtro = value; }
        }

        /// <summary>
        /// Construtor padrão da classe de componente de tela lista da conta operacional.
        /// </summary>
        /// <param name="filtro">Expressão lambda onde é passado a filtragem para propriedade Coleção</param>
        public ListaContaOperacional(Func<Object, bool> filtro = null)
        {
            this.Filtro = filtro;
            // Each list screen owns its own context, and deletions are saved through it.
            this.Contexto = new TitaniumEntidades(Login.ConexaoStringTitanium);

            var colunas =
                new List<DataGridColumn>() {                
                new ColunaTexto("Classificação", new Binding(".") {Converter = new ConversorCodigoExtendidoContaOperacional()}, 0.08),                                
                new ColunaTexto("Reduzido", new Binding("nume_codigo_reduzido"), 0.03, AlinhamentoColuna.DIREITA),                
                new ColunaTexto("Nome da Conta", new Binding(".") {Converter = new ConversorTabulacaoNomeContaOperacional()}, 0.6),
                new ColunaComposta("Natureza", "tipo_natureza_conta", 0.08, AlinhamentoColuna.CENTRO){
                    BindingTexto = new Binding("tipo_natureza_conta"){Converter = new ConversorNaturezaContaOperacionalNome()},
                    BindingFundo = new Binding("tipo_natureza_conta"){Converter = new ConversorNaturezaContaOperacionalCor()}
                },
                new ColunaTexto("Fixa/Var", new Binding("."){Converter = new ConversorFixaVariavelContaOperacional()}, 0.04)                
            };

            this.ListaBaseTela = new ListaBase(Titulo, Contexto, this.Colecao, colunas)
            {
                TipoJanelaRelatorio = typeof(Relatorios.RelatorioWindowAsync),
                TipoTelaDetalhe = typeof(DetalheContaOperacional)
            };

            // The first search parameter, the extended code, is the one AplicaPesquisa treats as a
            // prefix match when index 0 is selected.
            ListaBaseTela.AdicionaParametroPesquisa("Classificação", "nume_codigo_extendido", "A");
            ListaBaseTela.AdicionaParametroPesquisa("Nome da Conta", "nome_conta_operacional");
            ListaBaseTela.AdicionaParametroPesquisa("Código Reduzido", "nume_codigo_reduzido");

            ListaBaseTela.ExcluiSelecionado += new EventHandler(ListaBaseExcluiSelecionado);
            ListaBaseTela.GridPesquisa.LoadingRow += AplicaCorDeFundo;

            AddChild(ListaBaseTela);
        }

        private void AplicaCorDeFundo(object sender, DataGridRowEventArgs e)
        {
            if (e.Row == null)
                return;

            var conta = (e.Row.DataContext as cash_conta_operacional);

            if (conta == null)
                return;

            // Accounts with a nonzero fourth level are shaded Wheat; groups, with a fourth level
            // of zero, stay White.
            e.Row.Background = conta.nume_nivel_quarto == 0 ? Brushes.White : Brushes.Wheat;
        }

        private void ListaBaseExcluiSelecionado(object sender, EventArgs e)
        {
            cash_conta_operacional itemSelecionado = (cash_conta_operacional)ListaBaseTela.ItemSelecionado;
            // A deletion requested with nothing selected only shows a warning.
            if (itemSelecionado == null) //Conferencia necessária se algo está selecionado
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Conta que deseja excluir", CorFundo.AMARELO);
                return;
            }
            else
            {
                cash_conta_operacional contaBusca;

                //Verifica se a conta é sintética e possui nível primeiro preenchido
                if (itemSelecionado.nume_nivel_quarto == 0 && !itemSelecionado.nume_nivel_primeiro.EstaNuloOuZero())
                {
                    // Caso seja nivel 1, será considerado sem validação, basta ser nivel 2,3e 4 com 0
                    if (itemSelecionado.nume_nivel_segundo.EstaNuloOuZero() && itemSelecionado.nume_nivel_terceiro.EstaNuloOuZero() && itemSelecionado.nume_nivel_quarto == 0)
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível inativar grupos de primeiro nível.", CorFundo.CINZA);
                        return;
                    }
                    

                    else if (itemSelecionado.nume_nivel_terceiro.EstaNuloOuZero() && itemSelecionado.nume_nivel_quarto == 0)
                    {
                        // A second-level group such as 1.2 is blocked when any account shares
                        // levels one and two and has a third level set. This loads the whole table
                        // into memory to test it.
                        if (Contexto.cash_conta_operacional.ToList().Exists(p => p.nume_nivel_primeiro == itemSelecionado.nume_nivel_primeiro && p.nume_nivel_segundo == itemSelecionado.nume_nivel_segundo && !p.nume_nivel_terceiro.EstaNuloOuZero()))
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", não é possível inativar grupos que possuem contas/subgrupos. Inative primeiramente todas as suas contas e subgrupos e posteriormente efetue sua inativação.", CorFundo.CINZA);
                            return;
                        }
                    }
                    // Every group, including a third-level one such as 1.2.03, is also blocked
                    // while a fourth-level account exists under the same three levels; the first
                    // match is named in the message.
                    if (itemSelecionado.nume_nivel_quarto == 0)
                    {
                        contaBusca = Contexto.cash_conta_operacional.FirstOrDefault(p => p.nume_nivel_primeiro == itemSelecionado.nume_nivel_primeiro && p.nume_nivel_segundo == itemSelecionado.nume_nivel_segundo && p.nume_nivel_terceiro == itemSelecionado.nume_nivel_terceiro && p.nume_nivel_quarto != 0 );
                        if (contaBusca != null)
                        {
                            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", antes é necessário excluir a conta de Nível inferior\n" + contaBusca.nume_codigo_extendido + "-" + contaBusca.nome_conta_operacional, CorFundo.CINZA);
                            return;
                        }
                    }
                }

                //Pesquisa as outras tabelas que podem ter informações vinculadas a esta conta, assim verificando de é possível exclui-la 
                string stringsRetorno = GerenciadorExclusao.SolicitarExclusao(itemSelecionado);

                // An empty string means no deletion rule found a link; any other text lists the
                // reasons and cancels the deletion.
                if (stringsRetorno != "")
                    MensagemAlerta.Exibe(stringsRetorno, CorFundo.VERMELHO);
                else
                {
                    if (!MensagemAlerta.ConfirmaExclusao("a Conta selecionada "))
                        return;

                    ((TitaniumEntidades)ListaBaseTela.Contexto).cash_conta_operacional.DeleteObject((cash_conta_operacional)ListaBaseTela.ItemSelecionado);
                    ListaBaseTela.Contexto.SaveChanges();
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Conta excluída com sucesso", CorFundo.ROXO);
                }
            }
        }


        /// <summary>
        /// Método responsável pelo filtro de conforme resultado obtido na pesquisa e exibido no grid.
        /// </summary>
        /// <param name="o">Objeto responsavel pela filtragem do grid conforme a pesquisa realizada em tela</param>
        /// <returns>Valor de filtragem</returns>
        public bool AplicaPesquisa(object o)
        {   
            // With an empty search text every row passes.
            if (string.IsNullOrEmpty(ListaBaseTela.TextoPesquisa))
                return true;

            string textoPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa);
            var conta = o as cash_conta_operacional;
            // A null name is treated as empty, so the accent removal and upper-casing never see
            // null.
            var descricaoComAcento = TrataString.RemoveAcentos(conta.nome_conta_operacional ?? "").ToUpper();
            var aceitaPesquisaPorCodigoExtendido = false;

            if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 0)
                aceitaPesquisaPorCodigoExtendido = conta.nume_codigo_extendido.StartsWith(textoPesquisa);

            // With the third parameter selected, the reduced code is appended after an
            // underscore, so one Contains call matches both name and code.
            if (ListaBaseTela.ParametroPesquisaComboBox.SelectedIndex == 2)
                descricaoComAcento = descricaoComAcento + "_" + conta.nume_codigo_reduzido;
            
            return aceitaPesquisaPorCodigoExtendido || descricaoComAcento.Contains(textoPesquisa);
        }

    }
}
