using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace Titanium.Tests.Recursos
{
    public class RecursosCompiladosTests
    {
        static string Raiz()
        {
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Titanium.sln"))) dir = dir.Parent;
            return dir.FullName;
        }

        // What WPF loads by name when a screen opens ("Parte;component/caminho" of LoadComponent, of a pack URI or of a
        // XAML, and the relative Source/Icon of a XAML) must be in the .g.resources of the built assembly it names, a
        // .xaml as its .baml; else LoadComponent or the XAML throws "cannot locate resource". A relative path that starts
        // with "/" is the program's: every program that ships the part must hold it.
        [Fact]
        public void RecursosQueOsFontesNomeiamEstaoNosAssemblies()
        {
            var raiz = Raiz();
            var pastas = new Dictionary<string, string>();
            var binarios = new Dictionary<string, string>();
            var recursos = new Dictionary<string, HashSet<string>>();
            foreach (var pasta in Directory.GetDirectories(raiz, "0*_*"))
            {
                var nome = Path.GetFileNameWithoutExtension(Directory.GetFiles(pasta, "*.csproj").Single());
                pastas[nome] = pasta;
                binarios[nome] = new[] { ".dll", ".exe" }.Select(e => Path.Combine(pasta, "bin", "Debug", nome + e)).First(File.Exists);
                recursos[nome] = new HashSet<string>();
                using (var fluxo = Assembly.LoadFile(binarios[nome]).GetManifestResourceStream(nome + ".g.resources"))
                    if (fluxo != null)
                        using (var leitor = new ResourceReader(fluxo))
                            foreach (DictionaryEntry item in leitor) recursos[nome].Add((string)item.Key);
            }
            var programas = binarios.Where(b => b.Value.EndsWith(".exe")).ToList();

            var faltam = new List<string>();
            Action<string, string, string> confere = (fonte, parte, caminho) =>
            {
                caminho = Uri.UnescapeDataString(caminho).TrimStart('/').ToLowerInvariant();
                if (caminho.EndsWith(".xaml")) caminho = caminho.Substring(0, caminho.Length - 4) + "baml";
                if (!recursos[parte].Contains(caminho)) faltam.Add(fonte + ": " + parte + " não tem " + caminho);
            };
            foreach (var nome in recursos.Keys)
            {
                var pasta = pastas[nome];
                var fora = XDocument.Load(Path.Combine(pasta, nome + ".csproj")).Descendants().Select(e => (string)e.Attribute("Remove")).Where(r => r != null)
                    .Select(r => Path.GetFullPath(Path.Combine(pasta, r))).ToList();
                var fontes = Directory.GetFiles(pasta, "*.*", SearchOption.AllDirectories)
                    .Where(f => f.EndsWith(".cs") || f.EndsWith(".xaml"))
                    .Where(f => !f.Substring(pasta.Length + 1).StartsWith("bin") && !f.Substring(pasta.Length + 1).StartsWith("obj") && !fora.Contains(f));
                foreach (var fonte in fontes)
                {
                    var relativo = fonte.Substring(pasta.Length + 1).Replace('\\', '/');
                    var texto = File.ReadAllText(fonte);
                    if (texto.IndexOf(";component/", StringComparison.Ordinal) >= 0)
                        foreach (Match m in Regex.Matches(texto, @"([\w.]+);component/([^""'\s<>)]*)"))
                            if (recursos.ContainsKey(m.Groups[1].Value) && !m.Groups[2].Value.EndsWith("/"))
                                confere(relativo, m.Groups[1].Value, m.Groups[2].Value);
                    if (!fonte.EndsWith(".xaml")) continue;
                    foreach (Match m in Regex.Matches(texto, @"\b(?:Source|Icon|ImageSource|UriSource)=""([^""{:;]+)"""))
                    {
                        var caminho = new Uri(new Uri("http://x/" + relativo), m.Groups[1].Value.Replace('\\', '/')).AbsolutePath;
                        if (!m.Groups[1].Value.StartsWith("/"))
                            confere(relativo, nome, caminho);
                        else
                            foreach (var programa in programas.Where(p => p.Key == nome || File.Exists(Path.Combine(Path.GetDirectoryName(p.Value), nome + ".dll"))))
                                confere(relativo, programa.Key, caminho);
                    }
                }
            }
            Assert.True(faltam.Count == 0, string.Join("\n", faltam));
        }
    }
}
