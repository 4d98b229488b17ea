using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;

namespace Titanium.Ambiente.Usuarios
{
    /// <summary>
    /// Filtro da lista de usuários: "A" ativos, "D" desligados, "T" todos. StatusAtual é estático e
    /// a ListaUsuarios o lê ao montar a coleção, por isso o Filtro aceita todos.
    /// </summary>
    public partial class SelecaoFiltroUsuario : Window, IPesquisaComposta
    {
        public static string StatusAtual { get; set; }

        public TitaniumEntidades Contexto;

        public Func<object, bool> Filtro { get { return p => true; } }

        public bool SelecionadoComSucesso { get; private set; }

        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroUsuario(TitaniumEntidades contexto)
        {
            Mouse.OverrideCursor = null;
            Contexto = contexto;
            InitializeComponent();

            statusUsuarioComboBox.ItemsSource = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao { chaveCaractere = "A", texto = "ATIVOS" },
                new ItemCaixaCombinacao { chaveCaractere = "D", texto = "DESLIGADOS" },
                new ItemCaixaCombinacao { chaveCaractere = "T", texto = "TODOS" }
            };
            statusUsuarioComboBox.SelectedValue = StatusAtual ?? "T";

            Activated += (sender, args) => statusUsuarioComboBox.Focus();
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
                e.Handled = true;
                confirmarButton_Click(null, null);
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
                Owner.Opacity = 1.0;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            StatusAtual = (statusUsuarioComboBox.SelectedValue as string) ?? "T";
            SelecionadoComSucesso = true;
            if (SelecaoSucesso != null)
                SelecaoSucesso(null, null);
            Hide();
        }
    }
}
