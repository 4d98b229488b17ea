using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity Framework entity for one split line of a payable bill. Each scalar setter raises
    /// ReportPropertyChanging before the field write and ReportPropertyChanged after it, so the
    /// ObjectContext can record the original value and mark the property modified; writing a
    /// backing field directly skips change tracking and the value is not saved.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="cash_conta_pagar_rateio")]
    [DataContract(IsReference=true)]
    public class cash_conta_pagar_rateio : EntityObject
    {
        private int _codi_conta_pagar_rateio;
        private Nullable<int> _codi_conta_pagar;
        private Nullable<short> _codi_centro_custo;
        private Nullable<short> _codi_conta_operacional;
        private Nullable<short> _codi_conta_contabil_debito;
        private Nullable<short> _codi_conta_contabil_credito;
        private Nullable<short> _codi_veiculo_maquina;
        private Nullable<decimal> _valo_rateio;
        private Nullable<short> _codi_safra;
        private int _codi_conta_radar;

        /// <summary>
        /// Factory that sets only the two non-nullable scalars, the key and codi_conta_radar; every
        /// nullable field, including valo_rateio, starts as null and every navigation reference
        /// starts empty.
        /// </summary>
        public static cash_conta_pagar_rateio Createcash_conta_pagar_rateio(int codi_conta_pagar_rateio, int codi_conta_radar)
        {
            cash_conta_pagar_rateio rateio = new cash_conta_pagar_rateio();
            rateio.codi_conta_pagar_rateio = codi_conta_pagar_rateio;
            rateio.codi_conta_radar = codi_conta_radar;
            return rateio;
        }

        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_conta_pagar_rateio
        {
            get
            {
                return _codi_conta_pagar_rateio;
            }
            set
            {
                // Only the key setter compares before reporting, so assigning the same key value
                // raises no events. Changing the key of an entity that is already attached to a
                // context is rejected by Entity Framework inside ReportPropertyChanging.
                if (_codi_conta_pagar_rateio != value)
                {
                    ReportPropertyChanging("codi_conta_pagar_rateio");
                    _codi_conta_pagar_rateio = StructuralObject.SetValidValue(value, "codi_conta_pagar_rateio");
                    ReportPropertyChanged("codi_conta_pagar_rateio");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> codi_conta_pagar
        {
            get
            {
                return _codi_conta_pagar;
            }
            set
            {
                // The non-key setters report a change even when the new value equals the old one,
                // so reassigning an identical value still marks the property as modified.
                ReportPropertyChanging("codi_conta_pagar");
                _codi_conta_pagar = StructuralObject.SetValidValue(value, "codi_conta_pagar");
                ReportPropertyChanged("codi_conta_pagar");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
            }
        }

        /// <summary>
        /// No navigation property is declared here for the ledger debit and credit accounts or for
        /// the harvest season, so those three codes are reachable only as scalar values on this
        /// entity.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_debito
        {
            get
            {
                return _codi_conta_contabil_debito;
            }
            set
            {
                ReportPropertyChanging("codi_conta_contabil_debito");
                _codi_conta_contabil_debito = StructuralObject.SetValidValue(value, "codi_conta_contabil_debito");
                ReportPropertyChanged("codi_conta_contabil_debito");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_conta_contabil_credito
        {
            get
            {
                return _codi_conta_contabil_credito;
            }
            set
            {
                ReportPropertyChanging("codi_conta_contabil_credito");
                _codi_conta_contabil_credito = StructuralObject.SetValidValue(value, "codi_conta_contabil_credito");
                ReportPropertyChanged("codi_conta_contabil_credito");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        /// A null amount is allowed by the model, so code summing split lines over a bill has to
        /// handle null, for example by treating it as 0.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> valo_rateio
        {
            get
            {
                return _valo_rateio;
            }
            set
            {
                ReportPropertyChanging("valo_rateio");
                _valo_rateio = StructuralObject.SetValidValue(value, "valo_rateio");
                ReportPropertyChanged("valo_rateio");
            }
        }

        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }

        /// <summary>
        /// Declared non-nullable in the model, so an entity built with the parameterless
        /// constructor holds 0 here unless the caller assigns a value.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public int codi_conta_radar
        {
            get
            {
                return _codi_conta_radar;
            }
            set
            {
                ReportPropertyChanging("codi_conta_radar");
                _codi_conta_radar = StructuralObject.SetValidValue(value, "codi_conta_radar");
                ReportPropertyChanged("codi_conta_radar");
            }
        }

        /// <summary>
        /// Navigation properties are excluded from XML and SOAP serialization, which avoids walking
        /// the object graph through related entities, but they are still DataContract members.
        /// IsReference=true on the class lets the DataContractSerializer write a shared or circular
        /// reference once instead of looping.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo")]
        public cash_centro_custo cash_centro_custo
        {
            get
            {
                // Reads the related entity through the RelationshipManager; this returns null when
                // the reference has not been loaded or set, even if the matching codi_ foreign-key
                // scalar holds a value.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo").Value = value;
            }
        }

        /// <summary>
        /// Hidden from designers and property grids; it exposes the EntityReference so callers can
        /// call Load or inspect IsLoaded for the related cost centre.
        /// </summary>
        [Browsable(false)]
        [DataMember()]
        public EntityReference<cash_centro_custo> cash_centro_custoReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo");
            }
            set
            {
                // A null assignment is ignored, so the existing reference is kept. A non-null
                // value is used to initialize the relationship, which lets a deserialized
                // reference be reattached to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_centro_custo>("DalvatecModelo.cash_conta_pagar_rateiocash_centro_custo", "cash_centro_custo", value);
                }
            }
        }

        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional")]
        public cash_conta_operacional cash_conta_operacional
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("DalvatecModelo.cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("DalvatecModelo.cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<cash_conta_operacional> cash_conta_operacionalReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_operacional>("DalvatecModelo.cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_operacional>("DalvatecModelo.cash_conta_pagar_rateiocash_conta_operacional", "cash_conta_operacional", value);
                }
            }
        }

        /// <summary>
        /// This property is named cash_veiculo_maquina but it points to geral_veiculo_maquina
        /// through an association whose name contains frota_, so queries and includes must use this
        /// property name and this association string.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina")]
        public geral_veiculo_maquina cash_veiculo_maquina
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<geral_veiculo_maquina> cash_veiculo_maquinaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_veiculo_maquina>("DalvatecModelo.cash_conta_pagar_rateiofrota_veiculo_maquina", "geral_veiculo_maquina", value);
                }
            }
        }

        /// <summary>
        /// Association that links the split line to its bill. The strings passed to the
        /// RelationshipManager must match the association and role names in the DalvatecModelo model
        /// exactly, or the lookup fails at runtime.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar")]
        public cash_conta_pagar cash_conta_pagar
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar").Value = value;
            }
        }

        [Browsable(false)]
        [DataMember()]
        public EntityReference<cash_conta_pagar> cash_conta_pagarReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar");
            }
            set
            {
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_conta_pagar_rateio", "cash_conta_pagar", value);
                }
            }
        }
    }
}
