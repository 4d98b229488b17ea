namespace Dalvatec {
    
    
    #region Entidades de Modelo - ralritor_mapa_bomba_item
    /// <summary>
    /// Objeto Entidade de Modelo de base de dados
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_mapa_bomba_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_mapa_bomba_item : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Criar um novo objeto ralritor_mapa_bomba_item.
        /// </summary>
        /// <param name="codi_mapa_bomba_item">Valor inicial da propriedade codi_mapa_bomba_item.</param>
        /// <param name="qtde_leitura_anterior">Valor inicial da propriedade qtde_leitura_anterior.</param>
        /// <param name="qtde_leitura_atual">Valor inicial da propriedade qtde_leitura_atual.</param>
        /// <param name="qtde_saida_litros">Valor inicial da propriedade qtde_saida_litros.</param>
        /// <param name="prec_unitario">Valor inicial da propriedade prec_unitario.</param>
        /// <param name="valo_total_saida">Valor inicial da propriedade valo_total_saida.</param>
        public static ralritor_mapa_bomba_item Createsupra_mapa_bomba_item(int codi_mapa_bomba_item, decimal qtde_leitura_anterior, decimal qtde_leitura_atual, decimal qtde_saida_litros, decimal prec_unitario, decimal valo_total_saida) {
            // Only the non-nullable columns are parameters of this factory. codi_mapa_bomba and
            // codi_bomba_combustivel are left null until set separately.
            ralritor_mapa_bomba_item ralritor_mapa_bomba_item = new ralritor_mapa_bomba_item();
            ralritor_mapa_bomba_item.codi_mapa_bomba_item = codi_mapa_bomba_item;
            // The readings, litres, unit price and total are stored exactly as passed. Nothing in
            // this factory or in the setters derives litres from the two readings or the total
            // from litres times price. Callers must supply values that agree, for example 1250.5 -
            // 1200.0 = 50.5 litres, and 50.5 litres at 5.80 gives 292.90.
            ralritor_mapa_bomba_item.qtde_leitura_anterior = qtde_leitura_anterior;
            ralritor_mapa_bomba_item.qtde_leitura_atual = qtde_leitura_atual;
            ralritor_mapa_bomba_item.qtde_saida_litros = qtde_saida_litros;
            ralritor_mapa_bomba_item.prec_unitario = prec_unitario;
            ralritor_mapa_bomba_item.valo_total_saida = valo_total_saida;
            return ralritor_mapa_bomba_item;
        }
        #region Propriedades
        /// <summary>
        /// Entity key. Both key setters only report a change when the value really differs, because
        /// Entity Framework rejects a modification of the key property on an entity that is already
        /// attached. Assigning the same key again is therefore a no-op rather than an error.
        /// </summary>
        private int _codi_mapa_bomba_item;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_mapa_bomba_item.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_mapa_bomba_item {
            get {
                return _codi_mapa_bomba_item;
            }
            set {
                // Keep this equality guard. Without it, re-assigning an unchanged key would still
                // go through ReportPropertyChanging and fail for tracked objects.
                if (_codi_mapa_bomba_item != value) {
                    // ReportPropertyChanging must come before the field is written so the change
                    // tracker can capture the original value. ReportPropertyChanged must come
                    // after it, or the state entry will not see the new value.
                    this.ReportPropertyChanging("codi_mapa_bomba_item");
                    _codi_mapa_bomba_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba_item");
                    this.ReportPropertyChanged("codi_mapa_bomba_item");
                }
            }
        }
        /// <summary>
        /// Nullable integer. The value null is reported and stored like any other value.
        /// </summary>
        private global::System.Nullable<int> _codi_mapa_bomba;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_mapa_bomba.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_mapa_bomba {
            get {
                return _codi_mapa_bomba;
            }
            set {
                // Non-key setters have no equality check. Any assignment, even of the same value,
                // reports a change and can mark the property as modified for the next SaveChanges.
                this.ReportPropertyChanging("codi_mapa_bomba");
                // Null is accepted here because the column is declared nullable. An unset value
                // stays null rather than becoming zero.
                _codi_mapa_bomba = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_mapa_bomba");
                this.ReportPropertyChanged("codi_mapa_bomba");
            }
        }
        /// <summary>
        /// Stored as short, so values outside -32768..32767 cannot be represented by this property.
        /// </summary>
        private global::System.Nullable<short> _codi_bomba_combustivel;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_bomba_combustivel.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_bomba_combustivel {
            get {
                return _codi_bomba_combustivel;
            }
            set {
                this.ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                this.ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private decimal _qtde_leitura_anterior;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para qtde_leitura_anterior.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_leitura_anterior {
            get {
                return _qtde_leitura_anterior;
            }
            set {
                // Decimal is a non-nullable value type, so SetValidValue simply returns it. No
                // range or sign check is applied, and a current reading below the previous one is
                // accepted.
                this.ReportPropertyChanging("qtde_leitura_anterior");
                _qtde_leitura_anterior = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_leitura_anterior");
                this.ReportPropertyChanged("qtde_leitura_anterior");
            }
        }
        private decimal _qtde_leitura_atual;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para qtde_leitura_atual.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_leitura_atual {
            get {
                return _qtde_leitura_atual;
            }
            set {
                this.ReportPropertyChanging("qtde_leitura_atual");
                _qtde_leitura_atual = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_leitura_atual");
                this.ReportPropertyChanged("qtde_leitura_atual");
            }
        }
        private decimal _qtde_saida_litros;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para qtde_saida_litros.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_saida_litros {
            get {
                return _qtde_saida_litros;
            }
            set {
                this.ReportPropertyChanging("qtde_saida_litros");
                // This value is not recomputed when either reading changes. Update it together
                // with qtde_leitura_anterior and qtde_leitura_atual.
                _qtde_saida_litros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_saida_litros");
                this.ReportPropertyChanged("qtde_saida_litros");
            }
        }
        private decimal _prec_unitario;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para prec_unitario.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal prec_unitario {
            get {
                return _prec_unitario;
            }
            set {
                this.ReportPropertyChanging("prec_unitario");
                _prec_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "prec_unitario");
                this.ReportPropertyChanged("prec_unitario");
            }
        }
        private decimal _valo_total_saida;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para valo_total_saida.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_total_saida {
            get {
                return _valo_total_saida;
            }
            set {
                this.ReportPropertyChanging("valo_total_saida");
                // This is not recomputed when prec_unitario or qtde_saida_litros change. The
                // caller keeps it consistent.
                _valo_total_saida = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total_saida");
                this.ReportPropertyChanged("valo_total_saida");
            }
        }
        #endregion
    }
    #endregion
    
    
    #region Entidades de Modelo - ralritor_o_s_equipamento
    /// <summary>
    /// Objeto Entidade de Modelo de base de dados
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_o_s_equipamento")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_o_s_equipamento : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Criar um novo objeto ralritor_o_s_equipamento.
        /// </summary>
        /// <param name="codi_o_s_equipamento">Valor inicial da propriedade codi_o_s_equipamento.</param>
        public static ralritor_o_s_equipamento Createsupra_o_s_equipamento(int codi_o_s_equipamento) {
            // Only the key is required. Every other column of the service order starts as null,
            // including dates, status strings and valo_total.
            ralritor_o_s_equipamento ralritor_o_s_equipamento = new ralritor_o_s_equipamento();
            ralritor_o_s_equipamento.codi_o_s_equipamento = codi_o_s_equipamento;
            return ralritor_o_s_equipamento;
        }
        #region Propriedades
        private int _codi_o_s_equipamento;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_o_s_equipamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_o_s_equipamento {
            get {
                return _codi_o_s_equipamento;
            }
            set {
                // Same key guard as in the bomba item entity. Setting the key to its current value
                // raises no notifications.
                if (_codi_o_s_equipamento != value) {
                    this.ReportPropertyChanging("codi_o_s_equipamento");
                    _codi_o_s_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_o_s_equipamento");
                    this.ReportPropertyChanged("codi_o_s_equipamento");
                }
            }
        }
        /// <summary>
        /// Also a short. Widening the column in the database requires changing this type to match.
        /// </summary>
        private global::System.Nullable<short> _codi_empresa;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_empresa.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                this.ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// The order date and time are held in two separate nullable properties. Either one can be
        /// set without the other, so consumers must handle a date with no time and a time with no
        /// date.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_ordem_servico;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para data_ordem_servico.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_ordem_servico {
            get {
                return _data_ordem_servico;
            }
            set {
                this.ReportPropertyChanging("data_ordem_servico");
                _data_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_ordem_servico");
                this.ReportPropertyChanged("data_ordem_servico");
            }
        }
        /// <summary>
        /// TimeSpan holds a time of day here. It is not added to data_ordem_servico anywhere in
        /// this class.
        /// </summary>
        private global::System.Nullable<global::System.TimeSpan> _hora_ordem_servico;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para hora_ordem_servico.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_ordem_servico {
            get {
                return _hora_ordem_servico;
            }
            set {
                this.ReportPropertyChanging("hora_ordem_servico");
                _hora_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_ordem_servico");
                this.ReportPropertyChanged("hora_ordem_servico");
            }
        }
        /// <summary>
        /// A short reference with no navigation property in this class. Nothing here checks that
        /// the referenced row exists.
        /// </summary>
        private global::System.Nullable<short> _codi_relacionamento_cliente;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para codi_relacionamento_cliente.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_relacionamento_cliente {
            get {
                return _codi_relacionamento_cliente;
            }
            set {
                this.ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                this.ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private string _nome_consumidor;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para nome_consumidor.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_consumidor {
            get {
                return _nome_consumidor;
            }
            set {
                this.ReportPropertyChanging("nome_consumidor");
                // The middle argument true allows null for this string. A null stays null and is
                // not turned into an empty string. Length limits are enforced by the database, not
                // here.
                _nome_consumidor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_consumidor");
                this.ReportPropertyChanged("nome_consumidor");
            }
        }
        private string _fone_contato;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para fone_contato.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string fone_contato {
            get {
                return _fone_contato;
            }
            set {
                this.ReportPropertyChanging("fone_contato");
                // The phone is kept as free text with no format validation in the setter.
                _fone_contato = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_contato");
                this.ReportPropertyChanged("fone_contato");
            }
        }
        private string _nome_atendente;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para nome_atendente.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_atendente {
            get {
                return _nome_atendente;
            }
            set {
                this.ReportPropertyChanging("nome_atendente");
                _nome_atendente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_atendente");
                this.ReportPropertyChanged("nome_atendente");
            }
        }
        private string _nome_marca_equipamento;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para nome_marca_equipamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_marca_equipamento {
            get {
                return _nome_marca_equipamento;
            }
            set {
                this.ReportPropertyChanging("nome_marca_equipamento");
                _nome_marca_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_marca_equipamento");
                this.ReportPropertyChanged("nome_marca_equipamento");
            }
        }
        private string _mode_cor_equipamento;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para mode_cor_equipamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string mode_cor_equipamento {
            get {
                return _mode_cor_equipamento;
            }
            set {
                this.ReportPropertyChanging("mode_cor_equipamento");
                _mode_cor_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_cor_equipamento");
                this.ReportPropertyChanged("mode_cor_equipamento");
            }
        }
        private string _nume_serie_equipamento;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para nume_serie_equipamento.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_serie_equipamento {
            get {
                return _nume_serie_equipamento;
            }
            set {
                this.ReportPropertyChanging("nume_serie_equipamento");
                _nume_serie_equipamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_serie_equipamento");
                this.ReportPropertyChanged("nume_serie_equipamento");
            }
        }
        private string _desc_acessorios;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para desc_acessorios.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_acessorios {
            get {
                return _desc_acessorios;
            }
            set {
                this.ReportPropertyChanging("desc_acessorios");
                _desc_acessorios = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_acessorios");
                this.ReportPropertyChanged("desc_acessorios");
            }
        }
        private string _desc_defeito;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para desc_defeito.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_defeito {
            get {
                return _desc_defeito;
            }
            set {
                this.ReportPropertyChanging("desc_defeito");
                _desc_defeito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_defeito");
                this.ReportPropertyChanged("desc_defeito");
            }
        }
        private string _desc_conserto;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para desc_conserto.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_conserto {
            get {
                return _desc_conserto;
            }
            set {
                this.ReportPropertyChanging("desc_conserto");
                _desc_conserto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_conserto");
                this.ReportPropertyChanged("desc_conserto");
            }
        }
        private string _obse_adicionais;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para obse_adicionais.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string obse_adicionais {
            get {
                return _obse_adicionais;
            }
            set {
                this.ReportPropertyChanging("obse_adicionais");
                _obse_adicionais = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_adicionais");
                this.ReportPropertyChanged("obse_adicionais");
            }
        }
        /// <summary>
        /// Nullable decimal: null means no value has been recorded yet, which is distinct from a
        /// total of zero.
        /// </summary>
        private global::System.Nullable<decimal> _valo_total;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para valo_total.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total {
            get {
                return _valo_total;
            }
            set {
                this.ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                this.ReportPropertyChanged("valo_total");
            }
        }
        /// <summary>
        /// Status is a free string. No set of allowed values is enforced in this entity, so
        /// comparisons elsewhere depend on the exact stored text.
        /// </summary>
        private string _situ_ordem_servico;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para situ_ordem_servico.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_ordem_servico {
            get {
                return _situ_ordem_servico;
            }
            set {
                this.ReportPropertyChanging("situ_ordem_servico");
                _situ_ordem_servico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_ordem_servico");
                this.ReportPropertyChanged("situ_ordem_servico");
            }
        }
        /// <summary>
        /// Delivery status is independent of situ_ordem_servico and of data_entrega. Nothing here
        /// keeps them in agreement.
        /// </summary>
        private string _situ_entrega;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para situ_entrega.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string situ_entrega {
            get {
                return _situ_entrega;
            }
            set {
                this.ReportPropertyChanging("situ_entrega");
                _situ_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "situ_entrega");
                this.ReportPropertyChanged("situ_entrega");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_previsao_entrega;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para data_previsao_entrega.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_previsao_entrega {
            get {
                return _data_previsao_entrega;
            }
            set {
                this.ReportPropertyChanging("data_previsao_entrega");
                _data_previsao_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_previsao_entrega");
                this.ReportPropertyChanged("data_previsao_entrega");
            }
        }
        /// <summary>
        /// Nothing here requires the actual delivery date to be after data_previsao_entrega or
        /// data_ordem_servico.
        /// </summary>
        private global::System.Nullable<global::System.DateTime> _data_entrega;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para data_entrega.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_entrega {
            get {
                return _data_entrega;
            }
            set {
                this.ReportPropertyChanging("data_entrega");
                _data_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_entrega");
                this.ReportPropertyChanged("data_entrega");
            }
        }
        /// <summary>
        /// As with the order time, the delivery time is stored apart from data_entrega and may be
        /// set alone.
        /// </summary>
        private global::System.Nullable<global::System.TimeSpan> _hora_entrega;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para hora_entrega.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_entrega {
            get {
                return _hora_entrega;
            }
            set {
                this.ReportPropertyChanging("hora_entrega");
                _hora_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "hora_entrega");
                this.ReportPropertyChanged("hora_entrega");
            }
        }
        /// <summary>
        /// This is separate from nome_atendente, so the person who received the equipment and the
        /// person who delivered it can differ.
        /// </summary>
        private string _nome_atendente_entrega;
        /// <summary>
        /// Não há documentação do valor de modelo de dados para nome_atendente_entrega.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nome_atendente_entrega {
            get {
                return _nome_atendente_entrega;
            }
            set {
                this.ReportPropertyChanging("nome_atendente_entrega");
                _nome_atendente_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_atendente_entrega");
                this.ReportPropertyChanged("nome_atendente_entrega");
            }
        }
        #endregion
    }
    #endregion
    
}
