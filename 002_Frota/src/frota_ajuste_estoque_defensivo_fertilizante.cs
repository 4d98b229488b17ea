/*
 * Maps one frota_ajuste_estoque_defensivo_fertilizante header in the FrotaModelo model as an
 * Entity Framework entity. It holds a key, date, tipo_ajuste, document number, notes and
 * valo_ajuste, plus a collection of item entities reached through the RelationshipManager. Each
 * item points back at this header through the same association, so adding to one side is reflected
 * on the other once Entity Framework fixes up the relationship. Scalar setters notify the change
 * tracker before and after each write.
 */
namespace Frota
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_ajuste_estoque_defensivo_fertilizante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_ajuste_estoque_defensivo_fertilizante : EntityObject
    {
        /// <summary>
        /// Only the key is set. The other scalars start null and the item collection starts empty.
        /// </summary>
        public static frota_ajuste_estoque_defensivo_fertilizante Createfrota_ajuste_estoque_defensivo_fertilizante(global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante)
        {
            frota_ajuste_estoque_defensivo_fertilizante frota_ajuste_estoque_defensivo_fertilizante = new frota_ajuste_estoque_defensivo_fertilizante();
            frota_ajuste_estoque_defensivo_fertilizante.codi_ajuste_estoque_defensivo_fertilizante = codi_ajuste_estoque_defensivo_fertilizante;
            return frota_ajuste_estoque_defensivo_fertilizante;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_ajuste_estoque_defensivo_fertilizante
        {
            get
            {
                return _codi_ajuste_estoque_defensivo_fertilizante;
            }
            set
            {
                // The setter acts only on a changed key, so assigning the current value raises no
                // notifications. Other setters in this class notify on every assignment.
                if (_codi_ajuste_estoque_defensivo_fertilizante != value)
                {
                    ReportPropertyChanging("codi_ajuste_estoque_defensivo_fertilizante");
                    _codi_ajuste_estoque_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_ajuste_estoque_defensivo_fertilizante");
                    ReportPropertyChanged("codi_ajuste_estoque_defensivo_fertilizante");
                }
            }
        }
        private global::System.Int32 _codi_ajuste_estoque_defensivo_fertilizante;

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
                ReportPropertyChanging("data_ajuste");
                _data_ajuste = StructuralObject.SetValidValue(value, "data_ajuste");
                ReportPropertyChanged("data_ajuste");
            }
        }
        private Nullable<global::System.DateTime> _data_ajuste;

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
                ReportPropertyChanging("tipo_ajuste");
                // A free string: no allowed values are checked here, and the true argument lets
                // null through.
                _tipo_ajuste = StructuralObject.SetValidValue(value, true, "tipo_ajuste");
                ReportPropertyChanged("tipo_ajuste");
            }
        }
        private global::System.String _tipo_ajuste;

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
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;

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
                ReportPropertyChanging("obse_ajuste");
                _obse_ajuste = StructuralObject.SetValidValue(value, true, "obse_ajuste");
                ReportPropertyChanged("obse_ajuste");
            }
        }
        private global::System.String _obse_ajuste;

        /// <summary>
        /// Stored as given; nothing here sums the items into it. Items with cust_total 10.00 and
        /// 15.50 leave valo_ajuste as it was unless a caller sets it to 25.50.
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
                ReportPropertyChanging("valo_ajuste");
                _valo_ajuste = StructuralObject.SetValidValue(value, "valo_ajuste");
                ReportPropertyChanged("valo_ajuste");
            }
        }
        private Nullable<global::System.Decimal> _valo_ajuste;

        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante_item")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<frota_ajuste_estoque_defensivo_fertilizante_item> frota_ajuste_estoque_defensivo_fertilizante_item
        {
            get
            {
                // Returns the live EntityCollection for this association on every get. It is empty
                // until items are loaded or added.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_ajuste_estoque_defensivo_fertilizante_item>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante_item");
            }
            set
            {
                // A null assignment is ignored, so the collection cannot be dropped by assigning
                // null. Removing items goes through the collection's own Remove or Clear.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_ajuste_estoque_defensivo_fertilizante_item>("FrotaModelo.frota_ajuste_estoque_defensivo_fertilizantefrota_ajuste_estoque_defensivo_fertilizante_item", "frota_ajuste_estoque_defensivo_fertilizante_item", value);
                }
            }
        }
    }
}
