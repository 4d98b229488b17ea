/*
 * Queues new entity objects for insertion through the Entity Framework ObjectContext that this
 * partial class extends, with one strongly typed method per entity set in the cash, contacerta,
 * farms, fiscal and frota groups. Every method hands its argument and a fixed entity set name to
 * ObjectContext.AddObject. That call marks the object Added in the context's state manager,
 * together with any untracked objects reachable through its navigation properties. Nothing reaches
 * the database until SaveChanges runs on the same context instance, which inserts everything
 * queued in one transaction. The methods share only that state manager, so they can be called in
 * any order before the save.
 */
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Objects;
using System.Data.Objects.DataClasses;

namespace Dalvatec
{
    public partial class DalvatecEntidades : ObjectContext
    {
        /// <summary>
        /// The parameter has the same name as its type, so inside the body the identifier means the
        /// argument, and the base. prefix sends the call straight to ObjectContext.AddObject. The
        /// literal is an entity set name looked up at runtime. The compiler checks only the
        /// parameter type, so a literal that no longer matches a set in the model still compiles
        /// and fails only when the method runs.
        /// </summary>
        public void AddTocash_conta_pagar_agrupamento_item(cash_conta_pagar_agrupamento_item cash_conta_pagar_agrupamento_item)
        {
            base.AddObject("cash_conta_pagar_agrupamento_item", cash_conta_pagar_agrupamento_item);
        }
    
        /// <summary>
        /// After this returns, the instance is in EntityState.Added with a temporary EntityKey. A
        /// key generated by the store is copied back onto the instance only when SaveChanges
        /// succeeds. Until then, code reading the key property sees whatever value the caller left,
        /// which is zero for an unset int.
        /// </summary>
        public void AddTocash_conta_pagar_agrupamento_pagamento(cash_conta_pagar_agrupamento_pagamento cash_conta_pagar_agrupamento_pagamento)
        {
            base.AddObject("cash_conta_pagar_agrupamento_pagamento", cash_conta_pagar_agrupamento_pagamento);
        }
    
        /// <summary>
        /// AddObject follows navigation properties, so an untracked related object reachable from
        /// this one is added as well and inserted by the same save. A related object this context
        /// already tracks keeps its state. For example, linking to a row loaded through a query
        /// leaves that row Unchanged and inserts one row, while linking to a freshly constructed
        /// copy of it inserts two.
        /// </summary>
        public void AddTocash_conta_pagar_dedu_acres(cash_conta_pagar_dedu_acres cash_conta_pagar_dedu_acres)
        {
            base.AddObject("cash_conta_pagar_dedu_acres", cash_conta_pagar_dedu_acres);
        }
    
        /// <summary>
        /// Added objects get temporary keys, so two new instances with the same key values are both
        /// accepted by this call. The clash surfaces only during SaveChanges, when both inserts are
        /// sent.
        /// </summary>
        public void AddTocash_conta_pagar_pagamento(cash_conta_pagar_pagamento cash_conta_pagar_pagamento)
        {
            base.AddObject("cash_conta_pagar_pagamento", cash_conta_pagar_pagamento);
        }
    
        /// <summary>
        /// The order of calls among these methods does not set the insert order. SaveChanges sorts
        /// its commands by the relationships between the queued objects, so a child queued before
        /// its parent is still inserted after it when the two are linked through a navigation
        /// property.
        /// </summary>
        public void AddTocash_conta_pagar_provisao(cash_conta_pagar_provisao cash_conta_pagar_provisao)
        {
            base.AddObject("cash_conta_pagar_provisao", cash_conta_pagar_provisao);
        }
    
        /// <summary>
        /// SaveChanges runs all queued inserts in one transaction by default. For example, three
        /// calls to this method followed by one save give three new rows, or none if any of the
        /// inserts fails.
        /// </summary>
        public void AddTocash_conta_pagar_provisao_rateio(cash_conta_pagar_provisao_rateio cash_conta_pagar_provisao_rateio)
        {
            base.AddObject("cash_conta_pagar_provisao_rateio", cash_conta_pagar_provisao_rateio);
        }
    
        /// <summary>
        /// If SaveChanges throws, the queued objects stay Added, because changes are accepted only
        /// after a successful save. A later SaveChanges on the same context then sends them again,
        /// while disposing the context discards them without touching the database.
        /// </summary>
        public void AddTocash_conta_pagar_rateio(cash_conta_pagar_rateio cash_conta_pagar_rateio)
        {
            base.AddObject("cash_conta_pagar_rateio", cash_conta_pagar_rateio);
        }
    
        /// <summary>
        /// Queries through this context still go to the database. A query run between this call and
        /// SaveChanges therefore does not return the new instance, so code that needs it before the
        /// save must keep its own reference or read it from the ObjectStateManager.
        /// </summary>
        public void AddTocash_conta_receber(cash_conta_receber cash_conta_receber)
        {
            base.AddObject("cash_conta_receber", cash_conta_receber);
        }
    
