using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Ralritor.Utilitarios;
using Titanium.Controles;
using static Titanium.Login;

namespace Ralritor.Movimento.PedtVet.AtendimentoAnimal
{
    /// <summary>
    /// Filter of the animal care list (ListaAtendimentoAnimal): period, type of care ("T" all) and animal
    /// (0 all). The choice is static: the list, the care detail and the balance converter read it.
    /// </summary>
    public partial class SelecaoFiltroAtendimentoAnimal : Window, IPesquisaComposta
    {
        public static DateTime DataInicialAtual;
        public static DateTime DataFinalAtual;
        public static string TipoAtendimentoAtual = "T";
        public static short CodigoAnimalAtual;

        public Func<object, bool> Filtro
        {
            get
            {
                return p =>
                {
                    var atendimento = p as ralritor_animal_atendimento;
                    return atendimento != null && atendimento.data_atendimento >= DataInicialAtual && atendimento.data_atendimento <= DataFinalAtual &&
                           (TipoAtendimentoAtual == "T" || atendimento.tipo_atendimento == TipoAtendimentoAtual) &&
                           (CodigoAnimalAtual == 0 || atendimento.codi_animal == CodigoAnimalAtual);
                };
            }
        }

        public bool SelecionadoComSucesso { get; private set; }
        public event EventHandler SelecaoSucesso;

        public SelecaoFiltroAtendimentoAnimal()
        {
            InitializeComponent();

            var tipos = new List<ItemCaixaCombinacao> { new ItemCaixaCombinacao { chaveCaractere = "T", texto = "TODOS" } };
            tipos.AddRange(new TipoAtendimentoPetVetItem().ListaItens);
            tipoAtendimentoComboBox.ItemsSource = tipos;
            animalComboBox.ItemsSource = new AnimalPetVetItem(p => p.codi_animal > 0, "TODOS").ListaItens;
        }

        private void Window_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (!IsVisible) return;
            dataInicialTextBox.Text = (DataInicialAtual == DateTime.MinValue ? DateTime.Today : DataInicialAtual).ToShortDateString();
            dataFinalTextBox.Text = (DataFinalAtual == DateTime.MinValue ? DateTime.Today : DataFinalAtual).ToShortDateString();
            tipoAtendimentoComboBox.SelectedValue = TipoAtendimentoAtual;
            animalComboBox.SelectedValue = CodigoAnimalAtual;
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
            DateTime dataInicial, dataFinal;
            if (!DateTime.TryParse(dataInicialTextBox.Text, out dataInicial))
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Inicial informada é inválida.", CorFundo.Alerta);
                dataInicialTextBox.Focus();
                return;
            }
            if (!DateTime.TryParse(dataFinalTextBox.Text, out dataFinal) || dataFinal < dataInicial)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", a Data Final deve ser uma data válida, MAIOR ou IGUAL à DATA INICIAL.", CorFundo.Alerta);
                dataFinalTextBox.Focus();
                return;
            }
            DataInicialAtual = dataInicial;
            DataFinalAtual = dataFinal;
            TipoAtendimentoAtual = tipoAtendimentoComboBox.SelectedValue as string ?? "T";
            CodigoAnimalAtual = animalComboBox.SelectedValue is short ? (short)animalComboBox.SelectedValue : (short)0;

            SelecionadoComSucesso = true;
            SelecaoSucesso?.Invoke(this, EventArgs.Empty);
            Hide();
        }

        private void Window_Activated(object sender, EventArgs e)
        {
            dataInicialTextBox.Focus();
        }
    }
}
