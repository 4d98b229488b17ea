/*
 * Maps one purchase-order row to an Entity Framework object holding the key, company and
 * relationship codes, a date, a document number, notes, a status and six required monetary totals.
 * Callers build a new row with the factory, which sets the key and the six totals through the
 * property setters, and then set optional fields the same way. Each property keeps its value in a
 * private backing field. Its setter passes the value through StructuralObject.SetValidValue
 * between the change notifications. The totals are stored side by side, and no member here derives
 * one from another.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for the ralritor_pedido_compra table in the DalvatecModelo model. Each setter raises
    /// ReportPropertyChanging before it writes and ReportPropertyChanged after. Entity Framework
    /// uses that pair to mark the field as modified, so a field written straight to its backing
    /// store would not be saved by SaveChanges. IsReference=true lets the data contract serializer
    /// keep shared references and cycles instead of duplicating them.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_pedido_compra")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_pedido_compra : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_pedido_compra object.
        /// </summary>
        /// <param name="codi_pedido_compra">Initial value of the codi_pedido_compra property.</param>
        /// <param name="valo_total_produto">Initial value of the valo_total_produto property.</param>
        /// <param name="valo_total_outras">Initial value of the valo_total_outras property.</param>
        /// <param name="valo_total_seguros">Initial value of the valo_total_seguros property.</param>
        /// <param name="valo_total_frete">Initial value of the valo_total_frete property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        /// <param name="valo_total_liquido">Initial value of the valo_total_liquido property.</param>
        public static ralritor_pedido_compra Createsupra_pedido_compra(global::System.Int32 codi_pedido_compra, global::System.Decimal valo_total_produto, global::System.Decimal valo_total_outras, global::System.Decimal valo_total_seguros, global::System.Decimal valo_total_frete, global::System.Decimal valo_total_desconto, global::System.Decimal valo_total_liquido)
        {
            // The new object starts with every nullable column null and every decimal at 0. Only
            // the assignments below change that, so codi_empresa, data_pedido_compra,
            // nume_documento_pedido_compra, codi_relacionamento, obse_pedido_compra and
            // situ_pedido_compra stay null until the caller sets them.
            ralritor_pedido_compra ralritor_pedido_compra = new ralritor_pedido_compra();
            // Assigning through the properties rather than the backing fields sends each value
            // through the same SetValidValue call and notifications as any later edit. Example:
            // Createsupra_pedido_compra(7, 100m, 2m, 3m, 15m, 5m, 115m) returns an order with key
            // 7 and those six totals exactly as given, with no check between them.
            ralritor_pedido_compra.codi_pedido_compra = codi_pedido_compra;
            ralritor_pedido_compra.valo_total_produto = valo_total_produto;
            ralritor_pedido_compra.valo_total_outras = valo_total_outras;
            ralritor_pedido_compra.valo_total_seguros = valo_total_seguros;
            ralritor_pedido_compra.valo_total_frete = valo_total_frete;
            ralritor_pedido_compra.valo_total_desconto = valo_total_desconto;
            ralritor_pedido_compra.valo_total_liquido = valo_total_liquido;
            // The factory does not attach the object to any context, so it is saved only once the
            // caller adds it to one.
            return ralritor_pedido_compra;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// EntityKeyProperty=true makes codi_pedido_compra the only key column. As a non-nullable
        /// Int32 it reads 0 until the factory or a caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra
        {
            get
            {
                return _codi_pedido_compra;
            }
            set
            {
                // Only the key setter skips equal values. EF refuses a key change on an attached
                // entity that is not in the Added state. This guard lets code assign the current
                // key again without reaching that refusal, while a different value still goes
                // through the change report.
                if (_codi_pedido_compra != value)
                {
                    ReportPropertyChanging("codi_pedido_compra");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged, so any
                    // int, including 0 and negatives, is accepted. Nothing in this class checks
                    // that the key is unique.
                    _codi_pedido_compra = StructuralObject.SetValidValue(value, "codi_pedido_compra");
                    ReportPropertyChanged("codi_pedido_compra");
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this one reports a change even when the new value equals
                // the old one, so assigning the same company code again still raises both
                // notifications.
                ReportPropertyChanging("codi_empresa");
                // codi_empresa is Int16, so a code above 32767 cannot be passed without a cast. An
                // unchecked (short)40000 arrives here as -25536 and is stored as that.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_pedido_compra
        {
            get
            {
                return _data_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("data_pedido_compra");
                // The date keeps whatever time of day and Kind the caller supplies. Nothing here
                // strips the time or converts between time zones.
                _data_pedido_compra = StructuralObject.SetValidValue(value, "data_pedido_compra");
                ReportPropertyChanged("data_pedido_compra");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_pedido_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento_pedido_compra
        {
            get
            {
                return _nume_documento_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("nume_documento_pedido_compra");
                // The true argument marks the column as nullable, so SetValidValue accepts null.
                // With false it would throw on null. No trimming or length check happens here.
                _nume_documento_pedido_compra = StructuralObject.SetValidValue(value, true, "nume_documento_pedido_compra");
                ReportPropertyChanged("nume_documento_pedido_compra");
            }
        }
        private global::System.String _nume_documento_pedido_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                // Only the numeric code is stored. The class holds no reference to a related
                // record, so a code that matches nothing is still accepted.
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                ReportPropertyChanging("valo_total_produto");
                // The six totals are independent decimals. Writing valo_total_produto does not
                // touch valo_total_liquido or any other total, so code that edits one total must
                // recompute and set the related ones itself.
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }
        private global::System.Decimal _valo_total_produto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_outras
        {
            get
            {
                return _valo_total_outras;
            }
            set
            {
                ReportPropertyChanging("valo_total_outras");
                _valo_total_outras = StructuralObject.SetValidValue(value, "valo_total_outras");
                ReportPropertyChanged("valo_total_outras");
            }
        }
        private global::System.Decimal _valo_total_outras;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_seguros
        {
            get
            {
                return _valo_total_seguros;
            }
            set
            {
                ReportPropertyChanging("valo_total_seguros");
                _valo_total_seguros = StructuralObject.SetValidValue(value, "valo_total_seguros");
                ReportPropertyChanged("valo_total_seguros");
            }
        }
        private global::System.Decimal _valo_total_seguros;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                ReportPropertyChanging("valo_total_frete");
                // Freight is its own column. Changing it leaves valo_total_liquido as it was until
                // the caller writes a new net value.
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }
        private global::System.Decimal _valo_total_frete;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_total_desconto");
                // The discount is stored as given, with no sign check, so a negative discount
                // stays negative.
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }
        private global::System.Decimal _valo_total_desconto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_liquido
        {
            get
            {
                return _valo_total_liquido;
            }
            set
            {
                ReportPropertyChanging("valo_total_liquido");
                // This value is never derived from the other five totals. Whatever the caller
                // sets, for example 115 beside a valo_total_produto of 100, is stored and saved as
                // is.
                _valo_total_liquido = StructuralObject.SetValidValue(value, "valo_total_liquido");
                ReportPropertyChanged("valo_total_liquido");
            }
        }
        private global::System.Decimal _valo_total_liquido;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido_compra
        {
            get
            {
                return _obse_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("obse_pedido_compra");
                // The notes use the same nullable string path as the document number, so null is
                // accepted and clears any earlier text.
                _obse_pedido_compra = StructuralObject.SetValidValue(value, true, "obse_pedido_compra");
                ReportPropertyChanged("obse_pedido_compra");
            }
        }
        private global::System.String _obse_pedido_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_pedido_compra
        {
            get
            {
                return _situ_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("situ_pedido_compra");
                // situ_pedido_compra is free text here. No set of allowed status values is
                // checked, so any string or null is stored.
                _situ_pedido_compra = StructuralObject.SetValidValue(value, true, "situ_pedido_compra");
                ReportPropertyChanged("situ_pedido_compra");
            }
        }
        private global::System.String _situ_pedido_compra;
        
        #endregion

    
    }
}
