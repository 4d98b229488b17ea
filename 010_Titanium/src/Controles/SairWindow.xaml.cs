using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using Titanium.Utilitarios;

namespace Titanium.Controles
{
	/// <summary>
	/// Interaction logic for 'PopupSair'
	/// </summary>
	public partial class PopupSair : Window
	{
		/// <summary>
		/// Set to "T" for switch user or "F" for end-of-day backup, so other code can tell which
		/// exit was chosen.
		/// </summary>
		public static string botaoClicado = "";
		public event EventHandler NotificaSaidaSistema;

		public PopupSair()
		{
			InitializeComponent();
            // For any database other than TITANIUM, writes "name|address" to <process>.ini in the
            // TMP folder, so that database is remembered outside the settings.
            if (Settings.Default.nomeBanco.ToUpper() != "TITANIUM")
            {
                var processName = System.Diagnostics.Process.GetCurrentProcess().ProcessName.Split('.')[0];
                var arquivoBancoNaPastaTMP = System.IO.Path.Combine(Environment.GetEnvironmentVariable("TMP"), processName + ".ini");
                GerenciadorArquivos.GravarArquivoTxt(Settings.Default.nomeBanco + "|" + Settings.Default.enderecoBanco, arquivoBancoNaPastaTMP);
            }
		}

		public void trocarUsuarioButton_OnClick(object sender, RoutedEventArgs e)
		{
			Login.UsuarioRegistrado.data_hora_logout = DateTime.Now;
			// Saved by the context that tracks the user before the shared context is replaced; as
			// on quitting, a failed logout save must not stop the switch.
			try
			{
				Login.ContextoTitanium.SaveChanges();
			}
			catch { }
			Login.ContextoTitanium = new TitaniumEntidades(Login.ConexaoStringTitanium){CommandTimeout = 600};

			botaoClicado = "T";
            // Throws if no one subscribed to NotificaSaidaSistema.
            NotificaSaidaSistema.Invoke(null, null);
		}

		private void continuarButton_OnClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		public void sairButton_OnClick(object sender, RoutedEventArgs e)
		{
			// A failed logout save must not stop the application from quitting.
			try
			{
				Login.UsuarioRegistrado.data_hora_logout = DateTime.Now;
				Login.ContextoTitanium.SaveChanges();
			}
			catch { }
			// Backup is offered only after 16:00, not for the PDV and not for user "TPS";
			// if declined, the application shuts down.
			var fazerBackup = (Login.CodigoSoftware != (int)TipoSistema.RalritorPDV && Login.UsuarioRegistrado.logi_usuario != "TPS" && DateTime.Now.TimeOfDay > new TimeSpan(16, 00, 00) // Após as 16h...
				? MensagemAlerta.Pergunta(Login.UsuarioRegistrado.nome_usuario + ", posso fazer o Backup dos Dados agora ?", CorFundo.AZUL, BotoesVisiveis.SIM_NAO) == BotaoSelecao.SIM
				: false);
			if (fazerBackup) fimDoDiaButton_OnClick(null, null);
			else Application.Current.Shutdown();
		}

		private void fimDoDiaButton_OnClick(object sender, RoutedEventArgs e)
		{
			botaoClicado = "F";
			// Hidden, not closed, so Owner stays usable for status updates until the worker ends.
			Hide();
			MensagemStatus.ExibeStatus(@"Enviando o Backup do Fim do Dia para a pribenix...", CorFundo.CINZA);
			Login.UsuarioRegistrado.data_hora_logout = DateTime.Now;
			Login.ContextoTitanium.SaveChanges();
			((Principal) Owner).StatusAtual = @"Conectando a um Servidor de Backup pribenix...";
			var gerenciadorBackup = new GerenciadorBackup();
			var backupWorker = new BackgroundWorker();
			backupWorker.WorkerReportsProgress = true;
			backupWorker.DoWork += (o, args) =>
			{
				// Progress is relayed through ReportProgress so StatusAtual is updated on the UI
				// thread.
				gerenciadorBackup.TarefaAtualModificada += (s, a) => { backupWorker.ReportProgress(0, gerenciadorBackup.TarefaAtual); };
				var sucesso = gerenciadorBackup.ExecutaBackupFTP(null, true);
				if (sucesso) args.Result = true;
				else args.Result = gerenciadorBackup.ErroOcorrido;
			};
			backupWorker.ProgressChanged += (o, args) => { ((Principal) Owner).StatusAtual = args.UserState.ToString(); };
			backupWorker.RunWorkerCompleted += (o, args) =>
			{
				// A bool result always means success; otherwise Result holds the error from
				// ErroOcorrido, cast to Exception.
				if (args.Result is bool) //sucesso é do tipo bool!
				{
					((Principal) Owner).StatusAtual = "";
					Application.Current.Shutdown();
				}
				else
				{
					ExcecaoValrazo.mostrarMensagem("Ocorreu um erro ao efetuar a cópia de segurança.", null, (Exception) args.Result);
					((Principal) Owner).StatusAtual = "";
				}
				// Reached only after a failure, because a successful backup has already shut the
				// application down.
				Close();
			};
			backupWorker.RunWorkerAsync();
		}

		// So e direcionado para aqui, e engatilhado apos o evento 'PreviewKeyDown' no xaml = quando o usuario apertar qualquer tecla esse codigo entra em acao, 
		// so as teclas T - C - S - F (ou F2 a F5) e ESC tem alguma funcao associada, o resto nao faz nada.
		private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Escape)
			{
				e.Handled = true;
				Close();
			}
			else
			{
				if (e.Key == Key.T || e.Key == Key.F2)
				{
					trocarUsuarioButton_OnClick(null, null);
					e.Handled = true;
				}
				else
				{
					if (e.Key == Key.C || e.Key == Key.F3)
					{
						continuarButton_OnClick(null, null);
						e.Handled = true;
					}
					else
					{
						if (e.Key == Key.S || e.Key == Key.F4)
						{
							sairButton_OnClick(null, null);
							e.Handled = true;
						}
						else
						{
							if (e.Key == Key.F || e.Key == Key.F5)
							{
								fimDoDiaButton_OnClick(null, null);
								e.Handled = true;
							}
						}
					}
				}
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Focus goes to the logo image, not a button, so a key press reaches the
			// PreviewKeyDown shortcuts rather than activating a focused button.
			LogoValrazoImage.Focus();
		}
	}
}
