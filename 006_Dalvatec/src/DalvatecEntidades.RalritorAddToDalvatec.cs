/*
 * Adds a second group of entity sets to the same DalvatecEntidades context, most with the
 * ralritor_ prefix and two with tradebot_. It also adds a run of AddTo methods that insert objects
 * into sets named by a string. The properties create each ObjectSet on first read through the
 * null-coalescing operator and keep it for the life of the context. Each AddTo method passes a
 * fixed set name and the object to the context's AddObject, which marks the object Added. Both
 * parts compile into one class, so these sets share the constructors, lazy-loading setting and
 * change tracking of DalvatecEntidades.
 */
namespace Dalvatec
{
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    
    public partial class DalvatecEntidades : ObjectContext
    {
        public ObjectSet<ralritor_orcamento_item> ralritor_orcamento_item
        {
            // ?? returns the stored set when it is not null. Otherwise the assignment inside the
            // parentheses stores the new set and yields it, so the first read caches and returns
            // the set in one expression, with the same effect as an if-null block.
            get { return _ralritor_orcamento_item  ?? (_ralritor_orcamento_item = CreateObjectSet<ralritor_orcamento_item>("ralritor_orcamento_item")); }
        }
        public ObjectSet<ralritor_orcamento_item_nao_cad> ralritor_orcamento_item_nao_cad
        {
            // Calling CreateObjectSet again with the same name somewhere else gives a second
            // ObjectSet object over the same entity set. Both see the same tracked objects, but
            // settings such as MergeOption placed on one do not apply to the other.
            get { return _ralritor_orcamento_item_nao_cad  ?? (_ralritor_orcamento_item_nao_cad = CreateObjectSet<ralritor_orcamento_item_nao_cad>("ralritor_orcamento_item_nao_cad")); }
        }
        public ObjectSet<ralritor_orcamento_parcela> ralritor_orcamento_parcela
        {
            get { return _ralritor_orcamento_parcela  ?? (_ralritor_orcamento_parcela = CreateObjectSet<ralritor_orcamento_parcela>("ralritor_orcamento_parcela")); }
        }
        public ObjectSet<ralritor_pdv_movimento> ralritor_pdv_movimento
        {
            // A LINQ query over this set that only counts or sums is translated to one SQL
            // statement, and no objects are created or tracked for it.
            get { return _ralritor_pdv_movimento  ?? (_ralritor_pdv_movimento = CreateObjectSet<ralritor_pdv_movimento>("ralritor_pdv_movimento")); }
        }
        public ObjectSet<ralritor_pedido_compra> ralritor_pedido_compra
        {
            get { return _ralritor_pedido_compra  ?? (_ralritor_pedido_compra = CreateObjectSet<ralritor_pedido_compra>("ralritor_pedido_compra")); }
        }
        public ObjectSet<ralritor_pedido_compra_item> ralritor_pedido_compra_item
        {
            // Paging a query from this set with Skip needs an OrderBy first; LINQ to Entities
            // throws for Skip on an unordered query.
            get { return _ralritor_pedido_compra_item  ?? (_ralritor_pedido_compra_item = CreateObjectSet<ralritor_pedido_compra_item>("ralritor_pedido_compra_item")); }
        }
        public ObjectSet<ralritor_prevenda> ralritor_prevenda
        {
            get { return _ralritor_prevenda  ?? (_ralritor_prevenda = CreateObjectSet<ralritor_prevenda>("ralritor_prevenda")); }
        }
        public ObjectSet<ralritor_prevenda_item> ralritor_prevenda_item
        {
            // First on a query from this set throws when no row matches, while FirstOrDefault
            // returns null instead. Single also throws when more than one row matches.
            get { return _ralritor_prevenda_item  ?? (_ralritor_prevenda_item = CreateObjectSet<ralritor_prevenda_item>("ralritor_prevenda_item")); }
        }
        public ObjectSet<ralritor_prevenda_parcela> ralritor_prevenda_parcela
        {
            get { return _ralritor_prevenda_parcela  ?? (_ralritor_prevenda_parcela = CreateObjectSet<ralritor_prevenda_parcela>("ralritor_prevenda_parcela")); }
        }
        public ObjectSet<ralritor_produto> ralritor_produto
        {
            // Filters on this set run in the database, so string comparisons follow the database's
            // rules, such as its collation for case, and not the rules of C#.
            get { return _ralritor_produto  ?? (_ralritor_produto = CreateObjectSet<ralritor_produto>("ralritor_produto")); }
        }
        public ObjectSet<ralritor_produto_arquivo> ralritor_produto_arquivo
        {
            // When an entity of this set has large columns, every row read through the set brings
            // them into memory. A Select projection that leaves them out avoids that.
            get { return _ralritor_produto_arquivo  ?? (_ralritor_produto_arquivo = CreateObjectSet<ralritor_produto_arquivo>("ralritor_produto_arquivo")); }
        }
        public ObjectSet<ralritor_produto_composicao_item> ralritor_produto_composicao_item
        {
            get { return _ralritor_produto_composicao_item  ?? (_ralritor_produto_composicao_item = CreateObjectSet<ralritor_produto_composicao_item>("ralritor_produto_composicao_item")); }
        }
        public ObjectSet<ralritor_produto_inativo> ralritor_produto_inativo
        {
            get { return _ralritor_produto_inativo  ?? (_ralritor_produto_inativo = CreateObjectSet<ralritor_produto_inativo>("ralritor_produto_inativo")); }
        }
        public ObjectSet<ralritor_promocao_produto> ralritor_promocao_produto
        {
            // Contains on a local list inside a Where over this set becomes an SQL IN list, which
            // lets one query fetch rows for many known keys.
            get { return _ralritor_promocao_produto  ?? (_ralritor_promocao_produto = CreateObjectSet<ralritor_promocao_produto>("ralritor_promocao_produto")); }
        }
        public ObjectSet<ralritor_promocao_produto_associacao> ralritor_promocao_produto_associacao
        {
            get { return _ralritor_promocao_produto_associacao  ?? (_ralritor_promocao_produto_associacao = CreateObjectSet<ralritor_promocao_produto_associacao>("ralritor_promocao_produto_associacao")); }
        }
        public ObjectSet<ralritor_promocao_sorteio> ralritor_promocao_sorteio
        {
            get { return _ralritor_promocao_sorteio  ?? (_ralritor_promocao_sorteio = CreateObjectSet<ralritor_promocao_sorteio>("ralritor_promocao_sorteio")); }
        }
        public ObjectSet<ralritor_romaneio_entrega> ralritor_romaneio_entrega
        {
            get { return _ralritor_romaneio_entrega  ?? (_ralritor_romaneio_entrega = CreateObjectSet<ralritor_romaneio_entrega>("ralritor_romaneio_entrega")); }
        }
        public ObjectSet<ralritor_romaneio_entrega_item> ralritor_romaneio_entrega_item
        {
            get { return _ralritor_romaneio_entrega_item  ?? (_ralritor_romaneio_entrega_item = CreateObjectSet<ralritor_romaneio_entrega_item>("ralritor_romaneio_entrega_item")); }
        }
        public ObjectSet<ralritor_saida_produto> ralritor_saida_produto
        {
            // Last and LastOrDefault cannot be translated by LINQ to Entities. Ordering descending
            // and taking First gets the same row.
            get { return _ralritor_saida_produto  ?? (_ralritor_saida_produto = CreateObjectSet<ralritor_saida_produto>("ralritor_saida_produto")); }
        }
        public ObjectSet<ralritor_saida_produto_item> ralritor_saida_produto_item
        {
            get { return _ralritor_saida_produto_item  ?? (_ralritor_saida_produto_item = CreateObjectSet<ralritor_saida_produto_item>("ralritor_saida_produto_item")); }
        }
        public ObjectSet<ralritor_secao_estoque> ralritor_secao_estoque
        {
            // GroupBy on this set becomes SQL GROUP BY when the projection uses aggregates over
            // the groups, so only the grouped results come back.
            get { return _ralritor_secao_estoque  ?? (_ralritor_secao_estoque = CreateObjectSet<ralritor_secao_estoque>("ralritor_secao_estoque")); }
        }
        public ObjectSet<ralritor_transferencia_estoque> ralritor_transferencia_estoque
        {
            get { return _ralritor_transferencia_estoque  ?? (_ralritor_transferencia_estoque = CreateObjectSet<ralritor_transferencia_estoque>("ralritor_transferencia_estoque")); }
        }
        public ObjectSet<ralritor_transferencia_estoque_item> ralritor_transferencia_estoque_item
        {
            get { return _ralritor_transferencia_estoque_item  ?? (_ralritor_transferencia_estoque_item = CreateObjectSet<ralritor_transferencia_estoque_item>("ralritor_transferencia_estoque_item")); }
        }
        public ObjectSet<ralritor_transporte_carga> ralritor_transporte_carga
        {
            // Date arithmetic in filters on this set is limited to what LINQ to Entities can
            // translate. EntityFunctions offers helpers, such as AddDays, that run in SQL.
            get { return _ralritor_transporte_carga  ?? (_ralritor_transporte_carga = CreateObjectSet<ralritor_transporte_carga>("ralritor_transporte_carga")); }
        }
        public ObjectSet<ralritor_vale_credito> ralritor_vale_credito
        {
            get { return _ralritor_vale_credito  ?? (_ralritor_vale_credito = CreateObjectSet<ralritor_vale_credito>("ralritor_vale_credito")); }
        }
        public ObjectSet<ralritor_veiculo_cliente> ralritor_veiculo_cliente
        {
            // These sets can be joined with sets from the first group in one LINQ query, because
            // all of them belong to the same container and connection.
            get { return _ralritor_veiculo_cliente  ?? (_ralritor_veiculo_cliente = CreateObjectSet<ralritor_veiculo_cliente>("ralritor_veiculo_cliente")); }
        }
        public ObjectSet<ralritor_veiculo_fabricante> ralritor_veiculo_fabricante
        {
            get { return _ralritor_veiculo_fabricante  ?? (_ralritor_veiculo_fabricante = CreateObjectSet<ralritor_veiculo_fabricante>("ralritor_veiculo_fabricante")); }
        }
        public ObjectSet<ralritor_veiculo_modelo> ralritor_veiculo_modelo
        {
            // Contains, StartsWith and EndsWith on strings in filters over this set become SQL
            // LIKE expressions.
            get { return _ralritor_veiculo_modelo  ?? (_ralritor_veiculo_modelo = CreateObjectSet<ralritor_veiculo_modelo>("ralritor_veiculo_modelo")); }
        }
        public ObjectSet<ralritor_venda_arquivo> ralritor_venda_arquivo
        {
            get { return _ralritor_venda_arquivo  ?? (_ralritor_venda_arquivo = CreateObjectSet<ralritor_venda_arquivo>("ralritor_venda_arquivo")); }
        }
        public ObjectSet<ralritor_venda_base> ralritor_venda_base
        {
            get { return _ralritor_venda_base  ?? (_ralritor_venda_base = CreateObjectSet<ralritor_venda_base>("ralritor_venda_base")); }
        }
        public ObjectSet<ralritor_venda_base_item> ralritor_venda_base_item
        {
            // Casting a LINQ query built from this set to ObjectQuery and calling ToTraceString
            // shows the SQL that will run, without running it.
            get { return _ralritor_venda_base_item  ?? (_ralritor_venda_base_item = CreateObjectSet<ralritor_venda_base_item>("ralritor_venda_base_item")); }
        }
        public ObjectSet<ralritor_venda_base_parcela> ralritor_venda_base_parcela
        {
            get { return _ralritor_venda_base_parcela  ?? (_ralritor_venda_base_parcela = CreateObjectSet<ralritor_venda_base_parcela>("ralritor_venda_base_parcela")); }
        }
        public ObjectSet<ralritor_venda_item> ralritor_venda_item
        {
            get { return _ralritor_venda_item  ?? (_ralritor_venda_item = CreateObjectSet<ralritor_venda_item>("ralritor_venda_item")); }
        }
        public ObjectSet<ralritor_venda_item_arquivo> ralritor_venda_item_arquivo
        {
            get { return _ralritor_venda_item_arquivo  ?? (_ralritor_venda_item_arquivo = CreateObjectSet<ralritor_venda_item_arquivo>("ralritor_venda_item_arquivo")); }
        }
        public ObjectSet<ralritor_venda_item_nao_cad> ralritor_venda_item_nao_cad
        {
            get { return _ralritor_venda_item_nao_cad  ?? (_ralritor_venda_item_nao_cad = CreateObjectSet<ralritor_venda_item_nao_cad>("ralritor_venda_item_nao_cad")); }
        }
        public ObjectSet<ralritor_venda_item_placa> ralritor_venda_item_placa
        {
            get { return _ralritor_venda_item_placa  ?? (_ralritor_venda_item_placa = CreateObjectSet<ralritor_venda_item_placa>("ralritor_venda_item_placa")); }
        }
        public ObjectSet<ralritor_venda_parcela> ralritor_venda_parcela
        {
            // Sum over this set returns SQL NULL when no rows match. With a non-nullable result
            // type the query then throws, so the summed value is cast to a nullable type inside
            // the query.
            get { return _ralritor_venda_parcela  ?? (_ralritor_venda_parcela = CreateObjectSet<ralritor_venda_parcela>("ralritor_venda_parcela")); }
        }
        public ObjectSet<ralritor_venda_parcela_arquivo> ralritor_venda_parcela_arquivo
        {
            get { return _ralritor_venda_parcela_arquivo  ?? (_ralritor_venda_parcela_arquivo = CreateObjectSet<ralritor_venda_parcela_arquivo>("ralritor_venda_parcela_arquivo")); }
        }
        public ObjectSet<tradebot_cotacao> tradebot_cotacao
        {
            get { return _tradebot_cotacao  ?? (_tradebot_cotacao = CreateObjectSet<tradebot_cotacao>("tradebot_cotacao")); }
        }
        public ObjectSet<tradebot_operacao> tradebot_operacao
        {
            // Last of the cached set properties in this group. The AddTo methods below do not go
            // through any of them; they call the context's AddObject with a set name string.
            get { return _tradebot_operacao  ?? (_tradebot_operacao = CreateObjectSet<tradebot_operacao>("tradebot_operacao")); }
        }
        /// <summary>
        /// Marks the object as Added in this context under the "dalvatec_madeira_serrada" entity set.
        /// Nothing reaches the database until SaveChanges is called, and the insert happens then.
        /// </summary>
        public void AddTosawer_madeira_serrada(dalvatec_madeira_serrada dalvatec_madeira_serrada)
        {
            // The name is unqualified, so AddObject looks it up in the default container,
            // DalvatecEntidades, set by the constructors. A qualified Container.SetName form would
            // be needed only for some other container.
            base.AddObject("dalvatec_madeira_serrada", dalvatec_madeira_serrada);
        }
    
