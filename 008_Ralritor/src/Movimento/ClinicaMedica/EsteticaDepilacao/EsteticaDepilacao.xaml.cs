/*
 * Edits one estetica/depilacao record from the entity set in a shared RalritorEntidades context.
 * DetalheEsteticaDepilacao builds the form: it puts the grid control inside a DetalheBase and
 * starts either insertion or read-only viewing. GridDetalheEsteticaDepilacao holds the fields and
 * the IDetalheGrid hooks: defaults for a new record, checks before saving, and product and client
 * lookups. Both classes work on one BindingListCollectionView, kept in a static field. The wrapper
 * must set that field before it creates the grid, because the grid reads it in its constructor.
 */
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Ralritor.Cadastro.Produto;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Cadastro.Relacionamentos;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao
{
    public partial class GridDetalheEsteticaDepilacao : UserControl, IDetalheGrid
    {
        public Enum PermissaoTela
        {
            get
            {
                return Permissoes.Ralritor_Movimento_EsteticaDepilacaoTL;
            }
        }

        /// <summary>
        /// Same view object as DetalheEsteticaDepilacao.View, copied once in the constructor;
        /// CurrentItem is the record every handler edits.
        /// </summary>
        private BindingListCollectionView View;
        private RalritorEntidades Contexto;
        public List<string> ErrosValidacao { get; set; }

        public UIElement PrimeiroCampo
        {
            get
            {
                return this.dataAtendimentoTextBox;
            }
        }
        
        public BindingListCollectionView ViewAtual
        {
            get { return View; }
        }

        public Panel ContainerCampos
        {
            get
            {
                return this.camposGrid;
            }
        }

        public GridDetalheEsteticaDepilacao(RalritorEntidades contexto)
        {
            Contexto = contexto;
            // Set before InitializeComponent so the XAML bindings find the entity set as soon as
            // they are created.
            this.DataContext = Contexto.ralritor_estetica_depilacao;
            this.ErrosValidacao = new List<string>();
            InitializeComponent();
            // Reads the static field, so the value is whatever DetalheEsteticaDepilacao assigned
            // just before it built this control.
            View = DetalheEsteticaDepilacao.View;            
        }        

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Clients are active relationships whose type text contains "C"; products are those
            // flagged for laser or aesthetic sessions.
            this.clienteComboBox.ItemsSource = new RelacionamentosItem(p => p.tipo_relacionamento.Contains("C") && p.stat_ativo, "").ListaItens;
			this.produtoComboBox.ItemsSource = new ProdutoItem(p => p.stat_sessao_laser == true || p.stat_sessao_estetica == true, "", false, false).ListaItens;
            // The attendant selection is saved before ItemsSource is replaced and put back
            // afterwards, so reloading the list does not lose the record's attendant.
            var selectedAtendenteItem = atendenteComboBox.SelectedValue;
            this.atendenteComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "", true).ListaItens;
            atendenteComboBox.SelectedValue = selectedAtendenteItem;
        }

        public void InicializaNovo( object itemPrevio )
        {
            // AddNew adds the entity to the bound set and makes it the view's current item, so
            // later calls on View.CurrentItem see this record.
            var itemAtual = View.AddNew() as ralritor_estetica_depilacao;
            itemAtual.codi_empresa = EmpresaRegistrada.codi_empresa;
            // The attendant defaults to the logged-in user's code.
            itemAtual.codi_funcionario = UsuarioRegistrado.codi_usuario;
            itemAtual.data_atendimento = DateTime.Today;

            DateTime agoraMesmo = DateTime.Now;
            // Builds the time from the hour, minute and second of the current time, whatever the
            // culture's time format; for example 14:05:09 becomes a TimeSpan of 14h05m09s.
            var hora = new TimeSpan(agoraMesmo.Hour, agoraMesmo.Minute, agoraMesmo.Second);
            itemAtual.hora_atendimento = hora;

            // Inicializa os campos das Regiões.....
            itemAtual.foto_regiao1 = itemAtual.foto_regiao2 = itemAtual.modo_regiao1 = itemAtual.modo_regiao2 = itemAtual.desc_regiao1 = itemAtual.desc_regiao2 = "";
            // Numeric region settings start at zero, just as the text fields above start empty.
            itemAtual.velo_regiao1 = itemAtual.velo_regiao2 = itemAtual.freq_regiao1 = itemAtual.freq_regiao2 = itemAtual.puls_regiao1 = itemAtual.puls_regiao2 = 0;
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which shows a message and focuses the
        /// field. For example, a record dated today with empty observations fails on the
        /// observations check and never reaches the credit check.
        /// </summary>
        public bool AntesDeGravar()
        {
            var itemAtual = View.CurrentItem as ralritor_estetica_depilacao;

            // Only dates after today are refused; today passes.
            if (itemAtual.data_atendimento > DateTime.Today)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data futura Recusada !", CorFundo.Laranja);
                dataAtendimentoTextBox.Focus();
                return false;
            }

            // obs_atendimento
            if (String.IsNullOrEmpty(itemAtual.obse_atendimento))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", justifique o Crédito no campo 'Observações Complementares'", CorFundo.Amarelo);
                observacoesTextBox.Focus();
                return false;
            }

            // qtde_credito_produto
            if (itemAtual.qtde_credito_produto == 0)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", informe a Quantidade de Créditos de SESSÕES a Realizar.", CorFundo.Laranja);
                quantidadeCreditoTextBox.Focus();
                return false;
            }


            return true;

        }

        /// <summary>
        /// These hooks add no behaviour; each returns true or returns at once, so the base form's
        /// flow goes on unchanged.
        /// </summary>
        public bool DepoisDeGravar(bool isInsercao, object item)
        {
            return true;
        }

        public void AlteracaoEncerrada()
        {
            return;
        }

        public bool AoCancelar()
        {
            return true;
        }

        public bool AoAlterarOuIncluir()
        {
            return true;
        }

        private void ClientePesquisaButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Opens the client list filtered by 'C' as a modal popup, which writes the chosen
            // client back into clienteComboBox.
            var browse = new ListaRelacionamentos('C');
            browse.ListaBaseTela.AbertaComoPopup = true;
            browse.ListaBaseTela.ComboBoxRetornoPesquisa = this.clienteComboBox;
            browse.ListaBaseTela.TipoComboBoxItem = typeof(RelacionamentosItem);
            var popup = new Popup(browse, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void produtoButton_Click(object sender, RoutedEventArgs e)
        {
            // This is a static setting on ListaProduto and must be set before the list is built,
            // so the popup shows type "S" items.
            ListaProduto.TipoProdutoMercadoria = "S";
            var browse = new ListaProduto(Contexto, "");
            browse.ListaBaseTela.AbertaComoPopup = true;
            browse.ListaBaseTela.ComboBoxRetornoPesquisa = this.produtoComboBox;
            browse.ListaBaseTela.TipoComboBoxItem = typeof(ProdutoNfeItem);
            // The popup's view button is hidden when the user lacks view permission on the product
            // register.
            browse.ListaBaseTela.OcultaBotaoVisualizarNaPopUp = !GerenciadorPermissoes.UsuarioAtualPossui(Permissoes.Ralritor_Cadastro_ProdutoTL, TipoPermissao.Visualizar);
            var popup = new Popup(browse, Window.GetWindow(this));
            popup.ShowDialog();
			
			// Runs after the dialog closes and checks whatever product is now on the record. A
			// product that is neither laser nor aesthetic only raises a warning; the code stays
			// set.
			var itemAtual = View.CurrentItem as ralritor_estetica_depilacao;
            if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_produto) == false)
            {
                // Assumes the selected code exists in ralritor_produto; FirstOrDefault returning null
                // would throw on the next line.
                var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == itemAtual.codi_produto);
                if (produto.stat_sessao_laser == false && produto.stat_sessao_estetica == false)
                {
                    MensagemAlerta.Exibe("Opa !" + produto.nome_produto + " Cód." + produto.codi_barras + " não é Aplicação de Laser ou Estética.", CorFundo.Vermelha);
                    this.produtoTextBox.Focus();
                }
            }
        }

        /// <summary>
        /// Resolves a typed barcode to a product code. TryParse drops leading zeros, so "000123"
        /// finds barcode 123. Text that does not parse gives 0 and returns without a change.
        /// </summary>
        private void produtoTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            if (String.IsNullOrEmpty(this.produtoTextBox.Text)) return;
            Int64 codiBarrasSemZero;
            Int64.TryParse(produtoTextBox.Text, out codiBarrasSemZero);
            if (codiBarrasSemZero == 0) return;
            // Only service-type ("S") products flagged for laser or aesthetic match; the first
            // match wins.
            var produto = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_barras == codiBarrasSemZero && p.tipo_produto == "S" &&
                                            (p.stat_sessao_laser == true || p.stat_sessao_estetica == true));
            // With no match the record keeps its previous product.
            if (produto == null) return;
            var itemAtual = View.CurrentItem as ralritor_estetica_depilacao;
            itemAtual.codi_produto = produto.codi_produto;
        }
    }

    /// <summary>
    /// Form wrapper: binds the view, hosts the grid in a DetalheBase and picks insertion or viewing
    /// from ItemEdicao.
    /// </summary>
    public class DetalheEsteticaDepilacao : UserControl
    {
        private String Titulo = "Estética & Depilação";
        private GridDetalheEsteticaDepilacao detalhe;
        /// <summary>
        /// Static, so every instance shares it and a new form replaces the view the earlier one
        /// used.
        /// </summary>
        public static BindingListCollectionView View;
        public bool ApenasVisualizacao;
        public DetalheBase detalheBase;

        public DetalheEsteticaDepilacao(RalritorEntidades contexto, Object ItemEdicao)
        {
			// vinculação da view com a origem de dados da grid
			View = CollectionViewSource.GetDefaultView(contexto.ralritor_estetica_depilacao) as BindingListCollectionView;
            // Makes the record being edited the current item before the grid and the base form
            // read CurrentItem.
            View.MoveCurrentTo(ItemEdicao);

            detalhe = new GridDetalheEsteticaDepilacao(contexto);
			detalheBase = new DetalheBase();
			this.AddChild( detalheBase );
			detalheBase.GridDetalheDados.Children.Add ( this.detalhe );
			detalheBase.Titulo = Titulo;
            detalheBase.inicializaBanco(contexto, View);
            // A null item means a new record, titled "Créditos de " plus the title. Otherwise the
            // record is shown read-only first.
            if (ItemEdicao == null)
            {
                detalheBase.Titulo = "Créditos de " + Titulo;
                detalheBase.iniciaInsercao();
            }
            else
            {
                var itemAtual = ItemEdicao as ralritor_estetica_depilacao;
                // With codi_venda 12 the text "Venda nº 12" is appended straight to the title; a
                // null or zero sale adds nothing.
                detalheBase.Titulo += GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda) ? "" : "Venda nº " + itemAtual.codi_venda;
                detalheBase.iniciaVisualizacao(ItemEdicao);
                // Records that came from a sale lose the edit button, so they can only be viewed.
                if (GerenciadorObjetos.EstaNuloOuZero(itemAtual.codi_venda) == false) detalheBase.alterarButton.Visibility = Visibility.Collapsed;
            }

        }        
               

    }
}
