/*
 * A WPF detail screen edits one price rule or product promotion: its title, start and end, an
 * optional department and the products linked to it. DetalhePisCofinsVigencia puts the current
 * record on the shared default view of Contexto's promotion collection, builds the grid and hosts
 * it in a DetalheBase that opens in insert or view mode. DetalheBase calls the grid's hooks in its
 * save cycle, and AntesDeGravar runs the title and date checks before each save. Adding or
 * removing a product changes the association set and saves at once through the parent's
 * GravaRegistro, but only while the parent is in edit mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Cash.Utilitarios;
using Ralritor.Utilitarios;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Cadastro.TabelasFiscais.PisCofinsVigencia
{
    #region GridDetalhe
    public partial class GridDetalhePisCofinsVigencia : IDetalheGrid, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// Per instance, so each grid keeps the view set by its own constructor.
        /// </summary>
        private BindingListCollectionView View;
        /// <summary>
        /// Shared entity context, used for the duplicate lookup, deletions and the search popups.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// The title box is the field the host treats as first, so focus lands on the promotion
        /// title.
        /// </summary>
        public UIElement PrimeiroCampo { get { return tituloPromocao; } }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The screen's permission key; the host uses it for access.
        /// </summary>
        public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_SituacoesTributariasTL; } }
        
        public List<string> ErrosValidacao { get; set; }

        /// <summary>
        /// Lets the host work on the same view this grid uses for its current item.
        /// </summary>
        public BindingListCollectionView ViewAtual { get { return View;  } }

        public GridDetalhePisCofinsVigencia(RalritorEntidades contexto)
        {
            Contexto = contexto;

            // The DataContext is set before InitializeComponent, so the XAML bindings see the
            // promotion collection from the start.
            DataContext = contexto.ralritor_promocao_produto;

            InitializeComponent();

            ErrosValidacao = new List<string>();

            // The default view of a collection is shared, so this is the view whose current item
            // DetalhePisCofinsVigencia set just before building the grid.
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(DataContext);

            // Each combo's selection is saved before its ItemsSource is replaced and put back
            // afterwards, so a bound value set during InitializeComponent is kept.
            var departamento = departamentoProdutoComboBox.SelectedValue;
            var todos = new Cash.Utilitarios.DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS");
            var lista = todos.ListaItens;
            departamentoProdutoComboBox.ItemsSource = lista;
            departamentoProdutoComboBox.SelectedValue = departamento;

            var produtoAnterior = produtoComboBox.SelectedValue;
            // Only products whose tipo_produto is a substring of "PS", such as "P" or "S", are
            // offered.
            produtoComboBox.ItemsSource = new Ralritor.Utilitarios.ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, false).ListaItens;
            produtoComboBox.SelectedValue = produtoAnterior;
        }

        public System.Windows.Controls.Panel ContainerCampos { get { return camposGrid; } }

        private void SelecaoProdutoPromocao_OnLoaded(object sender, RoutedEventArgs e)
        {
            // An existing promotion that has already started cannot have its start date or time
            // changed, because that panel is disabled. New records keep it enabled, and
            // VerificaData skips the past-date check when the panel is disabled.
            ralritor_promocao_produto itemAtual = View.CurrentItem as ralritor_promocao_produto;
            if (!View.IsAddingNew && itemAtual.data_hora_inicio < DateTime.Now)
                dataHoraInicialStackPanel.IsEnabled = false;
            
        }

        public void InicializaNovo(object itemPrevio)
        {
            var hoje = DateTime.Now;
            // AddNew appends the record and makes it the view's current item, so every later
            // View.CurrentItem read sees it.
            var novo = (ralritor_promocao_produto)View.AddNew();
            novo.codi_empresa = EmpresaRegistrada.codi_empresa;
            novo.tipo_promocao = "F";
            novo.tipo_preco_padrao = 0;
            // Both quantities start at 1; zero is never a default.
            novo.qtde_inicial = novo.qtde_final = 1;
            novo.prec_unitario_promocao = 0;
            novo.perc_acrescimo = 0;
            novo.perc_desconto = 0;
            novo.data_hora_inicio = hoje;
            // Ends at the last second of the next day: a record created on day D at 14:30 gets day
            // D+1 at 23:59:59.
            novo.data_hora_final = hoje.Date.AddDays(1).AddHours(23).AddMinutes(59).AddSeconds(59);

            
            // Clears the product search, so no product from an earlier record can be added by
            // mistake.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        public void AlteracaoEncerrada()
        {}

        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            // After each save the product selection is cleared, and the save is reported as
            // accepted.
            produtoComboBox.SelectedItem = null;
            return true;
        }

        public bool AntesDeGravar()
        {
            // The save gate is the field check's result: a missing title or a bad date or time
            // returns false.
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

        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // While the parent's alter button is visible the record is not being edited, so
            // deletion is refused with a warning.
            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarela);
            else
            {
                var promocaoProdutoAssociacao = listaProdutosDataGrid.SelectedItem as ralritor_promocao_produto_associacao;
                // Nothing is done if no grid row is selected, since SelectedItem is then null.
                if (promocaoProdutoAssociacao == null)
                    return;
                // The name is read before deletion so it can still be shown in the messages
                // afterwards.
                string nomeProduto = promocaoProdutoAssociacao.ralritor_produto.nome_produto;
                // Deletion goes ahead only if the user picks the first button (Sim) in the Sim/Não
                // prompt.
                if( MensagemAlerta.Pergunta("Deseja Excluir o Produto "+ nomeProduto +" ?", CorFundo.Laranja, BotoesVisiveis.SimNao) == 
                    BotaoSelecao.PrimeiroBotao)
                {
                    try
                    {
                        // DeleteObject marks the association for deletion in Contexto; the next
                        // line writes it to the store.
                        Contexto.ralritor_promocao_produto_associacao.DeleteObject(promocaoProdutoAssociacao);
                        // The removal is saved right away through the parent's Gravar flow.
                        if (TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true))
                            MensagemAlerta.Exibe(nomeProduto + " Excluído com Sucesso!", CorFundo.Verde);
                    }
                    catch (Exception)
                    {
                        // Any exception from marking or saving ends here with a red message.
                        MensagemAlerta.Exibe("Houve algum erro ao Excluir o Produto" + nomeProduto, CorFundo.Vermelha);
                    }
                }
            }
            
        }

        private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Nothing is added without a product selection; the edit-mode check comes after this.
            if( !VerificaCamposAntesInserir())
                return;

            if (TreeHelper.TryFindParent<DetalheBase>(this).alterarButton.Visibility == Visibility.Visible)
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Amarela);
            else
            {
                var itemAtual = View.CurrentItem as ralritor_promocao_produto;
                // Reading chaveInteira is safe only because VerificaCamposAntesInserir has already rejected a
                // null selection.
                int codigoProduto = (produtoComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira;

                // A product already linked to this promotion is refused, and focus goes back to
                // the search box for another choice.
                if(itemAtual.ralritor_promocao_produto_associacao.Any(p => p.codi_produto == codigoProduto))
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", O Produto selecionado já participa desta Promoção.", CorFundo.Amarela);
                    produtoTextBox.Focus();
                    return;
                }

                // Looks for a link to the same product whose promotion ends at or after this
                // promotion starts, within this promotion's own links.
                var regraExistente = itemAtual.ralritor_promocao_produto_associacao.FirstOrDefault(p => p.codi_produto == codigoProduto 
                    && p.ralritor_promocao_produto.data_hora_final >= itemAtual.data_hora_inicio);

                // For promotions of type "A", the overlap check instead covers links from every
                // promotion in Contexto.
                if (itemAtual.tipo_promocao == "A")
                {
                    regraExistente = Contexto.ralritor_promocao_produto_associacao.FirstOrDefault(p => 
                        p.codi_produto == codigoProduto
                        && p.ralritor_promocao_produto.data_hora_final >= itemAtual.data_hora_inicio);
                }

                // When an overlap is found, its promotion title and end are shown, and nothing is
                // added.
                if (regraExistente != null)
                {
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", este Produto já participa da Regra / Promoção " + regraExistente.ralritor_promocao_produto.titu_promocao + 
                        " vigente até " + regraExistente.ralritor_promocao_produto.data_hora_final, CorFundo.Vermelha);
                    return;
                }
                // The new link uses the current promotion's key and the chosen product's integer
                // key.
                itemAtual.ralritor_promocao_produto_associacao.Add(new ralritor_promocao_produto_associacao
                {
                    codi_promocao = itemAtual.codi_ralritor_promocao_produto,
                    codi_produto = codigoProduto
                });
                try
                {
                    // Saves at once, then scrolls the product grid to its last rows and refocuses
                    // the search box for the next entry.
                    TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
                    ListaEditavel.BarraRolagemItemFinal(listaProdutosDataGrid, 6);
                    produtoTextBox.Focus();
                }
                catch (Exception)
                {
                    // An exception from the save shows a red message and the user can try again.
                    MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ",. Houve algum erro ao Tentar Inserir o Produto. Tente Novamente", CorFundo.Vermelha);
                }
            }
        }

        private bool VerificaCamposAntesInserir()
        {
            // A null selection covers both an empty combo and an item that is not an
            // ItemCaixaCombinacao.
            var itemSelecionado = produtoComboBox.SelectedItem as ItemCaixaCombinacao;
            if(itemSelecionado == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Você deve Selecionar um Produto",CorFundo.Vermelha);
                produtoComboBox.Focus();
                return false;
            }
        return true;
        }

        private bool VerificaCampos()
        {


            // The checks below read and write the view's current promotion, so it must be set
            // before a save.
            ralritor_promocao_produto promocao = View.CurrentItem as ralritor_promocao_produto;

            if( string.IsNullOrWhiteSpace(tituloPromocao.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Você Deve Informar Um Título Para Regra de Preço / Promoção.", CorFundo.Amarela);
                tituloPromocao.Focus();
                return false;
            }

            // Checks run in order: start date, start time, end date, end time; the first failure
            // stops the rest.
            if (!VerificaData(dataInicioTextBox, "Inicial") || !VerificaHora(horaInicioTextBox, "Inicial")
                || !VerificaData(dataFinalTextBox, "Final") || !VerificaHora(horaFinalTextBox, "Final"))
                return false;

            // Both texts are parsed with the invariant culture and a one- or two-digit hour, so
            // "dd/MM/yyyy" followed by " 9:05:00" is accepted. The results replace the entity's
            // values.
            promocao.data_hora_inicio = DateTime.ParseExact(dataInicioTextBox.Text + " " + horaInicioTextBox.Text, "dd/MM/yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
            promocao.data_hora_final = DateTime.ParseExact(dataFinalTextBox.Text + " " + horaFinalTextBox.Text, "dd/MM/yyyy H:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

            // Equal start and end are rejected too: the end must be strictly later.
            if(promocao.data_hora_inicio >= promocao.data_hora_final)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser Maior que a Data Inicial da Promoção.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
                return false;
            }

            return true;
        }

        public bool VerificaData(object sender, string inicialFinal)
        {
            var mDataTextBox = sender as TextBoxMascarada;
            // An untouched mask turns into "" and counts as missing. A partly filled mask such as
            // "12/__/____" stays as typed and then fails the format check.
            string dataString = mDataTextBox.Text.Replace("__/__/____", "");
            DateTime dataHoje = DateTime.Now.Date;

            if (dataString == "")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Voce deve inserir a Data " + inicialFinal + " da promoção.", CorFundo.Amarela);
                mDataTextBox.Focus();
                return false;
            }
                
            else if (!ValidaDataHora(dataString, "dd/MM/yyyy"))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Voce deve inserir uma Data no Formato Correto(Dia/Mes/Ano)", CorFundo.Amarela);
                // A wrongly formatted date is cleared, so the user retypes it from an empty mask.
                mDataTextBox.Clear();
                mDataTextBox.Focus();
                return false;
            }

            DateTime dataCampo;
            // The range checks below use the date already held on the current promotion, not the
            // text just validated.
            if(inicialFinal == "Inicial")
                dataCampo = (View.CurrentItem as ralritor_promocao_produto).data_hora_inicio.Value;
            else
                dataCampo = (View.CurrentItem as ralritor_promocao_produto).data_hora_final.Value;

            // A start date before today is refused only while the start panel is enabled; records
            // whose start has already passed skip this rule.
            if (dataHoraInicialStackPanel.IsEnabled && inicialFinal == "Inicial" && dataCampo < dataHoje)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Voce deve inserir uma Data igual ou posterior a" + dataHoje + ".", CorFundo.Amarela);
                mDataTextBox.Focus();
                return false;
            }
            // The start box text is parsed with DateTime.Parse and the current culture, unlike the
            // exact invariant parse used elsewhere.
            DateTime dataInicial = DateTime.Parse(dataInicioTextBox.Text.Replace("__/__/____",""));

            // Neither date may fall before the typed start date. For "Inicial" this compares the
            // stored start with the start box itself.
            if (dataCampo < dataInicial)
            {
                MensagemAlerta.Exibe("Voce deve inserir uma data igual ou posterior a data Inicial (" + dataInicial.ToShortDateString() + ").", CorFundo.Amarela);
                mDataTextBox.Clear();
                mDataTextBox.Focus();
                return false;
            }

            return true;
        }

        private bool VerificaHora(TextBoxMascarada horaTextBox, string inicialFinal)
        {
            string horaString = horaTextBox.Text.Replace("__:__:__", "");
            if (horaString == "")
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Voce deve inserir a Hora " + inicialFinal + " da promoção.", CorFundo.Amarela);
                horaTextBox.Focus();
                return false;
            }
                
            else if (!ValidaDataHora("01/01/2014 " + horaString, "dd/MM/yyyy H:mm:ss"))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Voce deve inserir um Horario no Formato Correto(Horas:Minutos:Segundos)", CorFundo.Amarela);
                horaTextBox.Focus();
                return false;
            }

            return true;

        }

        /// <summary>
        /// Static helper: it reports only whether the text matches the format exactly under the
        /// invariant culture, without returning the value.
        /// </summary>
        public static bool ValidaDataHora(string dataHora, string formato)
        {
            DateTime dataHoraLida;
            bool dateValida = System.DateTime.TryParseExact(dataHora, formato, System.Globalization.CultureInfo.InvariantCulture,
                     System.Globalization.DateTimeStyles.AssumeLocal, out dataHoraLida);
            return dateValida;
        }

        /// <summary>
        /// Blank text is refused first, and then any value that Int16.Parse reads as zero, such as
        /// "0" or "00".
        /// </summary>
        private bool VerificaQuantidades(Titanium.Controles.TextBox textBox, string inicialFinal)
        {
            
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Falta informar a Quantidade" + inicialFinal + " para o Produto.", CorFundo.Vermelha);
                textBox.Focus();
                return false;
            }

            if (Int16.Parse(textBox.Text) == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a quantidade " + inicialFinal + " não pode ser 0", CorFundo.Vermelha);
                textBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Entering the search box resets the selection, so a new search always starts empty.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The product list opens as a modal popup. The picked product comes back into
            // produtoComboBox as a ProdutoItem.
            var lista = new Ralritor.Cadastro.Produto.ListaProduto(Contexto, "");
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = this.produtoComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(Ralritor.Utilitarios.ProdutoItem);
            // A static setting on ListaProduto, set before the popup is shown so the list uses the
            // "P" product type.
            Ralritor.Cadastro.Produto.ListaProduto.TipoProdutoMercadoria = "P";
            // The popup's view button is hidden for users without the product-registration
            // permission.
            lista.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL);
            Window janela = new Popup(lista, Window.GetWindow(this));
            janela.ShowDialog();
        }

        private void UserControl_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Insert works as the add button. It is marked handled so the key goes no further, and
            // the handler does not use its null arguments.
            if (e.Key == System.Windows.Input.Key.Insert)
            {
                e.Handled = true;
                incluirItemButton_OnClick(null, null);
            }
        }

        private void departamentoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // Same popup pattern as the product search; the chosen department comes back into the
            // department combo.
            var lista = new Ralritor.Cadastro.DepartamentoProduto.ListaDepartamentoProduto(Contexto);
            lista.ListaBaseTela.AbertaComoPopup = true;
            lista.ListaBaseTela.ComboBoxRetornoPesquisa = this.departamentoProdutoComboBox;
            lista.ListaBaseTela.TipoComboBoxItem = typeof(Cash.Utilitarios.DepartamentoProdutoItem);
            Window janela = new Popup(lista, Window.GetWindow(this));
            janela.ShowDialog();
        }

        private void departamentoProdutoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            ralritor_promocao_produto promocaoItem = View.CurrentItem as ralritor_promocao_produto;
            // Department 0 shows the product panels. Any other department hides both, so products
            // are not picked one by one.
            if (promocaoItem.codi_departamento == 0)
            {
                gradeProdutosStackPanel.Visibility = produtoStackPanel.Visibility = System.Windows.Visibility.Visible;
                return;
            }
            gradeProdutosStackPanel.Visibility = produtoStackPanel.Visibility = System.Windows.Visibility.Collapsed;
        }
    }
    #endregion

    #region DetalhePisCofinsVigencia
    public class DetalhePisCofinsVigencia : UserControl
    {
        #region Atributos
        /// <summary>
        /// The title shown in the DetalheBase header.
        /// </summary>
        private const string Titulo = "Regra de Preço e Promoção de Produto";

        private GridDetalhePisCofinsVigencia detalhe;
        /// <summary>
        /// Static, so every instance shares it, and each constructor call replaces it with the
        /// default view of the given context's collection.
        /// </summary>
        public static BindingListCollectionView View;
        private DetalheBase detalheBase;
        #endregion
        #region Construtor
        public DetalhePisCofinsVigencia(RalritorEntidades contexto, object ItemEdicao)
        {
            View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(contexto.ralritor_promocao_produto);

            // The current item is set before the grid is built, because the grid takes the same
            // default view as this one.
            View.MoveCurrentTo(ItemEdicao);
            detalhe = new GridDetalhePisCofinsVigencia(contexto);

            detalheBase = new DetalheBase();
            // DetalheBase is the control's content, and the grid goes into its data area.
            this.AddChild(detalheBase);
            detalheBase.GridDetalheDados.Children.Add(detalhe);

            detalheBase.Titulo = Titulo;
            // The host gets the context and view before the mode is chosen, since insert and view
            // both work on that view.
            detalheBase.inicializaBanco(contexto, View);
            // A null item opens the screen to insert a new promotion; any other item opens it in
            // view mode.
            if (ItemEdicao == null)                
                detalheBase.iniciaInsercao(null);
            else
                detalheBase.iniciaVisualizacao(ItemEdicao);
        }
        #endregion
    }
    #endregion
}
