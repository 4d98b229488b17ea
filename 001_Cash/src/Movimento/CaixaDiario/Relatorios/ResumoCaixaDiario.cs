/*
 * Gathers one cash register session into a single record: register and movement identifiers,
 * opening and closing times and users, a list of sold items, and decimal amounts grouped as
 * inflows, outflows, sales by payment type and account receipts by payment type. Callers fill the
 * component values through plain setters that do no checking, so negative or inconsistent amounts
 * are accepted and flow into the sums. Five Calcula methods then store totals by adding those
 * components. Totals are not recomputed on read, so they go stale whenever a component changes
 * afterwards. CalculaSaldoFinal reads TotalEntradas and TotalSaidas, so CalculaTotalEntradas and
 * CalculaTotalSaidas must run before it.
 */
using System;
using System.Collections.Generic;



namespace Cash.Movimento.CaixaDiario.Relatorios
{
    //Essa classe Resumo caixa diario armazena os dados do Caixa em um unico registro, para passarmos para a proxima tela
    //ou armazenarmos para pesquisa no futuro
    public class ResumoCaixaDiario
    {

        /// <summary>
        /// Public field with no initializer, so it stays null until a caller assigns a list; code
        /// that reads it must assign a list first or check for null.
        /// </summary>
        public List<TicketVendaItem> TicketVendaItemLista;

        private string codiCaixa;

        private string nomeCaixa;

        private string numeroMovimento;

        private DateTime dataHoraAbertura;

        private DateTime dataHoraFechamento;

        private string nomeUsuarioAbertura;

        private string nomeUsuarioFechamento;

        private DateTime dataHoraResumo;

        private DateTime dataMovimentoCaixaUnico;

        /// <summary>
        /// Starting amount for CalculaSaldoFinal; it is added there on its own and is not one of
        /// the terms of TotalEntradas.
        /// </summary>
        private decimal saldoInicial;

        /// <summary>
        /// Only stored and exposed; no method in this class reads it, so it has no effect on any
        /// total.
        /// </summary>
        private bool movimentoAnteriorAberto;

        private short codigoBancoPix;

        private decimal trocoAberturaCaixa;

        private decimal suprimentosCaixa;

        private decimal outrasEntradasManual;

        /// <summary>
        /// Cash sales counted as an inflow of the drawer. It is a separate field from
        /// vendaDinheiro, which feeds TotalVendas; the class never copies one into the other, so a
        /// caller that wants both reports filled must set both.
        /// </summary>
        private decimal vendasDinheiro;

        private decimal recebimDiferencaTroca;

        /// <summary>
        /// Feeds TotalEntradas; it is independent of recebtoContaDinheiro, which feeds
        /// TotalRecebtoContas instead, and nothing here keeps the two equal.
        /// </summary>
        private decimal recebimContasDinheiro;

        private decimal entradaTransFinanceiras;

        private decimal estornoSaidas;

        private decimal totalEntradas;

        private decimal entradaCreditoCliente;

        /// <summary>
        /// None of the Calcula methods adds the four change amounts (cheque or Pix change paid in
        /// cash or as vale haver), so they are stored for reporting only and never move SaldoFinal.
        /// </summary>
        private decimal trocoDeChequeEmDinheiro;

        private decimal trocoDeChequeEmValeHaver;

        private decimal trocoDePixEmDinheiro;

        private decimal trocoDePixEmValeHaver;

        private decimal pagamentoContasNP;

        private decimal pagamentoContasProv;

        private decimal pagamentoDiferencaTroca;

        private decimal sangriasRemessas;

        private decimal saidaTransFinanceiras;

        private decimal estornoEntradas;

        private decimal totalSaidas;

        private decimal saldoFinal;

        private decimal vendaDinheiro;

        private decimal vendaCartaoCreditoMaq;

        private decimal vendaCartaoCreditoTef;

        private decimal vendaCartaoDebitoMaq;

        private decimal vendaCartaoDebitoTef;

        private decimal vendaChequeAVista;

