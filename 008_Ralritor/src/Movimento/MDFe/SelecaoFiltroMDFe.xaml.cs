/*
 * Collects a date range and exposes Filtro, a predicate for IPesquisaComposta that limits a
 * manifest search to the logged-in company and that range. The dates live in static fields, so the
 * last confirmed range carries over to every later instance and to every Filtro call. Confirming
 * validates both dates, sets SelecionadoComSucesso and raises SelecaoSucesso, while cancelling
 * only clears the flag. Both paths hide the window rather than close it, so the same instance can
 * be shown again.
 */
using System;
using System.ComponentModel;
using System.Data.Entity.Validation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Ralritor.Movimento.MDFe
{
    public partial class SelecaoFiltroMDFe : Window, INotifyPropertyChanged, IPesquisaComposta
    {
        public RalritorEntidades Contexto;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Static, so all instances share the range and it survives between openings; it holds
        /// DateTime.MinValue until first set.
        /// </summary>
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;

        public DateTime DataInicial
        {
            get => DataInicialAtual;
            set
            {
                DataInicialAtual = value;
                // Lets the bound text boxes refresh when a date is set through the property.
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataInicial)));
            }
        }
        public DateTime DataFinal
        {
            get => DataFinalAtual;
            set
            {
                DataFinalAtual = value;
                PropertyChanged(this, new PropertyChangedEventArgs(nameof(DataFinal)));
            }
        }

        /// <summary>
        /// Keeps only manifests of the logged-in company whose issue date lies within the range,
        /// both ends inclusive. The final date covers its whole day, so a final date of 10/05
        /// takes a manifest issued on 10/05 at 14:00.
        /// </summary>
        public Func<object, bool> Filtro => (p) => (p as fiscal_mdfe).codi_empresa == Login.EmpresaRegistrada.codi_empresa && (p as fiscal_mdfe).ide_dEmi >= this.DataInicial && (p as fiscal_mdfe).ide_dEmi < this.DataFinal.Date.AddDays(1);

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroMDFe()
        {
            // Clears any application-wide cursor override so the normal cursor shows over this
            // window.
            Mouse.OverrideCursor = null;
            // The window is its own binding source, exposing DataInicial and DataFinal to the
            // XAML.
            this.DataContext = this;
            this.InitializeComponent();
        }

        private void PopupPesquisaComposta_PreviewKeyDown(object sender, KeyEventArgs e)
        {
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
            this.SelecionadoComSucesso = false;
            this.Hide();
        }

        private void PesquisaComposta_OnClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this.Owner != null)
                this.Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            // Parses straight into the static fields, bypassing the property setters, so no
            // PropertyChanged is raised; parsing follows the current culture.
            if (!DateTime.TryParse(dataInicialTextBox.Text, out DataInicialAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Amarelo, 0);
                this.dataInicialTextBox.Focus();
                return;
            }

            if (!DateTime.TryParse(dataFinalTextBox.Text, out DataFinalAtual))
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final informada é inválida.", CorFundo.Amarelo, 0);
                this.dataFinalTextBox.Focus();
                return;
            }

            // Equal dates pass: a range from 10/05 to 10/05 is accepted and, through Filtro,
            // covers that whole day.
            if (DataInicialAtual > DataFinalAtual)
            {
                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", a Data Final deve ser MAIOR que a DATA INICIAL.", CorFundo.Amarelo, 0);
                this.dataFinalTextBox.Focus();
                return;
            }

            this.SelecionadoComSucesso = true;
            // Raised with a null sender and null arguments, after the static fields already hold
            // the new range.
            SelecaoSucesso(null, null);
            this.Hide();
        }
        private void Window_Activated(object sender, EventArgs e)
        {
            this.dataInicialTextBox.Focus();
        }

    }


}
