/*
 * Holds one weighing ticket with every value already formatted as text. GeradorTicketPesagem fills
 * it, and it becomes the single row of the ticket report's data source.
 */
namespace Titanium.Movimento.Pesagem.Relatorios
{
    public class TicketPesagemItem
    {
        public string CodigoPesagem;
        public string DataHoraEntrada;
        public string DataHoraSaida;
        public string Operacao;
        public string ProdutoCarga;
        public string OrigemCarga;
        public string DestinoCarga;
        public string Observacao;

        public string ProprietarioCaminhao;
        public string ProprietarioCaminhaoCpf;
        public string ProprietarioCaminhaoEndereco;

        public string MotoristaNome;
        public string MotoristaCpf;
        public string MotoristaRg;
        public string PlacaCaminhao;

        /// <summary>
        /// Weight and percentage fields carry their right-alignment padding, so the report prints
        /// them as given.
        /// </summary>
        public string PesoBruto;
        public string PesoTaraVeiculo;
        public string PesoLiquidoCarga;

        public string PesoLiquidoSeco;
        public string PercAvariado;
        public string PercImpureza;
        public string PercUmidade;
        public string PesoDescontoAvariado;
        public string PesoDescontoImpureza;
        public string PesoDescontoUmidade;
        public string PesoTotalDescontado;
    }
}
