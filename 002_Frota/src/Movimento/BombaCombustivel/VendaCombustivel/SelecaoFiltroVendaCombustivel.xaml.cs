/*
 * A dialog that collects a fuel-sale filter: a date range, a pump and a customer. Values live in
 * static fields, so they persist between dialog instances and can be read by other classes.
 * Instance properties wrap those fields and raise PropertyChanged. Filtro returns a closure that
 * reads the current values each time it is evaluated. The constructor seeds the dates and builds
 * both combo lists. Confirming validates the dates, raises SelecaoSucesso and hides the window, so
 * the same instance can be shown again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using static Titanium.Login;
using Titanium.Utilitarios;

using Titanium.Controles;

namespace Frota.Movimento.BombaCombustivel.VendaCombustivel
{
    public partial class SelecaoFiltroVendaCombustivel: INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// Static and shared by all instances. On first use the dates are DateTime.MinValue, which
        /// the constructor replaces with defaults.
        /// </summary>
        public static DateTime DataInicialAtual, DataFinalAtual;
        public static short BombaCombustivelAtual { get; set; }
        public static short DestinatarioAtual;
        
        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            set
            {
                DataInicialAtual = value;
                propriedadeAlterada(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set
            {
                DataFinalAtual = value;
                propriedadeAlterada(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        public short CodigoDestinatario
        {
            get { return DestinatarioAtual; }
            set
            {
                DestinatarioAtual = value;
                propriedadeAlterada(this, new PropertyChangedEventArgs(nameof(CodigoDestinatario)));
            }
        }

        public short CodigoBombaCombustivel
        {
            get { return BombaCombustivelAtual; }
            set
            {
                BombaCombustivelAtual = value;
                propriedadeAlterada(this, new PropertyChangedEventArgs(nameof(CodigoBombaCombustivel)));
            }
        }

        /// <summary>
        /// Starting with an empty delegate means the setters can invoke it without a null check
        /// even when nothing is subscribed.
        /// </summary>
        private PropertyChangedEventHandler propriedadeAlterada = delegate { };
        public event PropertyChangedEventHandler PropertyChanged {
            add { propriedadeAlterada += value; }
            remove { propriedadeAlterada -= value; }
        }

        public Func<object, bool> Filtro
        {
            get
            {
                // The closure reads the properties when it runs, not when Filtro is read, so later
                // changes affect a filter already handed out. A code of 0 means any pump or
                // customer. Example: pump 0 and customer 5 keep only rows with codi_relacionamento
                // 5 whose date lies within the range, both ends inclusive.
                return (p) =>
                {
                    if (CodigoBombaCombustivel != 0
                        && (p as frota_venda_combustivel).codi_bomba_combustivel != CodigoBombaCombustivel)
                        return false;

                    if (CodigoDestinatario != 0
                        && (p as frota_venda_combustivel).codi_relacionamento != CodigoDestinatario)
                        return false;

                    return (p as frota_venda_combustivel).data_venda_combustivel >= DataInicial &&
                           (p as frota_venda_combustivel).data_venda_combustivel <= DataFinal;
                };
            }
        }

        public bool SelecionadoComSucesso { get; private set; }
        
        public event EventHandler SelecaoSucesso = delegate { };

        public SelecaoFiltroVendaCombustivel(FrotaEntidades contexto)
        {
            Mouse.OverrideCursor = null;
            // DataContext is set before InitializeComponent so bindings declared in the markup
            // resolve against this instance.
            DataContext = this;
            InitializeComponent();

            DateTime dataEntrada;
            if (DateTime.TryParse(dataInicialTextBox.Text, out dataEntrada)) DataInicial = dataEntrada;
            if (DateTime.TryParse(dataFinalTextBox.Text, out dataEntrada)) DataFinal = dataEntrada;
            // When no date is known, the range defaults to the first of the current month through
            // today. Example: on the 17th, the range starts on the 1st of that month.
            DataInicial = DataInicial == DateTime.MinValue ? new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1) : DataInicial;
            DataFinal = DataFinal == DateTime.MinValue ? DateTime.Today : DataFinal;

            dataInicialTextBox.Text = DataInicial.ToShortDateString();
            dataFinalTextBox.Text = DataFinal.ToShortDateString();

            //Cliente
            var clienteCodigoList = contexto.frota_venda_combustivel.Select(p => p.codi_relacionamento).Distinct().ToList();
            var clienteList = new List<ItemCaixaCombinacao>();
            foreach (var item in clienteCodigoList)
            {
                var cliente = contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == item);
                if (cliente == null) continue;

                var apelido = cliente.nome_razao_social;

                if (!cliente.stat_ativo) apelido += " *INATIVO*";
                // The trade name is appended only when it is not already contained in the legal
                // name, comparing accent-stripped text.
                if (!string.IsNullOrEmpty(cliente.nome_fantasia) && 
                    !cliente.nome_razao_social.RemoveAcentos().Contains(cliente.nome_fantasia.RemoveAcentos())) apelido += " / " + cliente.nome_fantasia;
                if (!string.IsNullOrWhiteSpace(cliente.nume_ie)) apelido += " " + cliente.nume_ie;
                if (cliente.stat_restricao) apelido += "(C.R.)";

                clienteList.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = cliente.codi_relacionamento,
                    texto = apelido
                });
            }
            clienteList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODOS"));
            clienteComboBox.ItemsSource = clienteList;
            clienteComboBox.SelectedIndex = 0;

            //Bomba de combustível
            var bombaCombustivelCodigoList = contexto.frota_venda_combustivel.Select(p => p.codi_bomba_combustivel).Distinct().ToList();
            var bombaCombustivelList = new List<ItemCaixaCombinacao>();
            foreach (var item in bombaCombustivelCodigoList)
            {
                var bomba = contexto.frota_bomba_combustivel.FirstOrDefault(p => p.codi_bomba_combustivel == item);
                if (bomba != null) bombaCombustivelList.Add(new ItemCaixaCombinacao
                {
                    chaveNumerica = bomba.codi_bomba_combustivel,
                    texto = bomba.nome_bomba_combustivel
                });
            }
            // Same pattern as customers: key 0 "TODAS" at the top means no pump restriction.
            bombaCombustivelList.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
            bombaCombustivelSelecaoComboBox.ItemsSource = bombaCombustivelList;
            bombaCombustivelSelecaoComboBox.SelectedIndex = 0;
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Esc acts as Cancel and F9 as Confirm, both through the button handlers with null
            // arguments.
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
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e)
        {
            SelecionadoComSucesso = false;
            // Hide rather than Close keeps the window and its state for reuse.
            Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e)
        {
            if (Owner != null) Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static fields, bypassing the setters, so no
            // PropertyChanged is raised. On failure it leaves the field at DateTime.MinValue.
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
            else
            {
                SelecionadoComSucesso = true;
                // Subscribers are notified before the window hides, while SelecionadoComSucesso is
                // already true.
                SelecaoSucesso(null, null);
                Hide();
            }
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            // Focus returns to the start date each time the window is activated.
            dataInicialTextBox.Focus();
        }
    }
}
