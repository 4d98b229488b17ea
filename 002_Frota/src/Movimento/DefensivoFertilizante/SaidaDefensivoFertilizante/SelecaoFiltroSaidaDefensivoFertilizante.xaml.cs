/*
 * A WPF dialog for choosing a date range and an exit destination, whose Filtro predicate selects
 * rows of frota_saida_defensivo_fertilizante. The chosen values live in static fields, so they
 * carry over to the next instance of the dialog. Loaded fills the text boxes and the destination
 * list. Activate puts in default dates. Confirming checks both dates, sets SelecionadoComSucesso,
 * raises SelecaoSucesso and hides the window. Escape and F9 act as the cancel and confirm buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Titanium.Controles;
using static Titanium.Login;

namespace Frota.Movimento.DefensivoFertilizante.SaidaDefensivoFertilizante
{
    /// <summary>
    /// Interaction logic for SelecaoFiltroSaidaDefensivoFertilizante.xaml
    /// </summary>
    public partial class SelecaoFiltroSaidaDefensivoFertilizante : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region Atributos Estaticos

        /// <summary>
        /// These statics hold the date range and destination behind the instance properties, so a
        /// later dialog starts from the last values.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short DestinacaoAtual { get; set; }

        #endregion

        #region Construtores

        public SelecaoFiltroSaidaDefensivoFertilizante()
        {
            // Ajusta janela
            Mouse.OverrideCursor = null;
            // DataContext is set before InitializeComponent, so bindings declared in the XAML
            // resolve against this instance as it is built.
            DataContext = this;

            InitializeComponent();

            DateTime dataValidaConvertida;

            // Only a text that parses replaces the stored date, so an empty or bad box keeps the
            // previous value.
            if (DateTime.TryParse(dataInicialTextBox.Text, out dataValidaConvertida))
                DataInicial = dataValidaConvertida;

            if (DateTime.TryParse(dataFinalTextBox.Text, out dataValidaConvertida))
                DataFinal = dataValidaConvertida;
        }

        #endregion

        #region Propriedades d e Interface

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            // The setters write the static field and raise PropertyChanged, so bound controls
            // refresh.
            set
            {
                DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        /// <summary>
        /// A value of 0 means no destination filter in Filtro and matches the "TODAS" entry built
        /// in Window_Loaded.
        /// </summary>
        public short CodigoDestinacao
        { 
            get { return DestinacaoAtual; }
            set
            {
                DestinacaoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoDestinacao"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<Object, Boolean> Filtro
        {
            get
            {
                // A row passes when its destination matches, or the destination is 0, and its date
                // lies from DataInicial through the whole of DataFinal's day. Both ends count, so a
                // row saved at any time on the final day is included.
                return p => (((frota_saida_defensivo_fertilizante)p).codi_destinacao_saida == CodigoDestinacao || CodigoDestinacao == 0) &&
                            (((frota_saida_defensivo_fertilizante)p).data_saida >= DataInicial && ((frota_saida_defensivo_fertilizante)p).data_saida < DataFinal.Date.AddDays(1));
            }
        }

        public bool SelecionadoComSucesso { get; private set; } = false;

        public event EventHandler SelecaoSucesso;

        #endregion

        #region Metodos de Eventos

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape goes through the cancel handler, so the window is hidden rather than
                // closed.
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }



        #endregion

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hiding keeps the window alive, so the owner can show it again with its state intact.
            Hide();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            //Atribui a dataatual selecionadas suas variaveis privadas
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Inicial informada é inválida", CorFundo.Amarelo);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", Data Final informada é inválida", CorFundo.Amarelo);
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers are told before the window hides, and they receive null sender and
                // args.
                SelecaoSucesso(null, null);
                Hide();
            }     
        }

        private void Window_Activate(object sender, EventArgs e)
        {
            // A date still at MinValue gets a default. For example, if today is the 17th,
            // DataInicial becomes the 1st of the current month and DataFinal becomes today.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Seta últimos valores válidos de data inicial e data final
            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            // The list offers only destinations that appear in existing exits, queried through the
            // shared ListaSaidaDefensivoFertilizante.Contexto.
            var TodasDestinacoes = (from q in ListaSaidaDefensivoFertilizante.Contexto.frota_saida_defensivo_fertilizante
                                    select q.codi_destinacao_saida).Distinct().ToList();

            var source = new List<ItemCaixaCombinacao>();

            foreach (var itemCodigoDestinacao in TodasDestinacoes)
            {
                var destinacao = (from p in ListaSaidaDefensivoFertilizante.Contexto.frota_destinacao_outra_saida
                                  where p.codi_destinacao_outra_saida == itemCodigoDestinacao
                                  select p).FirstOrDefault();

                // A code with no matching row in frota_destinacao_outra_saida is left out of the
                // list.
                if (destinacao == null)
                    continue;

                var nomeDestinacao = destinacao.nome_destinacao_outra_saida;

                source.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = itemCodigoDestinacao ?? 0,
                    texto = nomeDestinacao
                });
            }

            source = new List<ItemCaixaCombinacao>(source.OrderBy(p => p.texto));

            // "TODAS" is inserted after sorting, so it stays first regardless of the alphabetical
            // order of the names.
            source.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));

            destinacaoOutrasSaidasComboBox.ItemsSource = source;
            destinacaoOutrasSaidasComboBox.SelectedIndex = 0;

            dataInicialTextBox.Focus();
        }
    }
}
