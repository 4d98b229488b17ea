using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using Frota.Utilitarios;
using Ralritor.Utilitarios;

namespace Ralritor.Cadastro.VeiculosClientes
{
    /// <summary>
    /// Interaction logic for VeiculosClientes.xaml
    /// </summary>
    public partial class GridDetalheVeiculosClientes : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view that its own constructor took from
        /// DetalheVeiculosClientes.View.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto = null;

        /// <remarks>
        /// Esta propriedade é interface IDetalheGrid
        /// </remarks>
        /// <value>Retorna a permissão da tela atual.</value>
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; }
        }

        List<string> _erros;

        ///<summary>Retorna a lista de erros. Se existir algum erro, o salvamento é cancelado</summary>
        public List<string> ErrosValidacao
        {
            get { return _erros; }
            set { _erros = value; }
        }

        ///<summary>Retorna o TextBox da placa para setar foco inicial na clase pai ao criar o registro</summary>
        public UIElement PrimeiroCampo
        {
            get { return placaVeiculoTextBox; }
        }

        ///<summary>Retorna a propriedade View que, por sua vez, retorna o CollectionView do pai; usado para setar o DataContext do DataGrid.
        ///</summary>
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        ///<summary>Retorna a Grid que contém os campos, para que o Pai atribua as bordas a este controle</summary>
        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        #region Construtores
        public GridDetalheVeiculosClientes(RalritorEntidades contexto)
        {
            DataContext = contexto.ralritor_veiculo_cliente;
            InitializeComponent();
            ErrosValidacao = new List<string>();
            // Must run after DetalheVeiculosClientes has set its static View; every method here
            // reads View.CurrentItem, and a null View would fail on first use.
            View = DetalheVeiculosClientes.View;
        }        
        #endregion      

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Replacing ItemsSource clears the bound selection, so the selected client is kept and
            // put back after the list is rebuilt.
            object keep = clienteComboBox.SelectedValue;
            // Only relationships whose type contains "C" are offered as clients; the same letter
            // is passed to ListaRelacionamentos in clienteButton_Click.
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") ,"").ListaItens;
            clienteComboBox.SelectedValue = keep;
            
            // Fills the model list for the current item on load, since SourceUpdated only fires
            // once the manufacturer binding pushes a value.
            fabricanteVeiculoComboBox_SourceUpdated(null, null);
        }

        ///<summary>Método chamado pelo Pai. Prepara item para visualização/edição</summary>
        public void InicializaNovo(object itemPrevio)
        {
            // AddNew makes the new entity the view's current item, which AntesDeGravar and the
            // model filter later read.
            ralritor_veiculo_cliente miSup = (ralritor_veiculo_cliente)View.AddNew();

            // Selecting index 0 writes the first option through the bindings, so a new vehicle
            // never starts with these three fields empty.
            tipoCombustivelComboBox.SelectedIndex = 0;
            tipoVeiculoComboBox.SelectedIndex = 0;
            tipoMotorVeiculoComboBox.SelectedIndex = 0;

            miSup.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            miSup.data_cadastro_veiculo = System.DateTime.Today;                     
        }//end InicializaNovo

        /// <summary>
        /// Método chamado pelo Pai. Antes de salvar, retorno false cancela a gravação.
        /// </summary>
        public bool AntesDeGravar()
        {
            ralritor_veiculo_cliente miSup = View.CurrentItem as ralritor_veiculo_cliente;
            // Only length is checked: any text of 7 or more characters passes, and null or empty
            // cancels the save. The mask shape in the message is not checked here.
            if (string.IsNullOrEmpty(miSup.plac_veiculo) || miSup.plac_veiculo.Length < 7)
            { 
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Placa do Veículo está incorreta.\n" +
                "É necessário preencher as 7 posições: LLL-NANN, onde:\n" +
                "L=Letras, N=Números e A=Letra ou Número.",CorFundo.Vermelho);
                // Returning false makes the parent cancel the save; focus goes to the plate so the
                // user can correct it.
                placaVeiculoTextBox.Focus();
                return false;
            }//end if
            return true;           
        }//end AntesDeGravar

        /// <summary>
        /// Método chamado pelo Pai depois de salvar.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        /// <summary>
        /// Método chamado pelo Pai ao cancelar. Retorno false cancela a operação
        /// </summary>
        public bool AoCancelar()
        {
            return true;
        }

        ///<summary>Método chamado pela classe pai. Recebe false, impede alteração e/ou inclusão</summary>
        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        ///<summary>Método chamado pela classe pai. Restaura alguma coisa se necessário</summary>
        public void AlteracaoEncerrada()
        {
        }

        private void modeloVeiculoButton_Click(object sender, RoutedEventArgs e)
        {
            // Contexto is never assigned in this class, so the popup list always receives null;
            // ListaVeiculosClientes shows that a null context makes it open its own.
            Ralritor.Cadastro.VeiculosClientes.ModeloVeiculo.ListaModeloVeiculo lista = new Ralritor.Cadastro.VeiculosClientes.ModeloVeiculo.ListaModeloVeiculo(Contexto);
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = modeloVeiculoComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.VeiculoModeloItem);
            Popup p = new Popup(lista, Window.GetWindow(this));
            p.ShowDialog();
            // The popup may have added or changed models, so the model list is rebuilt after it
            // closes. The manufacturer popup does not do this.
            fabricanteVeiculoComboBox_SourceUpdated(null, null);
        }

        private void fabricanteVeiculoButton_Click(object sender, RoutedEventArgs e)
        {
            Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo.ListaFabricanteVeiculo lista = new Ralritor.Cadastro.VeiculosClientes.FabricanteVeiculo.ListaFabricanteVeiculo(Contexto);
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = fabricanteVeiculoComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.FabricanteVeiculoItem);
            Popup p = new Popup(lista, Window.GetWindow(this));            
            p.ShowDialog();
        }

        private void clienteButton_Click(object sender, RoutedEventArgs e)
        {
            ListaRelacionamentos lista = new ListaRelacionamentos('C');
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = clienteComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            Popup p = new Popup(lista, Window.GetWindow(this));            
            p.ShowDialog();
        }

        /// <summary>
        /// Also called directly with null arguments; the arguments are not used.
        /// </summary>
        private void fabricanteVeiculoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            // Models are limited to those with the same manufacturer and the same vehicle type as
            // the current item. If the type changes alone, the list is not refreshed.
            ralritor_veiculo_cliente itemAtual = View.CurrentItem as ralritor_veiculo_cliente;
            modeloVeiculoComboBox.ItemsSource = new Ralritor.Utilitarios.VeiculoModeloItem(p => p.codi_veiculo_fabricante == itemAtual.codi_veiculo_fabricante
            && p.tipo_veiculo == itemAtual.tipo_veiculo ,"").ListaItens;
            // Setting ItemsSource clears the selection, so the stored model is reselected. If it
            // is not in the filtered list, nothing is selected.
            modeloVeiculoComboBox.SelectedValue = itemAtual.codi_veiculo_modelo;
        }
    }//end UserControl


    /// <summary>
    /// Hosts the detail grid inside DetalheBase. With a null item it starts an insert; otherwise it
    /// shows that item.
    /// </summary>
    public class DetalheVeiculosClientes: UserControl
    {
        private const string Titulo = "Veículo de Cliente";
        private GridDetalheVeiculosClientes detalhe;
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;

        public DetalheVeiculosClientes(RalritorEntidades contexto, object ItemEdicao)
        {
            // The default view of the entity set is shared by every binding to that set, so the
            // grid's DataContext (the same set) follows this view's current item.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_veiculo_cliente);
            View.MoveCurrentTo(ItemEdicao);

            // Must come after View is assigned, because the grid constructor copies the static
            // View.
            detalhe = new GridDetalheVeiculosClientes(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);
            detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);

            if (ItemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }//end construtor

    }//end DetalheVeiculosClientes

    //========================================================================================
    public class ListaVeiculosClientes : UserControl, ILista
    {
        private const string Titulo = "Veículos de Clientes";
        public RalritorEntidades Contexto = null;

        /// <remarks>
        /// Esta propriedade é interface ILista
        /// </remarks>
        /// <value>Retorna a permissão da tela atual.</value>
        public System.Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_VeiculosClientesTL; }
        }

        /// <remarks>
        /// Esta propriedade é interface ILista
        /// </remarks>
        /// <value>Retorna a referência do objeto ListaBase</value>
        public ListaBase ListaBaseTela
        {
            get;
            private set;
        }

        /// <remarks>
        /// Esta propriedade é interface ILista
        /// </remarks>
        /// <value>Retorna a coleção (data source) a ser exibida no DataGrid</value>
        public IEnumerable<object> Colecao
        {
            get
            {
                // The whole table is loaded and sorted by plate on every read, and the filter is
                // then applied in memory.
                List<ralritor_veiculo_cliente> dados = Contexto.ralritor_veiculo_cliente.OrderBy(p => p.plac_veiculo).ToList();

                if (Filtro != null)
                {
                    // Where is lazy here, so Filtro runs again each time the result is enumerated.
                    return dados.Where(Filtro);
                }
                else
                {
                    return dados.ToList();
                }
            }//end get
        }//end Colecao

        ///<summary>
        ///<br>Retorna ou seta a função de filtragem da tela parent</br>        
        ///<br>Passa nulo para limpar o filtro atual</br>        
        ///</summary>
        public System.Func<object, bool> Filtro
        {
            get;
            set;
        }


        #region Construtores
        public ListaVeiculosClientes(RalritorEntidades contexto)
        {
            // A null context makes the list open its own connection with the login connection
            // string.
            Contexto = contexto == null ? new RalritorEntidades(Login.ConexaoStringRalritor) : contexto;

            List<System.Windows.Controls.DataGridColumn> colunas =
            new List<DataGridColumn> { 
                new ColunaTexto("Placa",new Binding("plac_veiculo"){ Converter = new ConversorPlaca() }, 0.08, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Fabricante",new Binding("ralritor_veiculo_fabricante.nome_fabricante"), 0.2, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Modelo",new Binding("ralritor_veiculo_modelo.mode_veiculo"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Categoria",new Binding("tipo_veiculo") {Converter = new ConversorTipoVeiculo()},0.1,AlinhamentoColuna.Esquerda),
                new ColunaTexto("Cadastro",new Binding("data_cadastro_veiculo"){ StringFormat="{0:d}" }, 0.14, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Km Cadastro",new Binding("veic_km_cadastro"){ StringFormat="{0:n0}" }, 0.14, AlinhamentoColuna.Esquerda),                                
                new ColunaTexto("Cliente",new Binding("geral_relacionamento.nome_razao_social"), 0.4, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Movimento",new Binding("data_movimento"){ StringFormat="{0:d}" }, 0.14, AlinhamentoColuna.Esquerda),
                new ColunaTexto("Km Movto.",new Binding("veic_km_movimento"){ StringFormat="{0:n0}" }, 0.14, AlinhamentoColuna.Esquerda),
            };

            // Colecao is read once here, so the sequence passed to ListaBase reflects the data and
            // Filtro as they are at this point.
            ListaBaseTela = new ListaBase(Titulo, Contexto, Colecao, colunas)
            {                
                TipoTelaDetalhe = typeof(DetalheVeiculosClientes)
            };//end inicializa lista

            ListaBaseTela.AdicionaParametroPesquisa("Placa", "plac_veiculo");
            ListaBaseTela.AdicionaParametroPesquisa("Veículo", "ralritor_veiculo_modelo.mode_veiculo");
            ListaBaseTela.AdicionaParametroPesquisa("Fabricante/Marca", "ralritor_veiculo_fabricante.nome_fabricante");

            ListaBaseTela.ExcluiSelecionado+=new System.EventHandler(ListaBaseExcluiSelecionado);

            this.AddChild(ListaBaseTela);
        }//end Construtor        
        #endregion

        private void ListaBaseExcluiSelecionado(object sender, System.EventArgs e)
        {
            // An empty string means deletion is allowed; any other text is the reason shown to the
            // user and nothing is deleted.
            string erro = GerenciadorExclusao.SolicitarExclusao(ListaBaseTela.ItemSelecionado);

            if (erro != "")
            {
                MensagemAlerta.Exibe(erro, CorFundo.Amarelo);
                return;
            }//end if

            if (!MensagemAlerta.ConfirmaExclusao("o Veículo selecionado"))
                return;

            ((RalritorEntidades)ListaBaseTela.Contexto).ralritor_veiculo_cliente.DeleteObject((ralritor_veiculo_cliente)ListaBaseTela.ItemSelecionado);
            // Saves every pending change on the shared context, not only this deletion.
            ListaBaseTela.Contexto.SaveChanges();

            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Ok. Veículo excluído com sucesso");
        }//end ListaBaseExcluiSelecionado

        /// <remarks>
        /// Esta método é interface ILista        
        /// <br>Aplica o filtro de pesquisa da ListaBase sobre a collection.</br>
        /// </remarks>
        /// <param name="o">Item da coleção</param>
        public bool AplicaPesquisa(object o)
        {
            // An empty or whitespace search matches every item.
            if (string.IsNullOrWhiteSpace(ListaBaseTela.TextoPesquisa))
                return true;

            string textoParaPesquisa = TrataString.RemoveAcentos(ListaBaseTela.TextoPesquisa, null);
            ralritor_veiculo_cliente item = o as ralritor_veiculo_cliente;            
            // Plate, model, manufacturer and formatted plate are joined with "_", so a search
            // matches the raw or the formatted plate. A vehicle with no model or no manufacturer
            // would throw here.
            string textoVeiculo = item.plac_veiculo + "_" + item.ralritor_veiculo_modelo.mode_veiculo + "_" +
            item.ralritor_veiculo_fabricante.nome_fabricante+"_"+Titanium.Utilitarios.TrataString.FormataPlacaVeiculo(item.plac_veiculo);

            string parametro = TrataString.RemoveAcentos(textoVeiculo, null);
            // Accents are removed from both sides, but Contains is case-sensitive: "gol" does not
            // match "GOL".
            return parametro.Contains(textoParaPesquisa);
        }//end AplicaPesquisa

        /// <remarks>
        /// Esta método é interface ILista        
        /// <br>Abre, em Popup, a tela de pesquisa composta com mais filtros.</br>
        /// </remarks>
        public void AbrePesquisaComposta()
        {
        }//end AbrePesquisaComposta        

    }//end ListaVeiculosClientes
}
