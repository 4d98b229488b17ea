namespace Dalvatec
{
    public partial class DalvatecEntidades : System.Data.Objects.ObjectContext
    {
        public System.Data.Objects.ObjectSet<fiscal_lmc_entrada_tanque> fiscal_lmc_entrada_tanque
        {
            get
            {
                if ((this._fiscal_lmc_entrada_tanque == null))
                {
                    this._fiscal_lmc_entrada_tanque = base.CreateObjectSet<fiscal_lmc_entrada_tanque>("fiscal_lmc_entrada_tanque");
                }
                return this._fiscal_lmc_entrada_tanque;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_lmc_estoque_tanque> fiscal_lmc_estoque_tanque
        {
            get
            {
                if ((this._fiscal_lmc_estoque_tanque == null))
                {
                    this._fiscal_lmc_estoque_tanque = base.CreateObjectSet<fiscal_lmc_estoque_tanque>("fiscal_lmc_estoque_tanque");
                }
                return this._fiscal_lmc_estoque_tanque;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_lmc_movimento_bico> fiscal_lmc_movimento_bico
        {
            get
            {
                if ((this._fiscal_lmc_movimento_bico == null))
                {
                    this._fiscal_lmc_movimento_bico = base.CreateObjectSet<fiscal_lmc_movimento_bico>("fiscal_lmc_movimento_bico");
                }
                return this._fiscal_lmc_movimento_bico;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_lmp> fiscal_lmp
        {
            get
            {
                if ((this._fiscal_lmp == null))
                {
                    this._fiscal_lmp = base.CreateObjectSet<fiscal_lmp>("fiscal_lmp");
                }
                return this._fiscal_lmp;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_lmp_compra> fiscal_lmp_compra
        {
            get
            {
                if ((this._fiscal_lmp_compra == null))
                {
                    this._fiscal_lmp_compra = base.CreateObjectSet<fiscal_lmp_compra>("fiscal_lmp_compra");
                }
                return this._fiscal_lmp_compra;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_lmp_venda> fiscal_lmp_venda
        {
            get
            {
                if ((this._fiscal_lmp_venda == null))
                {
                    this._fiscal_lmp_venda = base.CreateObjectSet<fiscal_lmp_venda>("fiscal_lmp_venda");
                }
                return this._fiscal_lmp_venda;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_manifestacao_destinatario> fiscal_manifestacao_destinatario
        {
            get
            {
                if ((this._fiscal_manifestacao_destinatario == null))
                {
                    this._fiscal_manifestacao_destinatario = base.CreateObjectSet<fiscal_manifestacao_destinatario>("fiscal_manifestacao_destinatario");
                }
                return this._fiscal_manifestacao_destinatario;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe> fiscal_mdfe
        {
            get
            {
                if ((this._fiscal_mdfe == null))
                {
                    this._fiscal_mdfe = base.CreateObjectSet<fiscal_mdfe>("fiscal_mdfe");
                }
                return this._fiscal_mdfe;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_condutor> fiscal_mdfe_condutor
        {
            get
            {
                if ((this._fiscal_mdfe_condutor == null))
                {
                    this._fiscal_mdfe_condutor = base.CreateObjectSet<fiscal_mdfe_condutor>("fiscal_mdfe_condutor");
                }
                return this._fiscal_mdfe_condutor;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_cte> fiscal_mdfe_cte
        {
            get
            {
                if ((this._fiscal_mdfe_cte == null))
                {
                    this._fiscal_mdfe_cte = base.CreateObjectSet<fiscal_mdfe_cte>("fiscal_mdfe_cte");
                }
                return this._fiscal_mdfe_cte;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_municipio_carga> fiscal_mdfe_municipio_carga
        {
            get
            {
                if ((this._fiscal_mdfe_municipio_carga == null))
                {
                    this._fiscal_mdfe_municipio_carga = base.CreateObjectSet<fiscal_mdfe_municipio_carga>("fiscal_mdfe_municipio_carga");
                }
                return this._fiscal_mdfe_municipio_carga;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_municipio_descarga> fiscal_mdfe_municipio_descarga
        {
            get
            {
                if ((this._fiscal_mdfe_municipio_descarga == null))
                {
                    this._fiscal_mdfe_municipio_descarga = base.CreateObjectSet<fiscal_mdfe_municipio_descarga>("fiscal_mdfe_municipio_descarga");
                }
                return this._fiscal_mdfe_municipio_descarga;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_nfe> fiscal_mdfe_nfe
        {
            get
            {
                if ((this._fiscal_mdfe_nfe == null))
                {
                    this._fiscal_mdfe_nfe = base.CreateObjectSet<fiscal_mdfe_nfe>("fiscal_mdfe_nfe");
                }
                return this._fiscal_mdfe_nfe;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_uf_percurso> fiscal_mdfe_uf_percurso
        {
            get
            {
                if ((this._fiscal_mdfe_uf_percurso == null))
                {
                    this._fiscal_mdfe_uf_percurso = base.CreateObjectSet<fiscal_mdfe_uf_percurso>("fiscal_mdfe_uf_percurso");
                }
                return this._fiscal_mdfe_uf_percurso;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_mdfe_veiculo_reboque> fiscal_mdfe_veiculo_reboque
        {
            get
            {
                if ((this._fiscal_mdfe_veiculo_reboque == null))
                {
                    this._fiscal_mdfe_veiculo_reboque = base.CreateObjectSet<fiscal_mdfe_veiculo_reboque>("fiscal_mdfe_veiculo_reboque");
                }
                return this._fiscal_mdfe_veiculo_reboque;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_natureza_receita_pis_cofins> fiscal_natureza_receita_pis_cofins
        {
            get
            {
                if ((this._fiscal_natureza_receita_pis_cofins == null))
                {
                    this._fiscal_natureza_receita_pis_cofins = base.CreateObjectSet<fiscal_natureza_receita_pis_cofins>("fiscal_natureza_receita_pis_cofins");
                }
                return this._fiscal_natureza_receita_pis_cofins;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_ncm> fiscal_ncm
        {
            get
            {
                if ((this._fiscal_ncm == null))
                {
                    this._fiscal_ncm = base.CreateObjectSet<fiscal_ncm>("fiscal_ncm");
                }
                return this._fiscal_ncm;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nf_comunicacao> fiscal_nf_comunicacao
        {
            get
            {
                if ((this._fiscal_nf_comunicacao == null))
                {
                    this._fiscal_nf_comunicacao = base.CreateObjectSet<fiscal_nf_comunicacao>("fiscal_nf_comunicacao");
                }
                return this._fiscal_nf_comunicacao;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nf_energia> fiscal_nf_energia
        {
            get
            {
                if ((this._fiscal_nf_energia == null))
                {
                    this._fiscal_nf_energia = base.CreateObjectSet<fiscal_nf_energia>("fiscal_nf_energia");
                }
                return this._fiscal_nf_energia;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe> fiscal_nfe
        {
            get
            {
                if ((this._fiscal_nfe == null))
                {
                    this._fiscal_nfe = base.CreateObjectSet<fiscal_nfe>("fiscal_nfe");
                }
                return this._fiscal_nfe;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_arquivo> fiscal_nfe_arquivo
        {
            get
            {
                if ((this._fiscal_nfe_arquivo == null))
                {
                    this._fiscal_nfe_arquivo = base.CreateObjectSet<fiscal_nfe_arquivo>("fiscal_nfe_arquivo");
                }
                return this._fiscal_nfe_arquivo;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_carta_correcao> fiscal_nfe_carta_correcao
        {
            get
            {
                if ((this._fiscal_nfe_carta_correcao == null))
                {
                    this._fiscal_nfe_carta_correcao = base.CreateObjectSet<fiscal_nfe_carta_correcao>("fiscal_nfe_carta_correcao");
                }
                return this._fiscal_nfe_carta_correcao;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_doc_referenciado> fiscal_nfe_doc_referenciado
        {
            get
            {
                if ((this._fiscal_nfe_doc_referenciado == null))
                {
                    this._fiscal_nfe_doc_referenciado = base.CreateObjectSet<fiscal_nfe_doc_referenciado>("fiscal_nfe_doc_referenciado");
                }
                return this._fiscal_nfe_doc_referenciado;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_item> fiscal_nfe_item
        {
            get
            {
                if ((this._fiscal_nfe_item == null))
                {
                    this._fiscal_nfe_item = base.CreateObjectSet<fiscal_nfe_item>("fiscal_nfe_item");
                }
                return this._fiscal_nfe_item;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_item_arquivo> fiscal_nfe_item_arquivo
        {
            get
            {
                if ((this._fiscal_nfe_item_arquivo == null))
                {
                    this._fiscal_nfe_item_arquivo = base.CreateObjectSet<fiscal_nfe_item_arquivo>("fiscal_nfe_item_arquivo");
                }
                return this._fiscal_nfe_item_arquivo;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_item_d_i> fiscal_nfe_item_d_i
        {
            get
            {
                if ((this._fiscal_nfe_item_d_i == null))
                {
                    this._fiscal_nfe_item_d_i = base.CreateObjectSet<fiscal_nfe_item_d_i>("fiscal_nfe_item_d_i");
                }
                return this._fiscal_nfe_item_d_i;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_item_rastro_medicamento> fiscal_nfe_item_rastro_medicamento
        {
            get
            {
                if ((this._fiscal_nfe_item_rastro_medicamento == null))
                {
                    this._fiscal_nfe_item_rastro_medicamento = base.CreateObjectSet<fiscal_nfe_item_rastro_medicamento>("fiscal_nfe_item_rastro_medicamento");
                }
                return this._fiscal_nfe_item_rastro_medicamento;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_local_entrega> fiscal_nfe_local_entrega
        {
            get
            {
                if ((this._fiscal_nfe_local_entrega == null))
                {
                    this._fiscal_nfe_local_entrega = base.CreateObjectSet<fiscal_nfe_local_entrega>("fiscal_nfe_local_entrega");
                }
                return this._fiscal_nfe_local_entrega;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_modalidade_pagamento> fiscal_nfe_modalidade_pagamento
        {
            get
            {
                if ((this._fiscal_nfe_modalidade_pagamento == null))
                {
                    this._fiscal_nfe_modalidade_pagamento = base.CreateObjectSet<fiscal_nfe_modalidade_pagamento>("fiscal_nfe_modalidade_pagamento");
                }
                return this._fiscal_nfe_modalidade_pagamento;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_nfe_modalidade_pagamento_arquivo> fiscal_nfe_modalidade_pagamento_arquivo
        {
            get
            {
                if ((this._fiscal_nfe_modalidade_pagamento_arquivo == null))
                {
                    this._fiscal_nfe_modalidade_pagamento_arquivo = base.CreateObjectSet<fiscal_nfe_modalidade_pagamento_arquivo>("fiscal_nfe_modalidade_pagamento_arquivo");
                }
                return this._fiscal_nfe_modalidade_pagamento_arquivo;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_outras_operacoes_pis_cofins> fiscal_outras_operacoes_pis_cofins
        {
            get
            {
                if ((this._fiscal_outras_operacoes_pis_cofins == null))
                {
                    this._fiscal_outras_operacoes_pis_cofins = base.CreateObjectSet<fiscal_outras_operacoes_pis_cofins>("fiscal_outras_operacoes_pis_cofins");
                }
                return this._fiscal_outras_operacoes_pis_cofins;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_combinacao> fiscal_st_combinacao
        {
            get
            {
                if ((this._fiscal_st_combinacao == null))
                {
                    this._fiscal_st_combinacao = base.CreateObjectSet<fiscal_st_combinacao>("fiscal_st_combinacao");
                }
                return this._fiscal_st_combinacao;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_csosn> fiscal_st_csosn
        {
            get
            {
                if ((this._fiscal_st_csosn == null))
                {
                    this._fiscal_st_csosn = base.CreateObjectSet<fiscal_st_csosn>("fiscal_st_csosn");
                }
                return this._fiscal_st_csosn;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_icms_ecf> fiscal_st_icms_ecf
        {
            get
            {
                if ((this._fiscal_st_icms_ecf == null))
                {
                    this._fiscal_st_icms_ecf = base.CreateObjectSet<fiscal_st_icms_ecf>("fiscal_st_icms_ecf");
                }
                return this._fiscal_st_icms_ecf;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_icms_nf> fiscal_st_icms_nf
        {
            get
            {
                if ((this._fiscal_st_icms_nf == null))
                {
                    this._fiscal_st_icms_nf = base.CreateObjectSet<fiscal_st_icms_nf>("fiscal_st_icms_nf");
                }
                return this._fiscal_st_icms_nf;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_ipi> fiscal_st_ipi
        {
            get
            {
                if ((this._fiscal_st_ipi == null))
                {
                    this._fiscal_st_ipi = base.CreateObjectSet<fiscal_st_ipi>("fiscal_st_ipi");
                }
                return this._fiscal_st_ipi;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_origem_mercadoria> fiscal_st_origem_mercadoria
        {
            get
            {
                if ((this._fiscal_st_origem_mercadoria == null))
                {
                    this._fiscal_st_origem_mercadoria = base.CreateObjectSet<fiscal_st_origem_mercadoria>("fiscal_st_origem_mercadoria");
                }
                return this._fiscal_st_origem_mercadoria;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_pis_cofins> fiscal_st_pis_cofins
        {
            get
            {
                if ((this._fiscal_st_pis_cofins == null))
                {
                    this._fiscal_st_pis_cofins = base.CreateObjectSet<fiscal_st_pis_cofins>("fiscal_st_pis_cofins");
                }
                return this._fiscal_st_pis_cofins;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_pis_cofins_vigencia> fiscal_st_pis_cofins_vigencia
        {
            get
            {
                if ((this._fiscal_st_pis_cofins_vigencia == null))
                {
                    this._fiscal_st_pis_cofins_vigencia = base.CreateObjectSet<fiscal_st_pis_cofins_vigencia>("fiscal_st_pis_cofins_vigencia");
                }
                return this._fiscal_st_pis_cofins_vigencia;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_st_pis_cofins_vigencia_item> fiscal_st_pis_cofins_vigencia_item
        {
            get
            {
                if ((this._fiscal_st_pis_cofins_vigencia_item == null))
                {
                    this._fiscal_st_pis_cofins_vigencia_item = base.CreateObjectSet<fiscal_st_pis_cofins_vigencia_item>("fiscal_st_pis_cofins_vigencia_item");
                }
                return this._fiscal_st_pis_cofins_vigencia_item;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_subst_trib_mt> fiscal_subst_trib_mt
        {
            get
            {
                if ((this._fiscal_subst_trib_mt == null))
                {
                    this._fiscal_subst_trib_mt = base.CreateObjectSet<fiscal_subst_trib_mt>("fiscal_subst_trib_mt");
                }
                return this._fiscal_subst_trib_mt;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_venda_cartao> fiscal_venda_cartao
        {
            get
            {
                if ((this._fiscal_venda_cartao == null))
                {
                    this._fiscal_venda_cartao = base.CreateObjectSet<fiscal_venda_cartao>("fiscal_venda_cartao");
                }
                return this._fiscal_venda_cartao;
            }
        }
        public System.Data.Objects.ObjectSet<fiscal_venda_meio_pagamento> fiscal_venda_meio_pagamento
        {
            get
            {
                if ((this._fiscal_venda_meio_pagamento == null))
                {
                    this._fiscal_venda_meio_pagamento = base.CreateObjectSet<fiscal_venda_meio_pagamento>("fiscal_venda_meio_pagamento");
                }
                return this._fiscal_venda_meio_pagamento;
            }
        }
        public System.Data.Objects.ObjectSet<frota_abastecimento_veiculo_maquina> frota_abastecimento_veiculo_maquina
        {
            get
            {
                if ((this._frota_abastecimento_veiculo_maquina == null))
                {
                    this._frota_abastecimento_veiculo_maquina = base.CreateObjectSet<frota_abastecimento_veiculo_maquina>("frota_abastecimento_veiculo_maquina");
                }
                return this._frota_abastecimento_veiculo_maquina;
            }
        }
        public System.Data.Objects.ObjectSet<frota_ajuste_estoque_defensivo_fertilizante> frota_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_ajuste_estoque_defensivo_fertilizante == null))
                {
                    this._frota_ajuste_estoque_defensivo_fertilizante = base.CreateObjectSet<frota_ajuste_estoque_defensivo_fertilizante>("frota_ajuste_estoque_defensivo_fertilizante");
                }
                return this._frota_ajuste_estoque_defensivo_fertilizante;
            }
        }
        public System.Data.Objects.ObjectSet<frota_ajuste_estoque_defensivo_fertilizante_item> frota_ajuste_estoque_defensivo_fertilizante_item
        {
            get
            {
                if ((this._frota_ajuste_estoque_defensivo_fertilizante_item == null))
                {
                    this._frota_ajuste_estoque_defensivo_fertilizante_item = base.CreateObjectSet<frota_ajuste_estoque_defensivo_fertilizante_item>("frota_ajuste_estoque_defensivo_fertilizante_item");
                }
                return this._frota_ajuste_estoque_defensivo_fertilizante_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_ajuste_estoque_peca> frota_ajuste_estoque_peca
        {
            get
            {
                if ((this._frota_ajuste_estoque_peca == null))
                {
                    this._frota_ajuste_estoque_peca = base.CreateObjectSet<frota_ajuste_estoque_peca>("frota_ajuste_estoque_peca");
                }
                return this._frota_ajuste_estoque_peca;
            }
        }
        public System.Data.Objects.ObjectSet<frota_ajuste_estoque_peca_item> frota_ajuste_estoque_peca_item
        {
            get
            {
                if ((this._frota_ajuste_estoque_peca_item == null))
                {
                    this._frota_ajuste_estoque_peca_item = base.CreateObjectSet<frota_ajuste_estoque_peca_item>("frota_ajuste_estoque_peca_item");
                }
                return this._frota_ajuste_estoque_peca_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_almoxarifado> frota_almoxarifado
        {
            get
            {
                if ((this._frota_almoxarifado == null))
                {
                    this._frota_almoxarifado = base.CreateObjectSet<frota_almoxarifado>("frota_almoxarifado");
                }
                return this._frota_almoxarifado;
            }
        }
        public System.Data.Objects.ObjectSet<frota_associacao_defensivo> frota_associacao_defensivo
        {
            get
            {
                if ((this._frota_associacao_defensivo == null))
                {
                    this._frota_associacao_defensivo = base.CreateObjectSet<frota_associacao_defensivo>("frota_associacao_defensivo");
                }
                return this._frota_associacao_defensivo;
            }
        }
        public System.Data.Objects.ObjectSet<frota_associacao_peca> frota_associacao_peca
        {
            get
            {
                if ((this._frota_associacao_peca == null))
                {
                    this._frota_associacao_peca = base.CreateObjectSet<frota_associacao_peca>("frota_associacao_peca");
                }
                return this._frota_associacao_peca;
            }
        }
        public System.Data.Objects.ObjectSet<frota_bomba_combustivel> frota_bomba_combustivel
        {
            get
            {
                if ((this._frota_bomba_combustivel == null))
                {
                    this._frota_bomba_combustivel = base.CreateObjectSet<frota_bomba_combustivel>("frota_bomba_combustivel");
                }
                return this._frota_bomba_combustivel;
            }
        }
        public System.Data.Objects.ObjectSet<frota_defensivo_fertilizante> frota_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_defensivo_fertilizante == null))
                {
                    this._frota_defensivo_fertilizante = base.CreateObjectSet<frota_defensivo_fertilizante>("frota_defensivo_fertilizante");
                }
                return this._frota_defensivo_fertilizante;
            }
        }
        public System.Data.Objects.ObjectSet<frota_destinacao_outra_saida> frota_destinacao_outra_saida
        {
            get
            {
                if ((this._frota_destinacao_outra_saida == null))
                {
                    this._frota_destinacao_outra_saida = base.CreateObjectSet<frota_destinacao_outra_saida>("frota_destinacao_outra_saida");
                }
                return this._frota_destinacao_outra_saida;
            }
        }
        public System.Data.Objects.ObjectSet<frota_documento_vistoria> frota_documento_vistoria
        {
            get
            {
                if ((this._frota_documento_vistoria == null))
                {
                    this._frota_documento_vistoria = base.CreateObjectSet<frota_documento_vistoria>("frota_documento_vistoria");
                }
                return this._frota_documento_vistoria;
            }
        }
        public System.Data.Objects.ObjectSet<frota_entrada_combustivel> frota_entrada_combustivel
        {
            get
            {
                if ((this._frota_entrada_combustivel == null))
                {
                    this._frota_entrada_combustivel = base.CreateObjectSet<frota_entrada_combustivel>("frota_entrada_combustivel");
                }
                return this._frota_entrada_combustivel;
            }
        }
        public System.Data.Objects.ObjectSet<frota_entrada_defensivo_fertilizante> frota_entrada_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_entrada_defensivo_fertilizante == null))
                {
                    this._frota_entrada_defensivo_fertilizante = base.CreateObjectSet<frota_entrada_defensivo_fertilizante>("frota_entrada_defensivo_fertilizante");
                }
                return this._frota_entrada_defensivo_fertilizante;
            }
        }
        public System.Data.Objects.ObjectSet<frota_entrada_defensivo_fertilizante_item> frota_entrada_defensivo_fertilizante_item
        {
            get
            {
                if ((this._frota_entrada_defensivo_fertilizante_item == null))
                {
                    this._frota_entrada_defensivo_fertilizante_item = base.CreateObjectSet<frota_entrada_defensivo_fertilizante_item>("frota_entrada_defensivo_fertilizante_item");
                }
                return this._frota_entrada_defensivo_fertilizante_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_entrada_peca_reposicao> frota_entrada_peca_reposicao
        {
            get
            {
                if ((this._frota_entrada_peca_reposicao == null))
                {
                    this._frota_entrada_peca_reposicao = base.CreateObjectSet<frota_entrada_peca_reposicao>("frota_entrada_peca_reposicao");
                }
                return this._frota_entrada_peca_reposicao;
            }
        }
        public System.Data.Objects.ObjectSet<frota_entrada_peca_reposicao_item> frota_entrada_peca_reposicao_item
        {
            get
            {
                if ((this._frota_entrada_peca_reposicao_item == null))
                {
                    this._frota_entrada_peca_reposicao_item = base.CreateObjectSet<frota_entrada_peca_reposicao_item>("frota_entrada_peca_reposicao_item");
                }
                return this._frota_entrada_peca_reposicao_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_especie_madeira> frota_especie_madeira
        {
            get
            {
                if ((this._frota_especie_madeira == null))
                {
                    this._frota_especie_madeira = base.CreateObjectSet<frota_especie_madeira>("frota_especie_madeira");
                }
                return this._frota_especie_madeira;
            }
        }
        public System.Data.Objects.ObjectSet<frota_estoque_combustivel> frota_estoque_combustivel
        {
            get
            {
                if ((this._frota_estoque_combustivel == null))
                {
                    this._frota_estoque_combustivel = base.CreateObjectSet<frota_estoque_combustivel>("frota_estoque_combustivel");
                }
                return this._frota_estoque_combustivel;
            }
        }
        public System.Data.Objects.ObjectSet<frota_estoque_defensivo_fertilizante> frota_estoque_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_estoque_defensivo_fertilizante == null))
                {
                    this._frota_estoque_defensivo_fertilizante = base.CreateObjectSet<frota_estoque_defensivo_fertilizante>("frota_estoque_defensivo_fertilizante");
                }
                return this._frota_estoque_defensivo_fertilizante;
            }
        }
        public System.Data.Objects.ObjectSet<frota_estoque_peca_reposicao> frota_estoque_peca_reposicao
        {
            get
            {
                if ((this._frota_estoque_peca_reposicao == null))
                {
                    this._frota_estoque_peca_reposicao = base.CreateObjectSet<frota_estoque_peca_reposicao>("frota_estoque_peca_reposicao");
                }
                return this._frota_estoque_peca_reposicao;
            }
        }
        public System.Data.Objects.ObjectSet<frota_grupo_defensivo_fertilizante> frota_grupo_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_grupo_defensivo_fertilizante == null))
                {
                    this._frota_grupo_defensivo_fertilizante = base.CreateObjectSet<frota_grupo_defensivo_fertilizante>("frota_grupo_defensivo_fertilizante");
                }
                return this._frota_grupo_defensivo_fertilizante;
            }
        }
        public System.Data.Objects.ObjectSet<frota_grupo_madeira_serrada> frota_grupo_madeira_serrada
        {
            get
            {
                if ((this._frota_grupo_madeira_serrada == null))
                {
                    this._frota_grupo_madeira_serrada = base.CreateObjectSet<frota_grupo_madeira_serrada>("frota_grupo_madeira_serrada");
                }
                return this._frota_grupo_madeira_serrada;
            }
        }
        public System.Data.Objects.ObjectSet<frota_grupo_peca_servico> frota_grupo_peca_servico
        {
            get
            {
                if ((this._frota_grupo_peca_servico == null))
                {
                    this._frota_grupo_peca_servico = base.CreateObjectSet<frota_grupo_peca_servico>("frota_grupo_peca_servico");
                }
                return this._frota_grupo_peca_servico;
            }
        }
        public System.Data.Objects.ObjectSet<frota_madeira_serrada> frota_madeira_serrada
        {
            get
            {
                if ((this._frota_madeira_serrada == null))
                {
                    this._frota_madeira_serrada = base.CreateObjectSet<frota_madeira_serrada>("frota_madeira_serrada");
                }
                return this._frota_madeira_serrada;
            }
        }
        public System.Data.Objects.ObjectSet<frota_manutencao> frota_manutencao
        {
            get
            {
                if ((this._frota_manutencao == null))
                {
                    this._frota_manutencao = base.CreateObjectSet<frota_manutencao>("frota_manutencao");
                }
                return this._frota_manutencao;
            }
        }
        public System.Data.Objects.ObjectSet<frota_manutencao_item> frota_manutencao_item
        {
            get
            {
                if ((this._frota_manutencao_item == null))
                {
                    this._frota_manutencao_item = base.CreateObjectSet<frota_manutencao_item>("frota_manutencao_item");
                }
                return this._frota_manutencao_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_modelo_pneu> frota_modelo_pneu
        {
            get
            {
                if ((this._frota_modelo_pneu == null))
                {
                    this._frota_modelo_pneu = base.CreateObjectSet<frota_modelo_pneu>("frota_modelo_pneu");
                }
                return this._frota_modelo_pneu;
            }
        }
        public System.Data.Objects.ObjectSet<frota_movimentacao_documento> frota_movimentacao_documento
        {
            get
            {
                if ((this._frota_movimentacao_documento == null))
                {
                    this._frota_movimentacao_documento = base.CreateObjectSet<frota_movimentacao_documento>("frota_movimentacao_documento");
                }
                return this._frota_movimentacao_documento;
            }
        }
        public System.Data.Objects.ObjectSet<frota_movimentacao_pneu> frota_movimentacao_pneu
        {
            get
            {
                if ((this._frota_movimentacao_pneu == null))
                {
                    this._frota_movimentacao_pneu = base.CreateObjectSet<frota_movimentacao_pneu>("frota_movimentacao_pneu");
                }
                return this._frota_movimentacao_pneu;
            }
        }
        public System.Data.Objects.ObjectSet<frota_outra_saida_almoxarifado> frota_outra_saida_almoxarifado
        {
            get
            {
                if ((this._frota_outra_saida_almoxarifado == null))
                {
                    this._frota_outra_saida_almoxarifado = base.CreateObjectSet<frota_outra_saida_almoxarifado>("frota_outra_saida_almoxarifado");
                }
                return this._frota_outra_saida_almoxarifado;
            }
        }
        public System.Data.Objects.ObjectSet<frota_outra_saida_almoxarifado_item> frota_outra_saida_almoxarifado_item
        {
            get
            {
                if ((this._frota_outra_saida_almoxarifado_item == null))
                {
                    this._frota_outra_saida_almoxarifado_item = base.CreateObjectSet<frota_outra_saida_almoxarifado_item>("frota_outra_saida_almoxarifado_item");
                }
                return this._frota_outra_saida_almoxarifado_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_outra_saida_combustivel> frota_outra_saida_combustivel
        {
            get
            {
                if ((this._frota_outra_saida_combustivel == null))
                {
                    this._frota_outra_saida_combustivel = base.CreateObjectSet<frota_outra_saida_combustivel>("frota_outra_saida_combustivel");
                }
                return this._frota_outra_saida_combustivel;
            }
        }
        public System.Data.Objects.ObjectSet<frota_peca_reposicao> frota_peca_reposicao
        {
            get
            {
                if ((this._frota_peca_reposicao == null))
                {
                    this._frota_peca_reposicao = base.CreateObjectSet<frota_peca_reposicao>("frota_peca_reposicao");
                }
                return this._frota_peca_reposicao;
            }
        }
        public System.Data.Objects.ObjectSet<frota_pedido_compra_almoxarifado> frota_pedido_compra_almoxarifado
        {
            get
            {
                if ((this._frota_pedido_compra_almoxarifado == null))
                {
                    this._frota_pedido_compra_almoxarifado = base.CreateObjectSet<frota_pedido_compra_almoxarifado>("frota_pedido_compra_almoxarifado");
                }
                return this._frota_pedido_compra_almoxarifado;
            }
        }
        public System.Data.Objects.ObjectSet<frota_pedido_compra_almoxarifado_item> frota_pedido_compra_almoxarifado_item
        {
            get
            {
                if ((this._frota_pedido_compra_almoxarifado_item == null))
                {
                    this._frota_pedido_compra_almoxarifado_item = base.CreateObjectSet<frota_pedido_compra_almoxarifado_item>("frota_pedido_compra_almoxarifado_item");
                }
                return this._frota_pedido_compra_almoxarifado_item;
            }
        }
        public System.Data.Objects.ObjectSet<frota_pedido_compra_defensivo_fertilizante> frota_pedido_compra_defensivo_fertilizante
        {
            get
            {
                if ((this._frota_pedido_compra_defensivo_fertilizante == null))
                {
                    this._frota_pedido_compra_defensivo_fertilizante = base.CreateObjectSet<frota_pedido_compra_defensivo_fertilizante>("frota_pedido_compra_defensivo_fertilizante");
                }
                return this._frota_pedido_compra_defensivo_fertilizante;
            }
        }
    }
}
