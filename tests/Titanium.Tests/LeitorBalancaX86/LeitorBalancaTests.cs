using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Titanium.Tests.LeitorBalanca
{
    /// <summary>
    /// LeitorBalancaX86.exe started as the PDV starts it, in the PDV's working folder, with
    /// PROGRAMDATA pointing at a temporary folder and a pseudo-terminal playing the scale.
    /// </summary>
    public class LeitorBalancaTests : IDisposable
    {
        readonly string raiz = Path.Combine(Path.GetTempPath(), "leitorbalanca-" + Guid.NewGuid().ToString("N"));
        readonly string programData;
        readonly string pastaPdv;

        public LeitorBalancaTests()
        {
            programData = Path.Combine(raiz, "ProgramData");
            pastaPdv = Path.Combine(raiz, "pdv");
            Directory.CreateDirectory(Path.Combine(programData, "SUPRAPDV"));
            Directory.CreateDirectory(pastaPdv);
        }

        public void Dispose()
        {
            try { Directory.Delete(raiz, true); } catch (IOException) { }
        }

        void GravaIni(string primeiraLinha) =>
            File.WriteAllText(Path.Combine(programData, "SUPRAPDV", "TOLEDO8217.INI"), primeiraLinha + "\r\n");

        string ArquivoPeso => Path.Combine(pastaPdv, "PESO.TXT");

        (int codigo, string erros) Executa(Dictionary<string, string> portas)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LeitorBalancaX86.exe");
            var inicio = new ProcessStartInfo(exe)
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                CreateNoWindow = true,
                UseShellExecute = false,
                WorkingDirectory = pastaPdv,
            };
            inicio.EnvironmentVariables["PROGRAMDATA"] = programData;
            inicio.EnvironmentVariables.Remove("DISPLAY");
            foreach (var porta in portas)
                inicio.EnvironmentVariables[porta.Key] = porta.Value;

            using (var processo = Process.Start(inicio))
            {
                var saida = processo.StandardOutput.ReadToEndAsync();
                var erros = processo.StandardError.ReadToEndAsync();
                if (!processo.WaitForExit(30000))
                {
                    processo.Kill();
                    throw new TimeoutException("LeitorBalancaX86.exe não terminou em 30 s");
                }
                return (processo.ExitCode, erros.Result);
            }
        }

        [Fact]
        public void LeOPesoDaBalancaNaPortaDoIniEGravaEmPesoTxt()
        {
            GravaIni("PORTA:COM3");
            using (var balanca = new BalancaSimulada("01250"))
            {
                var (codigo, erros) = Executa(new Dictionary<string, string> { ["P05_COM3"] = balanca.CaminhoPorta });

                Assert.True(codigo == 0, erros);
                Assert.Equal("01250", File.ReadAllText(ArquivoPeso));
                Assert.Equal(1, balanca.Pedidos);
            }
        }

        [Fact]
        public void CaractereDaPortaNaoNumericoMantemACom1()
        {
            GravaIni("PORTA:COMX");
            using (var balanca = new BalancaSimulada("00480"))
            {
                var (codigo, erros) = Executa(new Dictionary<string, string> { ["P05_COM1"] = balanca.CaminhoPorta });

                Assert.True(codigo == 0, erros);
                Assert.Equal("00480", File.ReadAllText(ArquivoPeso));
            }
        }

        [Fact]
        public void BalancaSemRespostaDesisteEmCincoSegundosSemPesoTxt()
        {
            GravaIni("PORTA:COM2");
            File.WriteAllText(ArquivoPeso, "99999");
            using (var balanca = new BalancaSimulada(null))
            {
                var relogio = Stopwatch.StartNew();
                var (codigo, erros) = Executa(new Dictionary<string, string> { ["P05_COM2"] = balanca.CaminhoPorta });

                Assert.True(codigo == 0, erros);
                Assert.False(File.Exists(ArquivoPeso));
                Assert.InRange(relogio.Elapsed.TotalSeconds, 4.5, 15);
                Assert.True(balanca.Pedidos >= 4);
            }
        }

        // With no INI the program shows a MessageBox; under Mono with no display Windows Forms
        // cannot open one, so the program stops there with an unhandled exception.
        [Fact]
        public void IniAusenteParaNaMensagemSemLerABalanca()
        {
            using (var balanca = new BalancaSimulada("01250"))
            {
                var (codigo, erros) = Executa(new Dictionary<string, string> { ["P05_COM1"] = balanca.CaminhoPorta });

                Assert.NotEqual(0, codigo);
                Assert.Contains("MessageBox.Show", erros);
                Assert.False(File.Exists(ArquivoPeso));
                Assert.Equal(0, balanca.Pedidos);
            }
        }

        // A first line shorter than ten characters has no port character: the default COM1 stays.
        [Fact]
        public void IniComLinhaCurtaMantemACom1()
        {
            GravaIni("COM3");
            using (var balanca = new BalancaSimulada("01250"))
            {
                var (codigo, erros) = Executa(new Dictionary<string, string> { ["P05_COM1"] = balanca.CaminhoPorta });

                Assert.True(codigo == 0, erros);
                Assert.Equal("01250", File.ReadAllText(ArquivoPeso));
            }
        }
    }
}
