using System;
using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    public class GerenciadorPermissoesTests
    {
        // The programs register these enums (Login.AdicionaPermissoes) and the login saves one matrix per enum for the
        // user (InicializaPermissoes: the row named after the system, one character per member). Every permission,
        // whatever its own prefix, is saved and read in that matrix, at a position the matrix holds.
        [Theory]
        [InlineData(typeof(Titanium.Permissoes), "Titanium")]
        [InlineData(typeof(Cash.Permissoes), "Cash")]
        [InlineData(typeof(Frota.Permissoes), "Frota")]
        [InlineData(typeof(Ralritor.Permissoes), "Ralritor")]
        [InlineData(typeof(Dalvatec.Permissoes), "Dalvatec")]
        public void CadaPermissaoFicaNaMatrizDoSeuSistema(Type permissoes, string sistema)
        {
            int tamanho = Enum.GetValues(permissoes).Length;
            foreach (Enum permissao in Enum.GetValues(permissoes))
            {
                Assert.True(GerenciadorPermissoes.ObterSistema(permissao) == sistema, permissao + " lida na matriz " + GerenciadorPermissoes.ObterSistema(permissao));
                Assert.InRange(Convert.ToInt32(permissao), 1, tamanho);
            }
        }
    }
}
