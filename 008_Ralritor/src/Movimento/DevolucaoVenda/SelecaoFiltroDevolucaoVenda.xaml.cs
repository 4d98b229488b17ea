/*
 * Lets the user pick filters for sales returns: a date range, a client code, a consumer and a
 * "returned by" text. The values live in static fields, so they persist across instances and
 * openings of the window. When either date property changes, a handler requeries returns in that
 * range for the registered company and rebuilds the client combo box. Confirming validates the
 * date text boxes and the combo selection, raises SelecaoSucesso and hides the window rather than
 * closing it. Escape cancels and F9 confirms.
 */
using System;
using System.Windows;
using System.Windows.Input;
using static Titanium.Login;
using Titanium.Controles;
using System.ComponentModel;
using System.Linq;
using System.Data.SqlClient;
using System.Collections;
using System.Collections.Generic;
using System.Linq.Expressions;
using Frota;

namespace Ralritor.Movimento.DevolucaoVenda
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroDevolucaoVenda.xaml
    /// </summary>
    public partial class SelecaoFiltroDevolucaoVenda : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        #region [ Atributos ]

        /// <summary>
        /// Static backing fields for the properties below, shared by every instance of this window.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static Int16 ClienteAtual;
        public static string ConsumidorAtual;
        public static string DevolvidoPorAtual;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                // The property name raised here is what the constructor's handler compares against
                // to decide whether to rebuild the client list.
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public Int16 CodigoCliente
        {
            get => ClienteAtual;
            set
            {
                ClienteAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoCliente"));
            }
        }

        public string Consumidor
        {
            get => ConsumidorAtual;
            set
            {
                ConsumidorAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("Consumidor"));
            }
        }

        public string DevolvidoPor
        {
            get => DevolvidoPorAtual;
            set
            {
                DevolvidoPorAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DevolvidoPor"));
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Accepts every object, so this window applies no item-level filtering of its own.
        /// </summary>
        public Func<object, bool> Filtro => p => true;
        public RalritorEntidades Contexto;
        /// <summary>
        /// Set to true only after confirmation passes every check, and set to false on cancel.
        /// </summary>
        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;
        #endregion

        #region [ Construtor ]
        public SelecaoFiltroDevolucaoVenda()
        {
            Mouse.OverrideCursor = null;
            // DataContext is assigned before InitializeComponent so that XAML bindings resolve
            // against this instance.
            DataContext = this;
            InitializeComponent();
            //ComboBox
            List<ItemCaixaCombinacao> listaClienteFiltrada = new List<ItemCaixaCombinacao>();
            listaClienteFiltrada.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            clienteComboBox.ItemsSource = listaClienteFiltrada;
            clienteComboBox.SelectedIndex = 0;

            // Only date changes made through the property setters reach this handler. Confirmation
            // writes the static fields directly and does not trigger a refresh.
            PropertyChanged += ((sender, args) =>
            {
                if (args.PropertyName == nameof(DataInicial) || args.PropertyName == nameof(DataFinal))
                {
                    listaClienteFiltrada = new List<ItemCaixaCombinacao>();
                    IEnumerable<short?> listaDevolucaoVenda = new List<short?>();
                    using (RalritorEntidades Contexto = new RalritorEntidades(ConexaoStringRalritor))
                    {
                        // Takes returns in the inclusive date range for the registered company
                        // that have a linked sale, groups them by the sale's client code, and
                        // keeps one key per client.
                        listaDevolucaoVenda = Contexto.ralritor_devolucao_venda.Where(p => p.data_devolucao >= DataInicial && p.data_devolucao <= DataFinal && p.codi_empresa == EmpresaRegistrada.codi_empresa && p.ralritor_venda != null).GroupBy(q => q.ralritor_venda.codi_relacionamento_cliente).Select(r => r.Key).ToList();
                        foreach (var item in listaDevolucaoVenda)
                        {
                            // Null client codes are skipped, so they never appear in the combo
                            // box.
                            if (item.HasValue)
                            {
                                // One lookup per client code; a code with no registration record
                                // is listed as "NÃO CADASTRADO".
                                geral_relacionamento cliente = Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item);
                                listaClienteFiltrada.Add(new ItemCaixaCombinacao { chaveNumerica = item.Value, texto = cliente == null ? "NÃO CADASTRADO" : cliente.nome_razao_social });
                            }
                        }
                    }
                    // The list was rebuilt from scratch, so the all-clients entry has to be
                    // inserted again at the top.
                    listaClienteFiltrada.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
                    clienteComboBox.ItemsSource = listaClienteFiltrada;
                    clienteComboBox.SelectedValue = CodigoCliente;
                }
            });

            Activated += (sender, args) =>
            {
                // Puts focus on the start date each time the window becomes active.
                dataInicialTextBox.Focus();
            };
        }
        #endregion

        #region [ Eventos ]

        // Eventos PopupPesquisaComposta
        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Marking the key as handled first stops Escape from being processed further once
                // the window has been hidden.
                e.Handled = true;
                cancelarButton_Click(null, null);
            }
            else if (e.Key == Key.F9)
            {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }
        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hiding instead of closing keeps the instance and its values so the window can be
            // shown again.
            Hide();
        }
        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            // Restores the owner's opacity when the window actually closes.
            if (Owner != null) Owner.Opacity = 1;
        }
        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, so a failed parse leaves
            // DateTime.MinValue there.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelha);
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelha);
                dataFinalTextBox.Focus();
            }
            else if (clienteComboBox.SelectedValue == null)
            {
                // No message is shown here; focus simply moves back to the combo box.
                clienteComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers receive null for sender and args, so they must read the chosen
                // values from this window's properties.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        #endregion
    }
}
