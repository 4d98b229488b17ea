/*
 * Detail panel for editing one promotion or price rule and the products linked to it. The
 * constructor binds the panel to the context's promotion set, takes that collection's default view
 * and fills the lookup combo boxes. InicializaNovo then adds a record with default values, and
 * AntesDeGravar hands the save check to VerificaCampos. Every check and handler works on
 * View.CurrentItem, which the screen's fields write into through bindings. Products are linked one
 * at a time by the include button or the Insert key, saving at once through the parent
 * DetalheBase, while deletion saves the context directly. The two type combo boxes decide which
 * field panels are visible.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Cash;
using Cash.Cadastro.FormaPagamento;
using Cash.Utilitarios;
using Ralritor.Cadastro.DepartamentoProduto;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;


namespace Ralritor.Cadastro.PromocaoProduto
{
	/// <summary>
	/// Interaction logic for PromocaoProduto.xaml
	/// </summary>
	public partial class GridDetalhePromocaoProduto : UserControl, IDetalheGrid, INotifyPropertyChanged 
	{
	    public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The title box is exposed as the field that should receive focus first.
        /// </summary>
        public UIElement PrimeiroCampo { get { return tituloPromocao; } }
	    public Enum PermissaoTela { get { return Permissoes.Ralritor_Cadastro_PromocaoProdutoTL; } }
	    /// <summary>
	    /// Starts as an empty list in the constructor; nothing in this panel adds to it.
	    /// </summary>
	    public List<string> ErrosValidacao { get; set; }

	    /// <summary>
	    /// Per instance, so each screen keeps the view set by its own constructor, and ViewAtual
	    /// returns it.
	    /// </summary>
	    private BindingListCollectionView View;
	    public BindingListCollectionView ViewAtual { get { return View; } }

	    /// <summary>
	    /// Shared by the product, department and delete code, so lookups, deletions and saves all
	    /// go through the same entity context the panel is bound to.
	    /// </summary>
	    public RalritorEntidades Contexto;

	    public Panel ContainerCampos { get { return camposGrid; } }

	    public GridDetalhePromocaoProduto(RalritorEntidades contexto)
		{
	        Contexto = contexto;
	        // DataContext is set before InitializeComponent, so the XAML bindings resolve against
	        // the promotion set as soon as they are created.
	        this.DataContext = contexto.ralritor_promocao_produto;

	        InitializeComponent();

	        this.ErrosValidacao = new List<string>();

	        // The cast holds only because the entity set's default view is a
	        // BindingListCollectionView; AddNew and CurrentItem below depend on that view type.
	        View = (BindingListCollectionView)CollectionViewSource.GetDefaultView(this.DataContext);
	        
            //ComboBoxFormaPagamento
	        object selectedFormaPagamento = formaPagamentoComboBox.SelectedValue;
            // Only payment methods with a code above zero are listed, plus an entry labelled
            // "TODAS".
            List<ItemCaixaCombinacao> formaPagamentoItem = new FormasPagamentoItem(p => p.codi_forma_pagamento > 0, "TODAS").ListaItens;
            // Replacing ItemsSource can clear the current selection, which is why the value is
            // read before and written back afterwards.
            formaPagamentoComboBox.ItemsSource = formaPagamentoItem;
            formaPagamentoComboBox.SelectedValue = selectedFormaPagamento;
	        
            //ComboBox Departamento Produto
	        object selectedDepartamentoProduto = departamentoProdutoComboBox.SelectedValue;
	        List<ItemCaixaCombinacao> departamentoProdutoItem = new DepartamentoProdutoItem(p => p.codi_departamento_produto > 0, "TODOS").ListaItens;
	        departamentoProdutoComboBox.ItemsSource = departamentoProdutoItem;
	        departamentoProdutoComboBox.SelectedValue = selectedDepartamentoProduto;

            //Define Visibilidade de Stackpanels
	        defineVisibilidadeStackPanel();

	        //ComboBox Produto
	        object selectedProduto = produtoComboBox.SelectedValue;
	        // Keeps products whose type text is contained in "PS", such as "P" or "S".
	        produtoComboBox.ItemsSource = new ProdutoItem(p => "PS".Contains(p.tipo_produto), "", false, false).ListaItens;
	        produtoComboBox.SelectedValue = selectedProduto;

	        //ComboBoxCliente
            clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "TODOS").ListaItens;
        }

        /// <summary>
        /// Locks the start date and time once an existing promotion has already started, so its
        /// start can no longer be moved. When CurrentItem is not a promotion, the null comparison
        /// yields false and the panel stays enabled.
        /// </summary>
        private void SelecaoProdutoPromocao_OnLoaded(object sender, RoutedEventArgs e)
        {
            var itemProm = View.CurrentItem as ralritor_promocao_produto;
            if  (!View.IsAddingNew && itemProm?.data_hora_inicio < DateTime.Now)
                dataHoraInicialStackPanel.IsEnabled = false;
        }

        /// <summary>
        /// Este Metodo Seta Valor Inicial Dos Campos Padrão
        /// </summary>
        public void InicializaNovo(object itemPrevio = null)
        {
            // Reading the clock once keeps the start and the end both derived from the same
            // instant.
            DateTime now = DateTime.Now;
            // AddNew appends the new promotion and makes it CurrentItem, which is the item every
            // validation reads.
            ralritor_promocao_produto promoInserida = (ralritor_promocao_produto)View.AddNew();

            promoInserida.codi_empresa = Login.EmpresaRegistrada.codi_empresa;
            promoInserida.tipo_promocao = "F";
            promoInserida.tipo_preco_padrao = 0;
            // Both quantities start at 1, so they pass the nonzero rule in VerificaQuantidades
            // without user input.
            promoInserida.qtde_inicial = promoInserida.qtde_final = 1;
            promoInserida.prec_unitario_promocao = 0m;
            promoInserida.perc_acrescimo = 0;
            promoInserida.perc_desconto = 0;
            promoInserida.data_hora_inicio = now;
            // Ends at 23:59:59 of the following day. For example, a record created at 14:20 runs
            // until 23:59:59 of the next day.
            promoInserida.data_hora_final = now
                .Date
                .AddDays(1)
                .AddHours(23)
                .AddMinutes(59)
                .AddSeconds(59);


            // The final quantity panel starts disabled; defineVisibilidadeStackPanel re-enables it
            // when type "Q" is chosen.
            qtdeFinalStackPanel.IsEnabled = false;
            tipoPromocaoStackPanel.IsEnabled = dataHoraStackPanel.IsEnabled = true;

            // Clearing the search text and the selection leaves no product pending from the
            // previous record.
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        /// <summary>
        /// No work is needed when editing ends.
        /// </summary>
        public void AlteracaoEncerrada()
        {
        }

        /// <summary>
        /// Clears the product picked for linking once a save completes; the result is always true.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            produtoComboBox.SelectedItem = null;
            return true;
        }
        /// <summary>
        /// The save proceeds only when every field check in VerificaCampos passes.
        /// </summary>
        public bool AntesDeGravar()
        {
            return VerificaCampos();
        }
        /// <summary>
        /// Nothing to prepare on edit or insert; the result is always true.
        /// </summary>
        public bool AoAlterarOuIncluir()
        {

            return true;
        }
        /// <summary>
        /// Nothing to undo on cancel; the result is always true.
        /// </summary>
        public bool AoCancelar()
        {

            return true;
        }

        /// <summary>
        /// Removes the product link selected in the grid after a yes/no prompt. Unlike inclusion,
        /// it deletes from the context and calls SaveChanges directly instead of going through the
        /// parent's save.
        /// </summary>
        private void excluirItemButton_OnClick(object sender, RoutedEventArgs e)
        {
            DetalheBase detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
            // A visible edit button on the parent DetalheBase means the screen is not in edit
            // mode, so changes are refused.
            if (detalheBase.alterarButton.Visibility == Visibility.Visible)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Advertencia);
                return;
            }

            var itemSelecionado = listaProdutosDataGrid.SelectedItem as ralritor_promocao_produto_associacao;
            if (itemSelecionado == null) return;
            var nomeProduto = itemSelecionado.ralritor_produto.nome_produto;
            BotaoSelecao perguntaExclusao = MensagemAlerta.Pergunta("Deseja Excluir o Produto " + nomeProduto + " ?", CorFundo.Alerta, BotoesVisiveis.SimNao);


            if (perguntaExclusao == BotaoSelecao.Sim)
            {
                try
                {
                    // The delete is saved immediately; any failure in the delete or the save ends
                    // in the error message below.
                    Contexto.ralritor_promocao_produto_associacao.DeleteObject(itemSelecionado);
                    Contexto.SaveChanges();
                    MensagemAlerta.Exibe(nomeProduto + " Excluído com Sucesso!", CorFundo.Ok);

                }
                catch (Exception)
                {
                    MensagemAlerta.Exibe("Houve algum erro ao Excluir o Produto" + nomeProduto, CorFundo.Erro);
                }
            }
        }

	    /// <summary>
	    /// Links the product chosen in the product combo box to the current promotion, after three
	    /// checks: a product is selected, the screen is in edit mode, and the product has no
	    /// conflicting link.
	    /// </summary>
	    private void incluirItemButton_OnClick(object sender, RoutedEventArgs e)
	    {
	        // This runs first so the cast on the product combo box further down never sees a null
	        // selection.
	        if (!VerificaCamposAntesInserir())
	            return;

            DetalheBase detalheBase = TreeHelper.TryFindParent<DetalheBase>(this);
	        if (detalheBase.alterarButton.Visibility == Visibility.Visible)
	        {
	            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", é necessário entrar em modo de edição para alterar dados da venda.", CorFundo.Advertencia);
	            return;
	        }

	        var itemAtual = View.CurrentItem as ralritor_promocao_produto;
	        var codigoProduto = (produtoComboBox.SelectedItem as ItemCaixaCombinacao).chaveInteira;

	        // Blocks a second link of the same product to the same promotion.
	        if (itemAtual.ralritor_promocao_produto_associacao.Any(p => p.codi_produto == codigoProduto))
	        {
	            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O Produto selecionado já participa desta Promoção.", CorFundo.Advertencia);
                produtoTextBox.Focus();
                return;
	        }

	        var itemAssociado = itemAtual.ralritor_promocao_produto_associacao.FirstOrDefault(p => p.codi_produto == codigoProduto && p.ralritor_promocao_produto.data_hora_final >= itemAtual.data_hora_inicio);

	        if (itemAtual.tipo_promocao == "A")
	        {
                // For type "A" the search goes through Contexto's whole association set, not only
                // this promotion's links. Any promotion holding the product whose end is at or
                // after this one's start is a conflict.
                itemAssociado = Contexto.ralritor_promocao_produto_associacao.FirstOrDefault(p => p.codi_produto == codigoProduto && p.ralritor_promocao_produto.data_hora_final >= itemAtual.data_hora_inicio);
	        }


	        if (itemAssociado != null)
	        {
	            // The message names the conflicting promotion and its end date so the user can
	            // find it.
	            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", este Produto já participa da Regra / Promoção " + itemAssociado.ralritor_promocao_produto.titu_promocao + " vigente até " + itemAssociado.ralritor_promocao_produto.data_hora_final, CorFundo.Erro);
                return;
            }

            // Links the product and saves the whole record right away through the parent.
            // A save on the way: the fields are checked, AntesDeGravar waits for the final save.
            itemAtual.ralritor_promocao_produto_associacao.Add(new ralritor_promocao_produto_associacao { codi_promocao = itemAtual.codi_ralritor_promocao_produto, codi_produto = codigoProduto });
            
	        try
	        {
	            TreeHelper.TryFindParent<DetalheBase>(this).GravaRegistro(true);
	            // Scrolls the grid to the last row so the new link is visible, and returns focus
	            // to the product search for the next entry.
	            ListaEditavel.BarraRolagemItemFinal(listaProdutosDataGrid, 1);
	            produtoTextBox.Focus();
	        }
	        catch (Exception)
	        {
	            MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ",. Houve algum erro ao Tentar Inserir o Produto. Tente Novamente", CorFundo.Erro);
	        }
	    }

        /// <summary>
        /// Only checks that a product is selected in the combo box; all other conflicts are checked
        /// by the caller.
        /// </summary>
        private bool VerificaCamposAntesInserir()
        {
            var produtoSelecionado = produtoComboBox.SelectedItem as ItemCaixaCombinacao;
            if (produtoSelecionado == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você deve Selecionar um Produto", CorFundo.Erro);
                produtoComboBox.Focus(); 
                return false;
            }

            return true;
        }
        /// <summary>
        /// Checks run in screen order and stop at the first failure, which shows a message and
        /// focuses the offending field. Along the way the typed date and time are written into the
        /// record.
        /// </summary>
        private bool VerificaCampos()
        {
            var itemAtual = View.CurrentItem as ralritor_promocao_produto;

            if (string.IsNullOrWhiteSpace(tituloPromocao.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Você Deve Informar Um Título Para Regra de Preço / Promoção.", CorFundo.Advertencia);
                tituloPromocao.Focus();
                return false;
            }

            // Dates are checked before times, so each text is known to be valid before ParseExact
            // below, which would throw on bad input.
            if (!VerificaData(dataInicioTextBox, "Inicial") || !VerificaHora(horaInicioTextBox, "Inicial") || !VerificaData(dataFinalTextBox, "Final") || !VerificaHora(horaFinalTextBox, "Final")  || !VerificaQuantidades(qtdeInicialProduto, "Inicial") || !VerificaQuantidades(qtdeFinalProduto, "Final"))
                return false;

            // The date text and hour text are joined with a space and parsed in the invariant
            // culture. For example, an hour text of "14:30:00" gives 14h30 on the typed day.
            itemAtual.data_hora_inicio = DateTime.ParseExact(dataInicioTextBox.Text + " " + horaInicioTextBox.Text, "dd/MM/yyyy H:mm:ss", CultureInfo.InvariantCulture);
            itemAtual.data_hora_final = DateTime.ParseExact(dataFinalTextBox.Text + " " + horaFinalTextBox.Text, "dd/MM/yyyy H:mm:ss", CultureInfo.InvariantCulture);

            // An equal start and end is rejected too, so every promotion lasts longer than zero
            // time.
            if (itemAtual.data_hora_inicio >= itemAtual.data_hora_final)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser Maior que a Data Inicial da Promoção.", CorFundo.Erro);
                dataFinalTextBox.Focus();
                return false;
            }

            // Only type "Q" uses a quantity range, so only that type compares the initial and
            // final quantities.
            if (Equals(tipoPromocaoCombobox.SelectedValue, "Q"))
            {
                if (!VerificaQuantidades(qtdeFinalProduto, "Final"))
                    return false;

                if (short.Parse(qtdeInicialProduto.Text) > short.Parse(qtdeFinalProduto.Text))
                {
                    MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Quantidade Inicial não Pode ser Maior que a Inicial.", CorFundo.Erro);
                    return false;
                }
            }
            
            else
            {
                // For other types the final quantity copies the initial one. For example, an
                // initial quantity of 3 makes the range 3 to 3.
                qtdeFinalProduto.Text = qtdeInicialProduto.Text;
            }

            // A zero or empty unit price is an error only for price type 0; the other price types
            // use the percentage fields instead.
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.prec_unitario_promocao) && itemAtual.tipo_preco_padrao == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", O preço Unitário do Produto não pode ser 0.", CorFundo.Erro);
                valorProdutoTextBox.Focus();
                return false;
            }

            // A discount and a surcharge cannot both be applied to one promotion.
            if (itemAtual.perc_acrescimo > 0 && itemAtual.perc_desconto > 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", NÃO é possível aplicar DESCONTO e ACRÉSCIMO simultaneamente.", CorFundo.Erro);
                percentualDescontoTextBox.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first argument must be a TextBoxMascarada. The second selects which stored value is
        /// checked: "Inicial" means the start, and any other text means the end.
        /// </summary>
        public bool VerificaData(object sender, string inicialFinal)
        {
            var dataTextBox = sender as TextBoxMascarada;
            // An untouched mask turns into an empty string, so a blank field is caught by the test
            // below, while a partly filled mask fails the format test.
            var campoData = dataTextBox.Text.Replace("__/__/____", "");
            var dataAtual = DateTime.Now.Date;
            if (campoData == "")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir a Data " + inicialFinal + " da promoção.", CorFundo.Advertencia);
                dataTextBox.Focus();
                return false;
            }
            if (!ValidaDataHora(campoData, "dd/MM/yyyy"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir uma Data no Formato Correto(Dia/Mes/Ano)", CorFundo.Advertencia);
                dataTextBox.Clear();
                dataTextBox.Focus();
                return false;
            }

            DateTime dataAVerificar;

            // The stored record value is compared here, not the parsed text of the box being
            // checked.
            if (inicialFinal == "Inicial")
                dataAVerificar = (View.CurrentItem as ralritor_promocao_produto).data_hora_inicio.Value;
            else
                dataAVerificar = (View.CurrentItem as ralritor_promocao_produto).data_hora_final.Value;

            // A start before today is refused only while the start panel is editable, so a
            // promotion that OnLoaded has locked because it already started still passes.
            if(dataHoraInicialStackPanel.IsEnabled && inicialFinal == "Inicial" && dataAVerificar < dataAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir uma Data igual ou posterior a" + dataAtual + ".", CorFundo.Advertencia);
                dataTextBox.Focus();
                return false;
            }

            // The start date text is parsed in the current culture at midnight. The end is then
            // compared with it, and so is the start itself, which can only be earlier than its own
            // day when the stored value and the text differ.
            var dataInicialTexto = DateTime.Parse(dataInicioTextBox.Text.Replace("__/__/____", ""));
            if (dataAVerificar < dataInicialTexto)
            {
                MensagemAlerta.Exibe("Voce deve inserir uma data igual ou posterior a data Inicial (" + dataInicialTexto.ToShortDateString() + ").", CorFundo.Advertencia);
                dataTextBox.Clear();
                dataTextBox.Focus();
                return false;
            }

            return true;
        }
        private bool VerificaHora(TextBoxMascarada horaTextBox, string inicialFinal)
        {
            // As in VerificaData, an untouched time mask becomes empty and is caught as a missing
            // time.
            var campoHora = horaTextBox.Text.Replace("__:__:__", "");
            if (campoHora == "")
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir a Hora " + inicialFinal + " da promoção.", CorFundo.Advertencia);
                horaTextBox.Focus();
                return false;
            }
            // A fixed date is put in front so the time text can be checked with the same combined
            // format used in VerificaCampos. For example, "7:05:00" passes because H allows one
            // hour digit, while "25:00:00" fails.
            if (!ValidaDataHora("01/01/2014 " + campoHora, "dd/MM/yyyy H:mm:ss"))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Voce deve inserir um Horario no Formato Correto(Horas:Minutos:Segundos)", CorFundo.Advertencia);
                horaTextBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns whether the text matches the exact format in the invariant culture. The parsed
        /// value is discarded, and AssumeLocal affects only its Kind.
        /// </summary>
        public static bool ValidaDataHora(string dataHora, string formato)
        {
            DateTime date;
            bool resultado = DateTime.TryParseExact(dataHora, formato, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeLocal, out date);
            return resultado;
        }

        /// <summary>
        /// Returns false with a message and focus on the box when the quantity is blank, zero or
        /// not a valid short.
        /// </summary>
        private bool VerificaQuantidades(Titanium.Controles.TextBox textBox, string inicialFinal)
        {
            if (string.IsNullOrWhiteSpace(textBox.Text))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", Falta informar a Quantidade" + inicialFinal + " para o Produto.", CorFundo.Erro);
                textBox.Focus();
                return false;
            }
            // Rejects zero, and text that is not a whole quantity within the range of short
            // (e.g. "1,5" or "40000"), which Parse would throw on.
            short quantidade;
            if (!short.TryParse(textBox.Text, out quantidade) || quantidade == 0)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a quantidade " + inicialFinal + " não pode ser 0", CorFundo.Erro);
                textBox.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Entering the product search clears both the text and the selection, so a new search
        /// always starts empty.
        /// </summary>
        private void produtoTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            produtoTextBox.Text = "";
            produtoComboBox.SelectedValue = null;
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen product back into produtoComboBox. The static product
            // type filter is set before ShowDialog so the list shows products of type "P".
            ListaProduto listaPopup = new ListaProduto(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = produtoComboBox, TipoComboBoxItem = typeof(ProdutoItem) } };
            ListaProduto.TipoProdutoMercadoria = "P";
            new Popup(listaPopup, Window.GetWindow(this)).ShowDialog();
        }

        /// <summary>
        /// The Insert key acts as the include button, running the same checks and the same
        /// immediate save.
        /// </summary>
        private void UserControl_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key != Key.Insert)
                return;

            //Intercepta o comando aproveitando apenas o da tela e nao da janela manager
            e.Handled = true;
            incluirItemButton_OnClick(null, null);
        }

        private void tipoPrecoPadraoCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while InitializeComponent is still running, before View
            // and the named panels exist; the guard skips those early calls.
            if (View == null || View.CurrentItem == null || valorProdutoStackPanel == null)
                return;

            defineVisibilidadeStackPanel();
        }
        private void tipoPromocaoCombobox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if(View == null || View.CurrentItem == null || qtdeInicialStackPanel == null)
                return;

            defineVisibilidadeStackPanel();
        }

        /// <summary>
        /// The two combo boxes are handled independently, and an empty selection in one leaves its
        /// panels as they are. A promotion type code other than "A", "F" or "Q" changes nothing
        /// either.
        /// </summary>
        private void defineVisibilidadeStackPanel()
        {
            if (tipoPromocaoCombobox != null && tipoPromocaoCombobox.SelectedItem != null)
            {
                var chaveCaracter = ((tipoPromocaoCombobox.SelectedItem as ItemCaixaCombinacao).chaveCaractere);
                // "A" shows only the initial quantity. "F" shows client and payment method but no
                // quantities. "Q" shows both quantities.
                if (chaveCaracter == "A")
                {
                    qtdeInicialStackPanel.Visibility = Visibility.Visible;
                    qtdeFinalStackPanel.Visibility = Visibility.Hidden;
                    clienteStackPanel.Visibility = Visibility.Hidden;
                    formaPagamentoStackPanel.Visibility = Visibility.Hidden;
                }
                else if (chaveCaracter == "F")
                {
                    qtdeInicialStackPanel.Visibility = Visibility.Hidden;
                    qtdeFinalStackPanel.Visibility = Visibility.Hidden;
                    clienteStackPanel.Visibility = Visibility.Visible;
                    formaPagamentoStackPanel.Visibility = Visibility.Visible;
                }
                else if (chaveCaracter == "Q")
                {
                    qtdeInicialStackPanel.Visibility = Visibility.Visible;
                    qtdeFinalStackPanel.Visibility = Visibility.Visible;
                    qtdeFinalStackPanel.IsEnabled = true;
                    clienteStackPanel.Visibility = Visibility.Hidden;
                    formaPagamentoStackPanel.Visibility = Visibility.Hidden;
                }
            }

            if (tipoPrecoPadraoCombobox != null && tipoPrecoPadraoCombobox.SelectedItem != null)
            {
                var tipoPrecoPadrao = (tipoPrecoPadraoCombobox.SelectedItem as ItemCaixaCombinacao).chaveSbyte;
                // Price type 0 uses a fixed unit price; any other value hides the price field and
                // shows the two percentage fields.
                if (tipoPrecoPadrao == 0) //Padrao
                {
                    valorProdutoStackPanel.Visibility = Visibility.Visible;
                    percentualAcrescimoStackPanel.Visibility = Visibility.Hidden;
                    percentualDescontoStackPanel.Visibility = Visibility.Hidden;
                }
                else
                {
                    valorProdutoStackPanel.Visibility = Visibility.Hidden;
                    percentualAcrescimoStackPanel.Visibility = Visibility.Visible;
                    percentualDescontoStackPanel.Visibility = Visibility.Visible;
                }
            }
        }

        private void clientePesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup lists relationships of kind 'C' and writes the chosen one back into
            // clienteComboBox.
            ListaRelacionamentos listaPopup = new ListaRelacionamentos('C') { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = clienteComboBox, TipoComboBoxItem = typeof(RelacionamentosItem) } };
           
            new Popup(listaPopup, Window.GetWindow(this)).ShowDialog();
        }
        private void FormaPagamentoPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen payment method back into formaPagamentoComboBox.
            ListaFormaPagamento listaPopup = new ListaFormaPagamento() { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = formaPagamentoComboBox, TipoComboBoxItem = typeof(FormasPagamentoItem) } };
                new Popup(listaPopup, Window.GetWindow(this)).ShowDialog();
        }
        private void departamentoProdutoButton_Click(object sender, RoutedEventArgs e)
        {
            // The popup writes the chosen department back into departamentoProdutoComboBox.
            ListaDepartamentoProduto listaPopup = new ListaDepartamentoProduto(Contexto) { ListaBaseTela = { AbertaComoPopup = true, ComboBoxRetornoPesquisa = departamentoProdutoComboBox, TipoComboBoxItem = typeof(DepartamentoProdutoItem) } };
            new Popup(listaPopup, Window.GetWindow(this)).ShowDialog();
        }

        private void departamentoProdutoComboBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_promocao_produto;
            // Department 0 shows the product picker and the linked products grid; any other
            // department hides both.
            gradeProdutosStackPanel.Visibility = produtoStackPanel.Visibility = itemAtual.codi_departamento == 0 ? Visibility.Visible : Visibility.Hidden;
        }
        private void percentualDesconto_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_promocao_produto;

            // A discount above zero clears the surcharge and makes its box read-only; a zero
            // discount makes the surcharge editable again.
            if (itemAtual.perc_desconto > 0)
            {
                itemAtual.perc_acrescimo = 0;
                percentualAcrescimoTextBox.defineEditavel(false);
            }
            else
                percentualAcrescimoTextBox.defineEditavel(true);
        }
        private void percentualAcrescimoTextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            var itemAtual = View.CurrentItem as ralritor_promocao_produto;

            // A surcharge above zero clears the discount. The discount box stays editable, and if
            // it is then set above zero, its own handler clears the surcharge again.
            if (itemAtual.perc_acrescimo > 0)
            {
                itemAtual.perc_desconto = 0;
            }
        }
    }
}
