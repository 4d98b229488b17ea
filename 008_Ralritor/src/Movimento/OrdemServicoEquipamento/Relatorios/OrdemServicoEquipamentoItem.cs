namespace Ralritor.Movimento.OrdemServicoEquipamento.Relatorios
{
    /// <summary>
    /// One equipment service order as the order list, mirror and ticket reports print it.
    /// </summary>
    public class OrdemServicoEquipamentoItem
    {
        public string numeroOrdemServico { get; set; }
        public string dataHoraOrdemServico { get; set; }
        public string situacaoEntrega { get; set; }
        public string situacaoOrdemServico { get; set; }
        public string nomeCliente { get; set; }
        public decimal valoTotal { get; set; }
        public string nomeAtendente { get; set; }

        public OrdemServicoEquipamentoItem(ralritor_o_s_equipamento ordemServico)
        {
            numeroOrdemServico = ordemServico.codi_o_s_equipamento.ToString();
            dataHoraOrdemServico = (ordemServico.data_ordem_servico.HasValue ? ordemServico.data_ordem_servico.Value.ToShortDateString() + " " : "") + ordemServico.hora_ordem_servico;
            situacaoEntrega = ordemServico.situ_entrega == "A" ? "A Entregar" : "ENTREGUE";
            situacaoOrdemServico = ordemServico.situ_ordem_servico;
            nomeCliente = ordemServico.geral_relacionamento != null ? ordemServico.geral_relacionamento.nome_razao_social : ordemServico.nome_consumidor;
            valoTotal = ordemServico.valo_total ?? 0;
            nomeAtendente = ordemServico.nome_atendente;
        }
    }
}
