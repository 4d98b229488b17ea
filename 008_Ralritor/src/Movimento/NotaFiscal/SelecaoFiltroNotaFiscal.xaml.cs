/*
 * Date-range dialog for listing notas fiscais, reading either the active table or the archive
 * table according to the constructor's mode string. On load it proposes a range taken from the
 * stored records. On confirm it parses the two text boxes into static fields shared by every
 * instance, checks the range, sets SelecionadoComSucesso and raises SelecaoSucesso. It then hides
 * instead of closing, so the caller can read the result and show the same instance again.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Titanium;

using Titanium.Controles;

namespace Ralritor.Movimento.NotaFiscal
{
    /// <summary>
    /// Interação lógica para SelecaoFiltroNotaFiscal.xam
    /// </summary>
    public partial class SelecaoFiltroNotaFiscal : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        /// <summary>
        /// In Window_Loaded, any value other than "PERIODO-ATIVO" queries the archive table, but
        /// only "ARQUIVO-MORTO" changes the title.
        /// </summary>
        private readonly string TipoMovimento;

        /// <summary>
        /// Static fields, so the last chosen range carries over between instances; the properties
        /// below read and write these fields.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        public DateTime DataInicial
        {
            get { return DataInicialAtual; }
            // Raises the change notification so the bound text boxes refresh.
            set { DataInicialAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataInicial")); }
        }

        public DateTime DataFinal
        {
            get { return DataFinalAtual; }
            set { DataFinalAtual = value; PropertyChanged(this, new PropertyChangedEventArgs("DataFinal")); }
        }
        #endregion

        public SelecaoFiltroNotaFiscal(string tipoMovimento = "PERIODO-ATIVO")
        {
            this.TipoMovimento = tipoMovimento;

            Mouse.OverrideCursor = null;

            // Set before InitializeComponent so the XAML bindings resolve against this window.
            this.DataContext = this;

            InitializeComponent();

            if (tipoMovimento == "ARQUIVO-MORTO")
            {
                tituloTelaFiltroLabel.Content = "Seleção de Notas Fiscais [ARQUIVO MORTO]";
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Default range runs from January 1 of the current year to today.
            DataInicial = new DateTime(DateTime.Today.Year, 1, 1);
            DataFinal = DateTime.Today;

            // Counts the records for the logged-in company and the note type held by the matching
            // list screen.
            var qtde_registro =
                this.TipoMovimento == "PERIODO-ATIVO" ?
                    ListaNotasFiscais.Contexto.fiscal_nfe.Count(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == ListaNotasFiscais.TipoNotaFiscal) :
                    ListaNotasFiscaisArquivoMorto.Contexto.fiscal_nfe_arquivo.Count(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == ListaNotasFiscaisArquivoMorto.TipoNotaFiscal);
            if (qtde_registro > 0)
            {
                // The end date becomes the latest ide_dSaiEnt among those records; if that maximum
                // is null, it falls back to today.
                DataFinal =
                this.TipoMovimento == "PERIODO-ATIVO" ?
                    ListaNotasFiscais.Contexto.fiscal_nfe.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == ListaNotasFiscais.TipoNotaFiscal).Max(q => q.ide_dSaiEnt) ?? DateTime.Today :
                    ListaNotasFiscaisArquivoMorto.Contexto.fiscal_nfe_arquivo.Where(p => p.codi_empresa == Login.EmpresaRegistrada.codi_empresa && p.tipo_nfe_entrada_saida == ListaNotasFiscaisArquivoMorto.TipoNotaFiscal).Max(q => q.ide_dSaiEnt) ?? DateTime.Today;
                
                // Large data sets get a narrower start date: with 6000 matching records, the range
                // begins on day 1 of the current month instead of January 1.
                if (qtde_registro > 5000)
                    DataInicial = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            }

            // If the latest record is dated before the proposed start, for example in a previous
            // year, the start is pulled back to match it so the range stays valid.
            if (DataInicial > DataFinal)
                DataInicial = DataFinal;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }

        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                // Escape cancels and F9 confirms; the handlers receive null arguments because
                // neither one reads them.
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
            // Hiding keeps the instance and its result available to the caller.
            this.Hide();
        }

        private void Windows_Closing(object sender, CancelEventArgs e)
        {
            // Sets the owner window back to full opacity when this dialog closes.
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // TryParse writes straight into the static fields, bypassing the properties, so no
            // change notification is raised. On a parse failure the field is left as
            // DateTime.MinValue.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.");
                dataInicialTextBox.Focus();
            }
            else if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.");
                dataFinalTextBox.Focus();
            }
            else if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.");
                dataFinalTextBox.Focus();
            }
            else
            {
                SelecionadoComSucesso = true;

                // Raised with null sender and arguments, and only after a valid range is
                // confirmed.
                SelecaoSucesso?.Invoke(null, null);
                this.Hide();
            }
        }

        public Func<object, bool> Filtro
        {
            // Accepts every item; the date range is not applied through this filter.
            get { return p => true; }
        }

        private bool _selecionadoComSucesso = false;
        public bool SelecionadoComSucesso { get => _selecionadoComSucesso; private set => _selecionadoComSucesso = value; }

        public event EventHandler SelecaoSucesso;
    }
}