        /// <summary>
        /// To cancel an addition before saving, call DeleteObject or Detach on the same instance.
        /// Either removes it from the context without any database command, since the row never
        /// existed in the store.
        /// </summary>
        public void AddTocash_conta_receber_arquivo(cash_conta_receber_arquivo cash_conta_receber_arquivo)
        {
            base.AddObject("cash_conta_receber_arquivo", cash_conta_receber_arquivo);
        }
    
        /// <summary>
        /// ObjectContext is not thread-safe. Every call here on one context instance, and the
        /// SaveChanges that follows, must come from one thread at a time.
        /// </summary>
        public void AddTocash_conta_receber_dedu_acres(cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres)
        {
            base.AddObject("cash_conta_receber_dedu_acres", cash_conta_receber_dedu_acres);
        }
    
        /// <summary>
        /// The methods in this class never look at the entity's property values. A missing required
        /// value or an overlong string passes this call and is rejected only when SaveChanges
        /// builds or executes the insert.
        /// </summary>
        public void AddTocash_conta_receber_rateio(cash_conta_receber_rateio cash_conta_receber_rateio)
        {
            base.AddObject("cash_conta_receber_rateio", cash_conta_receber_rateio);
        }
    
        /// <summary>
        /// An instance already tracked by a different ObjectContext cannot be added here. It has to
        /// be detached from that context first.
        /// </summary>
        public void AddTocash_conta_receber_rateio_arquivo(cash_conta_receber_rateio_arquivo cash_conta_receber_rateio_arquivo)
        {
            base.AddObject("cash_conta_receber_rateio_arquivo", cash_conta_receber_rateio_arquivo);
        }
    
        /// <summary>
        /// AddObject rejects a null argument with an ArgumentNullException, so passing null fails
        /// at this call rather than later at SaveChanges.
        /// </summary>
        public void AddTocash_conta_receber_recebimento(cash_conta_receber_recebimento cash_conta_receber_recebimento)
        {
            base.AddObject("cash_conta_receber_recebimento", cash_conta_receber_recebimento);
        }
    
        /// <summary>
        /// These calls send nothing to the database and open no connection. The store is first
        /// reached when SaveChanges or a query runs on the context.
        /// </summary>
        public void AddTocash_conta_receber_recebimento_arquivo(cash_conta_receber_recebimento_arquivo cash_conta_receber_recebimento_arquivo)
        {
            base.AddObject("cash_conta_receber_recebimento_arquivo", cash_conta_receber_recebimento_arquivo);
        }
    
        public void AddTocash_evento_folha_pagamento(cash_evento_folha_pagamento cash_evento_folha_pagamento)
        {
            base.AddObject("cash_evento_folha_pagamento", cash_evento_folha_pagamento);
        }
    
        public void AddTocash_folha_adiantamento(cash_folha_adiantamento cash_folha_adiantamento)
        {
            base.AddObject("cash_folha_adiantamento", cash_folha_adiantamento);
        }
    
        public void AddTocash_folha_decimo_terceiro(cash_folha_decimo_terceiro cash_folha_decimo_terceiro)
        {
            base.AddObject("cash_folha_decimo_terceiro", cash_folha_decimo_terceiro);
        }
    
        public void AddTocash_folha_pagamento(cash_folha_pagamento cash_folha_pagamento)
        {
            base.AddObject("cash_folha_pagamento", cash_folha_pagamento);
        }
    
        public void AddTocash_folha_pagamento_periodo(cash_folha_pagamento_periodo cash_folha_pagamento_periodo)
        {
            base.AddObject("cash_folha_pagamento_periodo", cash_folha_pagamento_periodo);
        }
    
        public void AddTocash_instituicao_financeira(cash_instituicao_financeira cash_instituicao_financeira)
        {
            base.AddObject("cash_instituicao_financeira", cash_instituicao_financeira);
        }
    
        public void AddTocash_meio_pagamento(cash_meio_pagamento cash_meio_pagamento)
        {
            base.AddObject("cash_meio_pagamento", cash_meio_pagamento);
        }
    
        public void AddTocash_meio_pagamento_item(cash_meio_pagamento_item cash_meio_pagamento_item)
        {
            base.AddObject("cash_meio_pagamento_item", cash_meio_pagamento_item);
        }
    
        public void AddTocash_vale_haver(cash_vale_haver cash_vale_haver)
        {
            base.AddObject("cash_vale_haver", cash_vale_haver);
        }
    
        /// <summary>
        /// The set names are passed unqualified, so AddObject resolves them against the context's
        /// DefaultContainerName. Changing that property on a context instance would make every
        /// literal in this class look in another container.
        /// </summary>
        public void AddTocontacerta_controle_importacao(contacerta_controle_importacao contacerta_controle_importacao)
        {
            base.AddObject("contacerta_controle_importacao", contacerta_controle_importacao);
        }
    
        public void AddTocontacerta_filial_contabil(contacerta_filial_contabil contacerta_filial_contabil)
        {
            base.AddObject("contacerta_filial_contabil", contacerta_filial_contabil);
        }
    
        public void AddTocontacerta_lancamento(contacerta_lancamento contacerta_lancamento)
        {
            base.AddObject("contacerta_lancamento", contacerta_lancamento);
        }
    
