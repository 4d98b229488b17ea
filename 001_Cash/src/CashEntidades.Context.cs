using System;
using System.Data.Objects;
using System.Data.EntityClient;

[assembly: global::System.Data.Objects.DataClasses.EdmSchemaAttribute()]
#region Metadados de Relação EDM

[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_agrupamento_conta_receber_itemcash_conta_receber", "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber), "cash_agrupamento_conta_receber_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_agrupamento_conta_receber_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_agrupamento_conta_receber_recebimentocash_conta_receber", "cash_agrupamento_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber_recebimento), "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_item", "cash_agrupamento_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber), "cash_agrupamento_conta_receber_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_agrupamento_conta_receber_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_agrupamento_conta_recebercash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber), "cash_agrupamento_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_agrupamento_conta_receber_recebimento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro_controle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_balanco_financeiro_controle), "cash_balanco_financeiro", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_balanco_financeiro))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_caixa_diario_controle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario_controle))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_banco_caixacash_cheque_proprio", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_proprio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_banco_caixacash_conta_corrente_transferencia", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_bandeira_cartaocash_conta_receber", "cash_bandeira_cartao", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_bandeira_cartao), "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_boleto_cobrancageral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_boleto_cobranca", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_boleto_cobranca))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diario_controlecash_caixa_diario", "cash_caixa_diario_controle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario_controle), "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diario_rateiocash_conta_operacional", "cash_conta_operacional", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_operacional), "cash_caixa_diario_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diariocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber_recebimento), "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diariocash_caixa_diario_manual_rateio", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_caixa_diario_manual_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario_manual_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diariocash_caixa_diario_rateio", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_caixa_diario_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diariocash_caixa_diario_rateio1", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_caixa_diario_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_caixa_diariocash_folha_pagamento", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cartao_prepagogeral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_cartao_prepago", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cartao_prepago))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_carteira_cobrancacash_agrupamento_conta_receber", "cash_carteira_cobranca", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_carteira_cobranca), "cash_agrupamento_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_agrupamento_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_carteira_cobrancacash_conta_receber", "cash_carteira_cobranca", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_carteira_cobranca), "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_propriocash_cheque_proprio_rateio", "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_proprio), "cash_cheque_proprio_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_proprio_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_proprio), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_propriocash_conta_pagar_pagamento", "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_proprio), "cash_conta_pagar_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_recebido_rateiocash_cheque_recebido", "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_recebido), "cash_cheque_recebido_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_recebidocash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber_recebimento), "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_recebidocash_caixa_diario", "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_recebido), "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_cheque_recebidocash_cheque_recebido_status", "cash_cheque_recebido_status", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_recebido_status), "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_chequecash_conta_corrente", "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_recebido), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_chequesistema_banco", "sistema_banco", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.sistema_banco), "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_clientecash_caixa_diario", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_conta_cliente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_cliente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_clientecash_conta_corrente", "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente), "cash_conta_cliente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_cliente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_clientecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_pagamento), "cash_conta_cliente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_cliente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_clientegeral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_conta_cliente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_cliente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_comissaocash_conta_pagar", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_conta_comissao", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_comissao))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_rateiocash_centro_custo", "cash_centro_custo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_centro_custo), "cash_conta_corrente_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_rateiocash_conta_operacional", "cash_conta_operacional", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_operacional), "cash_conta_corrente_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_banco_caixa", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_caixa_diario", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_caixa_diario1", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_cheque_proprio", "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_cheque_proprio), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_corrente_transferenciacash_folha_pagamento", "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente_transferencia), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_agrupamento_conta_receber_recebimento), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_banco_caixa", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente), "cash_conta_corrente_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente), "cash_conta_corrente_transferencia", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_transferencia))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_pagamento), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber_recebimento), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntecash_folha_pagamento", "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_corrente), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_correntegeral_funcionario", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_agrupamento_itemcash_conta_pagar", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_conta_pagar_agrupamento_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_agrupamento_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_item", "cash_conta_pagar_agrupamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_agrupamento), "cash_conta_pagar_agrupamento_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_agrupamento_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_agrupamentocash_conta_pagar_agrupamento_pagamento", "cash_conta_pagar_agrupamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_agrupamento), "cash_conta_pagar_agrupamento_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_agrupamento_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_pagamentocash_caixa_diario", "cash_conta_pagar_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_pagamento), "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_provisao_rateiocash_conta_pagar_provisao", "cash_conta_pagar_provisao", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_provisao), "cash_conta_pagar_provisao_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_provisao_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_provisaocash_conta_pagar", "cash_conta_pagar_provisao", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar_provisao), "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_centro_custo), "cash_conta_pagar_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_operacional), "cash_conta_pagar_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_veiculo_maquina), "cash_conta_pagar_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_carteira_cobranca", "cash_carteira_cobranca", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_carteira_cobranca), "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_conta_pagar_dedu_acres", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_conta_pagar_dedu_acres", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_dedu_acres))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_conta_pagar_pagamento", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_conta_pagar_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_conta_pagar_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_folha_pagamento", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_folha_pagamento_periodo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento_periodo))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagargeral_funcionario", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_pagargeral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_receber_rateiocash_centro_custo", "cash_centro_custo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_centro_custo), "cash_conta_receber_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_receber_rateiofrota_veiculo_maquina", "geral_veiculo_maquina", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_veiculo_maquina), "cash_conta_receber_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_receber_recebimentocash_caixa_diario", "cash_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber_recebimento), "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_caixa_diario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_receber_recebimentocash_cheque", "cash_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber_recebimento), "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber), "cash_conta_receber_dedu_acres", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber_dedu_acres))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_recebercash_conta_receber_rateio", "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber), "cash_conta_receber_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_recebercash_conta_receber_recebimento", "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber), "cash_conta_receber_recebimento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber_recebimento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_conta_recebergeral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_evento_folha_pagamentocash_folha_adiantamento", "cash_evento_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_evento_folha_pagamento), "cash_folha_adiantamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_adiantamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_evento_folha_pagamentocash_folha_decimo_terceiro", "cash_evento_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_evento_folha_pagamento), "cash_folha_decimo_terceiro", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_decimo_terceiro))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_evento_folha_pagamentocash_folha_pagamento", "cash_evento_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_evento_folha_pagamento), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento_periodo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_folha_pagamento_periodo), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_folha_pagamentocash_conta_pagar", "cash_conta_pagar", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_pagar), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_folha_pagamentogeral_funcionario", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_folha_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_forma_pagamentogeral_relacionamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_forma_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_forma_pagamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_forma_pagamentosupra_venda", "cash_forma_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_forma_pagamento), "ralritor_venda", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_instituicao_financeiracash_meio_pagamento_item", "cash_instituicao_financeira", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_instituicao_financeira), "cash_meio_pagamento_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_meio_pagamento_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_meio_pagamento_itemcash_banco_caixa", "cash_banco_caixa", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_banco_caixa), "cash_meio_pagamento_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_meio_pagamento_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_meio_pagamentocash_meio_pagamento_item", "cash_meio_pagamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_meio_pagamento), "cash_meio_pagamento_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_meio_pagamento_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "cash_vale_havercash_conta_corrente", "cash_vale_haver", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_vale_haver), "cash_conta_corrente", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "frota_veiculo_maquinacash_conta_corrente_rateio", "geral_veiculo_maquina", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_veiculo_maquina), "cash_conta_corrente_rateio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_corrente_rateio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_cargogeral_funcionario", "geral_cargo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_cargo), "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.geral_funcionario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_funcionariocash_folha_adiantamento", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_folha_adiantamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_adiantamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_funcionariocash_folha_decimo_terceiro", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_folha_decimo_terceiro", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_decimo_terceiro))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_funcionario), "cash_folha_pagamento_periodo", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_folha_pagamento_periodo))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_funcionariogeral_departamento_setor", "geral_departamento_setor", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_departamento_setor), "geral_funcionario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.geral_funcionario))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_relacionamentocash_agrupamento_conta_receber", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_agrupamento_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_agrupamento_conta_receber))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_relacionamentocash_cheque", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_cheque_recebido", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_recebido))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_relacionamentocash_cheque_proprio", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_cheque_proprio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_cheque_proprio))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_relacionamentocash_conta_pagar_agrupamento", "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.geral_relacionamento), "cash_conta_pagar_agrupamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.cash_conta_pagar_agrupamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "geral_relacionamentosistema_municipio", "sistema_municipio", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.sistema_municipio), "geral_relacionamento", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.geral_relacionamento))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_mapa_bombasupra_mapa_bomba_item", "ralritor_mapa_bomba", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.ralritor_mapa_bomba), "ralritor_mapa_bomba_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_mapa_bomba_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_venda_parcelacash_caixa_diario", "cash_caixa_diario", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario), "ralritor_venda_parcela", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda_parcela))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_venda_parcelacash_conta_receber", "cash_conta_receber", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_conta_receber), "ralritor_venda_parcela", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda_parcela))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_vendacash_caixa_diario_controle", "cash_caixa_diario_controle", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.cash_caixa_diario_controle), "ralritor_venda", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_vendasupra_venda_item", "ralritor_venda", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.ralritor_venda), "ralritor_venda_item", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda_item))]
[assembly: global::System.Data.Objects.DataClasses.EdmRelationshipAttribute("CashModelo", "ralritor_vendasupra_venda_parcela", "ralritor_venda", global::System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(global::Cash.ralritor_venda), "ralritor_venda_parcela", global::System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(global::Cash.ralritor_venda_parcela))]

