using System;
using System.IO;
using System.Reflection;
using Xunit;

namespace Titanium.Tests.LeitorBalanca
{
    /// <summary>
    /// A 64-bit PDV starts LeitorBalancaX86.exe from its own exe's folder (SelecaoItemVendaPdv): the PDV's build
    /// puts it there, 32-bit for the P05.dll driver on Windows, with libP05.so outside Windows.
    /// </summary>
    public class LeitorBalancaAoLadoDoPdvTests
    {
        [Fact]
        public void BuildDoPdvPoeOLeitorDaBalancaAoLadoDoExe()
        {
            var pastaTestes = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            var pastaPdv = Path.GetFullPath(Path.Combine(pastaTestes, "..", "..", "..", "..", "009_RalritorPdvTitanium", "bin", Path.GetFileName(pastaTestes)));
            var leitor = Path.Combine(pastaPdv, "LeitorBalancaX86.exe");

            Assert.True(File.Exists(Path.Combine(pastaPdv, "RalritorPdvTitanium.exe")), pastaPdv);
            Assert.True(File.Exists(leitor), leitor);
            Assert.Equal(ProcessorArchitecture.X86, AssemblyName.GetAssemblyName(leitor).ProcessorArchitecture);
            Assert.True(File.Exists(leitor + ".config"));
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                Assert.True(File.Exists(Path.Combine(pastaPdv, "libP05.so")));
        }
    }
}
