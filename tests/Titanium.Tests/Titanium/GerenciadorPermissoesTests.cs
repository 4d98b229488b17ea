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

        // The users' screen stores a screen's level as NivelPermissaoItem lists it (0 none, 2 "Apenas Visualizar",
        // 3 "Incluir", 4 "Incluir e Alterar", 5 "Visualizar,Incluir,Alterar,Excluir"; ItemCaixaCombinacao, a WPF type's
        // holder, doesn't load under Mono); a check grants what the stored level names and nothing above it.
        [Theory]
        [InlineData('0', 0)]
        [InlineData('2', 1)]
        [InlineData('3', 2)]
        [InlineData('4', 3)]
        [InlineData('5', 4)]
        public void CadaNivelGravadoConcedeOQueNomeia(char gravado, int concedidos)
        {
            var niveis = new[] { TipoPermissao.Visualizar, TipoPermissao.Incluir, TipoPermissao.Alterar, TipoPermissao.Excluir };
            var matriz = new[] { '0', gravado };
            for (var i = 0; i < niveis.Length; i++)
                Assert.True(i < concedidos == GerenciadorPermissoes.PossuiNivel(matriz, Permissoes.Titanium_Ambiente_PontoDeAcessoTL, niveis[i]),
                    gravado + " verificado em " + niveis[i]);
        }
    }
}
