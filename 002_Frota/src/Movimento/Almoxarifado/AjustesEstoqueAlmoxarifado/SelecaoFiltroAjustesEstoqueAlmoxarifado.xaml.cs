using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Movimento.AjustesEstoqueAlmoxarifado;
using Frota.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.AjustesEstoqueAlmoxarifado {
  /// <summary>
  /// Filter of the stock adjustment list: the warehouse and the period of the adjustments, kept in
  /// the static ...Atual fields that the list, its detail and the new adjustment read.
  /// </summary>
  public partial class SelecaoFiltroAjustesEstoqueAlmoxarifado : Window, INotifyPropertyChanged, IPesquisaComposta {
    public static DateTime DataInicialAtual;
    public static DateTime DataFinalAtual;
    public static short AlmoxarifadoAtual;

    public DateTime DataInicial {
      get { return DataInicialAtual; }
      set {
        DataInicialAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("DataInicial"));
      }
    }
    public DateTime DataFinal {
      get { return DataFinalAtual; }
      set {
        DataFinalAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("DataFinal"));
      }
    }
    public short CodigoAlmoxarifado {
      get { return AlmoxarifadoAtual; }
      set {
        AlmoxarifadoAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("CodigoAlmoxarifado"));
      }
    }

    public SelecaoFiltroAjustesEstoqueAlmoxarifado() {
      DataContext = this;
      InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e) {
      almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
      almoxarifadoComboBox.SelectedIndex = 0;
      DataFinal = DateTime.Today;
    }

    private void Window_Activate(object sender, EventArgs e) {
      almoxarifadoComboBox.Focus();
    }

    public Func<object, bool> Filtro {
      get {
        return p => {
          var convertido = (p as frota_ajuste_estoque_peca);
          return convertido.codi_almoxarifado == CodigoAlmoxarifado && convertido.data_ajuste >= DataInicial && convertido.data_ajuste <= DataFinal;
        };
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e) {
      if (e.Key == Key.Escape) {
        e.Handled = true;
        cancelarButton_Click(null, null);
      } else if (e.Key == Key.F9) {
        confirmarButton_Click(null, null);
        e.Handled = true;
      }
    }

    public bool SelecionadoComSucesso { get; private set; }

    private void cancelarButton_Click(object sender, RoutedEventArgs e) {
      SelecionadoComSucesso = false;
      Hide();
    }

    private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e) {
      if (Owner != null)
        Owner.Opacity = 1;
    }

    public event EventHandler SelecaoSucesso;

    private void confirmarButton_Click(object sender, RoutedEventArgs e) {
      if (GerenciadorObjetos.EstaNullOuMinValue(DataInicial)) {
        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida", CorFundo.Vermelho);
        dataInicialTextBox.Focus();
      } else if (GerenciadorObjetos.EstaNullOuMinValue(DataFinal)) {
        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida", CorFundo.Vermelho);
        dataFinalTextBox.Focus();
      } else if (DataInicial > DataFinal) {
        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial não pode ser maior que a Data final", CorFundo.Vermelho);
        dataInicialTextBox.Focus();
      } else if (almoxarifadoComboBox.SelectedValue == null) {
        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Almoxarifado corretamente", CorFundo.Vermelho);
        almoxarifadoComboBox.Focus();
      } else {
        SelecionadoComSucesso = true;
        SelecaoSucesso(null, null);
        Hide();
      }
    }

    private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
      DataInicial = (ListaAjustesEstoqueAlmoxarifado.Contexto.frota_ajuste_estoque_peca.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_ajuste)) ?? DateTime.Today;
    }
  }
}