        public void AddTocontacerta_plano_de_contas(contacerta_plano_de_contas contacerta_plano_de_contas)
        {
            base.AddObject("contacerta_plano_de_contas", contacerta_plano_de_contas);
        }
    
        public void AddTocontacerta_saldo_conta(contacerta_saldo_conta contacerta_saldo_conta)
        {
            base.AddObject("contacerta_saldo_conta", contacerta_saldo_conta);
        }
    
        /// <summary>
        /// Each call queues one object, and at SaveChanges each Added object becomes its own INSERT
        /// command. Queuing a thousand objects through these methods therefore sends a thousand
        /// commands inside the one transaction.
        /// </summary>
        public void AddTofarms_aplicacao_aerea(farms_aplicacao_aerea farms_aplicacao_aerea)
        {
            base.AddObject("farms_aplicacao_aerea", farms_aplicacao_aerea);
        }
    
        /// <summary>
        /// An Added object is written with its current property values when SaveChanges runs.
        /// Values set on the instance after this call, but before the save, are the ones inserted.
        /// </summary>
        public void AddTofarms_armazem_externo(farms_armazem_externo farms_armazem_externo)
        {
            base.AddObject("farms_armazem_externo", farms_armazem_externo);
        }
    
        /// <summary>
        /// AddObject refuses an instance that already carries a permanent EntityKey, such as one
        /// loaded earlier and then detached. Such an instance is put back with Attach instead, so
        /// these methods suit only objects whose rows are not yet in the store.
        /// </summary>
        public void AddTofarms_armazem_proprio(farms_armazem_proprio farms_armazem_proprio)
        {
            base.AddObject("farms_armazem_proprio", farms_armazem_proprio);
        }
    
        /// <summary>
        /// After a successful SaveChanges, the objects queued here become Unchanged. A second
        /// SaveChanges on the same context does not insert them again.
        /// </summary>
        public void AddTofarms_boletim_analise(farms_boletim_analise farms_boletim_analise)
        {
            base.AddObject("farms_boletim_analise", farms_boletim_analise);
        }
    
        public void AddTofarms_boletim_analise_item(farms_boletim_analise_item farms_boletim_analise_item)
        {
            base.AddObject("farms_boletim_analise_item", farms_boletim_analise_item);
        }
    
        public void AddTofarms_categoria_semente(farms_categoria_semente farms_categoria_semente)
        {
            base.AddObject("farms_categoria_semente", farms_categoria_semente);
        }
    
        /// <summary>
        /// Objects held in a collection navigation property of the added instance are added with
        /// it. For example, passing a parent that holds two new children puts three objects in the
        /// Added state, and the next SaveChanges returns 3 if nothing else in the context changed.
        /// </summary>
        public void AddTofarms_colheita_cooperado(farms_colheita_cooperado farms_colheita_cooperado)
        {
            base.AddObject("farms_colheita_cooperado", farms_colheita_cooperado);
        }
    
        public void AddTofarms_colheita_cooperado_colheitadeira_item(farms_colheita_cooperado_colheitadeira_item farms_colheita_cooperado_colheitadeira_item)
        {
            base.AddObject("farms_colheita_cooperado_colheitadeira_item", farms_colheita_cooperado_colheitadeira_item);
        }
    
        public void AddTofarms_colheita_propria(farms_colheita_propria farms_colheita_propria)
        {
            base.AddObject("farms_colheita_propria", farms_colheita_propria);
        }
    
        public void AddTofarms_colheita_propria_colheitadeira_item(farms_colheita_propria_colheitadeira_item farms_colheita_propria_colheitadeira_item)
        {
            base.AddObject("farms_colheita_propria_colheitadeira_item", farms_colheita_propria_colheitadeira_item);
        }
    
        public void AddTofarms_cooperado(farms_cooperado farms_cooperado)
        {
            base.AddObject("farms_cooperado", farms_cooperado);
        }
    
        public void AddTofarms_embarque_grao_comercial(farms_embarque_grao_comercial farms_embarque_grao_comercial)
        {
            base.AddObject("farms_embarque_grao_comercial", farms_embarque_grao_comercial);
        }
    
        public void AddTofarms_embarque_semente(farms_embarque_semente farms_embarque_semente)
        {
            base.AddObject("farms_embarque_semente", farms_embarque_semente);
        }
    
        public void AddTofarms_embarque_semente_item(farms_embarque_semente_item farms_embarque_semente_item)
        {
            base.AddObject("farms_embarque_semente_item", farms_embarque_semente_item);
        }
    
        public void AddTofarms_especie(farms_especie farms_especie)
        {
            base.AddObject("farms_especie", farms_especie);
        }
    
        public void AddTofarms_fazenda(farms_fazenda farms_fazenda)
        {
            base.AddObject("farms_fazenda", farms_fazenda);
        }
    
        public void AddTofarms_fazenda_participacao(farms_fazenda_participacao farms_fazenda_participacao)
        {
            base.AddObject("farms_fazenda_participacao", farms_fazenda_participacao);
        }
    
