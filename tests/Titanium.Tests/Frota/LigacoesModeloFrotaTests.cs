using System;
using System.Linq;
using Frota;
using Xunit;

namespace Titanium.Tests.Estoques
{
    /// <summary>
    /// The model joins the code that the screens write to the link that the lists, searches and reports read:
    /// the fuel entry stores its supplier in codi_fornecedor and its list shows geral_relacionamento.
    /// </summary>
    [Collection("BancoFrota")]
    public class LigacoesModeloFrotaTests
    {
        readonly BancoFrota banco;

        public LigacoesModeloFrotaTests(BancoFrota banco) { this.banco = banco; }

        [Fact]
        public void EntradaCombustivelLeOFornecedorGravadoEmCodiFornecedor()
        {
            banco.Sql("INSERT INTO geral_relacionamento (codi_relacionamento, nome_razao_social, codi_conta_radar, stat_ativo, stat_restricao, stat_checar_debito_online, stat_nf_consumo, stat_usa_credito_outorgado_mt) VALUES (7, 'POSTO BOA VIAGEM', 0, 1, 0, 0, 0, 0)");
            int codigo;
            using (var contexto = banco.Contexto())
            {
                var entrada = new frota_entrada_combustivel { codi_bomba_combustivel = 9, data_entrada_combustivel = new DateTime(2024, 5, 2), codi_fornecedor = 7, qtde_entrada_combustivel = 100 };
                contexto.frota_entrada_combustivel.AddObject(entrada);
                contexto.SaveChanges();
                codigo = entrada.codi_entrada_combustivel;
            }
            using (var contexto = banco.Contexto())
                Assert.Equal("POSTO BOA VIAGEM", contexto.frota_entrada_combustivel.First(p => p.codi_entrada_combustivel == codigo).geral_relacionamento.nome_razao_social);
        }
    }
}