        private decimal vendaChequePrazo;

        private decimal vendaCredBancoCaixa;

        private decimal vendaPix;

        private decimal vendaAprazoCredLoja;

        private decimal vendaValeHaver;

        /// <summary>
        /// Not among the terms summed by CalculaTotalVendasMovimentos, so a value here does not
        /// change TotalVendas.
        /// </summary>
        private decimal vendaTrocaDevolucao;

        private decimal vendaValeAlimentacao;

        private decimal vendaValePresente;

        private decimal vendaValeCombustivel;

        private decimal vendaCreditoCliente;

        private decimal totalVendas;

        private decimal recebtoContaDinheiro;

        private decimal recebtoContaCartaoCreditoMaq;

        private decimal recebtoContaCartaoCreditoTef;

        private decimal recebtoContaCartaoDebitoMaq;

        private decimal recebtoContaCartaoDebitoTef;

        private decimal recebtoContaChequeAVista;

        private decimal recebtoContaChequePrazo;

        private decimal recebtoCredBancoCaixa;

        private decimal recebtoContaAprazoCredLoja;

        private decimal recebtoContaValeHaver;

        /// <summary>
        /// Not among the terms summed by CalculaTotalRecebtoContas, so it does not change
        /// TotalRecebtoContas.
        /// </summary>
        private decimal recebtoContaTrocaDevolucao;

        private decimal recebtoContaValeAlimentacao;

        private decimal recebtoContaValePresente;

        private decimal recebtoContaValeCombustivel;

        private decimal recebtoContaCreditoCliente;

        private decimal totalRecebtoContas;

        public string CodiCaixa
        {
            get { return codiCaixa; }
            set { codiCaixa = value; }
        }
        public string NomeCaixa
        {
            get { return nomeCaixa; }
            set { nomeCaixa = value; }
        }
        public string NumeroMovimento
        {
            get { return numeroMovimento; }
            set { numeroMovimento = value; }
        }
        /// <summary>
        /// A DateTime that was never set holds DateTime.MinValue, not null, so a consumer cannot
        /// tell an unset opening time from an empty one by a null check.
        /// </summary>
        public DateTime DataHoraAbertura
        {
            get { return dataHoraAbertura; }
            set { dataHoraAbertura = value; }
        }
        public DateTime DataHoraFechamento
        {
            get { return dataHoraFechamento; }
            set { dataHoraFechamento = value; }
        }
        public string NomeUsuarioAbertura
        {
            get { return nomeUsuarioAbertura; }
            set { nomeUsuarioAbertura = value; }
        }
        public string NomeUsuarioFechamento
        {
            get { return nomeUsuarioFechamento; }
            set { nomeUsuarioFechamento = value; }
        }
        public DateTime DataHoraResumo
        {
            get { return dataHoraResumo; }
            set { dataHoraResumo = value; }
        }
        public DateTime DataMovimentoCaixaUnico
        {
            get { return dataMovimentoCaixaUnico; }
            set { dataMovimentoCaixaUnico = value; }
        }
        public decimal SaldoInicial
        {
            get { return saldoInicial; }
            set { saldoInicial = value; }
        }
        public bool MovimentoAnteriorAberto
        {
            get { return movimentoAnteriorAberto; }
            set { movimentoAnteriorAberto = value; }
        }
        public short CodigoBancoPix
        {
            get { return codigoBancoPix; }
            set { codigoBancoPix = value; }
        }


