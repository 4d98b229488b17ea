/*
 * Window where the user picks a report and filters employees by status and cost center, then
 * generates it. The constructor fills the report list and both combos, restoring the last filter
 * values kept in SelecaoFiltroFuncionario. The generate button and F9 both run
 * gerarRelatorioButton_Click, which queries the database, maps employees to relatorioFuncionario
 * rows, binds them and passes the report to Report. Esc and the exit button close the window, and
 * simulated Tab keypresses move focus between controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Titanium.Controles;
using Titanium.Utilitarios;

namespace Titanium.Cadastro.Funcionarios.Relatorios
{
    /// <summary>
    /// Interaction logic for RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Holds a single entry whose ListagemFuncionarios instance is created once per window, so
        /// every generation re-binds data on that same report object.
        /// </summary>
        public List<RelatorioBase> Relatorios { get; set; }
        public RelatorioWindow()
        {
            InitializeComponent();

            Relatorios = new List<RelatorioBase>
            {
                new RelatorioBase("Funcionários - Analítico", "Lista o nome e detalhes dos funcionários, por ordem alfabética.", new ListagemFuncionarios(), false),
            };
            selecaoRelatorioListBox.ItemsSource = Relatorios;

            ((statusFuncionarioComboBox.ItemsSource) as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao("T", 0, "TODOS"));
            ((statusFuncionarioComboBox.ItemsSource) as List<ItemCaixaCombinacao>).Insert(0, new ItemCaixaCombinacao("N", 0, "NÃO DESLIGADOS"));
            statusFuncionarioComboBox.SelectedValue = SelecaoFiltroFuncionario.StatusAtual;

            // Only cost centers with a positive code are listed; the generator treats a selected
            // value of 0 as no cost center filter.
            centroDeCustosComboBox.ItemsSource = new CentroDeCustosItem(p => p.codi_centro_custo > 0, "TODOS").ListaItens; 
            centroDeCustosComboBox.SelectedValue = SelecaoFiltroFuncionario.CentroDeCustosAtual;

            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void selecaoRelatorioListBox_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    break;
                case 1:
                    break;
            }
        }

        /// <summary>
        /// Also called from the F9 shortcut with null arguments, so it must not use sender or e.
        /// Every exit path hides the loading image again.
        /// </summary>
        public void gerarRelatorioButton_Click(object sender, RoutedEventArgs e)
        {
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;
            RelatorioBase Relatorio = selecaoRelatorioListBox.SelectedItem as Titanium.Controles.RelatorioBase;

            var rpt = Relatorio?.ClasseRelatorio;
            // Null both when nothing is selected and when the selected entry has no report class.
            if (rpt == null)
            {
                MensagemAlerta.Exibe(Titanium.Login.UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.CINZA);
                carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                return;
            }

            // With no selection the filters default to "T" (all statuses) and 0 (all cost
            // centers).
            var statusSelecionado = statusFuncionarioComboBox.SelectedIndex < 0 ? "T" : statusFuncionarioComboBox.SelectedValue.ToString();
            var centroDeCustosSelecionado = centroDeCustosComboBox.SelectedIndex < 0 ? 0 : int.Parse(centroDeCustosComboBox.SelectedValue.ToString());

            List<relatorioFuncionario> relatorioFuncionario = new List<relatorioFuncionario>();
            using (var db = new Titanium.TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Example: status "N" keeps everyone whose stat_funcionario is not "D"; a code
                // such as "A" keeps only exact matches; "T" keeps all. Results belong to the
                // logged company and are sorted by name.
                var Funcionarios = db.geral_funcionario.AsNoTracking().Where(p => p.codi_empresa == Titanium.Login.EmpresaRegistrada.codi_empresa)
                    .Where(p => (centroDeCustosSelecionado == 0 || centroDeCustosSelecionado == p.geral_departamento_setor.codi_centro_custo) && (statusSelecionado == "T" || (statusSelecionado == "N" && p.stat_funcionario != "D") || p.stat_funcionario == statusSelecionado)).OrderBy(q => q.nome_funcionario).ToList();

                // Only this report type receives rows; any other type goes on to the viewer
                // without data bound here.
                if (rpt is ListagemFuncionarios)
                {
                    foreach (geral_funcionario funcionario in Funcionarios)
                    {
                        var t = new relatorioFuncionario();
                        t.codiFuncionario = funcionario.codi_funcionario;
                        t.nomeFuncionario = funcionario.nome_funcionario;
                        t.codiCargo = funcionario.geral_cargo.codi_cargo;
                        t.nomeCargo = funcionario.geral_cargo.desc_cargo;
                        // Null or DateTime.MinValue dates become empty strings; otherwise the
                        // current culture's short date format is used.
                        t.dataAdimissão = GerenciadorObjetos.EstaNullOuMinValue(funcionario.data_admissao) ? "" : funcionario.data_admissao.Value.ToShortDateString();
                        t.dataSaidaFuncionario = GerenciadorObjetos.EstaNullOuMinValue(funcionario.data_saida) ? "" : funcionario.data_saida.Value.ToShortDateString();
                        // Value throws InvalidOperationException when sala_fixo is null.
                        t.salarioFixo = funcionario.sala_fixo.Value;
                        // Stores the converter's display text, not the raw status code.
                        t.statusFuncionario = (string)new ConversorStatusFuncionario().Convert(funcionario.stat_funcionario, null, null, null);

                        relatorioFuncionario.Add(t);
                    };

                    // An empty result shows a red alert and opens no report.
                    if (!relatorioFuncionario.Any())
                    {
                        MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", sem Lançamentos para gerar o Relatório", CorFundo.VERMELHO);
                        carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
                        return;
                    }
                    rpt.SetDataSource(relatorioFuncionario);
                }
            }

            // Cleared first so parameters from an earlier run on the reused report are not carried
            // over.
            Relatorio.Parametros.Clear();
            var tituloFiltroRelatorio = "Centro de Custos:" + (centroDeCustosSelecionado == 0 ? "TODOS" : "  -  C.de Custos: " + centroDeCustosComboBox.Text);
            tituloFiltroRelatorio += "Status : " + new ConversorStatusFuncionario().Convert(statusSelecionado, null, null, null);
            Relatorio.DefineParametro("tituloFiltroRelatorio", tituloFiltroRelatorio);

            Relatorio.FonteDeDadosLocal = true;
            // Constructed only for its constructor's effect; the instance is not kept.
            new Report(Relatorio, true, false);
            carregandoOperacaoParalelaImage.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Esc closes the window and F9 generates, both marked handled so the keys go no further.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Teclas de Atalho
            if (e.Key == Key.Escape)
            {
                Close();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                gerarRelatorioButton_Click(null, null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        /// <summary>
        /// Enter in the report list is swallowed and turned into a Tab, moving focus to the next
        /// control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                e.Handled = true;
                MouseKeyboardLibrary.KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