        public void AddTosawer_especie_madeira(dalvatec_especie_madeira dalvatec_especie_madeira)
        {
            // A null argument throws ArgumentNullException here, before anything is tracked.
            base.AddObject("dalvatec_especie_madeira", dalvatec_especie_madeira);
        }
    
        public void AddTosawer_grupo_madeira_serrada(dalvatec_grupo_madeira_serrada dalvatec_grupo_madeira_serrada)
        {
            // An object already tracked by a different DalvatecEntidades instance cannot be added
            // here, and the call throws. An object read in one context has to be detached there
            // first.
            base.AddObject("dalvatec_grupo_madeira_serrada", dalvatec_grupo_madeira_serrada);
        }
    
        public void AddTofarms_safra(farms_safra farms_safra)
        {
            // The object is in the Added state after this call. Calling DeleteObject on it before
            // SaveChanges simply removes it from the context, and no database statement is sent.
            base.AddObject("farms_safra", farms_safra);
        }
    
        public void AddTogeral_relacionamento(geral_relacionamento geral_relacionamento)
        {
            base.AddObject("geral_relacionamento", geral_relacionamento);
        }
    
        public void AddTosawer_lote_extracao(dalvatec_lote_extracao dalvatec_lote_extracao)
        {
            // The argument's type must match the entity type of the set named in the string. The
            // signature keeps them in step at compile time, but the string itself is checked only
            // when the call runs.
            base.AddObject("dalvatec_lote_extracao", dalvatec_lote_extracao);
        }
    