        //Entradas
        public decimal TrocoAberturaCaixa
        {
            get { return trocoAberturaCaixa; }
            set { trocoAberturaCaixa = value; }
        }
        public decimal SuprimentosCaixa
        {
            get { return suprimentosCaixa; }
            set { suprimentosCaixa = value; }
        }
        public decimal OutrasEntradasManual
        {
            get { return outrasEntradasManual; }
            set { outrasEntradasManual = value; }
        }
        public decimal VendasDinheiro
        {
            get { return vendasDinheiro; }
            set { vendasDinheiro = value; }
        }
        public decimal RecebimDiferencaTroca
        {
            get { return recebimDiferencaTroca; }
            set { recebimDiferencaTroca = value; }
        }
        public decimal RecebimContasDinheiro
        {
            get { return recebimContasDinheiro; }
            set { recebimContasDinheiro = value; }
        }
        public decimal EntradaTransFinanceiras
        {
            get { return entradaTransFinanceiras; }
            set { entradaTransFinanceiras = value; }
        }
        public decimal EstornoSaidas
        {
            get { return estornoSaidas; }
            set { estornoSaidas = value; }
        }
        /// <summary>
        /// A value set directly here is overwritten the next time CalculaTotalEntradas runs; until
        /// then CalculaSaldoFinal uses whatever was set.
        /// </summary>
        public decimal TotalEntradas
        {
            get { return totalEntradas; }
            set { totalEntradas = value; }
        }

        //Referente ao crédito do cliente;
        public decimal EntradaCreditoCliente
        {
            get { return entradaCreditoCliente; }
            set { entradaCreditoCliente = value; }
        }

        //Referente ao Troco de cheque 
        public decimal TrocoDeChequeEmDinheiro
        {
            get { return trocoDeChequeEmDinheiro; }
            set { trocoDeChequeEmDinheiro = value; }
        }
        public decimal TrocoDeChequeEmValeHaver
        {
            get { return trocoDeChequeEmValeHaver; }
            set { trocoDeChequeEmValeHaver = value; }
        }

        //Referente ao Troco de pix 
        public decimal TrocoDePixEmDinheiro
        {
            get { return trocoDePixEmDinheiro; }
            set { trocoDePixEmDinheiro = value; }
        }
        public decimal TrocoDePixEmValeHaver
        {
            get { return trocoDePixEmValeHaver; }
            set { trocoDePixEmValeHaver = value; }
        }


        //Saidas
        public decimal PagamentoContasNP
        {
            get { return pagamentoContasNP; }
            set { pagamentoContasNP = value; }
        }
        public decimal PagamentoContasProv
        {
            get { return pagamentoContasProv; }
            set { pagamentoContasProv = value; }
        }
        public decimal PagamentoDiferencaTroca
        {
            get { return pagamentoDiferencaTroca; }
            set { pagamentoDiferencaTroca = value; }
        }
        public decimal SangriasRemessas
        {
            get { return sangriasRemessas; }
            set { sangriasRemessas = value; }
        }
        public decimal SaidaTransFinanceiras
        {
            get { return saidaTransFinanceiras; }
            set { saidaTransFinanceiras = value; }
        }
        public decimal EstornoEntradas
        {
            get { return estornoEntradas; }
            set { estornoEntradas = value; }
        }
        public decimal TotalSaidas
        {
            get { return totalSaidas; }
            set { totalSaidas = value; }
        }


        /// <summary>
        /// Meaningful only after CalculaTotalEntradas, CalculaTotalSaidas and CalculaSaldoFinal
        /// have run, in that order, once every component has been filled.
        /// </summary>
        public decimal SaldoFinal
        {
            get { return saldoFinal; }
            set { saldoFinal = value; }
        }


