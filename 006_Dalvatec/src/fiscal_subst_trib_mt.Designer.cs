using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entities

    /// <summary>
    /// No Comments
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "fiscal_subst_trib_mt")]
    [Serializable()]
    [DataContractAttribute(IsReference = true)]
    public class fiscal_subst_trib_mt : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new fiscal_subst_trib_mt object.
        /// </summary>
        /// <param name="codi_subst_trib_mt">Initial value of the codi_subst_trib_mt property.</param>
        /// <param name="stat_inclusao_manual">Initial value of the stat_inclusao_manual property.</param>
        /// <param name="nume_segmento_mercadoria">Initial value of the nume_segmento_mercadoria property.</param>
        /// <param name="perc_mva_ncm_mt">Initial value of the perc_mva_ncm_mt property.</param>
        /// <param name="perc_mva_segmento_mt">Initial value of the perc_mva_segmento_mt property.</param>
        /// <param name="perc_mva_cred_outorgado_mt">Initial value of the perc_mva_cred_outorgado_mt property.</param>
        public static fiscal_subst_trib_mt Createfiscal_subst_trib_mt(global::System.Int16 codi_subst_trib_mt, global::System.Boolean stat_inclusao_manual, global::System.Int16 nume_segmento_mercadoria, global::System.Decimal perc_mva_ncm_mt, global::System.Decimal perc_mva_segmento_mt, global::System.Decimal perc_mva_cred_outorgado_mt)
        {
            fiscal_subst_trib_mt fiscal_subst_trib_mt = new fiscal_subst_trib_mt();
            fiscal_subst_trib_mt.codi_subst_trib_mt = codi_subst_trib_mt;
            fiscal_subst_trib_mt.stat_inclusao_manual = stat_inclusao_manual;
            fiscal_subst_trib_mt.nume_segmento_mercadoria = nume_segmento_mercadoria;
            fiscal_subst_trib_mt.perc_mva_ncm_mt = perc_mva_ncm_mt;
            fiscal_subst_trib_mt.perc_mva_segmento_mt = perc_mva_segmento_mt;
            fiscal_subst_trib_mt.perc_mva_cred_outorgado_mt = perc_mva_cred_outorgado_mt;
            return fiscal_subst_trib_mt;
        }

        #endregion
    
        #region Primitive Properties
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_subst_trib_mt
        {
            get
            {
                return _codi_subst_trib_mt;
            }
            set
            {
                if (_codi_subst_trib_mt != value)
                {
                    ReportPropertyChanging("codi_subst_trib_mt");
                    _codi_subst_trib_mt = StructuralObject.SetValidValue(value, "codi_subst_trib_mt");
                    ReportPropertyChanged("codi_subst_trib_mt");
                }
            }
        }
        private global::System.Int16 _codi_subst_trib_mt;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_ncm
        {
            get
            {
                return _nume_ncm;
            }
            set
            {
                ReportPropertyChanging("nume_ncm");
                _nume_ncm = StructuralObject.SetValidValue(value, true, "nume_ncm");
                ReportPropertyChanged("nume_ncm");
            }
        }
        private global::System.String _nume_ncm;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String desc_subst_trib_mt
        {
            get
            {
                return _desc_subst_trib_mt;
            }
            set
            {
                this.ReportPropertyChanging("desc_subst_trib_mt");
                _desc_subst_trib_mt = StructuralObject.SetValidValue(value, true, "desc_subst_trib_mt");
                this.ReportPropertyChanged("desc_subst_trib_mt");
            }
        }
        private global::System.String _desc_subst_trib_mt;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public global::System.String nume_cest
        {
            get
            {
                return _nume_cest;
            }
            set
            {
                this.ReportPropertyChanging("nume_cest");
                _nume_cest = StructuralObject.SetValidValue(value, true, "nume_cest");
                this.ReportPropertyChanged("nume_cest");
            }
        }
        private global::System.String _nume_cest;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_inclusao_manual
        {
            get
            {
                return _stat_inclusao_manual;
            }
            set
            {
                this.ReportPropertyChanging("stat_inclusao_manual");
                _stat_inclusao_manual = StructuralObject.SetValidValue(value, "stat_inclusao_manual");
                this.ReportPropertyChanged("stat_inclusao_manual");
            }
        }
        private global::System.Boolean _stat_inclusao_manual;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_segmento_mercadoria
        {
            get
            {
                return _nume_segmento_mercadoria;
            }
            set
            {
                this.ReportPropertyChanging("nume_segmento_mercadoria");
                _nume_segmento_mercadoria = StructuralObject.SetValidValue(value, "nume_segmento_mercadoria");
                this.ReportPropertyChanged("nume_segmento_mercadoria");
            }
        }
        private global::System.Int16 _nume_segmento_mercadoria;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_mva_ncm_mt
        {
            get
            {
                return _perc_mva_ncm_mt;
            }
            set
            {
                this.ReportPropertyChanging("perc_mva_ncm_mt");
                _perc_mva_ncm_mt = StructuralObject.SetValidValue(value, "perc_mva_ncm_mt");
                this.ReportPropertyChanged("perc_mva_ncm_mt");
            }
        }
        private global::System.Decimal _perc_mva_ncm_mt;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_mva_segmento_mt
        {
            get
            {
                return _perc_mva_segmento_mt;
            }
            set
            {
                this.ReportPropertyChanging("perc_mva_segmento_mt");
                _perc_mva_segmento_mt = StructuralObject.SetValidValue(value, "perc_mva_segmento_mt");
                this.ReportPropertyChanged("perc_mva_segmento_mt");
            }
        }
        private global::System.Decimal _perc_mva_segmento_mt;
    
        /// <summary>
        /// No Comments
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public global::System.Decimal perc_mva_cred_outorgado_mt
        {
            get
            {
                return _perc_mva_cred_outorgado_mt;
            }
            set
            {
                this.ReportPropertyChanging("perc_mva_cred_outorgado_mt");
                _perc_mva_cred_outorgado_mt = StructuralObject.SetValidValue(value, "perc_mva_cred_outorgado_mt");
                this.ReportPropertyChanged("perc_mva_cred_outorgado_mt");
            }
        }
        private global::System.Decimal _perc_mva_cred_outorgado_mt;
    
        #endregion
    }

    #endregion
}