        public void AddTofarms_lote_semente(farms_lote_semente farms_lote_semente)
        {
            base.AddObject("farms_lote_semente", farms_lote_semente);
        }
    
        public void AddTofarms_lote_semente_reserva_item(farms_lote_semente_reserva_item farms_lote_semente_reserva_item)
        {
            base.AddObject("farms_lote_semente_reserva_item", farms_lote_semente_reserva_item);
        }
    
        public void AddTofarms_pedido_venda(farms_pedido_venda farms_pedido_venda)
        {
            base.AddObject("farms_pedido_venda", farms_pedido_venda);
        }
    
        public void AddTofarms_pedido_venda_item(farms_pedido_venda_item farms_pedido_venda_item)
        {
            base.AddObject("farms_pedido_venda_item", farms_pedido_venda_item);
        }
    
        public void AddTofarms_pedido_venda_parcela(farms_pedido_venda_parcela farms_pedido_venda_parcela)
        {
            base.AddObject("farms_pedido_venda_parcela", farms_pedido_venda_parcela);
        }
    
        public void AddTofarms_pedido_venda_recebimento(farms_pedido_venda_recebimento farms_pedido_venda_recebimento)
        {
            base.AddObject("farms_pedido_venda_recebimento", farms_pedido_venda_recebimento);
        }
    
        public void AddTofarms_peneira(farms_peneira farms_peneira)
        {
            base.AddObject("farms_peneira", farms_peneira);
        }
    
        public void AddTofarms_producao_semente(farms_producao_semente farms_producao_semente)
        {
            base.AddObject("farms_producao_semente", farms_producao_semente);
        }
    
        public void AddTofarms_produtor(farms_produtor farms_produtor)
        {
            base.AddObject("farms_produtor", farms_produtor);
        }
    
        public void AddTofarms_produtor_participacao(farms_produtor_participacao farms_produtor_participacao)
        {
            base.AddObject("farms_produtor_participacao", farms_produtor_participacao);
        }
    
        public void AddTofarms_produtor_participacao_fazenda(farms_produtor_participacao_fazenda farms_produtor_participacao_fazenda)
        {
            base.AddObject("farms_produtor_participacao_fazenda", farms_produtor_participacao_fazenda);
        }
    
        public void AddTofarms_tabela_ardido(farms_tabela_ardido farms_tabela_ardido)
        {
            base.AddObject("farms_tabela_ardido", farms_tabela_ardido);
        }
    
        public void AddTofarms_tabela_avariado(farms_tabela_avariado farms_tabela_avariado)
        {
            base.AddObject("farms_tabela_avariado", farms_tabela_avariado);
        }
    
        public void AddTofarms_tabela_grao_quebrado(farms_tabela_grao_quebrado farms_tabela_grao_quebrado)
        {
            base.AddObject("farms_tabela_grao_quebrado", farms_tabela_grao_quebrado);
        }
    
        public void AddTofarms_tabela_grao_verde(farms_tabela_grao_verde farms_tabela_grao_verde)
        {
            base.AddObject("farms_tabela_grao_verde", farms_tabela_grao_verde);
        }
    
        public void AddTofarms_tabela_impureza(farms_tabela_impureza farms_tabela_impureza)
        {
            base.AddObject("farms_tabela_impureza", farms_tabela_impureza);
        }
    
        public void AddTofarms_tabela_percevejo(farms_tabela_percevejo farms_tabela_percevejo)
        {
            base.AddObject("farms_tabela_percevejo", farms_tabela_percevejo);
        }
    
        public void AddTofarms_tabela_umidade(farms_tabela_umidade farms_tabela_umidade)
        {
            base.AddObject("farms_tabela_umidade", farms_tabela_umidade);
        }
    
        public void AddTofarms_talhao(farms_talhao farms_talhao)
        {
            base.AddObject("farms_talhao", farms_talhao);
        }
    
        public void AddTofarms_tecnologia_variedade(farms_tecnologia_variedade farms_tecnologia_variedade)
        {
            base.AddObject("farms_tecnologia_variedade", farms_tecnologia_variedade);
        }
    
        public void AddTofarms_termo_conformidade(farms_termo_conformidade farms_termo_conformidade)
        {
            base.AddObject("farms_termo_conformidade", farms_termo_conformidade);
        }
    
        public void AddTofarms_variedade(farms_variedade farms_variedade)
        {
            base.AddObject("farms_variedade", farms_variedade);
        }
    
        public void AddTofarms_venda_grao_comercial(farms_venda_grao_comercial farms_venda_grao_comercial)
        {
            base.AddObject("farms_venda_grao_comercial", farms_venda_grao_comercial);
        }
    
        public void AddTofarms_venda_grao_comercial_recebimento(farms_venda_grao_comercial_recebimento farms_venda_grao_comercial_recebimento)
        {
            base.AddObject("farms_venda_grao_comercial_recebimento", farms_venda_grao_comercial_recebimento);
        }
    