        //Referentes aos Vendas
        public decimal VendaDinheiro
        {
            get { return vendaDinheiro; }
            set { vendaDinheiro = value; }
        }
        public decimal VendaCartaoCreditoMaq
        {
            get { return vendaCartaoCreditoMaq; }
            set { vendaCartaoCreditoMaq = value; }
        }
        public decimal VendaCartaoCreditoTef
        {
            get { return vendaCartaoCreditoTef; }
            set { vendaCartaoCreditoTef = value; }
        }
        public decimal VendaCartaoDebitoMaq
        {
            get { return vendaCartaoDebitoMaq; }
            set { vendaCartaoDebitoMaq = value; }
        }
        public decimal VendaCartaoDebitoTef
        {
            get { return vendaCartaoDebitoTef; }
            set { vendaCartaoDebitoTef = value; }
        }
        public decimal VendaChequeAVista
        {
            get { return vendaChequeAVista; }
            set { vendaChequeAVista = value; }
        }
        public decimal VendaChequePrazo
        {
            get { return vendaChequePrazo; }
            set { vendaChequePrazo = value; }
        }
        public decimal VendaCredBancoCaixa
        {
            get { return vendaCredBancoCaixa; }
            set { vendaCredBancoCaixa = value; }
        }
        public decimal VendaPix
        {
            get { return vendaPix; }
            set { vendaPix = value; }
        }
        public decimal VendaAprazoCredLoja
        {
            get { return vendaAprazoCredLoja; }
            set { vendaAprazoCredLoja = value; }
        }
        public decimal VendaValeHaver
        {
            get { return vendaValeHaver; }
            set { vendaValeHaver = value; }
        }
        public decimal VendaTrocaDevolucao
        {
            get { return vendaTrocaDevolucao; }
            set { vendaTrocaDevolucao = value; }
        }
        public decimal VendaValeAlimentacao
        {
            get { return vendaValeAlimentacao; }
            set { vendaValeAlimentacao = value; }
        }
        public decimal VendaValePresente
        {
            get { return vendaValePresente; }
            set { vendaValePresente = value; }
        }
        public decimal VendaValeCombustivel
        {
            get { return vendaValeCombustivel; }
            set { vendaValeCombustivel = value; }
        }
        public decimal VendaCreditoCliente
        {
            get { return vendaCreditoCliente; }
            set { vendaCreditoCliente = value; }
        }
        /// <summary>
        /// Reported separately from the drawer balance: TotalVendas does not enter
        /// CalculaSaldoFinal, so card, Pix or cheque sales never change SaldoFinal.
        /// </summary>
        public decimal TotalVendas
        {
            get { return totalVendas; }
            set { totalVendas = value; }
        }

        //Referentes aos Recebimento de contas   
        public decimal RecebtoContaDinheiro
        {
            get { return recebtoContaDinheiro; }
            set { recebtoContaDinheiro = value; }
        }
        public decimal RecebtoContaCartaoCreditoMaq
        {
            get { return recebtoContaCartaoCreditoMaq; }
            set { recebtoContaCartaoCreditoMaq = value; }
        }
        public decimal RecebtoContaCartaoCreditoTef
        {
            get { return recebtoContaCartaoCreditoTef; }
            set { recebtoContaCartaoCreditoTef = value; }
        }
        public decimal RecebtoContaCartaoDebitoMaq
        {
            get { return recebtoContaCartaoDebitoMaq; }
            set { recebtoContaCartaoDebitoMaq = value; }
        }
        public decimal RecebtoContaCartaoDebitoTef
        {
            get { return recebtoContaCartaoDebitoTef; }
            set { recebtoContaCartaoDebitoTef = value; }
        }
        public decimal RecebtoContaChequeAVista
        {
            get { return recebtoContaChequeAVista; }
            set { recebtoContaChequeAVista = value; }
        }
        public decimal RecebtoContaChequePrazo
        {
            get { return recebtoContaChequePrazo; }
            set { recebtoContaChequePrazo = value; }
        }
        public decimal RecebtoCredBancoCaixa
        {
            get { return recebtoCredBancoCaixa; }
            set { recebtoCredBancoCaixa = value; }
        }
        public decimal RecebtoContaAprazoCredLoja
        {
            get { return recebtoContaAprazoCredLoja; }
            set { recebtoContaAprazoCredLoja = value; }
        }
        public decimal RecebtoContaValeHaver
        {
            get { return recebtoContaValeHaver; }
            set { recebtoContaValeHaver = value; }
        }
        public decimal RecebtoContaTrocaDevolucao
        {
            get { return recebtoContaTrocaDevolucao; }
            set { recebtoContaTrocaDevolucao = value; }
        }
        public decimal RecebtoContaValeAlimentacao
        {
            get { return recebtoContaValeAlimentacao; }
            set { recebtoContaValeAlimentacao = value; }
        }
        public decimal RecebtoContaValePresente
        {
            get { return recebtoContaValePresente; }
            set { recebtoContaValePresente = value; }
        }
        public decimal RecebtoContaValeCombustivel
        {
            get { return recebtoContaValeCombustivel; }
            set { recebtoContaValeCombustivel = value; }
        }
        public decimal RecebtoContaCreditoCliente
        {
            get { return recebtoContaCreditoCliente; }
            set { recebtoContaCreditoCliente = value; }
        }
        public decimal TotalRecebtoContas
        {
            get { return totalRecebtoContas; }
            set { totalRecebtoContas = value; }
        }





