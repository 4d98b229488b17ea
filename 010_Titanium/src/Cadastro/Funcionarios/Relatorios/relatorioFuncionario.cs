/*
 * Flat row bound as the report's data source; dates are preformatted strings, empty when absent,
 * and statusFuncionario holds the converted display text.
 */
namespace Titanium.Cadastro.Funcionarios.Relatorios
{
    public class relatorioFuncionario
    {
        public int codiFuncionario { get; set; }
        public string nomeFuncionario { get; set; }
        public string dataAdimissão { get; set; }
        public string dataSaidaFuncionario { get; set; }
        public int codiCargo { get; set; }
        public string nomeCargo { get; set; }
        public decimal salarioFixo { get; set; }
        public string statusFuncionario { get; set; }
    }
}
