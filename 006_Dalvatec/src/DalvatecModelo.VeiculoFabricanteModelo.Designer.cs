using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entidades
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_veiculo_fabricante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_veiculo_fabricante : EntityObject
    {
        public static ralritor_veiculo_fabricante Createsupra_veiculo_fabricante(
            global::System.Int16 codi_veiculo_fabricante)
        {
            ralritor_veiculo_fabricante ralritor_veiculo_fabricante = new ralritor_veiculo_fabricante();
            ralritor_veiculo_fabricante.codi_veiculo_fabricante = codi_veiculo_fabricante;
            return ralritor_veiculo_fabricante;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_fabricante
        {
            get
            {
                return this._codi_veiculo_fabricante;
            }
            set
            {
                if ((this._codi_veiculo_fabricante != value))
                {
                    this.ReportPropertyChanging("codi_veiculo_fabricante");
                    this._codi_veiculo_fabricante = StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                    this.ReportPropertyChanged("codi_veiculo_fabricante");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_fabricante;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_fabricante
        {
            get
            {
                return this._nome_fabricante;
            }
            set
            {
                this.ReportPropertyChanging("nome_fabricante");
                this._nome_fabricante = StructuralObject.SetValidValue(value, true, "nome_fabricante");
                this.ReportPropertyChanged("nome_fabricante");
            }
        }
        private global::System.String _nome_fabricante;
    }
    #endregion
    
    #region Entidades
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_veiculo_modelo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_veiculo_modelo : EntityObject
    {
        public static ralritor_veiculo_modelo Createsupra_veiculo_modelo(global::System.Int16 codi_veiculo_modelo)
        {
            ralritor_veiculo_modelo ralritor_veiculo_modelo = new ralritor_veiculo_modelo();
            ralritor_veiculo_modelo.codi_veiculo_modelo = codi_veiculo_modelo;
            return ralritor_veiculo_modelo;
        }
        
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_modelo
        {
            get
            {
                return this._codi_veiculo_modelo;
            }
            set
            {
                if (this._codi_veiculo_modelo != value)
                {
                    this.ReportPropertyChanging("codi_veiculo_modelo");
                    this._codi_veiculo_modelo = StructuralObject.SetValidValue(value, "codi_veiculo_modelo");
                    this.ReportPropertyChanged("codi_veiculo_modelo");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_modelo;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String tipo_veiculo
        {
            get
            {
                return this._tipo_veiculo;
            }
            set
            {
                this.ReportPropertyChanging("tipo_veiculo");
                this._tipo_veiculo = StructuralObject.SetValidValue(value, true, "tipo_veiculo");
                this.ReportPropertyChanged("tipo_veiculo");
            }
        }
        private global::System.String _tipo_veiculo;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_veiculo_fabricante
        {
            get
            {
                return this._codi_veiculo_fabricante;
            }
            set
            {
                this.ReportPropertyChanging("codi_veiculo_fabricante");
                this._codi_veiculo_fabricante = StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                this.ReportPropertyChanged("codi_veiculo_fabricante");
            }
        }
        private Nullable<global::System.Int16> _codi_veiculo_fabricante;

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo
        {
            get
            {
                return this._mode_veiculo;
            }
            set
            {
                this.ReportPropertyChanging("mode_veiculo");
                this._mode_veiculo = StructuralObject.SetValidValue(value, true, "mode_veiculo");
                this.ReportPropertyChanged("mode_veiculo");
            }
        }
        private global::System.String _mode_veiculo;
    }
    #endregion
}
