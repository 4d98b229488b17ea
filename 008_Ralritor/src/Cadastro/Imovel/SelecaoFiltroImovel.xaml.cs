/*
 * A window for choosing a development code and a property status as filter values. F9 or the
 * confirm button accepts the choice, and Escape or cancel dismisses it. Both values live in static
 * fields behind notifying properties, so every instance shares them and they remain after the
 * window is hidden. The buttons only hide the window, so a caller learns the outcome from
 * SelecionadoComSucesso or the SelecaoSucesso event. Filtro accepts every item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Ralritor.Cadastro.Imovel
{
    public partial class SelecaoFiltroImovel : INotifyPropertyChanged, IPesquisaComposta
    {
        public RalritorEntidades Contexto;

        /// <summary>
        /// Shared by every instance through CodigoEmpreendimento and zero until first set.
        /// </summary>
        public static short EmpreendimentoAtual;

        public static string StatusImovelAtual = "T";

        public short CodigoEmpreendimento { get => EmpreendimentoAtual; set { EmpreendimentoAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("CodigoEmpreendimento")); } }

        public string StatusImovel { get => StatusImovelAtual; set { StatusImovelAtual = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("StatusImovel")); } }

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<object, bool> Filtro { get { return p => true; } }
        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroImovel(RalritorEntidades contexto)
        {
            Mouse.OverrideCursor = null;

            // Set before InitializeComponent so that bindings created while the XAML loads already
            // resolve against this window.
            DataContext = this;

            Contexto = contexto;

            InitializeComponent();

            ((statusImovelComboBox.ItemsSource as List<ItemCaixaCombinacao>)).Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            statusImovelComboBox.SelectedIndex = 0;

            if (empreendimentoComboBox.Items.Count > 1)
                (empreendimentoComboBox.ItemsSource as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            else
                empreendimentoComboBox.Focusable = false;

            empreendimentoComboBox.SelectedIndex = 0;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;
                // Escape is marked handled before cancelling so it is not processed further. The
                // cancel path hides the window with SelecionadoComSucesso false.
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
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null)
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = true;

            // Subscribers receive null for both the sender and the arguments.
            SelecaoSucesso?.Invoke(null, null);

            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            statusImovelComboBox.Focus();
        }
    }
}
