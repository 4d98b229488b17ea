/*
 * Builds and shows today's birthday notices for relationships and employees. A BackgroundWorker
 * first reconciles the sistema_mensagem table: it deletes this year's notice for an inactive or
 * legal-entity relationship or a dismissed employee, and inserts one notice per remaining person
 * born on today's day and month. Progress text travels from the worker through the TarefaAtual
 * property and its event to the owner window's status bar. When the worker completes, a second
 * context reads today's notices whose action contains "NOVA" into MensagensTela for the list box.
 * Button handlers let the user send a birthday e-mail to the selected entry, close the window, or
 * record that the notice should not be shown today.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Titanium.Controles;
using MouseKeyboardLibrary;
using System.Collections.ObjectModel;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Lógica interna para AvisoAniversariantes.xaml
    /// </summary>
    public partial class AvisoAniversariantes : Window
    {
        /// <summary>
        /// Backing store for TarefaAtual; written from the worker thread.
        /// </summary>
        private string tarefaAtual;
        /// <summary>
        /// Raised on every assignment to TarefaAtual. The constructor's worker subscribes to it so
        /// it can report progress.
        /// </summary>
        public event EventHandler TarefaAtualModificada;
        /// <summary>
        /// Rebuilt as a new collection each time the worker completes, then bound as the list box's
        /// DataContext.
        /// </summary>
        public ObservableCollection<MensagemTela> MensagensTela { get; set; }

        public string TarefaAtual
        {
            get
            {
                return tarefaAtual;
            }
            set
            {
                // The field is stored before the event fires, so a handler that reads TarefaAtual
                // sees the new text.
                tarefaAtual = value;
                if (TarefaAtualModificada != null)
                    TarefaAtualModificada(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The owner must be a Principal: the progress and completion handlers cast it with "as"
        /// and write StatusAtual, so any other owner type would throw there. When fechaSeVazio is
        /// true, the window closes by itself if no notices are found.
        /// </summary>
        public AvisoAniversariantes(Window Owner, bool fechaSeVazio)
        {
            this.Owner = Owner;
            InitializeComponent();
            // Captured once on the UI thread and used by the worker both to match birthdays and as
            // the year in the de-duplication key.
            DateTime hoje = DateTime.Now.Date;
            BackgroundWorker bKWorker = new BackgroundWorker();
            bKWorker.WorkerReportsProgress = true;
            bKWorker.DoWork += (o, args) =>
                {
                    // The handler is attached inside DoWork, so the assignment below triggers
                    // ReportProgress. ProgressChanged then carries the text back to the UI thread,
                    // which owns the worker.
                    TarefaAtualModificada += (s, e) => bKWorker.ReportProgress(0, TarefaAtual);
                    TarefaAtual = "Aguarde...Carregando mensagens.";
                    using (TitaniumEntidades tempEntities = new TitaniumEntidades(Login.ConexaoStringTitanium))
                    {
                        // Timeout in seconds for every command on this context, including the
                        // queries and SaveChanges.
                        tempEntities.CommandTimeout = 480;
                        try
                        {
                            // Matches day and month only, so someone born on the 15th of March
                            // appears every 15th of March. Birth years of 1900 or earlier are
                            // excluded.
                            List<geral_relacionamento> relacionamentoList = tempEntities.geral_relacionamento.AsNoTracking().Where(p => p.data_nascimento != null && // não está null
                                                                                                                p.data_nascimento.Value.Year > 1900 && // não é 1900 (BETHA)
                                                                                                                p.data_nascimento.Value.Day == hoje.Day && // e tem o dia do mês de hoje
                                                                                                                p.data_nascimento.Value.Month == hoje.Month).ToList(); // e tem o mês do mês de hoje
                            foreach (geral_relacionamento relac in relacionamentoList)
                            {
                                //uma MENSAGEM por relacionamento somente
                                string stringMensagem = "RELACIONAMENTO " + relac.codi_relacionamento + " ANO " + hoje.Year;
                                // The prefix match works because " ANO" follows the code. For code
                                // 4 the prefix "RELACIONAMENTO 4 ANO " does not match a key stored
                                // for code 42, whose key reads "RELACIONAMENTO 42 ANO ...".
                                sistema_mensagem mensagemAntiga = tempEntities.sistema_mensagem.FirstOrDefault(p => p.acao_mensagem.StartsWith(stringMensagem));
                                // An inactive or legal-entity ("J") relationship loses any notice
                                // already created this year. The deletion is only queued on the
                                // context until SaveChanges.
                                if ((!relac.stat_ativo || relac.tipo_fisica_juridica == "J") && mensagemAntiga != null)
                                    tempEntities.sistema_mensagem.DeleteObject(mensagemAntiga);

                                // A new notice is created only for an active natural person with
                                // no notice yet this year.
                                if (!relac.stat_ativo || relac.tipo_fisica_juridica == "J" || mensagemAntiga != null)
                                    continue;

                                sistema_mensagem mensagem = new sistema_mensagem();
                                // Razao social is appended in parentheses only when it does not
                                // already contain the fantasy name, or when there is no fantasy
                                // name; a null nome_razao_social adds nothing.
                                mensagem.text_titulo = relac.nome_fantasia + (relac.nome_razao_social == null || !string.IsNullOrEmpty(relac.nome_fantasia) && relac.nome_razao_social.Contains(relac.nome_fantasia) ? "" : " (" + relac.nome_razao_social + ")");
                                // The " / " separator appears only when both phones are non-empty.
                                // With just a primary phone the text becomes "Fone:" plus the
                                // formatted primary number.
                                mensagem.text_descricao = "Fone:" + TrataString.FormataTelefone(relac.fone_celular) + (string.IsNullOrEmpty(relac.fone_celular) || string.IsNullOrEmpty(relac.fone_primario) ? "" : " / ") + TrataString.FormataTelefone(relac.fone_primario);
                                // The e-mail is appended last, so EnviarEmailButton_OnClick can
                                // treat everything after "e-mail:" as the address.
                                if (!string.IsNullOrEmpty(relac.mail_relacionamento))
                                    mensagem.text_descricao += " e-mail:" + relac.mail_relacionamento;
                                mensagem.tipo_mensagem = "ANIVERSARIO_EXTERNO";
                                mensagem.data_mensagem = hoje;
                                // The key is the de-duplication prefix plus " STATUS NOVA"; the
                                // completion handler selects rows by the word "NOVA".
                                mensagem.acao_mensagem = "RELACIONAMENTO " + relac.codi_relacionamento + " ANO " + hoje.Year + " STATUS NOVA";
                                tempEntities.sistema_mensagem.AddObject(mensagem);
                            }

                            List<geral_funcionario> funcionarioList = tempEntities.geral_funcionario.AsNoTracking().Where(p => p.data_nascimento != null && // não está null
                                                                                                                p.data_nascimento.Value.Year > 1900 && // não é 1900 (BETHA)
                                                                                                                p.data_nascimento.Value.Day == hoje.Day && // e tem o dia do mês de hoje
                                                                                                                p.data_nascimento.Value.Month == hoje.Month).ToList(); // e tem o mês do mês de hoje
                            // Same reconciliation as the relationship loop, keyed by
                            // "FUNCIONARIO". Status "D" plays the role that inactive or legal
                            // entity plays above.
                            foreach (geral_funcionario fun in funcionarioList)
                            {
                                //uma MENSAGEM por funcionario por ano somente
                                string stringMensagem = "FUNCIONARIO " + fun.codi_funcionario + " ANO " + hoje.Year;
                                sistema_mensagem mensagemAntiga = tempEntities.sistema_mensagem.FirstOrDefault(p => p.acao_mensagem.StartsWith(stringMensagem));
                                if ((fun.stat_funcionario == "D") && mensagemAntiga != null)
                                    tempEntities.sistema_mensagem.DeleteObject(mensagemAntiga);

                                if ((fun.stat_funcionario == "D") || mensagemAntiga != null)
                                    continue;

                                sistema_mensagem mensagem = new sistema_mensagem();
                                // Employee titles carry the " (Func.)" suffix, which tells them
                                // apart from relationships in the list.
                                mensagem.text_titulo = fun.nome_funcionario + " (Func.)";
                                mensagem.text_descricao = "Fone:" + TrataString.FormataTelefone(fun.fone_celular) + (string.IsNullOrEmpty(fun.fone_celular) || string.IsNullOrEmpty(fun.fone_primario) ? "" : " / ") + TrataString.FormataTelefone(fun.fone_primario);
                                if (!string.IsNullOrEmpty(fun.mail_funcionario))
                                    mensagem.text_descricao += " e-mail:" + fun.mail_funcionario;
                                mensagem.tipo_mensagem = "ANIVERSARIO_EXTERNO";
                                mensagem.data_mensagem = hoje;
                                mensagem.acao_mensagem = "FUNCIONARIO " + fun.codi_funcionario + " ANO " + hoje.Year + " STATUS NOVA";
                                tempEntities.sistema_mensagem.AddObject(mensagem);
                            }

                            // All deletions and insertions are saved in a single call; any
                            // exception anywhere in the loops is logged, so nothing is saved
                            // and the list is loaded from existing rows.
                            tempEntities.SaveChanges();
                        }
                        catch (Exception ex)
                        {
                            // Failures are only traced; RunWorkerCompleted still runs and shows
                            // whatever notices exist.
                            Trace.TraceError(ex.ToString());
                        }
                    }
                };
                // Runs on the UI thread and mirrors each progress message in the owner's status
                // bar.
                bKWorker.ProgressChanged += (o, args) => { (Owner as Principal).StatusAtual = args.UserState.ToString(); };
                bKWorker.RunWorkerCompleted += (o, args) =>
                    {
                        using (TitaniumEntidades tempEntities = new TitaniumEntidades(Login.ConexaoStringTitanium))
                        {
                            tempEntities.CommandTimeout = 480;
                            // The read uses its own context because the worker's context was
                            // disposed at the end of DoWork.
                            MensagensTela = new ObservableCollection<MensagemTela>();
                            DateTime dataHoje = DateTime.Today.Date;

                            // Selects notices dated today whose action key contains "NOVA",
                            // whatever their type or origin.
                            List<sistema_mensagem> mensagemList = tempEntities.sistema_mensagem.AsNoTracking().Where(p => p.data_mensagem == dataHoje && p.acao_mensagem.Contains("NOVA")).ToList();

                            foreach (sistema_mensagem mensagem in mensagemList)
                            {
                                MensagemTela mensagemTela = new MensagemTela();
                                // Only types containing "ANIVERSARIO" get the birthday icon; other
                                // entries are left without an image.
                                if (mensagem.tipo_mensagem.Contains("ANIVERSARIO"))
                                {
                                    mensagemTela.Imagem = new BitmapImage(new Uri(@"pack://application:,,,/Titanium;component/Images/aniversarioicone.png"));
                                }
                                // The title and description go into one Titulo string, separated
                                // by a newline, for display as a single text block.
                                mensagemTela.Titulo += (mensagem.text_titulo + "\n");
                                mensagemTela.Titulo += mensagem.text_descricao;
                                MensagensTela.Add(mensagemTela);
                            }

                            mensagensListBox.DataContext = MensagensTela;
                            mensagensListBox.Focus();
                            // With at least one notice, a simulated Tab key press follows the
                            // focus call. With none, the window closes only when fechaSeVazio was
                            // requested; otherwise it stays open and empty.
                            if (mensagemList.Count > 0)
                                KeyboardSimulator.KeyPress(System.Windows.Forms.Keys.Tab);
                            else if (fechaSeVazio)
                                Close();
                        }

                        (Owner as Principal).StatusAtual = "";
                    };
                // Started last, after all three handlers are attached.
                bKWorker.RunWorkerAsync();
        }

        private void continuarButton_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void JanelaMensagens_OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // Escape and Return both close the window. Marking the event handled keeps the key
            // from reaching the focused child control.
            if (e.Key == Key.Escape | e.Key == Key.Return)
            {
                e.Handled = true;
                Close();
                return;
            }
        }

        #region " Solicita por e-mail "

        private void EnviarEmailButton_OnClick(object sender, RoutedEventArgs e)
        {
            MensagemTela mensagemTemp = mensagensListBox.SelectedItem as MensagemTela;
            if (mensagemTemp == null)
                return;

            // Looks for the "e-mail:" marker that the worker appends to the end of the
            // description.
            int posTemp = mensagemTemp.Titulo.IndexOf("e-mail:", 0, StringComparison.Ordinal);
            string emailTemp = posTemp < 0 ? "" : mensagemTemp.Titulo.Substring(posTemp + 7, mensagemTemp.Titulo.Length - (posTemp + 7));

            // The dialog starts with the extracted address, and the user may change it or enter
            // several separated by ";".
            SelecaoEmailDestinatario selecaoEmailDestinatario = new SelecaoEmailDestinatario(emailTemp);
            selecaoEmailDestinatario.ShowDialog();

            string emailPessoaString = selecaoEmailDestinatario.EmailDestinatario;
            // An empty result from the dialog means nothing is sent.
            if (string.IsNullOrEmpty(emailPessoaString))
                return;

            MensagemStatus.ExibeStatus("Enviando e-mail", CorFundo.CINZA);

            // Appending ";" when none is present makes Split always produce an array, even for a
            // single address.
            if (!emailPessoaString.Contains(";"))
                emailPessoaString += ";";
            string[] emailsArray = emailPessoaString.Split(';');

            // Each trimmed entry is validated. The first invalid one shows an alert and returns,
            // so no e-mail goes out unless every entry passes.
            foreach (string email in emailsArray)
            {
                if (Preenchimento.ValidaEmail(email.Trim()))
                    continue;

                MensagemAlerta.Exibe(Login.UsuarioRegistrado.nome_usuario + ", o e-mail informado" + "\n" + email + "\n" + "NÃO É VÁLIDO.", CorFundo.AMARELO, 0);
                return;
            }

            string assunto = "FELIZ ANIVERSÁRIO !!!";
            // The version text is cut at its first 'd'; only the part before it goes into the
            // signature.
            string mensagem = "Nessa data tão importante," + "  queremos lhe parabenizar pelo seu aniversário." + "\nDesejamos muita SAÚDE, PAZ, ALEGRIA e SUCESSO !" +
                              "\n\nPARABÉNS !!! FELIZ ANIVERSÁRIO !!!\n\n" + "Equipe " + Login.EmpresaRegistrada.nome_fantasia +
                              "\n\n\n\n\n" +
                              "Enviado por " + Login.NomeSistema + " Titanium " + Login.VersaoSistema.Split('d')[0] +
                              " - Exemplo Software - " + @"www.exemplosoftware.example - (00)0000-0000" + "\n\n";
            List<string> anexos = new List<string>();
            // Sends with no attachments to every entry of the split array.
            GerenciadorEmail.EnviarEmail(assunto, mensagem, anexos, emailsArray);
        }

        #endregion

        /// <summary>
        /// Stores today's short date string in the logged-in user's parameter
        /// U_DATA_NAO_EXIBIR_TELA_AVISO_AO_LOGAR.
        /// </summary>
        private void ativaDesativaAvisoCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.U_DATA_NAO_EXIBIR_TELA_AVISO_AO_LOGAR, DateTime.Today.ToShortDateString());
        }

        /// <summary>
        /// Clears the same parameter by storing an empty string.
        /// </summary>
        private void ativaDesativaAvisoCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            GerenciadorParametros.DefineParametro(Login.UsuarioRegistrado, Parametros.U_DATA_NAO_EXIBIR_TELA_AVISO_AO_LOGAR, "");
        }

        /// <summary>
        /// Hands the site address to Process.Start, which opens it in the associated program.
        /// </summary>
        private void AbrirSite(object sender, MouseButtonEventArgs e)
        {
            ProcessStartInfo sInfo = new ProcessStartInfo("http://www.exemplosoftware.example");
            Process.Start(sInfo);
        }

        /// <summary>
        /// Shows the hand cursor while the pointer is over the clickable element; the leave handler
        /// restores the arrow.
        /// </summary>
        private void UIElement_OnMouseEnter(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void UIElement_OnMouseLeave(object sender, MouseEventArgs e)
        {
            Cursor = Cursors.Arrow;
        }
    }
}