#endregion

namespace Cash
{
    #region Contextos
    
    /// <summary>
    /// Não há comentários para CashEntidades nos metadados.
    /// </summary>
    public partial class CashEntidades : ObjectContext
    {
        #region Construtores
    
        /// <summary>
        /// Inicializa um novo objeto CashEntidades usando a cadeia de conexão encontrada na seção 'CashEntidades' do arquivo de configuração do aplicativo.
        /// </summary>
        public CashEntidades() : base("name=CashEntidades", "CashEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Inicialize um novo objeto CashEntidades.
        /// </summary>
        public CashEntidades(string connectionString) : base(connectionString, "CashEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        /// <summary>
        /// Inicialize um novo objeto CashEntidades.
        /// </summary>
        public CashEntidades(EntityConnection connection) : base(connection, "CashEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }
    
        #endregion
    
        #region Métodos Parciais
    
        partial void OnContextCreated();
    
        #endregion
    
        #region Propriedades de ObjectSet
    
        /// <summary>
        /// Não há comentários para cash_agrupamento_conta_receber nos metadados.
        /// </summary>
        public ObjectSet<cash_agrupamento_conta_receber> cash_agrupamento_conta_receber
        {
            get
            {
                if ((_cash_agrupamento_conta_receber == null))
                {
                    _cash_agrupamento_conta_receber = base.CreateObjectSet<cash_agrupamento_conta_receber>("cash_agrupamento_conta_receber");
                }
                return _cash_agrupamento_conta_receber;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber> _cash_agrupamento_conta_receber;
    
        /// <summary>
        /// Não há comentários para cash_agrupamento_conta_receber_item nos metadados.
        /// </summary>
        public ObjectSet<cash_agrupamento_conta_receber_item> cash_agrupamento_conta_receber_item
        {
            get
            {
                if ((_cash_agrupamento_conta_receber_item == null))
                {
                    _cash_agrupamento_conta_receber_item = base.CreateObjectSet<cash_agrupamento_conta_receber_item>("cash_agrupamento_conta_receber_item");
                }
                return _cash_agrupamento_conta_receber_item;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber_item> _cash_agrupamento_conta_receber_item;
    
        /// <summary>
        /// Não há comentários para cash_agrupamento_conta_receber_recebimento nos metadados.
        /// </summary>
        public ObjectSet<cash_agrupamento_conta_receber_recebimento> cash_agrupamento_conta_receber_recebimento
        {
            get
            {
                if ((_cash_agrupamento_conta_receber_recebimento == null))
                {
                    _cash_agrupamento_conta_receber_recebimento = base.CreateObjectSet<cash_agrupamento_conta_receber_recebimento>("cash_agrupamento_conta_receber_recebimento");
                }
                return _cash_agrupamento_conta_receber_recebimento;
            }
        }
        private ObjectSet<cash_agrupamento_conta_receber_recebimento> _cash_agrupamento_conta_receber_recebimento;
    
        /// <summary>
        /// Não há comentários para cash_balanco_financeiro nos metadados.
        /// </summary>
        public ObjectSet<cash_balanco_financeiro> cash_balanco_financeiro
        {
            get
            {
                if ((_cash_balanco_financeiro == null))
                {
                    _cash_balanco_financeiro = base.CreateObjectSet<cash_balanco_financeiro>("cash_balanco_financeiro");
                }
                return _cash_balanco_financeiro;
            }
        }
        private ObjectSet<cash_balanco_financeiro> _cash_balanco_financeiro;
    
        /// <summary>
        /// Não há comentários para cash_balanco_financeiro_controle nos metadados.
        /// </summary>
        public ObjectSet<cash_balanco_financeiro_controle> cash_balanco_financeiro_controle
        {
            get
            {
                if ((_cash_balanco_financeiro_controle == null))
                {
                    _cash_balanco_financeiro_controle = base.CreateObjectSet<cash_balanco_financeiro_controle>("cash_balanco_financeiro_controle");
                }
                return _cash_balanco_financeiro_controle;
            }
        }
        private ObjectSet<cash_balanco_financeiro_controle> _cash_balanco_financeiro_controle;
    
        /// <summary>
        /// Não há comentários para cash_banco_caixa nos metadados.
        /// </summary>
        public ObjectSet<cash_banco_caixa> cash_banco_caixa
        {
            get
            {
                if ((_cash_banco_caixa == null))
                {
                    _cash_banco_caixa = base.CreateObjectSet<cash_banco_caixa>("cash_banco_caixa");
                }
                return _cash_banco_caixa;
            }
        }
        private ObjectSet<cash_banco_caixa> _cash_banco_caixa;
    
        /// <summary>
        /// Não há comentários para cash_bandeira_cartao nos metadados.
        /// </summary>
        public ObjectSet<cash_bandeira_cartao> cash_bandeira_cartao
        {
            get
            {
                if ((_cash_bandeira_cartao == null))
                {
                    _cash_bandeira_cartao = base.CreateObjectSet<cash_bandeira_cartao>("cash_bandeira_cartao");
                }
                return _cash_bandeira_cartao;
            }
        }
        private ObjectSet<cash_bandeira_cartao> _cash_bandeira_cartao;
    
        /// <summary>
        /// Não há comentários para cash_boleto_cobranca nos metadados.
        /// </summary>
        public ObjectSet<cash_boleto_cobranca> cash_boleto_cobranca
        {
            get
            {
                if ((_cash_boleto_cobranca == null))
                {
                    _cash_boleto_cobranca = base.CreateObjectSet<cash_boleto_cobranca>("cash_boleto_cobranca");
                }
                return _cash_boleto_cobranca;
            }
        }
        private ObjectSet<cash_boleto_cobranca> _cash_boleto_cobranca;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario> cash_caixa_diario
        {
            get
            {
                if ((_cash_caixa_diario == null))
                {
                    _cash_caixa_diario = base.CreateObjectSet<cash_caixa_diario>("cash_caixa_diario");
                }
                return _cash_caixa_diario;
            }
        }
        private ObjectSet<cash_caixa_diario> _cash_caixa_diario;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario_controle nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario_controle> cash_caixa_diario_controle
        {
            get
            {
                if ((_cash_caixa_diario_controle == null))
                {
                    _cash_caixa_diario_controle = base.CreateObjectSet<cash_caixa_diario_controle>("cash_caixa_diario_controle");
                }
                return _cash_caixa_diario_controle;
            }
        }
        private ObjectSet<cash_caixa_diario_controle> _cash_caixa_diario_controle;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario_estoque_produto nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario_estoque_produto> cash_caixa_diario_estoque_produto
        {
            get
            {
                if ((_cash_caixa_diario_estoque_produto == null))
                {
                    _cash_caixa_diario_estoque_produto = base.CreateObjectSet<cash_caixa_diario_estoque_produto>("cash_caixa_diario_estoque_produto");
                }
                return _cash_caixa_diario_estoque_produto;
            }
        }
        private ObjectSet<cash_caixa_diario_estoque_produto> _cash_caixa_diario_estoque_produto;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario_manual_conta_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario_manual_conta_rateio> cash_caixa_diario_manual_conta_rateio
        {
            get
            {
                if ((_cash_caixa_diario_manual_conta_rateio == null))
                {
                    _cash_caixa_diario_manual_conta_rateio = base.CreateObjectSet<cash_caixa_diario_manual_conta_rateio>("cash_caixa_diario_manual_conta_rateio");
                }
                return _cash_caixa_diario_manual_conta_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_manual_conta_rateio> _cash_caixa_diario_manual_conta_rateio;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario_manual_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario_manual_rateio> cash_caixa_diario_manual_rateio
        {
            get
            {
                if ((_cash_caixa_diario_manual_rateio == null))
                {
                    _cash_caixa_diario_manual_rateio = base.CreateObjectSet<cash_caixa_diario_manual_rateio>("cash_caixa_diario_manual_rateio");
                }
                return _cash_caixa_diario_manual_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_manual_rateio> _cash_caixa_diario_manual_rateio;
    
        /// <summary>
        /// Não há comentários para cash_caixa_diario_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_caixa_diario_rateio> cash_caixa_diario_rateio
        {
            get
            {
                if ((_cash_caixa_diario_rateio == null))
                {
                    _cash_caixa_diario_rateio = base.CreateObjectSet<cash_caixa_diario_rateio>("cash_caixa_diario_rateio");
                }
                return _cash_caixa_diario_rateio;
            }
        }
        private ObjectSet<cash_caixa_diario_rateio> _cash_caixa_diario_rateio;
    
        /// <summary>
        /// Não há comentários para cash_cartao_prepago nos metadados.
        /// </summary>
        public ObjectSet<cash_cartao_prepago> cash_cartao_prepago
        {
            get
            {
                if ((_cash_cartao_prepago == null))
                {
                    _cash_cartao_prepago = base.CreateObjectSet<cash_cartao_prepago>("cash_cartao_prepago");
                }
                return _cash_cartao_prepago;
            }
        }
        private ObjectSet<cash_cartao_prepago> _cash_cartao_prepago;
    
        /// <summary>
        /// Não há comentários para cash_carteira_cobranca nos metadados.
        /// </summary>
        public ObjectSet<cash_carteira_cobranca> cash_carteira_cobranca
        {
            get
            {
                if ((_cash_carteira_cobranca == null))
                {
                    _cash_carteira_cobranca = base.CreateObjectSet<cash_carteira_cobranca>("cash_carteira_cobranca");
                }
                return _cash_carteira_cobranca;
            }
        }
        private ObjectSet<cash_carteira_cobranca> _cash_carteira_cobranca;
    
        /// <summary>
        /// Não há comentários para cash_centro_custo nos metadados.
        /// </summary>
        public ObjectSet<cash_centro_custo> cash_centro_custo
        {
            get
            {
                if ((_cash_centro_custo == null))
                {
                    _cash_centro_custo = base.CreateObjectSet<cash_centro_custo>("cash_centro_custo");
                }
                return _cash_centro_custo;
            }
        }
        private ObjectSet<cash_centro_custo> _cash_centro_custo;
    
        /// <summary>
        /// Não há comentários para cash_cheque_proprio nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_proprio> cash_cheque_proprio
        {
            get
            {
                if ((_cash_cheque_proprio == null))
                {
                    _cash_cheque_proprio = base.CreateObjectSet<cash_cheque_proprio>("cash_cheque_proprio");
                }
                return _cash_cheque_proprio;
            }
        }
        private ObjectSet<cash_cheque_proprio> _cash_cheque_proprio;
    
        /// <summary>
        /// Não há comentários para cash_cheque_proprio_emitente nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_proprio_emitente> cash_cheque_proprio_emitente
        {
            get
            {
                if ((_cash_cheque_proprio_emitente == null))
                {
                    _cash_cheque_proprio_emitente = base.CreateObjectSet<cash_cheque_proprio_emitente>("cash_cheque_proprio_emitente");
                }
                return _cash_cheque_proprio_emitente;
            }
        }
        private ObjectSet<cash_cheque_proprio_emitente> _cash_cheque_proprio_emitente;
    
        /// <summary>
        /// Não há comentários para cash_cheque_proprio_layout nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_proprio_layout> cash_cheque_proprio_layout
        {
            get
            {
                if ((_cash_cheque_proprio_layout == null))
                {
                    _cash_cheque_proprio_layout = base.CreateObjectSet<cash_cheque_proprio_layout>("cash_cheque_proprio_layout");
                }
                return _cash_cheque_proprio_layout;
            }
        }
        private ObjectSet<cash_cheque_proprio_layout> _cash_cheque_proprio_layout;
    
        /// <summary>
        /// Não há comentários para cash_cheque_proprio_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_proprio_rateio> cash_cheque_proprio_rateio
        {
            get
            {
                if ((_cash_cheque_proprio_rateio == null))
                {
                    _cash_cheque_proprio_rateio = base.CreateObjectSet<cash_cheque_proprio_rateio>("cash_cheque_proprio_rateio");
                }
                return _cash_cheque_proprio_rateio;
            }
        }
        private ObjectSet<cash_cheque_proprio_rateio> _cash_cheque_proprio_rateio;
    
        /// <summary>
        /// Não há comentários para cash_cheque_recebido nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_recebido> cash_cheque_recebido
        {
            get
            {
                if ((_cash_cheque_recebido == null))
                {
                    _cash_cheque_recebido = base.CreateObjectSet<cash_cheque_recebido>("cash_cheque_recebido");
                }
                return _cash_cheque_recebido;
            }
        }
        private ObjectSet<cash_cheque_recebido> _cash_cheque_recebido;
    
        /// <summary>
        /// Não há comentários para cash_cheque_recebido_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_recebido_rateio> cash_cheque_recebido_rateio
        {
            get
            {
                if ((_cash_cheque_recebido_rateio == null))
                {
                    _cash_cheque_recebido_rateio = base.CreateObjectSet<cash_cheque_recebido_rateio>("cash_cheque_recebido_rateio");
                }
                return _cash_cheque_recebido_rateio;
            }
        }
        private ObjectSet<cash_cheque_recebido_rateio> _cash_cheque_recebido_rateio;
    
        /// <summary>
        /// Não há comentários para cash_cheque_recebido_status nos metadados.
        /// </summary>
        public ObjectSet<cash_cheque_recebido_status> cash_cheque_recebido_status
        {
            get
            {
                if ((_cash_cheque_recebido_status == null))
                {
                    _cash_cheque_recebido_status = base.CreateObjectSet<cash_cheque_recebido_status>("cash_cheque_recebido_status");
                }
                return _cash_cheque_recebido_status;
            }
        }
        private ObjectSet<cash_cheque_recebido_status> _cash_cheque_recebido_status;
    
        /// <summary>
        /// Não há comentários para cash_conciliacao_tef nos metadados.
        /// </summary>
        public ObjectSet<cash_conciliacao_tef> cash_conciliacao_tef
        {
            get
            {
                if ((_cash_conciliacao_tef == null))
                {
                    _cash_conciliacao_tef = base.CreateObjectSet<cash_conciliacao_tef>("cash_conciliacao_tef");
                }
                return _cash_conciliacao_tef;
            }
        }
        private ObjectSet<cash_conciliacao_tef> _cash_conciliacao_tef;
    
        /// <summary>
        /// Não há comentários para cash_conta_cliente nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_cliente> cash_conta_cliente
        {
            get
            {
                if ((_cash_conta_cliente == null))
                {
                    _cash_conta_cliente = base.CreateObjectSet<cash_conta_cliente>("cash_conta_cliente");
                }
                return _cash_conta_cliente;
            }
        }
        private ObjectSet<cash_conta_cliente> _cash_conta_cliente;
    
        /// <summary>
        /// Não há comentários para cash_conta_comissao nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_comissao> cash_conta_comissao
        {
            get
            {
                if ((_cash_conta_comissao == null))
                {
                    _cash_conta_comissao = base.CreateObjectSet<cash_conta_comissao>("cash_conta_comissao");
                }
                return _cash_conta_comissao;
            }
        }
        private ObjectSet<cash_conta_comissao> _cash_conta_comissao;
    
        /// <summary>
        /// Não há comentários para cash_conta_corrente nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_corrente> cash_conta_corrente
        {
            get
            {
                if ((_cash_conta_corrente == null))
                {
                    _cash_conta_corrente = base.CreateObjectSet<cash_conta_corrente>("cash_conta_corrente");
                }
                return _cash_conta_corrente;
            }
        }
        private ObjectSet<cash_conta_corrente> _cash_conta_corrente;
    
        /// <summary>
        /// Não há comentários para cash_conta_corrente_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_corrente_rateio> cash_conta_corrente_rateio
        {
            get
            {
                if ((_cash_conta_corrente_rateio == null))
                {
                    _cash_conta_corrente_rateio = base.CreateObjectSet<cash_conta_corrente_rateio>("cash_conta_corrente_rateio");
                }
                return _cash_conta_corrente_rateio;
            }
        }
        private ObjectSet<cash_conta_corrente_rateio> _cash_conta_corrente_rateio;
    
        /// <summary>
        /// Não há comentários para cash_conta_corrente_transferencia nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_corrente_transferencia> cash_conta_corrente_transferencia
        {
            get
            {
                if ((_cash_conta_corrente_transferencia == null))
                {
                    _cash_conta_corrente_transferencia = base.CreateObjectSet<cash_conta_corrente_transferencia>("cash_conta_corrente_transferencia");
                }
                return _cash_conta_corrente_transferencia;
            }
        }
        private ObjectSet<cash_conta_corrente_transferencia> _cash_conta_corrente_transferencia;
    
        /// <summary>
        /// Não há comentários para cash_conta_operacional nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_operacional> cash_conta_operacional
        {
            get
            {
                if ((_cash_conta_operacional == null))
                {
                    _cash_conta_operacional = base.CreateObjectSet<cash_conta_operacional>("cash_conta_operacional");
                }
                return _cash_conta_operacional;
            }
        }
        private ObjectSet<cash_conta_operacional> _cash_conta_operacional;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar> cash_conta_pagar
        {
            get
            {
                if ((_cash_conta_pagar == null))
                {
                    _cash_conta_pagar = base.CreateObjectSet<cash_conta_pagar>("cash_conta_pagar");
                }
                return _cash_conta_pagar;
            }
        }
        private ObjectSet<cash_conta_pagar> _cash_conta_pagar;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_agrupamento nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento> cash_conta_pagar_agrupamento
        {
            get
            {
                if ((_cash_conta_pagar_agrupamento == null))
                {
                    _cash_conta_pagar_agrupamento = base.CreateObjectSet<cash_conta_pagar_agrupamento>("cash_conta_pagar_agrupamento");
                }
                return _cash_conta_pagar_agrupamento;
            }
        }
        private ObjectSet<cash_conta_pagar_agrupamento> _cash_conta_pagar_agrupamento;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_agrupamento_item nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento_item> cash_conta_pagar_agrupamento_item
        {
            get
            {
                if ((_cash_conta_pagar_agrupamento_item == null))
                {
                    _cash_conta_pagar_agrupamento_item = base.CreateObjectSet<cash_conta_pagar_agrupamento_item>("cash_conta_pagar_agrupamento_item");
                }
                return _cash_conta_pagar_agrupamento_item;
            }
        }
        private ObjectSet<cash_conta_pagar_agrupamento_item> _cash_conta_pagar_agrupamento_item;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_agrupamento_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_agrupamento_pagamento> cash_conta_pagar_agrupamento_pagamento
        {
            get
            {
                if ((_cash_conta_pagar_agrupamento_pagamento == null))
                {
                    _cash_conta_pagar_agrupamento_pagamento = base.CreateObjectSet<cash_conta_pagar_agrupamento_pagamento>("cash_conta_pagar_agrupamento_pagamento");
                }
                return _cash_conta_pagar_agrupamento_pagamento;
            }
        }
        private ObjectSet<cash_conta_pagar_agrupamento_pagamento> _cash_conta_pagar_agrupamento_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_dedu_acres nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_dedu_acres> cash_conta_pagar_dedu_acres
        {
            get
            {
                if ((_cash_conta_pagar_dedu_acres == null))
                {
                    _cash_conta_pagar_dedu_acres = base.CreateObjectSet<cash_conta_pagar_dedu_acres>("cash_conta_pagar_dedu_acres");
                }
                return _cash_conta_pagar_dedu_acres;
            }
        }
        private ObjectSet<cash_conta_pagar_dedu_acres> _cash_conta_pagar_dedu_acres;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_pagamento> cash_conta_pagar_pagamento
        {
            get
            {
                if ((_cash_conta_pagar_pagamento == null))
                {
                    _cash_conta_pagar_pagamento = base.CreateObjectSet<cash_conta_pagar_pagamento>("cash_conta_pagar_pagamento");
                }
                return _cash_conta_pagar_pagamento;
            }
        }
        private ObjectSet<cash_conta_pagar_pagamento> _cash_conta_pagar_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_provisao nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_provisao> cash_conta_pagar_provisao
        {
            get
            {
                if ((_cash_conta_pagar_provisao == null))
                {
                    _cash_conta_pagar_provisao = base.CreateObjectSet<cash_conta_pagar_provisao>("cash_conta_pagar_provisao");
                }
                return _cash_conta_pagar_provisao;
            }
        }
        private ObjectSet<cash_conta_pagar_provisao> _cash_conta_pagar_provisao;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_provisao_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_provisao_rateio> cash_conta_pagar_provisao_rateio
        {
            get
            {
                if ((_cash_conta_pagar_provisao_rateio == null))
                {
                    _cash_conta_pagar_provisao_rateio = base.CreateObjectSet<cash_conta_pagar_provisao_rateio>("cash_conta_pagar_provisao_rateio");
                }
                return _cash_conta_pagar_provisao_rateio;
            }
        }
        private ObjectSet<cash_conta_pagar_provisao_rateio> _cash_conta_pagar_provisao_rateio;
    
        /// <summary>
        /// Não há comentários para cash_conta_pagar_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_pagar_rateio> cash_conta_pagar_rateio
        {
            get
            {
                if ((_cash_conta_pagar_rateio == null))
                {
                    _cash_conta_pagar_rateio = base.CreateObjectSet<cash_conta_pagar_rateio>("cash_conta_pagar_rateio");
                }
                return _cash_conta_pagar_rateio;
            }
        }
        private ObjectSet<cash_conta_pagar_rateio> _cash_conta_pagar_rateio;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber> cash_conta_receber
        {
            get
            {
                if ((_cash_conta_receber == null))
                {
                    _cash_conta_receber = base.CreateObjectSet<cash_conta_receber>("cash_conta_receber");
                }
                return _cash_conta_receber;
            }
        }
        private ObjectSet<cash_conta_receber> _cash_conta_receber;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_arquivo nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_arquivo> cash_conta_receber_arquivo
        {
            get
            {
                if ((_cash_conta_receber_arquivo == null))
                {
                    _cash_conta_receber_arquivo = base.CreateObjectSet<cash_conta_receber_arquivo>("cash_conta_receber_arquivo");
                }
                return _cash_conta_receber_arquivo;
            }
        }
        private ObjectSet<cash_conta_receber_arquivo> _cash_conta_receber_arquivo;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_dedu_acres nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_dedu_acres> cash_conta_receber_dedu_acres
        {
            get
            {
                if ((_cash_conta_receber_dedu_acres == null))
                {
                    _cash_conta_receber_dedu_acres = base.CreateObjectSet<cash_conta_receber_dedu_acres>("cash_conta_receber_dedu_acres");
                }
                return _cash_conta_receber_dedu_acres;
            }
        }
        private ObjectSet<cash_conta_receber_dedu_acres> _cash_conta_receber_dedu_acres;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_rateio nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_rateio> cash_conta_receber_rateio
        {
            get
            {
                if ((_cash_conta_receber_rateio == null))
                {
                    _cash_conta_receber_rateio = base.CreateObjectSet<cash_conta_receber_rateio>("cash_conta_receber_rateio");
                }
                return _cash_conta_receber_rateio;
            }
        }
        private ObjectSet<cash_conta_receber_rateio> _cash_conta_receber_rateio;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_rateio_arquivo nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_rateio_arquivo> cash_conta_receber_rateio_arquivo
        {
            get
            {
                if ((_cash_conta_receber_rateio_arquivo == null))
                {
                    _cash_conta_receber_rateio_arquivo = base.CreateObjectSet<cash_conta_receber_rateio_arquivo>("cash_conta_receber_rateio_arquivo");
                }
                return _cash_conta_receber_rateio_arquivo;
            }
        }
        private ObjectSet<cash_conta_receber_rateio_arquivo> _cash_conta_receber_rateio_arquivo;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_recebimento nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_recebimento> cash_conta_receber_recebimento
        {
            get
            {
                if ((_cash_conta_receber_recebimento == null))
                {
                    _cash_conta_receber_recebimento = base.CreateObjectSet<cash_conta_receber_recebimento>("cash_conta_receber_recebimento");
                }
                return _cash_conta_receber_recebimento;
            }
        }
        private ObjectSet<cash_conta_receber_recebimento> _cash_conta_receber_recebimento;
    
        /// <summary>
        /// Não há comentários para cash_conta_receber_recebimento_arquivo nos metadados.
        /// </summary>
        public ObjectSet<cash_conta_receber_recebimento_arquivo> cash_conta_receber_recebimento_arquivo
        {
            get
            {
                if ((_cash_conta_receber_recebimento_arquivo == null))
                {
                    _cash_conta_receber_recebimento_arquivo = base.CreateObjectSet<cash_conta_receber_recebimento_arquivo>("cash_conta_receber_recebimento_arquivo");
                }
                return _cash_conta_receber_recebimento_arquivo;
            }
        }
        private ObjectSet<cash_conta_receber_recebimento_arquivo> _cash_conta_receber_recebimento_arquivo;
    
        /// <summary>
        /// Não há comentários para cash_evento_folha_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_evento_folha_pagamento> cash_evento_folha_pagamento
        {
            get
            {
                if ((_cash_evento_folha_pagamento == null))
                {
                    _cash_evento_folha_pagamento = base.CreateObjectSet<cash_evento_folha_pagamento>("cash_evento_folha_pagamento");
                }
                return _cash_evento_folha_pagamento;
            }
        }
        private ObjectSet<cash_evento_folha_pagamento> _cash_evento_folha_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_folha_adiantamento nos metadados.
        /// </summary>
        public ObjectSet<cash_folha_adiantamento> cash_folha_adiantamento
        {
            get
            {
                if ((_cash_folha_adiantamento == null))
                {
                    _cash_folha_adiantamento = base.CreateObjectSet<cash_folha_adiantamento>("cash_folha_adiantamento");
                }
                return _cash_folha_adiantamento;
            }
        }
        private ObjectSet<cash_folha_adiantamento> _cash_folha_adiantamento;
    
        /// <summary>
        /// Não há comentários para cash_folha_decimo_terceiro nos metadados.
        /// </summary>
        public ObjectSet<cash_folha_decimo_terceiro> cash_folha_decimo_terceiro
        {
            get
            {
                if ((_cash_folha_decimo_terceiro == null))
                {
                    _cash_folha_decimo_terceiro = base.CreateObjectSet<cash_folha_decimo_terceiro>("cash_folha_decimo_terceiro");
                }
                return _cash_folha_decimo_terceiro;
            }
        }
        private ObjectSet<cash_folha_decimo_terceiro> _cash_folha_decimo_terceiro;
    
        /// <summary>
        /// Não há comentários para cash_folha_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_folha_pagamento> cash_folha_pagamento
        {
            get
            {
                if ((_cash_folha_pagamento == null))
                {
                    _cash_folha_pagamento = base.CreateObjectSet<cash_folha_pagamento>("cash_folha_pagamento");
                }
                return _cash_folha_pagamento;
            }
        }
        private ObjectSet<cash_folha_pagamento> _cash_folha_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_folha_pagamento_periodo nos metadados.
        /// </summary>
        public ObjectSet<cash_folha_pagamento_periodo> cash_folha_pagamento_periodo
        {
            get
            {
                if ((_cash_folha_pagamento_periodo == null))
                {
                    _cash_folha_pagamento_periodo = base.CreateObjectSet<cash_folha_pagamento_periodo>("cash_folha_pagamento_periodo");
                }
                return _cash_folha_pagamento_periodo;
            }
        }
        private ObjectSet<cash_folha_pagamento_periodo> _cash_folha_pagamento_periodo;
    
        /// <summary>
        /// Não há comentários para cash_forma_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_forma_pagamento> cash_forma_pagamento
        {
            get
            {
                if ((_cash_forma_pagamento == null))
                {
                    _cash_forma_pagamento = base.CreateObjectSet<cash_forma_pagamento>("cash_forma_pagamento");
                }
                return _cash_forma_pagamento;
            }
        }
        private ObjectSet<cash_forma_pagamento> _cash_forma_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_instituicao_financeira nos metadados.
        /// </summary>
        public ObjectSet<cash_instituicao_financeira> cash_instituicao_financeira
        {
            get
            {
                if ((_cash_instituicao_financeira == null))
                {
                    _cash_instituicao_financeira = base.CreateObjectSet<cash_instituicao_financeira>("cash_instituicao_financeira");
                }
                return _cash_instituicao_financeira;
            }
        }
        private ObjectSet<cash_instituicao_financeira> _cash_instituicao_financeira;
    
        /// <summary>
        /// Não há comentários para cash_meio_pagamento nos metadados.
        /// </summary>
        public ObjectSet<cash_meio_pagamento> cash_meio_pagamento
        {
            get
            {
                if ((_cash_meio_pagamento == null))
                {
                    _cash_meio_pagamento = base.CreateObjectSet<cash_meio_pagamento>("cash_meio_pagamento");
                }
                return _cash_meio_pagamento;
            }
        }
        private ObjectSet<cash_meio_pagamento> _cash_meio_pagamento;
    
        /// <summary>
        /// Não há comentários para cash_meio_pagamento_item nos metadados.
        /// </summary>
        public ObjectSet<cash_meio_pagamento_item> cash_meio_pagamento_item
        {
            get
            {
                if ((_cash_meio_pagamento_item == null))
                {
                    _cash_meio_pagamento_item = base.CreateObjectSet<cash_meio_pagamento_item>("cash_meio_pagamento_item");
                }
                return _cash_meio_pagamento_item;
            }
        }
        private ObjectSet<cash_meio_pagamento_item> _cash_meio_pagamento_item;
    
        /// <summary>
        /// Não há comentários para cash_vale_haver nos metadados.
        /// </summary>
        public ObjectSet<cash_vale_haver> cash_vale_haver
        {
            get
            {
                if ((_cash_vale_haver == null))
                {
                    _cash_vale_haver = base.CreateObjectSet<cash_vale_haver>("cash_vale_haver");
                }
                return _cash_vale_haver;
            }
        }
        private ObjectSet<cash_vale_haver> _cash_vale_haver;
    
        /// <summary>
        /// Não há comentários para farms_safra nos metadados.
        /// </summary>
        public ObjectSet<farms_safra> farms_safra
        {
            get
            {
                if ((_farms_safra == null))
                {
                    _farms_safra = base.CreateObjectSet<farms_safra>("farms_safra");
                }
                return _farms_safra;
            }
        }
        private ObjectSet<farms_safra> _farms_safra;
    
        /// <summary>
        /// Não há comentários para farms_venda_grao_comercial nos metadados.
        /// </summary>
        public ObjectSet<farms_venda_grao_comercial> farms_venda_grao_comercial
        {
            get
            {
                if ((_farms_venda_grao_comercial == null))
                {
                    _farms_venda_grao_comercial = base.CreateObjectSet<farms_venda_grao_comercial>("farms_venda_grao_comercial");
                }
                return _farms_venda_grao_comercial;
            }
        }
        private ObjectSet<farms_venda_grao_comercial> _farms_venda_grao_comercial;
    
        /// <summary>
        /// Não há comentários para farms_venda_grao_comercial_recebimento nos metadados.
        /// </summary>
        public ObjectSet<farms_venda_grao_comercial_recebimento> farms_venda_grao_comercial_recebimento
        {
            get
            {
                if ((_farms_venda_grao_comercial_recebimento == null))
                {
                    _farms_venda_grao_comercial_recebimento = base.CreateObjectSet<farms_venda_grao_comercial_recebimento>("farms_venda_grao_comercial_recebimento");
                }
                return _farms_venda_grao_comercial_recebimento;
            }
        }
        private ObjectSet<farms_venda_grao_comercial_recebimento> _farms_venda_grao_comercial_recebimento;
    
        /// <summary>
        /// Não há comentários para geral_cargo nos metadados.
        /// </summary>
        public ObjectSet<geral_cargo> geral_cargo
        {
            get
            {
                if ((_geral_cargo == null))
                {
                    _geral_cargo = base.CreateObjectSet<geral_cargo>("geral_cargo");
                }
                return _geral_cargo;
            }
        }
        private ObjectSet<geral_cargo> _geral_cargo;
    
        /// <summary>
        /// Não há comentários para geral_departamento_setor nos metadados.
        /// </summary>
        public ObjectSet<geral_departamento_setor> geral_departamento_setor
        {
            get
            {
                if ((_geral_departamento_setor == null))
                {
                    _geral_departamento_setor = base.CreateObjectSet<geral_departamento_setor>("geral_departamento_setor");
                }
                return _geral_departamento_setor;
            }
        }
        private ObjectSet<geral_departamento_setor> _geral_departamento_setor;
    
        /// <summary>
        /// Não há comentários para geral_funcionario nos metadados.
        /// </summary>
        public ObjectSet<geral_funcionario> geral_funcionario
        {
            get
            {
                if ((_geral_funcionario == null))
                {
                    _geral_funcionario = base.CreateObjectSet<geral_funcionario>("geral_funcionario");
                }
                return _geral_funcionario;
            }
        }
        private ObjectSet<geral_funcionario> _geral_funcionario;
    
        /// <summary>
        /// Não há comentários para geral_relacionamento nos metadados.
        /// </summary>
        public ObjectSet<geral_relacionamento> geral_relacionamento
        {
            get
            {
                if ((_geral_relacionamento == null))
                {
                    _geral_relacionamento = base.CreateObjectSet<geral_relacionamento>("geral_relacionamento");
                }
                return _geral_relacionamento;
            }
        }
        private ObjectSet<geral_relacionamento> _geral_relacionamento;
    
        /// <summary>
        /// Não há comentários para geral_unidade_medida nos metadados.
        /// </summary>
        public ObjectSet<geral_unidade_medida> geral_unidade_medida
        {
            get
            {
                if ((_geral_unidade_medida == null))
                {
                    _geral_unidade_medida = base.CreateObjectSet<geral_unidade_medida>("geral_unidade_medida");
                }
                return _geral_unidade_medida;
            }
        }
        private ObjectSet<geral_unidade_medida> _geral_unidade_medida;
    
        /// <summary>
        /// Não há comentários para geral_veiculo_maquina nos metadados.
        /// </summary>
        public ObjectSet<geral_veiculo_maquina> geral_veiculo_maquina
        {
            get
            {
                if ((_geral_veiculo_maquina == null))
                {
                    _geral_veiculo_maquina = base.CreateObjectSet<geral_veiculo_maquina>("geral_veiculo_maquina");
                }
                return _geral_veiculo_maquina;
            }
        }
        private ObjectSet<geral_veiculo_maquina> _geral_veiculo_maquina;
    
        /// <summary>
        /// Não há comentários para ralritor_contrato_recorrencia nos metadados.
        /// </summary>
        public ObjectSet<ralritor_contrato_recorrencia> ralritor_contrato_recorrencia
        {
            get
            {
                if ((_ralritor_contrato_recorrencia == null))
                {
                    _ralritor_contrato_recorrencia = base.CreateObjectSet<ralritor_contrato_recorrencia>("ralritor_contrato_recorrencia");
                }
                return _ralritor_contrato_recorrencia;
            }
        }
        private ObjectSet<ralritor_contrato_recorrencia> _ralritor_contrato_recorrencia;
    
        /// <summary>
        /// Não há comentários para ralritor_contrato_recorrencia_item nos metadados.
        /// </summary>
        public ObjectSet<ralritor_contrato_recorrencia_item> ralritor_contrato_recorrencia_item
        {
            get
            {
                if ((_ralritor_contrato_recorrencia_item == null))
                {
                    _ralritor_contrato_recorrencia_item = base.CreateObjectSet<ralritor_contrato_recorrencia_item>("ralritor_contrato_recorrencia_item");
                }
                return _ralritor_contrato_recorrencia_item;
            }
        }
        private ObjectSet<ralritor_contrato_recorrencia_item> _ralritor_contrato_recorrencia_item;
    
        /// <summary>
        /// Não há comentários para ralritor_departamento_produto nos metadados.
        /// </summary>
        public ObjectSet<ralritor_departamento_produto> ralritor_departamento_produto
        {
            get
            {
                if ((_ralritor_departamento_produto == null))
                {
                    _ralritor_departamento_produto = base.CreateObjectSet<ralritor_departamento_produto>("ralritor_departamento_produto");
                }
                return _ralritor_departamento_produto;
            }
        }
        private ObjectSet<ralritor_departamento_produto> _ralritor_departamento_produto;
    
        /// <summary>
        /// Não há comentários para ralritor_devolucao_venda nos metadados.
        /// </summary>
        public ObjectSet<ralritor_devolucao_venda> ralritor_devolucao_venda
        {
            get
            {
                if ((_ralritor_devolucao_venda == null))
                {
                    _ralritor_devolucao_venda = base.CreateObjectSet<ralritor_devolucao_venda>("ralritor_devolucao_venda");
                }
                return _ralritor_devolucao_venda;
            }
        }
        private ObjectSet<ralritor_devolucao_venda> _ralritor_devolucao_venda;
    
        /// <summary>
        /// Não há comentários para ralritor_mapa_bomba nos metadados.
        /// </summary>
        public ObjectSet<ralritor_mapa_bomba> ralritor_mapa_bomba
        {
            get
            {
                if ((_ralritor_mapa_bomba == null))
                {
                    _ralritor_mapa_bomba = base.CreateObjectSet<ralritor_mapa_bomba>("ralritor_mapa_bomba");
                }
                return _ralritor_mapa_bomba;
            }
        }
        private ObjectSet<ralritor_mapa_bomba> _ralritor_mapa_bomba;
    
        /// <summary>
        /// Não há comentários para ralritor_mapa_bomba_item nos metadados.
        /// </summary>
        public ObjectSet<ralritor_mapa_bomba_item> ralritor_mapa_bomba_item
        {
            get
            {
                if ((_ralritor_mapa_bomba_item == null))
                {
                    _ralritor_mapa_bomba_item = base.CreateObjectSet<ralritor_mapa_bomba_item>("ralritor_mapa_bomba_item");
                }
                return _ralritor_mapa_bomba_item;
            }
        }
        private ObjectSet<ralritor_mapa_bomba_item> _ralritor_mapa_bomba_item;
    
        /// <summary>
        /// Não há comentários para ralritor_produto nos metadados.
        /// </summary>
        public ObjectSet<ralritor_produto> ralritor_produto
        {
            get
            {
                if ((_ralritor_produto == null))
                {
                    _ralritor_produto = base.CreateObjectSet<ralritor_produto>("ralritor_produto");
                }
                return _ralritor_produto;
            }
        }
        private ObjectSet<ralritor_produto> _ralritor_produto;
    
        /// <summary>
        /// Não há comentários para ralritor_venda nos metadados.
        /// </summary>
        public ObjectSet<ralritor_venda> ralritor_venda
        {
            get
            {
                if ((_ralritor_venda == null))
                {
                    _ralritor_venda = base.CreateObjectSet<ralritor_venda>("ralritor_venda");
                }
                return _ralritor_venda;
            }
        }
        private ObjectSet<ralritor_venda> _ralritor_venda;
    
        /// <summary>
        /// Não há comentários para ralritor_venda_item nos metadados.
        /// </summary>
        public ObjectSet<ralritor_venda_item> ralritor_venda_item
        {
            get
            {
                if ((_ralritor_venda_item == null))
                {
                    _ralritor_venda_item = base.CreateObjectSet<ralritor_venda_item>("ralritor_venda_item");
                }
                return _ralritor_venda_item;
            }
        }
        private ObjectSet<ralritor_venda_item> _ralritor_venda_item;
    
        /// <summary>
        /// Não há comentários para ralritor_venda_item_nao_cad nos metadados.
        /// </summary>
        public ObjectSet<ralritor_venda_item_nao_cad> ralritor_venda_item_nao_cad
        {
            get
            {
                if ((_ralritor_venda_item_nao_cad == null))
                {
                    _ralritor_venda_item_nao_cad = base.CreateObjectSet<ralritor_venda_item_nao_cad>("ralritor_venda_item_nao_cad");
                }
                return _ralritor_venda_item_nao_cad;
            }
        }
        private ObjectSet<ralritor_venda_item_nao_cad> _ralritor_venda_item_nao_cad;
    
        /// <summary>
        /// Não há comentários para ralritor_venda_parcela nos metadados.
        /// </summary>
        public ObjectSet<ralritor_venda_parcela> ralritor_venda_parcela
        {
            get
            {
                if ((_ralritor_venda_parcela == null))
                {
                    _ralritor_venda_parcela = base.CreateObjectSet<ralritor_venda_parcela>("ralritor_venda_parcela");
                }
                return _ralritor_venda_parcela;
            }
        }
        private ObjectSet<ralritor_venda_parcela> _ralritor_venda_parcela;
    
        /// <summary>
        /// Não há comentários para sistema_banco nos metadados.
        /// </summary>
        public ObjectSet<sistema_banco> sistema_banco
        {
            get
            {
                if ((_sistema_banco == null))
                {
                    _sistema_banco = base.CreateObjectSet<sistema_banco>("sistema_banco");
                }
                return _sistema_banco;
            }
        }
        private ObjectSet<sistema_banco> _sistema_banco;
    
        /// <summary>
        /// Não há comentários para sistema_municipio nos metadados.
        /// </summary>
        public ObjectSet<sistema_municipio> sistema_municipio
        {
            get
            {
                if ((_sistema_municipio == null))
                {
                    _sistema_municipio = base.CreateObjectSet<sistema_municipio>("sistema_municipio");
                }
                return _sistema_municipio;
            }
        }
        private ObjectSet<sistema_municipio> _sistema_municipio;
    
        /// <summary>
        /// Não há comentários para sistema_usuario nos metadados.
        /// </summary>
        public ObjectSet<sistema_usuario> sistema_usuario
        {
            get
            {
                if ((_sistema_usuario == null))
                {
                    _sistema_usuario = base.CreateObjectSet<sistema_usuario>("sistema_usuario");
                }
                return _sistema_usuario;
            }
        }
        private ObjectSet<sistema_usuario> _sistema_usuario;

        #endregion

        #region Métodos AddTo
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_agrupamento_conta_receber. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_agrupamento_conta_receber(cash_agrupamento_conta_receber cash_agrupamento_conta_receber)
        {
            base.AddObject("cash_agrupamento_conta_receber", cash_agrupamento_conta_receber);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_agrupamento_conta_receber_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_agrupamento_conta_receber_item(cash_agrupamento_conta_receber_item cash_agrupamento_conta_receber_item)
        {
            base.AddObject("cash_agrupamento_conta_receber_item", cash_agrupamento_conta_receber_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_agrupamento_conta_receber_recebimento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_agrupamento_conta_receber_recebimento(cash_agrupamento_conta_receber_recebimento cash_agrupamento_conta_receber_recebimento)
        {
            base.AddObject("cash_agrupamento_conta_receber_recebimento", cash_agrupamento_conta_receber_recebimento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_balanco_financeiro. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_balanco_financeiro(cash_balanco_financeiro cash_balanco_financeiro)
        {
            base.AddObject("cash_balanco_financeiro", cash_balanco_financeiro);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_balanco_financeiro_controle. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_balanco_financeiro_controle(cash_balanco_financeiro_controle cash_balanco_financeiro_controle)
        {
            base.AddObject("cash_balanco_financeiro_controle", cash_balanco_financeiro_controle);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_banco_caixa. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_banco_caixa(cash_banco_caixa cash_banco_caixa)
        {
            base.AddObject("cash_banco_caixa", cash_banco_caixa);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_bandeira_cartao. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_bandeira_cartao(cash_bandeira_cartao cash_bandeira_cartao)
        {
            base.AddObject("cash_bandeira_cartao", cash_bandeira_cartao);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_boleto_cobranca. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_boleto_cobranca(cash_boleto_cobranca cash_boleto_cobranca)
        {
            base.AddObject("cash_boleto_cobranca", cash_boleto_cobranca);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario(cash_caixa_diario cash_caixa_diario)
        {
            base.AddObject("cash_caixa_diario", cash_caixa_diario);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario_controle. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario_controle(cash_caixa_diario_controle cash_caixa_diario_controle)
        {
            base.AddObject("cash_caixa_diario_controle", cash_caixa_diario_controle);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario_estoque_produto. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario_estoque_produto(cash_caixa_diario_estoque_produto cash_caixa_diario_estoque_produto)
        {
            base.AddObject("cash_caixa_diario_estoque_produto", cash_caixa_diario_estoque_produto);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario_manual_conta_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario_manual_conta_rateio(cash_caixa_diario_manual_conta_rateio cash_caixa_diario_manual_conta_rateio)
        {
            base.AddObject("cash_caixa_diario_manual_conta_rateio", cash_caixa_diario_manual_conta_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario_manual_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario_manual_rateio(cash_caixa_diario_manual_rateio cash_caixa_diario_manual_rateio)
        {
            base.AddObject("cash_caixa_diario_manual_rateio", cash_caixa_diario_manual_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_caixa_diario_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_caixa_diario_rateio(cash_caixa_diario_rateio cash_caixa_diario_rateio)
        {
            base.AddObject("cash_caixa_diario_rateio", cash_caixa_diario_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cartao_prepago. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cartao_prepago(cash_cartao_prepago cash_cartao_prepago)
        {
            base.AddObject("cash_cartao_prepago", cash_cartao_prepago);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_carteira_cobranca. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_carteira_cobranca(cash_carteira_cobranca cash_carteira_cobranca)
        {
            base.AddObject("cash_carteira_cobranca", cash_carteira_cobranca);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_centro_custo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_centro_custo(cash_centro_custo cash_centro_custo)
        {
            base.AddObject("cash_centro_custo", cash_centro_custo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_proprio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_proprio(cash_cheque_proprio cash_cheque_proprio)
        {
            base.AddObject("cash_cheque_proprio", cash_cheque_proprio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_proprio_emitente. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_proprio_emitente(cash_cheque_proprio_emitente cash_cheque_proprio_emitente)
        {
            base.AddObject("cash_cheque_proprio_emitente", cash_cheque_proprio_emitente);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_proprio_layout. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_proprio_layout(cash_cheque_proprio_layout cash_cheque_proprio_layout)
        {
            base.AddObject("cash_cheque_proprio_layout", cash_cheque_proprio_layout);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_proprio_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_proprio_rateio(cash_cheque_proprio_rateio cash_cheque_proprio_rateio)
        {
            base.AddObject("cash_cheque_proprio_rateio", cash_cheque_proprio_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_recebido. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_recebido(cash_cheque_recebido cash_cheque_recebido)
        {
            base.AddObject("cash_cheque_recebido", cash_cheque_recebido);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_recebido_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_recebido_rateio(cash_cheque_recebido_rateio cash_cheque_recebido_rateio)
        {
            base.AddObject("cash_cheque_recebido_rateio", cash_cheque_recebido_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_cheque_recebido_status. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_cheque_recebido_status(cash_cheque_recebido_status cash_cheque_recebido_status)
        {
            base.AddObject("cash_cheque_recebido_status", cash_cheque_recebido_status);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conciliacao_tef. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conciliacao_tef(cash_conciliacao_tef cash_conciliacao_tef)
        {
            base.AddObject("cash_conciliacao_tef", cash_conciliacao_tef);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_cliente. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_cliente(cash_conta_cliente cash_conta_cliente)
        {
            base.AddObject("cash_conta_cliente", cash_conta_cliente);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_comissao. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_comissao(cash_conta_comissao cash_conta_comissao)
        {
            base.AddObject("cash_conta_comissao", cash_conta_comissao);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_corrente. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_corrente(cash_conta_corrente cash_conta_corrente)
        {
            base.AddObject("cash_conta_corrente", cash_conta_corrente);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_corrente_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_corrente_rateio(cash_conta_corrente_rateio cash_conta_corrente_rateio)
        {
            base.AddObject("cash_conta_corrente_rateio", cash_conta_corrente_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_corrente_transferencia. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_corrente_transferencia(cash_conta_corrente_transferencia cash_conta_corrente_transferencia)
        {
            base.AddObject("cash_conta_corrente_transferencia", cash_conta_corrente_transferencia);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_operacional. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_operacional(cash_conta_operacional cash_conta_operacional)
        {
            base.AddObject("cash_conta_operacional", cash_conta_operacional);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar(cash_conta_pagar cash_conta_pagar)
        {
            base.AddObject("cash_conta_pagar", cash_conta_pagar);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_agrupamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_agrupamento(cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento)
        {
            base.AddObject("cash_conta_pagar_agrupamento", cash_conta_pagar_agrupamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_agrupamento_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_agrupamento_item(cash_conta_pagar_agrupamento_item cash_conta_pagar_agrupamento_item)
        {
            base.AddObject("cash_conta_pagar_agrupamento_item", cash_conta_pagar_agrupamento_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_agrupamento_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_agrupamento_pagamento(cash_conta_pagar_agrupamento_pagamento cash_conta_pagar_agrupamento_pagamento)
        {
            base.AddObject("cash_conta_pagar_agrupamento_pagamento", cash_conta_pagar_agrupamento_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_dedu_acres. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_dedu_acres(cash_conta_pagar_dedu_acres cash_conta_pagar_dedu_acres)
        {
            base.AddObject("cash_conta_pagar_dedu_acres", cash_conta_pagar_dedu_acres);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_pagamento(cash_conta_pagar_pagamento cash_conta_pagar_pagamento)
        {
            base.AddObject("cash_conta_pagar_pagamento", cash_conta_pagar_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_provisao. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_provisao(cash_conta_pagar_provisao cash_conta_pagar_provisao)
        {
            base.AddObject("cash_conta_pagar_provisao", cash_conta_pagar_provisao);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_provisao_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_provisao_rateio(cash_conta_pagar_provisao_rateio cash_conta_pagar_provisao_rateio)
        {
            base.AddObject("cash_conta_pagar_provisao_rateio", cash_conta_pagar_provisao_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_pagar_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_pagar_rateio(cash_conta_pagar_rateio cash_conta_pagar_rateio)
        {
            base.AddObject("cash_conta_pagar_rateio", cash_conta_pagar_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber(cash_conta_receber cash_conta_receber)
        {
            base.AddObject("cash_conta_receber", cash_conta_receber);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_arquivo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_arquivo(cash_conta_receber_arquivo cash_conta_receber_arquivo)
        {
            base.AddObject("cash_conta_receber_arquivo", cash_conta_receber_arquivo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_dedu_acres. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_dedu_acres(cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres)
        {
            base.AddObject("cash_conta_receber_dedu_acres", cash_conta_receber_dedu_acres);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_rateio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_rateio(cash_conta_receber_rateio cash_conta_receber_rateio)
        {
            base.AddObject("cash_conta_receber_rateio", cash_conta_receber_rateio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_rateio_arquivo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_rateio_arquivo(cash_conta_receber_rateio_arquivo cash_conta_receber_rateio_arquivo)
        {
            base.AddObject("cash_conta_receber_rateio_arquivo", cash_conta_receber_rateio_arquivo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_recebimento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_recebimento(cash_conta_receber_recebimento cash_conta_receber_recebimento)
        {
            base.AddObject("cash_conta_receber_recebimento", cash_conta_receber_recebimento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_conta_receber_recebimento_arquivo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_conta_receber_recebimento_arquivo(cash_conta_receber_recebimento_arquivo cash_conta_receber_recebimento_arquivo)
        {
            base.AddObject("cash_conta_receber_recebimento_arquivo", cash_conta_receber_recebimento_arquivo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_evento_folha_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_evento_folha_pagamento(cash_evento_folha_pagamento cash_evento_folha_pagamento)
        {
            base.AddObject("cash_evento_folha_pagamento", cash_evento_folha_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_folha_adiantamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_folha_adiantamento(cash_folha_adiantamento cash_folha_adiantamento)
        {
            base.AddObject("cash_folha_adiantamento", cash_folha_adiantamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_folha_decimo_terceiro. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_folha_decimo_terceiro(cash_folha_decimo_terceiro cash_folha_decimo_terceiro)
        {
            base.AddObject("cash_folha_decimo_terceiro", cash_folha_decimo_terceiro);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_folha_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_folha_pagamento(cash_folha_pagamento cash_folha_pagamento)
        {
            base.AddObject("cash_folha_pagamento", cash_folha_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_folha_pagamento_periodo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_folha_pagamento_periodo(cash_folha_pagamento_periodo cash_folha_pagamento_periodo)
        {
            base.AddObject("cash_folha_pagamento_periodo", cash_folha_pagamento_periodo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_forma_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_forma_pagamento(cash_forma_pagamento cash_forma_pagamento)
        {
            base.AddObject("cash_forma_pagamento", cash_forma_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_instituicao_financeira. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_instituicao_financeira(cash_instituicao_financeira cash_instituicao_financeira)
        {
            base.AddObject("cash_instituicao_financeira", cash_instituicao_financeira);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_meio_pagamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_meio_pagamento(cash_meio_pagamento cash_meio_pagamento)
        {
            base.AddObject("cash_meio_pagamento", cash_meio_pagamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_meio_pagamento_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_meio_pagamento_item(cash_meio_pagamento_item cash_meio_pagamento_item)
        {
            base.AddObject("cash_meio_pagamento_item", cash_meio_pagamento_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet cash_vale_haver. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTocash_vale_haver(cash_vale_haver cash_vale_haver)
        {
            base.AddObject("cash_vale_haver", cash_vale_haver);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet farms_safra. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTofarms_safra(farms_safra farms_safra)
        {
            base.AddObject("farms_safra", farms_safra);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet farms_venda_grao_comercial. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTofarms_venda_grao_comercial(farms_venda_grao_comercial farms_venda_grao_comercial)
        {
            base.AddObject("farms_venda_grao_comercial", farms_venda_grao_comercial);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet farms_venda_grao_comercial_recebimento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTofarms_venda_grao_comercial_recebimento(farms_venda_grao_comercial_recebimento farms_venda_grao_comercial_recebimento)
        {
            base.AddObject("farms_venda_grao_comercial_recebimento", farms_venda_grao_comercial_recebimento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_cargo. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_cargo(geral_cargo geral_cargo)
        {
            base.AddObject("geral_cargo", geral_cargo);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_departamento_setor. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_departamento_setor(geral_departamento_setor geral_departamento_setor)
        {
            base.AddObject("geral_departamento_setor", geral_departamento_setor);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_funcionario. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_funcionario(geral_funcionario geral_funcionario)
        {
            base.AddObject("geral_funcionario", geral_funcionario);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_relacionamento. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_relacionamento(geral_relacionamento geral_relacionamento)
        {
            base.AddObject("geral_relacionamento", geral_relacionamento);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_unidade_medida. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_unidade_medida(geral_unidade_medida geral_unidade_medida)
        {
            base.AddObject("geral_unidade_medida", geral_unidade_medida);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet geral_veiculo_maquina. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTogeral_veiculo_maquina(geral_veiculo_maquina geral_veiculo_maquina)
        {
            base.AddObject("geral_veiculo_maquina", geral_veiculo_maquina);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_contrato_recorrencia. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_contrato_recorrencia(ralritor_contrato_recorrencia ralritor_contrato_recorrencia)
        {
            base.AddObject("ralritor_contrato_recorrencia", ralritor_contrato_recorrencia);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_contrato_recorrencia_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_contrato_recorrencia_item(ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item)
        {
            base.AddObject("ralritor_contrato_recorrencia_item", ralritor_contrato_recorrencia_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_departamento_produto. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_departamento_produto(ralritor_departamento_produto ralritor_departamento_produto)
        {
            base.AddObject("ralritor_departamento_produto", ralritor_departamento_produto);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_devolucao_venda. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_devolucao_venda(ralritor_devolucao_venda ralritor_devolucao_venda)
        {
            base.AddObject("ralritor_devolucao_venda", ralritor_devolucao_venda);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_mapa_bomba. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_mapa_bomba(ralritor_mapa_bomba ralritor_mapa_bomba)
        {
            base.AddObject("ralritor_mapa_bomba", ralritor_mapa_bomba);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_mapa_bomba_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_mapa_bomba_item(ralritor_mapa_bomba_item ralritor_mapa_bomba_item)
        {
            base.AddObject("ralritor_mapa_bomba_item", ralritor_mapa_bomba_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_produto. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_produto(ralritor_produto ralritor_produto)
        {
            base.AddObject("ralritor_produto", ralritor_produto);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_venda. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_venda(ralritor_venda ralritor_venda)
        {
            base.AddObject("ralritor_venda", ralritor_venda);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_venda_item. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_venda_item(ralritor_venda_item ralritor_venda_item)
        {
            base.AddObject("ralritor_venda_item", ralritor_venda_item);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_venda_item_nao_cad. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_venda_item_nao_cad(ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad)
        {
            base.AddObject("ralritor_venda_item_nao_cad", ralritor_venda_item_nao_cad);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet ralritor_venda_parcela. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddToralritor_venda_parcela(ralritor_venda_parcela ralritor_venda_parcela)
        {
            base.AddObject("ralritor_venda_parcela", ralritor_venda_parcela);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet sistema_banco. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTosistema_banco(sistema_banco sistema_banco)
        {
            base.AddObject("sistema_banco", sistema_banco);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet sistema_municipio. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTosistema_municipio(sistema_municipio sistema_municipio)
        {
            base.AddObject("sistema_municipio", sistema_municipio);
        }
    
        /// <summary>
        /// Método preterido para adicionar um novo objeto ao EntitySet sistema_usuario. Considere usar o método .Add da propriedade ObjectSet&lt;T&gt; associada.
        /// </summary>
        public void AddTosistema_usuario(sistema_usuario sistema_usuario)
        {
            base.AddObject("sistema_usuario", sistema_usuario);
        }

        #endregion
    }

    #endregion
}
