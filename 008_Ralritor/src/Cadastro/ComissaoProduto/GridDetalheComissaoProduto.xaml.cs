/*
 * Edits one product commission rule, the current item of DetalheComissaoProduto.View, which the
 * constructor binds as DataContext. The rule has an employee, a validity period and either a
 * section/department/group scope or a list of individual products, each with its own and
 * other-sale percentages. The surrounding DetalheBase drives the control through IDetalheGrid:
 * InicializaNovo adds a new rule, AntesDeGravar validates the dates before a save, and
 * DepoisDeGravar runs after it. Adding a product appends an item to the current rule and saves at
 * once through the parent's GravaRegistro. Removing one deletes it through Contexto and saves
 * directly. Choosing a section, department or group disables the narrower scopes and the product
 * list, so a rule is scoped either by category or by products.
 */
using MouseKeyboardLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Titanium;
using Titanium.Cadastro.Funcionarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Cash.Utilitarios;
using Ralritor.Cadastro.GrupoProduto;
using Ralritor.Cadastro.DepartamentoProduto;

namespace Ralritor.Cadastro.ComissaoProduto
{
    public partial class GridDetalheComissaoProduto : INotifyPropertyChanged, IDetalheGrid
    {
        /// <summary>
        /// Per instance, so each control keeps the view that its own constructor took from
        /// DetalheComissaoProduto.View. CurrentItem means the current rule of that view.
        /// </summary>
        private BindingListCollectionView View;

        /// <summary>
        /// Shared entity context. Item deletion saves through it, and the product and department
        /// popups receive it.
        /// </summary>
        public RalritorEntidades Contexto;
        /// <summary>
        /// The employee combo. InicializaNovo moves focus here once it becomes visible.
        /// </summary>
        public UIElement PrimeiroCampo { get { return funcionarioComboBox; } }
        public event PropertyChangedEventHandler PropertyChanged;

        public Enum PermissaoTela
        {
            get { return Permissoes.Ralritor_Cadastro_ComissaoProdutoTL; }
        }

        #region Fields

        private List<string> _errosValidacao;

        #endregion Fields

        #region Properties

        public List<string> ErrosValidacao
        {
            set { _errosValidacao = value; }
            get { return _errosValidacao; }
        }

        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get { return camposGrid; }
        }

        #endregion Properties
        /// <summary>
        /// The view comes from the static DetalheComissaoProduto.View. If its CurrentItem is null
        /// or of another type, DataContext is null.
        /// </summary>
        public GridDetalheComissaoProduto(RalritorEntidades contexto)
        {
            Contexto = contexto;

            InitializeComponent();
            ErrosValidacao = new List<string>();

            View = DetalheComissaoProduto.View;

            ralritor_comissao_produto local = View.CurrentItem as ralritor_comissao_produto;
            DataContext = local;
        }

        /// <summary>
        /// Replacing ItemsSource can drop the selection, so each combo's SelectedValue is saved
        /// before its list is rebuilt and restored after.
        /// </summary>
        private void SelecaoComissaoProduto_OnLoaded(object sender, RoutedEventArgs e)
        {
            // With no selection the value is 0. If TryParse cannot read a short, the code below
            // also stays 0.
            object funcionarioSelecionado = funcionarioComboBox.SelectedValue ?? 0;

            short codigoFuncSelecionado = 0;
            Int16.TryParse(funcionarioSelecionado.ToString(), out codigoFuncSelecionado);

            // Employees with status "D" are left out, except the one already selected, so an
            // existing rule still shows its employee. The last argument is true when the company
            // parameter is not "S".
            funcionarioComboBox.ItemsSource = new FuncionariosItem(
                p => p.stat_funcionario != "D" || p.codi_funcionario == codigoFuncSelecionado,
                "",
                GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Titanium.Parametros.E_ACESSA_FUNCIONARIOS_DE_OUTRAS_EMPRESAS_E_FILIAIS_SN) != "S").ListaItens;

            funcionarioComboBox.SelectedValue = funcionarioSelecionado;