        public void AddTosawer_mato_extracao(dalvatec_mato_extracao dalvatec_mato_extracao)
        {
            // The string alone decides which set receives the object, whatever the method is
            // called.
            base.AddObject("dalvatec_mato_extracao", dalvatec_mato_extracao);
        }
    
        public void AddTosawer_serraria_producao(dalvatec_serraria_producao dalvatec_serraria_producao)
        {
            base.AddObject("dalvatec_serraria_producao", dalvatec_serraria_producao);
        }
    
        public void AddTosawer_cadastro_tora(dalvatec_cadastro_tora dalvatec_cadastro_tora)
        {
            base.AddObject("dalvatec_cadastro_tora", dalvatec_cadastro_tora);
        }
    
        public void AddTosawer_patio_estoque_tora(dalvatec_patio_estoque_tora dalvatec_patio_estoque_tora)
        {
            base.AddObject("dalvatec_patio_estoque_tora", dalvatec_patio_estoque_tora);
        }
    
        public void AddTosawer_cortador_tora(dalvatec_cortador_tora dalvatec_cortador_tora)
        {
            base.AddObject("dalvatec_cortador_tora", dalvatec_cortador_tora);
        }
    
        public void AddTosawer_turno_producao(dalvatec_turno_producao dalvatec_turno_producao)
        {
            base.AddObject("dalvatec_turno_producao", dalvatec_turno_producao);
        }
    