        public void AddTofiscal_ajuste_icms(fiscal_ajuste_icms fiscal_ajuste_icms)
        {
            base.AddObject("fiscal_ajuste_icms", fiscal_ajuste_icms);
        }
    
        public void AddTofiscal_aliquota_icms_interestadual(fiscal_aliquota_icms_interestadual fiscal_aliquota_icms_interestadual)
        {
            base.AddObject("fiscal_aliquota_icms_interestadual", fiscal_aliquota_icms_interestadual);
        }
    
        public void AddTofiscal_beneficio_icms(fiscal_beneficio_icms fiscal_beneficio_icms)
        {
            base.AddObject("fiscal_beneficio_icms", fiscal_beneficio_icms);
        }
    
        public void AddTofiscal_cest(fiscal_cest fiscal_cest)
        {
            base.AddObject("fiscal_cest", fiscal_cest);
        }
    
        public void AddTofiscal_cfop(fiscal_cfop fiscal_cfop)
        {
            base.AddObject("fiscal_cfop", fiscal_cfop);
        }
    
        public void AddTofiscal_cnae(fiscal_cnae fiscal_cnae)
        {
            base.AddObject("fiscal_cnae", fiscal_cnae);
        }
    
        public void AddTofiscal_contabilista(fiscal_contabilista fiscal_contabilista)
        {
            base.AddObject("fiscal_contabilista", fiscal_contabilista);
        }
    
        public void AddTofiscal_cred_depreciacao_amortizacao(fiscal_cred_depreciacao_amortizacao fiscal_cred_depreciacao_amortizacao)
        {
            base.AddObject("fiscal_cred_depreciacao_amortizacao", fiscal_cred_depreciacao_amortizacao);
        }
    
        public void AddTofiscal_credito_pis_cofins(fiscal_credito_pis_cofins fiscal_credito_pis_cofins)
        {
            base.AddObject("fiscal_credito_pis_cofins", fiscal_credito_pis_cofins);
        }
    
        /// <summary>
        /// ObjectStateManager.GetObjectStateEntries(EntityState.Added) lists every object queued
        /// through these methods and not yet saved. Code can use it to inspect pending inserts
        /// before calling SaveChanges.
        /// </summary>
        public void AddTofiscal_cte(fiscal_cte fiscal_cte)
        {
            base.AddObject("fiscal_cte", fiscal_cte);
        }
    
        public void AddTofiscal_cte_carta_correcao(fiscal_cte_carta_correcao fiscal_cte_carta_correcao)
        {
            base.AddObject("fiscal_cte_carta_correcao", fiscal_cte_carta_correcao);
        }
    
        public void AddTofiscal_cte_carta_correcao_item(fiscal_cte_carta_correcao_item fiscal_cte_carta_correcao_item)
        {
            base.AddObject("fiscal_cte_carta_correcao_item", fiscal_cte_carta_correcao_item);
        }
    
        public void AddTofiscal_cte_nfe(fiscal_cte_nfe fiscal_cte_nfe)
        {
            base.AddObject("fiscal_cte_nfe", fiscal_cte_nfe);
        }
    
        public void AddTofiscal_emissor_nf(fiscal_emissor_nf fiscal_emissor_nf)
        {
            base.AddObject("fiscal_emissor_nf", fiscal_emissor_nf);
        }
    
        public void AddTofiscal_inventario(fiscal_inventario fiscal_inventario)
        {
            base.AddObject("fiscal_inventario", fiscal_inventario);
        }
    
        public void AddTofiscal_lmc(fiscal_lmc fiscal_lmc)
        {
            base.AddObject("fiscal_lmc", fiscal_lmc);
        }
    
        public void AddTofiscal_lmc_entrada_tanque(fiscal_lmc_entrada_tanque fiscal_lmc_entrada_tanque)
        {
            base.AddObject("fiscal_lmc_entrada_tanque", fiscal_lmc_entrada_tanque);
        }
    
        public void AddTofiscal_lmc_estoque_tanque(fiscal_lmc_estoque_tanque fiscal_lmc_estoque_tanque)
        {
            base.AddObject("fiscal_lmc_estoque_tanque", fiscal_lmc_estoque_tanque);
        }
    
        public void AddTofiscal_lmc_movimento_bico(fiscal_lmc_movimento_bico fiscal_lmc_movimento_bico)
        {
            base.AddObject("fiscal_lmc_movimento_bico", fiscal_lmc_movimento_bico);
        }
    
        /// <summary>
        /// When a key property is store-generated, a value the caller assigns before saving is not
        /// inserted. After the save, the generated value replaces it on the instance.
        /// </summary>
        public void AddTofiscal_lmp(fiscal_lmp fiscal_lmp)
        {
            base.AddObject("fiscal_lmp", fiscal_lmp);
        }
    
        public void AddTofiscal_lmp_compra(fiscal_lmp_compra fiscal_lmp_compra)
        {
            base.AddObject("fiscal_lmp_compra", fiscal_lmp_compra);
        }
    
        public void AddTofiscal_lmp_venda(fiscal_lmp_venda fiscal_lmp_venda)
        {
            base.AddObject("fiscal_lmp_venda", fiscal_lmp_venda);
        }
    
