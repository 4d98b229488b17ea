/*
 * Records one aesthetic session as a new ralritor_estetica_depilacao entity. The constructor fills
 * it with defaults and binds it as the window's DataContext. It then derives a first region name
 * from the procedure's product name. Confirm checks the region and parameter fields, adds the
 * entity to the caller's context and saves it. F9 confirms and Escape cancels, and the owner
 * window is dimmed while this window is active.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium;
using Titanium.Controles;
using Titanium.Utilitarios;
using System.Data.Objects;

namespace Ralritor.Movimento.ClinicaMedica.EsteticaDepilacao
{
    public partial class SessaoEsteticaDepilacao : Window
    {
        // Contexto do BD
        RalritorEntidades Contexto;

        // Variáveis Globais
        public short CodigoRelacionamento;
        /// <summary>
        /// The constructor sets these fields, and ItemAtual is the object that Confirm saves.
        /// </summary>
        public int CodigoProcedimento;
        public ralritor_estetica_depilacao ItemAtual;

        /// <summary>
        /// Construtor
        /// </summary>
        public SessaoEsteticaDepilacao(RalritorEntidades contexto, short codigoRelacionamento, int codigoProcedimento, short numeroSessao)
        {
            // Atribui variáveis de classe
            Contexto = contexto;
            InitializeComponent();

            CodigoRelacionamento = codigoRelacionamento;
            CodigoProcedimento = codigoProcedimento;

            // Novo item
            ItemAtual = new ralritor_estetica_depilacao();
            // The form binds to the same object that Confirm validates and saves, so the values
            // assigned below appear as the form's initial contents.
            DataContext = ItemAtual;

            // Carrega o combo de Funcionários
            object código = atendenteComboBox.SelectedValue;
            atendenteComboBox.ItemsSource = new FuncionariosItem(p => p.codi_funcionario > 0, "", true).ListaItens;
            atendenteComboBox.SelectedValue = código;

            // Busca o Procedimento Realizado
            ralritor_produto procedimento = Contexto.ralritor_produto.FirstOrDefault(p => p.codi_produto == CodigoProcedimento);
            // The product name is shown in the window and is also used below to derive the first
            // region.
            nomeProcedimentoLabel.Content = procedimento.nome_produto;

            // Atribui novos valores
            ItemAtual.codi_relacionamento = CodigoRelacionamento;
            ItemAtual.codi_empresa = Titanium.Login.EmpresaRegistrada.codi_empresa;
            // The entity stores the session number as sbyte, so the short argument is cast down.
            ItemAtual.nume_sessao = (sbyte)numeroSessao;
            ItemAtual.qtde_produto_usado = 1;
            ItemAtual.codi_produto = CodigoProcedimento;
            ItemAtual.data_atendimento = DateTime.Today;
            // The time of day keeps whole seconds only, e.g. 14:05:33.872 becomes 14:05:33.
            ItemAtual.hora_atendimento = TimeSpan.FromSeconds(Math.Floor(DateTime.Now.TimeOfDay.TotalSeconds));
            ItemAtual.obse_atendimento = "Sessão realizada com sucesso";

            // Atualiza as Regiões
            if (procedimento.nome_produto.Contains("-"))
            {
                // The region is the text before the first hyphen, or else the first word, passed
                // to TrataString.Trunca with 15. For example, "Axila - Completa" splits on '-' to
                // "Axila ", keeping the trailing space. A name with neither character leaves
                // desc_regiao1 unset, and Confirm then blocks until the user types a region.
                ItemAtual.desc_regiao1 = TrataString.Trunca(procedimento.nome_produto.Split('-')[0], 15);
            }
            else if (procedimento.nome_produto.Contains(" "))
            {
                ItemAtual.desc_regiao1 = TrataString.Trunca(procedimento.nome_produto.Split(' ')[0], 15);
            }

            // Atualiza e Armazena os Parâmetros
            ItemAtual.modo_regiao1 = "P";
            // Both regions start with the same parameter values.
            ItemAtual.foto_regiao1 = "05";
            ItemAtual.freq_regiao1 = 16;
            ItemAtual.velo_regiao1 = 1;
            ItemAtual.puls_regiao1 = 1;

            // Atualiza a Região 2
            ItemAtual.desc_regiao2 = "";
            ItemAtual.modo_regiao2 = "P";
            ItemAtual.foto_regiao2 = "05";
            ItemAtual.freq_regiao2 = 16;
            ItemAtual.velo_regiao2 = 1;
            ItemAtual.puls_regiao2 = 1;

            // Define o foco
            Activated += (sender, args) => dataAtendimentoTextBox.Focus();
        }

        /// <summary>
        /// Botão Confirmar
        /// </summary>
        private void ConfirmarButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Analisa se o campo região foi preenchido
            if (string.IsNullOrEmpty(ItemAtual.desc_regiao1))
            {
                // Each failed check alerts the user, focuses the offending control and returns
                // before anything is saved.
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", você não informou a região da aplicação.", CorFundo.Alerta);
                regiao1TextBox.Focus();
                return;
            }

            // Analisa se os campos de parâmetros foram informados
            if (modoregiao1ComboBox.SelectedValue == null ||
                fotoregiao1ComboBox.SelectedValue == null ||
                frequenciaRegiao1ComboBox.SelectedValue == null ||
                velocidadeRegiao1ComboBox.SelectedValue == null ||
                pulsoRegiao1ComboBox.SelectedValue == null)
            {
                // The combo boxes' selections are checked here, not the entity's fields.
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", você não informou corretamente um dos Parâmetros da aplicação.", CorFundo.Alerta);
                modoregiao1ComboBox.Focus();
                return;
            }

            // Analisa se a segunda região é vazia
            if (string.IsNullOrEmpty(ItemAtual.desc_regiao2))
            {
                // A blank second region is saved with empty modes and zero values, so the record
                // holds no parameters for a region that was not used.
                ItemAtual.modo_regiao2 = "";
                ItemAtual.foto_regiao2 = "";
                ItemAtual.freq_regiao2 = 0;
                ItemAtual.velo_regiao2 = 0;
                ItemAtual.puls_regiao2 = 0;
            }

            // Grava
            Contexto.ralritor_estetica_depilacao.AddObject(ItemAtual);
            // SaveChanges writes every pending change tracked by the shared context, not only this
            // entity.
            Contexto.SaveChanges();
            MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", a Aplicação foi gravada com sucesso.");
            Close();
        }

        /// <summary>
        /// Botão Cancelar
        /// </summary>
        private void CancelarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Eventos de Teclas
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            // PreviewKeyDown catches the keys before the focused control does. The handlers are
            // called with null arguments, which is harmless because they ignore sender and e.
            if (e.Key == Key.F9)
            {
                e.Handled = true;
                ConfirmarButton_OnClick(null, null);
            }
            else if (e.Key == Key.Escape)
            {
                e.Handled = true;
                CancelarButton_OnClick(null, null);
            }
        }

        /// <summary>
        /// Janela Ativada
        /// </summary>
        private void Window_Activated(object sender, EventArgs e)
        {
            // Atribui opacidade
            if (Owner != null) Owner.Opacity = 0.7;
        }

        /// <summary>
        /// Janela Desativada
        /// </summary>
        private void Window_Deactivated(object sender, EventArgs e)
        {
            // Atribui opacidade
            if (Owner != null) Owner.Opacity = 1;
        }
    }
}
