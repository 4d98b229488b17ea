/*
 * Models the ralritor_transferencia_estoque entity of the RalritorModelo model as an Entity
 * Framework EntityObject. It has an Int32 key, two required decimal amounts, nullable strings, a
 * nullable date and Int16 code, and a collection of ralritor_transferencia_estoque_item entities.
 * The factory takes only the key and the two decimals, and every other member starts null. Scalar
 * setters run the Changing hook, ReportPropertyChanging, SetValidValue, ReportPropertyChanged and
 * the Changed hook in that order, and only the key setter first checks that the value differs. The
 * collection is not a field: it lives in the RelationshipManager under one relationship name that
 * must agree with the model.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_transferencia_estoque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_transferencia_estoque : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_transferencia_estoque object.
        /// </summary>
        /// <param name="codi_transferencia">Initial value of the codi_transferencia property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_custo">Initial value of the valo_custo property.</param>
        public static ralritor_transferencia_estoque Createsupra_transferencia_estoque(global::System.Int32 codi_transferencia, global::System.Decimal valo_total, global::System.Decimal valo_custo)
        {
            // For example, Createsupra_transferencia_estoque(5, 200m, 120m) yields key 5,
            // valo_total 200 and valo_custo 120. esto_origem, esto_destino, data_transferencia and
            // the rest stay null, and the item collection starts empty.
            ralritor_transferencia_estoque ralritor_transferencia_estoque = new ralritor_transferencia_estoque();
            ralritor_transferencia_estoque.codi_transferencia = codi_transferencia;
            ralritor_transferencia_estoque.valo_total = valo_total;
            ralritor_transferencia_estoque.valo_custo = valo_custo;
            // Returned unattached. Nothing here adds it to a context or links items to it.
            return ralritor_transferencia_estoque;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_transferencia
        {
            get
            {
                return _codi_transferencia;
            }
            set
            {
                // Guards the key: an equal value is ignored, and a new one is reported before and
                // after it is written.
                if (_codi_transferencia != value)
                {
                    // The partial hook sees the new key before anything changes. Without a body
                    // elsewhere it does nothing.
                    Oncodi_transferenciaChanging(value);
                    ReportPropertyChanging("codi_transferencia");
                    // The Int32 overload of SetValidValue hands the value back as passed.
                    _codi_transferencia = StructuralObject.SetValidValue(value, "codi_transferencia");
                    ReportPropertyChanged("codi_transferencia");
                    Oncodi_transferenciaChanged();
                }
            }
        }
        private global::System.Int32 _codi_transferencia;
        partial void Oncodi_transferenciaChanging(global::System.Int32 value);
        partial void Oncodi_transferenciaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // Int16, limited to -32768 to 32767. Null is allowed.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esto_origem
        {
            get
            {
                return _esto_origem;
            }
            set
            {
                Onesto_origemChanging(value);
                ReportPropertyChanging("esto_origem");
                // Both esto_origem and esto_destino accept null, and nothing here compares them,
                // so the same value on both sides is stored without complaint.
                _esto_origem = StructuralObject.SetValidValue(value, true, "esto_origem");
                ReportPropertyChanged("esto_origem");
                Onesto_origemChanged();
            }
        }
        private global::System.String _esto_origem;
        partial void Onesto_origemChanging(global::System.String value);
        partial void Onesto_origemChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String esto_destino
        {
            get
            {
                return _esto_destino;
            }
            set
            {
                Onesto_destinoChanging(value);
                ReportPropertyChanging("esto_destino");
                // Set independently of esto_origem. The order in which the two are assigned does
                // not matter to this class.
                _esto_destino = StructuralObject.SetValidValue(value, true, "esto_destino");
                ReportPropertyChanged("esto_destino");
                Onesto_destinoChanged();
            }
        }
        private global::System.String _esto_destino;
        partial void Onesto_destinoChanging(global::System.String value);
        partial void Onesto_destinoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_transferencia
        {
            get
            {
                return _data_transferencia;
            }
            set
            {
                Ondata_transferenciaChanging(value);
                ReportPropertyChanging("data_transferencia");
                // Null clears the date. Any DateTime is kept as given.
                _data_transferencia = StructuralObject.SetValidValue(value, "data_transferencia");
                ReportPropertyChanged("data_transferencia");
                Ondata_transferenciaChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_transferencia;
        partial void Ondata_transferenciaChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_transferenciaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // Nullable string. A repeated value still raises both notifications.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onnume_documentoChanged();
            }
        }
        private global::System.String _nume_documento;
        partial void Onnume_documentoChanging(global::System.String value);
        partial void Onnume_documentoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_transferencia
        {
            get
            {
                return _obse_transferencia;
            }
            set
            {
                Onobse_transferenciaChanging(value);
                ReportPropertyChanging("obse_transferencia");
                // Nullable string stored as given, with null allowed because of the true argument.
                _obse_transferencia = StructuralObject.SetValidValue(value, true, "obse_transferencia");
                ReportPropertyChanged("obse_transferencia");
                Onobse_transferenciaChanged();
            }
        }
        private global::System.String _obse_transferencia;
        partial void Onobse_transferenciaChanging(global::System.String value);
        partial void Onobse_transferenciaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                // Stored as given. No check ties valo_total to valo_custo or to the items in the
                // collection below, and zero or negative amounts pass.
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_custo
        {
            get
            {
                return _valo_custo;
            }
            set
            {
                Onvalo_custoChanging(value);
                ReportPropertyChanging("valo_custo");
                // Required decimal with no guard, so even an unchanged value is reported as a
                // change.
                _valo_custo = StructuralObject.SetValidValue(value, "valo_custo");
                ReportPropertyChanged("valo_custo");
                Onvalo_custoChanged();
            }
        }
        private global::System.Decimal _valo_custo;
        partial void Onvalo_custoChanging(global::System.Decimal value);
        partial void Onvalo_custoChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque_item")]
        public EntityCollection<ralritor_transferencia_estoque_item> ralritor_transferencia_estoque_item
        {
            get
            {
                // Fetched from the RelationshipManager on each call rather than from a field.
                // Adding or removing items here changes the association the items' own parent end
                // points to.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_transferencia_estoque_item>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque_item");
            }
            set
            {
                // A null collection is ignored, so this setter cannot detach the collection. A
                // non-null one is passed to InitializeRelatedCollection under the same
                // relationship and role names the getter uses.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_transferencia_estoque_item>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque_item", value);
                }
            }
        }

        #endregion

    }
}