        public void AddTofiscal_manifestacao_destinatario(fiscal_manifestacao_destinatario fiscal_manifestacao_destinatario)
        {
            base.AddObject("fiscal_manifestacao_destinatario", fiscal_manifestacao_destinatario);
        }
    
        public void AddTofiscal_mdfe(fiscal_mdfe fiscal_mdfe)
        {
            base.AddObject("fiscal_mdfe", fiscal_mdfe);
        }
    
        public void AddTofiscal_mdfe_condutor(fiscal_mdfe_condutor fiscal_mdfe_condutor)
        {
            base.AddObject("fiscal_mdfe_condutor", fiscal_mdfe_condutor);
        }
    
        public void AddTofiscal_mdfe_cte(fiscal_mdfe_cte fiscal_mdfe_cte)
        {
            base.AddObject("fiscal_mdfe_cte", fiscal_mdfe_cte);
        }
    
        public void AddTofiscal_mdfe_municipio_carga(fiscal_mdfe_municipio_carga fiscal_mdfe_municipio_carga)
        {
            base.AddObject("fiscal_mdfe_municipio_carga", fiscal_mdfe_municipio_carga);
        }
    
        public void AddTofiscal_mdfe_municipio_descarga(fiscal_mdfe_municipio_descarga fiscal_mdfe_municipio_descarga)
        {
            base.AddObject("fiscal_mdfe_municipio_descarga", fiscal_mdfe_municipio_descarga);
        }
    
        public void AddTofiscal_mdfe_nfe(fiscal_mdfe_nfe fiscal_mdfe_nfe)
        {
            base.AddObject("fiscal_mdfe_nfe", fiscal_mdfe_nfe);
        }
    
        public void AddTofiscal_mdfe_uf_percurso(fiscal_mdfe_uf_percurso fiscal_mdfe_uf_percurso)
        {
            base.AddObject("fiscal_mdfe_uf_percurso", fiscal_mdfe_uf_percurso);
        }
    
        public void AddTofiscal_mdfe_veiculo_reboque(fiscal_mdfe_veiculo_reboque fiscal_mdfe_veiculo_reboque)
        {
            base.AddObject("fiscal_mdfe_veiculo_reboque", fiscal_mdfe_veiculo_reboque);
        }
    
        public void AddTofiscal_natureza_receita_pis_cofins(fiscal_natureza_receita_pis_cofins fiscal_natureza_receita_pis_cofins)
        {
            base.AddObject("fiscal_natureza_receita_pis_cofins", fiscal_natureza_receita_pis_cofins);
        }
    
        public void AddTofiscal_ncm(fiscal_ncm fiscal_ncm)
        {
            base.AddObject("fiscal_ncm", fiscal_ncm);
        }
    
        public void AddTofiscal_nf_comunicacao(fiscal_nf_comunicacao fiscal_nf_comunicacao)
        {
            base.AddObject("fiscal_nf_comunicacao", fiscal_nf_comunicacao);
        }
    
        public void AddTofiscal_nf_energia(fiscal_nf_energia fiscal_nf_energia)
        {
            base.AddObject("fiscal_nf_energia", fiscal_nf_energia);
        }
    
        /// <summary>
        /// Calling this method on a new instance that was never attached puts it in the Added
        /// state. Setting properties on an object that was never passed to one of these methods
        /// queues nothing, so it will not be saved.
        /// </summary>
        public void AddTofiscal_nfe(fiscal_nfe fiscal_nfe)
        {
            base.AddObject("fiscal_nfe", fiscal_nfe);
        }
    
        public void AddTofiscal_nfe_arquivo(fiscal_nfe_arquivo fiscal_nfe_arquivo)
        {
            base.AddObject("fiscal_nfe_arquivo", fiscal_nfe_arquivo);
        }
    
        public void AddTofiscal_nfe_carta_correcao(fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao)
        {
            base.AddObject("fiscal_nfe_carta_correcao", fiscal_nfe_carta_correcao);
        }
    
        public void AddTofiscal_nfe_doc_referenciado(fiscal_nfe_doc_referenciado fiscal_nfe_doc_referenciado)
        {
            base.AddObject("fiscal_nfe_doc_referenciado", fiscal_nfe_doc_referenciado);
        }
    
        public void AddTofiscal_nfe_item(fiscal_nfe_item fiscal_nfe_item)
        {
            base.AddObject("fiscal_nfe_item", fiscal_nfe_item);
        }
    
        public void AddTofiscal_nfe_item_arquivo(fiscal_nfe_item_arquivo fiscal_nfe_item_arquivo)
        {
            base.AddObject("fiscal_nfe_item_arquivo", fiscal_nfe_item_arquivo);
        }
    
        public void AddTofiscal_nfe_item_d_i(fiscal_nfe_item_d_i fiscal_nfe_item_d_i)
        {
            base.AddObject("fiscal_nfe_item_d_i", fiscal_nfe_item_d_i);
        }
    
