/*
 * A filter dialog for warehouse stock entries, choosing a warehouse, a supplier (or all suppliers)
 * and an inclusive date range. Choosing a warehouse rebuilds the supplier list from that
 * warehouse's entries and resets the dates. Confirming checks the fields in order, then raises
 * SelecaoSucesso and hides the window so the caller can read Filtro. The chosen values live in
 * static fields, so a later instance of the dialog opens with the last filter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Frota.Utilitarios;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.EntradasAlmoxarifado {
    public partial class SelecaoFiltroEntradasAlmoxarifado : INotifyPropertyChanged, IPesquisaComposta {
        /// <summary>
        /// Static, so the chosen values are shared by every instance of the dialog and survive
        /// after it is hidden.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static short FornecedorAtual;
        public static short AlmoxarifadoAtual;
        public static List<ItemCaixaCombinacao> ListaFornecedoresAtual;

        public DateTime DataInicial {
            get => DataInicialAtual;
            set {
                DataInicialAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataInicial"));
            }
        }

        public DateTime DataFinal {
            get => DataFinalAtual;
            set {
                DataFinalAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("DataFinal"));
            }
        }

        public short CodigoFornecedor {
            get => FornecedorAtual;
            set {
                FornecedorAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("CodigoFornecedor"));
            }
        }

        public short CodigoAlmoxarifado {
            get => AlmoxarifadoAtual;
            set {
                AlmoxarifadoAtual = value;
                PropertyChanged.Invoke(this, new PropertyChangedEventArgs("CodigoAlmoxarifado"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Func<object, bool> Filtro => p => (p as frota_entrada_peca_reposicao).codi_almoxarifado == CodigoAlmoxarifado && (CodigoFornecedor == 0 || (p as frota_entrada_peca_reposicao).codi_relacionamento == CodigoFornecedor) && (p as frota_entrada_peca_reposicao).data_entrada >= DataInicial && (p as frota_entrada_peca_reposicao).data_entrada <= DataFinal;

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroEntradasAlmoxarifado() {
            // Clears any override cursor, such as a wait cursor, so the dialog shows the normal
            // pointer.
            Mouse.OverrideCursor = null;
            // DataContext is set before InitializeComponent so the XAML bindings resolve against
            // this instance.
            DataContext = this;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
            // Selects the first warehouse by default.
            almoxarifadoComboBox.SelectedIndex = 0;
        }

        private void Window_Activated(object sender, EventArgs e) {
            if (fornecedorComboBox.Items.Count > 0 && fornecedorComboBox.Items.Count - 1 != ListaEntradasAlmoxarifado.Contexto.frota_entrada_peca_reposicao.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().Count()) AlmoxarifadoComboBox_OnSelectionChanged(null, null);
            almoxarifadoComboBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e) {
            // Preview handling catches Escape and F9 before the focused child control can consume
            // them.
            if (e.Key == Key.Escape) {
                e.Handled = true;
                cancelarButton_Click(null, null);
            } else if (e.Key == Key.F9) {
                confirmarButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void cancelarButton_Click(object sender, RoutedEventArgs e) {
            SelecionadoComSucesso = false;
            // Hide keeps the instance alive, so it can be shown again with its state intact.
            Hide();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e) {
            // TryParse writes straight into the static fields through out, so these assignments
            // raise no PropertyChanged. The checks run in order, and only the first failure is
            // reported, with focus moved to that field.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual)) {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data Inicial informada é inválida.", CorFundo.Amarela, 0);
                dataInicialTextBox.Focus();
            } else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual)) {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data Final informada é inválida.", CorFundo.Amarela, 0);
                dataFinalTextBox.Focus();
            } else if (DataInicialAtual > DataFinalAtual){
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Amarela, 0);
                dataFinalTextBox.Focus();
            } else if (fornecedorComboBox.SelectedValue == null) {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione o Fornecedor corretamente.", CorFundo.Amarela, 0);
                fornecedorComboBox.Focus();
            } else if (almoxarifadoComboBox.SelectedValue == null) {
                MensagemAlerta.Exibe($"{Login.UsuarioRegistrado.nome_usuario}, selecione o Almoxarifado corretamente.", CorFundo.Amarela, 0);
                almoxarifadoComboBox.Focus();
            } else {
                // All checks passed: the success flag is set before the event fires, so handlers
                // can read it.
                SelecionadoComSucesso = true;
                SelecaoSucesso.Invoke(null, null);
                Hide();
            }
        }

        private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
            // A warehouse code of 0 means nothing is selected yet, so the supplier list and dates
            // stay as they are.
            if (CodigoAlmoxarifado == 0) return;
            var listaRelacionamento = ListaEntradasAlmoxarifado.Contexto.frota_entrada_peca_reposicao.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().ToList();
            ListaFornecedoresAtual = new List<ItemCaixaCombinacao>();

            foreach (var itemCodigoFornecedor in listaRelacionamento) {
                var passandoFornecedor = ListaEntradasAlmoxarifado.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemCodigoFornecedor);
                if (passandoFornecedor == null) continue;
                var stringFornecedorTela = passandoFornecedor.nome_razao_social;
                // The trade name is appended only when it is not already part of the legal name
                // once accents are removed. For example, "ABC Pecas Ltda" with trade name "ABC
                // Peças" shows only the legal name.
                if (!string.IsNullOrEmpty(passandoFornecedor.nome_fantasia) && !passandoFornecedor.nome_razao_social.RemoveAcentos().Contains(passandoFornecedor.nome_fantasia.RemoveAcentos())) stringFornecedorTela += " / " + passandoFornecedor.nome_fantasia;
                if (!string.IsNullOrWhiteSpace(passandoFornecedor.nume_ie)) stringFornecedorTela += " " + passandoFornecedor.nume_ie;
                if (passandoFornecedor.stat_restricao) stringFornecedorTela += "(C.R.)";
                ListaFornecedoresAtual.Add(new ItemCaixaCombinacao {
                    chaveNumerica = itemCodigoFornecedor ?? 0,
                    texto = stringFornecedorTela
                });
            }

            ListaFornecedoresAtual = new List<ItemCaixaCombinacao>(ListaFornecedoresAtual.OrderBy(p => p.texto));
            ListaFornecedoresAtual.Insert(0, new ItemCaixaCombinacao {
                chaveNumerica = 0,
                texto = "TODOS"
            });
            fornecedorComboBox.ItemsSource = ListaFornecedoresAtual;
            fornecedorComboBox.SelectedValue = CodigoFornecedor;
            if (fornecedorComboBox.SelectedIndex < 0) fornecedorComboBox.SelectedIndex = 0;
            // Min over a nullable date yields null when the warehouse has no entries, and today is
            // used instead. Changing the warehouse overwrites any dates the user typed.
            DataInicial = ListaEntradasAlmoxarifado.Contexto.frota_entrada_peca_reposicao.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_entrada) ?? DateTime.Today;
            DataFinal = DateTime.Today;
        }
    }
}
