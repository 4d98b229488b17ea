/*
 * Queues new entity objects for insertion through the DalvatecEntidades object context. Each
 * public method takes one entity of a single generated type and passes it, with a fixed entity set
 * name, to ObjectContext.AddObject, which starts tracking it in the Added state. The methods share
 * only the context's state manager. Nothing is written until SaveChanges runs on the same
 * instance, and then every entity added since the last save is inserted together. Calls may be
 * made in any order, and in every method the literal, the parameter name and the parameter type
 * share one spelling; the literal alone decides the target set.
 */
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace Dalvatec
{
    public partial class DalvatecEntidades : ObjectContext
    {

        #region AddTo Methods
    
        /// <summary>
        /// Sets with the frota_ prefix start here, and methods across the whole region run in
        /// alphabetical order of set name, so a new set belongs at its sorted place. Each method
        /// returns nothing and adds no checks of its own, leaving validation of the argument and
        /// the set name to AddObject.
        /// </summary>
        public void AddTofrota_grupo_defensivo_fertilizante(frota_grupo_defensivo_fertilizante frota_grupo_defensivo_fertilizante)
        {
            // The set name is resolved against the container's entity sets when this line runs,
            // not at compile time. Renaming a set in the model without editing the literal leaves
            // code that builds yet fails on its first call.
            base.AddObject("frota_grupo_defensivo_fertilizante", frota_grupo_defensivo_fertilizante);
        }
    
        /// <summary>
        /// After the call the entity is tracked only by this context instance. If the context is
        /// disposed or discarded before SaveChanges, the object is dropped and no row is written.
        /// </summary>
        public void AddTofrota_grupo_madeira_serrada(frota_grupo_madeira_serrada frota_grupo_madeira_serrada)
        {
            // The base. qualifier binds to ObjectContext.AddObject even if another part of this
            // partial class declares a member with the same name, so these calls reach the
            // framework method.
            base.AddObject("frota_grupo_madeira_serrada", frota_grupo_madeira_serrada);
        }
    
        /// <summary>
        /// The set and the parameter type must agree, because AddObject rejects an object whose
        /// type does not belong to the named set. A copied method therefore needs both its
        /// parameter type and its literal changed.
        /// </summary>
        public void AddTofrota_grupo_peca_servico(frota_grupo_peca_servico frota_grupo_peca_servico)
        {
            base.AddObject("frota_grupo_peca_servico", frota_grupo_peca_servico);
        }
    
        /// <summary>
        /// An object linked to another entity must be added through the same context instance that
        /// already tracks that entity. One object cannot be tracked by two contexts at once, so
        /// passing one here while another context still holds it fails.
        /// </summary>
        public void AddTofrota_madeira_serrada(frota_madeira_serrada frota_madeira_serrada)
        {
            base.AddObject("frota_madeira_serrada", frota_madeira_serrada);
        }
    
        /// <summary>
        /// Example: build one frota_manutencao with two frota_manutencao_item objects related to
        /// it, call this method once and the item method twice, then SaveChanges once; that gives
        /// three inserts on a single save.
        /// </summary>
        public void AddTofrota_manutencao(frota_manutencao frota_manutencao)
        {
            base.AddObject("frota_manutencao", frota_manutencao);
        }
    
        /// <summary>
        /// AddObject also takes in related objects reachable through navigation properties that the
        /// context does not yet track. An item already attached to a header passed to the method
        /// above is added with it, with no separate call here.
        /// </summary>
        public void AddTofrota_manutencao_item(frota_manutencao_item frota_manutencao_item)
        {
            base.AddObject("frota_manutencao_item", frota_manutencao_item);
        }
    
        /// <summary>
        /// Calling the header method after the item method is just as valid. SaveChanges orders
        /// inserts from the relationships in the model, not from the order in which these methods
        /// were called.
        /// </summary>
        public void AddTofrota_modelo_pneu(frota_modelo_pneu frota_modelo_pneu)
        {
            base.AddObject("frota_modelo_pneu", frota_modelo_pneu);
        }
    
        /// <summary>
        /// By default one SaveChanges writes every pending Added object from all sets in this
        /// region inside a single transaction. If any one insert fails, the others from that save
        /// are rolled back as well.
        /// </summary>
        public void AddTofrota_movimentacao_documento(frota_movimentacao_documento frota_movimentacao_documento)
        {
            base.AddObject("frota_movimentacao_documento", frota_movimentacao_documento);
        }
    
        /// <summary>
        /// Inside each method the parameter shares its name with its type. Used as an argument, the
        /// identifier resolves to the parameter, so the object passed in is what AddObject
        /// receives.
        /// </summary>
        public void AddTofrota_movimentacao_pneu(frota_movimentacao_pneu frota_movimentacao_pneu)
        {
            base.AddObject("frota_movimentacao_pneu", frota_movimentacao_pneu);
        }
    
        /// <summary>
        /// frota_outra_saida_almoxarifado is a prefix of the _item set below it. Each has its own
        /// method and literal, and AddObject does exact matching, not prefix matching, on the set
        /// name.
        /// </summary>
        public void AddTofrota_outra_saida_almoxarifado(frota_outra_saida_almoxarifado frota_outra_saida_almoxarifado)
        {
            base.AddObject("frota_outra_saida_almoxarifado", frota_outra_saida_almoxarifado);
        }
    
        public void AddTofrota_outra_saida_almoxarifado_item(frota_outra_saida_almoxarifado_item frota_outra_saida_almoxarifado_item)
        {
            base.AddObject("frota_outra_saida_almoxarifado_item", frota_outra_saida_almoxarifado_item);
        }
    
        /// <summary>
        /// This method, like every other one here, does nothing to related objects itself. Any
        /// relationship the object needs must already be set on it, or reachable from it, when
        /// SaveChanges runs.
        /// </summary>
        public void AddTofrota_outra_saida_combustivel(frota_outra_saida_combustivel frota_outra_saida_combustivel)
        {
            base.AddObject("frota_outra_saida_combustivel", frota_outra_saida_combustivel);
        }
    
        public void AddTofrota_peca_reposicao(frota_peca_reposicao frota_peca_reposicao)
        {
            base.AddObject("frota_peca_reposicao", frota_peca_reposicao);
        }
    
        /// <summary>
        /// The header and item pair here works like the maintenance pair above. Items added through
        /// the next method are saved only if they end up related to a header that this context also
        /// tracks, or to one already stored.
        /// </summary>
        public void AddTofrota_pedido_compra_almoxarifado(frota_pedido_compra_almoxarifado frota_pedido_compra_almoxarifado)
        {
            base.AddObject("frota_pedido_compra_almoxarifado", frota_pedido_compra_almoxarifado);
        }
    
        public void AddTofrota_pedido_compra_almoxarifado_item(frota_pedido_compra_almoxarifado_item frota_pedido_compra_almoxarifado_item)
        {
            base.AddObject("frota_pedido_compra_almoxarifado_item", frota_pedido_compra_almoxarifado_item);
        }
    
        public void AddTofrota_pedido_compra_defensivo_fertilizante(frota_pedido_compra_defensivo_fertilizante frota_pedido_compra_defensivo_fertilizante)
        {
            base.AddObject("frota_pedido_compra_defensivo_fertilizante", frota_pedido_compra_defensivo_fertilizante);
        }
    
        public void AddTofrota_pedido_compra_defensivo_fertilizante_item(frota_pedido_compra_defensivo_fertilizante_item frota_pedido_compra_defensivo_fertilizante_item)
        {
            base.AddObject("frota_pedido_compra_defensivo_fertilizante_item", frota_pedido_compra_defensivo_fertilizante_item);
        }
    
        /// <summary>
        /// The frota_pedido_venda_madeira header and its _item set below follow the same two-method
        /// pattern. Adding the header alone does not add any items that are not reachable from it.
        /// </summary>
        public void AddTofrota_pedido_venda_madeira(frota_pedido_venda_madeira frota_pedido_venda_madeira)
        {
            base.AddObject("frota_pedido_venda_madeira", frota_pedido_venda_madeira);
        }
    
        public void AddTofrota_pedido_venda_madeira_item(frota_pedido_venda_madeira_item frota_pedido_venda_madeira_item)
        {
            base.AddObject("frota_pedido_venda_madeira_item", frota_pedido_venda_madeira_item);
        }
    
        /// <summary>
        /// Until SaveChanges the added object carries a temporary EntityKey. If the model marks its
        /// key as store-generated, the real value is written back into this object only after the
        /// save succeeds, so the key should not be read right after this call.
        /// </summary>
        public void AddTofrota_pesagem(frota_pesagem frota_pesagem)
        {
            base.AddObject("frota_pesagem", frota_pesagem);
        }
    
        /// <summary>
        /// The pneu sets are spread through this group (frota_modelo_pneu, frota_movimentacao_pneu,
        /// frota_pneu, frota_posicao_pneu, frota_tipo_pneu) because the ordering goes by the full
        /// set name, not by the last word.
        /// </summary>
        public void AddTofrota_pneu(frota_pneu frota_pneu)
        {
            base.AddObject("frota_pneu", frota_pneu);
        }
    
        public void AddTofrota_posicao_pneu(frota_posicao_pneu frota_posicao_pneu)
        {
            base.AddObject("frota_posicao_pneu", frota_posicao_pneu);
        }
    
        public void AddTofrota_receita_frete_servico(frota_receita_frete_servico frota_receita_frete_servico)
        {
            base.AddObject("frota_receita_frete_servico", frota_receita_frete_servico);
        }
    
        /// <summary>
        /// frota_romaneio_carga_madeira and its _item set are added separately. Call both through
        /// one context before a single SaveChanges when header and items must be stored together.
        /// </summary>
        public void AddTofrota_romaneio_carga_madeira(frota_romaneio_carga_madeira frota_romaneio_carga_madeira)
        {
            base.AddObject("frota_romaneio_carga_madeira", frota_romaneio_carga_madeira);
        }
    
        public void AddTofrota_romaneio_carga_madeira_item(frota_romaneio_carga_madeira_item frota_romaneio_carga_madeira_item)
        {
            base.AddObject("frota_romaneio_carga_madeira_item", frota_romaneio_carga_madeira_item);
        }
    
        public void AddTofrota_saida_defensivo_fertilizante(frota_saida_defensivo_fertilizante frota_saida_defensivo_fertilizante)
        {
            base.AddObject("frota_saida_defensivo_fertilizante", frota_saida_defensivo_fertilizante);
        }
    
        public void AddTofrota_saida_defensivo_fertilizante_item(frota_saida_defensivo_fertilizante_item frota_saida_defensivo_fertilizante_item)
        {
            base.AddObject("frota_saida_defensivo_fertilizante_item", frota_saida_defensivo_fertilizante_item);
        }
    
        /// <summary>
        /// The two secao sets differ only in their last segment, so copy the exact literal for each
        /// one rather than editing one from the other.
        /// </summary>
        public void AddTofrota_secao_defensivo_fertilizante(frota_secao_defensivo_fertilizante frota_secao_defensivo_fertilizante)
        {
            base.AddObject("frota_secao_defensivo_fertilizante", frota_secao_defensivo_fertilizante);
        }
    
        public void AddTofrota_secao_peca(frota_secao_peca frota_secao_peca)
        {
            base.AddObject("frota_secao_peca", frota_secao_peca);
        }
    
        public void AddTofrota_servico_manutencao(frota_servico_manutencao frota_servico_manutencao)
        {
            base.AddObject("frota_servico_manutencao", frota_servico_manutencao);
        }
    
        public void AddTofrota_tipo_pneu(frota_tipo_pneu frota_tipo_pneu)
        {
            base.AddObject("frota_tipo_pneu", frota_tipo_pneu);
        }
    
        /// <summary>
        /// An object passed here becomes tracked state of this context. Modifying its properties
        /// before SaveChanges changes the values that get inserted, since nothing is captured until
        /// the save runs.
        /// </summary>
        public void AddTofrota_usuario_almoxarifado(frota_usuario_almoxarifado frota_usuario_almoxarifado)
        {
            base.AddObject("frota_usuario_almoxarifado", frota_usuario_almoxarifado);
        }
    
        /// <summary>
        /// frota_venda_almoxarifado, its _item set and frota_venda_combustivel below are three
        /// separate sets. Each sale row needs its own call, or must be reachable from an object
        /// that is added.
        /// </summary>
        public void AddTofrota_venda_almoxarifado(frota_venda_almoxarifado frota_venda_almoxarifado)
        {
            base.AddObject("frota_venda_almoxarifado", frota_venda_almoxarifado);
        }
    
        public void AddTofrota_venda_almoxarifado_item(frota_venda_almoxarifado_item frota_venda_almoxarifado_item)
        {
            base.AddObject("frota_venda_almoxarifado_item", frota_venda_almoxarifado_item);
        }
    
        public void AddTofrota_venda_combustivel(frota_venda_combustivel frota_venda_combustivel)
        {
            base.AddObject("frota_venda_combustivel", frota_venda_combustivel);
        }
    
        /// <summary>
        /// The geral_ sets begin here. Their prefix is only part of the set name string and changes
        /// nothing about how the call behaves.
        /// </summary>
        public void AddTogeral_cargo(geral_cargo geral_cargo)
        {
            base.AddObject("geral_cargo", geral_cargo);
        }
    
        public void AddTogeral_carta_frete(geral_carta_frete geral_carta_frete)
        {
            base.AddObject("geral_carta_frete", geral_carta_frete);
        }
    
        public void AddTogeral_categoria_imobilizado(geral_categoria_imobilizado geral_categoria_imobilizado)
        {
            base.AddObject("geral_categoria_imobilizado", geral_categoria_imobilizado);
        }
    
        /// <summary>
        /// geral_contato is a prefix of geral_contato_grupo below. The two literals must stay
        /// distinct strings, because each names its own set.
        /// </summary>
        public void AddTogeral_contato(geral_contato geral_contato)
        {
            base.AddObject("geral_contato", geral_contato);
        }
    
        public void AddTogeral_contato_grupo(geral_contato_grupo geral_contato_grupo)
        {
            base.AddObject("geral_contato_grupo", geral_contato_grupo);
        }
    
        public void AddTogeral_departamento_setor(geral_departamento_setor geral_departamento_setor)
        {
            base.AddObject("geral_departamento_setor", geral_departamento_setor);
        }
    
        /// <summary>
        /// Adding a geral_funcionario queues one insert only. Any geral_marcacao_ponto rows need
        /// their own call or must be reachable from this object.
        /// </summary>
        public void AddTogeral_funcionario(geral_funcionario geral_funcionario)
        {
            base.AddObject("geral_funcionario", geral_funcionario);
        }
    
        public void AddTogeral_marca_fabricante(geral_marca_fabricante geral_marca_fabricante)
        {
            base.AddObject("geral_marca_fabricante", geral_marca_fabricante);
        }
    
        public void AddTogeral_marcacao_ponto(geral_marcacao_ponto geral_marcacao_ponto)
        {
            base.AddObject("geral_marcacao_ponto", geral_marcacao_ponto);
        }
    
        /// <summary>
        /// This is the last geral_ method. Its set, geral_relacionamento_anotacao_item, is added
        /// like every other set, with no parent call required by this method.
        /// </summary>
        public void AddTogeral_relacionamento_anotacao_item(geral_relacionamento_anotacao_item geral_relacionamento_anotacao_item)
        {
            base.AddObject("geral_relacionamento_anotacao_item", geral_relacionamento_anotacao_item);
        }
    
        /// <summary>
        /// Example: a gourmet_mesa_controle with two _item and three _parcela objects, all added
        /// through this instance and saved once, yields six inserts in one transaction. If a
        /// parcela insert fails, the header and items are not kept either.
        /// </summary>
        public void AddTogourmet_mesa_controle(gourmet_mesa_controle gourmet_mesa_controle)
        {
            base.AddObject("gourmet_mesa_controle", gourmet_mesa_controle);
        }
    
        public void AddTogourmet_mesa_controle_item(gourmet_mesa_controle_item gourmet_mesa_controle_item)
        {
            base.AddObject("gourmet_mesa_controle_item", gourmet_mesa_controle_item);
        }
    
        public void AddTogourmet_mesa_controle_parcela(gourmet_mesa_controle_parcela gourmet_mesa_controle_parcela)
        {
            base.AddObject("gourmet_mesa_controle_parcela", gourmet_mesa_controle_parcela);
        }
    
        /// <summary>
        /// gourmet_pedido_consumo sorts after the mesa_controle sets and has no link to them in
        /// this file. Any relationship must come from the objects themselves.
        /// </summary>
        public void AddTogourmet_pedido_consumo(gourmet_pedido_consumo gourmet_pedido_consumo)
        {
            base.AddObject("gourmet_pedido_consumo", gourmet_pedido_consumo);
        }
    
        /// <summary>
        /// The sistema_ sets begin here and use the same single AddObject call as every other
        /// group.
        /// </summary>
        public void AddTosistema_ambiente(sistema_ambiente sistema_ambiente)
        {
            base.AddObject("sistema_ambiente", sistema_ambiente);
        }
    
        public void AddTosistema_banco(sistema_banco sistema_banco)
        {
            base.AddObject("sistema_banco", sistema_banco);
        }
    
        public void AddTosistema_clientepacto(sistema_clientepacto sistema_clientepacto)
        {
            base.AddObject("sistema_clientepacto", sistema_clientepacto);
        }
    
        /// <summary>
        /// A sistema_empresa added here is in the Added state only. Other objects that refer to it
        /// in the same SaveChanges have to be tracked by this same context.
        /// </summary>
        public void AddTosistema_empresa(sistema_empresa sistema_empresa)
        {
            base.AddObject("sistema_empresa", sistema_empresa);
        }
    
        public void AddTosistema_licenca_liberacao(sistema_licenca_liberacao sistema_licenca_liberacao)
        {
            base.AddObject("sistema_licenca_liberacao", sistema_licenca_liberacao);
        }
    
        /// <summary>
        /// sistema_licenca_liberacao above and sistema_licenca_software here share the licenca_
        /// prefix but are separate sets with separate types.
        /// </summary>
        public void AddTosistema_licenca_software(sistema_licenca_software sistema_licenca_software)
        {
            base.AddObject("sistema_licenca_software", sistema_licenca_software);
        }
    
        /// <summary>
        /// A sistema_log_edicao entry added here is not written on its own. It goes out with
        /// whatever else is pending in the same SaveChanges, and it is lost along with the rest if
        /// that save fails.
        /// </summary>
        public void AddTosistema_log_edicao(sistema_log_edicao sistema_log_edicao)
        {
            base.AddObject("sistema_log_edicao", sistema_log_edicao);
        }
    
        public void AddTosistema_mensagem(sistema_mensagem sistema_mensagem)
        {
            base.AddObject("sistema_mensagem", sistema_mensagem);
        }
    
        /// <summary>
        /// sistema_mensagem_leitura extends the sistema_mensagem literal above. AddObject matches
        /// the full string, so both literals must stay complete.
        /// </summary>
        public void AddTosistema_mensagem_leitura(sistema_mensagem_leitura sistema_mensagem_leitura)
        {
            base.AddObject("sistema_mensagem_leitura", sistema_mensagem_leitura);
        }
    
        public void AddTosistema_permissao(sistema_permissao sistema_permissao)
        {
            base.AddObject("sistema_permissao", sistema_permissao);
        }
    
        public void AddTosistema_ponto_de_acesso(sistema_ponto_de_acesso sistema_ponto_de_acesso)
        {
            base.AddObject("sistema_ponto_de_acesso", sistema_ponto_de_acesso);
        }
    
        /// <summary>
        /// Like every method in this region, this call performs no query and no write. It only
        /// changes in-memory tracking state until SaveChanges.
        /// </summary>
        public void AddTosistema_trava(sistema_trava sistema_trava)
        {
            base.AddObject("sistema_trava", sistema_trava);
        }
    
        public void AddTosistema_usuario_banco_caixa_permissao(sistema_usuario_banco_caixa_permissao sistema_usuario_banco_caixa_permissao)
        {
            base.AddObject("sistema_usuario_banco_caixa_permissao", sistema_usuario_banco_caixa_permissao);
        }
    
        /// <summary>
        /// From here through AddTosupra_venda_parcela_arquivo, method names carry supra_ while the
        /// parameter type and the literal use ralritor_. Because the literal decides the set, each
        /// of these calls reaches a ralritor_ set, and a search for ralritor_ among method names
        /// finds none of them.
        /// </summary>
        public void AddTosupra_aeronave(ralritor_aeronave ralritor_aeronave)
        {
            base.AddObject("ralritor_aeronave", ralritor_aeronave);
        }
    
        /// <summary>
        /// The ralritor_animal_ sets that follow (atendimento, cor, especie, pelagem, raca) are
        /// added separately. Adding a ralritor_animal brings in only those objects that are
        /// reachable from it and not yet tracked.
        /// </summary>
        public void AddTosupra_animal(ralritor_animal ralritor_animal)
        {
            base.AddObject("ralritor_animal", ralritor_animal);
        }
    
        public void AddTosupra_animal_atendimento(ralritor_animal_atendimento ralritor_animal_atendimento)
        {
            base.AddObject("ralritor_animal_atendimento", ralritor_animal_atendimento);
        }
    
        public void AddTosupra_animal_cor(ralritor_animal_cor ralritor_animal_cor)
        {
            base.AddObject("ralritor_animal_cor", ralritor_animal_cor);
        }
    
        public void AddTosupra_animal_especie(ralritor_animal_especie ralritor_animal_especie)
        {
            base.AddObject("ralritor_animal_especie", ralritor_animal_especie);
        }
    
        public void AddTosupra_animal_pelagem(ralritor_animal_pelagem ralritor_animal_pelagem)
        {
            base.AddObject("ralritor_animal_pelagem", ralritor_animal_pelagem);
        }
    
        public void AddTosupra_animal_raca(ralritor_animal_raca ralritor_animal_raca)
        {
            base.AddObject("ralritor_animal_raca", ralritor_animal_raca);
        }
    
        public void AddTosupra_associacao_produto(ralritor_associacao_produto ralritor_associacao_produto)
        {
            base.AddObject("ralritor_associacao_produto", ralritor_associacao_produto);
        }
    
        /// <summary>
        /// ralritor_atend_medico is followed by its _item and _parcela sets. Adding the header, one
        /// item and two parcelas through this instance gives four inserts on the next SaveChanges.
        /// </summary>
        public void AddTosupra_atend_medico(ralritor_atend_medico ralritor_atend_medico)
        {
            base.AddObject("ralritor_atend_medico", ralritor_atend_medico);
        }
    
        public void AddTosupra_atend_medico_item(ralritor_atend_medico_item ralritor_atend_medico_item)
        {
            base.AddObject("ralritor_atend_medico_item", ralritor_atend_medico_item);
        }
    
        public void AddTosupra_atend_medico_parcela(ralritor_atend_medico_parcela ralritor_atend_medico_parcela)
        {
            base.AddObject("ralritor_atend_medico_parcela", ralritor_atend_medico_parcela);
        }
    
        /// <summary>
        /// ralritor_bomba_combustivel, ralritor_leitura_abastecimento and the ralritor_mapa_bomba
        /// sets are not adjacent, because ordering goes by full name.
        /// </summary>
        public void AddTosupra_bomba_combustivel(ralritor_bomba_combustivel ralritor_bomba_combustivel)
        {
            base.AddObject("ralritor_bomba_combustivel", ralritor_bomba_combustivel);
        }
    
        public void AddTosupra_combinacao_grade(ralritor_combinacao_grade ralritor_combinacao_grade)
        {
            base.AddObject("ralritor_combinacao_grade", ralritor_combinacao_grade);
        }
    
        public void AddTosupra_comissao_produto(ralritor_comissao_produto ralritor_comissao_produto)
        {
            base.AddObject("ralritor_comissao_produto", ralritor_comissao_produto);
        }
    
        public void AddTosupra_comissao_produto_item(ralritor_comissao_produto_item ralritor_comissao_produto_item)
        {
            base.AddObject("ralritor_comissao_produto_item", ralritor_comissao_produto_item);
        }
    
        /// <summary>
        /// The recorrencia header and its _item set below are separate calls. Their order does not
        /// matter as long as both happen before the same SaveChanges.
        /// </summary>
        public void AddTosupra_contrato_recorrencia(ralritor_contrato_recorrencia ralritor_contrato_recorrencia)
        {
            base.AddObject("ralritor_contrato_recorrencia", ralritor_contrato_recorrencia);
        }
    
        public void AddTosupra_contrato_recorrencia_item(ralritor_contrato_recorrencia_item ralritor_contrato_recorrencia_item)
        {
            base.AddObject("ralritor_contrato_recorrencia_item", ralritor_contrato_recorrencia_item);
        }
    
        public void AddTosupra_cubicagem_produto(ralritor_cubicagem_produto ralritor_cubicagem_produto)
        {
            base.AddObject("ralritor_cubicagem_produto", ralritor_cubicagem_produto);
        }
    
        public void AddTosupra_cupom_sorteio(ralritor_cupom_sorteio ralritor_cupom_sorteio)
        {
            base.AddObject("ralritor_cupom_sorteio", ralritor_cupom_sorteio);
        }
    
        public void AddTosupra_departamento_produto(ralritor_departamento_produto ralritor_departamento_produto)
        {
            base.AddObject("ralritor_departamento_produto", ralritor_departamento_produto);
        }
    
        public void AddTosupra_devolucao_troca_item(ralritor_devolucao_troca_item ralritor_devolucao_troca_item)
        {
            base.AddObject("ralritor_devolucao_troca_item", ralritor_devolucao_troca_item);
        }
    
        public void AddTosupra_devolucao_troca_parcela(ralritor_devolucao_troca_parcela ralritor_devolucao_troca_parcela)
        {
            base.AddObject("ralritor_devolucao_troca_parcela", ralritor_devolucao_troca_parcela);
        }
    
        /// <summary>
        /// ralritor_devolucao_venda sorts after the devolucao_troca sets because the order is
        /// alphabetical. Each of these five sets still uses its own exact literal.
        /// </summary>
        public void AddTosupra_devolucao_venda(ralritor_devolucao_venda ralritor_devolucao_venda)
        {
            base.AddObject("ralritor_devolucao_venda", ralritor_devolucao_venda);
        }
    
        public void AddTosupra_devolucao_venda_item(ralritor_devolucao_venda_item ralritor_devolucao_venda_item)
        {
            base.AddObject("ralritor_devolucao_venda_item", ralritor_devolucao_venda_item);
        }
    
        public void AddTosupra_devolucao_venda_parcela(ralritor_devolucao_venda_parcela ralritor_devolucao_venda_parcela)
        {
            base.AddObject("ralritor_devolucao_venda_parcela", ralritor_devolucao_venda_parcela);
        }
    
        /// <summary>
        /// ralritor_entrada_produto and its _item set follow the header and item pattern. Items
        /// reachable from an added header come in with it.
        /// </summary>
        public void AddTosupra_entrada_produto(ralritor_entrada_produto ralritor_entrada_produto)
        {
            base.AddObject("ralritor_entrada_produto", ralritor_entrada_produto);
        }
    
        public void AddTosupra_entrada_produto_item(ralritor_entrada_produto_item ralritor_entrada_produto_item)
        {
            base.AddObject("ralritor_entrada_produto_item", ralritor_entrada_produto_item);
        }
    
        public void AddTosupra_estetica_depilacao(ralritor_estetica_depilacao ralritor_estetica_depilacao)
        {
            base.AddObject("ralritor_estetica_depilacao", ralritor_estetica_depilacao);
        }
    
        public void AddTosupra_estoque_inicial_grade_produto(ralritor_estoque_inicial_grade_produto ralritor_estoque_inicial_grade_produto)
        {
            base.AddObject("ralritor_estoque_inicial_grade_produto", ralritor_estoque_inicial_grade_produto);
        }
    
        /// <summary>
        /// ralritor_estoque_produto is a prefix of ralritor_estoque_produto_arquivo below. Keep
        /// each literal whole when editing.
        /// </summary>
        public void AddTosupra_estoque_produto(ralritor_estoque_produto ralritor_estoque_produto)
        {
            base.AddObject("ralritor_estoque_produto", ralritor_estoque_produto);
        }
    
        public void AddTosupra_estoque_produto_arquivo(ralritor_estoque_produto_arquivo ralritor_estoque_produto_arquivo)
        {
            base.AddObject("ralritor_estoque_produto_arquivo", ralritor_estoque_produto_arquivo);
        }
    
        /// <summary>
        /// The four ralritor_grade_produto_ sets (cor, lote, tamanho, vencimento) differ only in
        /// their last segment. Each needs the exact literal that matches its own parameter type.
        /// </summary>
        public void AddTosupra_grade_produto_cor(ralritor_grade_produto_cor ralritor_grade_produto_cor)
        {
            base.AddObject("ralritor_grade_produto_cor", ralritor_grade_produto_cor);
        }
    
        public void AddTosupra_grade_produto_lote(ralritor_grade_produto_lote ralritor_grade_produto_lote)
        {
            base.AddObject("ralritor_grade_produto_lote", ralritor_grade_produto_lote);
        }
    
        public void AddTosupra_grade_produto_tamanho(ralritor_grade_produto_tamanho ralritor_grade_produto_tamanho)
        {
            base.AddObject("ralritor_grade_produto_tamanho", ralritor_grade_produto_tamanho);
        }
    
        public void AddTosupra_grade_produto_vencimento(ralritor_grade_produto_vencimento ralritor_grade_produto_vencimento)
        {
            base.AddObject("ralritor_grade_produto_vencimento", ralritor_grade_produto_vencimento);
        }
    
        public void AddTosupra_grupo_produto(ralritor_grupo_produto ralritor_grupo_produto)
        {
            base.AddObject("ralritor_grupo_produto", ralritor_grupo_produto);
        }
    
        public void AddTosupra_leitura_abastecimento(ralritor_leitura_abastecimento ralritor_leitura_abastecimento)
        {
            base.AddObject("ralritor_leitura_abastecimento", ralritor_leitura_abastecimento);
        }
    
        public void AddTosupra_mapa_bomba(ralritor_mapa_bomba ralritor_mapa_bomba)
        {
            base.AddObject("ralritor_mapa_bomba", ralritor_mapa_bomba);
        }
    
        public void AddTosupra_mapa_bomba_item(ralritor_mapa_bomba_item ralritor_mapa_bomba_item)
        {
            base.AddObject("ralritor_mapa_bomba_item", ralritor_mapa_bomba_item);
        }
    
        public void AddTosupra_o_s_equipamento(ralritor_o_s_equipamento ralritor_o_s_equipamento)
        {
            base.AddObject("ralritor_o_s_equipamento", ralritor_o_s_equipamento);
        }
    
        /// <summary>
        /// ralritor_o_s_oficina is a prefix of four sets that follow it (_item, _item_nao_cad,
        /// _parcela, _servico_executar). ralritor_o_s_oficina_item is itself a prefix of
        /// _item_nao_cad, so matching only part of a literal can hit the wrong set.
        /// </summary>
        public void AddTosupra_o_s_oficina(ralritor_o_s_oficina ralritor_o_s_oficina)
        {
            base.AddObject("ralritor_o_s_oficina", ralritor_o_s_oficina);
        }
    
        public void AddTosupra_o_s_oficina_item(ralritor_o_s_oficina_item ralritor_o_s_oficina_item)
        {
            base.AddObject("ralritor_o_s_oficina_item", ralritor_o_s_oficina_item);
        }
    
        public void AddTosupra_o_s_oficina_item_nao_cad(ralritor_o_s_oficina_item_nao_cad ralritor_o_s_oficina_item_nao_cad)
        {
            base.AddObject("ralritor_o_s_oficina_item_nao_cad", ralritor_o_s_oficina_item_nao_cad);
        }
    
        public void AddTosupra_o_s_oficina_parcela(ralritor_o_s_oficina_parcela ralritor_o_s_oficina_parcela)
        {
            base.AddObject("ralritor_o_s_oficina_parcela", ralritor_o_s_oficina_parcela);
        }
    
        public void AddTosupra_o_s_oficina_servico_executar(ralritor_o_s_oficina_servico_executar ralritor_o_s_oficina_servico_executar)
        {
            base.AddObject("ralritor_o_s_oficina_servico_executar", ralritor_o_s_oficina_servico_executar);
        }
    
        /// <summary>
        /// The ralritor_orcamento sets have the same shape as the oficina ones, with _item,
        /// _item_nao_cad and _parcela each added through its own method.
        /// </summary>
        public void AddTosupra_orcamento(ralritor_orcamento ralritor_orcamento)
        {
            base.AddObject("ralritor_orcamento", ralritor_orcamento);
        }
    
        public void AddTosupra_orcamento_item(ralritor_orcamento_item ralritor_orcamento_item)
        {
            base.AddObject("ralritor_orcamento_item", ralritor_orcamento_item);
        }
    
        public void AddTosupra_orcamento_item_nao_cad(ralritor_orcamento_item_nao_cad ralritor_orcamento_item_nao_cad)
        {
            base.AddObject("ralritor_orcamento_item_nao_cad", ralritor_orcamento_item_nao_cad);
        }
    
        public void AddTosupra_orcamento_parcela(ralritor_orcamento_parcela ralritor_orcamento_parcela)
        {
            base.AddObject("ralritor_orcamento_parcela", ralritor_orcamento_parcela);
        }
    
        public void AddTosupra_pdv_movimento(ralritor_pdv_movimento ralritor_pdv_movimento)
        {
            base.AddObject("ralritor_pdv_movimento", ralritor_pdv_movimento);
        }
    
        public void AddTosupra_pedido_compra(ralritor_pedido_compra ralritor_pedido_compra)
        {
            base.AddObject("ralritor_pedido_compra", ralritor_pedido_compra);
        }
    
        public void AddTosupra_pedido_compra_item(ralritor_pedido_compra_item ralritor_pedido_compra_item)
        {
            base.AddObject("ralritor_pedido_compra_item", ralritor_pedido_compra_item);
        }
    
        /// <summary>
        /// ralritor_prevenda, _item and _parcela each queue one insert per call. One SaveChanges
        /// stores the header with all of its items and parcelas together.
        /// </summary>
        public void AddTosupra_prevenda(ralritor_prevenda ralritor_prevenda)
        {
            base.AddObject("ralritor_prevenda", ralritor_prevenda);
        }
    
        public void AddTosupra_prevenda_item(ralritor_prevenda_item ralritor_prevenda_item)
        {
            base.AddObject("ralritor_prevenda_item", ralritor_prevenda_item);
        }
    
        public void AddTosupra_prevenda_parcela(ralritor_prevenda_parcela ralritor_prevenda_parcela)
        {
            base.AddObject("ralritor_prevenda_parcela", ralritor_prevenda_parcela);
        }
    
        /// <summary>
        /// ralritor_produto is a prefix of the _arquivo, _composicao_item and _inativo sets below,
        /// each of which is a separate set with its own type.
        /// </summary>
        public void AddTosupra_produto(ralritor_produto ralritor_produto)
        {
            base.AddObject("ralritor_produto", ralritor_produto);
        }
    
        public void AddTosupra_produto_arquivo(ralritor_produto_arquivo ralritor_produto_arquivo)
        {
            base.AddObject("ralritor_produto_arquivo", ralritor_produto_arquivo);
        }
    
        public void AddTosupra_produto_composicao_item(ralritor_produto_composicao_item ralritor_produto_composicao_item)
        {
            base.AddObject("ralritor_produto_composicao_item", ralritor_produto_composicao_item);
        }
    
        public void AddTosupra_produto_inativo(ralritor_produto_inativo ralritor_produto_inativo)
        {
            base.AddObject("ralritor_produto_inativo", ralritor_produto_inativo);
        }
    
        public void AddTosupra_promocao_produto(ralritor_promocao_produto ralritor_promocao_produto)
        {
            base.AddObject("ralritor_promocao_produto", ralritor_promocao_produto);
        }
    
        public void AddTosupra_promocao_produto_associacao(ralritor_promocao_produto_associacao ralritor_promocao_produto_associacao)
        {
            base.AddObject("ralritor_promocao_produto_associacao", ralritor_promocao_produto_associacao);
        }
    
        public void AddTosupra_promocao_sorteio(ralritor_promocao_sorteio ralritor_promocao_sorteio)
        {
            base.AddObject("ralritor_promocao_sorteio", ralritor_promocao_sorteio);
        }
    
        /// <summary>
        /// The romaneio_entrega header and its _item set are added through separate methods, and
        /// items reachable from the header come in with it.
        /// </summary>
        public void AddTosupra_romaneio_entrega(ralritor_romaneio_entrega ralritor_romaneio_entrega)
        {
            base.AddObject("ralritor_romaneio_entrega", ralritor_romaneio_entrega);
        }
    
        public void AddTosupra_romaneio_entrega_item(ralritor_romaneio_entrega_item ralritor_romaneio_entrega_item)
        {
            base.AddObject("ralritor_romaneio_entrega_item", ralritor_romaneio_entrega_item);
        }
    
        public void AddTosupra_saida_produto(ralritor_saida_produto ralritor_saida_produto)
        {
            base.AddObject("ralritor_saida_produto", ralritor_saida_produto);
        }
    
        public void AddTosupra_saida_produto_item(ralritor_saida_produto_item ralritor_saida_produto_item)
        {
            base.AddObject("ralritor_saida_produto_item", ralritor_saida_produto_item);
        }
    
        public void AddTosupra_secao_estoque(ralritor_secao_estoque ralritor_secao_estoque)
        {
            base.AddObject("ralritor_secao_estoque", ralritor_secao_estoque);
        }
    
        /// <summary>
        /// ralritor_transferencia_estoque and its _item set are saved in whichever order the
        /// model's relationships require, whatever the order of these calls.
        /// </summary>
        public void AddTosupra_transferencia_estoque(ralritor_transferencia_estoque ralritor_transferencia_estoque)
        {
            base.AddObject("ralritor_transferencia_estoque", ralritor_transferencia_estoque);
        }
    
        public void AddTosupra_transferencia_estoque_item(ralritor_transferencia_estoque_item ralritor_transferencia_estoque_item)
        {
            base.AddObject("ralritor_transferencia_estoque_item", ralritor_transferencia_estoque_item);
        }
    
        public void AddTosupra_transporte_carga(ralritor_transporte_carga ralritor_transporte_carga)
        {
            base.AddObject("ralritor_transporte_carga", ralritor_transporte_carga);
        }
    
        public void AddTosupra_vale_credito(ralritor_vale_credito ralritor_vale_credito)
        {
            base.AddObject("ralritor_vale_credito", ralritor_vale_credito);
        }
    
        public void AddTosupra_veiculo_cliente(ralritor_veiculo_cliente ralritor_veiculo_cliente)
        {
            base.AddObject("ralritor_veiculo_cliente", ralritor_veiculo_cliente);
        }
    
        public void AddTosupra_veiculo_fabricante(ralritor_veiculo_fabricante ralritor_veiculo_fabricante)
        {
            base.AddObject("ralritor_veiculo_fabricante", ralritor_veiculo_fabricante);
        }
    
        /// <summary>
        /// ralritor_veiculo_modelo and ralritor_veiculo_fabricante above are separate sets. A
        /// modelo that refers to a fabricante needs that fabricante tracked by this context or
        /// already stored.
        /// </summary>
        public void AddTosupra_veiculo_modelo(ralritor_veiculo_modelo ralritor_veiculo_modelo)
        {
            base.AddObject("ralritor_veiculo_modelo", ralritor_veiculo_modelo);
        }
    
        public void AddTosupra_venda_arquivo(ralritor_venda_arquivo ralritor_venda_arquivo)
        {
            base.AddObject("ralritor_venda_arquivo", ralritor_venda_arquivo);
        }
    
        /// <summary>
        /// This set name is a prefix of the item and instalment set names that follow. A partial
        /// search-and-replace over "ralritor_venda_base" would also change those literals, so edit
        /// each one on its own.
        /// </summary>
        public void AddTosupra_venda_base(ralritor_venda_base ralritor_venda_base)
        {
            base.AddObject("ralritor_venda_base", ralritor_venda_base);
        }
    
        public void AddTosupra_venda_base_item(ralritor_venda_base_item ralritor_venda_base_item)
        {
            // Both the _item and _parcela sets after the venda_base header are added per object.
            // Call them through the same instance as the header so that one SaveChanges stores
            // them together.
            base.AddObject("ralritor_venda_base_item", ralritor_venda_base_item);
        }
    
        public void AddTosupra_venda_base_parcela(ralritor_venda_base_parcela ralritor_venda_base_parcela)
        {
            base.AddObject("ralritor_venda_base_parcela", ralritor_venda_base_parcela);
        }
    
        /// <summary>
        /// Names under ralritor_venda_ share long prefixes (item, item_arquivo, item_nao_cad,
        /// item_placa). Match the full literal when renaming, or the wrong set will be targeted.
        /// </summary>
        public void AddTosupra_venda_item(ralritor_venda_item ralritor_venda_item)
        {
            base.AddObject("ralritor_venda_item", ralritor_venda_item);
        }
    
        public void AddTosupra_venda_item_arquivo(ralritor_venda_item_arquivo ralritor_venda_item_arquivo)
        {
            base.AddObject("ralritor_venda_item_arquivo", ralritor_venda_item_arquivo);
        }
    
        public void AddTosupra_venda_item_nao_cad(ralritor_venda_item_nao_cad ralritor_venda_item_nao_cad)
        {
            base.AddObject("ralritor_venda_item_nao_cad", ralritor_venda_item_nao_cad);
        }
    
        public void AddTosupra_venda_item_placa(ralritor_venda_item_placa ralritor_venda_item_placa)
        {
            base.AddObject("ralritor_venda_item_placa", ralritor_venda_item_placa);
        }
    
        public void AddTosupra_venda_parcela(ralritor_venda_parcela ralritor_venda_parcela)
        {
            // ralritor_venda_parcela is a prefix of ralritor_venda_parcela_arquivo below, so each
            // keeps its own full literal.
            base.AddObject("ralritor_venda_parcela", ralritor_venda_parcela);
        }
    
        public void AddTosupra_venda_parcela_arquivo(ralritor_venda_parcela_arquivo ralritor_venda_parcela_arquivo)
        {
            base.AddObject("ralritor_venda_parcela_arquivo", ralritor_venda_parcela_arquivo);
        }
    
        /// <summary>
        /// The tradebot_ sets come last in the alphabetical order and use the same single AddObject
        /// call as every other group.
        /// </summary>
        public void AddTotradebot_cotacao(tradebot_cotacao tradebot_cotacao)
        {
            base.AddObject("tradebot_cotacao", tradebot_cotacao);
        }
    
        public void AddTotradebot_operacao(tradebot_operacao tradebot_operacao)
        {
            // This is the last method in the region. A new set added after tradebot_operacao in
            // name order would go here.
            base.AddObject("tradebot_operacao", tradebot_operacao);
        }

        #endregion
    
    }

}
