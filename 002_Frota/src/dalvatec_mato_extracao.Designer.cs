using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Frota
{
    #region Entities
    /// <summary>
    /// No Metadoc Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="dalvatec_mato_extracao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class dalvatec_mato_extracao : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new dalvatec_mato_extracao object.
        /// </summary>
        /// <param name="codi_mato_extracao">Initial value of the codi_mato_extracao property.</param>
        public static dalvatec_mato_extracao Createsawer_mato_extracao(global::System.Int16 codi_mato_extracao)
        {
            dalvatec_mato_extracao dalvatec_mato_extracao = new dalvatec_mato_extracao();
            dalvatec_mato_extracao.codi_mato_extracao = codi_mato_extracao;
            return dalvatec_mato_extracao;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_mato_extracao
        {
            get
            {
                return _codi_mato_extracao;
            }
            set
            {
                if (_codi_mato_extracao != value)
                {
                    Oncodi_mato_extracaoChanging(value);
                    ReportPropertyChanging("codi_mato_extracao");
                    _codi_mato_extracao = StructuralObject.SetValidValue(value, "codi_mato_extracao");
                    ReportPropertyChanged("codi_mato_extracao");
                    Oncodi_mato_extracaoChanged();
                }
            }
        }
        private global::System.Int16 _codi_mato_extracao;
        partial void Oncodi_mato_extracaoChanging(global::System.Int16 value);
        partial void Oncodi_mato_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_mato_extracao
        {
            get
            {
                return _nome_mato_extracao;
            }
            set
            {
                Onnome_mato_extracaoChanging(value);
                ReportPropertyChanging("nome_mato_extracao");
                _nome_mato_extracao = StructuralObject.SetValidValue(value, true, "nome_mato_extracao");
                ReportPropertyChanged("nome_mato_extracao");
                Onnome_mato_extracaoChanged();
            }
        }
        private global::System.String _nome_mato_extracao;
        partial void Onnome_mato_extracaoChanging(global::System.String value);
        partial void Onnome_mato_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_frete_metro_cubico
        {
            get
            {
                return _valo_frete_metro_cubico;
            }
            set
            {
                Onvalo_frete_metro_cubicoChanging(value);
                ReportPropertyChanging("valo_frete_metro_cubico");
                _valo_frete_metro_cubico = StructuralObject.SetValidValue(value, "valo_frete_metro_cubico");
                ReportPropertyChanged("valo_frete_metro_cubico");
                Onvalo_frete_metro_cubicoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_frete_metro_cubico;
        partial void Onvalo_frete_metro_cubicoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_frete_metro_cubicoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> dist_km_mato_extracao
        {
            get
            {
                return _dist_km_mato_extracao;
            }
            set
            {
                Ondist_km_mato_extracaoChanging(value);
                ReportPropertyChanging("dist_km_mato_extracao");
                _dist_km_mato_extracao = StructuralObject.SetValidValue(value, "dist_km_mato_extracao");
                ReportPropertyChanged("dist_km_mato_extracao");
                Ondist_km_mato_extracaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _dist_km_mato_extracao;
        partial void Ondist_km_mato_extracaoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Ondist_km_mato_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String loca_mato_extracao
        {
            get
            {
                return _loca_mato_extracao;
            }
            set
            {
                Onloca_mato_extracaoChanging(value);
                ReportPropertyChanging("loca_mato_extracao");
                _loca_mato_extracao = StructuralObject.SetValidValue(value, true, "loca_mato_extracao");
                ReportPropertyChanged("loca_mato_extracao");
                Onloca_mato_extracaoChanged();
            }
        }
        private global::System.String _loca_mato_extracao;
        partial void Onloca_mato_extracaoChanging(global::System.String value);
        partial void Onloca_mato_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_extracao
        {
            get
            {
                return _data_inicio_extracao;
            }
            set
            {
                Ondata_inicio_extracaoChanging(value);
                ReportPropertyChanging("data_inicio_extracao");
                _data_inicio_extracao = StructuralObject.SetValidValue(value, "data_inicio_extracao");
                ReportPropertyChanged("data_inicio_extracao");
                Ondata_inicio_extracaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_extracao;
        partial void Ondata_inicio_extracaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_inicio_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_extracao
        {
            get
            {
                return _data_final_extracao;
            }
            set
            {
                Ondata_final_extracaoChanging(value);
                ReportPropertyChanging("data_final_extracao");
                _data_final_extracao = StructuralObject.SetValidValue(value, "data_final_extracao");
                ReportPropertyChanged("data_final_extracao");
                Ondata_final_extracaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_final_extracao;
        partial void Ondata_final_extracaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_final_extracaoChanged();
        
        /// <summary>
        /// No Metadoc Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_mato_extracao
        {
            get
            {
                return _obse_mato_extracao;
            }
            set
            {
                Onobse_mato_extracaoChanging(value);
                ReportPropertyChanging("obse_mato_extracao");
                _obse_mato_extracao = StructuralObject.SetValidValue(value, true, "obse_mato_extracao");
                ReportPropertyChanged("obse_mato_extracao");
                Onobse_mato_extracaoChanged();
            }
        }
        private global::System.String _obse_mato_extracao;
        partial void Onobse_mato_extracaoChanging(global::System.String value);
        partial void Onobse_mato_extracaoChanged();

        #endregion
    
    }
    
    #endregion
    
    
}
