/*
 * Date-range dialog whose Filtro keeps weighing tickets with an entry time inside the range. The
 * range lives in the static DataInicialAtual and DataFinalAtual fields, so every instance shares
 * it and the last value chosen carries over. Confirming parses both text boxes straight into those
 * statics, validates them, raises SelecaoSucesso and hides the window. Subscribers then read
 * Filtro or the dates.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;

namespace Frota.Movimento.Pesagem
{
  /// <summary>
  /// Interaction logic for SelecaoFiltroPesagem.xaml
  /// </summary>
  public partial class SelecaoFiltroPesagem : Window, INotifyPropertyChanged, IPesquisaComposta
  {
    // Objects
    public static DateTime DataInicialAtual, DataFinalAtual;

    public DateTime DataInicial
    {
      get { return DataInicialAtual; }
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

    public event PropertyChangedEventHandler PropertyChanged;

    public Func<Object, bool> Filtro
    {
      get
      {
        // The end bound is the day after DataFinal and is exclusive, so the whole final day
        // counts: a final date of 10/03 gives a cutoff of 11/03 00:00, and an entry at 10/03 23:59
        // passes. The cutoff is fixed when Filtro is read, but DataInicial is read on every call
        // of the predicate.
        DateTime dataHoraFinalFiltro = this.DataFinal.AddDays(1);

        // data_hora_entrada is nullable, so for a ticket with no entry time both lifted
        // comparisons are false and the ticket is left out.
        return (p) => ((p as frota_pesagem).data_hora_entrada >= DataInicial)
          && ((p as frota_pesagem).data_hora_entrada < dataHoraFinalFiltro);
      }
    }

    public bool SelecionadoComSucesso { get; private set; }
    public event EventHandler SelecaoSucesso;

    public SelecaoFiltroPesagem()
    {
      this.DataContext = this;
      InitializeComponent();
      dataInicialTextBox.Focus();
    }


    private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (e.Key == Key.Escape)
      {
        e.Handled = true;
        cancelarButton_Click(null, null);
      }else if (e.Key == Key.F9)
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
      // Brings the owner back to full opacity when this dialog closes.
      if (this.Owner != null)
        this.Owner.Opacity = 1;
    }

    private void confirmarButton_Click(object sender, RoutedEventArgs e)
    {
      // TryParse writes into the static field directly, so PropertyChanged is not raised, and a
      // failed parse sets the field to DateTime.MinValue.
      if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
          ", a Data Inicial informada é inválida.",
          CorFundo.Vermelho, 0);

        dataInicialTextBox.Focus();

        return;
      }

      if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
          ", a Data Final informada é inválida.",
          CorFundo.Vermelho, 0);

        dataFinalTextBox.Focus();

        return;
      }

      // Equal dates pass, which allows a single-day range.
      if (DataInicialAtual > DataFinalAtual)
      {
        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario +
          ", a Data Final deve ser MAIOR que a DATA INICIAL.",
          CorFundo.Vermelho, 0);

        dataFinalTextBox.Focus();

        return;
      }

      SelecionadoComSucesso = true;

      // Raised before Hide with null sender and args; handlers are expected to read the static
      // range or Filtro.
      SelecaoSucesso(null, null);

      Hide();
    }

    private void Window_Activated(object sender, EventArgs e)
    {
      dataInicialTextBox.Focus();
    }
  }

}
