using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_saida_defensivo_fertilizante_item")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_saida_defensivo_fertilizante_item: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_saida_defensivo_fertilizante_item object.
        /// </summary>
        /// <param name="codi_saida_defensivo_fertilizante_item">Initial value of the codi_saida_defensivo_fertilizante_item property.</param>
        public static frota_saida_defensivo_fertilizante_item Createfrota_saida_defensivo_fertilizante_item(global::System.Int32 codi_saida_defensivo_fertilizante_item)
        {
            frota_saida_defensivo_fertilizante_item frota_saida_defensivo_fertilizante_item = new frota_saida_defensivo_fertilizante_item();
            frota_saida_defensivo_fertilizante_item.codi_saida_defensivo_fertilizante_item = codi_saida_defensivo_fertilizante_item;
            return frota_saida_defensivo_fertilizante_item;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_saida_defensivo_fertilizante_item
        {
            get
            {
                return _codi_saida_defensivo_fertilizante_item;
            }
            set
            {
                if (_codi_saida_defensivo_fertilizante_item != value)
                {
                    ReportPropertyChanging("codi_saida_defensivo_fertilizante_item");
                    _codi_saida_defensivo_fertilizante_item = StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_saida_defensivo_fertilizante_item");
                }
            }
        }
        private global::System.Int32 _codi_saida_defensivo_fertilizante_item;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_saida_defensivo_fertilizante
        {
            get
            {
                return _codi_saida_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_saida_defensivo_fertilizante");
                _codi_saida_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_saida_defensivo_fertilizante");
                ReportPropertyChanged("codi_saida_defensivo_fertilizante");
            }
        }
        private Nullable<global::System.Int32> _codi_saida_defensivo_fertilizante;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
            }
        }
        private Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> qtde_saida
        {
            get
            {
                return _qtde_saida;
            }
            set
            {
                ReportPropertyChanging("qtde_saida");
                _qtde_saida = StructuralObject.SetValidValue(value, "qtde_saida");
                ReportPropertyChanged("qtde_saida");
            }
        }
        private Nullable<global::System.Decimal> _qtde_saida;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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

        #endregion

    
    }
}
