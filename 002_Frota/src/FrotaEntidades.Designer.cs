using System.Data.Metadata.Edm;
using System.Data.Objects.DataClasses;

[assembly: EdmSchemaAttribute()]
#region EDM Relationship Metadata

[assembly: EdmRelationshipAttribute("FrotaModelo", "farms_aplicacao_aereafrota_abastecimento_veiculo_maquina", "farms_aplicacao_aerea", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.farms_aplicacao_aerea), "frota_abastecimento_veiculo_maquina", RelationshipMultiplicity.Many, typeof(Frota.frota_abastecimento_veiculo_maquina))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "farms_talhaofarms_aplicacao_aerea", "farms_talhao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.farms_talhao), "farms_aplicacao_aerea", RelationshipMultiplicity.Many, typeof(Frota.farms_aplicacao_aerea))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_ajuste_estoque_defensivo_fertilizante), "frota_ajuste_estoque_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_ajuste_estoque_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_ajuste_estoque_peca), "frota_ajuste_estoque_peca_item", RelationshipMultiplicity.Many, typeof(Frota.frota_ajuste_estoque_peca_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_bomba_combustivel), "frota_abastecimento_veiculo_maquina", RelationshipMultiplicity.Many, typeof(Frota.frota_abastecimento_veiculo_maquina))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_bomba_combustivelfrota_entrada_combustivel", "frota_bomba_combustivel", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_bomba_combustivel), "frota_entrada_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_bomba_combustivelfrota_outra_saida_combustivel", "frota_bomba_combustivel", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_bomba_combustivel), "frota_outra_saida_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_outra_saida_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_defensivo_fertilizante), "frota_ajuste_estoque_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_ajuste_estoque_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_defensivo_fertilizante), "frota_entrada_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_defensivo_fertilizante), "frota_pedido_compra_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_marca_fabricante), "frota_defensivo_fertilizante", RelationshipMultiplicity.Many, typeof(Frota.frota_defensivo_fertilizante))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_unidade_medida), "frota_defensivo_fertilizante", RelationshipMultiplicity.Many, typeof(Frota.frota_defensivo_fertilizante))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_destinacao_outra_saidafrota_outra_saida_almoxarifado", "frota_destinacao_outra_saida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_destinacao_outra_saida), "frota_outra_saida_almoxarifado", RelationshipMultiplicity.Many, typeof(Frota.frota_outra_saida_almoxarifado))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_destinacao_outra_saidafrota_outra_saida_combustivel", "frota_destinacao_outra_saida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_destinacao_outra_saida), "frota_outra_saida_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_outra_saida_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "frota_destinacao_outra_saida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_destinacao_outra_saida), "frota_saida_defensivo_fertilizante", RelationshipMultiplicity.Many, typeof(Frota.frota_saida_defensivo_fertilizante))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_documento_vistoriafrota_movimentacao_documento", "frota_documento_vistoria", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_documento_vistoria), "frota_movimentacao_documento", RelationshipMultiplicity.Many, typeof(Frota.frota_movimentacao_documento))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_entrada_combustivelgeral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_entrada_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_entrada_defensivo_fertilizantefrota_entrada_defensivo_fertilizante_item", "frota_entrada_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_entrada_defensivo_fertilizante), "frota_entrada_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_entrada_peca_reposicao_itemfrota_peca_reposicao", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_entrada_peca_reposicao_item", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_peca_reposicao_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_entrada_peca_reposicaofrota_entrada_peca_reposicao_item", "frota_entrada_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_entrada_peca_reposicao), "frota_entrada_peca_reposicao_item", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_peca_reposicao_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_entrada_peca_reposicaogeral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_entrada_peca_reposicao", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_peca_reposicao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_grupo_madeira_serradafrota_madeira_serrada", "frota_grupo_madeira_serrada", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_grupo_madeira_serrada), "frota_madeira_serrada", RelationshipMultiplicity.Many, typeof(Frota.frota_madeira_serrada))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_manutencao_itemfrota_servico_manutencao", "frota_servico_manutencao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_servico_manutencao), "frota_manutencao_item", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_manutencaofrota_manutencao_item", "frota_manutencao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_manutencao), "frota_manutencao_item", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_manutencaogeral_motorista_operador", "geral_motorista_operador", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_motorista_operador), "frota_manutencao", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_manutencaogeral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_manutencao", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_manutencaogeral_veiculo_maquina", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "frota_manutencao", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_movimentacao_documentogeral_veiculo_maquina", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "frota_movimentacao_documento", RelationshipMultiplicity.Many, typeof(Frota.frota_movimentacao_documento))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_motorista_operador), "frota_movimentacao_pneu", RelationshipMultiplicity.Many, typeof(Frota.frota_movimentacao_pneu))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "frota_movimentacao_pneu", RelationshipMultiplicity.Many, typeof(Frota.frota_movimentacao_pneu))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_outra_saida_almoxarifadofrota_outra_saida_almoxarifado_item", "frota_outra_saida_almoxarifado", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_outra_saida_almoxarifado), "frota_outra_saida_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_outra_saida_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaofrota_ajuste_estoque_peca_item", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_ajuste_estoque_peca_item", RelationshipMultiplicity.Many, typeof(Frota.frota_ajuste_estoque_peca_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaofrota_manutencao_item", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_manutencao_item", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaofrota_outra_saida_almoxarifado_item", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_outra_saida_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_outra_saida_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_pedido_compra_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_marca_fabricante), "frota_peca_reposicao", RelationshipMultiplicity.Many, typeof(Frota.frota_peca_reposicao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_unidade_medida), "frota_peca_reposicao", RelationshipMultiplicity.Many, typeof(Frota.frota_peca_reposicao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_pedido_compra_almoxarifado), "frota_pedido_compra_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_pedido_compra_defensivo_fertilizante), "frota_pedido_compra_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_venda_madeira_itemgeral_unidade_medida", "geral_unidade_medida", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_unidade_medida), "frota_pedido_venda_madeira_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_venda_madeira_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_venda_madeirafrota_pedido_venda_madeira_item", "frota_pedido_venda_madeira", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_pedido_venda_madeira), "frota_pedido_venda_madeira_item", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_venda_madeira_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_venda_madeirageral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_pedido_venda_madeira", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_venda_madeira))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pedido_venda_madeirageral_vendedor_representante", "geral_vendedor_representante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_vendedor_representante), "frota_pedido_venda_madeira", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_venda_madeira))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pesagemgeral_transportador", "geral_transportador", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_transportador), "frota_pesagem", RelationshipMultiplicity.Many, typeof(Frota.frota_pesagem))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pneufrota_movimentacao_pneu", "frota_pneu", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_pneu), "frota_movimentacao_pneu", RelationshipMultiplicity.Many, typeof(Frota.frota_movimentacao_pneu))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pneufrota_tipo_pneu", "frota_tipo_pneu", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_tipo_pneu), "frota_pneu", RelationshipMultiplicity.Many, typeof(Frota.frota_pneu))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_pneugeral_marca_fabricante", "geral_marca_fabricante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_marca_fabricante), "frota_pneu", RelationshipMultiplicity.Many, typeof(Frota.frota_pneu))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_romaneio_carga_madeira_itemfrota_especie_madeira", "frota_especie_madeira", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_especie_madeira), "frota_romaneio_carga_madeira_item", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_romaneio_carga_madeira_itemfrota_madeira_serrada", "frota_madeira_serrada", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_madeira_serrada), "frota_romaneio_carga_madeira_item", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_romaneio_carga_madeirafrota_pedido_venda_madeira", "frota_pedido_venda_madeira", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_pedido_venda_madeira), "frota_romaneio_carga_madeira", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_romaneio_carga_madeirafrota_romaneio_carga_madeira_item", "frota_romaneio_carga_madeira", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_romaneio_carga_madeira), "frota_romaneio_carga_madeira_item", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_romaneio_carga_madeirageral_transportador", "geral_transportador", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_transportador), "frota_romaneio_carga_madeira", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_saida_defensivo_fertilizante_itemfrota_defensivo_fertilizante", "frota_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_defensivo_fertilizante), "frota_saida_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_saida_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_saida_defensivo_fertilizantefrota_saida_defensivo_fertilizante_item", "frota_saida_defensivo_fertilizante", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_saida_defensivo_fertilizante), "frota_saida_defensivo_fertilizante_item", RelationshipMultiplicity.Many, typeof(Frota.frota_saida_defensivo_fertilizante_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_usuario_almoxarifadofrota_manutencao", "frota_usuario_almoxarifado", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_usuario_almoxarifado), "frota_manutencao", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_usuario_almoxarifadofrota_manutencao1", "frota_usuario_almoxarifado", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_usuario_almoxarifado), "frota_manutencao", RelationshipMultiplicity.Many, typeof(Frota.frota_manutencao))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_venda_almoxarifado_itemfrota_peca_reposicao", "frota_peca_reposicao", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_peca_reposicao), "frota_venda_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_venda_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_venda_almoxarifadofrota_venda_almoxarifado_item", "frota_venda_almoxarifado", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_venda_almoxarifado), "frota_venda_almoxarifado_item", RelationshipMultiplicity.Many, typeof(Frota.frota_venda_almoxarifado_item))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_venda_almoxarifadogeral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_venda_almoxarifado", RelationshipMultiplicity.Many, typeof(Frota.frota_venda_almoxarifado))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_venda_combustivelfrota_bomba_combustivel", "frota_bomba_combustivel", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.frota_bomba_combustivel), "frota_venda_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_venda_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "frota_venda_combustivelgeral_relacionamento", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_venda_combustivel", RelationshipMultiplicity.Many, typeof(Frota.frota_venda_combustivel))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_motorista_operador), "frota_abastecimento_veiculo_maquina", RelationshipMultiplicity.Many, typeof(Frota.frota_abastecimento_veiculo_maquina))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_relacionamentofrota_entrada_defensivo_fertilizante", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_entrada_defensivo_fertilizante", RelationshipMultiplicity.Many, typeof(Frota.frota_entrada_defensivo_fertilizante))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_pedido_compra_almoxarifado", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_almoxarifado))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_pedido_compra_defensivo_fertilizante", RelationshipMultiplicity.Many, typeof(Frota.frota_pedido_compra_defensivo_fertilizante))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_relacionamentofrota_romaneio_carga_madeira", "geral_relacionamento", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_relacionamento), "frota_romaneio_carga_madeira", RelationshipMultiplicity.Many, typeof(Frota.frota_romaneio_carga_madeira))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_transportadorgeral_transportadora", "geral_transportadora", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_transportadora), "geral_transportador", RelationshipMultiplicity.Many, typeof(Frota.geral_transportador))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_veiculo_maquinafarms_aplicacao_aerea", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "farms_aplicacao_aerea", RelationshipMultiplicity.Many, typeof(Frota.farms_aplicacao_aerea))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "frota_abastecimento_veiculo_maquina", RelationshipMultiplicity.Many, typeof(Frota.frota_abastecimento_veiculo_maquina))]
[assembly: EdmRelationshipAttribute("FrotaModelo", "geral_veiculo_maquinafrota_receita_frete_servico", "geral_veiculo_maquina", RelationshipMultiplicity.ZeroOrOne, typeof(Frota.geral_veiculo_maquina), "frota_receita_frete_servico", RelationshipMultiplicity.Many, typeof(Frota.frota_receita_frete_servico))]

