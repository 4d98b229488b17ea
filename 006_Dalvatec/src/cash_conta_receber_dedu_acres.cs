using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_conta_receber_dedu_acres")]
        [Serializable()]
        [DataContractAttribute(IsReference=true)]
        public partial class cash_conta_receber_dedu_acres : EntityObject
        {
            #region Factory Method
    
            /// <summary>
            /// Create a new cash_conta_receber_dedu_acres object.
            /// </summary>
            /// <param name="codi_conta_receber_dedu_acres">Initial value of the codi_conta_receber_dedu_acres property.</param>
            /// <param name="valo_dedu_acres">Initial value of the valo_dedu_acres property.</param>
            /// <param name="desc_dedu_acres">Initial value of the desc_dedu_acres property.</param>
            /// <param name="tipo_dedu_acres">Initial value of the tipo_dedu_acres property.</param>
            /// <param name="perc_multa">Initial value of the perc_multa property.</param>
            /// <param name="perc_juro_diario">Initial value of the perc_juro_diario property.</param>
            /// <param name="perc_deducao">Initial value of the perc_deducao property.</param>
            public static cash_conta_receber_dedu_acres Createcash_conta_receber_dedu_acres(global::System.Int32 codi_conta_receber_dedu_acres, global::System.Decimal valo_dedu_acres, global::System.String desc_dedu_acres, global::System.String tipo_dedu_acres, global::System.Decimal perc_multa, global::System.Decimal perc_juro_diario, global::System.Decimal perc_deducao)
            {
                cash_conta_receber_dedu_acres cash_conta_receber_dedu_acres = new cash_conta_receber_dedu_acres();
                cash_conta_receber_dedu_acres.codi_conta_receber_dedu_acres = codi_conta_receber_dedu_acres;
                cash_conta_receber_dedu_acres.valo_dedu_acres = valo_dedu_acres;
                cash_conta_receber_dedu_acres.desc_dedu_acres = desc_dedu_acres;
                cash_conta_receber_dedu_acres.tipo_dedu_acres = tipo_dedu_acres;
                cash_conta_receber_dedu_acres.perc_multa = perc_multa;
                cash_conta_receber_dedu_acres.perc_juro_diario = perc_juro_diario;
                cash_conta_receber_dedu_acres.perc_deducao = perc_deducao;
                return cash_conta_receber_dedu_acres;
            }

            #endregion

            #region Primitive Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Int32 codi_conta_receber_dedu_acres
            {
                get
                {
                    return _codi_conta_receber_dedu_acres;
                }
                set
                {
                    if (_codi_conta_receber_dedu_acres != value)
                    {
                        Oncodi_conta_receber_dedu_acresChanging(value);
                        ReportPropertyChanging("codi_conta_receber_dedu_acres");
                        _codi_conta_receber_dedu_acres = StructuralObject.SetValidValue(value, "codi_conta_receber_dedu_acres");
                        ReportPropertyChanged("codi_conta_receber_dedu_acres");
                        Oncodi_conta_receber_dedu_acresChanged();
                    }
                }
            }
            private global::System.Int32 _codi_conta_receber_dedu_acres;
            partial void Oncodi_conta_receber_dedu_acresChanging(global::System.Int32 value);
            partial void Oncodi_conta_receber_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.Int32> codi_conta_receber
            {
                get
                {
                    return _codi_conta_receber;
                }
                set
                {
                    Oncodi_conta_receberChanging(value);
                    ReportPropertyChanging("codi_conta_receber");
                    _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                    ReportPropertyChanged("codi_conta_receber");
                    Oncodi_conta_receberChanged();
                }
            }
            private Nullable<global::System.Int32> _codi_conta_receber;
            partial void Oncodi_conta_receberChanging(Nullable<global::System.Int32> value);
            partial void Oncodi_conta_receberChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public Nullable<global::System.DateTime> data_dedu_acres
            {
                get
                {
                    return _data_dedu_acres;
                }
                set
                {
                    Ondata_dedu_acresChanging(value);
                    ReportPropertyChanging("data_dedu_acres");
                    _data_dedu_acres = StructuralObject.SetValidValue(value, "data_dedu_acres");
                    ReportPropertyChanged("data_dedu_acres");
                    Ondata_dedu_acresChanged();
                }
            }
            private Nullable<global::System.DateTime> _data_dedu_acres;
            partial void Ondata_dedu_acresChanging(Nullable<global::System.DateTime> value);
            partial void Ondata_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal valo_dedu_acres
            {
                get
                {
                    return _valo_dedu_acres;
                }
                set
                {
                    Onvalo_dedu_acresChanging(value);
                    ReportPropertyChanging("valo_dedu_acres");
                    _valo_dedu_acres = StructuralObject.SetValidValue(value, "valo_dedu_acres");
                    ReportPropertyChanged("valo_dedu_acres");
                    Onvalo_dedu_acresChanged();
                }
            }
            private global::System.Decimal _valo_dedu_acres;
            partial void Onvalo_dedu_acresChanging(global::System.Decimal value);
            partial void Onvalo_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String desc_dedu_acres
            {
                get
                {
                    return _desc_dedu_acres;
                }
                set
                {
                    Ondesc_dedu_acresChanging(value);
                    ReportPropertyChanging("desc_dedu_acres");
                    _desc_dedu_acres = StructuralObject.SetValidValue(value, false, "desc_dedu_acres");
                    ReportPropertyChanged("desc_dedu_acres");
                    Ondesc_dedu_acresChanged();
                }
            }
            private global::System.String _desc_dedu_acres;
            partial void Ondesc_dedu_acresChanging(global::System.String value);
            partial void Ondesc_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.String tipo_dedu_acres
            {
                get
                {
                    return _tipo_dedu_acres;
                }
                set
                {
                    Ontipo_dedu_acresChanging(value);
                    ReportPropertyChanging("tipo_dedu_acres");
                    _tipo_dedu_acres = StructuralObject.SetValidValue(value, false, "tipo_dedu_acres");
                    ReportPropertyChanged("tipo_dedu_acres");
                    Ontipo_dedu_acresChanged();
                }
            }
            private global::System.String _tipo_dedu_acres;
            partial void Ontipo_dedu_acresChanging(global::System.String value);
            partial void Ontipo_dedu_acresChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_multa
            {
                get
                {
                    return _perc_multa;
                }
                set
                {
                    Onperc_multaChanging(value);
                    ReportPropertyChanging("perc_multa");
                    _perc_multa = StructuralObject.SetValidValue(value, "perc_multa");
                    ReportPropertyChanged("perc_multa");
                    Onperc_multaChanged();
                }
            }
            private global::System.Decimal _perc_multa;
            partial void Onperc_multaChanging(global::System.Decimal value);
            partial void Onperc_multaChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_juro_diario
            {
                get
                {
                    return _perc_juro_diario;
                }
                set
                {
                    Onperc_juro_diarioChanging(value);
                    ReportPropertyChanging("perc_juro_diario");
                    _perc_juro_diario = StructuralObject.SetValidValue(value, "perc_juro_diario");
                    ReportPropertyChanged("perc_juro_diario");
                    Onperc_juro_diarioChanged();
                }
            }
            private global::System.Decimal _perc_juro_diario;
            partial void Onperc_juro_diarioChanging(global::System.Decimal value);
            partial void Onperc_juro_diarioChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
            [DataMemberAttribute()]
            public global::System.Decimal perc_deducao
            {
                get
                {
                    return _perc_deducao;
                }
                set
                {
                    Onperc_deducaoChanging(value);
                    ReportPropertyChanging("perc_deducao");
                    _perc_deducao = StructuralObject.SetValidValue(value, "perc_deducao");
                    ReportPropertyChanged("perc_deducao");
                    Onperc_deducaoChanged();
                }
            }
            private global::System.Decimal _perc_deducao;
            partial void Onperc_deducaoChanging(global::System.Decimal value);
            partial void Onperc_deducaoChanged();
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
            [DataMemberAttribute()]
            public global::System.String usua_responsavel
            {
                get
                {
                    return _usua_responsavel;
                }
                set
                {
                    Onusua_responsavelChanging(value);
                    ReportPropertyChanging("usua_responsavel");
                    _usua_responsavel = StructuralObject.SetValidValue(value, true, "usua_responsavel");
                    ReportPropertyChanged("usua_responsavel");
                    Onusua_responsavelChanged();
                }
            }
            private global::System.String _usua_responsavel;
            partial void Onusua_responsavelChanging(global::System.String value);
            partial void Onusua_responsavelChanged();

            #endregion

            #region Navigation Properties
        
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [XmlIgnoreAttribute()]
            [SoapIgnoreAttribute()]
            [DataMemberAttribute()]
            [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber")]
            public global::Dalvatec.cash_conta_receber cash_conta_receber
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value;
                }
                set
                {
                    ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber").Value = value;
                }
            }
            /// <summary>
            /// No Metadata Documentation available.
            /// </summary>
            [BrowsableAttribute(false)]
            [DataMemberAttribute()]
            public EntityReference<global::Dalvatec.cash_conta_receber> cash_conta_receberReference
            {
                get
                {
                    return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<global::Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber");
                }
                set
                {
                    if ((value != null))
                    {
                        ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<global::Dalvatec.cash_conta_receber>("DalvatecModelo.cash_conta_recebercash_conta_receber_dedu_acres", "cash_conta_receber", value);
                    }
                }
            }

            #endregion

        }
}