        public void AddTosawer_extracao_tora(dalvatec_extracao_tora dalvatec_extracao_tora)
        {
            base.AddObject("dalvatec_extracao_tora", dalvatec_extracao_tora);
        }
    
        public void AddTosawer_entrada_tora(dalvatec_entrada_tora dalvatec_entrada_tora)
        {
            base.AddObject("dalvatec_entrada_tora", dalvatec_entrada_tora);
        }
    
        public void AddTosawer_entrada_tora_item(dalvatec_entrada_tora_item dalvatec_entrada_tora_item)
        {
            // When the items are linked to their header, adding the header and the items with
            // these two methods in either order gives the same result. SaveChanges orders the
            // inserts by the model's relationships, not by the order of these calls.
            base.AddObject("dalvatec_entrada_tora_item", dalvatec_entrada_tora_item);
        }
    
        public void AddTogeral_veiculo_maquina(geral_veiculo_maquina geral_veiculo_maquina)
        {
            base.AddObject("geral_veiculo_maquina", geral_veiculo_maquina);
        }
    
        public void AddTosawer_transporte_tora(dalvatec_transporte_tora dalvatec_transporte_tora)
        {
            base.AddObject("dalvatec_transporte_tora", dalvatec_transporte_tora);
        }
    
        public void AddTosawer_transporte_tora_item(dalvatec_transporte_tora_item dalvatec_transporte_tora_item)
        {
            base.AddObject("dalvatec_transporte_tora_item", dalvatec_transporte_tora_item);
        }
    
