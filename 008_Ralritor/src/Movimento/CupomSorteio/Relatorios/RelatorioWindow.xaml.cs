/*
 * Lets the user pick one of two raffle-coupon reports, by participant or by student, choose a
 * promotion and a name, and print the matching coupons. Choosing a report shows that report's
 * filter panel and calls the promotion handler, which refills the visible name combo box from the
 * window's shared context. Generating the report, by button or F9, checks the selections, queries
 * through a fresh context and passes the coupons to GeradorCupomSorteio only when the access
 * point's layout is 1. Escape and the exit button hide the window instead of closing it, so the
 * instance and its context stay alive for the next use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Titanium;
using Titanium.Controles;
using MouseKeyboardLibrary;

namespace Ralritor.Movimento.CupomSorteio.Relatorios
{
    /// <summary>
    /// Lógica interna para RelatorioWindow.xaml
    /// </summary>
    public partial class RelatorioWindow : Window
    {
        /// <summary>
        /// Long-lived context used only to fill the participant and student combo boxes; report
        /// generation opens its own context.
        /// </summary>
        public RalritorEntidades Contexto;
        
        //Lista que prove informações a ListBox de Relatorios
        private List<RelatorioBase> relatorios;

        public List<RelatorioBase> Relatorios
        {
            get { return relatorios; }
            set { relatorios = value; }
        }

        public RelatorioWindow()
        {
            InitializeComponent();

            Contexto = new RalritorEntidades(Login.ConexaoStringRalritor);

            // The order of these Add calls matters: index 0 is the participant report and index 1
            // the student report in the selection switch.
            Relatorios = new List<RelatorioBase>();
            
            //Lista os tipos de Relatorios que podem ser gerados
            Relatorios.Add(new RelatorioBase("Cupom de Sorteio por Participante", "Imprime todos os Cupons por Participante."));
            Relatorios.Add(new RelatorioBase("Cupom de Sorteio por Aluno", "Imprime todos os Cupons por Aluno."));

            selecaoRelatorioListBox.ItemsSource = Relatorios;
            selecaoRelatorioListBox.SelectedIndex = 0;
            promocaoComboBox.SelectedIndex = 0;
            participanteComboBox.SelectedIndex = 0;
            alunoComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Every activation resets the list to the first report, so reopening a hidden window
        /// always starts on the participant filter.
        /// </summary>
        private void RelatorioWindow_Activated(object sender, EventArgs e)
        {
            selecaoRelatorioListBox.SelectedIndex = 0;
            selecaoRelatorioListBox.Focus();
        }

        /// <summary>
        /// Each case sets the panels' visibility before calling the promotion handler, because that
        /// handler reads ParticipanteStackPanel's visibility to choose which combo box to refill.
        /// Any other index, such as -1 when the selection is cleared, leaves the panels unchanged.
        /// </summary>
        private void selecaoRelatorioListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            switch (selecaoRelatorioListBox.SelectedIndex)
            {
                case 0:
                    ParticipanteStackPanel.Visibility = Visibility.Visible;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    AlunoStackPanel.Visibility = Visibility.Collapsed;
                    PromocaoComboBox_OnSelectionChanged(null, null);
                    break;
                case 1:
                    ParticipanteStackPanel.Visibility = Visibility.Collapsed;
                    naoFiltrosLabel.Visibility = Visibility.Collapsed;
                    AlunoStackPanel.Visibility = Visibility.Visible;
                    PromocaoComboBox_OnSelectionChanged(null, null);
                    break;
            }
        }

        public void gerarCupomButton_Click(object sender, RoutedEventArgs e)
        {
            if (promocaoComboBox.SelectedItem == null) { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhuma Promoção foi Selecionada. Verifique se possui alguma Promoção Cadastrada", CorFundo.Vermelho, 0); return; }
            
            // Only the combo box in the visible panel is checked, so an empty student list does
            // not block the participant report.
            if (ParticipanteStackPanel.Visibility == Visibility.Visible && (participanteComboBox.SelectedItem == null || participanteComboBox.Items.Count == 0)) { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum Participante foi Selecionado. Verifique se possui algum Particiante Cadastradona Promoção " + promocaoComboBox.Text + ".", CorFundo.Vermelho, 0); return; }
        
            if (AlunoStackPanel.Visibility == Visibility.Visible && (alunoComboBox.SelectedItem == null || alunoComboBox.Items.Count == 0)) { MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", nenhum Aluno foi Selecionado. Verifique se possui algum Aluno Cadastrado na Promoção " + promocaoComboBox.Text + ".", CorFundo.Vermelho, 0); return; }
        
            carregandoOperacaoParalelaImage.Visibility = Visibility.Visible;

            // The promotion's SelectedValue must be numeric text, or the parse throws.
            int promocaoSelecionado = Int32.Parse(promocaoComboBox.SelectedValue.ToString());
            // Coupons are matched by the displayed name, not by the item's numeric key, so every
            // coupon with that exact name in the promotion is printed.
            string participanteSelecionado = participanteComboBox.Text;
            string alunoSelecionado = alunoComboBox.Text;

            RalritorEntidades contextoLocal = new RalritorEntidades(Login.ConexaoStringRalritor);

            // A null layout becomes 0, and any value other than 1 skips the query and printing
            // without a message.
            short tipoLayout = Login.PontoDeAcesso.layo_ticket ?? 0;

            if (tipoLayout == 1)
            {
                List<ralritor_cupom_sorteio> listaCuponsGerarRelatorio;

                // The visible panel decides which column is filtered: nome_participante for the
                // participant report, nome_dependente for the student report.
                if (ParticipanteStackPanel.Visibility == Visibility.Visible)
                {
                    listaCuponsGerarRelatorio = contextoLocal.ralritor_cupom_sorteio.Where(p => p.codi_promocao_sorteio == promocaoSelecionado && p.nome_participante == participanteSelecionado).ToList();
                }
                else
                {
                    listaCuponsGerarRelatorio = contextoLocal.ralritor_cupom_sorteio.Where(p => p.codi_promocao_sorteio == promocaoSelecionado && p.nome_dependente == alunoSelecionado).ToList();
                }
            
                GeradorCupomSorteio gcs = new GeradorCupomSorteio(listaCuponsGerarRelatorio, contextoLocal);
                
                gcs.ImprimeCupomSorteio(1);
            }

            carregandoOperacaoParalelaImage.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Preview handling makes the shortcuts work whichever child control has focus. Marking the
        /// event handled stops the key from reaching that control.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                this.Hide();
                e.Handled = true;
            }
            if (e.Key == Key.F9)
            {
                // The click handler never reads its arguments, so passing nulls is enough.
                gerarCupomButton_Click(null,null);
                e.Handled = true;
            }
        }

        private void sairButton_Click(object sender, RoutedEventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// Enter marks the key handled and simulates a Tab press, which moves focus from the report
        /// list to the next control.
        /// </summary>
        private void SelecaoRelatorioListBox_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                e.Handled = true;
                KeyboardSimulator.KeyDown(System.Windows.Forms.Keys.Tab);
            }
        }

        /// <summary>
        /// Loads all coupons of the promotion, groups them in memory by participant name and keeps
        /// the first coupon of each group, so each distinct name appears once. For example, three
        /// coupons for one name and two for another give two entries, each keyed by the id of its
        /// group's first coupon. Coupons with a null name form a single group whose entry has null
        /// text.
        /// </summary>
        private void listaComboBoxParticipantes(short codiPromocao)
        {
            var participantesLista = Contexto.ralritor_cupom_sorteio.Where(p => p.codi_promocao_sorteio == codiPromocao).ToList().GroupBy(p => p.nome_participante).Select(p => p.FirstOrDefault());

            participanteComboBox.ItemsSource = participantesLista.Cast<ralritor_cupom_sorteio>()
                                                                    .Where(item => item != null)
                                                                    .Select(item => new ItemCaixaCombinacao()
                                                                    {
                                                                        chaveNumerica = (short)item.codi_cupom_sorteio,
                                                                        texto = item.nome_participante
                                                                    })
                                                                    .ToList();
            participanteComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Works like the participant loader but groups by nome_dependente, so each distinct
        /// student name appears once.
        /// </summary>
        private void listaComboBoxAlunos(short codiPromocao)
        {
            var alunosLista = Contexto.ralritor_cupom_sorteio.Where(p => p.codi_promocao_sorteio == codiPromocao).ToList().GroupBy(p => p.nome_dependente).Select(p => p.FirstOrDefault());

            alunoComboBox.ItemsSource = alunosLista.Cast<ralritor_cupom_sorteio>()
                                                                    .Where(item => item != null)
                                                                    .Select(item => new ItemCaixaCombinacao()
                                                                    {
                                                                        chaveNumerica = (short)item.codi_cupom_sorteio,
                                                                        texto = item.nome_dependente
                                                                    })
                                                                    .ToList();
            alunoComboBox.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs both when the promotion changes and when the selection handler calls it with null
        /// arguments. With no selected promotion it returns early, and the name combo box keeps its
        /// previous items.
        /// </summary>
        private void PromocaoComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (promocaoComboBox.SelectedValue == null)
            {
                return;
            }

            // The promotion id is parsed as a short here, so it must fit in that range.
            short codiPromocaoSelecionada = Int16.Parse(promocaoComboBox.SelectedValue.ToString());

            if (ParticipanteStackPanel.Visibility == Visibility.Visible)
            {
                listaComboBoxParticipantes(codiPromocaoSelecionada);
            }
            else
            {
                listaComboBoxAlunos(codiPromocaoSelecionada);
            }
        }
    }
}
