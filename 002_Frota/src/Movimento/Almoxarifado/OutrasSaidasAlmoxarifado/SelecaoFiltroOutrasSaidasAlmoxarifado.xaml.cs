/*
 * Filter dialog for stock-room "other outputs" records. Its filter values live in static fields,
 * so every instance shares them and a reopened dialog shows the last choice. On load it fills the
 * destination and stock-room combos from the shared context in ListaOutrasSaidasAlmoxarifado and
 * sets default dates. Confirming validates the inputs, raises SelecaoSucesso and hides the window.
 * Filtro then tests each record against the current static values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Frota.Movimento.OutrasSaidasAlmoxarifado;
using Frota.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;
using Titanium.Utilitarios;

namespace Frota.Movimento.Almoxarifado.OutrasSaidasAlmoxarifado {
  /// <summary>
  /// Lógica interna para SelecaoFiltroOutrasSaidasAlmoxarifado.xaml
  /// </summary>
  public partial class SelecaoFiltroOutrasSaidasAlmoxarifado : Window, INotifyPropertyChanged, IPesquisaComposta {
    /// <summary>
    /// Static, so the list and the values below outlive any single window instance; the properties
    /// that follow are only instance views over them.
    /// </summary>
    public static List<ItemCaixaCombinacao> ListaDestinacaoAtual;
    public static DateTime DataInicialAtual;
    public static DateTime DataFinalAtual;
    public static short DestinacaoAtual;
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
    public short CodigoDestinacao {
      get { return DestinacaoAtual; }
      set {
        DestinacaoAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("CodigoDestinacao"));
      }
    }
    public short CodigoAlmoxarifado {
      get { return AlmoxarifadoAtual; }
      set {
        AlmoxarifadoAtual = value;
        PropertyChanged(this, new PropertyChangedEventArgs("CodigoAlmoxarifado"));
      }
    }

    public SelecaoFiltroOutrasSaidasAlmoxarifado() {
      DataContext = this;
      InitializeComponent();
    }

    private void Window_Loaded(object sender, RoutedEventArgs e) {
      // Only destinations that appear in existing output records are offered, each code once.
      var destinacoes = ListaOutrasSaidasAlmoxarifado.Contexto.frota_outra_saida_almoxarifado.Select(p => p
        .codi_destinacao_outra_saida).Distinct().ToList();
      ListaDestinacaoAtual = new List<ItemCaixaCombinacao>();
      foreach (short? itemCodigoDestinacao in destinacoes) {
                frota_destinacao_outra_saida contexto = ListaOutrasSaidasAlmoxarifado.Contexto.frota_destinacao_outra_saida.FirstOrDefault(p => p.codi_destinacao_outra_saida == itemCodigoDestinacao);
                // Codes with no matching destination row are skipped, so they never appear as
                // options.
                if (contexto == null)
                    continue;
                string nomeDestinacao = contexto.nome_destinacao_outra_saida;
        ListaDestinacaoAtual.Add(new ItemCaixaCombinacao {
          chaveNumerica = itemCodigoDestinacao ?? 0,
          texto = nomeDestinacao
        });
      }
      // Sorted by name before the "TODAS" entry is added, so that entry stays first instead of
      // being sorted among the others.
      ListaDestinacaoAtual = new List<ItemCaixaCombinacao>(ListaDestinacaoAtual.OrderBy(p => p.texto));
      // Key 0 stands for every destination. Filtro treats a CodigoDestinacao of 0 as matching any
      // record.
      ListaDestinacaoAtual.Insert(0, new ItemCaixaCombinacao(null, 0, "TODAS"));
      destinacaoOutrasSaidasComboBox.ItemsSource = ListaDestinacaoAtual;
      // Reselects the last destination chosen, because CodigoDestinacao reads a static field.
      destinacaoOutrasSaidasComboBox.SelectedValue = CodigoDestinacao;
      almoxarifadoComboBox.ItemsSource = new AlmoxarifadoItem().ListaItens;
      // Choosing the first stock room raises the selection-changed handler, which resets
      // DataInicial to that stock room's earliest output date.
      almoxarifadoComboBox.SelectedIndex = 0;
      DataFinal = DateTime.Today;
    }

    private void Window_Activate(object sender, EventArgs e) {
      almoxarifadoComboBox.Focus();
    }

    /// <summary>
    /// Returns a predicate for the list's records. Both date bounds are inclusive. For example,
    /// with CodigoDestinacao 0 only the stock room and the date range decide whether a record
    /// matches.
    /// </summary>
    public Func<object, bool> Filtro {
      get {
        return p => {
          var convertido = (p as frota_outra_saida_almoxarifado);
          return convertido.codi_almoxarifado == CodigoAlmoxarifado && ((CodigoDestinacao == 0 || convertido.codi_destinacao_outra_saida == CodigoDestinacao) && (convertido.data_outra_saida_almoxarifado >= DataInicial) && (convertido.data_outra_saida_almoxarifado <= DataFinal));
        };
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e) {
      if (e.Key == Key.Escape) {
        e.Handled = true;
        // Escape cancels the dialog and F9 confirms it, the same as clicking the matching buttons.
        cancelarButton_Click(null, null);
      } else if (e.Key == Key.F9) {
        confirmarButton_Click(null, null);
        e.Handled = true;        
      }
    }

    private bool _selecionadoComSucesso;

    public bool SelecionadoComSucesso {
      get { return _selecionadoComSucesso; }
      private set { _selecionadoComSucesso = value; }
    }

    private void cancelarButton_Click(object sender, RoutedEventArgs e) {
      SelecionadoComSucesso = false;
      // Hides rather than closes, so the instance and its result stay available to the caller.
      Hide();
    }

    private void PesquisaComposta_OnClosing(object sender, CancelEventArgs e) {
      // Restores the owner's full opacity when the dialog really closes.
      if (Owner != null)
        Owner.Opacity = 1;
    }

    public event EventHandler SelecaoSucesso;

    private void confirmarButton_Click(object sender, RoutedEventArgs e) {
      // Checks run in order. The first one that fails shows a message, focuses the offending
      // field, and stops without setting SelecionadoComSucesso or raising SelecaoSucesso.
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
      } else if (destinacaoOutrasSaidasComboBox.SelectedValue == null) {
        MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione a Destinação corretamente", CorFundo.Vermelho);
        destinacaoOutrasSaidasComboBox.Focus();
      } else {
        SelecionadoComSucesso = true;
        SelecaoSucesso(null, null);
        Hide();
      }
    }

    private void AlmoxarifadoComboBox_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
      // Min over the nullable date gives null when the stock room has no records, and today's date
      // is used instead.
      DataInicial = (ListaOutrasSaidasAlmoxarifado.Contexto.frota_outra_saida_almoxarifado.Where(p => p.codi_almoxarifado == CodigoAlmoxarifado).Min(q => q.data_outra_saida_almoxarifado)) ?? DateTime.Today;
    }
  }
}
