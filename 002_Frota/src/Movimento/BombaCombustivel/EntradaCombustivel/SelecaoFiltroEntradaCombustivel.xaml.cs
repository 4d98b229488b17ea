using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Frota;

namespace Frota.Movimento.BombaCombustivel.EntradaCombustivel
{
    public partial class SelecaoFiltroEntradaCombustivel : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        ///     Data Inicial para Filtro.
        /// </summary>
        public static DateTime DataInicialAtual;

        /// <summary>
        ///     Data Final para Filtro.
        /// </summary>
        public static DateTime DataFinalAtual;

        /// <summary>
        /// Fornecedor Atual para filtro.
        /// </summary>
        public static short FornecedorAtual;

        /// <summary>
        /// Bomba Combustivel Atual para filtro.
        /// </summary>
        public static short BombaCombustivelAtual { get; set; }

        /// <summary>
        ///     Implementação interna da Interface INotifyPropertyChanged a ser usada com Bindings nos Controles XAML.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEventHandlerProcessador;

        /// <summary>
        /// Método padrão para a INotifyPropertyChanged interface.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // The handler is added with a compare-and-swap loop that retries when another thread
            // changed the delegate in between. This keeps subscribe and unsubscribe from losing
            // handlers.
            add
            {
                PropertyChangedEventHandler handler = PropertyChangedEventHandlerProcessador;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler novoHandler = (PropertyChangedEventHandler)Delegate.Combine(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEventHandlerProcessador, novoHandler, assumed);
                }
                while (handler != assumed);
            }
            remove
            {
                PropertyChangedEventHandler handler = PropertyChangedEventHandlerProcessador;
                PropertyChangedEventHandler assumed;
                do
                {
                    assumed = handler;
                    PropertyChangedEventHandler novoHandler = (PropertyChangedEventHandler)Delegate.Remove(assumed, value);
                    handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEventHandlerProcessador, novoHandler, assumed);
                }
                while (handler != assumed);
            }
        }

        /// <summary>
        ///     Implementação virtual do Filtro a ser utilizado.
        /// </summary>
        public Func<object, bool> Filtro => p => (((frota_entrada_combustivel)p).codi_bomba_combustivel == BombaCombustivelAtual || BombaCombustivelAtual == 0)
                                              && (((frota_entrada_combustivel)p).codi_fornecedor == FornecedorAtual || FornecedorAtual == 0)
                                              && ((frota_entrada_combustivel)p).data_entrada_combustivel >= DataInicial && ((frota_entrada_combustivel)p).data_entrada_combustivel <= DataFinal;
        /// <summary>
        ///     Representa se o Usuário clicou em Selecionar o Registro para explicitamente definir que houve Sucesso na operação.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        /// <summary>
        ///     Evento nativo para a notificação de quando o usuário explicitamente selecionou o registro a ser retornado.
        /// </summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        ///   Retorna ou Define a Data inicial.
        /// </summary>
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                // Invoke is called on the raw delegate, so setting the property before anything
                // has subscribed throws. The constructor sets DataContext before these setters
                // run, which lets the binding subscribe first.
                PropertyChangedEventHandlerProcessador.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        /// <summary>
        ///   Retorna ou Define a Data final.
        /// </summary>
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChangedEventHandlerProcessador.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        /// <summary>
        ///   Retorna ou Define o Fornecedor
        /// </summary>
        public short CodigoFornecedor
        {
            get { return FornecedorAtual; }
            set
            {
                FornecedorAtual = value;
                PropertyChangedEventHandlerProcessador.Invoke(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }

        /// <summary>
        /// Retorna ou Define o Código da Bomba de Combustível.
        /// </summary>
        public short CodigoBombaCombustivel
        {
            get { return BombaCombustivelAtual; }
            set
            {
                BombaCombustivelAtual = value;
                PropertyChangedEventHandlerProcessador.Invoke(this, new PropertyChangedEventArgs("CodigoBombaCombustivel"));
            }
        }

        public SelecaoFiltroEntradaCombustivel()
        {
            // This clears any wait cursor left by the calling screen.
            Mouse.OverrideCursor = null;

            DataContext = this;

            InitializeComponent();

            IsVisibleChanged += (s, e) => { if (!IsVisible) filtrosAtualizados = false; };

            // This runs after InitializeComponent because it fills the named controls. Since
            // DataContext is set first, the ComboBox bindings are active when the refresh selects
            // index 0.
            limpaFiltrosButton_Click(null, null);

            // The text boxes were filled from DataInicial and DataFinal just above. Parsing them
            // back gives the stored values in their short-date form, without a time part.
            DateTime dataInicial;
            if (DateTime.TryParse(dataInicialTextBox.Text, out dataInicial)) DataInicial = dataInicial;
            DateTime dataFinal;
            if (DateTime.TryParse(dataFinalTextBox.Text, out dataFinal)) DataFinal = dataFinal;
        }

        /// <summary>
        /// Método nativo do .NET que é disparado toda vez que um Controle for digitado, e é utilizado para tratar as Teclas de Atalho.
        /// </summary>
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }

            // Alt+F10 arrives as Key.System with the real key in SystemKey. The dates are set to
            // MinValue first so that the refresh falls back to the default range.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                //Restore
                DataInicial = DataFinal = DateTime.MinValue;
                CodigoFornecedor = 0;
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Método que chama o Processo que Seleciona o Registro de Mudança de Estado no Btn Cancelate.
        /// </summary>
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            Hide();
        }

        /// <summary>
        /// Método utilizado para destravar a tela POS anterior.
        /// </summary>
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        /// <summary>
        /// Método que chama o Processo que Seleciona o Registro de Mudança de Estado no Btn Confirmar.
        /// </summary>
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static fields, so on failure the field holds
            // DateTime.MinValue. PropertyChanged is not raised for these writes.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Branca);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Branca);
                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Branca);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Owner.Opacity is restored only in Closing, while the buttons only Hide the
                // window. The same instance can therefore be shown again with its static filter
                // values intact.
                SelecaoSucesso.Invoke(null, null);

                Hide();
            }
        }

        /// <summary>
        /// Método que chama o Processo que limpa os campos de filtro da pesquisa.
        /// </summary>
        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            // The start date defaults to the first day of the current month only while it is still
            // MinValue; a date kept from an earlier use of the dialog is reused. Because the
            // backing fields are static, the chosen dates live on across instances of this window.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            // The supplier list is narrowed to suppliers that have at least one fuel entry. Each
            // item runs its own Any query, so a list of N suppliers costs N database round trips
            // every time this runs.
            List<ItemCaixaCombinacao> fornecedorTodos = new Titanium.Utilitarios.RelacionamentosItem(p => p.tipo_relacionamento.Contains("F"), "TODOS").ListaItens;

            List<ItemCaixaCombinacao> fornecedorComMovimento = new List<ItemCaixaCombinacao>();


            FrotaEntidades bancoDeDados = new FrotaEntidades(Login.ConexaoStringFrota);

            foreach (ItemCaixaCombinacao item in fornecedorTodos)
            {
                if (bancoDeDados.frota_entrada_combustivel.Any(p => p.codi_fornecedor == item.chaveNumerica))
                {
                    fornecedorComMovimento.Add(item);
                }
            }

            // A code of 0 is inserted at position 0 as the "all" choice. Filtro treats 0 as "no
            // restriction", so this item and SelectedIndex = 0 must stay in step.
            fornecedorComMovimento.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            fornecedorComboBox.ItemsSource = fornecedorComMovimento;
            // Setting the index to 0 pushes 0 into CodigoFornecedor through the binding. Each
            // refresh therefore resets the supplier filter to all.
            fornecedorComboBox.SelectedIndex = 0;

            List<ItemCaixaCombinacao> bombaCombustivelTodos = new Titanium.Utilitarios.BombaCombustivelItem(p => p.codi_bomba_combustivel > 0, "TODAS").ListaItens;
            
            List<ItemCaixaCombinacao> bombaCombustivelComMovimento = new List<ItemCaixaCombinacao>();
            
            foreach (ItemCaixaCombinacao item in bombaCombustivelTodos)
            {
                if (bancoDeDados.frota_entrada_combustivel.Any(p => p.codi_bomba_combustivel == item.chaveNumerica))
                {                
                    bombaCombustivelComMovimento.Add(item);
                }
            }

            bombaCombustivelComMovimento.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            bombaCombustivelSelecaoComboBox.ItemsSource = bombaCombustivelComMovimento;
            bombaCombustivelSelecaoComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        /// <summary>
        /// Indica se os filtros já foram recarregados desde que a janela foi exibida.
        /// </summary>
        private bool filtrosAtualizados;

        /// <summary>
        /// O código a seguir foi adicionado para aparecer corretamente os valores quando uma janela anterior da Frota for exibida.
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // The first activation after the window is shown rebuilds both lists and resets the
            // supplier and pump choices to all. The dates in the text boxes are reloaded from the
            // static fields.
            if (filtrosAtualizados) return;
            filtrosAtualizados = true;
            limpaFiltrosButton_Click(null, null);
        }
    }
}
