using System.Collections.Generic;
using Titanium.Cadastro.ContaOperacional;
using Xunit;

namespace Titanium.Tests.Utilitarios
{
    /// <summary>
    /// A new account of the chart as the account screen completes it before saving (its AntesDeGravar).
    /// </summary>
    public class GerenciadorContaOperacionalTests
    {
        [Fact]
        public void ContaNovaTomaNumeroCodigoENaturezaSobAConta()
        {
            var gerenciador = new GerenciadorContaOperacional(new List<cash_conta_operacional>
            {
                new cash_conta_operacional { nume_nivel_primeiro = 1, nume_nivel_segundo = 0, nume_nivel_terceiro = 0, tipo_natureza_conta = "R" },
                new cash_conta_operacional { nume_nivel_primeiro = 1, nume_nivel_segundo = 4, nume_nivel_terceiro = 0, tipo_natureza_conta = "R" },
                new cash_conta_operacional { nume_nivel_primeiro = 1, nume_nivel_segundo = 1, nume_nivel_terceiro = 7, tipo_natureza_conta = "R" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 0, nume_nivel_terceiro = 0, tipo_natureza_conta = "D" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 0, tipo_natureza_conta = "D" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 2, nume_nivel_terceiro = 0, tipo_natureza_conta = "D" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, tipo_natureza_conta = "D" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 3, tipo_natureza_conta = "D" },
                new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 7, tipo_natureza_conta = "D" },
            });
            // As the screen leaves them: a new second level under 2, a new third under 2.1 (its third cleared),
            // a fourth under 2.1.01 numbered by the third level's combo.
            var segundo = new cash_conta_operacional { nume_nivel_primeiro = 2 };
            var terceiro = new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = null };
            var quarto = new cash_conta_operacional { nume_nivel_primeiro = 2, nume_nivel_segundo = 1, nume_nivel_terceiro = 1, nume_nivel_quarto = 8 };

            gerenciador.CompletaNovaConta(segundo, 2);
            gerenciador.CompletaNovaConta(terceiro, 3);
            gerenciador.CompletaNovaConta(quarto, 4);

            Assert.Equal(new object[] { (short?)3, "2.3", "D" }, new object[] { segundo.nume_nivel_segundo, segundo.nume_codigo_extendido, segundo.tipo_natureza_conta });
            Assert.Equal(new object[] { (short?)4, "2.1.04", "D" }, new object[] { terceiro.nume_nivel_terceiro, terceiro.nume_codigo_extendido, terceiro.tipo_natureza_conta });
            Assert.Equal(new object[] { (short)8, "2.1.01.0008", "D" }, new object[] { quarto.nume_nivel_quarto, quarto.nume_codigo_extendido, quarto.tipo_natureza_conta });
        }
    }
}