        public void AddTofiscal_nfe_item_rastro_medicamento(fiscal_nfe_item_rastro_medicamento fiscal_nfe_item_rastro_medicamento)
        {
            base.AddObject("fiscal_nfe_item_rastro_medicamento", fiscal_nfe_item_rastro_medicamento);
        }
    
        public void AddTofiscal_nfe_local_entrega(fiscal_nfe_local_entrega fiscal_nfe_local_entrega)
        {
            base.AddObject("fiscal_nfe_local_entrega", fiscal_nfe_local_entrega);
        }
    
        public void AddTofiscal_nfe_modalidade_pagamento(fiscal_nfe_modalidade_pagamento fiscal_nfe_modalidade_pagamento)
        {
            base.AddObject("fiscal_nfe_modalidade_pagamento", fiscal_nfe_modalidade_pagamento);
        }
    
        public void AddTofiscal_nfe_modalidade_pagamento_arquivo(fiscal_nfe_modalidade_pagamento_arquivo fiscal_nfe_modalidade_pagamento_arquivo)
        {
            base.AddObject("fiscal_nfe_modalidade_pagamento_arquivo", fiscal_nfe_modalidade_pagamento_arquivo);
        }
    
        public void AddTofiscal_outras_operacoes_pis_cofins(fiscal_outras_operacoes_pis_cofins fiscal_outras_operacoes_pis_cofins)
        {
            base.AddObject("fiscal_outras_operacoes_pis_cofins", fiscal_outras_operacoes_pis_cofins);
        }
    
        public void AddTofiscal_st_combinacao(fiscal_st_combinacao fiscal_st_combinacao)
        {
            base.AddObject("fiscal_st_combinacao", fiscal_st_combinacao);
        }
    
        public void AddTofiscal_st_csosn(fiscal_st_csosn fiscal_st_csosn)
        {
            base.AddObject("fiscal_st_csosn", fiscal_st_csosn);
        }
    
        public void AddTofiscal_st_icms_ecf(fiscal_st_icms_ecf fiscal_st_icms_ecf)
        {
            base.AddObject("fiscal_st_icms_ecf", fiscal_st_icms_ecf);
        }
    
        public void AddTofiscal_st_icms_nf(fiscal_st_icms_nf fiscal_st_icms_nf)
        {
            base.AddObject("fiscal_st_icms_nf", fiscal_st_icms_nf);
        }
    
        public void AddTofiscal_st_ipi(fiscal_st_ipi fiscal_st_ipi)
        {
            base.AddObject("fiscal_st_ipi", fiscal_st_ipi);
        }
    
        public void AddTofiscal_st_origem_mercadoria(fiscal_st_origem_mercadoria fiscal_st_origem_mercadoria)
        {
            base.AddObject("fiscal_st_origem_mercadoria", fiscal_st_origem_mercadoria);
        }
    
        public void AddTofiscal_st_pis_cofins(fiscal_st_pis_cofins fiscal_st_pis_cofins)
        {
            base.AddObject("fiscal_st_pis_cofins", fiscal_st_pis_cofins);
        }
    
        public void AddTofiscal_st_pis_cofins_vigencia(fiscal_st_pis_cofins_vigencia fiscal_st_pis_cofins_vigencia)
        {
            base.AddObject("fiscal_st_pis_cofins_vigencia", fiscal_st_pis_cofins_vigencia);
        }
    
        public void AddTofiscal_st_pis_cofins_vigencia_item(fiscal_st_pis_cofins_vigencia_item fiscal_st_pis_cofins_vigencia_item)
        {
            base.AddObject("fiscal_st_pis_cofins_vigencia_item", fiscal_st_pis_cofins_vigencia_item);
        }
    
        public void AddTofiscal_subst_trib_mt(fiscal_subst_trib_mt fiscal_subst_trib_mt)
        {
            base.AddObject("fiscal_subst_trib_mt", fiscal_subst_trib_mt);
        }
    
        public void AddTofiscal_venda_cartao(fiscal_venda_cartao fiscal_venda_cartao)
        {
            base.AddObject("fiscal_venda_cartao", fiscal_venda_cartao);
        }
    
        public void AddTofiscal_venda_meio_pagamento(fiscal_venda_meio_pagamento fiscal_venda_meio_pagamento)
        {
            base.AddObject("fiscal_venda_meio_pagamento", fiscal_venda_meio_pagamento);
        }
    
        /// <summary>
        /// The context keeps a reference to each object added here until it is disposed. After
        /// saving, it goes on tracking the object as Unchanged, so memory grows with the number of
        /// calls made on one long-lived context instance.
        /// </summary>
        public void AddTofrota_abastecimento_veiculo_maquina(frota_abastecimento_veiculo_maquina frota_abastecimento_veiculo_maquina)
        {
            base.AddObject("frota_abastecimento_veiculo_maquina", frota_abastecimento_veiculo_maquina);
        }
    
        public void AddTofrota_ajuste_estoque_defensivo_fertilizante(frota_ajuste_estoque_defensivo_fertilizante frota_ajuste_estoque_defensivo_fertilizante)
        {
            base.AddObject("frota_ajuste_estoque_defensivo_fertilizante", frota_ajuste_estoque_defensivo_fertilizante);
        }
    
