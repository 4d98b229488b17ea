/*
 * Defines an Entity Framework entity, derived from EntityObject, whose scalar properties mirror
 * the columns of the ralritor_venda_item_placa entity type in the RalritorModelo model, with one
 * navigation link to a ralritor_venda_item. Every property setter runs the same sequence: a
 * partial Changing hook, ReportPropertyChanging, validation through
 * StructuralObject.SetValidValue, ReportPropertyChanged, then a partial Changed hook. This lets
 * the object context track changes and lets other partial parts of the class react to them. The
 * navigation properties keep no field of their own; they read and write the relationship through
 * the RelationshipManager inherited from EntityObject.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_venda_item_placa")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_item_placa : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new ralritor_venda_item_placa object.
        /// </summary>
        /// <param name="codi_venda_item_placa">Initial value of the codi_venda_item_placa property.</param>
        /// <param name="nume_chassi">Initial value of the nume_chassi property.</param>
        /// <param name="mode_veiculo">Initial value of the mode_veiculo property.</param>
        public static ralritor_venda_item_placa Createsupra_venda_item_placa(global::System.Int32 codi_venda_item_placa, global::System.String nume_chassi, global::System.String mode_veiculo)
        {
            // The factory fills only the key and the two strings that the model marks
            // non-nullable, so every other property starts at null and a caller gets an object
            // that passes the not-null checks.
            ralritor_venda_item_placa ralritor_venda_item_placa = new ralritor_venda_item_placa();
            // Because the setter skips equal values and a new object starts at 0, passing 0 here
            // raises no change notification and leaves the key at its default.
            ralritor_venda_item_placa.codi_venda_item_placa = codi_venda_item_placa;
            // Passing null for nume_chassi or mode_veiculo throws here, since both setters
            // validate with isNullable set to false.
            ralritor_venda_item_placa.nume_chassi = nume_chassi;
            ralritor_venda_item_placa.mode_veiculo = mode_veiculo;
            return ralritor_venda_item_placa;
        }
        #endregion
        #region Primitive Properties
        /// <summary>
        /// EntityKeyProperty=true makes this the entity's identity inside the object context, so
        /// two tracked objects must not share the same value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_item_placa
        {
            get
            {
                return _codi_venda_item_placa;
            }
            set
            {
                // Only the key setter compares old and new values, so assigning the current key
                // again is a no-op instead of a reported change.
                if (_codi_venda_item_placa != value)
                {
                    OncodiVendaItemPlacaChanging(value);
                    // When the entity is already attached to a context, reporting a change to a
                    // key property is rejected by Entity Framework, so the key should be set
                    // before the object is attached or added.
                    ReportPropertyChanging("codi_venda_item_placa");
                    _codi_venda_item_placa = StructuralObject.SetValidValue(value, "codi_venda_item_placa");
                    ReportPropertyChanged("codi_venda_item_placa");
                    OncodiVendaItemPlacaChanged();
                }
            }
        }
        private global::System.Int32 _codi_venda_item_placa;
        /// <summary>
        /// These partial hooks have no body in this part of the class; if no other part of the
        /// partial class implements them, the calls in the setter do nothing.
        /// </summary>
        partial void OncodiVendaItemPlacaChanging(global::System.Int32 value);
        partial void OncodiVendaItemPlacaChanged();
        
        /// <summary>
        /// Unlike the key, this setter has no equality check, so assigning the same string still
        /// sends both change notifications.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_placa
        {
            get
            {
                return _nume_placa;
            }
            set
            {
                Onnume_placaChanging(value);
                ReportPropertyChanging("nume_placa");
                // The true argument allows null, so clearing the value is accepted rather than
                // rejected.
                _nume_placa = StructuralObject.SetValidValue(value, true, "nume_placa");
                ReportPropertyChanged("nume_placa");
                Onnume_placaChanged();
            }
        }
        private global::System.String _nume_placa;
        partial void Onnume_placaChanging(global::System.String value);
        partial void Onnume_placaChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam
        {
            get
            {
                return _nume_renavam;
            }
            set
            {
                Onnume_renavamChanging(value);
                ReportPropertyChanging("nume_renavam");
                _nume_renavam = StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
                Onnume_renavamChanged();
            }
        }
        private global::System.String _nume_renavam;
        partial void Onnume_renavamChanging(global::System.String value);
        partial void Onnume_renavamChanged();
        
        /// <summary>
        /// The value is a nullable Int16, so values outside -32768 to 32767 cannot be stored and
        /// must be checked by the caller before assignment.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
        
        /// <summary>
        /// The request moment is kept in two separate columns, a date here and a time of day in
        /// hora_solicitacao, so code that needs a full timestamp must combine them itself.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_solicitacao
        {
            get
            {
                return _data_solicitacao;
            }
            set
            {
                Ondata_solicitacaoChanging(value);
                ReportPropertyChanging("data_solicitacao");
                _data_solicitacao = StructuralObject.SetValidValue(value, "data_solicitacao");
                ReportPropertyChanged("data_solicitacao");
                Ondata_solicitacaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_solicitacao;
        partial void Ondata_solicitacaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_solicitacaoChanged();
        
        /// <summary>
        /// The TimeSpan holds only a time of day; null here together with a non-null
        /// data_solicitacao gives a date without a time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_solicitacao
        {
            get
            {
                return _hora_solicitacao;
            }
            set
            {
                Onhora_solicitacaoChanging(value);
                ReportPropertyChanging("hora_solicitacao");
                _hora_solicitacao = StructuralObject.SetValidValue(value, "hora_solicitacao");
                ReportPropertyChanged("hora_solicitacao");
                Onhora_solicitacaoChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_solicitacao;
        partial void Onhora_solicitacaoChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_solicitacaoChanged();
        
        /// <summary>
        /// Delivery uses the same split as the request: a date in data_entrega and its time of day
        /// in hora_entrega, and each can be null on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_entrega
        {
            get
            {
                return _data_entrega;
            }
            set
            {
                Ondata_entregaChanging(value);
                ReportPropertyChanging("data_entrega");
                _data_entrega = StructuralObject.SetValidValue(value, "data_entrega");
                ReportPropertyChanged("data_entrega");
                Ondata_entregaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_entrega;
        partial void Ondata_entregaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_entregaChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_entrega
        {
            get
            {
                return _hora_entrega;
            }
            set
            {
                Onhora_entregaChanging(value);
                ReportPropertyChanging("hora_entrega");
                _hora_entrega = StructuralObject.SetValidValue(value, "hora_entrega");
                ReportPropertyChanged("hora_entrega");
                Onhora_entregaChanged();
            }
        }
        private Nullable<global::System.TimeSpan> _hora_entrega;
        partial void Onhora_entregaChanging(Nullable<global::System.TimeSpan> value);
        partial void Onhora_entregaChanged();
        
        /// <summary>
        /// This holds the foreign key value for the sale line. It is a plain scalar, so it can
        /// disagree with the ralritor_venda_item navigation property until the context synchronizes
        /// them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda_item
        {
            get
            {
                return _codi_venda_item;
            }
            set
            {
                Oncodi_venda_itemChanging(value);
                ReportPropertyChanging("codi_venda_item");
                // Assigning a key number here does not load the related object, so
                // ralritor_venda_item can keep returning the earlier entity or null until the
                // context is refreshed or saved.
                _codi_venda_item = StructuralObject.SetValidValue(value, "codi_venda_item");
                ReportPropertyChanged("codi_venda_item");
                Oncodi_venda_itemChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_venda_item;
        partial void Oncodi_venda_itemChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_venda_itemChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
        
        /// <summary>
        /// IsNullable=false in the model matches the false flag passed to SetValidValue below, so
        /// the database constraint and the in-memory check agree.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String nume_chassi
        {
            get
            {
                return _nume_chassi;
            }
            set
            {
                Onnume_chassiChanging(value);
                ReportPropertyChanging("nume_chassi");
                // With isNullable false, a null assignment throws before the field changes, so the
                // old value stays in place and the Changed hook does not run.
                _nume_chassi = StructuralObject.SetValidValue(value, false, "nume_chassi");
                ReportPropertyChanged("nume_chassi");
                Onnume_chassiChanged();
            }
        }
        private global::System.String _nume_chassi;
        partial void Onnume_chassiChanging(global::System.String value);
        partial void Onnume_chassiChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo
        {
            get
            {
                return _mode_veiculo;
            }
            set
            {
                Onmode_veiculoChanging(value);
                ReportPropertyChanging("mode_veiculo");
                // As with nume_chassi, a null model value is rejected here, while an empty string
                // passes this check.
                _mode_veiculo = StructuralObject.SetValidValue(value, false, "mode_veiculo");
                ReportPropertyChanged("mode_veiculo");
                Onmode_veiculoChanged();
            }
        }
        private global::System.String _mode_veiculo;
        partial void Onmode_veiculoChanging(global::System.String value);
        partial void Onmode_veiculoChanged();
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ncor_veiculo
        {
            get
            {
                return _ncor_veiculo;
            }
            set
            {
                Onncor_veiculoChanging(value);
                ReportPropertyChanging("ncor_veiculo");
                // Null is accepted for ncor_veiculo, like the other optional string columns.
                _ncor_veiculo = StructuralObject.SetValidValue(value, true, "ncor_veiculo");
                ReportPropertyChanged("ncor_veiculo");
                Onncor_veiculoChanged();
            }
        }
        private global::System.String _ncor_veiculo;
        partial void Onncor_veiculoChanging(global::System.String value);
        partial void Onncor_veiculoChanged();
        
        #endregion

        #region Navigation Properties
        /// <summary>
        /// XmlIgnore and SoapIgnore keep the related sale line out of XML and SOAP output, while
        /// DataMember keeps it in DataContract serialization, where IsReference=true on the class
        /// lets shared or circular references round-trip.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item")]
        public ralritor_venda_item ralritor_venda_item
        {
            get
            {
                // The getter returns the Value of the shared EntityReference, which is null when
                // the related entity has not been loaded or attached, even if codi_venda_item
                // holds a number.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item").Value = value;
            }
        }
        /// <summary>
        /// Exposes the reference object itself, so callers can call Load on it or read its
        /// EntityKey without fetching the related entity; BrowsableAttribute(false) hides it from
        /// property grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_venda_item> ralritor_venda_itemReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item");
            }
            set
            {
                // A null assignment is ignored and leaves the existing reference in place; a
                // non-null value is attached through InitializeRelatedReference, and the
                // relationship name and role string must match those used by ralritor_venda_item
                // above.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda_item>("RalritorModelo.ralritor_venda_itemsupra_venda_item_placa", "ralritor_venda_item", value);
                }
            }
        }
        #endregion
    }
}
