/*
 * Builds the application's main window, which runs background tasks on a timer guarded by a log
 * file and works out what the footer shows about the license and payment slips. The constructor
 * first finds and creates every direct subclass of RegraExclusaoCreator in the assemblies
 * referenced by the entry assembly. Task types must be registered with AdicionaMovimentoAutomatico
 * before ExecutaMovimentosAutomaticos runs them. That method reads and rewrites one shared log
 * under Login's common folder, both to decide whether a run is due and to record the finished run.
 * ObterInformacoesRodape reads only static Login, permission and settings state and returns an
 * InfoRodape for the caller to display.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using MahApps.Metro.Controls;
using Titanium.Utilitarios;

namespace Titanium
{
    public class Principal : MetroWindow
    {
        /// <summary>
        /// Static field, so it is set once, when the class is first used, and not again for each
        /// window created.
        /// </summary>
        public static DateTime HoraInicioCarga = DateTime.Now;
        public event EventHandler StatusAtualAlterado;

        public static bool TeclaUpPressionada;
        private string _statusAtual;
        /// <summary>
        /// Parses the colour name "White" through BrushConverter into a Brush; the `as` cast leaves
        /// null if the result is not a Brush.
        /// </summary>
        public Brush CorMenu = new BrushConverter().ConvertFromString("White") as Brush;
        public Grid PainelPrincipal;
        public TabControl PanoramaAtual;
        /// <summary>
        /// Stays null until the first call to AdicionaMovimentoAutomatico creates it.
        /// </summary>
        private List<Type> TiposMovimentosAutomaticos;

        public Principal()
        {
            // The created instances are not stored, so only their constructors have an effect
            // here.
            CriarInstancias<RegraExclusaoCreator>();
        }

        public string StatusAtual
        {
            get => _statusAtual;
            set
            {
                _statusAtual = value;
                // Raised with a null sender and null arguments on every assignment, even when the
                // new value equals the old one.
                StatusAtualAlterado(null, null);
            }
        }

        /// <summary>
        /// Loads each assembly referenced by the entry assembly and creates one instance of each
        /// type whose direct base type is T and which has a public parameterless constructor. Only
        /// types exactly one level below T match; a class deriving from a subclass of T is skipped.
        /// </summary>
        private void CriarInstancias<T>()
        {
            var listaRetorno = new List<T>();
            var assembly = Assembly.GetEntryAssembly();
            foreach (var item in assembly.GetReferencedAssemblies())
                try
                {
                    var assemblyTemp = Assembly.Load(item.ToString());
                    listaRetorno.AddRange(assemblyTemp.GetTypes()
                        .Where(t => t.BaseType == typeof(T) && t.GetConstructor(Type.EmptyTypes) != null)
                        .Select(t => (T)Activator.CreateInstance(t)).ToList());
                }
                catch (ReflectionTypeLoadException ex)
                {
                    // A type-load failure in one assembly is reported with every loader message,
                    // and the loop carries on with the next assembly. Exceptions of any other kind
                    // are not caught here.
                    var list = new List<string>();
                    foreach (var item1 in ex.LoaderExceptions.ToList()) list.Add(item1.ToString());
                    ExcecaoValrazo.mostrarMensagem("Falha ao Criar Instâncias ", list, ex, false);
                }
        }

        /// <summary>
        /// Expects PanoramaAtual to be set and each tab's content to be a Controles.Panorama, so
        /// that Recarrega can run on every PrincipalButton in every tab.
        /// </summary>
        public void AtualizaPermissoesBotoes()
        {
            foreach (TabItem item in PanoramaAtual.Items)
                foreach (Controles.PrincipalButton p in (item.Content as Controles.Panorama).Principal)
                    p.Recarrega();
        }


        public void AdicionaMovimentoAutomatico(Type tipoMovimentoAutomatico)
        {
            // Duplicates are not filtered out, so a type registered twice runs twice.
            if (TiposMovimentosAutomaticos == null) TiposMovimentosAutomaticos = new List<Type>();
            TiposMovimentosAutomaticos.Add(tipoMovimentoAutomatico);
        }


        /// <summary>
        /// Runs the registered tasks on a BackgroundWorker, unless the log shows a recent run. Each
        /// task type needs a public parameterless constructor and must implement
        /// IMovimentoAutomatico, or the cast inside the worker fails.
        /// </summary>
        public void ExecutaMovimentosAutomaticos()
        {
            var executa = true;

            var arquivoLog = Path.Combine(Login.PastaArquivosComunsValrazo, "Log",
                Login.NomeSistema + "_TarefasAutomaticas.log");

            if (File.Exists(arquivoLog))
            {
                var conteudoArquivoLog = "";
                try
                {
                    var s = new StreamReader(arquivoLog);
                    // The text is upper-cased, so the markers below match whatever case they were
                    // written in.
                    conteudoArquivoLog = s.ReadToEnd().ToUpper();
                    s.Close();
                }
                catch (Exception)
                {
                }

                if (!string.IsNullOrEmpty(conteudoArquivoLog))
                {
                    var indiceHoraInicio = conteudoArquivoLog.IndexOf("HORA_INICIO:", StringComparison.InvariantCulture);
                    var indiceHoraTermino =
                        conteudoArquivoLog.IndexOf("HORA_TERMINO:", StringComparison.InvariantCulture);
                    // Offsets 12 and 13 are the lengths of "HORA_INICIO:" and "HORA_TERMINO:", and
                    // 19 characters are read after each marker. A run still in progress leaves
                    // HORA_TERMINO empty, so that substring takes the following line breaks and
                    // PONTO_DE_ACESSO text and fails to parse.
                    var inicioOperacao = conteudoArquivoLog.Substring(indiceHoraInicio + 12, 19);
                    var terminoOperacao = conteudoArquivoLog.Substring(indiceHoraTermino + 13, 19);
                    var inicioComoDatHora = DateTime.MinValue;
                    var terminoComoDatHora = DateTime.MinValue;
                    DateTime.TryParse(inicioOperacao, out inicioComoDatHora);
                    DateTime.TryParse(terminoOperacao, out terminoComoDatHora);
                    // The last run's duration in minutes, or 7 when its end did not parse. For
                    // example, a start at 10:00:00 and an end at 10:04:00 give 4, so a new run is
                    // allowed only after 10:07. A run with no end time is retried only after
                    // 10:10.
                    var diferenca = terminoComoDatHora != DateTime.MinValue
                        ? terminoComoDatHora.Subtract(inicioComoDatHora).TotalMinutes
                        : 7;
                    // If the start time does not parse it stays DateTime.MinValue, so the gap is
                    // huge and the tasks run.
                    executa = DateTime.Now.Subtract(inicioComoDatHora).TotalMinutes > diferenca + 3;
                }
            }

            if (!executa) return;
            var dataHoraInicioOperacao = DateTime.Now;
            var movimentosExec = "Tarefas Executadas:";
            var resultado = "";
            var horaInicio = DateTime.Now;
            var arq = new BackgroundWorker();
            arq.DoWork += delegate
            {
                // Marks the run as in progress by writing the start time with an empty end time.
                // This makes other callers wait as described above.
                var file = new StreamWriter(arquivoLog);
                try
                {
                    file.Write("HORA_INICIO:" + dataHoraInicioOperacao + "\r\nHORA_TERMINO:" + "\r\nPONTO_DE_ACESSO:" +
                               Environment.GetEnvironmentVariable("COMPUTERNAME"));
                    file.Close();
                }
                catch (Exception)
                {
                }


                foreach (var tipoMovimento in TiposMovimentosAutomaticos)
                {
                    var instMovimento = Activator.CreateInstance(tipoMovimento);
                    var movimento = (IMovimentoAutomatico)instMovimento;
                    var result = movimento.ExecutaMovimento();
                    // Only the exact string "Sucesso" counts as success. Any other result is
                    // appended to resultado with no separator.
                    resultado += result != "Sucesso" ? result : "";
                    // For example, a type whose ToString() gives "Estoque.MovimentoAutomatico"
                    // adds "Estoque:Sucesso " to the text.
                    movimentosExec += movimento.ToString().Replace(".MovimentoAutomatico", "") + ":" + result + " ";
                }
            };
            // BackgroundWorker raises this on the thread that called RunWorkerAsync when that
            // thread has a synchronization context, such as the WPF dispatcher. This is why the
            // alert can be shown from here.
            arq.RunWorkerCompleted += delegate(object sender, RunWorkerCompletedEventArgs e)
            {
                if (e.Error != null) resultado += e.Error.Message;
                // On any failure an alert is shown and the log is not rewritten, so it keeps the
                // in-progress form and the next attempt waits 10 minutes from the start.
                if (!string.IsNullOrEmpty(resultado))
                {
                    Controles.MensagemAlerta.Exibe(resultado, Controles.CorFundo.AMARELO);
                    return;
                }

                var informacao = "HORA_INICIO: " + dataHoraInicioOperacao + "\r\nHORA_TERMINO:" + DateTime.Now +
                                 "\r\nTEMPO GASTO:" +
                                 Utilitarios.GerenciadorTempo.TempoDecorridoHhMmSs(dataHoraInicioOperacao,
                                     DateTime.Now) +
                                 "\r\nPONTO_DE_ACESSO:" + Environment.GetEnvironmentVariable("COMPUTERNAME") + "\r\n" +
                                 movimentosExec;
                try
                {
                    var file = new StreamWriter(arquivoLog);
                    file.Write(informacao);
                    file.Close();
                }
                catch (Exception)
                {
                }
            };
            arq.RunWorkerAsync();
        }


        public static void CriaTelaPrincipal()
        {
        }

        /// <summary>
        /// An admin database gets the day's password instead of license data. Otherwise the fields
        /// are filled only when ValidadeLicenca is set, and an unset value returns an empty
        /// InfoRodape.
        /// </summary>
        public static InfoRodape ObterInformacoesRodape()
        {
            var resultado = new InfoRodape();
            if (Login.BancoAdmValrazo)
            {
                resultado.MostrarLicenca = true;
                resultado.MensagemValidadeLicenca = "Senha do Dia: " + Login.ObterSenhaDoDia();
                resultado.CorFundo = Brushes.Transparent;
                resultado.CorTexto = Brushes.Black;
            }
            else if (!GerenciadorObjetos.EstaNullOuMinValue(Login.ValidadeLicenca))
            {
                resultado.MensagemValidadeLicenca = "Validade da Licença:" + Login.ValidadeLicenca.ToShortDateString();
                resultado.CorTexto = Brushes.Black;
                resultado.CorFundo = Brushes.Transparent;
                // With today the 10th, an expiry on the 7th passes only this test and shows dark
                // gray. An expiry on the 6th also passes the next test, which overrides it with
                // yellow on dark red. Expiries from the 8th on set the message but leave
                // MostrarLicenca false.
                if (Login.ValidadeLicenca < DateTime.Today.AddDays(-2))
                {
                    resultado.MostrarLicenca = true;
                    resultado.CorFundo = Brushes.DarkGray;
                }

                if (Login.ValidadeLicenca < DateTime.Today.AddDays(-3))
                {
                    resultado.MostrarLicenca = true;
                    resultado.CorTexto = Brushes.Yellow;
                    resultado.CorFundo = Brushes.DarkRed;
                }

                // Makes an HTTP query each time it is called. When no slip is available,
                // "Solicitar Boleto" appears if the license expires before two days from today.
                // For example, with today the 10th, an expiry on the 11th qualifies.
                if (GerenciadorPermissoes.DonwloadBoletoValrazo())
                {
                    if (GerenciadorHttp.BoletosValrazoDisponiveis(Settings.Default.nomeBanco.ToUpper()).Any())
                    {
                        resultado.MostrarBoleto = true;
                        resultado.MensagemBoleto = "Boleto Disponível";
                    }
                    else if (Login.ValidadeLicenca < DateTime.Today.AddDays(2))
                    {
                        resultado.MostrarBoleto = true;
                        resultado.MensagemBoleto = "Solicitar Boleto";
                    }
                }
            }

            return resultado;
        }

        /// <summary>
        /// Carries the footer data. Fields not set by ObterInformacoesRodape keep their defaults:
        /// null text and brushes, and false flags.
        /// </summary>
        public class InfoRodape
        {
            public string MensagemValidadeLicenca { get; set; }
            public Brush CorFundo { get; set; }
            public Brush CorTexto { get; set; }
            public string MensagemBoleto { get; set; }
            public bool MostrarBoleto { get; set; }
            public bool MostrarLicenca { get; set; }
        }
    }
}
