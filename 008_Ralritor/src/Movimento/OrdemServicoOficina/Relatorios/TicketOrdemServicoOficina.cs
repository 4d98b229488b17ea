/*
 * Turns one workshop service order entity into a print-ready ticket whose fields are mostly
 * preformatted strings, filled once in the constructor and then only read. A company parameter
 * picks the branch: in aeronautical mode it fills the aircraft, engine and propeller fields and
 * the ANAC-style number, and otherwise it looks up the customer's vehicle for a single label.
 * Customer, seller, payment method, totals, item rows, a 15-row service table and an installment
 * text block follow. The order's related records are read through its navigation properties, with
 * extra lookups through new RalritorEntidades contexts built from Login.ConexaoStringRalritor.
 */
using Cash.Utilitarios;
using Cash;
using Titanium;
using Titanium.Utilitarios;
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Linq;

namespace Ralritor.Movimento.OrdemServicoOficina.Relatorios
{
    /// <summary>
    /// Flat data holder for the ticket report. Every field is public and set only by the
    /// constructor. ValorProdutos and ValorServicos stay decimal, while the other values are stored
    /// already formatted as text.
    /// </summary>
    public class TicketOrdemServicoOficina
    {
        public string CodigoOrdemServicoOficina;
        public string idAeronaveVeiculo;
        public string prefixoAeronave;
        public string fabrAeronaveVeiculo;
        public string modeAeronaveVeiculo;
        public string seriAeronaveVeiculo;
        public string fabrMotor1;
        public string modeMotor1;
        public string seriMotor1;
        public string fabrHelice1;
        public string modeHelice1;
        public string seriHelice1;
        public string fabrMotor2;
        public string modeMotor2;
        public string seriMotor2;
        public string fabrHelice2;
        public string modeHelice2;
        public string seriHelice2;
        public string NomeCliente;
        public string NumeCpfCnpj;
        public string NumeRgIe;
        public string enderecoCliente;
        public string endeCepCliente;
        public string municipioCliente;
        public string telefoneCliente;
        public string FormaPagamento;
        public string DataHoraOrdemServicoOficina;
        public string NumeroOsAnac;
        public string NomeVendedor;
        public string Observacao;
        public string ValorBruto;
        public string ValorDesconto;
        public string PercDesconto;
        public string ValorLiquido;
        public string Situacao;
        public string Parcelas;
        public string ValorPago;
        public decimal ValorProdutos;
        public decimal ValorServicos;
        /// <summary>
        /// Holds the viaImpressao argument unchanged, so the same order can be printed with a
        /// different copy label each time.
        /// </summary>
        public string departamentoVia;

        /// <summary>
        /// Item rows, numbered in one sequence across unregistered items followed by registered
        /// items.
        /// </summary>
        public List<TicketOrdemServicoOficinaItem> EspelhoOrdemServicoOficinaItemLista;
        /// <summary>
        /// Service rows to execute, padded with blank numbered rows up to 15 entries.
        /// </summary>
        public List<TicketOrdemServicoOficinaServicoExecutar> EspelhoOrdemServicoOficinaServicoExecutarLista;

