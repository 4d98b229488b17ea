using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_st_pis_cofins_vigencia")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_st_pis_cofins_vigencia : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_st_pis_cofins_vigencia object.
        /// </summary>
        /// <param name="codi_st_pis_cofins_vigencia">Initial value of the codi_st_pis_cofins_vigencia property.</param>
        /// <param name="data_inicio_vigencia">Initial value of the data_inicio_vigencia property.</param>
        /// <param name="data_final_vigencia">Initial value of the data_final_vigencia property.</param>
        public static fiscal_st_pis_cofins_vigencia Createfiscal_st_pis_cofins_vigencia(global::System.Int32 codi_st_pis_cofins_vigencia, global::System.DateTime data_inicio_vigencia, global::System.DateTime data_final_vigencia)
        {
            fiscal_st_pis_cofins_vigencia fiscal_st_pis_cofins_vigencia = new fiscal_st_pis_cofins_vigencia();
            fiscal_st_pis_cofins_vigencia.codi_st_pis_cofins_vigencia = codi_st_pis_cofins_vigencia;
            fiscal_st_pis_cofins_vigencia.data_inicio_vigencia = data_inicio_vigencia;
            fiscal_st_pis_cofins_vigencia.data_final_vigencia = data_final_vigencia;
            return fiscal_st_pis_cofins_vigencia;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_st_pis_cofins_vigencia
        {
            get
            {
                return _codi_st_pis_cofins_vigencia;
            }
            set
            {
                if (_codi_st_pis_cofins_vigencia != value)
                {
                    this.ReportPropertyChanging("codi_st_pis_cofins_vigencia");
                    _codi_st_pis_cofins_vigencia = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_vigencia");
                    this.ReportPropertyChanged("codi_st_pis_cofins_vigencia");
                }
            }
        }
        private global::System.Int32 _codi_st_pis_cofins_vigencia;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String titu_regra_pis_cofins
        {
            get
            {
                return _titu_regra_pis_cofins;
            }
            set
            {
                this.ReportPropertyChanging("titu_regra_pis_cofins");
                _titu_regra_pis_cofins = StructuralObject.SetValidValue(value, true, "titu_regra_pis_cofins");
                this.ReportPropertyChanged("titu_regra_pis_cofins");
            }
        }
        private global::System.String _titu_regra_pis_cofins;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                this.ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = StructuralObject.SetValidValue(value, "codi_departamento_produto");
                this.ReportPropertyChanged("codi_departamento_produto");
            }
        }
        private Nullable<global::System.Int16> _codi_departamento_produto;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_st_pis_cofins_entrada
        {
            get
            {
                return _codi_st_pis_cofins_entrada;
            }
            set
            {
                this.ReportPropertyChanging("codi_st_pis_cofins_entrada");
                _codi_st_pis_cofins_entrada = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_entrada");
                this.ReportPropertyChanged("codi_st_pis_cofins_entrada");
            }
        }
        private Nullable<global::System.Int16> _codi_st_pis_cofins_entrada;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_st_pis_cofins_saida
        {
            get
            {
                return _codi_st_pis_cofins_saida;
            }
            set
            {
                this.ReportPropertyChanging("codi_st_pis_cofins_saida");
                _codi_st_pis_cofins_saida = StructuralObject.SetValidValue(value, "codi_st_pis_cofins_saida");
                this.ReportPropertyChanged("codi_st_pis_cofins_saida");
            }
        }
        private Nullable<global::System.Int16> _codi_st_pis_cofins_saida;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_natureza_receita_pis_cofins
        {
            get
            {
                return _codi_natureza_receita_pis_cofins;
            }
            set
            {
                this.ReportPropertyChanging("codi_natureza_receita_pis_cofins");
                _codi_natureza_receita_pis_cofins = StructuralObject.SetValidValue(value, "codi_natureza_receita_pis_cofins");
                this.ReportPropertyChanged("codi_natureza_receita_pis_cofins");
            }
        }
        private Nullable<global::System.Int16> _codi_natureza_receita_pis_cofins;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_inicio_vigencia
        {
            get
            {
                return _data_inicio_vigencia;
            }
            set
            {
                this.ReportPropertyChanging("data_inicio_vigencia");
                _data_inicio_vigencia = StructuralObject.SetValidValue(value, "data_inicio_vigencia");
                this.ReportPropertyChanged("data_inicio_vigencia");
            }
        }
        private global::System.DateTime _data_inicio_vigencia;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_final_vigencia
        {
            get
            {
                return _data_final_vigencia;
            }
            set
            {
                this.ReportPropertyChanging("data_final_vigencia");
                _data_final_vigencia = StructuralObject.SetValidValue(value, "data_final_vigencia");
                this.ReportPropertyChanged("data_final_vigencia");
            }
        }
        private global::System.DateTime _data_final_vigencia;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String obse_regra_pis_cofins
        {
            get
            {
                return _obse_regra_pis_cofins;
            }
            set
            {
                this.ReportPropertyChanging("obse_regra_pis_cofins");
                _obse_regra_pis_cofins = StructuralObject.SetValidValue(value, true, "obse_regra_pis_cofins");
                this.ReportPropertyChanged("obse_regra_pis_cofins");
            }
        }
        private global::System.String _obse_regra_pis_cofins;

        #endregion

    }

    #endregion

    
}