        public void AddTosawer_serragem_tora(dalvatec_serragem_tora dalvatec_serragem_tora)
        {
            base.AddObject("dalvatec_serragem_tora", dalvatec_serragem_tora);
        }
    
        public void AddTosawer_serragem_tora_item(dalvatec_serragem_tora_item dalvatec_serragem_tora_item)
        {
            base.AddObject("dalvatec_serragem_tora_item", dalvatec_serragem_tora_item);
        }
    
        public void AddTosawer_patio_estoque_madeira_serrada(dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada)
        {
            base.AddObject("dalvatec_patio_estoque_madeira_serrada", dalvatec_patio_estoque_madeira_serrada);
        }
    
        public void AddTosawer_producao_madeira_serrada(dalvatec_producao_madeira_serrada dalvatec_producao_madeira_serrada)
        {
            base.AddObject("dalvatec_producao_madeira_serrada", dalvatec_producao_madeira_serrada);
        }
    
        public void AddTosawer_producao_madeira_serrada_item(dalvatec_producao_madeira_serrada_item dalvatec_producao_madeira_serrada_item)
        {
            base.AddObject("dalvatec_producao_madeira_serrada_item", dalvatec_producao_madeira_serrada_item);
        }
    
        public void AddTogeral_unidade_medida(geral_unidade_medida geral_unidade_medida)
        {
            // After SaveChanges succeeds, the added object becomes Unchanged and stays tracked.
            // Later edits to it are written as updates by the next SaveChanges.
            base.AddObject("geral_unidade_medida", geral_unidade_medida);
        }
    
        public void AddTogeral_motorista_operador(geral_motorista_operador geral_motorista_operador)
        {
            base.AddObject("geral_motorista_operador", geral_motorista_operador);
        }
    
        public void AddTosawer_pedido_venda_atacado(dalvatec_pedido_venda_atacado dalvatec_pedido_venda_atacado)
        {
            base.AddObject("dalvatec_pedido_venda_atacado", dalvatec_pedido_venda_atacado);
        }
    
        public void AddTosawer_pedido_venda_atacado_item(dalvatec_pedido_venda_atacado_item dalvatec_pedido_venda_atacado_item)
        {
            base.AddObject("dalvatec_pedido_venda_atacado_item", dalvatec_pedido_venda_atacado_item);
        }
    
        public void AddTocash_forma_pagamento(cash_forma_pagamento cash_forma_pagamento)
        {
            // Adding checks nothing against the database. A duplicate key or a duplicate unique
            // value is reported only when SaveChanges sends the insert, and the whole save then
            // rolls back.
            base.AddObject("cash_forma_pagamento", cash_forma_pagamento);
        }
    
        public void AddTogeral_vendedor_representante(geral_vendedor_representante geral_vendedor_representante)
        {
            base.AddObject("geral_vendedor_representante", geral_vendedor_representante);
        }
    
        public void AddTosistema_municipio(sistema_municipio sistema_municipio)
        {
            base.AddObject("sistema_municipio", sistema_municipio);
        }
    
        public void AddTosawer_romaneio_carga_atacado(dalvatec_romaneio_carga_atacado dalvatec_romaneio_carga_atacado)
        {
            base.AddObject("dalvatec_romaneio_carga_atacado", dalvatec_romaneio_carga_atacado);
        }
    
        public void AddTosawer_romaneio_carga_atacado_item(dalvatec_romaneio_carga_atacado_item dalvatec_romaneio_carga_atacado_item)
        {
            base.AddObject("dalvatec_romaneio_carga_atacado_item", dalvatec_romaneio_carga_atacado_item);
        }
    
        public void AddTogeral_transportador(geral_transportador geral_transportador)
        {
            // SaveChanges after a batch of these calls sends one insert statement per added
            // object.
            base.AddObject("geral_transportador", geral_transportador);
        }
    
        public void AddTosawer_confirmacao_tora_patio(dalvatec_confirmacao_tora_patio dalvatec_confirmacao_tora_patio)
        {
            base.AddObject("dalvatec_confirmacao_tora_patio", dalvatec_confirmacao_tora_patio);
        }
    
