/*
 * Maps one frota_abastecimento_veiculo_maquina row in the FrotaModelo model as an Entity Framework
 * entity. Scalar properties hold the key, the codi_* codes, the date, document, quantities, costs,
 * notes and hora_km_atual, while three navigation properties reach the related pump, vehicle and
 * operator entities through the RelationshipManager. Every scalar setter brackets its field write
 * between ReportPropertyChanging and ReportPropertyChanged so the object context's change tracker
 * sees the edit. The static factory sets only the key, and every other value stays null until a
 * caller assigns it or a query loads it.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// The EdmEntityType name ties this class to the frota_abastecimento_veiculo_maquina type in
    /// FrotaModelo, so renaming one side alone breaks the mapping. IsReference=true makes
    /// DataContract serialization write a shared object once and refer back to it, which keeps the
    /// two-way links between related entities from looping.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_abastecimento_veiculo_maquina")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_abastecimento_veiculo_maquina : EntityObject
    {
        /// <summary>
        /// Builds an entity with only its key set, leaving every nullable property null and every
        /// navigation reference empty. The backing field starts at 0 and the key setter skips equal
        /// values, so passing 0 raises no notifications, while passing 17 raises both and stores
        /// 17.
        /// </summary>
        public static frota_abastecimento_veiculo_maquina Createfrota_abastecimento_veiculo_maquina(global::System.Int32 codi_abastecimento_veiculo_maquina)
        {
            frota_abastecimento_veiculo_maquina frota_abastecimento_veiculo_maquina = new frota_abastecimento_veiculo_maquina();
            frota_abastecimento_veiculo_maquina.codi_abastecimento_veiculo_maquina = codi_abastecimento_veiculo_maquina;
            return frota_abastecimento_veiculo_maquina;
        }
        
        /// <summary>
        /// Entity key and the only non-nullable scalar. Unlike the other setters, this one acts
        /// only when the value differs, so reassigning the current key does nothing and raises no
        /// notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_abastecimento_veiculo_maquina
        {
            get
            {
                return _codi_abastecimento_veiculo_maquina;
            }
            set
            {
                if (_codi_abastecimento_veiculo_maquina != value)
                {
                    // The tracker is told before the write and again after it. Moving the field
                    // write outside this pair, or dropping either call, would keep the new value
                    // from being recorded as a change.
                    ReportPropertyChanging("codi_abastecimento_veiculo_maquina");
                    _codi_abastecimento_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_abastecimento_veiculo_maquina");
                    ReportPropertyChanged("codi_abastecimento_veiculo_maquina");
                }
            }
        }
        /// <summary>
        /// Private store behind the key. Writing it directly would skip the change notifications
        /// the setter raises.
        /// </summary>
        private global::System.Int32 _codi_abastecimento_veiculo_maquina;

        /// <summary>
        /// Nullable Int16, so it can be empty, but any value must lie within -32768..32767. Nothing
        /// in this class copies this number into the frota_bomba_combustivel navigation property or
        /// back; each one is set on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_bomba_combustivel
        {
            get
            {
                return _codi_bomba_combustivel;
            }
            set
            {
                // There is no equality check here, so assigning the value the field already holds
                // still raises both notifications. The same holds for every non-key setter in this
                // class.
                ReportPropertyChanging("codi_bomba_combustivel");
                _codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
                ReportPropertyChanged("codi_bomba_combustivel");
            }
        }
        private Nullable<global::System.Int16> _codi_bomba_combustivel;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_registrador_bomba
        {
            get
            {
                return _qtde_registrador_bomba;
            }
            set
            {
                ReportPropertyChanging("qtde_registrador_bomba");
                _qtde_registrador_bomba = StructuralObject.SetValidValue(value, "qtde_registrador_bomba");
                ReportPropertyChanged("qtde_registrador_bomba");
            }
        }
        private Nullable<global::System.Decimal> _qtde_registrador_bomba;

        /// <summary>
        /// Nullable Int16 like the pump code. This class does not keep it in step with the
        /// geral_veiculo_maquina navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_maquina;

        /// <summary>
        /// Nullable Int16. It is stored separately from the geral_motorista_operador navigation
        /// property, and no code here links the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("codi_motorista_operador");
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                ReportPropertyChanged("codi_motorista_operador");
            }
        }
        private Nullable<global::System.Int16> _codi_motorista_operador;

        /// <summary>
        /// Null means no date was set. The value is stored with whatever DateTime Kind the caller
        /// gives, because nothing here converts it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_abastecimento
        {
            get
            {
                return _data_abastecimento;
            }
            set
            {
                ReportPropertyChanging("data_abastecimento");
                _data_abastecimento = StructuralObject.SetValidValue(value, "data_abastecimento");
                ReportPropertyChanged("data_abastecimento");
            }
        }
        private Nullable<global::System.DateTime> _data_abastecimento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                // The true argument lets SetValidValue accept null; with false, a null string
                // would throw instead of being stored.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;

        /// <summary>
        /// Stored exactly as assigned, with no sign or range check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_litros
        {
            get
            {
                return _qtde_litros;
            }
            set
            {
                ReportPropertyChanging("qtde_litros");
                _qtde_litros = StructuralObject.SetValidValue(value, "qtde_litros");
                ReportPropertyChanged("qtde_litros");
            }
        }
        private Nullable<global::System.Decimal> _qtde_litros;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
            }
        }
        private Nullable<global::System.Decimal> _cust_unitario;

        /// <summary>
        /// No setter derives this from qtde_litros and cust_unitario. For 40 litres at 5.50,
        /// cust_total holds 220.00 only if a caller sets it to 220.00; otherwise it keeps its old
        /// value or null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
            }
        }
        private Nullable<global::System.Decimal> _cust_total;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_abastecimento
        {
            get
            {
                return _obse_abastecimento;
            }
            set
            {
                ReportPropertyChanging("obse_abastecimento");
                _obse_abastecimento = StructuralObject.SetValidValue(value, true, "obse_abastecimento");
                ReportPropertyChanged("obse_abastecimento");
            }
        }
        private global::System.String _obse_abastecimento;

        /// <summary>
        /// Nullable decimal with no check against earlier records, so a smaller reading than the
        /// previous one is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                ReportPropertyChanging("hora_km_atual");
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
            }
        }
        private Nullable<global::System.Decimal> _hora_km_atual;

        /// <summary>
        /// Unlike the other codi_* codes, this one is Int32 rather than Int16, and this class has
        /// no navigation property paired with it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_aplicacao_aerea
        {
            get
            {
                return _codi_aplicacao_aerea;
            }
            set
            {
                ReportPropertyChanging("codi_aplicacao_aerea");
                _codi_aplicacao_aerea = StructuralObject.SetValidValue(value, "codi_aplicacao_aerea");
                ReportPropertyChanged("codi_aplicacao_aerea");
            }
        }
        private Nullable<global::System.Int32> _codi_aplicacao_aerea;

        /// <summary>
        /// XmlIgnore and SoapIgnore keep this reference out of XML and SOAP output, while
        /// DataMember still includes it in DataContract serialization.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public frota_bomba_combustivel frota_bomba_combustivel
        {
            get
            {
                // Looks up the reference by its qualified association name and role on every get.
                // Value is null when no pump is linked or the link has not been loaded. The
                // strings are resolved at run time, so a mismatch with the model shows up only
                // when this runs.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference itself, so callers can use members such as Load and
        /// IsLoaded. Browsable(false) hides it from designer property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_bomba_combustivel> frota_bomba_combustivelReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel");
            }
            set
            {
                // A null assignment is silently ignored, so this setter cannot unlink the pump.
                // Assigning null to frota_bomba_combustivel clears the link instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_bomba_combustivel>("FrotaModelo.frota_bomba_combustivelfrota_abastecimento_veiculo_maquina", "frota_bomba_combustivel", value);
                }
            }
        }

        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                // Same lookup pattern as the pump, but for the geral_veiculo_maquina role. It
                // returns null until a vehicle is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                // Null is ignored here as well. Clearing the vehicle link goes through the
                // geral_veiculo_maquina property's Value.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.geral_veiculo_maquinafrota_abastecimento_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }

        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public geral_motorista_operador geral_motorista_operador
        {
            get
            {
                // Resolves the operator through its own association name. The result is null when
                // nothing is linked or loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_motorista_operador> geral_motorista_operadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador");
            }
            set
            {
                // Null is dropped without effect, so the operator link has to be cleared through
                // geral_motorista_operador.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_motorista_operador>("FrotaModelo.geral_motorista_operadorfrota_abastecimento_veiculo_maquina", "geral_motorista_operador", value);
                }
            }
        }
    }
}
