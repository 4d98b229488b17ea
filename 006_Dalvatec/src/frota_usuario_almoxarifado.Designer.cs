using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="frota_usuario_almoxarifado")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class frota_usuario_almoxarifado: EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_usuario_almoxarifado object.
        /// </summary>
        /// <param name="codi_usuario_almoxarifado">Initial value of the codi_usuario_almoxarifado property.</param>
        public static frota_usuario_almoxarifado Createfrota_usuario_almoxarifado(global::System.Int16 codi_usuario_almoxarifado)
        {
            frota_usuario_almoxarifado frota_usuario_almoxarifado = new frota_usuario_almoxarifado();
            frota_usuario_almoxarifado.codi_usuario_almoxarifado = codi_usuario_almoxarifado;
            return frota_usuario_almoxarifado;
        }

        #endregion
        #region Primitive Properties
        
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_usuario_almoxarifado
        {
            get
            {
                return _codi_usuario_almoxarifado;
            }
            set
            {
                if (_codi_usuario_almoxarifado != value)
                {
                    ReportPropertyChanging("codi_usuario_almoxarifado");
                    _codi_usuario_almoxarifado = StructuralObject.SetValidValue(value, "codi_usuario_almoxarifado");
                    ReportPropertyChanged("codi_usuario_almoxarifado");
                }
            }
        }
        private global::System.Int16 _codi_usuario_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_usuario_almoxarifado
        {
            get
            {
                return _nome_usuario_almoxarifado;
            }
            set
            {
                ReportPropertyChanging("nome_usuario_almoxarifado");
                _nome_usuario_almoxarifado = StructuralObject.SetValidValue(value, true, "nome_usuario_almoxarifado");
                ReportPropertyChanged("nome_usuario_almoxarifado");
            }
        }
        private global::System.String _nome_usuario_almoxarifado;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                ReportPropertyChanging("data_inicio_atividade");
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                ReportPropertyChanged("data_inicio_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_atividade;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                ReportPropertyChanging("data_final_atividade");
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Boolean> stat_inativo
        {
            get
            {
                return _stat_inativo;
            }
            set
            {
                ReportPropertyChanging("stat_inativo");
                _stat_inativo = StructuralObject.SetValidValue(value, "stat_inativo");
                ReportPropertyChanged("stat_inativo");
            }
        }
        private Nullable<global::System.Boolean> _stat_inativo;
        
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String tipo_usuario
        {
            get
            {
                return _tipo_usuario;
            }
            set
            {
                ReportPropertyChanging("tipo_usuario");
                _tipo_usuario = StructuralObject.SetValidValue(value, true, "tipo_usuario");
                ReportPropertyChanged("tipo_usuario");
            }
        }
        private global::System.String _tipo_usuario;

        #endregion

    
    }
}