        public void AddTosawer_confirmacao_tora_patio_item(dalvatec_confirmacao_tora_patio_item dalvatec_confirmacao_tora_patio_item)
        {
            base.AddObject("dalvatec_confirmacao_tora_patio_item", dalvatec_confirmacao_tora_patio_item);
        }
    
        public void AddTosawer_outra_saida_tora(dalvatec_outra_saida_tora dalvatec_outra_saida_tora)
        {
            base.AddObject("dalvatec_outra_saida_tora", dalvatec_outra_saida_tora);
        }
    
        public void AddTosawer_outra_saida_tora_item(dalvatec_outra_saida_tora_item dalvatec_outra_saida_tora_item)
        {
            base.AddObject("dalvatec_outra_saida_tora_item", dalvatec_outra_saida_tora_item);
        }
    
        public void AddTogeral_transportadora(geral_transportadora geral_transportadora)
        {
            base.AddObject("geral_transportadora", geral_transportadora);
        }
    
        public void AddTosawer_romaneio_carga_varejo(dalvatec_romaneio_carga_varejo dalvatec_romaneio_carga_varejo)
        {
            base.AddObject("dalvatec_romaneio_carga_varejo", dalvatec_romaneio_carga_varejo);
        }
    
        public void AddTosawer_romaneio_carga_varejo_item(dalvatec_romaneio_carga_varejo_item dalvatec_romaneio_carga_varejo_item)
        {
            base.AddObject("dalvatec_romaneio_carga_varejo_item", dalvatec_romaneio_carga_varejo_item);
        }
    
        /// <summary>
        /// Sale header insert. This is the only ralritor_ table in this group with an Add method; the
        /// other ralritor_ sets are only exposed as ObjectSet properties. New rows can still be added
        /// through those sets with AddObject on the set itself.
        /// </summary>
        public void AddTosupra_venda(ralritor_venda ralritor_venda)
        {
            base.AddObject("ralritor_venda", ralritor_venda);
        }
    
        public void AddTosawer_outra_saida_madeira_serrada(dalvatec_outra_saida_madeira_serrada dalvatec_outra_saida_madeira_serrada)
        {
            base.AddObject("dalvatec_outra_saida_madeira_serrada", dalvatec_outra_saida_madeira_serrada);
        }
    
        public void AddTosawer_outra_saida_madeira_serrada_item(dalvatec_outra_saida_madeira_serrada_item dalvatec_outra_saida_madeira_serrada_item)
        {
            base.AddObject("dalvatec_outra_saida_madeira_serrada_item", dalvatec_outra_saida_madeira_serrada_item);
        }
    
        public void AddTosawer_outra_entrada_madeira_serrada(dalvatec_outra_entrada_madeira_serrada dalvatec_outra_entrada_madeira_serrada)
        {
            base.AddObject("dalvatec_outra_entrada_madeira_serrada", dalvatec_outra_entrada_madeira_serrada);
        }
    
        public void AddTosawer_outra_entrada_madeira_serrada_item(dalvatec_outra_entrada_madeira_serrada_item dalvatec_outra_entrada_madeira_serrada_item)
        {
            // These methods pass the object on unchanged. Checks on its values can run in a
            // SavingChanges handler, which sees every object added here.
            base.AddObject("dalvatec_outra_entrada_madeira_serrada_item", dalvatec_outra_entrada_madeira_serrada_item);
        }
    
        public void AddTosawer_producao_madeira_serrada_refilamento(dalvatec_producao_madeira_serrada_refilamento dalvatec_producao_madeira_serrada_refilamento)
        {
            base.AddObject("dalvatec_producao_madeira_serrada_refilamento", dalvatec_producao_madeira_serrada_refilamento);
        }
    
        public void AddTosawer_producao_madeira_serrada_refilamento_item(dalvatec_producao_madeira_serrada_refilamento_item dalvatec_producao_madeira_serrada_refilamento_item)
        {
            base.AddObject("dalvatec_producao_madeira_serrada_refilamento_item", dalvatec_producao_madeira_serrada_refilamento_item);
        }
    
        public void AddTosawer_saida_madeira_serrada_refilamento(dalvatec_saida_madeira_serrada_refilamento dalvatec_saida_madeira_serrada_refilamento)
        {
            base.AddObject("dalvatec_saida_madeira_serrada_refilamento", dalvatec_saida_madeira_serrada_refilamento);
        }
    
        public void AddTosawer_saida_madeira_serrada_refilamento_item(dalvatec_saida_madeira_serrada_refilamento_item dalvatec_saida_madeira_serrada_refilamento_item)
        {
            // Setting properties after this call is fine, because the context reads the values at
            // SaveChanges and not at this call.
            base.AddObject("dalvatec_saida_madeira_serrada_refilamento_item", dalvatec_saida_madeira_serrada_refilamento_item);
        }
    
