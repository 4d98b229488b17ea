using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_venda_almoxarifado")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_venda_almoxarifado: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_venda_almoxarifado object.
        /// </summary>
        /// <param name="codi_venda_almoxarifado">Initial value of the codi_venda_almoxarifado property.</param>
        public static frota_venda_almoxarifado Createfrota_venda_almoxarifado(global::System.Int32 codi_venda_almoxarifado)
        {
            frota_venda_almoxarifado frota_venda_almoxarifado = new frota_venda_almoxarifado();
            frota_venda_almoxarifado.codi_venda_almoxarifado = codi_venda_almoxarifado;
            return frota_venda_almoxarifado;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 codi_venda_almoxarifado
        {
            get
            {
                return _codi_venda_almoxarifado;
            }
            set
            {
                if (_codi_venda_almoxarifado != value)
                {
                    ReportPropertyChanging("codi_venda_almoxarifado");
                    _codi_venda_almoxarifado = StructuralObject.SetValidValue(value, "codi_venda_almoxarifado");
                    ReportPropertyChanged("codi_venda_almoxarifado");
                }
            }
        }
        private global::System.Int32 _codi_venda_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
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
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_entregue_por
        {
            get
            {
                return _nome_entregue_por;
            }
            set
            {
                ReportPropertyChanging("nome_entregue_por");
                _nome_entregue_por = StructuralObject.SetValidValue(value, true, "nome_entregue_por");
                ReportPropertyChanged("nome_entregue_por");
            }
        }
        private global::System.String _nome_entregue_por;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_recebido_por
        {
            get
            {
                return _nome_recebido_por;
            }
            set
            {
                ReportPropertyChanging("nome_recebido_por");
                _nome_recebido_por = StructuralObject.SetValidValue(value, true, "nome_recebido_por");
                ReportPropertyChanged("nome_recebido_por");
            }
        }
        private global::System.String _nome_recebido_por;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_venda_almoxarifado
        {
            get
            {
                return _data_venda_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("data_venda_almoxarifado");
                _data_venda_almoxarifado = StructuralObject.SetValidValue(value, "data_venda_almoxarifado");
                ReportPropertyChanged("data_venda_almoxarifado");
            }
        }
        private Nullable<global::System.DateTime> _data_venda_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Decimal> valo_venda_almoxarifado
        {
            get
            {
                return _valo_venda_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("valo_venda_almoxarifado");
                _valo_venda_almoxarifado = StructuralObject.SetValidValue(value, "valo_venda_almoxarifado");
                ReportPropertyChanged("valo_venda_almoxarifado");
            }
        }
        private Nullable<global::System.Decimal> _valo_venda_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String obse_venda_almoxarifado
        {
            get
            {
                return _obse_venda_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("obse_venda_almoxarifado");
                _obse_venda_almoxarifado = StructuralObject.SetValidValue(value, true, "obse_venda_almoxarifado");
                ReportPropertyChanged("obse_venda_almoxarifado");
            }
        }
        private global::System.String _obse_venda_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int16> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
            }
        }
        private Nullable<global::System.Int16> _codi_almoxarifado;

        #endregion

    
    }
}
