/*
 * Stages new entity objects for insertion through the RalritorEntidades object context, with one
 * public method per entity type. Every method hands its argument to ObjectContext.AddObject
 * together with an entity set name written as a string. That records the object in this instance's
 * ObjectStateManager in the Added state, and the row is written only by a later SaveChanges on the
 * same instance. The unqualified set names resolve against the default container name that the
 * constructors in the Designer partial pass to the base class. The Designer partial also exposes
 * the same sets as lazily created ObjectSet properties, whose own AddObject reaches the same state
 * manager.
 */
using Ralritor;

namespace Ralritor
{
    public partial class RalritorEntidades
    {
        /// <summary>
        /// These AddTo methods stage new rows for insertion. Each passes the entity set name as a
        /// string to AddObject. That string must match the entity set name in the "RalritorEntidades"
        /// container exactly, or the call fails at run time.
        /// </summary>
        public void AddTogeral_relacionamento(geral_relacionamento geral_relacionamento)
        {
            // The parameter has the same name as its entity type and as the context's ObjectSet
            // property, so inside the body the bare identifier means the argument. The set itself
            // would be reached as this.geral_relacionamento, and the same shadowing holds in the
            // methods below.
            this.AddObject("geral_relacionamento", geral_relacionamento);
        }
        /// <summary>
        /// AddObject puts the object into the Added state. It also adds any related objects that
        /// the context does not yet track and that are reachable through the object's navigation
        /// properties, so a graph built in memory can be staged by a call on one of its members.
        /// </summary>
        public void AddTogeral_veiculo_maquina(geral_veiculo_maquina geral_veiculo_maquina)
        {
            this.AddObject("geral_veiculo_maquina", geral_veiculo_maquina);
        }
        /// <summary>
        /// A null argument is rejected by AddObject with an ArgumentNullException. Nothing here
        /// checks the argument first, so the exception comes straight from the base class and the
        /// method returns no other sign of failure.
        /// </summary>
        public void AddTocash_cheque_recebido(cash_cheque_recebido cash_cheque_recebido)
        {
            this.AddObject("cash_cheque_recebido", cash_cheque_recebido);
        }
        /// <summary>
        /// The method name carries the supra_ prefix, while the parameter type and the string
        /// passed to AddObject carry ralritor_. AddObject reads only the string, so the method name
        /// has no effect on which set receives the object.
        /// </summary>
        public void AddTosupra_secao_estoque(ralritor_secao_estoque ralritor_secao_estoque)
        {
            this.AddObject("ralritor_secao_estoque", ralritor_secao_estoque);
        }
        /// <summary>
        /// A product added here is only tracked by this context. Other RalritorEntidades instances
        /// will not see it until it is saved and they query the store again.
        /// </summary>
        public void AddTosupra_produto(ralritor_produto ralritor_produto)
        {
            // If the product's key is generated by the store, the key property keeps its default
            // value after this call and is filled in only when SaveChanges reads the generated
            // value back.
            this.AddObject("ralritor_produto", ralritor_produto);
        }
        public void AddTosupra_grupo_produto(ralritor_grupo_produto ralritor_grupo_produto)
        {
            this.AddObject("ralritor_grupo_produto", ralritor_grupo_produto);
        }
        /// <summary>
        /// AddObject does not check the object's property values. A missing required value or a
        /// text that is too long is reported by the store during SaveChanges, not by this call.
        /// </summary>
        public void AddTogeral_unidade_medida(geral_unidade_medida geral_unidade_medida)
        {
            this.AddObject("geral_unidade_medida", geral_unidade_medida);
        }
        /// <summary>
        /// An object that already has a row in the store is registered with Attach, not through
        /// this method. Adding it here asks SaveChanges for another insert, which either duplicates
        /// the row or fails on the key.
        /// </summary>
        public void AddTosupra_departamento_produto(ralritor_departamento_produto ralritor_departamento_produto)
        {
            this.AddObject("ralritor_departamento_produto", ralritor_departamento_produto);
        }
        /// <summary>
        /// An ObjectContext is not thread-safe, so these methods must not be called on one
        /// RalritorEntidades instance from several threads at once. Each thread or unit of work
        /// needs its own context.
        /// </summary>
        public void AddTogeral_marca_fabricante(geral_marca_fabricante geral_marca_fabricante)
        {
            this.AddObject("geral_marca_fabricante", geral_marca_fabricante);
        }
        /// <summary>
        /// When several objects are staged before one SaveChanges, the context orders the inserts
        /// by the relationships in the model, not by the order of these calls. Adding items before
        /// their sale is therefore acceptable.
        /// </summary>
        public void AddTosupra_venda(ralritor_venda ralritor_venda)
        {
            this.AddObject("ralritor_venda", ralritor_venda);
        }
        /// <summary>
        /// Two distinct item objects produce two inserts even when their values are equal. If both
        /// carry the same key and the key is not store-generated, the conflict shows up during
        /// SaveChanges, not here.
        /// </summary>
        public void AddTosupra_venda_item(ralritor_venda_item ralritor_venda_item)
        {
            this.AddObject("ralritor_venda_item", ralritor_venda_item);
        }
        /// <summary>
        /// After a successful SaveChanges the object stays tracked in the Unchanged state. Later
        /// property changes on it are picked up by the next SaveChanges on this context without
        /// another call here.
        /// </summary>
        public void AddTogeral_funcionario(geral_funcionario geral_funcionario)
        {
            this.AddObject("geral_funcionario", geral_funcionario);
        }
        /// <summary>
        /// If SaveChanges throws, the staged objects keep their Added state. A retry on the same
        /// context attempts the same inserts again, while discarding the context drops them.
        /// </summary>
        public void AddTosupra_venda_parcela(ralritor_venda_parcela ralritor_venda_parcela)
        {
            this.AddObject("ralritor_venda_parcela", ralritor_venda_parcela);
        }
        /// <summary>
        /// A staged object can be withdrawn before saving with DeleteObject or Detach. For an
        /// object still in the Added state, either call removes its entry, so SaveChanges no longer
        /// inserts it.
        /// </summary>
        public void AddTosupra_prevenda(ralritor_prevenda ralritor_prevenda)
        {
            this.AddObject("ralritor_prevenda", ralritor_prevenda);
        }
        /// <summary>
        /// Objects staged across several calls, even far apart in time, all go out together in the
        /// next SaveChanges on this context.
        /// </summary>
        public void AddTosupra_prevenda_item(ralritor_prevenda_item ralritor_prevenda_item)
        {
            this.AddObject("ralritor_prevenda_item", ralritor_prevenda_item);
        }
        public void AddTosupra_orcamento(ralritor_orcamento ralritor_orcamento)
        {
            this.AddObject("ralritor_orcamento", ralritor_orcamento);
        }
        /// <summary>
        /// Calling context.ralritor_orcamento_item.AddObject(x) on the Designer property has the
        /// same effect and ties the set to the type at compile time. Both routes end in the same
        /// state manager, so mixing them gives the same result.
        /// </summary>
        public void AddTosupra_orcamento_item(ralritor_orcamento_item ralritor_orcamento_item)
        {
            this.AddObject("ralritor_orcamento_item", ralritor_orcamento_item);
        }
        public void AddTocash_conta_corrente(cash_conta_corrente cash_conta_corrente)
        {
            this.AddObject("cash_conta_corrente", cash_conta_corrente);
        }
        /// <summary>
        /// The context holds tracked objects for its whole life. A long-lived instance that stages
        /// many rows keeps all of them in memory, before and after saving, until it is disposed or
        /// they are detached.
        /// </summary>
        public void AddTocash_conta_receber(cash_conta_receber cash_conta_receber)
        {
            this.AddObject("cash_conta_receber", cash_conta_receber);
        }
        public void AddTocash_conta_corrente_rateio(cash_conta_corrente_rateio cash_conta_corrente_rateio)
        {
            this.AddObject("cash_conta_corrente_rateio", cash_conta_corrente_rateio);
        }
        /// <summary>
        /// AddObject rejects an object whose type is not the element type of the named set. Each
        /// method here pairs its parameter type with the set of the same name, so a mismatch can
        /// appear only if a string is edited by hand.
        /// </summary>
        public void AddTocash_conta_receber_rateio(cash_conta_receber_rateio cash_conta_receber_rateio)
        {
            this.AddObject("cash_conta_receber_rateio", cash_conta_receber_rateio);
        }
        public void AddTocash_cheque_recebido_rateio(cash_cheque_recebido_rateio cash_cheque_recebido_rateio)
        {
            this.AddObject("cash_cheque_recebido_rateio", cash_cheque_recebido_rateio);
        }
        public void AddTocash_conta_receber_dedu_acres(cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres)
        {
            this.AddObject("cash_conta_receber_dedu_acres", cash_conta_receber_dedu_acres);
        }
        /// <summary>
        /// The string is matched against the model's entity set names, not against database table
        /// names. A table renamed in the store but still mapped to the same set name needs no
        /// change here.
        /// </summary>
        public void AddTocash_forma_pagamento(cash_forma_pagamento cash_forma_pagamento)
        {
            this.AddObject("cash_forma_pagamento", cash_forma_pagamento);
        }
        public void AddTofiscal_st_combinacao(fiscal_st_combinacao fiscal_st_combinacao)
        {
            this.AddObject("fiscal_st_combinacao", fiscal_st_combinacao);
        }
        public void AddTofiscal_st_csosn(fiscal_st_csosn fiscal_st_csosn)
        {
            this.AddObject("fiscal_st_csosn", fiscal_st_csosn);
        }
        public void AddTofiscal_st_icms_ecf(fiscal_st_icms_ecf fiscal_st_icms_ecf)
        {
            this.AddObject("fiscal_st_icms_ecf", fiscal_st_icms_ecf);
        }
        /// <summary>
        /// No database connection is opened by this call, so staging works even while the store
        /// cannot be reached. Connection errors surface only at SaveChanges or at a query.
        /// </summary>
        public void AddTofiscal_st_icms_nf(fiscal_st_icms_nf fiscal_st_icms_nf)
        {
            this.AddObject("fiscal_st_icms_nf", fiscal_st_icms_nf);
        }
        public void AddTofiscal_st_ipi(fiscal_st_ipi fiscal_st_ipi)
        {
            this.AddObject("fiscal_st_ipi", fiscal_st_ipi);
        }
        public void AddTofiscal_st_origem_mercadoria(fiscal_st_origem_mercadoria fiscal_st_origem_mercadoria)
        {
            this.AddObject("fiscal_st_origem_mercadoria", fiscal_st_origem_mercadoria);
        }
        public void AddTofiscal_st_pis_cofins(fiscal_st_pis_cofins fiscal_st_pis_cofins)
        {
            this.AddObject("fiscal_st_pis_cofins", fiscal_st_pis_cofins);
        }
        /// <summary>
        /// Lazy loading, switched on by the constructors, does not fetch related rows for an object
        /// in the Added state. Navigation properties of an object staged here show only what was
        /// assigned in memory until it has been saved.
        /// </summary>
        public void AddTofiscal_nfe(fiscal_nfe fiscal_nfe)
        {
            this.AddObject("fiscal_nfe", fiscal_nfe);
        }
        public void AddTofiscal_nfe_item(fiscal_nfe_item fiscal_nfe_item)
        {
            this.AddObject("fiscal_nfe_item", fiscal_nfe_item);
        }
        /// <summary>
        /// SaveChanges returns the number of objects it wrote. Adding three unrelated cfop objects
        /// with nothing else pending makes it return 3, a quick check that all three were staged.
        /// </summary>
        public void AddTofiscal_cfop(fiscal_cfop fiscal_cfop)
        {
            this.AddObject("fiscal_cfop", fiscal_cfop);
        }
        /// <summary>
        /// If the object refers through a navigation property to an object this context already
        /// tracks as Unchanged, only the new object becomes Added. The referenced one keeps its
        /// state and gets no second insert.
        /// </summary>
        public void AddTofiscal_ncm(fiscal_ncm fiscal_ncm)
        {
            this.AddObject("fiscal_ncm", fiscal_ncm);
        }
        public void AddTosupra_cubicagem_produto(ralritor_cubicagem_produto ralritor_cubicagem_produto)
        {
            this.AddObject("ralritor_cubicagem_produto", ralritor_cubicagem_produto);
        }
        /// <summary>
        /// Because the set name is unqualified, AddObject resolves it through the context's
        /// DefaultContainerName. All three constructors set that name to RalritorEntidades, so
        /// changing it there would break every one of these calls together.
        /// </summary>
        public void AddTosistema_empresa(sistema_empresa sistema_empresa)
        {
            this.AddObject("sistema_empresa", sistema_empresa);
        }
        public void AddTofiscal_cnae(fiscal_cnae fiscal_cnae)
        {
            this.AddObject("fiscal_cnae", fiscal_cnae);
        }
        public void AddTofiscal_emissor_nf(fiscal_emissor_nf fiscal_emissor_nf)
        {
            this.AddObject("fiscal_emissor_nf", fiscal_emissor_nf);
        }
        /// <summary>
        /// A LINQ query against fiscal_aliquota_icms_interestadual on this same context runs
        /// against the store. It does not return an object that is only staged here, so pending
        /// objects have to be found through the ObjectStateManager instead.
        /// </summary>
        public void AddTofiscal_aliquota_icms_interestadual(fiscal_aliquota_icms_interestadual fiscal_aliquota_icms_interestadual)
        {
            this.AddObject("fiscal_aliquota_icms_interestadual", fiscal_aliquota_icms_interestadual);
        }
        public void AddTosistema_municipio(sistema_municipio sistema_municipio)
        {
            this.AddObject("sistema_municipio", sistema_municipio);
        }
        public void AddTogeral_transportador(geral_transportador geral_transportador)
        {
            this.AddObject("geral_transportador", geral_transportador);
        }
        /// <summary>
        /// geral_transportador and geral_transportadora are separate types with separate sets and
        /// separate methods. Swapping the two strings would make AddObject reject the argument as
        /// the wrong type for the set.
        /// </summary>
        public void AddTogeral_transportadora(geral_transportadora geral_transportadora)
        {
            this.AddObject("geral_transportadora", geral_transportadora);
        }
        public void AddTofiscal_nfe_carta_correcao(fiscal_nfe_carta_correcao fiscal_nfe_carta_correcao)
        {
            this.AddObject("fiscal_nfe_carta_correcao", fiscal_nfe_carta_correcao);
        }
        /// <summary>
        /// SaveChanges wraps its inserts in a transaction when none is active. If one staged row
        /// fails, the others staged with it in the same save are rolled back as well, not half
        /// written.
        /// </summary>
        public void AddTosupra_entrada_produto(ralritor_entrada_produto ralritor_entrada_produto)
        {
            this.AddObject("ralritor_entrada_produto", ralritor_entrada_produto);
        }
        public void AddTosupra_entrada_produto_item(ralritor_entrada_produto_item ralritor_entrada_produto_item)
        {
            this.AddObject("ralritor_entrada_produto_item", ralritor_entrada_produto_item);
        }
        /// <summary>
        /// Each staged object gets its own ObjectStateEntry.
        /// ObjectStateManager.GetObjectStateEntries(EntityState.Added) lists everything this
        /// context will insert, which helps when a save writes more or fewer rows than expected.
        /// </summary>
        public void AddTosupra_estoque_produto(ralritor_estoque_produto ralritor_estoque_produto)
        {
            this.AddObject("ralritor_estoque_produto", ralritor_estoque_produto);
        }
        public void AddTosupra_saida_produto(ralritor_saida_produto ralritor_saida_produto)
        {
            this.AddObject("ralritor_saida_produto", ralritor_saida_produto);
        }
        public void AddTosupra_saida_produto_item(ralritor_saida_produto_item ralritor_saida_produto_item)
        {
            this.AddObject("ralritor_saida_produto_item", ralritor_saida_produto_item);
        }
        /// <summary>
        /// Until it is saved, the object's state entry carries a temporary EntityKey, with
        /// IsTemporary true. The permanent key replaces it only after SaveChanges succeeds.
        /// </summary>
        public void AddTosupra_combinacao_grade(ralritor_combinacao_grade ralritor_combinacao_grade)
        {
            this.AddObject("ralritor_combinacao_grade", ralritor_combinacao_grade);
        }
        public void AddTosupra_grade_produto_cor(ralritor_grade_produto_cor ralritor_grade_produto_cor)
        {
            this.AddObject("ralritor_grade_produto_cor", ralritor_grade_produto_cor);
        }
        public void AddTosupra_grade_produto_lote(ralritor_grade_produto_lote ralritor_grade_produto_lote)
        {
            this.AddObject("ralritor_grade_produto_lote", ralritor_grade_produto_lote);
        }
        public void AddTosupra_grade_produto_tamanho(ralritor_grade_produto_tamanho ralritor_grade_produto_tamanho)
        {
            this.AddObject("ralritor_grade_produto_tamanho", ralritor_grade_produto_tamanho);
        }
        public void AddTosupra_grade_produto_vencimento(ralritor_grade_produto_vencimento ralritor_grade_produto_vencimento)
        {
            this.AddObject("ralritor_grade_produto_vencimento", ralritor_grade_produto_vencimento);
        }
        /// <summary>
        /// SaveChanges sends one INSERT per staged object, with no bulk statement. Staging
        /// thousands of movements in a loop before one save costs as many round trips as objects.
        /// </summary>
        public void AddTosupra_pdv_movimento(ralritor_pdv_movimento ralritor_pdv_movimento)
        {
            this.AddObject("ralritor_pdv_movimento", ralritor_pdv_movimento);
        }
        public void AddTofiscal_nfe_modalidade_pagamento(fiscal_nfe_modalidade_pagamento fiscal_nfe_modalidade_pagamento)
        {
            this.AddObject("fiscal_nfe_modalidade_pagamento", fiscal_nfe_modalidade_pagamento);
        }
        public void AddTosupra_prevenda_parcela(ralritor_prevenda_parcela ralritor_prevenda_parcela)
        {
            this.AddObject("ralritor_prevenda_parcela", ralritor_prevenda_parcela);
        }
        public void AddTofiscal_contabilista(fiscal_contabilista fiscal_contabilista)
        {
            this.AddObject("fiscal_contabilista", fiscal_contabilista);
        }
        /// <summary>
        /// The ObjectStateManager raises ObjectStateManagerChanged when this call adds the entry,
        /// so listeners on that event see each object as it is staged, not only at save time.
        /// </summary>
        public void AddTocash_bandeira_cartao(cash_bandeira_cartao cash_bandeira_cartao)
        {
            this.AddObject("cash_bandeira_cartao", cash_bandeira_cartao);
        }
        public void AddTofiscal_venda_cartao(fiscal_venda_cartao fiscal_venda_cartao)
        {
            this.AddObject("fiscal_venda_cartao", fiscal_venda_cartao);
        }
        public void AddTosupra_transporte_carga(ralritor_transporte_carga ralritor_transporte_carga)
        {
            this.AddObject("ralritor_transporte_carga", ralritor_transporte_carga);
        }
        /// <summary>
        /// Disposing the context without calling SaveChanges discards every object staged here.
        /// Nothing is written and no exception reports the loss.
        /// </summary>
        public void AddTosistema_ponto_de_acesso(sistema_ponto_de_acesso sistema_ponto_de_acesso)
        {
            this.AddObject("sistema_ponto_de_acesso", sistema_ponto_de_acesso);
        }
        public void AddTosupra_orcamento_parcela(ralritor_orcamento_parcela ralritor_orcamento_parcela)
        {
            this.AddObject("ralritor_orcamento_parcela", ralritor_orcamento_parcela);
        }
        public void AddTosupra_cupom_sorteio(ralritor_cupom_sorteio ralritor_cupom_sorteio)
        {
            this.AddObject("ralritor_cupom_sorteio", ralritor_cupom_sorteio);
        }
        public void AddTosupra_promocao_sorteio(ralritor_promocao_sorteio ralritor_promocao_sorteio)
        {
            this.AddObject("ralritor_promocao_sorteio", ralritor_promocao_sorteio);
        }
        public void AddTosupra_associacao_produto(ralritor_associacao_produto ralritor_associacao_produto)
        {
            this.AddObject("ralritor_associacao_produto", ralritor_associacao_produto);
        }
        public void AddTosupra_estoque_inicial_grade_produto(ralritor_estoque_inicial_grade_produto ralritor_estoque_inicial_grade_produto)
        {
            this.AddObject("ralritor_estoque_inicial_grade_produto", ralritor_estoque_inicial_grade_produto);
        }
        /// <summary>
        /// The method returns nothing. The only signal that staging failed is an exception from
        /// AddObject, so callers that need to know must let it propagate or catch it.
        /// </summary>
        public void AddTocash_caixa_diario(cash_caixa_diario cash_caixa_diario)
        {
            this.AddObject("cash_caixa_diario", cash_caixa_diario);
        }
        public void AddTocash_caixa_diario_rateio(cash_caixa_diario_rateio cash_caixa_diario_rateio)
        {
            this.AddObject("cash_caixa_diario_rateio", cash_caixa_diario_rateio);
        }
        public void AddTosupra_promocao_produto(ralritor_promocao_produto ralritor_promocao_produto)
        {
            this.AddObject("ralritor_promocao_produto", ralritor_promocao_produto);
        }
        public void AddTocash_caixa_diario_controle(cash_caixa_diario_controle cash_caixa_diario_controle)
        {
            this.AddObject("cash_caixa_diario_controle", cash_caixa_diario_controle);
        }
        public void AddTocash_banco_caixa(cash_banco_caixa cash_banco_caixa)
        {
            this.AddObject("cash_banco_caixa", cash_banco_caixa);
        }
        public void AddTosupra_promocao_produto_associacao(ralritor_promocao_produto_associacao ralritor_promocao_produto_associacao)
        {
            this.AddObject("ralritor_promocao_produto_associacao", ralritor_promocao_produto_associacao);
        }
        public void AddTofiscal_inventario(fiscal_inventario fiscal_inventario)
        {
            this.AddObject("fiscal_inventario", fiscal_inventario);
        }
        public void AddTosupra_vale_credito(ralritor_vale_credito ralritor_vale_credito)
        {
            this.AddObject("ralritor_vale_credito", ralritor_vale_credito);
        }
        /// <summary>
        /// Property changes made to a staged object before SaveChanges are part of the single
        /// insert. No second call is needed after editing it.
        /// </summary>
        public void AddTosistema_usuario(sistema_usuario sistema_usuario)
        {
            this.AddObject("sistema_usuario", sistema_usuario);
        }
        public void AddTosupra_devolucao_venda(ralritor_devolucao_venda ralritor_devolucao_venda)
        {
            this.AddObject("ralritor_devolucao_venda", ralritor_devolucao_venda);
        }
        public void AddTosupra_devolucao_venda_item(ralritor_devolucao_venda_item ralritor_devolucao_venda_item)
        {
            this.AddObject("ralritor_devolucao_venda_item", ralritor_devolucao_venda_item);
        }
        public void AddTofiscal_nf_comunicacao(fiscal_nf_comunicacao fiscal_nf_comunicacao)
        {
            this.AddObject("fiscal_nf_comunicacao", fiscal_nf_comunicacao);
        }
        public void AddTofiscal_nf_energia(fiscal_nf_energia fiscal_nf_energia)
        {
            this.AddObject("fiscal_nf_energia", fiscal_nf_energia);
        }
        /// <summary>
        /// This call does not touch the _ralritor_venda_base field of the Designer partial. That
        /// ObjectSet is created only when its property is first read, and both paths share this
        /// context's state manager.
        /// </summary>
        public void AddTosupra_venda_base(ralritor_venda_base ralritor_venda_base)
        {
            this.AddObject("ralritor_venda_base", ralritor_venda_base);
        }
        public void AddTosupra_venda_base_item(ralritor_venda_base_item ralritor_venda_base_item)
        {
            this.AddObject("ralritor_venda_base_item", ralritor_venda_base_item);
        }
        public void AddTosupra_venda_base_parcela(ralritor_venda_base_parcela ralritor_venda_base_parcela)
        {
            this.AddObject("ralritor_venda_base_parcela", ralritor_venda_base_parcela);
        }
        public void AddTosupra_venda_item_placa(ralritor_venda_item_placa ralritor_venda_item_placa)
        {
            this.AddObject("ralritor_venda_item_placa", ralritor_venda_item_placa);
        }
        public void AddTofiscal_nfe_doc_referenciado(fiscal_nfe_doc_referenciado fiscal_nfe_doc_referenciado)
        {
            this.AddObject("fiscal_nfe_doc_referenciado", fiscal_nfe_doc_referenciado);
        }
        public void AddTosupra_o_s_equipamento(ralritor_o_s_equipamento ralritor_o_s_equipamento)
        {
            this.AddObject("ralritor_o_s_equipamento", ralritor_o_s_equipamento);
        }
        public void AddTosupra_devolucao_troca_item(ralritor_devolucao_troca_item ralritor_devolucao_troca_item)
        {
            this.AddObject("ralritor_devolucao_troca_item", ralritor_devolucao_troca_item);
        }
        public void AddTosupra_devolucao_troca_parcela(ralritor_devolucao_troca_parcela ralritor_devolucao_troca_parcela)
        {
            this.AddObject("ralritor_devolucao_troca_parcela", ralritor_devolucao_troca_parcela);
        }
        public void AddTosupra_devolucao_venda_parcela(ralritor_devolucao_venda_parcela ralritor_devolucao_venda_parcela)
        {
            this.AddObject("ralritor_devolucao_venda_parcela", ralritor_devolucao_venda_parcela);
        }
        public void AddTocash_cartao_prepago(cash_cartao_prepago cash_cartao_prepago)
        {
            this.AddObject("cash_cartao_prepago", cash_cartao_prepago);
        }
        /// <summary>
        /// SaveChanges(SaveOptions.None) sends the inserts but leaves the objects in the Added
        /// state. A later AcceptAllChanges is then needed, or the next save inserts them again.
        /// </summary>
        public void AddTosupra_aeronave(ralritor_aeronave ralritor_aeronave)
        {
            this.AddObject("ralritor_aeronave", ralritor_aeronave);
        }
        public void AddTosupra_o_s_oficina(ralritor_o_s_oficina ralritor_o_s_oficina)
        {
            this.AddObject("ralritor_o_s_oficina", ralritor_o_s_oficina);
        }
        public void AddTosupra_o_s_oficina_item(ralritor_o_s_oficina_item ralritor_o_s_oficina_item)
        {
            this.AddObject("ralritor_o_s_oficina_item", ralritor_o_s_oficina_item);
        }
        public void AddTosupra_o_s_oficina_parcela(ralritor_o_s_oficina_parcela ralritor_o_s_oficina_parcela)
        {
            this.AddObject("ralritor_o_s_oficina_parcela", ralritor_o_s_oficina_parcela);
        }
        public void AddTosupra_o_s_oficina_item_nao_cad(ralritor_o_s_oficina_item_nao_cad ralritor_o_s_oficina_item_nao_cad)
        {
            this.AddObject("ralritor_o_s_oficina_item_nao_cad", ralritor_o_s_oficina_item_nao_cad);
        }
        public void AddTosupra_o_s_oficina_servico_executar(ralritor_o_s_oficina_servico_executar ralritor_o_s_oficina_servico_executar)
        {
            this.AddObject("ralritor_o_s_oficina_servico_executar", ralritor_o_s_oficina_servico_executar);
        }
        public void AddTosupra_venda_item_nao_cad(ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad)
        {
            this.AddObject("ralritor_venda_item_nao_cad", ralritor_venda_item_nao_cad);
        }
        public void AddTosupra_pedido_compra(ralritor_pedido_compra ralritor_pedido_compra)
        {
            this.AddObject("ralritor_pedido_compra", ralritor_pedido_compra);
        }
        /// <summary>
        /// Assigning a new, untracked object to a navigation property of an object this context
        /// already tracks also brings the new object in as Added. This method is not the only route
        /// into that state.
        /// </summary>
        public void AddTosupra_pedido_compra_item(ralritor_pedido_compra_item ralritor_pedido_compra_item)
        {
            this.AddObject("ralritor_pedido_compra_item", ralritor_pedido_compra_item);
        }
        public void AddTocash_conta_receber_recebimento(cash_conta_receber_recebimento cash_conta_receber_recebimento)
        {
            this.AddObject("cash_conta_receber_recebimento", cash_conta_receber_recebimento);
        }
        public void AddTofiscal_natureza_receita_pis_cofins(fiscal_natureza_receita_pis_cofins fiscal_natureza_receita_pis_cofins)
        {
            this.AddObject("fiscal_natureza_receita_pis_cofins", fiscal_natureza_receita_pis_cofins);
        }
        public void AddTofiscal_st_pis_cofins_vigencia(fiscal_st_pis_cofins_vigencia fiscal_st_pis_cofins_vigencia)
        {
            this.AddObject("fiscal_st_pis_cofins_vigencia", fiscal_st_pis_cofins_vigencia);
        }
        public void AddTofiscal_st_pis_cofins_vigencia_item(fiscal_st_pis_cofins_vigencia_item fiscal_st_pis_cofins_vigencia_item)
        {
            this.AddObject("fiscal_st_pis_cofins_vigencia_item", fiscal_st_pis_cofins_vigencia_item);
        }
        public void AddTofiscal_cest(fiscal_cest fiscal_cest)
        {
            this.AddObject("fiscal_cest", fiscal_cest);
        }
        public void AddTofiscal_credito_pis_cofins(fiscal_credito_pis_cofins fiscal_credito_pis_cofins)
        {
            this.AddObject("fiscal_credito_pis_cofins", fiscal_credito_pis_cofins);
        }
        public void AddTofiscal_mdfe(fiscal_mdfe fiscal_mdfe)
        {
            this.AddObject("fiscal_mdfe", fiscal_mdfe);
        }
        public void AddTofiscal_mdfe_condutor(fiscal_mdfe_condutor fiscal_mdfe_condutor)
        {
            this.AddObject("fiscal_mdfe_condutor", fiscal_mdfe_condutor);
        }
        /// <summary>
        /// No method here checks that a related object has been staged or saved. A dependent staged
        /// without its principal reaches the store and fails there on the foreign key, if the store
        /// enforces one.
        /// </summary>
        public void AddTofiscal_mdfe_municipio_carga(fiscal_mdfe_municipio_carga fiscal_mdfe_municipio_carga)
        {
            this.AddObject("fiscal_mdfe_municipio_carga", fiscal_mdfe_municipio_carga);
        }
        public void AddTofiscal_mdfe_municipio_descarga(fiscal_mdfe_municipio_descarga fiscal_mdfe_municipio_descarga)
        {
            this.AddObject("fiscal_mdfe_municipio_descarga", fiscal_mdfe_municipio_descarga);
        }
        public void AddTofiscal_mdfe_nfe(fiscal_mdfe_nfe fiscal_mdfe_nfe)
        {
            this.AddObject("fiscal_mdfe_nfe", fiscal_mdfe_nfe);
        }
        public void AddTofiscal_mdfe_uf_percurso(fiscal_mdfe_uf_percurso fiscal_mdfe_uf_percurso)
        {
            this.AddObject("fiscal_mdfe_uf_percurso", fiscal_mdfe_uf_percurso);
        }
        public void AddTofiscal_mdfe_veiculo_reboque(fiscal_mdfe_veiculo_reboque fiscal_mdfe_veiculo_reboque)
        {
            this.AddObject("fiscal_mdfe_veiculo_reboque", fiscal_mdfe_veiculo_reboque);
        }
        public void AddTofiscal_mdfe_cte(fiscal_mdfe_cte fiscal_mdfe_cte)
        {
            this.AddObject("fiscal_mdfe_cte", fiscal_mdfe_cte);
        }
        public void AddTosupra_animal(ralritor_animal ralritor_animal)
        {
            this.AddObject("ralritor_animal", ralritor_animal);
        }
        public void AddTosupra_animal_cor(ralritor_animal_cor ralritor_animal_cor)
        {
            this.AddObject("ralritor_animal_cor", ralritor_animal_cor);
        }
        public void AddTosupra_animal_especie(ralritor_animal_especie ralritor_animal_especie)
        {
            this.AddObject("ralritor_animal_especie", ralritor_animal_especie);
        }
        public void AddTosupra_animal_pelagem(ralritor_animal_pelagem ralritor_animal_pelagem)
        {
            this.AddObject("ralritor_animal_pelagem", ralritor_animal_pelagem);
        }
        public void AddTosupra_animal_raca(ralritor_animal_raca ralritor_animal_raca)
        {
            this.AddObject("ralritor_animal_raca", ralritor_animal_raca);
        }
        public void AddTosupra_orcamento_item_nao_cad(ralritor_orcamento_item_nao_cad ralritor_orcamento_item_nao_cad)
        {
            this.AddObject("ralritor_orcamento_item_nao_cad", ralritor_orcamento_item_nao_cad);
        }
        public void AddTosupra_produto_composicao_item(ralritor_produto_composicao_item ralritor_produto_composicao_item)
        {
            this.AddObject("ralritor_produto_composicao_item", ralritor_produto_composicao_item);
        }
        public void AddTosupra_animal_atendimento(ralritor_animal_atendimento ralritor_animal_atendimento)
        {
            this.AddObject("ralritor_animal_atendimento", ralritor_animal_atendimento);
        }
        public void AddTosupra_bomba_combustivel(ralritor_bomba_combustivel ralritor_bomba_combustivel)
        {
            this.AddObject("ralritor_bomba_combustivel", ralritor_bomba_combustivel);
        }
        public void AddTosupra_veiculo_modelo(ralritor_veiculo_modelo ralritor_veiculo_modelo)
        {
            this.AddObject("ralritor_veiculo_modelo", ralritor_veiculo_modelo);
        }
        public void AddTosupra_leitura_abastecimento(ralritor_leitura_abastecimento ralritor_leitura_abastecimento)
        {
            this.AddObject("ralritor_leitura_abastecimento", ralritor_leitura_abastecimento);
        }
        public void AddTosupra_mapa_bomba(ralritor_mapa_bomba ralritor_mapa_bomba)
        {
            this.AddObject("ralritor_mapa_bomba", ralritor_mapa_bomba);
        }
        public void AddTosupra_mapa_bomba_item(ralritor_mapa_bomba_item ralritor_mapa_bomba_item)
        {
            this.AddObject("ralritor_mapa_bomba_item", ralritor_mapa_bomba_item);
        }
        /// <summary>
        /// SaveChanges raises the SavingChanges event before writing. Handlers attached to it find
        /// objects staged here among the Added entries and can still change them.
        /// </summary>
        public void AddTofiscal_lmc(fiscal_lmc fiscal_lmc)
        {
            this.AddObject("fiscal_lmc", fiscal_lmc);
        }
        public void AddTofiscal_lmc_estoque_tanque(fiscal_lmc_estoque_tanque fiscal_lmc_estoque_tanque)
        {
            this.AddObject("fiscal_lmc_estoque_tanque", fiscal_lmc_estoque_tanque);
        }
        public void AddTofiscal_lmc_movimento_bico(fiscal_lmc_movimento_bico fiscal_lmc_movimento_bico)
        {
            this.AddObject("fiscal_lmc_movimento_bico", fiscal_lmc_movimento_bico);
        }
        public void AddTofiscal_lmc_entrada_tanque(fiscal_lmc_entrada_tanque fiscal_lmc_entrada_tanque)
        {
            this.AddObject("fiscal_lmc_entrada_tanque", fiscal_lmc_entrada_tanque);
        }
        public void AddTosupra_transferencia_estoque(ralritor_transferencia_estoque ralritor_transferencia_estoque)
        {
            this.AddObject("ralritor_transferencia_estoque", ralritor_transferencia_estoque);
        }
        public void AddTosupra_transferencia_estoque_item(ralritor_transferencia_estoque_item ralritor_transferencia_estoque_item)
        {
            this.AddObject("ralritor_transferencia_estoque_item", ralritor_transferencia_estoque_item);
        }
        public void AddTosupra_comissao_produto(ralritor_comissao_produto ralritor_comissao_produto)
        {
            this.AddObject("ralritor_comissao_produto", ralritor_comissao_produto);
        }
        public void AddTosupra_comissao_produto_item(ralritor_comissao_produto_item ralritor_comissao_produto_item)
        {
            this.AddObject("ralritor_comissao_produto_item", ralritor_comissao_produto_item);
        }
        public void AddTofiscal_outras_operacoes_pis_cofins(fiscal_outras_operacoes_pis_cofins fiscal_outras_operacoes_pis_cofins)
        {
            this.AddObject("fiscal_outras_operacoes_pis_cofins", fiscal_outras_operacoes_pis_cofins);
        }
        public void AddTofiscal_cred_depreciacao_amortizacao(fiscal_cred_depreciacao_amortizacao fiscal_cred_depreciacao_amortizacao)
        {
            this.AddObject("fiscal_cred_depreciacao_amortizacao", fiscal_cred_depreciacao_amortizacao);
        }
        public void AddTofiscal_subst_trib_mt(fiscal_subst_trib_mt fiscal_subst_trib_mt)
        {
            this.AddObject("fiscal_subst_trib_mt", fiscal_subst_trib_mt);
        }
        public void AddTosupra_romaneio_entrega(ralritor_romaneio_entrega ralritor_romaneio_entrega)
        {
            this.AddObject("ralritor_romaneio_entrega", ralritor_romaneio_entrega);
        }
        public void AddTosupra_romaneio_entrega_item(ralritor_romaneio_entrega_item ralritor_romaneio_entrega_item)
        {
            this.AddObject("ralritor_romaneio_entrega_item", ralritor_romaneio_entrega_item);
        }
        public void AddTofiscal_beneficio_icms(fiscal_beneficio_icms fiscal_beneficio_icms)
        {
            this.AddObject("fiscal_beneficio_icms", fiscal_beneficio_icms);
        }
        public void AddTosupra_atend_medico(ralritor_atend_medico ralritor_atend_medico)
        {
            this.AddObject("ralritor_atend_medico", ralritor_atend_medico);
        }
        public void AddTosupra_atend_medico_item(ralritor_atend_medico_item ralritor_atend_medico_item)
        {
            this.AddObject("ralritor_atend_medico_item", ralritor_atend_medico_item);
        }
        public void AddTosupra_atend_medico_parcela(ralritor_atend_medico_parcela ralritor_atend_medico_parcela)
        {
            this.AddObject("ralritor_atend_medico_parcela", ralritor_atend_medico_parcela);
        }
        public void AddTofiscal_cte(fiscal_cte fiscal_cte)
        {
            this.AddObject("fiscal_cte", fiscal_cte);
        }
        public void AddTofiscal_cte_nfe(fiscal_cte_nfe fiscal_cte_nfe)
        {
            this.AddObject("fiscal_cte_nfe", fiscal_cte_nfe);
        }
        public void AddTosupra_estetica_depilacao(ralritor_estetica_depilacao ralritor_estetica_depilacao)
        {
            this.AddObject("ralritor_estetica_depilacao", ralritor_estetica_depilacao);
        }
        public void AddTofiscal_ajuste_icms(fiscal_ajuste_icms fiscal_ajuste_icms)
        {
            this.AddObject("fiscal_ajuste_icms", fiscal_ajuste_icms);
        }
        /// <summary>
        /// Detach on a staged object removes only that object's entry, not the entries of objects
        /// reached through its navigation properties. Those stay Added and are still inserted.
        /// </summary>
        public void AddTofiscal_nfe_arquivo(fiscal_nfe_arquivo fiscal_nfe_arquivo)
        {
            this.AddObject("fiscal_nfe_arquivo", fiscal_nfe_arquivo);
        }
        public void AddTofiscal_nfe_item_arquivo(fiscal_nfe_item_arquivo fiscal_nfe_item_arquivo)
        {
            this.AddObject("fiscal_nfe_item_arquivo", fiscal_nfe_item_arquivo);
        }
        public void AddTofiscal_nfe_modalidade_pagamento_arquivo(fiscal_nfe_modalidade_pagamento_arquivo fiscal_nfe_modalidade_pagamento_arquivo)
        {
            this.AddObject("fiscal_nfe_modalidade_pagamento_arquivo", fiscal_nfe_modalidade_pagamento_arquivo);
        }
        public void AddTosupra_estoque_produto_arquivo(ralritor_estoque_produto_arquivo ralritor_estoque_produto_arquivo)
        {
            this.AddObject("ralritor_estoque_produto_arquivo", ralritor_estoque_produto_arquivo);
        }
        public void AddTosupra_venda_arquivo(ralritor_venda_arquivo ralritor_venda_arquivo)
        {
            this.AddObject("ralritor_venda_arquivo", ralritor_venda_arquivo);
        }
        public void AddTosupra_venda_item_arquivo(ralritor_venda_item_arquivo ralritor_venda_item_arquivo)
        {
            this.AddObject("ralritor_venda_item_arquivo", ralritor_venda_item_arquivo);
        }
        public void AddTosupra_venda_parcela_arquivo(ralritor_venda_parcela_arquivo ralritor_venda_parcela_arquivo)
        {
            this.AddObject("ralritor_venda_parcela_arquivo", ralritor_venda_parcela_arquivo);
        }
        public void AddTofiscal_lmp(fiscal_lmp fiscal_lmp)
        {
            this.AddObject("fiscal_lmp", fiscal_lmp);
        }
        public void AddTofiscal_lmp_compra(fiscal_lmp_compra fiscal_lmp_compra)
        {
            this.AddObject("fiscal_lmp_compra", fiscal_lmp_compra);
        }
        public void AddTofiscal_lmp_venda(fiscal_lmp_venda fiscal_lmp_venda)
        {
            this.AddObject("fiscal_lmp_venda", fiscal_lmp_venda);
        }
        /// <summary>
        /// Objects staged here and objects already tracked as Modified are written in the same
        /// SaveChanges call, so one save can mix new rows and updates made on this context.
        /// </summary>
        public void AddTosupra_veiculo_cliente(ralritor_veiculo_cliente ralritor_veiculo_cliente)
        {
            this.AddObject("ralritor_veiculo_cliente", ralritor_veiculo_cliente);
        }
        public void AddTosupra_veiculo_fabricante(ralritor_veiculo_fabricante ralritor_veiculo_fabricante)
        {
            this.AddObject("ralritor_veiculo_fabricante", ralritor_veiculo_fabricante);
        }
        public void AddTofiscal_cte_carta_correcao(fiscal_cte_carta_correcao fiscal_cte_carta_correcao)
        {
            this.AddObject("fiscal_cte_carta_correcao", fiscal_cte_carta_correcao);
        }
        public void AddTofiscal_cte_carta_correcao_item(fiscal_cte_carta_correcao_item fiscal_cte_carta_correcao_item)
        {
            this.AddObject("fiscal_cte_carta_correcao_item", fiscal_cte_carta_correcao_item);
        }
        public void AddTofiscal_nfe_item_d_i(fiscal_nfe_item_d_i fiscal_nfe_item_d_i)
        {
            this.AddObject("fiscal_nfe_item_d_i", fiscal_nfe_item_d_i);
        }
        public void AddTofiscal_nfe_item_rastro_medicamento(fiscal_nfe_item_rastro_medicamento fiscal_nfe_item_rastro_medicamento)
        {
            this.AddObject("fiscal_nfe_item_rastro_medicamento", fiscal_nfe_item_rastro_medicamento);
        }
        /// <summary>
        /// The object goes into the ralritor_produto_inativo set only. Its type differs from
        /// ralritor_produto, so staging it adds nothing to that set.
        /// </summary>
        public void AddTosupra_produto_inativo(ralritor_produto_inativo ralritor_produto_inativo)
        {
            this.AddObject("ralritor_produto_inativo", ralritor_produto_inativo);
        }
        public void AddTofiscal_venda_meio_pagamento(fiscal_venda_meio_pagamento fiscal_venda_meio_pagamento)
        {
            this.AddObject("fiscal_venda_meio_pagamento", fiscal_venda_meio_pagamento);
        }
        public void AddTocash_instituicao_financeira(cash_instituicao_financeira cash_instituicao_financeira)
        {
            this.AddObject("cash_instituicao_financeira", cash_instituicao_financeira);
        }
        public void AddTofiscal_manifestacao_destinatario(fiscal_manifestacao_destinatario fiscal_manifestacao_destinatario)
        {
            this.AddObject("fiscal_manifestacao_destinatario", fiscal_manifestacao_destinatario);
        }
        public void AddTofiscal_nfe_local_entrega(fiscal_nfe_local_entrega fiscal_nfe_local_entrega)
        {
            this.AddObject("fiscal_nfe_local_entrega", fiscal_nfe_local_entrega);
        }
        /// <summary>
        /// An object created through the context's CreateObject&lt;T&gt;() may be a change-tracking
        /// proxy when the model allows one, while an instance built with new is added as it stands.
        /// Either kind is accepted here.
        /// </summary>
        public void AddTosupra_contrato_recorrencia(ralritor_contrato_recorrencia ralritor_contrato_recorrencia)
        {
            this.AddObject("ralritor_contrato_recorrencia", ralritor_contrato_recorrencia);
        }
        public void AddTosupra_contrato_recorrencia_item(ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item)
        {
            this.AddObject("ralritor_contrato_recorrencia_item", ralritor_contrato_recorrencia_item);
        }
        public void AddTogeral_relacionamento_anotacao_item(geral_relacionamento_anotacao_item geral_relacionamento_anotacao_item)
        {
            this.AddObject("geral_relacionamento_anotacao_item", geral_relacionamento_anotacao_item);
        }
        public void AddTocash_boleto_cobranca(cash_boleto_cobranca cash_boleto_cobranca)
        {
            this.AddObject("cash_boleto_cobranca", cash_boleto_cobranca);
        }
        public void AddTofiscal_nfe_guia_transito(fiscal_nfe_guia_transito fiscal_nfe_guia_transito)
        {
            this.AddObject("fiscal_nfe_guia_transito", fiscal_nfe_guia_transito);
        }
        /// <summary>
        /// To keep this class matching the model, a new entity set gets both an AddTo method here
        /// and an ObjectSet property in the Designer partial, with the same set name string in
        /// each.
        /// </summary>
        public void AddTofiscal_mdfe_parcelas_frete(fiscal_mdfe_parcelas_frete fiscal_mdfe_parcelas_frete)
        {
            this.AddObject("fiscal_mdfe_parcelas_frete", fiscal_mdfe_parcelas_frete);
        }
    }
}