        public void AddTosawer_alteracao_tora(dalvatec_alteracao_tora dalvatec_alteracao_tora)
        {
            base.AddObject("dalvatec_alteracao_tora", dalvatec_alteracao_tora);
        }
    
        public void AddTosistema_usuario(sistema_usuario sistema_usuario)
        {
            // If SaveChanges fails, the object stays Added in this context. A retry after
            // correcting its values inserts it without another call to this method.
            base.AddObject("sistema_usuario", sistema_usuario);
        }
    
        public void AddTosawer_venda_tora(dalvatec_venda_tora dalvatec_venda_tora)
        {
            base.AddObject("dalvatec_venda_tora", dalvatec_venda_tora);
        }
    
        public void AddTosawer_venda_tora_item(dalvatec_venda_tora_item dalvatec_venda_tora_item)
        {
            base.AddObject("dalvatec_venda_tora_item", dalvatec_venda_tora_item);
        }
    
        public void AddTocash_agrupamento_conta_receber(cash_agrupamento_conta_receber cash_agrupamento_conta_receber)
        {
            base.AddObject("cash_agrupamento_conta_receber", cash_agrupamento_conta_receber);
        }
    
        public void AddTocash_agrupamento_conta_receber_item(cash_agrupamento_conta_receber_item cash_agrupamento_conta_receber_item)
        {
            base.AddObject("cash_agrupamento_conta_receber_item", cash_agrupamento_conta_receber_item);
        }
    
        public void AddTocash_agrupamento_conta_receber_recebimento(cash_agrupamento_conta_receber_recebimento cash_agrupamento_conta_receber_recebimento)
        {
            base.AddObject("cash_agrupamento_conta_receber_recebimento", cash_agrupamento_conta_receber_recebimento);
        }
    
        public void AddTocash_balanco_financeiro(cash_balanco_financeiro cash_balanco_financeiro)
        {
            base.AddObject("cash_balanco_financeiro", cash_balanco_financeiro);
        }
    
        public void AddTocash_balanco_financeiro_controle(cash_balanco_financeiro_controle cash_balanco_financeiro_controle)
        {
            base.AddObject("cash_balanco_financeiro_controle", cash_balanco_financeiro_controle);
        }
    
        public void AddTocash_banco_caixa(cash_banco_caixa cash_banco_caixa)
        {
            base.AddObject("cash_banco_caixa", cash_banco_caixa);
        }
    
        public void AddTocash_bandeira_cartao(cash_bandeira_cartao cash_bandeira_cartao)
        {
            base.AddObject("cash_bandeira_cartao", cash_bandeira_cartao);
        }
    
        public void AddTocash_boleto_cobranca(cash_boleto_cobranca cash_boleto_cobranca)
        {
            base.AddObject("cash_boleto_cobranca", cash_boleto_cobranca);
        }
    
        public void AddTocash_caixa_diario(cash_caixa_diario cash_caixa_diario)
        {
            // ObjectStateManager.GetObjectStateEntries with EntityState.Added lists the objects
            // added by all these methods until SaveChanges, so pending inserts can be inspected
            // together.
            base.AddObject("cash_caixa_diario", cash_caixa_diario);
        }
    
        public void AddTocash_caixa_diario_controle(cash_caixa_diario_controle cash_caixa_diario_controle)
        {
            base.AddObject("cash_caixa_diario_controle", cash_caixa_diario_controle);
        }
    
        public void AddTocash_caixa_diario_estoque_produto(cash_caixa_diario_estoque_produto cash_caixa_diario_estoque_produto)
        {
            base.AddObject("cash_caixa_diario_estoque_produto", cash_caixa_diario_estoque_produto);
        }
    
        public void AddTocash_caixa_diario_manual_conta_rateio(cash_caixa_diario_manual_conta_rateio cash_caixa_diario_manual_conta_rateio)
        {
            base.AddObject("cash_caixa_diario_manual_conta_rateio", cash_caixa_diario_manual_conta_rateio);
        }
    
        public void AddTocash_caixa_diario_manual_rateio(cash_caixa_diario_manual_rateio cash_caixa_diario_manual_rateio)
        {
            base.AddObject("cash_caixa_diario_manual_rateio", cash_caixa_diario_manual_rateio);
        }
    
        public void AddTocash_caixa_diario_rateio(cash_caixa_diario_rateio cash_caixa_diario_rateio)
        {
            base.AddObject("cash_caixa_diario_rateio", cash_caixa_diario_rateio);
        }
    
        public void AddTocash_cartao_prepago(cash_cartao_prepago cash_cartao_prepago)
        {
            base.AddObject("cash_cartao_prepago", cash_cartao_prepago);
        }
    
        public void AddTocash_carteira_cobranca(cash_carteira_cobranca cash_carteira_cobranca)
        {
            base.AddObject("cash_carteira_cobranca", cash_carteira_cobranca);
        }
    