#endregion

namespace Frota
{
    using System.Data.EntityClient;
    using System.Data.Objects;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class FrotaEntidades : ObjectContext
    {
        #region Constructors

        /// <summary>
        /// Initializes a new FrotaEntidades object using the connection string found in the 'FrotaEntidades' section of the application configuration file.
        /// </summary>
        public FrotaEntidades() : base("name=FrotaEntidades", "FrotaEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new FrotaEntidades object.
        /// </summary>
        public FrotaEntidades(string connectionString) : base(connectionString, "FrotaEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        /// <summary>
        /// Initialize a new FrotaEntidades object.
        /// </summary>
        public FrotaEntidades(EntityConnection connection) : base(connection, "FrotaEntidades")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
            OnContextCreated();
        }

        #endregion

        #region Partial Methods

        partial void OnContextCreated();

        #endregion

        #region ObjectSet Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<dalvatec_entrada_tora> dalvatec_entrada_tora
        {
            get
            {
                if ((_dalvatec_entrada_tora == null))
                {
                    _dalvatec_entrada_tora = base.CreateObjectSet<dalvatec_entrada_tora>("dalvatec_entrada_tora");
                }
                return _dalvatec_entrada_tora;
            }
        }
        private ObjectSet<dalvatec_entrada_tora> _dalvatec_entrada_tora;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<dalvatec_mato_extracao> dalvatec_mato_extracao
        {
            get
            {
                if ((_dalvatec_mato_extracao == null))
                {
                    _dalvatec_mato_extracao = base.CreateObjectSet<dalvatec_mato_extracao>("dalvatec_mato_extracao");
                }
                return _dalvatec_mato_extracao;
            }
        }
        private ObjectSet<dalvatec_mato_extracao> _dalvatec_mato_extracao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_aplicacao_aerea> farms_aplicacao_aerea
        {
            get
            {
                if ((_farms_aplicacao_aerea == null))
                {
                    _farms_aplicacao_aerea = base.CreateObjectSet<farms_aplicacao_aerea>("farms_aplicacao_aerea");
                }
                return _farms_aplicacao_aerea;
            }
        }
        private ObjectSet<farms_aplicacao_aerea> _farms_aplicacao_aerea;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_especie> farms_especie
        {
            get
            {
                if ((_farms_especie == null))
                {
                    _farms_especie = base.CreateObjectSet<farms_especie>("farms_especie");
                }
                return _farms_especie;
            }
        }
        private ObjectSet<farms_especie> _farms_especie;

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_ardido> farms_tabela_ardido
        {
            get
            {
                if ((_farms_tabela_ardido == null))
                {
                    _farms_tabela_ardido = base.CreateObjectSet<farms_tabela_ardido>("farms_tabela_ardido");
                }
                return _farms_tabela_ardido;
            }
        }
        private ObjectSet<farms_tabela_ardido> _farms_tabela_ardido;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_avariado> farms_tabela_avariado
        {
            get
            {
                if ((_farms_tabela_avariado == null))
                {
                    _farms_tabela_avariado = base.CreateObjectSet<farms_tabela_avariado>("farms_tabela_avariado");
                }
                return _farms_tabela_avariado;
            }
        }
        private ObjectSet<farms_tabela_avariado> _farms_tabela_avariado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_grao_quebrado> farms_tabela_grao_quebrado
        {
            get
            {
                if ((_farms_tabela_grao_quebrado == null))
                {
                    _farms_tabela_grao_quebrado = base.CreateObjectSet<farms_tabela_grao_quebrado>("farms_tabela_grao_quebrado");
                }
                return _farms_tabela_grao_quebrado;
            }
        }
        private ObjectSet<farms_tabela_grao_quebrado> _farms_tabela_grao_quebrado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_grao_verde> farms_tabela_grao_verde
        {
            get
            {
                if ((_farms_tabela_grao_verde == null))
                {
                    _farms_tabela_grao_verde = base.CreateObjectSet<farms_tabela_grao_verde>("farms_tabela_grao_verde");
                }
                return _farms_tabela_grao_verde;
            }
        }
        private ObjectSet<farms_tabela_grao_verde> _farms_tabela_grao_verde;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_impureza> farms_tabela_impureza
        {
            get
            {
                if ((_farms_tabela_impureza == null))
                {
                    _farms_tabela_impureza = base.CreateObjectSet<farms_tabela_impureza>("farms_tabela_impureza");
                }
                return _farms_tabela_impureza;
            }
        }
        private ObjectSet<farms_tabela_impureza> _farms_tabela_impureza;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_percevejo> farms_tabela_percevejo
        {
            get
            {
                if ((_farms_tabela_percevejo == null))
                {
                    _farms_tabela_percevejo = base.CreateObjectSet<farms_tabela_percevejo>("farms_tabela_percevejo");
                }
                return _farms_tabela_percevejo;
            }
        }
        private ObjectSet<farms_tabela_percevejo> _farms_tabela_percevejo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_tabela_umidade> farms_tabela_umidade
        {
            get
            {
                if ((_farms_tabela_umidade == null))
                {
                    _farms_tabela_umidade = base.CreateObjectSet<farms_tabela_umidade>("farms_tabela_umidade");
                }
                return _farms_tabela_umidade;
            }
        }
        private ObjectSet<farms_tabela_umidade> _farms_tabela_umidade;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<farms_talhao> farms_talhao
        {
            get
            {
                if ((_farms_talhao == null))
                {
                    _farms_talhao = base.CreateObjectSet<farms_talhao>("farms_talhao");
                }
                return _farms_talhao;
            }
        }
        private ObjectSet<farms_talhao> _farms_talhao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<fiscal_nfe> fiscal_nfe
        {
            get
            {
                if ((_fiscal_nfe == null))
                {
                    _fiscal_nfe = base.CreateObjectSet<fiscal_nfe>("fiscal_nfe");
                }
                return _fiscal_nfe;
            }
        }
        private ObjectSet<fiscal_nfe> _fiscal_nfe;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<fiscal_nfe_item> fiscal_nfe_item
        {
            get
            {
                if ((_fiscal_nfe_item == null))
                {
                    _fiscal_nfe_item = base.CreateObjectSet<fiscal_nfe_item>("fiscal_nfe_item");
                }
                return _fiscal_nfe_item;
            }
        }
        private ObjectSet<fiscal_nfe_item> _fiscal_nfe_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_abastecimento_veiculo_maquina> frota_abastecimento_veiculo_maquina
        {
            get
            {
                if ((_frota_abastecimento_veiculo_maquina == null))
                {
                    _frota_abastecimento_veiculo_maquina = base.CreateObjectSet<frota_abastecimento_veiculo_maquina>("frota_abastecimento_veiculo_maquina");
                }
                return _frota_abastecimento_veiculo_maquina;
            }
        }
        private ObjectSet<frota_abastecimento_veiculo_maquina> _frota_abastecimento_veiculo_maquina;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_ajuste_estoque_defensivo_fertilizante> frota_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                if ((_frota_ajuste_estoque_defensivo_fertilizante == null))
                {
                    _frota_ajuste_estoque_defensivo_fertilizante = base.CreateObjectSet<frota_ajuste_estoque_defensivo_fertilizante>("frota_ajuste_estoque_defensivo_fertilizante");
                }
                return _frota_ajuste_estoque_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_ajuste_estoque_defensivo_fertilizante> _frota_ajuste_estoque_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_ajuste_estoque_defensivo_fertilizante_item> frota_ajuste_estoque_defensivo_fertilizante_item
        {
            get
            {
                if ((_frota_ajuste_estoque_defensivo_fertilizante_item == null))
                {
                    _frota_ajuste_estoque_defensivo_fertilizante_item = base.CreateObjectSet<frota_ajuste_estoque_defensivo_fertilizante_item>("frota_ajuste_estoque_defensivo_fertilizante_item");
                }
                return _frota_ajuste_estoque_defensivo_fertilizante_item;
            }
        }
        private ObjectSet<frota_ajuste_estoque_defensivo_fertilizante_item> _frota_ajuste_estoque_defensivo_fertilizante_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_ajuste_estoque_peca> frota_ajuste_estoque_peca
        {
            get
            {
                if ((_frota_ajuste_estoque_peca == null))
                {
                    _frota_ajuste_estoque_peca = base.CreateObjectSet<frota_ajuste_estoque_peca>("frota_ajuste_estoque_peca");
                }
                return _frota_ajuste_estoque_peca;
            }
        }
        private ObjectSet<frota_ajuste_estoque_peca> _frota_ajuste_estoque_peca;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_ajuste_estoque_peca_item> frota_ajuste_estoque_peca_item
        {
            get
            {
                if ((_frota_ajuste_estoque_peca_item == null))
                {
                    _frota_ajuste_estoque_peca_item = base.CreateObjectSet<frota_ajuste_estoque_peca_item>("frota_ajuste_estoque_peca_item");
                }
                return _frota_ajuste_estoque_peca_item;
            }
        }
        private ObjectSet<frota_ajuste_estoque_peca_item> _frota_ajuste_estoque_peca_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_almoxarifado> frota_almoxarifado
        {
            get
            {
                if ((_frota_almoxarifado == null))
                {
                    _frota_almoxarifado = base.CreateObjectSet<frota_almoxarifado>("frota_almoxarifado");
                }
                return _frota_almoxarifado;
            }
        }
        private ObjectSet<frota_almoxarifado> _frota_almoxarifado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_associacao_defensivo> frota_associacao_defensivo
        {
            get
            {
                if ((_frota_associacao_defensivo == null))
                {
                    _frota_associacao_defensivo = base.CreateObjectSet<frota_associacao_defensivo>("frota_associacao_defensivo");
                }
                return _frota_associacao_defensivo;
            }
        }
        private ObjectSet<frota_associacao_defensivo> _frota_associacao_defensivo;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_associacao_peca> frota_associacao_peca
        {
            get
            {
                if ((_frota_associacao_peca == null))
                {
                    _frota_associacao_peca = base.CreateObjectSet<frota_associacao_peca>("frota_associacao_peca");
                }
                return _frota_associacao_peca;
            }
        }
        private ObjectSet<frota_associacao_peca> _frota_associacao_peca;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_bomba_combustivel> frota_bomba_combustivel
        {
            get
            {
                if ((_frota_bomba_combustivel == null))
                {
                    _frota_bomba_combustivel = base.CreateObjectSet<frota_bomba_combustivel>("frota_bomba_combustivel");
                }
                return _frota_bomba_combustivel;
            }
        }
        private ObjectSet<frota_bomba_combustivel> _frota_bomba_combustivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_defensivo_fertilizante> frota_defensivo_fertilizante
        {
            get
            {
                if ((_frota_defensivo_fertilizante == null))
                {
                    _frota_defensivo_fertilizante = base.CreateObjectSet<frota_defensivo_fertilizante>("frota_defensivo_fertilizante");
                }
                return _frota_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_defensivo_fertilizante> _frota_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_destinacao_outra_saida> frota_destinacao_outra_saida
        {
            get
            {
                if ((_frota_destinacao_outra_saida == null))
                {
                    _frota_destinacao_outra_saida = base.CreateObjectSet<frota_destinacao_outra_saida>("frota_destinacao_outra_saida");
                }
                return _frota_destinacao_outra_saida;
            }
        }
        private ObjectSet<frota_destinacao_outra_saida> _frota_destinacao_outra_saida;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_documento_vistoria> frota_documento_vistoria
        {
            get
            {
                if ((_frota_documento_vistoria == null))
                {
                    _frota_documento_vistoria = base.CreateObjectSet<frota_documento_vistoria>("frota_documento_vistoria");
                }
                return _frota_documento_vistoria;
            }
        }
        private ObjectSet<frota_documento_vistoria> _frota_documento_vistoria;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_entrada_combustivel> frota_entrada_combustivel
        {
            get
            {
                if ((_frota_entrada_combustivel == null))
                {
                    _frota_entrada_combustivel = base.CreateObjectSet<frota_entrada_combustivel>("frota_entrada_combustivel");
                }
                return _frota_entrada_combustivel;
            }
        }
        private ObjectSet<frota_entrada_combustivel> _frota_entrada_combustivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_entrada_defensivo_fertilizante> frota_entrada_defensivo_fertilizante
        {
            get
            {
                if ((_frota_entrada_defensivo_fertilizante == null))
                {
                    _frota_entrada_defensivo_fertilizante = base.CreateObjectSet<frota_entrada_defensivo_fertilizante>("frota_entrada_defensivo_fertilizante");
                }
                return _frota_entrada_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_entrada_defensivo_fertilizante> _frota_entrada_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_entrada_defensivo_fertilizante_item> frota_entrada_defensivo_fertilizante_item
        {
            get
            {
                if ((_frota_entrada_defensivo_fertilizante_item == null))
                {
                    _frota_entrada_defensivo_fertilizante_item = base.CreateObjectSet<frota_entrada_defensivo_fertilizante_item>("frota_entrada_defensivo_fertilizante_item");
                }
                return _frota_entrada_defensivo_fertilizante_item;
            }
        }
        private ObjectSet<frota_entrada_defensivo_fertilizante_item> _frota_entrada_defensivo_fertilizante_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_entrada_peca_reposicao> frota_entrada_peca_reposicao
        {
            get
            {
                if ((_frota_entrada_peca_reposicao == null))
                {
                    _frota_entrada_peca_reposicao = base.CreateObjectSet<frota_entrada_peca_reposicao>("frota_entrada_peca_reposicao");
                }
                return _frota_entrada_peca_reposicao;
            }
        }
        private ObjectSet<frota_entrada_peca_reposicao> _frota_entrada_peca_reposicao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_entrada_peca_reposicao_item> frota_entrada_peca_reposicao_item
        {
            get
            {
                if ((_frota_entrada_peca_reposicao_item == null))
                {
                    _frota_entrada_peca_reposicao_item = base.CreateObjectSet<frota_entrada_peca_reposicao_item>("frota_entrada_peca_reposicao_item");
                }
                return _frota_entrada_peca_reposicao_item;
            }
        }
        private ObjectSet<frota_entrada_peca_reposicao_item> _frota_entrada_peca_reposicao_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_especie_madeira> frota_especie_madeira
        {
            get
            {
                if ((_frota_especie_madeira == null))
                {
                    _frota_especie_madeira = base.CreateObjectSet<frota_especie_madeira>("frota_especie_madeira");
                }
                return _frota_especie_madeira;
            }
        }
        private ObjectSet<frota_especie_madeira> _frota_especie_madeira;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_estoque_combustivel> frota_estoque_combustivel
        {
            get
            {
                if ((_frota_estoque_combustivel == null))
                {
                    _frota_estoque_combustivel = base.CreateObjectSet<frota_estoque_combustivel>("frota_estoque_combustivel");
                }
                return _frota_estoque_combustivel;
            }
        }
        private ObjectSet<frota_estoque_combustivel> _frota_estoque_combustivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_estoque_defensivo_fertilizante> frota_estoque_defensivo_fertilizante
        {
            get
            {
                if ((_frota_estoque_defensivo_fertilizante == null))
                {
                    _frota_estoque_defensivo_fertilizante = base.CreateObjectSet<frota_estoque_defensivo_fertilizante>("frota_estoque_defensivo_fertilizante");
                }
                return _frota_estoque_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_estoque_defensivo_fertilizante> _frota_estoque_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_estoque_peca_reposicao> frota_estoque_peca_reposicao
        {
            get
            {
                if ((_frota_estoque_peca_reposicao == null))
                {
                    _frota_estoque_peca_reposicao = base.CreateObjectSet<frota_estoque_peca_reposicao>("frota_estoque_peca_reposicao");
                }
                return _frota_estoque_peca_reposicao;
            }
        }
        private ObjectSet<frota_estoque_peca_reposicao> _frota_estoque_peca_reposicao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_grupo_defensivo_fertilizante> frota_grupo_defensivo_fertilizante
        {
            get
            {
                if ((_frota_grupo_defensivo_fertilizante == null))
                {
                    _frota_grupo_defensivo_fertilizante = base.CreateObjectSet<frota_grupo_defensivo_fertilizante>("frota_grupo_defensivo_fertilizante");
                }
                return _frota_grupo_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_grupo_defensivo_fertilizante> _frota_grupo_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_grupo_madeira_serrada> frota_grupo_madeira_serrada
        {
            get
            {
                if ((_frota_grupo_madeira_serrada == null))
                {
                    _frota_grupo_madeira_serrada = base.CreateObjectSet<frota_grupo_madeira_serrada>("frota_grupo_madeira_serrada");
                }
                return _frota_grupo_madeira_serrada;
            }
        }
        private ObjectSet<frota_grupo_madeira_serrada> _frota_grupo_madeira_serrada;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_grupo_peca_servico> frota_grupo_peca_servico
        {
            get
            {
                if ((_frota_grupo_peca_servico == null))
                {
                    _frota_grupo_peca_servico = base.CreateObjectSet<frota_grupo_peca_servico>("frota_grupo_peca_servico");
                }
                return _frota_grupo_peca_servico;
            }
        }
        private ObjectSet<frota_grupo_peca_servico> _frota_grupo_peca_servico;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_madeira_serrada> frota_madeira_serrada
        {
            get
            {
                if ((_frota_madeira_serrada == null))
                {
                    _frota_madeira_serrada = base.CreateObjectSet<frota_madeira_serrada>("frota_madeira_serrada");
                }
                return _frota_madeira_serrada;
            }
        }
        private ObjectSet<frota_madeira_serrada> _frota_madeira_serrada;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_manutencao> frota_manutencao
        {
            get
            {
                if ((_frota_manutencao == null))
                {
                    _frota_manutencao = base.CreateObjectSet<frota_manutencao>("frota_manutencao");
                }
                return _frota_manutencao;
            }
        }
        private ObjectSet<frota_manutencao> _frota_manutencao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_manutencao_item> frota_manutencao_item
        {
            get
            {
                if ((_frota_manutencao_item == null))
                {
                    _frota_manutencao_item = base.CreateObjectSet<frota_manutencao_item>("frota_manutencao_item");
                }
                return _frota_manutencao_item;
            }
        }
        private ObjectSet<frota_manutencao_item> _frota_manutencao_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_movimentacao_documento> frota_movimentacao_documento
        {
            get
            {
                if ((_frota_movimentacao_documento == null))
                {
                    _frota_movimentacao_documento = base.CreateObjectSet<frota_movimentacao_documento>("frota_movimentacao_documento");
                }
                return _frota_movimentacao_documento;
            }
        }
        private ObjectSet<frota_movimentacao_documento> _frota_movimentacao_documento;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_movimentacao_pneu> frota_movimentacao_pneu
        {
            get
            {
                if ((_frota_movimentacao_pneu == null))
                {
                    _frota_movimentacao_pneu = base.CreateObjectSet<frota_movimentacao_pneu>("frota_movimentacao_pneu");
                }
                return _frota_movimentacao_pneu;
            }
        }
        private ObjectSet<frota_movimentacao_pneu> _frota_movimentacao_pneu;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_outra_saida_almoxarifado> frota_outra_saida_almoxarifado
        {
            get
            {
                if ((_frota_outra_saida_almoxarifado == null))
                {
                    _frota_outra_saida_almoxarifado = base.CreateObjectSet<frota_outra_saida_almoxarifado>("frota_outra_saida_almoxarifado");
                }
                return _frota_outra_saida_almoxarifado;
            }
        }
        private ObjectSet<frota_outra_saida_almoxarifado> _frota_outra_saida_almoxarifado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_outra_saida_almoxarifado_item> frota_outra_saida_almoxarifado_item
        {
            get
            {
                if ((_frota_outra_saida_almoxarifado_item == null))
                {
                    _frota_outra_saida_almoxarifado_item = base.CreateObjectSet<frota_outra_saida_almoxarifado_item>("frota_outra_saida_almoxarifado_item");
                }
                return _frota_outra_saida_almoxarifado_item;
            }
        }
        private ObjectSet<frota_outra_saida_almoxarifado_item> _frota_outra_saida_almoxarifado_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_outra_saida_combustivel> frota_outra_saida_combustivel
        {
            get
            {
                if ((_frota_outra_saida_combustivel == null))
                {
                    _frota_outra_saida_combustivel = base.CreateObjectSet<frota_outra_saida_combustivel>("frota_outra_saida_combustivel");
                }
                return _frota_outra_saida_combustivel;
            }
        }
        private ObjectSet<frota_outra_saida_combustivel> _frota_outra_saida_combustivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_peca_reposicao> frota_peca_reposicao
        {
            get
            {
                if ((_frota_peca_reposicao == null))
                {
                    _frota_peca_reposicao = base.CreateObjectSet<frota_peca_reposicao>("frota_peca_reposicao");
                }
                return _frota_peca_reposicao;
            }
        }
        private ObjectSet<frota_peca_reposicao> _frota_peca_reposicao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_compra_almoxarifado> frota_pedido_compra_almoxarifado
        {
            get
            {
                if ((_frota_pedido_compra_almoxarifado == null))
                {
                    _frota_pedido_compra_almoxarifado = base.CreateObjectSet<frota_pedido_compra_almoxarifado>("frota_pedido_compra_almoxarifado");
                }
                return _frota_pedido_compra_almoxarifado;
            }
        }
        private ObjectSet<frota_pedido_compra_almoxarifado> _frota_pedido_compra_almoxarifado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_compra_almoxarifado_item> frota_pedido_compra_almoxarifado_item
        {
            get
            {
                if ((_frota_pedido_compra_almoxarifado_item == null))
                {
                    _frota_pedido_compra_almoxarifado_item = base.CreateObjectSet<frota_pedido_compra_almoxarifado_item>("frota_pedido_compra_almoxarifado_item");
                }
                return _frota_pedido_compra_almoxarifado_item;
            }
        }
        private ObjectSet<frota_pedido_compra_almoxarifado_item> _frota_pedido_compra_almoxarifado_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_compra_defensivo_fertilizante> frota_pedido_compra_defensivo_fertilizante
        {
            get
            {
                if ((_frota_pedido_compra_defensivo_fertilizante == null))
                {
                    _frota_pedido_compra_defensivo_fertilizante = base.CreateObjectSet<frota_pedido_compra_defensivo_fertilizante>("frota_pedido_compra_defensivo_fertilizante");
                }
                return _frota_pedido_compra_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_pedido_compra_defensivo_fertilizante> _frota_pedido_compra_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_compra_defensivo_fertilizante_item> frota_pedido_compra_defensivo_fertilizante_item
        {
            get
            {
                if ((_frota_pedido_compra_defensivo_fertilizante_item == null))
                {
                    _frota_pedido_compra_defensivo_fertilizante_item = base.CreateObjectSet<frota_pedido_compra_defensivo_fertilizante_item>("frota_pedido_compra_defensivo_fertilizante_item");
                }
                return _frota_pedido_compra_defensivo_fertilizante_item;
            }
        }
        private ObjectSet<frota_pedido_compra_defensivo_fertilizante_item> _frota_pedido_compra_defensivo_fertilizante_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_venda_madeira> frota_pedido_venda_madeira
        {
            get
            {
                if ((_frota_pedido_venda_madeira == null))
                {
                    _frota_pedido_venda_madeira = base.CreateObjectSet<frota_pedido_venda_madeira>("frota_pedido_venda_madeira");
                }
                return _frota_pedido_venda_madeira;
            }
        }
        private ObjectSet<frota_pedido_venda_madeira> _frota_pedido_venda_madeira;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pedido_venda_madeira_item> frota_pedido_venda_madeira_item
        {
            get
            {
                if ((_frota_pedido_venda_madeira_item == null))
                {
                    _frota_pedido_venda_madeira_item = base.CreateObjectSet<frota_pedido_venda_madeira_item>("frota_pedido_venda_madeira_item");
                }
                return _frota_pedido_venda_madeira_item;
            }
        }
        private ObjectSet<frota_pedido_venda_madeira_item> _frota_pedido_venda_madeira_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pesagem> frota_pesagem
        {
            get
            {
                if ((_frota_pesagem == null))
                {
                    _frota_pesagem = base.CreateObjectSet<frota_pesagem>("frota_pesagem");
                }
                return _frota_pesagem;
            }
        }
        private ObjectSet<frota_pesagem> _frota_pesagem;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_pneu> frota_pneu
        {
            get
            {
                if ((_frota_pneu == null))
                {
                    _frota_pneu = base.CreateObjectSet<frota_pneu>("frota_pneu");
                }
                return _frota_pneu;
            }
        }
        private ObjectSet<frota_pneu> _frota_pneu;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_posicao_pneu> frota_posicao_pneu
        {
            get
            {
                if ((_frota_posicao_pneu == null))
                {
                    _frota_posicao_pneu = base.CreateObjectSet<frota_posicao_pneu>("frota_posicao_pneu");
                }
                return _frota_posicao_pneu;
            }
        }
        private ObjectSet<frota_posicao_pneu> _frota_posicao_pneu;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_receita_frete_servico> frota_receita_frete_servico
        {
            get
            {
                if ((_frota_receita_frete_servico == null))
                {
                    _frota_receita_frete_servico = base.CreateObjectSet<frota_receita_frete_servico>("frota_receita_frete_servico");
                }
                return _frota_receita_frete_servico;
            }
        }
        private ObjectSet<frota_receita_frete_servico> _frota_receita_frete_servico;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_romaneio_carga_madeira> frota_romaneio_carga_madeira
        {
            get
            {
                if ((_frota_romaneio_carga_madeira == null))
                {
                    _frota_romaneio_carga_madeira = base.CreateObjectSet<frota_romaneio_carga_madeira>("frota_romaneio_carga_madeira");
                }
                return _frota_romaneio_carga_madeira;
            }
        }
        private ObjectSet<frota_romaneio_carga_madeira> _frota_romaneio_carga_madeira;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_romaneio_carga_madeira_item> frota_romaneio_carga_madeira_item
        {
            get
            {
                if ((_frota_romaneio_carga_madeira_item == null))
                {
                    _frota_romaneio_carga_madeira_item = base.CreateObjectSet<frota_romaneio_carga_madeira_item>("frota_romaneio_carga_madeira_item");
                }
                return _frota_romaneio_carga_madeira_item;
            }
        }
        private ObjectSet<frota_romaneio_carga_madeira_item> _frota_romaneio_carga_madeira_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_saida_defensivo_fertilizante> frota_saida_defensivo_fertilizante
        {
            get
            {
                if ((_frota_saida_defensivo_fertilizante == null))
                {
                    _frota_saida_defensivo_fertilizante = base.CreateObjectSet<frota_saida_defensivo_fertilizante>("frota_saida_defensivo_fertilizante");
                }
                return _frota_saida_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_saida_defensivo_fertilizante> _frota_saida_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_saida_defensivo_fertilizante_item> frota_saida_defensivo_fertilizante_item
        {
            get
            {
                if ((_frota_saida_defensivo_fertilizante_item == null))
                {
                    _frota_saida_defensivo_fertilizante_item = base.CreateObjectSet<frota_saida_defensivo_fertilizante_item>("frota_saida_defensivo_fertilizante_item");
                }
                return _frota_saida_defensivo_fertilizante_item;
            }
        }
        private ObjectSet<frota_saida_defensivo_fertilizante_item> _frota_saida_defensivo_fertilizante_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_secao_defensivo_fertilizante> frota_secao_defensivo_fertilizante
        {
            get
            {
                if ((_frota_secao_defensivo_fertilizante == null))
                {
                    _frota_secao_defensivo_fertilizante = base.CreateObjectSet<frota_secao_defensivo_fertilizante>("frota_secao_defensivo_fertilizante");
                }
                return _frota_secao_defensivo_fertilizante;
            }
        }
        private ObjectSet<frota_secao_defensivo_fertilizante> _frota_secao_defensivo_fertilizante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_secao_peca> frota_secao_peca
        {
            get
            {
                if ((_frota_secao_peca == null))
                {
                    _frota_secao_peca = base.CreateObjectSet<frota_secao_peca>("frota_secao_peca");
                }
                return _frota_secao_peca;
            }
        }
        private ObjectSet<frota_secao_peca> _frota_secao_peca;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_servico_manutencao> frota_servico_manutencao
        {
            get
            {
                if ((_frota_servico_manutencao == null))
                {
                    _frota_servico_manutencao = base.CreateObjectSet<frota_servico_manutencao>("frota_servico_manutencao");
                }
                return _frota_servico_manutencao;
            }
        }
        private ObjectSet<frota_servico_manutencao> _frota_servico_manutencao;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_tipo_pneu> frota_tipo_pneu
        {
            get
            {
                if ((_frota_tipo_pneu == null))
                {
                    _frota_tipo_pneu = base.CreateObjectSet<frota_tipo_pneu>("frota_tipo_pneu");
                }
                return _frota_tipo_pneu;
            }
        }
        private ObjectSet<frota_tipo_pneu> _frota_tipo_pneu;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_usuario_almoxarifado> frota_usuario_almoxarifado
        {
            get
            {
                if ((_frota_usuario_almoxarifado == null))
                {
                    _frota_usuario_almoxarifado = base.CreateObjectSet<frota_usuario_almoxarifado>("frota_usuario_almoxarifado");
                }
                return _frota_usuario_almoxarifado;
            }
        }
        private ObjectSet<frota_usuario_almoxarifado> _frota_usuario_almoxarifado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_venda_almoxarifado> frota_venda_almoxarifado
        {
            get
            {
                if ((_frota_venda_almoxarifado == null))
                {
                    _frota_venda_almoxarifado = base.CreateObjectSet<frota_venda_almoxarifado>("frota_venda_almoxarifado");
                }
                return _frota_venda_almoxarifado;
            }
        }
        private ObjectSet<frota_venda_almoxarifado> _frota_venda_almoxarifado;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_venda_almoxarifado_item> frota_venda_almoxarifado_item
        {
            get
            {
                if ((_frota_venda_almoxarifado_item == null))
                {
                    _frota_venda_almoxarifado_item = base.CreateObjectSet<frota_venda_almoxarifado_item>("frota_venda_almoxarifado_item");
                }
                return _frota_venda_almoxarifado_item;
            }
        }
        private ObjectSet<frota_venda_almoxarifado_item> _frota_venda_almoxarifado_item;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<frota_venda_combustivel> frota_venda_combustivel
        {
            get
            {
                if ((_frota_venda_combustivel == null))
                {
                    _frota_venda_combustivel = base.CreateObjectSet<frota_venda_combustivel>("frota_venda_combustivel");
                }
                return _frota_venda_combustivel;
            }
        }
        private ObjectSet<frota_venda_combustivel> _frota_venda_combustivel;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<geral_marca_fabricante> geral_marca_fabricante
        {
            get
            {
                if ((_geral_marca_fabricante == null))
                {
                    _geral_marca_fabricante = base.CreateObjectSet<geral_marca_fabricante>("geral_marca_fabricante");
                }
                return _geral_marca_fabricante;
            }
        }
        private ObjectSet<geral_marca_fabricante> _geral_marca_fabricante;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<geral_motorista_operador> geral_motorista_operador
        {
            get
            {
                if ((_geral_motorista_operador == null))
                {
                    _geral_motorista_operador = base.CreateObjectSet<geral_motorista_operador>("geral_motorista_operador");
                }
                return _geral_motorista_operador;
            }
        }
        private ObjectSet<geral_motorista_operador> _geral_motorista_operador;

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<geral_transportador> geral_transportador
        {
            get
            {
                if ((_geral_transportador == null))
                {
                    _geral_transportador = base.CreateObjectSet<geral_transportador>("geral_transportador");
                }
                return _geral_transportador;
            }
        }
        private ObjectSet<geral_transportador> _geral_transportador;

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<geral_transportadora> geral_transportadora
        {
            get
            {
                if ((_geral_transportadora == null))
                {
                    _geral_transportadora = base.CreateObjectSet<geral_transportadora>("geral_transportadora");
                }
                return _geral_transportadora;
            }
        }
        private ObjectSet<geral_transportadora> _geral_transportadora;

        /// <summary>
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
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
        /// No Metadata Documentation available.
        /// </summary>
        public ObjectSet<geral_vendedor_representante> geral_vendedor_representante
        {
            get
            {
                if ((_geral_vendedor_representante == null))
                {
                    _geral_vendedor_representante = base.CreateObjectSet<geral_vendedor_representante>("geral_vendedor_representante");
                }
                return _geral_vendedor_representante;
            }
        }
        private ObjectSet<geral_vendedor_representante> _geral_vendedor_representante;

        #endregion
    }
}
