using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_venda_almoxarifado_item")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_venda_almoxarifado_item: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_venda_almoxarifado_item object.
        /// </summary>
        /// <param name="codi_venda_almoxarifado_item">Initial value of the codi_venda_almoxarifado_item property.</param>
        public static frota_venda_almoxarifado_item Createfrota_venda_almoxarifado_item(global::System.Int32 codi_venda_almoxarifado_item)
        {
            frota_venda_almoxarifado_item frota_venda_almoxarifado_item = new frota_venda_almoxarifado_item();
            frota_venda_almoxarifado_item.codi_venda_almoxarifado_item = codi_venda_almoxarifado_item;
            return frota_venda_almoxarifado_item;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_venda_almoxarifado_item
        {
            get
            {
                return _codi_venda_almoxarifado_item;
            }
            set
            {
                if (_codi_venda_almoxarifado_item != value)
                {
                    ReportPropertyChanging("codi_venda_almoxarifado_item");
                    _codi_venda_almoxarifado_item = StructuralObject.SetValidValue(value, "codi_venda_almoxarifado_item");
                    ReportPropertyChanged("codi_venda_almoxarifado_item");
                }
            }
        }
        private global::System.Int32 _codi_venda_almoxarifado_item;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_venda_almoxarifado
        {
            get
            {
                return _codi_venda_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("codi_venda_almoxarifado");
                _codi_venda_almoxarifado = StructuralObject.SetValidValue(value, "codi_venda_almoxarifado");
                ReportPropertyChanged("codi_venda_almoxarifado");
            }
        }
        private Nullable<global::System.Int32> _codi_venda_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
            }
        }
        private Nullable<global::System.Int32> _codi_peca_reposicao;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                ReportPropertyChanging("qtde_peca");
                _qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
                ReportPropertyChanged("qtde_peca");
            }
        }
        private Nullable<global::System.Decimal> _qtde_peca;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private Nullable<global::System.Decimal> _valo_unitario;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private Nullable<global::System.Decimal> _valo_total;
        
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
