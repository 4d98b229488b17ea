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

namespace Frota.Movimento.Almoxarifado.PedidoCompraAlmoxarifado {
    public partial class SelecaoFiltroPedidoCompraAlmoxarifado : INotifyPropertyChanged, IPesquisaComposta {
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

        public Func<object, bool> Filtro => p => (p as frota_pedido_compra_almoxarifado).codi_almoxarifado == CodigoAlmoxarifado && (CodigoFornecedor == 0 || (p as frota_pedido_compra_almoxarifado).codi_relacionamento == CodigoFornecedor) && (p as frota_pedido_compra_almoxarifado).data_pedido_compra >= DataInicial && (p as frota_pedido_compra_almoxarifado).data_pedido_compra <= DataFinal;

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroPedidoCompraAlmoxarifado() {
            Mouse.OverrideCursor = null;
            DataContext = this;
            InitializeComponent();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
            almoxarifadoComboBox.SelectedIndex = 0;
        }

        private void Window_Activated(object sender, EventArgs e) {
            if (fornecedorComboBox.Items.Count > 0 && fornecedorComboBox.Items.Count - 1 != ListaPedidoCompraAlmoxarifado.Contexto.frota_pedido_compra_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().Count()) AlmoxarifadoComboBox_OnSelectionChanged(null, null);
            almoxarifadoComboBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e) {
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
            Hide();
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e) {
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
                SelecionadoComSucesso = true;
                SelecaoSucesso.Invoke(null, null);
                Hide();
            }
        }

        private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e) {
            if (CodigoAlmoxarifado == 0) return;
            var listaRelacionamento = ListaPedidoCompraAlmoxarifado.Contexto.frota_pedido_compra_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Select(q => q.codi_relacionamento).Distinct().ToList();
            ListaFornecedoresAtual = new List<ItemCaixaCombinacao>();

            foreach (var itemCodigoFornecedor in listaRelacionamento) {
                var passandoFornecedor = ListaPedidoCompraAlmoxarifado.Contexto.geral_relacionamento.FirstOrDefault(p => p.codi_relacionamento == itemCodigoFornecedor);
                if (passandoFornecedor == null) continue;
                var stringFornecedorTela = passandoFornecedor.nome_razao_social;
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
            DataInicial = ListaPedidoCompraAlmoxarifado.Contexto.frota_pedido_compra_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_pedido_compra) ?? DateTime.Today;
            DataFinal = DateTime.Today;
        }
    }
}
