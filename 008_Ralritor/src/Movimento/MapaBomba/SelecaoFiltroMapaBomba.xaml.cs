using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Cash.Movimento.CaixaDiario;
using Titanium.Controles;
using Titanium.Utilitarios;
using static Titanium.Login;

namespace Ralritor.Movimento.MapaBomba
{
    /// <summary>
    /// Filter of the pump maps (ListaMapaBomba, opened first): the cash account whose maps are listed and edited
    /// (CodigoBancoCaixaDiario, read by the list and the map's detail) and the situation of the map's cash day
    /// ("A" open, "F" closed, "T" all).
    /// </summary>
    public partial class SelecaoFiltroMapaBomba : Window, IPesquisaComposta
    {
        public static short CodigoBancoCaixaDiario;
        public static string StatusCaixaDiario = "T";

        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                {
                    var mapa = p as ralritor_mapa_bomba;
                    return mapa != null && mapa.codi_banco_caixa == CodigoBancoCaixaDiario &&
                           (StatusCaixaDiario == "T" || GerenciadorCaixaDiario.VerificarStatusCaixa(mapa.codi_caixa_diario_controle ?? 0) == StatusCaixaDiario);
                };
            }
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroMapaBomba(short codigoBancoCaixaDiario, string statusCaixaDiario)
        {
            InitializeComponent();

            CodigoBancoCaixaDiario = codigoBancoCaixaDiario;
            StatusCaixaDiario = statusCaixaDiario;
            caixaDiarioComboBox.ItemsSource = new BancoCaixaItem(p => p.tipo_banco_caixa == "C", null).ListaItens;
            statusCaixaDiarioComboBox.ItemsSource = new List<ItemCaixaCombinacao>
            {
                new ItemCaixaCombinacao { chaveCaractere = "T", texto = "TODOS" },
                new ItemCaixaCombinacao { chaveCaractere = "A", texto = "ABERTO" },
                new ItemCaixaCombinacao { chaveCaractere = "F", texto = "FECHADO" }
            };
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
                Owner.Opacity = 1;
        }

        private void confirmarButton_Click(object sender, RoutedEventArgs e)
        {
            if (!(caixaDiarioComboBox.SelectedValue is short))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", selecione o Caixa.", CorFundo.Alerta);
                caixaDiarioComboBox.Focus();
                return;
            }
            CodigoBancoCaixaDiario = (short)caixaDiarioComboBox.SelectedValue;
            StatusCaixaDiario = statusCaixaDiarioComboBox.SelectedValue as string ?? "T";

            SelecionadoComSucesso = true;
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible) return;
            caixaDiarioComboBox.SelectedValue = CodigoBancoCaixaDiario;
            statusCaixaDiarioComboBox.SelectedValue = StatusCaixaDiario;
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            caixaDiarioComboBox.Focus();
        }
    }
}
