namespace Frota.Movimento.BombaCombustivel.VendaCombustivel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Markup;
    using Frota.Cadastro.BombasCombustivel;
    using Titanium;
    using Titanium.Cadastro.Relacionamentos;
    using Titanium.Controles;
    using static Titanium.Login;
    using Titanium.Utilitarios;

    /// <summary>
    /// Lógica interna para GridDetalheVendaCombustivel.xaml
    /// </summary>
    public partial class GridDetalheVendaCombustivel : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Access to this screen is checked against this permission.
        /// </summary>
        public Enum PermissaoTela
        {
            get { return Frota.Permissoes.Frota_Movimento_Venda_CombustivelTL; }
        }

        /// <summary>
        /// The list starts empty in the constructor and is never null after construction.
        /// </summary>
        public List<string> ErrosValidacao { get; set; }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        public UIElement PrimeiroCampo
        {
            get { return dataVendaTextBox; }
        }

        /// <summary>
        /// View is per instance, so each control keeps the view set by its own constructor;
        /// Contexto is static, so every instance shares the last context passed to a constructor.
        /// </summary>
        private BindingListCollectionView View;
        public static FrotaEntidades Contexto;
        
        //trazido para ca pois precisa ter variavel "global" pra fazer essa verificacao
        //de alteracao do registro (alteracao: antes e depois)..
        public static frota_venda_combustivel ItemAlterado;

        /// <summary>
        /// Contexto is assigned before InitializeComponent, so bindings and handlers triggered
        /// during loading already see the context.
        /// </summary>
        public GridDetalheVendaCombustivel(FrotaEntidades contexto)
        {
            Contexto = contexto;
            // The entity set serves as the DataContext, so the default view fetched below is the
            // same view DetalheVendaCombustivel positions on the item being edited.
            DataContext = contexto.frota_venda_combustivel;
            InitializeComponent();
            ErrosValidacao = new List<String>();
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);
        }

        /// <summary>
        /// Inicializa as variáveis relacionadas com a inserção de um novo item.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            // Instancia o Objeto
            var itemAtual = (frota_venda_combustivel)View.AddNew();

            // Definimos a data atual para venda...
            itemAtual.data_venda_combustivel = DateTime.Today;

            // Preenchemos o Código
            codigoVendaLabel.Content = ((Contexto.frota_venda_combustivel.Select(p => (int?)p.codi_venda_combustivel).Max() ?? 0) + 1).ToString();

            //se ja existe registro, trazemos o preço do ultimo item
            if (Contexto.frota_venda_combustivel.Any())
                precoUnitarioTextBox.Text = Contexto.frota_venda_combustivel.OrderBy(p => p.data_venda_combustivel).ToList().Last().prec_unitario.ToString();

            //traz combobox filtrando pela data
            dataVenda_SourceUpdate(null, null);
        }

        ///<summary>
        ///Ações a serem executadas antes de incluir/alterar no banco de dados.
        ///</summary>
        public bool AntesDeGravar()
        {
            //obtemos o item atual em edição;
            var itemAtual = (frota_venda_combustivel) View.CurrentItem;

            // The sale date may not be in the future and must be in 2014 or later. A null date
            // makes the comparison false, so an empty date is also rejected here.
            if (!(itemAtual.data_venda_combustivel <= System.DateTime.Today && Convert.ToDateTime(itemAtual.data_venda_combustivel).Year >= 2014))
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", Data da Venda RECUSADA !"));
                dataVendaTextBox.Focus();                
                return false;
            }
            
            // With a null price the comparison is false, so a missing price passes this check.
            if (itemAtual.prec_unitario > 999M && itemAtual.prec_unitario != null)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", O Preço MÁXIMO permitido por Litro é de R$ 999,00 !"));
                precoUnitarioTextBox.Focus();
                return false;
            }
            
            if (itemAtual.qtde_venda_combustivel > 99999M && itemAtual.qtde_venda_combustivel != null)
            {
                MensagemAlerta.Exibe(string.Concat(UsuarioRegistrado.nome_usuario, ", a quantidade máximo permitida por Lançamento é de 99.999 Litros !"));
                qtdeCombustivelTextBox.Focus();
                return false;
            }

            // Quantities above 15,000 L up to the 99,999 L limit are allowed only after the user
            // confirms. Answering No cancels the save and returns focus to the quantity.
            if (itemAtual.qtde_venda_combustivel > 15000M && itemAtual.qtde_venda_combustivel != null)
            if (!(MessageBox.Show(string.Concat("Opa! Confirma a VENDA de ", String.Format("{0:n0}", itemAtual.qtde_venda_combustivel), " LITROS ?"), "Confirmação", MessageBoxButton.YesNo) == MessageBoxResult.Yes))
            {
                qtdeCombustivelTextBox.Focus();
                return false;
            }
            
            // se for alteração, estorna o estoque com os dados originais...
            bool exec = View.IsAddingNew;
            
            // On an edit, stock moves only if date, quantity, pump or price changed. Any
            // difference first gives the original quantity back to the original pump and date,
            // then sets exec so the new values are deducted below. An unchanged edit leaves stock
            // untouched.
            if (!View.IsAddingNew)
                if (itemAtual.data_venda_combustivel == ItemAlterado.data_venda_combustivel && 
                    itemAtual.qtde_venda_combustivel == ItemAlterado.qtde_venda_combustivel &&
                    itemAtual.codi_bomba_combustivel == ItemAlterado.codi_bomba_combustivel &&
                    itemAtual.prec_unitario == ItemAlterado.prec_unitario) { }
                else
                {
                    // A positive quantity returns the originally sold litres to the original
                    // pump's stock for the original date. This undoes the earlier deduction before
                    // the new one is applied.
                    GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto: Contexto, codigoBombaCombustivel: (Int16)ItemAlterado.codi_bomba_combustivel, dataMovimento: (DateTime)ItemAlterado.data_venda_combustivel, quantidade: (Decimal)ItemAlterado.qtde_venda_combustivel, valorEntrada: 0, entradaSaida:"VENDA");
                    exec = true;
                }

            // A new sale (IsAddingNew) or a changed edit deducts the current quantity, which is
            // why it is negated. For example, an edit from 100 L to 120 L first returns 100 and
            // then removes 120, a net change of -20.
            if (exec)
                GerenciadorEstoqueCombustivel.AtualizaEstoque(Contexto: Contexto, codigoBombaCombustivel: (Int16)itemAtual.codi_bomba_combustivel, dataMovimento: (DateTime)itemAtual.data_venda_combustivel, quantidade: -(Decimal)itemAtual.qtde_venda_combustivel, valorEntrada: 0, entradaSaida: "VENDA");

            return true;
        }

        /// <summary>
        /// Ações realizadas depois da inserção no banco de dados.
        /// </summary>
        /// <param name="isInsercao">Se foi uma inserção, ou edição</param>
        /// <param name="item">Item inserido / alterado</param>
        public Boolean DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        ///<summary>
        ///Ação a ser executada caso seja cancelado a inclusão/alteração de um item.
        ///</summary>
        public Boolean AoCancelar()
        {
            return true;
        }

        ///<summary>
        ///Ação a ser executada caso seja iniciado a alteração de um item no grid lá da tela de consulta
        ///</summary>
        public bool AoAlterarOuIncluir()
        {
            //salva os dados originais na edicao do item
            //esses dados vão ser usados no evento de "AntesDeGravar"
            if (View.CurrentItem != null)
            {
                ItemAlterado = new frota_venda_combustivel();
                // ItemAlterado is filled from the stored record by its code. AntesDeGravar
                // compares the edited item against this separate object.
                var itemAtualId = (View.CurrentItem as frota_venda_combustivel).codi_venda_combustivel;

                var vAux = Contexto.frota_venda_combustivel.First(p => p.codi_venda_combustivel == itemAtualId);
                ItemAlterado.qtde_venda_combustivel = vAux.qtde_venda_combustivel;
                ItemAlterado.data_venda_combustivel = vAux.data_venda_combustivel;
                ItemAlterado.codi_bomba_combustivel = vAux.codi_bomba_combustivel;
                ItemAlterado.valo_total = vAux.valo_total;
                ItemAlterado.prec_unitario = vAux.prec_unitario;
            }

            return true;
        }

        /// <summary>
        /// Ações executadas ao finalizar/inicar a alteração de um item (pra mudar a tela de consulta visualmente)
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        private void fornecedorButton_Click(object sender, RoutedEventArgs e)
        {
            // 'T' selects the relationship type listed in the popup. The chosen supplier is
            // written back into fornecedorComboBox.
            var lista = new ListaRelacionamentos(filtroRelacionamentoTipo: 'T')
                        {
                            ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = fornecedorComboBox,
                                TipoComboBoxItem = typeof (RelacionamentosItem)
                            }
                        };

            // ShowDialog blocks until the popup closes, so the combo box already holds the
            // selection when this handler returns.
            var popUp = new Popup(lista, Window.GetWindow(this));
            popUp.ShowDialog();
        }


        private void bombaCombustivelButton_Click(object sender, RoutedEventArgs e)
        {
            //filtra de acordo com a dta de lancamento da registro
            var dataLancamento = (View.CurrentItem as frota_venda_combustivel).data_venda_combustivel;

            var lista = new ListaBombaCombustivel()
                        {
                            ListaBaseTela =
                            {
                                AbertaComoPopup = true,
                                ComboBoxRetornoPesquisa = bombaCombustivelComboBox,
                                TipoComboBoxItem = typeof (BombaCombustivelItem),
                                FiltroComboBoxItem = delegate(object p)
                                                     {
                                                         // A pump is listed only if it was active on the sale
                                                         // date. A null or minimum-value end date means it is
                                                         // still active, so only the start date limits it.
                                                         return   ((frota_bomba_combustivel)p).data_inicio_atividade <= dataLancamento                                                                                                                  &&
                                                                 (!GerenciadorObjetos.EstaNullOuMinValue(((frota_bomba_combustivel)p).data_final_atividade)  ? ((frota_bomba_combustivel)p).data_final_atividade >= dataLancamento : true)                                   ;
                                                     }
                            }
                        };

            var popUp = new Popup(lista, Window.GetWindow(this));
            popUp.ShowDialog();
        }


        private void calculaPrecoTotal_OnSourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = ((View.CurrentItem as frota_venda_combustivel));

            decimal qtdeCombustivel;
            decimal.TryParse(qtdeCombustivelTextBox.Text, out qtdeCombustivel);

            decimal precoCombustivelPorLitro;
            // The "R$" prefix is removed before parsing. Text that still fails to parse leaves the
            // price at 0, and likewise for the quantity, so the total becomes 0 rather than
            // raising an error.
            decimal.TryParse(precoUnitarioTextBox.Text.Replace("R$", ""), out precoCombustivelPorLitro);

            // The total is rounded to cents. For example, 40 L × 5.899 = 235.96.
            itemAtual.valo_total = Math.Round(qtdeCombustivel*precoCombustivelPorLitro, 2);

            //se existe codigo bomba diesel, calcula o custo do item
            if (!GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_bomba_combustivel))
            {
                // The average cost depends on both the pump and the sale date, so it is
                // recalculated on every quantity or price update once a pump is chosen.
                itemAtual.cust_unitario = GerenciadorEstoqueCombustivel.ObterCustoMedio(Contexto, itemAtual.codi_bomba_combustivel.Value,itemAtual.data_venda_combustivel.Value);
                // The unit cost is rounded to 3 decimals before multiplying, and the product is
                // then rounded to 2. For example, 40 × 5.432 (from 5.4321) = 217.28.
                itemAtual.cust_total = Math.Round(qtdeCombustivel * Math.Round(itemAtual.cust_unitario.Value,3), 2);
            }

        }

        private void dataVenda_SourceUpdate(object sender, DataTransferEventArgs e)
        {
            //filtra de acordo com a dta de lancamento da registro
            var dataLancamento = (View.CurrentItem as frota_venda_combustivel).data_venda_combustivel;

            bombaCombustivelComboBox.ItemsSource = (new BombaCombustivelItem(delegate(frota_bomba_combustivel p)
                                                                             {
                                                                                 // This uses the same activity rule as the search
                                                                                 // popup, so the combo box and the popup offer the
                                                                                 // same pumps for the chosen date.
                                                                                 return
                                                                                     p.data_inicio_atividade <=
                                                                                     dataLancamento &&
                                                                                     (!GerenciadorObjetos.EstaNullOuMinValue(p.data_final_atividade)
                                                                                          ? p.data_final_atividade >=
                                                                                            dataLancamento
                                                                                          : true);
                                                                             }, "").ListaItens);
        }
    }

    public class DetalheVendaCombustivel : UserControl
    {
        private const String Titulo = "Venda de Combustível";
        private GridDetalheVendaCombustivel detalhe;
        public static BindingListCollectionView View;

        private Titanium.Controles.DetalheBase detalheBase;

        /// <summary>
        /// Construtor usado caso seja inclusão.
        /// </summary>
        public DetalheVendaCombustivel(FrotaEntidades contexto, object itemEdicao)
        {
            // This is the default view of the same collection that GridDetalheVendaCombustivel
            // uses. Moving its current item here also selects the record the detail grid will
            // edit.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.frota_venda_combustivel);
            View.MoveCurrentTo(itemEdicao);

            //obtenho a informações do Grid Detalhe
            detalhe = new GridDetalheVendaCombustivel(contexto);

            detalheBase = new DetalheBase();
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            // The base control receives the context and view before insertion or viewing starts,
            // since both of those work on this view.
            detalheBase.inicializaBanco(contexto, View);  

            // A null item means a new record. Anything else opens the existing record for viewing.
            if (itemEdicao == null)
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(itemEdicao);
        }
    }
}
