using System;
using System.Collections.Generic;
using Titanium.Utilitarios;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    public class GerenciadorExclusaoTests
    {
        static string Solicita(object item, params Func<object, string>[] regras)
        {
            var registradas = GerenciadorExclusao.RegrasExclusao;
            GerenciadorExclusao.RegrasExclusao = new List<Func<object, string>>(regras);
            try { return GerenciadorExclusao.SolicitarExclusao(item); }
            finally { GerenciadorExclusao.RegrasExclusao = registradas; }
        }

        [Fact]
        public void CadaRegraQueObjetaEntraNaMensagem()
        {
            var mensagem = Solicita("conta 7",
                item => "O item " + item + " tem lançamentos.",
                item => " ",
                item => "O item está no rateio.");

            Assert.Equal("As seguintes restrições impedem a exclusão do item:\n\nO item conta 7 tem lançamentos.\nO item está no rateio.", mensagem);
        }

        [Fact]
        public void SemObjecaoAExclusaoSegue()
        {
            Assert.Equal("", Solicita("conta 7", item => null, item => ""));
        }
    }
}
