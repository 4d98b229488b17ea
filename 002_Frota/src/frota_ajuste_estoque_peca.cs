/*
 * Defines the frota_ajuste_estoque_peca entity of the FrotaModelo Entity Framework model as an
 * EntityObject, with an Int32 key, nullable scalar columns and a collection of
 * frota_ajuste_estoque_peca_item children. Every scalar setter runs the same sequence: the partial
 * Changing hook, ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged,
 * then the partial Changed hook. Because of this sequence, the object context's change tracker and
 * any PropertyChanged listeners see each assignment. The key setter runs the sequence only when
 * the value actually differs. The children are not stored in a field; they are reached through the
 * RelationshipManager under the association that frota_ajuste_estoque_peca_item also names, with
 * this class on the one side.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Frota
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_ajuste_estoque_peca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_ajuste_estoque_peca : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_ajuste_estoque_peca object.
        /// </summary>
        /// <param name="codi_ajuste_estoque_peca">Initial value of the codi_ajuste_estoque_peca property.</param>
        public static frota_ajuste_estoque_peca Createfrota_ajuste_estoque_peca(global::System.Int32 codi_ajuste_estoque_peca)
        {
            // Only the key is set here, so every other property keeps its default. For example,
            // Createfrota_ajuste_estoque_peca(7) yields codi_ajuste_estoque_peca 7 with
            // nume_documento, data_ajuste and valo_ajuste all null, and no items until some are
            // added or loaded.
            frota_ajuste_estoque_peca frota_ajuste_estoque_peca = new frota_ajuste_estoque_peca();
            frota_ajuste_estoque_peca.codi_ajuste_estoque_peca = codi_ajuste_estoque_peca;
            return frota_ajuste_estoque_peca;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_estoque_peca
        {
            get
            {
                return _codi_ajuste_estoque_peca;
            }
            set
            {
                // The equality guard makes re-assigning the current key a no-op with no
                // notifications. This matters because the change tracker rejects key changes on an
                // entity attached to a context, so writing back an unchanged key must not report a
                // change.
                if (_codi_ajuste_estoque_peca != value)
                {
                    // The Changing hook runs before the tracker is told anything. A hook that
                    // throws therefore stops the assignment with the old value kept and nothing
                    // reported.
                    OncodiajusteestoquepecaChanging(value);
                    ReportPropertyChanging("codi_ajuste_estoque_peca");
                    // For a non-nullable value type SetValidValue passes the value through
                    // unchanged; the call keeps every setter on the same pattern.
                    _codi_ajuste_estoque_peca = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_peca");
                    ReportPropertyChanged("codi_ajuste_estoque_peca");
                    Oncodiajusteestoquepecachanged();
                }
            }
        }
        /// <summary>
        /// Backing field read by the getter; it is 0 on a new instance until the factory or the
        /// setter writes it.
        /// </summary>
        private global::System.Int32 _codi_ajuste_estoque_peca;
        /// <summary>
        /// With no implementing declaration in another part of this partial class these hook calls
        /// do nothing; implementing them is the place to validate or react to a key change.
        /// </summary>
        partial void OncodiajusteestoquepecaChanging(global::System.Int32 value);
        partial void Oncodiajusteestoquepecachanged();    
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
                // Unlike the key, this setter has no equality check, so assigning the same text
                // again still runs both hooks and raises both notifications.
                Onnume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // The true argument declares the column nullable, so null is stored as is; with
                // false SetValidValue would throw on null.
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
        public Nullable<global::System.DateTime> data_ajuste
        {
            get
            {
                return _data_ajuste;
            }
            set
            {
                Ondata_ajusteChanging(value);
                ReportPropertyChanging("data_ajuste");
                // The date is stored as given, null included; no range or time-of-day check is
                // made here.
                _data_ajuste = StructuralObject.SetValidValue(value, "data_ajuste");
                ReportPropertyChanged("data_ajuste");
                Ondata_ajusteChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_ajuste;
        partial void Ondata_ajusteChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_ajusteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_ajuste
        {
            get
            {
                return _tipo_ajuste;
            }
            set
            {
                Ontipo_ajusteChanging(value);
                ReportPropertyChanging("tipo_ajuste");
                // Any string, or null, is accepted; nothing in this class limits tipo_ajuste to a
                // set of codes.
                _tipo_ajuste = StructuralObject.SetValidValue(value, true, "tipo_ajuste");
                ReportPropertyChanged("tipo_ajuste");
                Ontipo_ajusteChanged();
            }
        }
        private global::System.String _tipo_ajuste;
        partial void Ontipo_ajusteChanging(global::System.String value);
        partial void Ontipo_ajusteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_ajuste
        {
            get
            {
                return _obse_ajuste;
            }
            set
            {
                Onobse_ajusteChanging(value);
                ReportPropertyChanging("obse_ajuste");
                _obse_ajuste = StructuralObject.SetValidValue(value, true, "obse_ajuste");
                ReportPropertyChanged("obse_ajuste");
                Onobse_ajusteChanged();
            }
        }
        private global::System.String _obse_ajuste;
        partial void Onobse_ajusteChanging(global::System.String value);
        partial void Onobse_ajusteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_ajuste
        {
            get
            {
                return _valo_ajuste;
            }
            set
            {
                Onvalo_ajusteChanging(value);
                ReportPropertyChanging("valo_ajuste");
                // No rounding or sign check is applied, so negative, zero and null amounts are all
                // stored as given.
                _valo_ajuste = StructuralObject.SetValidValue(value, "valo_ajuste");
                ReportPropertyChanged("valo_ajuste");
                Onvalo_ajusteChanged();
            }
        }
        private Nullable<global::System.Decimal> _valo_ajuste;
        partial void Onvalo_ajusteChanging(Nullable<global::System.Decimal> value);
        partial void Onvalo_ajusteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                // The Int16 type bounds the value to -32768..32767; this class has no navigation
                // property tied to this number.
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_almoxarifadoChanged();
    
        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnore()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca_item")]
        public EntityCollection<frota_ajuste_estoque_peca_item> frota_ajuste_estoque_peca_item
        {
            get
            {
                // The RelationshipManager hands back the EntityCollection for this association and
                // the item role, creating it on first access, so callers add and remove items
                // through it rather than replacing it.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_ajuste_estoque_peca_item>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca_item");
            }
            set
            {
                // Null is ignored, so assigning null leaves the current collection in place. A
                // non-null value is wired in with InitializeRelatedCollection, the path used to
                // hook up a collection built elsewhere, such as one produced by deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_ajuste_estoque_peca_item>("FrotaModelo.frota_ajuste_estoque_pecafrota_ajuste_estoque_peca_item", "frota_ajuste_estoque_peca_item", value);
                }
            }
        }

        #endregion

    }
}
