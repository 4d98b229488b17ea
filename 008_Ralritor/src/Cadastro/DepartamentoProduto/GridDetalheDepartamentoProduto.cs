/*
 * Edits one product department in a WPF detail pane bound to the ralritor_departamento_produto
 * entity set of a shared RalritorEntidades context, and checks and prepares the department before
 * a save through the IDetalheGrid hooks. The constructor binds the pane and takes the set's
 * default view. The Loaded handler then reads the SPED Contribuições parameter, fills the
 * operational-account combos for up to six companies and hides the rows of companies that are not
 * registered. The tax-combination handler decides whether the PIS/COFINS revenue nature row is
 * Visible, and AntesDeGravar demands a nature only while that row is Visible, so the two must
 * agree. Cost centre changes narrow each company's account list, and the search buttons open list
 * screens in a Popup, each given the combo or text box named as its return target.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Ralritor.Cadastro.GrupoProduto;
using Ralritor.Cadastro.TabelasFiscais.CombinacaoTributaria;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Cadastro.TabelasFiscais.NaturezaReceitaPisCofins;
using Ralritor.Utilitarios;
using Titanium.Cadastro.CentroDeCustos;
using Titanium.Cadastro.ContaOperacional;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.DepartamentoProduto
{
    public partial class GridDetalheDepartamentoProduto : UserControl, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each grid keeps the view of its own entity set, set by its own
        /// constructor; ViewAtual and all handlers read that view.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Every lookup here goes through this one context: companies, tax combinations, duplicate
        /// names and the products that AntesDeGravar edits. So product changes made there sit in
        /// the same context as the department being edited.
        /// </summary>
        private readonly RalritorEntidades Contexto;
        /// <summary>
        /// Stays false until UserControl_Loaded reads the parameter. Any run of the combination
        /// handler before that, such as a SelectionChanged raised while the XAML loads, takes the
        /// non-SPED branch and hides the nature row.
        /// </summary>
        public bool UtilizaSpedContribuicoes = false;
        
        /// <summary>
        /// Permission key for this screen, returned as the general Enum type the IDetalheGrid
        /// contract uses.
        /// </summary>
        public Enum PermissaoTela {
            get {
                return Permissoes.Ralritor_Cadastro_DepartamentoProdutoTL;
            }
        }
        public List<String> ErrosValidacao { get; set; }
        
        public BindingListCollectionView ViewAtual {
            get {
                return View;
            }
        }
        
        public Panel ContainerCampos {
            get {
                return camposGrid;
            }
        }
        
        /// <summary>
        /// The department name box is reported as the field that comes first when the pane is used.
        /// </summary>
        public UIElement PrimeiroCampo {
            get {
                return nomeDepartamentoProdutoTextBox;
            }
        }

        /// <summary>
        /// DataContext is set before InitializeComponent, but View is assigned only after it. Any
        /// SelectionChanged handler raised while the XAML is built therefore finds View null, which
        /// is why the cost centre handlers check for it.
        /// </summary>
        public GridDetalheDepartamentoProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // The DataContext is the whole entity set, not one row. WPF bindings with a path on a
            // collection resolve against the current item of its default view, so the fields show
            // whatever View.CurrentItem is.
            this.DataContext = contexto.ralritor_departamento_produto;
            InitializeComponent();
            
            ErrosValidacao = new List<string>();
            // This is the default view of the entity set. Its CurrentItem is the department being
            // edited, and AntesDeGravar and the cost centre handlers cast it to
            // ralritor_departamento_produto.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);   
        }

        /// <summary>
        /// Loaded runs after the bindings have pushed the current department's values into the
        /// controls. The account combos can therefore keep a value already selected and fall back
        /// to a default only when it is empty.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the exact text "S" turns the feature on; any other value, including null,
            // leaves it off.
            UtilizaSpedContribuicoes = GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_SPED_CONTRIBUICOES_SN) == "S";
            // This first setting is refined by the combination handler called next. Without SPED
            // it changes Collapsed to Hidden. With SPED and no combination selected it returns
            // early and leaves the row Visible, so a nature is then required to save.
            if (UtilizaSpedContribuicoes) NaturezaReceitaStackPanel.Visibility = Visibility.Visible;
            else NaturezaReceitaStackPanel.Visibility = Visibility.Collapsed;

            //  OPERAÇÃO
            combinacaoTributariaComboBox_LosKeyBoardFocus(null, null);
            
            
            // A single list is built once and given to all six combos. It holds accounts whose
            // tipo_natureza_conta is "R" and whose nume_nivel_quarto is not 0, with "Nenhuma"
            // passed as the second argument. This list is not filtered by cost centre; only a
            // later cost centre SelectionChanged narrows a combo's list.
            var noCaseContasOperacionais = new ContaOperacionalItem(conta => conta.tipo_natureza_conta == "R" && conta.nume_nivel_quarto != 0, "Nenhuma").ListaItens;
            // The bound selection is read before ItemsSource is replaced, because replacing the
            // items can drop it. If nothing is selected, the first account whose texto contains
            // "VENDA" is used; Contains is case-sensitive. When no account matches, the value is
            // null and the combo stays empty.
            var contaFiltrada0 = contaOperacionalVendaEmp1ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            contaOperacionalVendaEmp1ComboBox.ItemsSource = noCaseContasOperacionais;
            // Putting the saved value back re-selects the bound account in the new list, or
            // selects the "VENDA" default. Selecting the default writes it to the department
            // through the binding.
            contaOperacionalVendaEmp1ComboBox.SelectedValue = contaFiltrada0;

            //  VENDA
            var contaFiltrada1 = contaOperacionalVendaEmp2ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            // Companies 2 to 6 repeat the same steps with their own combo, sharing the list
            // instance built above.
            contaOperacionalVendaEmp2ComboBox.ItemsSource = noCaseContasOperacionais;
            contaOperacionalVendaEmp2ComboBox.SelectedValue = contaFiltrada1;

            //  VENDA
            var contaFiltrada2 = contaOperacionalVendaEmp3ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            contaOperacionalVendaEmp3ComboBox.ItemsSource = noCaseContasOperacionais;
            contaOperacionalVendaEmp3ComboBox.SelectedValue = contaFiltrada2;

            //  VENDA
            var contaFiltrada3 = contaOperacionalVendaEmp4ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            contaOperacionalVendaEmp4ComboBox.ItemsSource = noCaseContasOperacionais;
            contaOperacionalVendaEmp4ComboBox.SelectedValue = contaFiltrada3;

            //  VENDA
            var contaFiltrada4 = contaOperacionalVendaEmp5ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            contaOperacionalVendaEmp5ComboBox.ItemsSource = noCaseContasOperacionais;
            contaOperacionalVendaEmp5ComboBox.SelectedValue = contaFiltrada4;

            //  VENDA
            var contaFiltrada5 = contaOperacionalVendaEmp6ComboBox.SelectedValue ?? noCaseContasOperacionais.FirstOrDefault(p => p.texto.Contains("VENDA"))?.chaveNumerica;
            contaOperacionalVendaEmp6ComboBox.ItemsSource = noCaseContasOperacionais;
            contaOperacionalVendaEmp6ComboBox.SelectedValue = contaFiltrada5;

            // Company 1 only gets its trade name as the label; its rows are never hidden, even
            // when the company is missing.
            var itemEmp1 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 1);
            if (itemEmp1 != null) centroCustoVendaEmp1Label.Content = itemEmp1.nome_fantasia;
            
            //  EMPRESA 02
            var itemEmp2 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 2);
            // A missing company hides both its cost centre row and its account row. Collapsed
            // removes them from the layout, but their bound fields stay on the entity untouched.
            if (itemEmp2 == null) {
                centroCustoEmp2StackPanel.Visibility = contaOperacionalEmp2StackPanel.Visibility = Visibility.Collapsed;
            } else {
                centroCustoVendaEmp2Label.Content = itemEmp2.nome_fantasia;  
            }
            
            //  EMPRESA 03
            var itemEmp3 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 3);
            if (itemEmp3 == null) {
                centroCustoEmp3StackPanel.Visibility = contaOperacionalEmp3StackPanel.Visibility = Visibility.Collapsed;
            } else {
                centroCustoVendaEmp3Label.Content = itemEmp3.nome_fantasia;   
            }
            
            //  EMPRESA 04
            var itemEmp4 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 4);
            if (itemEmp4 == null) {
                centroCustoEmp4StackPanel.Visibility = contaOperacionalEmp4StackPanel.Visibility = Visibility.Collapsed;
            } else {
                centroCustoVendaEmp4Label.Content = itemEmp4.nome_fantasia;              
            }
            
            //  EMPRESA 05
            var itemEmp5 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 5);
            if (itemEmp5 == null) {
                centroCustoEmp5StackPanel.Visibility = contaOperacionalEmp5StackPanel.Visibility = Visibility.Collapsed;
            } else {
                centroCustoVendaEmp5Label.Content = itemEmp5.nome_fantasia;             
            }
            
            //  EMPRESA 06
            var itemEmp6 = Contexto.sistema_empresa.FirstOrDefault(p => p.codi_empresa == 6);
            if (itemEmp6 == null) {
                centroCustoEmp6StackPanel.Visibility = contaOperacionalEmp6StackPanel.Visibility = Visibility.Collapsed;
            } else {
                centroCustoVendaEmp6Label.Content = itemEmp6.nome_fantasia; 
            }
        }
        
        /// <summary>
        /// AddNew creates a department, adds it to the set and makes it CurrentItem, so the
        /// bindings and AntesDeGravar work on it. The view stays in an add transaction until
        /// CommitNew or CancelNew is called on it.
        /// </summary>
        public void InicializaNovo(Object itemPrevio) {
            var novoItem = (ralritor_departamento_produto) View.AddNew();
        }
        
        
        /// <summary>
        /// Returns false to block the save and shows a red alert naming the logged user. On success
        /// it copies the department's defaults into its products before returning true. The copied
        /// changes are only made on the context's entities; nothing is saved here.
        /// </summary>
        public bool AntesDeGravar() {
            ralritor_produto itemProduto;
            ralritor_departamento_produto itemAtual = View.CurrentItem as ralritor_departamento_produto;
            // The duplicate test matches rows with the same name and a different code, so the
            // department's own row never counts. For example, name "BEBIDAS" with code 7 fails
            // only if another row has "BEBIDAS" with a code other than 7. The match is exact as
            // written; any case rules depend on how the query is run.
            if (Contexto.ralritor_departamento_produto.Any(p =>
                p.nome_departamento_produto == itemAtual.nome_departamento_produto &&
                p.codi_departamento_produto != itemAtual.codi_departamento_produto)) 
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este DEPARTAMENTO já está cadastrado.", CorFundo.Vermelho);
                return false;
            } else if (NaturezaReceitaStackPanel.Visibility == Visibility.Visible && itemAtual.codi_natureza_receita_pis_cofins.EstaNuloOuZero()) {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione a Natureza da Receita p/ Pis/Cofins.", CorFundo.Vermelho);
                naturezaReceitaComboBox.Focus();
                return false;
            } else {
                //  NCM
                if (!itemAtual.codi_ncm_padrao.EstaNuloOuZero() && Contexto.ralritor_produto.Any(p => p.codi_departamento_produto == itemAtual.codi_departamento_produto)) {
                    // itemProduto is only a holder for the loop item; the assignment changes the
                    // product entity tracked by Contexto.
                    foreach (var item in Contexto.ralritor_produto.Where(p => p.codi_departamento_produto == itemAtual.codi_departamento_produto && (p.codi_ncm == null || p.codi_ncm == 0))) {
                        itemProduto = item;
                        itemProduto.codi_ncm = itemAtual.codi_ncm_padrao;
                    }
                }
                
                //  NATUREZA RECEITA PIS/COFINS
                if (NaturezaReceitaStackPanel.Visibility == Visibility.Visible  && !itemAtual.codi_natureza_receita_pis_cofins.EstaNuloOuZero() 
                    && Contexto.ralritor_produto.Any(p => p.codi_departamento_produto == itemAtual.codi_departamento_produto)) 
                {
                    // Runs only when the nature row is Visible and a nature is chosen. It fills
                    // the nature only for products where it is null or 0, the same way the NCM
                    // block does.
                    foreach (var item in Contexto.ralritor_produto.Where(p => p.codi_departamento_produto == itemAtual.codi_departamento_produto && (p.codi_natureza_receita_pis_cofins == null || p.codi_natureza_receita_pis_cofins == 0))) {
                        itemProduto = item;
                        itemProduto.codi_natureza_receita_pis_cofins = itemAtual.codi_natureza_receita_pis_cofins;
                    }
                }
                
                
                // Reaching here means both checks passed, whether or not any product was changed.
                return true;
            }
        }

        /// <summary>
        /// This hook and the three after it do no work and return true or nothing, so saving,
        /// cancelling and editing go on with no extra steps from this pane.
        /// </summary>
        public Boolean DepoisDeGravar(bool isInsercao, Object item) {
            return true;
        }
        

        public Boolean AoCancelar() {
            return true;
        }

        public Boolean AoAlterarOuIncluir() {
            return true;
        }

        public void AlteracaoEncerrada() {}
        
        /// <summary>
        /// Opens the product group list as a popup, giving it grupoProdutoComboBox as the return
        /// combo and GrupoProdutoItem as the item type. It is shown with ShowDialog, owned by the
        /// window that holds this control.
        /// </summary>
        private void GrupoProdutoButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaGrupoProduto { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = grupoProdutoComboBox, TipoComboBoxItem = typeof( GrupoProdutoItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// The NCM is returned into a text box, not a combo, so the list is told which field of the
        /// picked row to copy: nume_codigo_ncm.
        /// </summary>
        private void ncmPesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaNcm( Contexto ) { ListaBaseTela = { AbertaComoPopup = true, TextBoxRetornoPesquisa = numeroNcmTextBox, NomeCampoRetornoPesquisa = "nume_codigo_ncm" } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        private void numeroNcmTextBox_PreviewKeyDown( object sender, KeyEventArgs e ) {
            // WPF reports F10 as Key.System, with the real key in SystemKey, because F10 is a
            // system key. Marking it handled stops the window's menu from taking it before the NCM
            // search opens.
            if (e.Key == Key.System && e.SystemKey == Key.F10) {
                e.Handled = true;
                ncmPesquisaButton_Click( null, null );
            }
        }
        
        /// <summary>
        /// The nature list gets the shared context and returns into naturezaReceitaComboBox. The
        /// combination handler may later replace that combo's items with a filtered list.
        /// </summary>
        private void naturezaReceitaButton_Click(object sender, RoutedEventArgs e) {
            var tela = new ListaNaturezaReceitaPisCofins( Contexto ) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = naturezaReceitaComboBox, TipoComboBoxItem = typeof( NaturezaReceitaPisCofinsItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Picking a combination here changes the combo's selection, which raises SelectionChanged
        /// and so runs the visibility check again.
        /// </summary>
        private void combinacaoTributariaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCombinacaoTributaria( Contexto ) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = combinacaoTributariaComboBox, TipoComboBoxItem = typeof( CombinacaoTributariaItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Writing the bound value back to the entity, changing the selection and losing focus all
        /// run the same check. This keeps the nature row matched to the combination whichever way
        /// it changed.
        /// </summary>
        private void combinacaoTributariaComboBox_SourceUpdated( object sender, DataTransferEventArgs e ) {
            combinacaoTributariaComboBox_LosKeyBoardFocus( null, null );
        }
        
        private void combinacaoTributariaComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            combinacaoTributariaComboBox_LosKeyBoardFocus( null, null );
        }
        
        /// <summary>
        /// Decides whether the nature row is shown and, when it is, which natures can be chosen.
        /// The null checks on the controls cover runs during InitializeComponent, when
        /// SelectionChanged can fire before every named field is assigned.
        /// </summary>
        private void combinacaoTributariaComboBox_LosKeyBoardFocus( object sender, KeyboardFocusChangedEventArgs e ) {
            // Hidden keeps the row's space in the layout, unlike the Collapsed set in Loaded. Both
            // fail the Visible test in AntesDeGravar.
            if (!UtilizaSpedContribuicoes) {
                if (NaturezaReceitaStackPanel != null) NaturezaReceitaStackPanel.Visibility = Visibility.Hidden;
            } else {
                // With no combination chosen the method returns and leaves visibility as it was.
                // The selected value is then read with short.Parse, so it has to be a numeric key.
                if (combinacaoTributariaComboBox == null || combinacaoTributariaComboBox.SelectedValue == null) return;
                
            
                //
                //  SE A SITUAÇÃO TRIBUTÁRIA ESTIVER ENTRE 04 A 09 OBRIGA A NATUREZA DA RECEITA DO PIS/COFINS
                //
                var codigoCombinacao = short.Parse( combinacaoTributariaComboBox.SelectedValue.ToString() );
                var combinacao = Contexto.fiscal_st_combinacao.FirstOrDefault(p => p.codi_st_combinacao == codigoCombinacao);
                // An unknown combination code also leaves the row unchanged.
                if (combinacao == null) return;
                var situacaoTrib = (short)0;
                // TryParse sets the value to 0 when the text is not a number. For example, "06"
                // gives 6 and "01" gives 1, while unreadable text gives 0 and is treated as
                // outside the range.
                short.TryParse( combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, out situacaoTrib );
                // Situations 4 through 9 inclusive show the row and so make the nature required at
                // save. For example, 6 shows it, while 1 or 49 hide it.
                if (situacaoTrib < 4 || situacaoTrib > 9) {
                    NaturezaReceitaStackPanel.Visibility = Visibility.Hidden;
                } else {
                    NaturezaReceitaStackPanel.Visibility = Visibility.Visible;
                    //  SALVANDO O VALOR CORRENTE DA NATUREZA DA RECEITA
                    var codiNaturezaRecepitaBkp = (short) 0;     
                    // The current nature is saved before the items are replaced, because a new
                    // ItemsSource can clear the selection. If nothing was selected, or the text
                    // does not parse, the saved value is 0.
                    if (naturezaReceitaComboBox.SelectedValue != null) short.TryParse( naturezaReceitaComboBox.SelectedValue.ToString(), out codiNaturezaRecepitaBkp );
                
                    //  ATUALIZANDO O CONTROLE DE ACORDO A COMBINAÇÃO TRIBUTÁRIA
                    naturezaReceitaComboBox.ItemsSource = new NaturezaReceitaPisCofinsItem( p => p.fiscal_st_pis_cofins.codi_situacao_tributaria == combinacao.fiscal_st_pis_saida.codi_situacao_tributaria, "" ).ListaItens;
                    
                    //  RESGATANDO O ITEM SELECIONADO
                    naturezaReceitaComboBox.SelectedValue = codiNaturezaRecepitaBkp;
                }
            }
        }
        
        /// <summary>
        /// Rebuilds company 1's account list for the cost centre now on the department, then tries
        /// to keep the account that was selected. The guards cover runs during InitializeComponent
        /// or with no current item.
        /// </summary>
        private void CentroDeCustosVendaEmp1ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp1ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            // The cost centre is read from the entity, not from the combo's SelectedValue, so the
            // filter uses whatever value the binding has written to codi_centro_custo_venda_emp1.
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp1;
            var valorAnterior = contaOperacionalVendaEmp1ComboBox.SelectedValue;
            // An account passes if its default cost centre is 0 or equals the department's, its
            // type is "R" and nume_nivel_quarto is not 0. For example, cost centre 3 keeps
            // accounts with codi_centro_custo_padrao 0 or 3 and drops one with 5.
            contaOperacionalVendaEmp1ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            // If the previous account is not in the narrowed list, WPF leaves the combo with no
            // selection. That can push an empty value back to the department through the binding.
            contaOperacionalVendaEmp1ComboBox.SelectedValue = valorAnterior;
        }
        
        /// <summary>
        /// Same steps as company 1, using codi_centro_custo_venda_emp2 and company 2's account
        /// combo.
        /// </summary>
        private void CentroDeCustosVendaEmp2ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp2ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp2;
            var valorAnterior = contaOperacionalVendaEmp2ComboBox.SelectedValue;
            contaOperacionalVendaEmp2ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            contaOperacionalVendaEmp2ComboBox.SelectedValue = valorAnterior;
        }
        
        /// <summary>
        /// Same steps for company 3's cost centre field and account combo.
        /// </summary>
        private void CentroDeCustosVendaEmp3ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp3ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp3;
            var valorAnterior = contaOperacionalVendaEmp3ComboBox.SelectedValue;
            contaOperacionalVendaEmp3ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            contaOperacionalVendaEmp3ComboBox.SelectedValue = valorAnterior;
        }
        
        /// <summary>
        /// Same steps for company 4's cost centre field and account combo.
        /// </summary>
        private void CentroDeCustosVendaEmp4ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp4ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp4;
            var valorAnterior = contaOperacionalVendaEmp4ComboBox.SelectedValue;
            contaOperacionalVendaEmp4ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            contaOperacionalVendaEmp4ComboBox.SelectedValue = valorAnterior;
        }
        
        /// <summary>
        /// Same steps for company 5's cost centre field and account combo.
        /// </summary>
        private void CentroDeCustosVendaEmp5ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp5ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp5;
            var valorAnterior = contaOperacionalVendaEmp5ComboBox.SelectedValue;
            contaOperacionalVendaEmp5ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            contaOperacionalVendaEmp5ComboBox.SelectedValue = valorAnterior;
        }
        
        /// <summary>
        /// Same steps for company 6's cost centre field and account combo.
        /// </summary>
        private void CentroDeCustosVendaEmp6ComboBox_OnSelectionChanged( object sender, SelectionChangedEventArgs e ) {
            if (View == null || View.CurrentItem == null || contaOperacionalVendaEmp6ComboBox == null) return;
            var itemAtual = View.CurrentItem as ralritor_departamento_produto;
            var codigoCentroDeCustos = itemAtual.codi_centro_custo_venda_emp6;
            var valorAnterior = contaOperacionalVendaEmp6ComboBox.SelectedValue;
            contaOperacionalVendaEmp6ComboBox.ItemsSource =
                new ContaOperacionalItem( p => (p.codi_centro_custo_padrao == 0 || p.codi_centro_custo_padrao == codigoCentroDeCustos) &&
                                                     p.tipo_natureza_conta == "R" && p.nume_nivel_quarto != 0,
                    "Nenhuma" ).ListaItens;
            contaOperacionalVendaEmp6ComboBox.SelectedValue = valorAnterior;
        }

        /// <summary>
        /// Opens the cost centre list as a popup that returns into company 1's cost centre combo.
        /// The resulting selection change then runs the handler that narrows that company's
        /// accounts.
        /// </summary>
        private void CentroDeCustosVendaEmp1PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp1ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same popup for company 2's cost centre combo; the four handlers below do the same for
        /// companies 3 to 6.
        /// </summary>
        private void CentroDeCustosVendaEmp2PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp2ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        private void CentroDeCustosVendaEmp3PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp3ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        private void CentroDeCustosVendaEmp4PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp4ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        private void CentroDeCustosVendaEmp5PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp5ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        private void CentroDeCustosVendaEmp6PesquisaButton_Click( object sender, RoutedEventArgs e ) {
            var tela = new ListaCentroDeCustos { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = centroCustoVendaEmp6ComboBox, TipoComboBoxItem = typeof( CentroDeCustosItem ) } };
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Opens the operational account list filtered by the department's cost centre for company
        /// 1, with three different rules working together.
        /// </summary>
        private void ContaOperacionalVendaEmp1PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            // The cost centre is read once, at the click. The filter lambdas capture this value,
            // so changes made while the popup is open are not seen.
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp1;
            // The list itself shows type "R" accounts for cost centre 0 or the current one,
            // including group accounts with nume_nivel_quarto 0. FiltroComboBoxItem adds the
            // nume_nivel_quarto test, so the items built for the combo never include groups.
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp1ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     // A group account, with nume_nivel_quarto 0, is refused with
                                     // a yellow alert saying it takes no postings. Returning false
                                     // rejects the pick; only a leaf account can be chosen.
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same search for company 2, using codi_centro_custo_venda_emp2 and its account combo.
        /// </summary>
        private void ContaOperacionalVendaEmp2PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp2;
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp2ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same search for company 3, with its own cost centre field and account combo.
        /// </summary>
        private void ContaOperacionalVendaEmp3PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp3;
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp3ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same search for company 4, with its own cost centre field and account combo.
        /// </summary>
        private void ContaOperacionalVendaEmp4PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp4;
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp4ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same search for company 5, with its own cost centre field and account combo.
        /// </summary>
        private void ContaOperacionalVendaEmp5PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp5;
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp5ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
        
        /// <summary>
        /// Same search for company 6. Like the others, it casts CurrentItem straight away, so it
        /// relies on a department being current when the button is clicked.
        /// </summary>
        private void ContaOperacionalVendaEmp6PesquisaButton_OnClick( object sender, RoutedEventArgs e ) {
            short? centroCustoAtual = (View.CurrentItem as ralritor_departamento_produto).codi_centro_custo_venda_emp6;
            var tela = new ListaContaOperacional(p => (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual))
                {ListaBaseTela = {AbertaComoPopup = true, ComboBoxRetornoPesquisa = contaOperacionalVendaEmp6ComboBox,
                             TipoComboBoxItem = typeof(ContaOperacionalItem), FiltroComboBoxItem = p => (p as cash_conta_operacional).nume_nivel_quarto != 0 && (p as cash_conta_operacional).tipo_natureza_conta == "R" && ((p as cash_conta_operacional).codi_centro_custo_padrao == 0 || (p as cash_conta_operacional).codi_centro_custo_padrao == centroCustoAtual), 
                                 ItemPesquisaValido = (o) => {
                                     if ((o as cash_conta_operacional).nume_nivel_quarto == 0) {
                                         MensagemAlerta.Exibe("A conta selecionada corresponde a um grupo, e portanto não aceita lançamentos.", CorFundo.Amarelo);
                                         return false;
                                     }
                                     return true;
                                 }}};
            new Popup( tela, Window.GetWindow( this ) ).ShowDialog();
        }
    }
}
