using CrystalDecisions.CrystalReports.Engine;

namespace Ralritor.Movimento.Venda.Relatorios
{
    /// <summary>Typed wrapper over VendasPorLancamento.rpt: vendas por ordem de lançamento, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorLancamento : ReportClass
    {
        public override string ResourceName { get { return "VendasPorLancamento.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorLancamento.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorVendedor.rpt: vendas agrupadas por vendedor, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorVendedor : ReportClass
    {
        public override string ResourceName { get { return "VendasPorVendedor.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorVendedor.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorFormaPagtoEVendedor.rpt: vendas por forma de pagamento, totalizadas por vendedor, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorFormaPagtoEVendedor : ReportClass
    {
        public override string ResourceName { get { return "VendasPorFormaPagtoEVendedor.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorFormaPagtoEVendedor.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorFormaPagtoEMeioPagamento.rpt: vendas por forma de pagamento, totalizadas por meio de pagamento, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorFormaPagtoEMeioPagamento : ReportClass
    {
        public override string ResourceName { get { return "VendasPorFormaPagtoEMeioPagamento.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorFormaPagtoEMeioPagamento.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendaPorCaixa.rpt: vendas totalizadas por caixa diário, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendaPorCaixa : ReportClass
    {
        public override string ResourceName { get { return "VendaPorCaixa.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendaPorCaixa.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorDepartamentoProduto.rpt: vendas por departamento e produto, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorDepartamentoProduto : ReportClass
    {
        public override string ResourceName { get { return "VendasPorDepartamentoProduto.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorDepartamentoProduto.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorSecao.rpt: vendas por vendedor e seção, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorSecao : ReportClass
    {
        public override string ResourceName { get { return "VendasPorSecao.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorSecao.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorMeioPagamento.rpt: vendas por meio de pagamento, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorMeioPagamento : ReportClass
    {
        public override string ResourceName { get { return "VendasPorMeioPagamento.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorMeioPagamento.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over RankingVendasLucroBruto.rpt: ranking de vendas, lucro bruto e margem de contribuição, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class RankingVendasLucroBruto : ReportClass
    {
        public override string ResourceName { get { return "RankingVendasLucroBruto.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.RankingVendasLucroBruto.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over RecebimentosPorDepartamento.rpt: recebimentos de contas das vendas a prazo, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class RecebimentosPorDepartamento : ReportClass
    {
        public override string ResourceName { get { return "RecebimentosPorDepartamento.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.RecebimentosPorDepartamento.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over ComissoesSobreVendas.rpt: comissões sobre vendas, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class ComissoesSobreVendas : ReportClass
    {
        public override string ResourceName { get { return "ComissoesSobreVendas.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.ComissoesSobreVendas.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasPorCliente.rpt: vendas agrupadas por cliente, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasPorCliente : ReportClass
    {
        public override string ResourceName { get { return "VendasPorCliente.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasPorCliente.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over VendasCanceladas.rpt: vendas canceladas por vendedor, listed by the sales report window (RelatorioWindowAsync).</summary>
    public class VendasCanceladas : ReportClass
    {
        public override string ResourceName { get { return "VendasCanceladas.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.VendasCanceladas.rpt"; } set { } }
    }

    /// <summary>Typed wrapper over Portaria205DetranMT.rpt: vendas e NFs de placas e tarjetas (Portaria 205/2015 DETRAN/MT), listed by the sales report window (RelatorioWindowAsync).</summary>
    public class Portaria205DetranMT : ReportClass
    {
        public override string ResourceName { get { return "Portaria205DetranMT.rpt"; } set { } }
        public override bool NewGenerator { get { return true; } set { } }
        public override string FullResourceName { get { return "Ralritor.Movimento.Venda.Relatorios.Portaria205DetranMT.rpt"; } set { } }
    }
}
