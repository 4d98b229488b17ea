/*
 * Represents one row of the FrotaModelo entity frota_movimentacao_pneu as an Entity Framework
 * EntityObject. It holds an integer key plus an optional date, a decimal cost, three text fields
 * and five short codes, with references to a geral_motorista_operador, a geral_veiculo_maquina and
 * a frota_pneu. Scalar setters wrap each assignment in ReportPropertyChanging and
 * ReportPropertyChanged so the base class tracks changes. The three navigation properties and
 * their Reference companions delegate all storage to the RelationshipManager, keyed by association
 * name and target role. codi_empresa and codi_posicao_pneu have no navigation property here, and
 * this class does not link the other codes to their navigation references.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// DataMember on every property, the navigation ones included, puts them all in the WCF data
    /// contract. IsReference=true keeps a graph where several movements share one vehicle or tire
    /// from being written twice or recursing.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="FrotaModelo", Name="frota_movimentacao_pneu")]
    public class frota_movimentacao_pneu : EntityObject
    {
        /// <summary>
        /// Key backing field, 0 until the factory or the key setter assigns it.
        /// </summary>
        private int _codi_movimentacao_pneu;
        /// <summary>
        /// All other backing fields are nullable and start as null, mirroring IsNullable=true on
        /// their properties.
        /// </summary>
        private Nullable<System.DateTime> _data_movimentacao_pneu;
        /// <summary>
        /// Cost is held as decimal, so amounts keep exact decimal places instead of binary
        /// floating-point rounding.
        /// </summary>
        private Nullable<decimal> _valo_custo_operacao;
        private string _oper_pneu;
        private Nullable<short> _codi_motorista;
        /// <summary>
        /// hora_km_veiculo is kept as a string. This class does no parsing or numeric check on it,
        /// so any text the caller supplies is stored as given.
        /// </summary>
        private string _hora_km_veiculo;
        private Nullable<short> _codi_veiculo_maquina;
        private string _hist_movimentacao_pneu;
        private Nullable<short> _codi_pneu;
        private Nullable<short> _codi_empresa;
        private Nullable<short> _codi_posicao_pneu;

        /// <summary>
        /// Create a new frota_movimentacao_pneu object.
        /// </summary>
        /// <param name="codi_movimentacao_pneu">Initial value of the codi_movimentacao_pneu property.</param>
        public static frota_movimentacao_pneu Createfrota_movimentacao_pneu(int codi_movimentacao_pneu)
        {
            // Builds an instance with only the key set. For example,
            // Createfrota_movimentacao_pneu(15) gives key 15, with date, cost, texts and codes all
            // null and no related entities attached.
            return new frota_movimentacao_pneu(){codi_movimentacao_pneu=codi_movimentacao_pneu};
        }
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        public int codi_movimentacao_pneu
        {
            get
            {
                return _codi_movimentacao_pneu;
            }
            set
            {
                // Equality guard: reassigning the current key raises nothing. This keeps a tracked
                // entity clear of Entity Framework's rule that a key property of an attached
                // entity cannot be modified.
                if (_codi_movimentacao_pneu != value)
                {
                    // Changing comes before the field is overwritten so the tracker can still read
                    // the old value, and Changed follows once the new value is stored.
                    ReportPropertyChanging("codi_movimentacao_pneu");
                    _codi_movimentacao_pneu = StructuralObject.SetValidValue(value, "codi_movimentacao_pneu");
                    ReportPropertyChanged("codi_movimentacao_pneu");
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_movimentacao_pneu
        {
            get
            {
                return _data_movimentacao_pneu;
            }
            set
            {
                // There is no equality guard here, so setting the same date again still raises
                // both notifications.
                ReportPropertyChanging("data_movimentacao_pneu");
                _data_movimentacao_pneu = StructuralObject.SetValidValue(value, "data_movimentacao_pneu");
                ReportPropertyChanged("data_movimentacao_pneu");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_custo_operacao
        {
            get
            {
                return _valo_custo_operacao;
            }
            set
            {
                // SetValidValue passes a Nullable<decimal> straight through, so null clears the
                // cost. No range or sign check is made on the amount.
                ReportPropertyChanging("valo_custo_operacao");
                _valo_custo_operacao = StructuralObject.SetValidValue(value, "valo_custo_operacao");
                ReportPropertyChanged("valo_custo_operacao");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string oper_pneu
        {
            get
            {
                return _oper_pneu;
            }
            set
            {
                ReportPropertyChanging("oper_pneu");
                // The true argument permits null, so oper_pneu may be cleared. The string overload
                // of SetValidValue throws only when it gets null and nullability is false.
                _oper_pneu = StructuralObject.SetValidValue(value, true, "oper_pneu");
                ReportPropertyChanged("oper_pneu");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_motorista
        {
            get
            {
                return _codi_motorista;
            }
            set
            {
                ReportPropertyChanging("codi_motorista");
                // Stored independently of geral_motorista_operador; changing this code does not
                // update that navigation reference in this class.
                _codi_motorista = StructuralObject.SetValidValue(value, "codi_motorista");
                ReportPropertyChanged("codi_motorista");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string hora_km_veiculo
        {
            get
            {
                return _hora_km_veiculo;
            }
            set
            {
                ReportPropertyChanging("hora_km_veiculo");
                _hora_km_veiculo = StructuralObject.SetValidValue(value, true, "hora_km_veiculo");
                ReportPropertyChanged("hora_km_veiculo");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_veiculo_maquina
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
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public string hist_movimentacao_pneu
        {
            get
            {
                return _hist_movimentacao_pneu;
            }
            set
            {
                ReportPropertyChanging("hist_movimentacao_pneu");
                _hist_movimentacao_pneu = StructuralObject.SetValidValue(value, true, "hist_movimentacao_pneu");
                ReportPropertyChanged("hist_movimentacao_pneu");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_pneu
        {
            get
            {
                return _codi_pneu;
            }
            set
            {
                ReportPropertyChanging("codi_pneu");
                // Like codi_motorista, this code is separate from the frota_pneu navigation
                // property defined below.
                _codi_pneu = StructuralObject.SetValidValue(value, "codi_pneu");
                ReportPropertyChanged("codi_pneu");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [DataMember()]
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_posicao_pneu
        {
            get
            {
                return _codi_posicao_pneu;
            }
            set
            {
                ReportPropertyChanging("codi_posicao_pneu");
                // The position code has no matching navigation property in this class, so it is
                // only available as the raw short value, from -32768 to 32767, or null.
                _codi_posicao_pneu = StructuralObject.SetValidValue(value, "codi_posicao_pneu");
                ReportPropertyChanged("codi_posicao_pneu");
            }
        }

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FrotaModelo", "frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador")]
        public geral_motorista_operador geral_motorista_operador
        {
            get
            {
                // Reads the related driver through the RelationshipManager. The association string
                // must match the FrotaModelo relationship in the loaded model metadata, and the
                // role name must match its target end, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador").Value;
            }
            // Setting Value assigns or replaces the single related driver, and assigning null
            // clears it, unlike the Reference setter below.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<geral_motorista_operador> geral_motorista_operadorReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_motorista_operador>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador");
            }
            set
            {
                // Null is silently ignored. A non-null EntityReference is bound to this entity
                // through InitializeRelatedReference, the path a deserializer uses to restore the
                // reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_motorista_operador>("FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "geral_motorista_operador", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FrotaModelo", "frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina")]
        public geral_veiculo_maquina geral_veiculo_maquina
        {
            get
            {
                // Same RelationshipManager lookup for the vehicle. Its association string differs
                // from the one frota_movimentacao_documento uses, so the two entity types keep
                // separate relationships to geral_veiculo_maquina.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<geral_veiculo_maquina> geral_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                // Same null guard as the driver reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("FrotaModelo", "frota_pneufrota_movimentacao_pneu", "frota_pneu")]
        public frota_pneu frota_pneu
        {
            get
            {
                // The tire reference follows the same pattern, with role frota_pneu on association
                // FrotaModelo.frota_pneufrota_movimentacao_pneu.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pneu>("FrotaModelo.frota_pneufrota_movimentacao_pneu", "frota_pneu").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pneu>("FrotaModelo.frota_pneufrota_movimentacao_pneu", "frota_pneu").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<frota_pneu> frota_pneuReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pneu>("FrotaModelo.frota_pneufrota_movimentacao_pneu", "frota_pneu");
            }
            set
            {
                // Only non-null references are initialized. The getter gives callers the
                // EntityReference itself, for example to check IsLoaded or call Load for the
                // related tire explicitly.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_pneu>("FrotaModelo.frota_pneufrota_movimentacao_pneu", "frota_pneu", value);
                }
            }
        }

        #endregion

    }
}