        public void AddTocash_centro_custo(cash_centro_custo cash_centro_custo)
        {
            // Each of these methods is a single AddObject call and touches no database. Wrapping
            // several of them in a TransactionScope matters only if SaveChanges also runs inside
            // that scope.
            base.AddObject("cash_centro_custo", cash_centro_custo);
        }
    
        public void AddTocash_cheque_proprio(cash_cheque_proprio cash_cheque_proprio)
        {
            base.AddObject("cash_cheque_proprio", cash_cheque_proprio);
        }
    
        public void AddTocash_cheque_proprio_emitente(cash_cheque_proprio_emitente cash_cheque_proprio_emitente)
        {
            base.AddObject("cash_cheque_proprio_emitente", cash_cheque_proprio_emitente);
        }
    
        public void AddTocash_cheque_proprio_layout(cash_cheque_proprio_layout cash_cheque_proprio_layout)
        {
            base.AddObject("cash_cheque_proprio_layout", cash_cheque_proprio_layout);
        }
    
        public void AddTocash_cheque_proprio_rateio(cash_cheque_proprio_rateio cash_cheque_proprio_rateio)
        {
            base.AddObject("cash_cheque_proprio_rateio", cash_cheque_proprio_rateio);
        }
    
        public void AddTocash_cheque_recebido(cash_cheque_recebido cash_cheque_recebido)
        {
            base.AddObject("cash_cheque_recebido", cash_cheque_recebido);
        }
    
        public void AddTocash_cheque_recebido_rateio(cash_cheque_recebido_rateio cash_cheque_recebido_rateio)
        {
            base.AddObject("cash_cheque_recebido_rateio", cash_cheque_recebido_rateio);
        }
    
        public void AddTocash_cheque_recebido_status(cash_cheque_recebido_status cash_cheque_recebido_status)
        {
            base.AddObject("cash_cheque_recebido_status", cash_cheque_recebido_status);
        }
    
        public void AddTocash_conciliacao_tef(cash_conciliacao_tef cash_conciliacao_tef)
        {
            base.AddObject("cash_conciliacao_tef", cash_conciliacao_tef);
        }
    
        public void AddTocash_conciliacao_tef_item(cash_conciliacao_tef_item cash_conciliacao_tef_item)
        {
            base.AddObject("cash_conciliacao_tef_item", cash_conciliacao_tef_item);
        }
    
        public void AddTocash_conta_cliente(cash_conta_cliente cash_conta_cliente)
        {
            base.AddObject("cash_conta_cliente", cash_conta_cliente);
        }
    
        public void AddTocash_conta_comissao(cash_conta_comissao cash_conta_comissao)
        {
            base.AddObject("cash_conta_comissao", cash_conta_comissao);
        }
    
        public void AddTocash_conta_corrente(cash_conta_corrente cash_conta_corrente)
        {
            base.AddObject("cash_conta_corrente", cash_conta_corrente);
        }
    
        public void AddTocash_conta_corrente_rateio(cash_conta_corrente_rateio cash_conta_corrente_rateio)
        {
            base.AddObject("cash_conta_corrente_rateio", cash_conta_corrente_rateio);
        }
    
        public void AddTocash_conta_corrente_saldo(cash_conta_corrente_saldo cash_conta_corrente_saldo)
        {
            base.AddObject("cash_conta_corrente_saldo", cash_conta_corrente_saldo);
        }
    
        /// <summary>
        /// AddObject reaches the set by name, so this works without first reading any ObjectSet
        /// property of the context.
        /// </summary>
        public void AddTocash_conta_corrente_transferencia(cash_conta_corrente_transferencia cash_conta_corrente_transferencia)
        {
            base.AddObject("cash_conta_corrente_transferencia", cash_conta_corrente_transferencia);
        }
    
        public void AddTocash_conta_operacional(cash_conta_operacional cash_conta_operacional)
        {
            base.AddObject("cash_conta_operacional", cash_conta_operacional);
        }
    
        public void AddTocash_conta_pagar(cash_conta_pagar cash_conta_pagar)
        {
            // Only properties the model marks as store generated get their values from the
            // database. Every other property is sent as it stands in the object, including values
            // the caller never set: an unset DateTime goes out as its default, which a SQL Server
            // datetime column rejects.
            base.AddObject("cash_conta_pagar", cash_conta_pagar);
        }
    
        public void AddTocash_conta_pagar_agrupamento(cash_conta_pagar_agrupamento cash_conta_pagar_agrupamento)
        {
            // Like the others, this method returns nothing and gives no sign of whether the later
            // insert will succeed. Only SaveChanges shows that.
            base.AddObject("cash_conta_pagar_agrupamento", cash_conta_pagar_agrupamento);
        }
    }
}
