/*
 * A flat row shape that RelatorioWindow fills from each geral_veiculo_maquina record and passes as
 * the report's data source.
 */
namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios
{
    /// <summary>
    /// Status holds the expanded text, such as "OCUPADO", and the category holds its name. The year
    /// stays a string and the value defaults to 0.
    /// </summary>
    public class VeiculoMaquinaImobilizadoItem
    {
        public string nomeVeiculoMaquinaImobilizado { get; set; }
        public string placaVeiculoMaquinaImobilizado { get; set; }
        public string modeloVeiculoMaquinaImobilizado { get; set; }
        public string anoVeiculoMaquinaImobilizado { get; set; }
        public string categoriaImobilizado { get; set; }
        public string statusVeiculoMaquinaImobilizado { get; set; }
        public string codigoPatrimonio { get; set; }
        public decimal valorVeiculoMaquinaImobilizado { get; set; }
    } // Fim da classe VeiculoMaquinaImobilizadoItem.
} // Fim do namespace Titanium.Cadastro.VeiculosMaquinasImobilizado.Relatorios.