            //Carregar a lista do depto
            object departamentoSelecionado = departamentoProdutoComboBox.SelectedValue ?? 0;
            // Only positive department codes are listed. The section and group lists below follow
            // the same pattern.
            departamentoProdutoComboBox.ItemsSource = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
            departamentoProdutoComboBox.SelectedValue = departamentoSelecionado;

            //Carregar a lista da seçao
            object secaoSelecionada = secaoProdutoComboBox.SelectedValue ?? 0;
            secaoProdutoComboBox.ItemsSource = new SecaoProdutoItem(p => p.codi_secao_estoque > 0, "TODAS").ListaItens;
            secaoProdutoComboBox.SelectedValue = secaoSelecionada;

            //Carregar a lista do grupo
            object grupoSelecionado = grupoProdutoComboBox.SelectedValue ?? 0;
            grupoProdutoComboBox.ItemsSource = new GrupoProdutoItem(p => p.codi_grupo_produto > 0, "TODOS").ListaItens;
            grupoProdutoComboBox.SelectedValue = grupoSelecionado;

            ralritor_comissao_produto regraComissaoAtual = View.CurrentItem as ralritor_comissao_produto;

            // A rule that already has product items keeps its category scope and general
            // percentages locked, matching what incluirItemButton_OnClick does after an insert.
            if (regraComissaoAtual != null && regraComissaoAtual.ralritor_comissao_produto_item.Any())
            {
                secaoProdutoStackPanel.IsEnabled = departamentoStackPanel.IsEnabled = grupoProdutoStackPanel.IsEnabled = percentualGeralTextBox.IsEnabled = percentualOutrosTextBox.IsEnabled = false;
            }
        }

        /// <summary>
        /// AddNew creates the rule inside the view. Defaults: the logged-in company, zero
        /// percentages, and a validity period from today to 100 years later.
        /// </summary>
        public void InicializaNovo(object itemPrevio)
        {
            ralritor_comissao_produto local = (ralritor_comissao_produto)View.AddNew();

            local.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            local.perc_comissao_venda_propria = 0m;
            local.perc_comissao_venda_outro = 0m;

            local.data_inicio = DateTime.Today;
            local.data_fim = DateTime.Today.AddYears(100);

            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;

            // Sends a real Tab keystroke through the keyboard simulator, which moves focus as if
            // the user had pressed it.
            if (itemPrevio == null) KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);

            // Makes the new rule current, so later reads of View.CurrentItem in validation and
            // item insertion work on it.
            DetalheComissaoProduto.View.MoveCurrentTo(local);
            DataContext = local;
            // Each call attaches another handler. Focus goes to the employee combo whenever its
            // visibility changes.
            PrimeiroCampo.IsVisibleChanged += (sender, args) => PrimeiroCampo.Focus();
        }

        public void AlteracaoEncerrada()
        {
            return;
        }

        /// <summary>
        /// Clears the product selection after a save. Returning true lets the parent carry on.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            produtoComboBox.SelectedItem = null;
            return true;
        }
        /// <summary>
        /// A false result from VerificaCampos stops the parent's save.
        /// </summary>
        public bool AntesDeGravar()
        {
            return VerificaCampos();
        }


        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        public bool AoCancelar()
        {
            return true;
        }

        /// <summary>
        /// A visible alterar button on the parent DetalheBase means the screen is not in edit mode,
        /// so only a warning is shown. Otherwise the selected item is deleted after the user
        /// answers Botao1. DeleteObject plus SaveChanges commits at once, without waiting for the
        /// parent's save.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ", é necessário entrar em modo de edição para alterar dados da venda.",
                        CorFundo.Laranja);
            }
            else
            {
                ralritor_comissao_produto_item selecionado = listaProdutosDataGrid.SelectedItem as ralritor_comissao_produto_item;
                // Nothing happens when no grid row is selected.
                if (selecionado == null) return;

                // Read before deletion so both result messages can name the product.
                string nomeProduto = selecionado.ralritor_produto.nome_produto;

                if (MensagemAlerta.Pergunta("Deseja excluir o Produto " + nomeProduto + " ?",
                    CorFundo.Vinho, BotoesVisiveis.Sim_Nao) == BotaoSelecao.Botao1)
                {
                    try
                    {
                        Contexto.ralritor_comissao_produto_item.DeleteObject(selecionado);
                        Contexto.SaveChanges();

                        MensagemAlerta.Exibe(nomeProduto + " Excluído com Sucesso!", CorFundo.Verde);
                    }
                    catch (Exception exception)
                    {
                        // Any exception from delete or save is reduced to this message.
                        MensagemAlerta.Exibe("Houve algum erro ao Excluir o Produto" + nomeProduto, CorFundo.Vermelho);
                    }
                }
            }

        }

        /// <summary>
        /// Runs only once a product is chosen and the screen is in edit mode. Unparsable percentage
        /// text leaves the value at 0.
        /// </summary>
        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            if (!VerificaCamposAntesInserir()) return;
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ", é necessário entrar em modo de edição para alterar.",
                        CorFundo.Laranja);
            }
            else
            {
                decimal percentualPropriaUsuario = 0m, percentualOutro = 0m;
                decimal.TryParse(percentualProdutoPropriaTextBox.Text, out percentualPropriaUsuario);
                decimal.TryParse(percentualProdutoOutroTextBox.Text, out percentualOutro);
                // verifica se já existe o produto na lista
                var itemAtual = View.CurrentItem as ralritor_comissao_produto;
                // VerificaCamposAntesInserir has already ensured a selected item, so the cast
                // result is not null here.
                int codigoProduto = (produtoComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira;

                // A product may appear only once per rule.
                if (itemAtual.ralritor_comissao_produto_item.Any(p => p.codi_produto == codigoProduto))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto selecionado já participa desta Regra de Comissão.", CorFundo.Laranja);
                    produtoTextBox.Focus();
                    return;
                }
                if (itemAtual.ralritor_comissao_produto_item.Any(p => p.codi_produto == codigoProduto && p.ralritor_comissao_produto.data_fim >= itemAtual.data_inicio))
                {
                    ralritor_comissao_produto_item item = itemAtual.ralritor_comissao_produto_item.FirstOrDefault(p => p.codi_produto == codigoProduto && p.ralritor_comissao_produto.data_fim >= itemAtual.data_inicio);
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Produto já participa da Regra de Comissões  vigente até " + item.ralritor_comissao_produto.data_fim, CorFundo.Vermelho);
                    return;
                }

                // The item is attached through the rule's collection, so the rule owns it and the
                // parent's save below persists it.
                itemAtual.ralritor_comissao_produto_item.Add(new ralritor_comissao_produto_item
                {
                    codi_produto = codigoProduto,
                    perc_comissao_venda_propria = percentualPropriaUsuario,
                    perc_comissao_venda_outro = percentualOutro
                });

                try
                {
                    // Saving through the parent writes the whole rule, including the new item. If
                    // this throws, the error message below is shown and the item stays in the
                    // collection.
                    TreeHelper.TryFindParent<Titanium.Controles.DetalheBase>(this).GravaRegistro(true);

                    ListaEditavel.BarraRolagemItemFinal(listaProdutosDataGrid, 6);

                
                    // Once products are present, the category combos go back to their first entry
                    // and are locked, the same state Loaded sets for a rule with items.
                    secaoProdutoComboBox.SelectedIndex	= departamentoProdutoComboBox.SelectedIndex	= grupoProdutoComboBox.SelectedIndex = 0;
                    secaoProdutoStackPanel.IsEnabled = departamentoStackPanel.IsEnabled = grupoProdutoStackPanel.IsEnabled = false;

                    produtoTextBox.Focus();
                }
                catch (Exception ex)
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
                        ",. Houve algum erro ao Tentar Inserir o Produto. Tente Novamente",
                        CorFundo.Vermelho);
                    return;
                }
            }

        }

        /// <summary>
        /// Shows a message and returns false when no product is chosen in the combo.
        /// </summary>
        private bool VerificaCamposAntesInserir()
        {
            var produtoSelecionado = produtoComboBox.SelectedItem as ItemCaixaCombinacao;

            if (produtoSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você deve Selecionar um Produto", CorFundo.Vermelho);
                produtoComboBox.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Both date boxes must first pass VerificaData. Then the bound start date must be strictly
        /// earlier than the end date, so using the same day for both is rejected.
        /// </summary>
        private bool VerificaCampos()
        {
            var itemSelecionado = View.CurrentItem as ralritor_comissao_produto;
            
            if (!VerificaData(dataInicioTextBox, "Inicial") || !VerificaData(dataFimTextBox, "Final"))
                return false;

            if (itemSelecionado.data_inicio >= itemSelecionado.data_fim)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser Maior que a Data Inicial da Promoção.", CorFundo.Vermelho);
                dataFimTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Removing the mask placeholder turns an untouched field into "". The text must then match
        /// dd/MM/yyyy exactly. Finally the bound date is compared with the start box. For "Inicial"
        /// the start is compared with itself and always passes, so the comparison only limits the
        /// end date.
        /// </summary>
        public bool VerificaData(object sender, string inicialFinal)
        {
            var textBox = sender as TextBoxMascarada;

            string texto = textBox.Text.Replace("__/__/____", "");

            if (texto == "")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir a Data " + inicialFinal + " da promoção.", CorFundo.Laranja);
                textBox.Focus();
                return false;
            }

            if (!ValidaDataHora(texto, "dd/MM/yyyy"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir uma Data no Formato Correto(Dia/Mes/Ano)", CorFundo.Laranja);
                textBox.Clear();
                textBox.Focus();
                return false;
            }

            DateTime dataSelecionada;

            // Value assumes the bound date is set. The choice between start and end rests only on
            // the literal "Inicial".
            if (inicialFinal == "Inicial") dataSelecionada = (View.CurrentItem as ralritor_comissao_produto).data_inicio.Value;
            else dataSelecionada = (View.CurrentItem as ralritor_comissao_produto).data_fim.Value;

            // Parsed with the current culture, unlike the exact invariant parse in ValidaDataHora.
            DateTime dataInicial = DateTime.Parse(dataInicioTextBox.Text.Replace("__/__/____", ""));

            if (dataSelecionada < dataInicial)
            {
                MensagemAlerta.Exibe("Voce deve inserir uma data igual ou posterior a data Inicial (" + dataInicial.ToShortDateString() + ").", CorFundo.Laranja);
                textBox.Clear();
                textBox.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// True only for an exact match. With dd/MM/yyyy, day and month need two digits and the
        /// year four, so a single-digit day fails.
        /// </summary>
        public static bool ValidaDataHora(string dataHora, string formato)
        {
            DateTime dataHoraLida;
            bool sucesso = DateTime.TryParseExact(dataHora, formato, System.Globalization.CultureInfo.InvariantCulture,
                                         System.Globalization.DateTimeStyles.AssumeLocal, out dataHoraLida);
            return sucesso;
        }
        /// <summary>
        /// Entering the product box starts a fresh choice: the product is cleared and the
        /// per-product percentages are enabled again.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
            percentualProdutoPropriaTextBox.IsEnabled = percentualProdutoOutroTextBox.IsEnabled = true;
        }

        /// <summary>
        /// The popup writes its pick back into produtoComboBox. Its view button is hidden when the
        /// user lacks Visualizar permission on products. TipoProdutoMercadoria is static, so
        /// setting it to "P" applies to the class, not just this instance.
        /// </summary>
        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {

            var listaProduto = new ListaProduto(Contexto, "") { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem), OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar) } };
            ListaProduto.TipoProdutoMercadoria = "P";
            var popUp = new Popup(listaProduto, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Insert acts as a shortcut for the add button. The handler ignores its arguments, so
        /// passing nulls is fine.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// The group popup returns its selection into grupoProdutoComboBox. The department and
        /// employee popups below work the same way with their own combos.
        /// </summary>
        private void grupoProdutoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaGrupoProduto = new ListaGrupoProduto{ ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = grupoProdutoComboBox, TipoComboBoxItem = typeof(GrupoProdutoItem) } };

            var popUp = new Popup(listaGrupoProduto, Window.GetWindow(this));
            popUp.ShowDialog();
        }
        private void departamentoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            var listaDepartamentoProduto = new ListaDepartamentoProduto(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = departamentoProdutoComboBox, TipoComboBoxItem = typeof(DepartamentoProdutoItem) } };

            var popUp = new Popup(listaDepartamentoProduto, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Runs after a combo's binding has written into the rule. Scopes cascade from section to
        /// department to group. For example, a section code of 3 sets the department and group
        /// codes to 0 and disables them along with the product controls. A positive group code only
        /// disables the product controls. Any other case re-enables all four panels.
        /// </summary>
        private void secaoDeptoGrupoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            
           var itemEditadoAtual = View.CurrentItem as ralritor_comissao_produto;

           if (sender == secaoProdutoComboBox && (itemEditadoAtual.codi_secao > 0 && itemEditadoAtual.codi_secao.HasValue))
           {
               produtoStackPanel.IsEnabled = gridProdutosStackPanel.IsEnabled = departamentoStackPanel.IsEnabled = grupoProdutoStackPanel.IsEnabled = false;
               itemEditadoAtual.codi_departamento = itemEditadoAtual.codi_grupo = 0;
           }
           else if (sender == departamentoProdutoComboBox && (itemEditadoAtual.codi_departamento > 0 && itemEditadoAtual.codi_departamento.HasValue))
           {
               produtoStackPanel.IsEnabled = gridProdutosStackPanel.IsEnabled = grupoProdutoStackPanel.IsEnabled = false;
               itemEditadoAtual.codi_grupo = 0;
           }
           else if (sender == grupoProdutoComboBox && (itemEditadoAtual.codi_grupo > 0 && itemEditadoAtual.codi_grupo.HasValue))
           {
               produtoStackPanel.IsEnabled = gridProdutosStackPanel.IsEnabled = false;
           }
           else produtoStackPanel.IsEnabled = gridProdutosStackPanel.IsEnabled = departamentoStackPanel.IsEnabled = grupoProdutoStackPanel.IsEnabled = true;
        }
        private void funcionarioPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            var listaFuncionario = new ListaFuncionarios { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = funcionarioComboBox, TipoComboBoxItem = typeof(FuncionariosItem) } };

            var popUp = new Popup(listaFuncionario, Window.GetWindow(this));
            popUp.ShowDialog();
        }

        /// <summary>
        /// Percentages can be edited only with a product in the text box. Otherwise they are
        /// disabled and focus jumps to the section combo.
        /// </summary>
        private void percentualProduto_GotFocus(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(produtoTextBox.Text))
            {
                percentualProdutoPropriaTextBox.IsEnabled = percentualProdutoOutroTextBox.IsEnabled = false;
                secaoProdutoComboBox.Focus();
            }
            else
                percentualProdutoPropriaTextBox.IsEnabled = percentualProdutoOutroTextBox.IsEnabled = true;
        }

        /// <summary>
        /// Products load only on demand. "PS".Contains keeps any tipo_produto that is a substring
        /// of "PS", such as "P", "S" or an empty string. The previous selection is restored after
        /// the list is replaced.
        /// </summary>
        private void carregarProdutosButton_OnClick(object sender, RoutedEventArgs e)
        {
            object produtoSelcted = produtoComboBox.SelectedValue;
            produtoComboBox.ItemsSource = new ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, false).ListaItens;
            produtoComboBox.SelectedValue = produtoSelcted;
            produtoComboBox.Focus();
        }

        /// <summary>
        /// Leaving the end date straight onto the load button sends a Tab, which moves focus past
        /// that button.
        /// </summary>
        private void dataFimTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (e.NewFocus == carregarProdutosButton) KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
        }
    }
}
