/*
 * A modal filter window for the other-sawn-timber-exits list, which picks a date range and an
 * optional stock yard and exposes them as a predicate in Filtro. The chosen values live in static
 * fields, so every instance shares them and a reopened window shows the last filter.
 * limpaFiltrosButton_Click loads defaults from the database, and confirmarButton_Click checks the
 * typed dates before storing them. The window is hidden rather than closed, and the caller reads
 * SelecionadoComSucesso or handles SelecaoSucesso.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Dalvatec.Utilitarios;
using Titanium;
using Titanium.Controles;

namespace Dalvatec.Movimento.OutrasSaidasMadeiraSerrada
{
    public partial class SelecaoFiltroOutrasSaidasMadeiraSerrada : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static backing store, shared by all instances, that keeps the start date between
        /// openings of the window.
        /// </summary>
        public static DateTime DataInicialAtual;

        public DateTime DataInicial 
		{ 
			get { return DataInicialAtual; }
			set 
			{ 
				DataInicialAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataInicial")); 
			} 
		}

        public static DateTime DataFinalAtual;

        public DateTime DataFinal 
		{ 
			get { return DataFinalAtual; }
			set 
			{ 
				DataFinalAtual = value;
				PropertyChanged(this, new PropertyChangedEventArgs("DataFinal")); 
			} 
		}

        public static short PatioEstoqueAtual;

        public short CodigoPatioEstoque
        {
            get { return PatioEstoqueAtual; }
            set
            {
                PatioEstoqueAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoPatioEstoque")); 
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<object, bool> Filtro => p =>
            (((dalvatec_outra_saida_madeira_serrada)p).codi_patio_estoque_madeira_serrada == CodigoPatioEstoque || CodigoPatioEstoque == 0)
            && ((dalvatec_outra_saida_madeira_serrada)p).data_outra_saida >= DataInicial
            && ((dalvatec_outra_saida_madeira_serrada)p).data_outra_saida <= DataFinal;

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;
        
        public SelecaoFiltroOutrasSaidasMadeiraSerrada()
        {
            // DataContext is set before InitializeComponent so the bindings built from the markup
            // resolve against this window.
            DataContext = this;

            InitializeComponent();

            // Loads the default range and yard list on construction.
            limpaFiltrosButton_Click(null, null);
        }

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

            // WPF reports F10 as Key.System with the real key in SystemKey, so this check is
            // separate from the Escape/F9 branch.
            if (e.Key == Key.System && e.SystemKey == Key.F10)
            {
                limpaFiltrosButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide keeps the instance and its state so it can be shown again.
            // SelecionadoComSucesso tells the caller the filter was not applied.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity once this window closes.
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // The dates are parsed into locals and copied to the static fields only once all
            // checks pass, so PropertyChanged is not raised.
            DateTime dataInicialDigitada, dataFinalDigitada;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicialDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Inicial informada é inválida.", CorFundo.Laranja);
                dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinalDigitada))
            {
                MensagemAlerta.Exibe("Opa ! A Data Final informada é inválida.", CorFundo.Laranja);
                dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass, so a single-day range is allowed.
            if (dataInicialDigitada > dataFinalDigitada)
            {
                MensagemAlerta.Exibe("Opa ! A Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Laranja);
                dataFinalTextBox.Focus();
                return;
            }
            
            DataInicialAtual = dataInicialDigitada;
            DataFinalAtual = dataFinalDigitada;
            SelecionadoComSucesso = true;
            // SelecaoSucesso is raised with a null sender and null arguments, so handlers must
            // read the filter from this window.
            SelecaoSucesso(null, null);

            Hide();
        }

        private void limpaFiltrosButton_Click(object sender, RoutedEventArgs e)
        {
            var entidades = new DalvatecEntidades(Login.ConexaoStringDalvatec);

            var itensConsulta = entidades.dalvatec_outra_saida_madeira_serrada;

            // The default start is the first day of the current month.
            DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // If records exist but none fall on or after that day, the start moves back to the
            // first day of the latest record's month, so the default range is not empty. For
            // example, if the newest exit is two months old, the range starts on the first of that
            // month.
            if (entidades.dalvatec_outra_saida_madeira_serrada.Any() && !itensConsulta.Any(p => p.data_outra_saida >= DataInicial))
            {
                var dataMaxima = itensConsulta.Max(p => p.data_outra_saida).Value;
                DataInicial = new DateTime(dataMaxima.Year, dataMaxima.Month, 1);
            }
            DataFinal = DateTime.Today;

            var patioEstoqueComboBoxSource = new PatioEstoqueMadeiraSerradaItem().ListaItens;
            var patioEstoqueListaItens = new List<ItemCaixaCombinacao>();

            // Only yards that have at least one exit record are offered, with one query per yard.
            foreach (ItemCaixaCombinacao item in patioEstoqueComboBoxSource)
                if (itensConsulta.Any(p => p.codi_patio_estoque_madeira_serrada == item.chaveNumerica))
                    patioEstoqueListaItens.Add(item);

            // Key 0 at index 0 matches the "any yard" rule in Filtro.
            patioEstoqueListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            patioComboBox.ItemsSource = patioEstoqueListaItens;

            patioComboBox.SelectedIndex = 0;
            dataInicialTextBox.Focus();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Focus returns to the start-date box each time the window is activated.
            dataInicialTextBox.Focus();
        }
    }
}
