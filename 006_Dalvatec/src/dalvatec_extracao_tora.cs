/*
 * Defines the dalvatec_extracao_tora entity for an Entity Framework object context, with an
 * integer key, two nullable values and a link to one dalvatec_cadastro_tora. Every scalar setter
 * follows the same order: its partial Changing hook sees the new value first, then the change is
 * reported to the change tracker, the value is stored through SetValidValue, the change is
 * reported again, and the Changed hook runs last. The link is not held in a field; it is read and
 * written through the entity's RelationshipManager under the model's relationship name.
 */
namespace Dalvatec
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_extracao_tora")]
    public partial class dalvatec_extracao_tora : EntityObject
    {
        /// <summary>
        /// Sets only the key, so codi_tora and data_corte_tora stay null and no
        /// dalvatec_cadastro_tora is attached. Passing 0 leaves the key at 0 without any
        /// notification, because the setter's guard sees the field already holding 0.
        /// </summary>
        public static dalvatec_extracao_tora Createsawer_extracao_tora(int codi_extracao_tora)
        {
            dalvatec_extracao_tora dalvatec_extracao_tora = new dalvatec_extracao_tora();
            dalvatec_extracao_tora.codi_extracao_tora = codi_extracao_tora;
            return dalvatec_extracao_tora;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_extracao_tora
        {
            get
            {
                return _codi_extracao_tora;
            }
            set
            {
                // Assigning the value the key already holds does nothing: no hooks run and nothing
                // is reported. Once the entity is attached to a context, Entity Framework refuses
                // a real key change with an exception when the change is reported.
                if (_codi_extracao_tora != value)
                {
                    // The hook runs while the field still holds the old value. If it throws,
                    // nothing is reported and nothing is stored.
                    Oncodi_extracao_toraChanging(value);
                    ReportPropertyChanging("codi_extracao_tora");
                    _codi_extracao_tora = StructuralObject.SetValidValue(value, "codi_extracao_tora");
                    ReportPropertyChanged("codi_extracao_tora");
                    Oncodi_extracao_toraChanged();
                }
            }
        }
        private int _codi_extracao_tora;
        partial void Oncodi_extracao_toraChanging(int value);
        partial void Oncodi_extracao_toraChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_tora
        {
            get
            {
                return _codi_tora;
            }
            set
            {
                // Unlike the key, this setter has no equality guard. Assigning the current value
                // again, for example 5 over 5, still runs both hooks and reports a change.
                Oncodi_toraChanging(value);
                ReportPropertyChanging("codi_tora");
                _codi_tora = StructuralObject.SetValidValue(value, "codi_tora");
                ReportPropertyChanged("codi_tora");
                Oncodi_toraChanged();
            }
        }
        private Nullable<int> _codi_tora;
        partial void Oncodi_toraChanging(Nullable<int> value);
        partial void Oncodi_toraChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_corte_tora
        {
            get
            {
                return _data_corte_tora;
            }
            set
            {
                Ondata_corte_toraChanging(value);
                ReportPropertyChanging("data_corte_tora");
                _data_corte_tora = StructuralObject.SetValidValue(value, "data_corte_tora");
                ReportPropertyChanged("data_corte_tora");
                Ondata_corte_toraChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_corte_tora;
        partial void Ondata_corte_toraChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_corte_toraChanged();
    
        #region Navigation Properties
    
        /// <summary>
        /// XmlSerializer and SOAP serialization skip this property, while DataContract
        /// serialization keeps it; IsReference on the class lets shared and circular references
        /// survive that serialization.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_extracao_torasawer_cadastro_tora", "dalvatec_cadastro_tora")]
        public dalvatec_cadastro_tora dalvatec_cadastro_tora
        {
            get
            {
                // Gives only the related object already loaded or attached, so it can be null even
                // when a link exists in the store. The relationship name and role must match the
                // model exactly, or the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora", "dalvatec_cadastro_tora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora", "dalvatec_cadastro_tora").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<dalvatec_cadastro_tora> dalvatec_cadastro_toraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora", "dalvatec_cadastro_tora");
            }
            set
            {
                // A null assignment is ignored and leaves the current reference in place; only a
                // non-null EntityReference is wired in.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_cadastro_tora>("DalvatecModelo.dalvatec_extracao_torasawer_cadastro_tora", "dalvatec_cadastro_tora", value);
                }
            }
        }

        #endregion
    }
}
