/*
 * A reusable filter dialog for warehouse sales, keeping its filter values in static fields so they
 * persist across instances and reopenings. Loading fills the warehouse list. Choosing a warehouse
 * rebuilds the buyer list and resets the date range from that warehouse's sales. Confirming
 * validates the inputs, sets SelecionadoComSucesso, raises SelecaoSucesso and hides the window,
 * after which the caller can apply Filtro to frota_venda_almoxarifado rows.
 */
using Frota.Utilitarios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.VendasAlmoxarifado
{
    public partial class SelecaoFiltroVendasAlmoxarifado : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Shared by every instance. The properties below and confirmarButton_Click read and write
        /// these fields directly, so the values survive Hide and a new instance.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short CompradorAtual;
        public static short AlmoxarifadoAtual;
        public static List<ItemCaixaCombinacao> ListaCompradoresAtual;
        public DateTime DataInicial
        {
            get { return SelecaoFiltroVendasAlmoxarifado.DataInicialAtual; }
            set
            {
                SelecaoFiltroVendasAlmoxarifado.DataInicialAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal
        {
            get { return SelecaoFiltroVendasAlmoxarifado.DataFinalAtual; }
            set
            {
                SelecaoFiltroVendasAlmoxarifado.DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoComprador
        {
            get { return SelecaoFiltroVendasAlmoxarifado.CompradorAtual; }
            set
            {
                SelecaoFiltroVendasAlmoxarifado.CompradorAtual = value;
                // The event names "CodigoFornecedor", so listeners watching CodigoComprador by
                // name receive no notification from this setter.
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }

        public short CodigoAlmoxarifado
        {
            get { return SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual; }
            set
            {
                SelecaoFiltroVendasAlmoxarifado.AlmoxarifadoAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs("CodigoAlmoxarifado"));
            }
        }
        
        public event PropertyChangedEventHandler PropertyChanged = delegate { };

        /// <summary>
        /// The predicate matches rows from the current warehouse whose sale date falls inclusively
        /// between DataInicial and DataFinal. A buyer code of 0 means any buyer. It reads the
        /// static values each time it runs, so later changes to the filter affect a predicate
        /// already handed out.
        /// </summary>
        public Func<object, bool> Filtro
        {
            get
            {
                return p => (p as frota_venda_almoxarifado).codi_almoxarifado == CodigoAlmoxarifado && ((CodigoComprador != 0 && (p as frota_venda_almoxarifado).codi_relacionamento == CodigoComprador) || (CodigoComprador == 0)) && (p as frota_venda_almoxarifado).data_venda_almoxarifado >= DataInicial && (p as frota_venda_almoxarifado).data_venda_almoxarifado <= DataFinal;
            }
        }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso = delegate { };

        /// <summary>
        /// DataContext is assigned before InitializeComponent so that bindings declared in the
        /// markup resolve against this instance as they are created.
        /// </summary>
        public SelecaoFiltroVendasAlmoxarifado()
        {
            Mouse.OverrideCursor = null;
            DataContext = this;
            this.InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Selecting index 0 gives the dialog a default warehouse as soon as it opens.
            almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
            almoxarifadoComboBox.SelectedIndex = 0;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // The buyer list is rebuilt when the dialog is reactivated and its item count, less the
            // all-buyers row, differs from the distinct buyer count returned by this query.
            if (compradorComboBox.Items.Count > 0 && compradorComboBox.Items.Count - 1 != ListaVendasAlmoxarifado.Contexto.frota_venda_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().Count())
                AlmoxarifadoComboBox_OnSelectionChanged(null, null);

            almoxarifadoComboBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                e.Handled = true;

                // Escape cancels and F9 confirms. Both are marked handled so the key does not also
                // reach the focused control.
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

            // Hide, not Close, keeps the window instance reusable, and SelecionadoComSucesso tells
            // the caller the result.
            Hide();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static field, and on failure it stores
            // DateTime.MinValue. An invalid entry therefore replaces the previous date without
            // raising PropertyChanged.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out SelecaoFiltroVendasAlmoxarifado.DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Vermelho);

                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out SelecaoFiltroVendasAlmoxarifado.DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Vermelho);

                dataFinalTextBox.Focus();
            }
            else if (SelecaoFiltroVendasAlmoxarifado.DataInicialAtual > SelecaoFiltroVendasAlmoxarifado.DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Vermelho);

                dataFinalTextBox.Focus();
            }
            else if (compradorComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Comprador/Destinatário corretamente.", CorFundo.Vermelho);

                compradorComboBox.Focus();
            }
            else if (almoxarifadoComboBox.SelectedValue == null)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", selecione o Almoxarifado corretamente.", CorFundo.Vermelho);

                almoxarifadoComboBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;

                // Subscribers run before Hide, so they still see the window and the validated
                // static values.
                SelecaoSucesso(null, null);

                Hide();
            }
        }

        /// <summary>
        /// Reads CodigoAlmoxarifado, so the result depends on that property already holding the
        /// chosen warehouse. It is also called directly from Window_Activated with null arguments.
        /// </summary>
        private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            List<short?> itensCodigosCompradoresTemp = ListaVendasAlmoxarifado.Contexto.frota_venda_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().ToList();

            ListaCompradoresAtual = new List<ItemCaixaCombinacao>();

            foreach (short? itemCodigoComprador in itensCodigosCompradoresTemp)
            {
                geral_relacionamento relacionamentoTemp = ListaVendasAlmoxarifado.Contexto.geral_relacionamento.Where(p => p.codi_relacionamento == itemCodigoComprador).FirstOrDefault();

                // Codes without a matching geral_relacionamento row are dropped, so the list can
                // hold fewer entries than the distinct codes.
                if (relacionamentoTemp == null) continue;

                string textoComprador = relacionamentoTemp.nome_razao_social;

                // The trade name is appended only when the accent-stripped legal name does not
                // already contain it. The check is case-sensitive. For example, "Casa Sao Joao
                // Ltda" with trade name "Casa São João" stays unchanged.
                if (!String.IsNullOrEmpty(relacionamentoTemp.nome_fantasia) && !TrataString.RemoveAcentos(relacionamentoTemp.nome_razao_social, null).Contains(TrataString.RemoveAcentos(relacionamentoTemp.nome_fantasia, null)))
                    textoComprador += " / " + relacionamentoTemp.nome_fantasia;

                if (!String.IsNullOrWhiteSpace(relacionamentoTemp.nume_ie))
                    textoComprador += " " + relacionamentoTemp.nume_ie;

                // A restricted buyer gets "(C.R.)" directly after the preceding text, with no
                // separating space.
                if (relacionamentoTemp.stat_restricao)
                    textoComprador += "(C.R.)";

                ListaCompradoresAtual.Add(new ItemCaixaCombinacao { chaveNumerica = itemCodigoComprador ?? 0, texto = textoComprador });
            }

            ListaCompradoresAtual = new List<ItemCaixaCombinacao>(ListaCompradoresAtual.OrderBy(p => p.texto));

            ListaCompradoresAtual.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));

            compradorComboBox.ItemsSource = ListaCompradoresAtual;

            // Restores the previously chosen buyer. If that code is absent from the new list,
            // nothing is selected, and confirming then reports the buyer error.
            compradorComboBox.SelectedValue = CodigoComprador;

            // Resets the range on every rebuild, including reactivation. The range starts at the
            // warehouse's earliest sale, or at DateTime.MinValue when it has no sales, and ends
            // today at midnight.
            DataInicial = ListaVendasAlmoxarifado.Contexto.frota_venda_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_venda_almoxarifado) ?? DateTime.MinValue;

            DataFinal = DateTime.Today;
        }
    }
}
