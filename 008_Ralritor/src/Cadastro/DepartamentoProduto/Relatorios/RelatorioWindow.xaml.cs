/*
 * Lists the available reports and generates the chosen one through Titanium.Controles.Report. The
 * constructor registers one entry, binds it and selects it, so the report button or F9 works
 * without a click. relatorioButton_Click checks that the selected entry has a report class before
 * passing it to GerarRelatorio. Escape and the exit button only hide the window, so the same
 * instance can be shown again. Simulated Tab presses move keyboard focus forward on open, on load
 * and when Return is pressed in the list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Titanium.Controles;
using static Titanium.Login;
using CrystalDecisions.CrystalReports.Engine;
using MouseKeyboardLibrary;
using ReportClass = CrystalDecisions.CrystalReports.Engine.ReportClass;

namespace Ralritor.Cadastro.DepartamentoProduto.Relatorios
{
    public partial class RelatorioWindow : Window
    {
        public RelatorioWindow()
        {
            InitializeComponent();


            Relatorios = new List<Titanium.Controles.RelatorioBase>();

            Relatorios.Add(new Titanium.Controles.RelatorioBase(
                 "Lista o Grupo dos Produtos",
                 "Lista os Grupos dos produtos.",
                 new DepartamentoProduto(),
                 false
                 ));
         
            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;

            // Sends a real Tab key press through the keyboard simulator, moving focus off the
            // starting element; the Loaded handler sends another once the window is on screen.
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }


        public List<RelatorioBase> Relatorios { get; set; }

        /// <summary>
        /// Empties the entry's parameter list before each run, so values from an earlier run are
        /// not passed again; Parametros must be an ArrayList or the cast throws. The Report object
        /// is built and not kept.
        /// </summary>
        public void GerarRelatorio(RelatorioBase relatorio,bool exibeRelatorio)
        {
            ((ArrayList)relatorio.Parametros).Clear();
            
            new Titanium.Controles.Report(relatorio, exibeRelatorio, false);
        }

        public void relatorioButton_Click(object sender, RoutedEventArgs e)
        {
            RelatorioBase itemSelecionado = selecaoRelatorioListBox.SelectedItem as RelatorioBase;

            // The null-conditional covers three cases, each of which shows the warning and stops:
            // nothing selected, a selection that is not a RelatorioBase, and an entry without a
            // report class.
            ReportClass relatorioSelecionado = itemSelecionado?.ClasseRelatorio;
            if (relatorioSelecionado == null)
            {
                MensagemAlerta.Exibe(UsuarioRegistrado.nome_usuario + ", nenhum relatório válido foi selecionado.", CorFundo.Laranja);
                return;
            }
            GerarRelatorio(itemSelecionado, true);
        }


        /// <summary>
        ///     Processa as teclas Esc (fecha a janela) e F9 (gera o relatório selecionado)
        /// </summary>
        private void Window_PreviewKeyDown(Object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                Hide();
                e.Handled = true;
            }

            if (e.Key == Key.F9)
            {
                // The handler reads neither sender nor e, so passing nulls acts the same as a
                // click.
                relatorioButton_Click(null, null);
                e.Handled = true;
            }


        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            Hide();
        }

        private void RelatorioWindow_OnLoaded(object sender, RoutedEventArgs e)
        {
            KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
        }

        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Marking Return as handled keeps the list box from acting on it, and the
                // simulated Tab moves focus to the next control instead.
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }
    }
}