        public void AddTofrota_ajuste_estoque_defensivo_fertilizante_item(frota_ajuste_estoque_defensivo_fertilizante_item frota_ajuste_estoque_defensivo_fertilizante_item)
        {
            base.AddObject("frota_ajuste_estoque_defensivo_fertilizante_item", frota_ajuste_estoque_defensivo_fertilizante_item);
        }
    
        public void AddTofrota_ajuste_estoque_peca(frota_ajuste_estoque_peca frota_ajuste_estoque_peca)
        {
            base.AddObject("frota_ajuste_estoque_peca", frota_ajuste_estoque_peca);
        }
    
        public void AddTofrota_ajuste_estoque_peca_item(frota_ajuste_estoque_peca_item frota_ajuste_estoque_peca_item)
        {
            base.AddObject("frota_ajuste_estoque_peca_item", frota_ajuste_estoque_peca_item);
        }
    
        public void AddTofrota_almoxarifado(frota_almoxarifado frota_almoxarifado)
        {
            base.AddObject("frota_almoxarifado", frota_almoxarifado);
        }
    
        public void AddTofrota_associacao_defensivo(frota_associacao_defensivo frota_associacao_defensivo)
        {
            base.AddObject("frota_associacao_defensivo", frota_associacao_defensivo);
        }
    
        /// <summary>
        /// SaveChanges called with SaveOptions.None writes the rows but leaves these objects Added
        /// until AcceptAllChanges is called. A second save without that call inserts them again.
        /// </summary>
        public void AddTofrota_associacao_peca(frota_associacao_peca frota_associacao_peca)
        {
            base.AddObject("frota_associacao_peca", frota_associacao_peca);
        }
    
        public void AddTofrota_bomba_combustivel(frota_bomba_combustivel frota_bomba_combustivel)
        {
            base.AddObject("frota_bomba_combustivel", frota_bomba_combustivel);
        }
    
        public void AddTofrota_defensivo_fertilizante(frota_defensivo_fertilizante frota_defensivo_fertilizante)
        {
            base.AddObject("frota_defensivo_fertilizante", frota_defensivo_fertilizante);
        }
    
        public void AddTofrota_destinacao_outra_saida(frota_destinacao_outra_saida frota_destinacao_outra_saida)
        {
            base.AddObject("frota_destinacao_outra_saida", frota_destinacao_outra_saida);
        }
    
        public void AddTofrota_documento_vistoria(frota_documento_vistoria frota_documento_vistoria)
        {
            base.AddObject("frota_documento_vistoria", frota_documento_vistoria);
        }
    
        public void AddTofrota_entrada_combustivel(frota_entrada_combustivel frota_entrada_combustivel)
        {
            base.AddObject("frota_entrada_combustivel", frota_entrada_combustivel);
        }
    
        public void AddTofrota_entrada_defensivo_fertilizante(frota_entrada_defensivo_fertilizante frota_entrada_defensivo_fertilizante)
        {
            base.AddObject("frota_entrada_defensivo_fertilizante", frota_entrada_defensivo_fertilizante);
        }
    
        public void AddTofrota_entrada_defensivo_fertilizante_item(frota_entrada_defensivo_fertilizante_item frota_entrada_defensivo_fertilizante_item)
        {
            base.AddObject("frota_entrada_defensivo_fertilizante_item", frota_entrada_defensivo_fertilizante_item);
        }
    
        public void AddTofrota_entrada_peca_reposicao(frota_entrada_peca_reposicao frota_entrada_peca_reposicao)
        {
            base.AddObject("frota_entrada_peca_reposicao", frota_entrada_peca_reposicao);
        }
    
        public void AddTofrota_entrada_peca_reposicao_item(frota_entrada_peca_reposicao_item frota_entrada_peca_reposicao_item)
        {
            base.AddObject("frota_entrada_peca_reposicao_item", frota_entrada_peca_reposicao_item);
        }
    
        public void AddTofrota_especie_madeira(frota_especie_madeira frota_especie_madeira)
        {
            base.AddObject("frota_especie_madeira", frota_especie_madeira);
        }
    
        public void AddTofrota_estoque_combustivel(frota_estoque_combustivel frota_estoque_combustivel)
        {
            base.AddObject("frota_estoque_combustivel", frota_estoque_combustivel);
        }
    
        public void AddTofrota_estoque_defensivo_fertilizante(frota_estoque_defensivo_fertilizante frota_estoque_defensivo_fertilizante)
        {
            base.AddObject("frota_estoque_defensivo_fertilizante", frota_estoque_defensivo_fertilizante);
        }
    
        public void AddTofrota_estoque_peca_reposicao(frota_estoque_peca_reposicao frota_estoque_peca_reposicao)
        {
            // The added object stays tracked after the save. Later property changes on it are
            // detected and sent as UPDATE commands by the next SaveChanges on the same context,
            // not as new inserts.
            base.AddObject("frota_estoque_peca_reposicao", frota_estoque_peca_reposicao);
        }
    }
}
