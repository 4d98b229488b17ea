using System;
using System.ComponentModel;
using System.Data.Entity.Core.EntityClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.ProducaoRefilamentoMadeiraSerrada
{
    /// <summary>
    /// Fornece os filtros para pesquisa de produção de refilamento de madeira serrada
    /// </summary>
    public partial class SelecaoFiltroProducaoRefilamentoMadeiraSerrada : INotifyPropertyChanged, Titanium.Controles.IPesquisaComposta
    {
        /// <summary>
        /// Armazena a data inicial de pesquisa
        /// </summary>
        public static System.DateTime DataInicialAtual;

        /// <summary>
        /// Armazena a data inicial de pesquisa
        /// </summary>
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            // The value lives in a static field, so every instance of this dialog shares it, and
            // it survives between openings.
            set { DataInicialAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataInicial")); }
        }

        /// <summary>
        /// Armazena a data final de pesquisa
        /// </summary>
        public static System.DateTime DataFinalAtual;

        /// <summary>
        /// Armazena a data final de pesquisa
        /// </summary>
        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set { DataFinalAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("DataFinal")); }
        }

        /// <summary>
        /// Armazena o código do pátio em que é estocada a madeira serrada pesquisada
        /// </summary>
        public static short PatioEstoqueAtual;        
        
        /// <summary>
        /// Armazena o código do pátio em que é estocada a madeira serrada pesquisada
        /// </summary>
        public short CodigoPatioEstoque
        {
            get { return PatioEstoqueAtual; }
            set { PatioEstoqueAtual = value; PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs("CodigoPatioEstoque")); }
        }
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Retorna o filtro para pesquisa desejada
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                // A yard code of 0 means no yard restriction. Both date bounds are inclusive.
                return p =>
                    //filtro Pátio de estoque
                    (CodigoPatioEstoque == 0 ||
                    (p as dalvatec_producao_madeira_serrada_refilamento).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque) &&
                    ((p as dalvatec_producao_madeira_serrada_refilamento).data_producao_refilamento >= DataInicial &&
                    (p as dalvatec_producao_madeira_serrada_refilamento).data_producao_refilamento <= DataFinal);
            }
        }

        /// <summary>
        /// Indicador de seleção bem sucedida
        /// </summary>
        public Boolean SelecionadoComSucesso { get; private set; }

        /// <summary>
        /// Evento de retorno de seleção bem sucedida
        /// </summary>
        public event EventHandler SelecaoSucesso;

        /// <summary>
        /// Instancia da tela de filtros de pesquisa de produção de refilamento de madeira serrada
        /// </summary>
        public SelecaoFiltroProducaoRefilamentoMadeiraSerrada()
        {
            // The DataContext is set before InitializeComponent so the XAML bindings resolve
            // against this instance as soon as it loads.
            DataContext = this;

            InitializeComponent();

            // This runs after InitializeComponent because it fills the combo box and focuses a
            // text box, and both must already exist.
            limpaFiltrosButton_Click(null, null);
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //controla o tratamento das teclas de atalho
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
            // Alt+F10 arrives as Key.System with SystemKey F10. This is a separate if rather than
            // part of the else chain.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;

            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // The owner's opacity is set back to full when this window closes.
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, skipping the setters, so no change notification is raised.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.");
                dataFinalTextBox.Focus();
            }
            else if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
            }
            else
            {
                DataInicialAtual = dataInicialDigitada;
                DataFinalAtual = dataFinalDigitada;
                SelecionadoComSucesso = true;

                // Listeners receive a null sender and null arguments.
                SelecaoSucesso(null, null);

                // The dialog is hidden, not closed, so the same instance and its filters can be
                // shown again.
                this.Hide();
            }
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var dalvatec = new DalvatecEntidades(Login.ConexaoStringDalvatec);
            var refilamento = dalvatec.dalvatec_producao_madeira_serrada_refilamento;
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            // If records exist but none fall on or after the first of this month, the start moves
            // to the month of the latest record. For example, today is 15 Mar and the latest
            // record is 20 Jan, giving 1 Jan to 15 Mar. With no records, the current month is
            // kept.
            if (dalvatec.dalvatec_producao_madeira_serrada_refilamento.Any() && !dalvatec.dalvatec_producao_madeira_serrada_refilamento.Any(p => p.data_producao_refilamento >= DataInicial))
            {
                var maximo = dalvatec.dalvatec_producao_madeira_serrada_refilamento.Max(p => p.data_producao_refilamento).Value;
                
                DataInicial = new DateTime(maximo.Year, maximo.Month, 1);
            }

            DataFinal = DateTime.Today;

            var padraoCaixas = new Dalvatec.Utilitarios.PatioEstoqueMadeiraSerradaItem().ListaItens;
            var separados = new System.Collections.Generic.List<ItemCaixaCombinacao>();

            // Only yards that have at least one record are offered. This runs one query per yard.
            foreach (var item in padraoCaixas)
                if (refilamento.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica)) separados.Add(item);

            separados.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioComboBox.ItemsSource = separados;
            // Selecting index 0 resets CodigoPatioEstoque to 0 through the binding.
            patioComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