        /// <summary>
        /// Builds the whole ticket from an order. It requires data_ordem_servico_oficina to have a
        /// value, because .Value is read on it without a check. It also requires
        /// geral_relacionamento to be loaded and non-null, since it is dereferenced on every path.
        /// viaImpressao defaults to an empty string.
        /// </summary>
        public TicketOrdemServicoOficina(ralritor_o_s_oficina OrdemServicoOficina, string viaImpressao = "")
        {
            // Starts empty so the field is never null, even in non-aeronautical mode or when the
            // order has no ANAC number.
            NumeroOsAnac = "";

            // Compares the company's parameter value with "S". Any other value, including a
            // missing one, falls to the vehicle branch.
            if (GerenciadorParametros.ObterParametro(Login.EmpresaRegistrada, Parametros.E_UTILIZA_ORDEM_DE_SERVICO_OFICINA_AERONAUTICA_SN) == "S")
            {
                // A positive annual number is shown with the order's year, for example 42 becomes
                // "42/" followed by that year. Otherwise the plain order code is used.
                this.CodigoOrdemServicoOficina = OrdemServicoOficina.nume_o_s_anual > 0 ? OrdemServicoOficina.nume_o_s_anual.ToString() + "/" + OrdemServicoOficina.data_ordem_servico_oficina.Value.Year : OrdemServicoOficina.codi_ordem_servico_oficina.ToString();
                
                // Aircraft fields are filled only when an aircraft code is present. Otherwise they
                // remain null rather than empty.
                if (!GerenciadorObjetos.EstaNuloOuZero(OrdemServicoOficina.codi_aeronave))
                {
                    this.prefixoAeronave = OrdemServicoOficina.ralritor_aeronave.pref_aeronave ?? "";
                    this.idAeronaveVeiculo = "Aeronave:" + OrdemServicoOficina.ralritor_aeronave.pref_aeronave ?? "";
                    this.fabrAeronaveVeiculo = OrdemServicoOficina.ralritor_aeronave.fabr_aeronave ?? "";
                    this.modeAeronaveVeiculo = OrdemServicoOficina.ralritor_aeronave.mode_aeronave ?? "";
                    this.seriAeronaveVeiculo = OrdemServicoOficina.ralritor_aeronave.seri_aeronave ?? "";
                    this.fabrMotor1 = OrdemServicoOficina.ralritor_aeronave.fabr_motor_1 ?? "";
                    this.modeMotor1 = OrdemServicoOficina.ralritor_aeronave.mode_motor_1 ?? "";
                    this.seriMotor1 = OrdemServicoOficina.ralritor_aeronave.seri_motor_1 ?? "";
                    this.fabrHelice1 = OrdemServicoOficina.ralritor_aeronave.fabr_helice_1 ?? "";
                    this.modeHelice1 = OrdemServicoOficina.ralritor_aeronave.mode_helice_1 ?? "";
                    this.seriHelice1 = OrdemServicoOficina.ralritor_aeronave.seri_helice_1 ?? "";
                    this.fabrMotor2 = OrdemServicoOficina.ralritor_aeronave.fabr_motor_2 ?? "";
                    this.modeMotor2 = OrdemServicoOficina.ralritor_aeronave.mode_motor_2 ?? "";
                    this.seriMotor2 = OrdemServicoOficina.ralritor_aeronave.seri_motor_2 ?? "";
                    this.fabrHelice2 = OrdemServicoOficina.ralritor_aeronave.fabr_helice_2 ?? "";
                    this.modeHelice2 = OrdemServicoOficina.ralritor_aeronave.mode_helice_2 ?? "";
                    this.seriHelice2 = OrdemServicoOficina.ralritor_aeronave.seri_helice_2 ?? "";
                }

                // The number is padded with zeros to three digits, for example 7 becomes "007/"
                // followed by the order year. Numbers of three or more digits are left as they
                // are.
                if (OrdemServicoOficina.nume_o_s_anac > 0)
                    this.NumeroOsAnac = OrdemServicoOficina.nume_o_s_anac.ToString().PadLeft(3, '0') + "/" + OrdemServicoOficina.data_ordem_servico_oficina.Value.Year;
            }
            else
            {
                // Only the plain code is used here, and the aircraft, engine and propeller fields
                // are never filled in this branch.
                this.CodigoOrdemServicoOficina = OrdemServicoOficina.codi_ordem_servico_oficina.ToString();

                using (var entidades = new RalritorEntidades(Login.ConexaoStringRalritor))
                {
                    // Takes the first customer vehicle whose code matches the order's vehicle
                    // code. If none matches, idAeronaveVeiculo stays null.
                    var veiculoCliente = entidades.ralritor_veiculo_cliente.FirstOrDefault(p => p.codi_veiculo_cliente == OrdemServicoOficina.codi_veiculo_cliente);

                    if (veiculoCliente != null)
                    {
                        // Builds the label from the formatted plate, the manufacturer name and the
                        // model name. This reads both navigation properties of the vehicle.
                        this.idAeronaveVeiculo = "Veículo:" + TrataString.FormataPlacaVeiculo(veiculoCliente.plac_veiculo) + " " + (veiculoCliente.ralritor_veiculo_fabricante.nome_fabricante + " " + veiculoCliente.ralritor_veiculo_modelo.mode_veiculo);                        
                    }
                }
            }

            // Relationship codes below 11 take the free-typed consumer name stored on the order. A
            // null code or a code of 11 or more uses the registered name from
            // geral_relacionamento.
            if (OrdemServicoOficina.codi_relacionamento_cliente < 11 && OrdemServicoOficina.codi_relacionamento_cliente != null)
                this.NomeCliente = OrdemServicoOficina.nome_consumidor;
            else
                this.NomeCliente = OrdemServicoOficina.geral_relacionamento.nome_razao_social;

            // "F" pairs CPF with RG and "J" pairs CNPJ with IE, each only when the source value is
            // non-null. Any other type leaves both fields null.
            if (OrdemServicoOficina.geral_relacionamento.tipo_fisica_juridica == "F" && OrdemServicoOficina.geral_relacionamento.nume_cpf != null)
                this.NumeCpfCnpj = TrataString.FormataCpf(OrdemServicoOficina.geral_relacionamento.nume_cpf);
            if (OrdemServicoOficina.geral_relacionamento.tipo_fisica_juridica == "F" && OrdemServicoOficina.geral_relacionamento.nume_rg != null)
                this.NumeRgIe = OrdemServicoOficina.geral_relacionamento.nume_rg;

            if (OrdemServicoOficina.geral_relacionamento.tipo_fisica_juridica == "J" && OrdemServicoOficina.geral_relacionamento.nume_cnpj != null)
                this.NumeCpfCnpj = TrataString.FormataCnpj(OrdemServicoOficina.geral_relacionamento.nume_cnpj);
            if (OrdemServicoOficina.geral_relacionamento.tipo_fisica_juridica == "J" && OrdemServicoOficina.geral_relacionamento.nume_ie != null)
                this.NumeRgIe = OrdemServicoOficina.geral_relacionamento.nume_ie;

            // Seller and payment method are looked up by code in separate new contexts. A missing
            // match becomes an empty string below.
            var funcionarioVendedor = new RalritorEntidades(Login.ConexaoStringRalritor).geral_funcionario.FirstOrDefault(p => p.codi_funcionario == OrdemServicoOficina.codi_funcionario_vendedor);
            var formaPagamento = new RalritorEntidades(Login.ConexaoStringRalritor).cash_forma_pagamento.FirstOrDefault(p => p.codi_forma_pagamento == OrdemServicoOficina.codi_forma_pagamento);

            this.FormaPagamento = formaPagamento == null ? "" : formaPagamento.desc_forma_pagamento;
            this.DataHoraOrdemServicoOficina = OrdemServicoOficina.data_ordem_servico_oficina.Value.ToShortDateString();
            this.NomeVendedor = funcionarioVendedor == null ? "" : funcionarioVendedor.nome_funcionario;

            // With no street, a fixed placeholder is shown and endeCepCliente stays null. With a
            // street, number and neighborhood are appended to it.
            if (OrdemServicoOficina.geral_relacionamento.ende_logradouro == null)
            {
                this.enderecoCliente = " NÃO INFORMADO";
            }
            else
            {
                this.enderecoCliente = OrdemServicoOficina.geral_relacionamento.ende_logradouro;
                this.enderecoCliente += ", " + OrdemServicoOficina.geral_relacionamento.ende_nume;
                this.enderecoCliente += " -" + OrdemServicoOficina.geral_relacionamento.ende_bairro;
                this.endeCepCliente = OrdemServicoOficina.geral_relacionamento.ende_cep;
            }

            // Without a linked municipality, municipioCliente stays null.
            if (OrdemServicoOficina.geral_relacionamento.sistema_municipio != null)
            {
                this.municipioCliente = OrdemServicoOficina.geral_relacionamento.sistema_municipio.nome_municipio + " / " + OrdemServicoOficina.geral_relacionamento.sistema_municipio.esta_municipio;
            }

            this.telefoneCliente = OrdemServicoOficina.geral_relacionamento.fone_primario == null ? "NÃO INFOMADO" : OrdemServicoOficina.geral_relacionamento.fone_primario;
            this.Observacao = OrdemServicoOficina.obse_ordem_servico_oficina;
            // Passes the situation code through ConversorSituacaoVenda with null target type,
            // parameter and culture, then keeps its text.
            this.Situacao = new ConversorSituacaoVenda().Convert(OrdemServicoOficina.situ_ordem_servico_oficina, null, null, null).ToString();
            // The "c" format follows the current culture's currency symbol and decimal separator.
            this.ValorBruto = string.Format("{0:c}", OrdemServicoOficina.valo_bruto);
            this.ValorLiquido = string.Format("{0:c}", OrdemServicoOficina.valo_liquido);
            this.ValorDesconto = string.Format("{0:c}", OrdemServicoOficina.valo_desconto);
            // perc_desconto is stored as a whole-number percent, so it is divided by 100 before
            // "p" multiplies it back. For example, 15 becomes 0.15 and prints as 15% with the
            // culture's decimals.
            this.PercDesconto = string.Format("{0:p}", OrdemServicoOficina.perc_desconto / 100);
            // Item type "S" counts as service and every other type counts as product. Both
            // registered and unregistered items are summed. These totals include items flagged
            // stat_somente_custo, which the item list below leaves out.
            this.ValorProdutos = OrdemServicoOficina.ralritor_o_s_oficina_item.Where(p => p.ralritor_produto.tipo_produto != "S").Sum(p => p.valo_total) + OrdemServicoOficina.ralritor_o_s_oficina_item_nao_cad.Where(p => p.tipo_produto != "S").Sum(p => p.valo_total);
            this.ValorServicos = OrdemServicoOficina.ralritor_o_s_oficina_item.Where(p => p.ralritor_produto.tipo_produto == "S").Sum(p => p.valo_total) + OrdemServicoOficina.ralritor_o_s_oficina_item_nao_cad.Where(p => p.tipo_produto == "S").Sum(p => p.valo_total);
            this.departamentoVia = viaImpressao;
            
            

            // The counter is shared by both loops, so numbering runs on. Two unregistered items
            // followed by three registered ones are numbered 1 to 5.
            int countItemOS = 1;
            this.EspelhoOrdemServicoOficinaItemLista = new List<TicketOrdemServicoOficinaItem>();
            foreach (var item in OrdemServicoOficina.ralritor_o_s_oficina_item_nao_cad)
            {
                this.EspelhoOrdemServicoOficinaItemLista.Add
                (
                    new TicketOrdemServicoOficinaItem()
                    {
                        NumeroProduto = countItemOS.ToString(),
                        NomeProduto = item.desc_produto_servico,
                        UnidadeMedida = item.geral_unidade_medida == null ? "" : item.geral_unidade_medida.unid_medida,
                        Quantidade = string.Format("{0:###,###,##0.000}", item.qtde_produto),
                        PercDesconto = string.Format("{0:###,###,##0.00%}", item.perc_desconto),
                        ValorUnitario = string.Format("{0:###,###,##0.00}", item.valo_unitario),
                        ValorDesconto = string.Format("{0:###,###,##0.00}", item.valo_desconto),
                        ValorTotal = string.Format("{0:###,###,##0.00}", item.valo_total)

                    }
                );

                countItemOS += 1;
            }
            // Only items that are not cost-only are listed. These carry the barcode as
            // CodigoProduto and the brand name when one is linked.
            foreach (var item in OrdemServicoOficina.ralritor_o_s_oficina_item.Where(p => p.stat_somente_custo == false))
            {
                this.EspelhoOrdemServicoOficinaItemLista.Add
                (
                    new TicketOrdemServicoOficinaItem()
                    {
                        NumeroProduto = countItemOS.ToString(),
                        CodigoProduto = item.ralritor_produto.codi_barras.ToString(),
                        NomeProduto = item.ralritor_produto.nome_produto,
                        marcaFabricante = item.ralritor_produto.geral_marca_fabricante != null? item.ralritor_produto.geral_marca_fabricante.nome_marca_fabricante : "",
                        UnidadeMedida = item.geral_unidade_medida == null ? "" : item.geral_unidade_medida.unid_medida,
                        Quantidade = string.Format("{0:###,###,##0.000}", item.qtde_produto),
                        PercDesconto = string.Format("{0:###,###,##0.00%}", item.perc_desconto),
                        ValorUnitario = string.Format("{0:###,###,##0.00}", item.valo_unitario),
                        ValorDesconto = string.Format("{0:###,###,##0.00}", item.valo_desconto),
                        ValorTotal = string.Format("{0:###,###,##0.00}", item.valo_total)

                    }
                );

                countItemOS += 1;
            }


            // Services are numbered from 1 in the order they appear in the order's collection.
            int countItemOSServExecutar = 1;
            this.EspelhoOrdemServicoOficinaServicoExecutarLista = new List<TicketOrdemServicoOficinaServicoExecutar>();
            foreach (var item in OrdemServicoOficina.ralritor_o_s_oficina_servico_executar)
            {
                this.EspelhoOrdemServicoOficinaServicoExecutarLista.Add
                (
                    new TicketOrdemServicoOficinaServicoExecutar()
                    {
                        numeroServicoExecutar = countItemOSServExecutar.ToString(),
                        descricaoServicoExecutar = item.desc_servico,
                        valorServicoExecutar = item.valo_total

                    }
                );

                countItemOSServExecutar += 1;
            }

            // Pads the table to a fixed 15 rows with number-only entries. With 4 services the
            // counter is 5, so rows 5 to 15 are added for 15 entries in all. With 15 or more
            // services nothing is added.
            if (countItemOSServExecutar < 16)
            {
                for (int i = countItemOSServExecutar; i < 16; i++)
                {
                    this.EspelhoOrdemServicoOficinaServicoExecutarLista.Add
                    (
                        new TicketOrdemServicoOficinaServicoExecutar()
                        {
                            numeroServicoExecutar = i.ToString() 
                        }
                    );
                }
            }



            // Parcelas starts as null. Appending with += treats null as empty, and if the order
            // has no installments the field stays null.
            int countParcela = 1;
            foreach (var Parcela in OrdemServicoOficina.ralritor_o_s_oficina_parcela)
            {

                // Each entry has the form "  1ª.", then the payment method description, the due
                // date or "A VISTA" when there is none, and the value, followed by five spaces.
                this.Parcelas += Parcela.nume_parcela.ToString().PadLeft(3, ' ') + "ª.";
                this.Parcelas += new ConversorMeioDePagamentoDescricao().Convert(Parcela.nume_modalidade, null, null, null);
                this.Parcelas += " - Vencto: ";
                this.Parcelas += Parcela.data_vencimento != null ? Parcela.data_vencimento.Value.ToShortDateString() : "A VISTA";
                this.Parcelas += " Valor: " + string.Format("{0:c}", Parcela.valo_parcela);

                this.Parcelas += "     ";

                // Adds a line break after every second installment, so the text shows two
                // installments per line.
                if (countParcela % 2 == 0) this.Parcelas += "\n";

                countParcela++;

            }
            // Sums all installment values, so with no installments it prints zero in the current
            // currency format.
            ValorPago = string.Format("{0:c}", OrdemServicoOficina.ralritor_o_s_oficina_parcela.Sum(p => p.valo_parcela));

        }
    }

    /// <summary>
    /// One row of the service table. The padding rows set only numeroServicoExecutar, leaving the
    /// description null and the value at 0.
    /// </summary>
    public class TicketOrdemServicoOficinaServicoExecutar
    {
        /// <summary>
        /// Backing fields, exposed unchanged through the matching properties below.
        /// </summary>
        private string _numeroServicoExecutar;
        private string _descricaoServicoExecutar;
        private decimal _valorServicoExecutar;

        public string numeroServicoExecutar
        {
            get { return _numeroServicoExecutar; }
            set { _numeroServicoExecutar = value; }
        }
        public string descricaoServicoExecutar
        {
            get { return _descricaoServicoExecutar; }
            set { _descricaoServicoExecutar = value; }
        }
        public decimal valorServicoExecutar
        {
            get { return _valorServicoExecutar; }
            set { _valorServicoExecutar = value; }
        }
        
    }
}
