/*
 * Collects product filter criteria in a WPF dialog and turns them into a predicate over
 * ralritor_produto rows. Each criterion lives in a static field, so all instances share it and
 * values survive when the dialog is hidden and shown again. The properties wrap those fields and
 * raise PropertyChanged for bindings, with the window as its own DataContext. Confirm copies the
 * occurrence text, marks success, raises SelecaoSucesso and hides the window; cancel hides it with
 * success false. Callers then read Filtro.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Cash.Utilitarios;
using Ralritor.Cadastro.TabelasFiscais.Ncm;
using Ralritor.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Cadastro.Produto
{
    public partial class SelecaoFiltroProduto : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Campos Filtro

        /// <summary>
        /// Static, so every instance reads and writes the same criteria; for the short codes, 0
        /// means the criterion is not applied.
        /// </summary>
        public static short NcmAtual;
        public static short MarcaFabricanteAtual;
        public static short DepartamentoAtual;
        public static short SecaoProdutoAtual;
        public static short UnidadeMedidaAtual;
        public static short CombinacaoTributariaAtual;
        public static short NaturezaReceitaAtual;
        public static String OcorrenciaAtual;

        #endregion

        #region Propriedades Filtro

        /// <summary>
        /// Used to check typed NCM codes and handed to the NCM list popup.
        /// </summary>
        public RalritorEntidades Contexto;

        /// <summary>
        /// The setter writes the shared static field and then notifies bindings on this instance
        /// only.
        /// </summary>
        public short CodigoNcm
        {
            get
            {
                return NcmAtual;
            }
            set
            {
                NcmAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoNcm");
            }
        }

        public short CodigoMarcaFabricante
        {
            get
            {
                return MarcaFabricanteAtual;
            }
            set
            {
                MarcaFabricanteAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoMarcaFabricante");
            }
        }

        public short CodigoDepartamento
        {
            get
            {
                return DepartamentoAtual;
            }
            set
            {
                DepartamentoAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoDepartamento");
            }
        }

        public short CodigoSecaoProduto
        {
            get
            {
                return SecaoProdutoAtual;
            }
            set
            {
                SecaoProdutoAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoSecaoProduto");
            }
        }

        public short CodigoUnidadeMedida
        {
            get
            {
                return UnidadeMedidaAtual;
            }
            set
            {
                UnidadeMedidaAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoUnidadeMedida");
            }
        }

        public short CodigoCombinacaoTributaria
        {
            get
            {
                return CombinacaoTributariaAtual;
            }
            set
            {
                CombinacaoTributariaAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoCombinacaoTributaria");
            }
        }

        public short CodigoNaturezaReceita
        {
            get
            {
                return NaturezaReceitaAtual;
            }
            set
            {
                NaturezaReceitaAtual = value;
                NotifiqueAlteracaoPropriedade("CodigoNaturezaReceita");
            }
        }

        public String Ocorrencia
        {
            get
            {
                return OcorrenciaAtual;
            }
            set
            {
                OcorrenciaAtual = value;
                NotifiqueAlteracaoPropriedade("Ocorrencia");
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each clause passes when its code is 0 or the product's matching column equals it. NCM
        /// also accepts -1, which matches only products whose codi_ncm is 0. With CodigoNcm = -1, a
        /// product with codi_ncm 0 passes and one with codi_ncm 5 fails, because 5 is not -1. The
        /// argument is expected to be a ralritor_produto.
        /// </summary>
        public Func<Object, Boolean> Filtro => (p => (((((((CodigoNcm == 0 || CodigoNcm == -1 && (p as ralritor_produto).codi_ncm == 0) || (p as ralritor_produto).codi_ncm == CodigoNcm) 
            && (CodigoMarcaFabricante == 0 || (p as ralritor_produto).codi_marca_fabricante == CodigoMarcaFabricante)) 
            && (CodigoDepartamento == 0 || (p as ralritor_produto).codi_departamento_produto == CodigoDepartamento)) 
            && (CodigoSecaoProduto == 0 || (p as ralritor_produto).codi_secao_estoque == CodigoSecaoProduto)) 
            && (CodigoUnidadeMedida == 0 || (p as ralritor_produto).codi_unidade_medida_unitaria == CodigoUnidadeMedida)) 
            && (CodigoCombinacaoTributaria == 0 || (p as ralritor_produto).codi_combinacao_tributaria == CodigoCombinacaoTributaria))
            && (CodigoNaturezaReceita == 0 || (p as ralritor_produto).codi_natureza_receita_pis_cofins == CodigoNaturezaReceita));


        #endregion

        #region Outras Propriedades

        private Boolean selecionadoComSucesso;
        /// <summary>
        /// Set only by the confirm and cancel handlers, so callers can tell how the dialog was
        /// left.
        /// </summary>
        public Boolean SelecionadoComSucesso { get => selecionadoComSucesso; private set => selecionadoComSucesso = value; }

        /// <summary>
        /// Raised on confirm with null sender and args, so handlers must read the criteria from
        /// this window.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        #endregion

        public SelecaoFiltroProduto(RalritorEntidades contexto)
        {
            // Clears any cursor override, such as a wait cursor, so the dialog shows the normal
            // cursor.
            Mouse.OverrideCursor = null;
            // Set before InitializeComponent so the XAML bindings resolve against this window's
            // properties.
            DataContext = this;
            Contexto = contexto;
            InitializeComponent();
        }

        private void SelecaoFiltroProduto_OnLoaded(object sender, RoutedEventArgs e)
        {
            // Each list is built with null and an "all" label, and index 0 selects its first
            // entry.
            marcaFabricanteComboBox.ItemsSource = new Titanium.Utilitarios.MarcasFabricantesItem(null, "TODAS").ListaItens;
            marcaFabricanteComboBox.SelectedIndex = 0;

            departamentoComboBox.ItemsSource = new DepartamentoProdutoItem(null, "TODAS").ListaItens;
            departamentoComboBox.SelectedIndex = 0;

            secaoComboBox.ItemsSource = new SecaoProdutoItem(null, "TODOS").ListaItens;
            secaoComboBox.SelectedIndex = 0;

            unidadeMedidaComboBox.ItemsSource = new UnidadeMedidaItem(null, "TODAS").ListaItens;
            unidadeMedidaComboBox.SelectedIndex = 0;

            combinacaoTributariaComboBox.ItemsSource = new CombinacaoTributariaItem(null, "TODAS").ListaItens;
            combinacaoTributariaComboBox.SelectedIndex = 0;

            naturezaReceitaComboBox.ItemsSource = new NaturezaReceitaPisCofinsItem(null, "TODAS").ListaItens;
            naturezaReceitaComboBox.SelectedIndex = 0;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and F9 reuse the button handlers, which ignore their arguments, so null is
            // passed. Marking the key handled stops it from reaching other controls.
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null,null);
            }
            else if (e.Key == Key.F9)
            {
                e.Handled = true;
                confirmarButton_Click(null, null);
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the window object alive for reuse and does not raise Closing.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the owner's full opacity only when the window actually closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void NotifiqueAlteracaoPropriedade(String PropertyName) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(PropertyName));

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            MensagemStatus.ExibeStatus("Aplicando os Filtros selecionados ...", CorFundo.Laranja);
            // The occurrence is copied from the text box here, at confirmation, not kept up to
            // date by a binding.
            Ocorrencia = ocorrenciaTextBox.Text;
            SelecionadoComSucesso = true;
            // Raised before Hide, so handlers run while the window is still visible.
            SelecaoSucesso(null,null);
            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            ocorrenciaTextBox.Focus();
        }

        private void ncmPesquisaButton_Click(object sender, RoutedEventArgs e)
        {
            // The list opens as a modal popup over this window, and the chosen nume_codigo_ncm is
            // written back into numeroNcmTextBox.
            var listaNcm = new ListaNcm(Contexto);
            listaNcm.ListaBaseTela.AbertaComoPopup = true;
            listaNcm.ListaBaseTela.TextBoxRetornoPesquisa = numeroNcmTextBox;
            listaNcm.ListaBaseTela.NomeCampoRetornoPesquisa = "nume_codigo_ncm";
            var popup = new Popup(listaNcm, Window.GetWindow(this));
            popup.ShowDialog();
        }

        private void numeroNcmTextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // WPF reports F10 as Key.System with the real key in SystemKey, so both are checked.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                e.Handled = true;
                ncmPesquisaButton_Click(null, null);
            }
        }

        private void numeroNcmTextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Validates only when focus moves to another TextBox and the field is not empty. It
            // looks for an exact nume_codigo_ncm match in fiscal_ncm; if none is found, it shows
            // an alert and puts the focus back in the field.
            if(e.NewFocus is System.Windows.Controls.TextBox && !String.IsNullOrEmpty(numeroNcmTextBox.Text))
                if (!Contexto.fiscal_ncm.Any(p => p.nume_codigo_ncm == numeroNcmTextBox.Text))
                {
                    MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", NCM não localizado na base de dados.",CorFundo.Vermelha, 0);
                    numeroNcmTextBox.Focus();
                }
        }
    }
}