        /// <summary>
        /// Adds nine inflow fields, including EntradaCreditoCliente. Unset fields are decimal zero
        /// and add nothing. For example, TrocoAberturaCaixa 100 plus SuprimentosCaixa 50 plus
        /// VendasDinheiro 300, with the rest zero, stores 450. Decimal addition throws
        /// OverflowException if the sum leaves the decimal range.
        /// </summary>
        public void CalculaTotalEntradas()
        {
            TotalEntradas = TrocoAberturaCaixa + SuprimentosCaixa + OutrasEntradasManual + VendasDinheiro + RecebimDiferencaTroca + RecebimContasDinheiro + EntradaTransFinanceiras + EstornoSaidas + EntradaCreditoCliente;
        }


        /// <summary>
        /// Adds the six outflow fields. For example, SangriasRemessas 200 plus PagamentoContasNP
        /// 30, with the rest zero, stores 230.
        /// </summary>
        public void CalculaTotalSaidas()
        {
            TotalSaidas = PagamentoContasNP + PagamentoContasProv + PagamentoDiferencaTroca + SangriasRemessas + SaidaTransFinanceiras + EstornoEntradas;
        }


        /// <summary>
        /// Uses the stored totals rather than recomputing them, so with stale or never-computed
        /// totals the result is wrong without any error. Continuing the examples above,
        /// SaldoInicial 0 plus 450 minus 230 gives 220. A result below zero is stored as it is.
        /// </summary>
        public void CalculaSaldoFinal()

        {
            SaldoFinal = SaldoInicial + TotalEntradas - TotalSaidas;
        }
        /// <summary>
        /// Adds fifteen sale fields by payment type: cash, debit and credit cards (machine and
        /// TEF), cheques (on sight and term), bank credit, Pix, store credit, the four vale kinds
        /// and customer credit. For example, VendaDinheiro 300 plus VendaPix 120 stores 420. It
        /// touches no inflow, outflow or balance field.
        /// </summary>
        public void CalculaTotalVendasMovimentos()
        {
            TotalVendas = VendaDinheiro + VendaCartaoDebitoMaq + VendaCartaoDebitoTef + VendaCartaoCreditoMaq + VendaCartaoCreditoTef + VendaChequeAVista + VendaChequePrazo + VendaCredBancoCaixa + VendaPix + VendaAprazoCredLoja + VendaValeHaver + VendaValeAlimentacao + VendaValePresente + VendaValeCombustivel + VendaCreditoCliente;
        }
        /// <summary>
        /// Adds fourteen account receipt fields. It mirrors the sales sum, but there is no Pix
        /// receipt field to include. For example, RecebtoContaDinheiro 80 plus
        /// RecebtoContaCartaoDebitoTef 40 stores 120.
        /// </summary>
        public void CalculaTotalRecebtoContas()
        {
            TotalRecebtoContas = RecebtoContaDinheiro + RecebtoContaCartaoDebitoMaq + RecebtoContaCartaoDebitoTef + RecebtoContaCartaoCreditoMaq + RecebtoContaCartaoCreditoTef + RecebtoContaChequeAVista + RecebtoContaChequePrazo + RecebtoCredBancoCaixa + RecebtoContaAprazoCredLoja + RecebtoContaValeHaver + RecebtoContaValeAlimentacao + RecebtoContaValePresente + RecebtoContaValeCombustivel + RecebtoContaCreditoCliente;
        }
    }

}
