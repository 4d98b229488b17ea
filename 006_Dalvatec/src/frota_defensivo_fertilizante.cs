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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_defensivo_fertilizante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_defensivo_fertilizante : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_defensivo_fertilizante">Initial value of the codi_defensivo_fertilizante property.</param>
        public static frota_defensivo_fertilizante Createfrota_defensivo_fertilizante(global::System.Int32 codi_defensivo_fertilizante)
        {
            frota_defensivo_fertilizante frota_defensivo_fertilizante = new frota_defensivo_fertilizante();
            frota_defensivo_fertilizante.codi_defensivo_fertilizante = codi_defensivo_fertilizante;
            return frota_defensivo_fertilizante;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                if (_codi_defensivo_fertilizante != value)
                {
                    Oncodi_defensivo_fertilizanteChanging(value);
                    ReportPropertyChanging("codi_defensivo_fertilizante");
                    _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                    ReportPropertyChanged("codi_defensivo_fertilizante");
                    Oncodi_defensivo_fertilizanteChanged();
                }
            }
        }
        private global::System.Int32 _codi_defensivo_fertilizante;
        partial void Oncodi_defensivo_fertilizanteChanging(global::System.Int32 value);
        partial void Oncodi_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 codi_barras
        {
            get
            {
                return _codi_barras;
            }
            set
            {
                Oncodi_barrasChanging(value);
                ReportPropertyChanging("codi_barras");
                _codi_barras = StructuralObject.SetValidValue(value, "codi_barras");
                ReportPropertyChanged("codi_barras");
                Oncodi_barrasChanged();
            }
        }
        private global::System.Int64 _codi_barras;
        partial void Oncodi_barrasChanging(global::System.Int64 value);
        partial void Oncodi_barrasChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_defensivo_fertilizante
        {
            get
            {
                return _nome_defensivo_fertilizante;
            }
            set
            {
                Onnome_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("nome_defensivo_fertilizante");
                _nome_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "nome_defensivo_fertilizante");
                ReportPropertyChanged("nome_defensivo_fertilizante");
                Onnome_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _nome_defensivo_fertilizante;
        partial void Onnome_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onnome_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                Oncodi_marca_fabricanteChanging(value);
                ReportPropertyChanging("codi_marca_fabricante");
                _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                ReportPropertyChanged("codi_marca_fabricante");
                Oncodi_marca_fabricanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_marca_fabricante;
        partial void Oncodi_marca_fabricanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_marca_fabricanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String refe_fabricante
        {
            get
            {
                return _refe_fabricante;
            }
            set
            {
                Onrefe_fabricanteChanging(value);
                ReportPropertyChanging("refe_fabricante");
                _refe_fabricante = StructuralObject.SetValidValue(value, true, "refe_fabricante");
                ReportPropertyChanged("refe_fabricante");
                Onrefe_fabricanteChanged();
            }
        }
        private global::System.String _refe_fabricante;
        partial void Onrefe_fabricanteChanging(global::System.String value);
        partial void Onrefe_fabricanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grupo_defensivo_fertilizante
        {
            get
            {
                return _codi_grupo_defensivo_fertilizante;
            }
            set
            {
                Oncodi_grupo_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("codi_grupo_defensivo_fertilizante");
                _codi_grupo_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_grupo_defensivo_fertilizante");
                ReportPropertyChanged("codi_grupo_defensivo_fertilizante");
                Oncodi_grupo_defensivo_fertilizanteChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_grupo_defensivo_fertilizante;
        partial void Oncodi_grupo_defensivo_fertilizanteChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_grupo_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_secao_estoque
        {
            get
            {
                return _codi_secao_estoque;
            }
            set
            {
                Oncodi_secao_estoqueChanging(value);
                ReportPropertyChanging("codi_secao_estoque");
                _codi_secao_estoque = StructuralObject.SetValidValue(value, "codi_secao_estoque");
                ReportPropertyChanged("codi_secao_estoque");
                Oncodi_secao_estoqueChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_secao_estoque;
        partial void Oncodi_secao_estoqueChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_secao_estoqueChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> esto_minimo
        {
            get
            {
                return _esto_minimo;
            }
            set
            {
                Onesto_minimoChanging(value);
                ReportPropertyChanging("esto_minimo");
                _esto_minimo = StructuralObject.SetValidValue(value, "esto_minimo");
                ReportPropertyChanged("esto_minimo");
                Onesto_minimoChanged();
            }
        }
        private Nullable<global::System.Decimal> _esto_minimo;
        partial void Onesto_minimoChanging(Nullable<global::System.Decimal> value);
        partial void Onesto_minimoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> esto_atual
        {
            get
            {
                return _esto_atual;
            }
            set
            {
                Onesto_atualChanging(value);
                ReportPropertyChanging("esto_atual");
                _esto_atual = StructuralObject.SetValidValue(value, "esto_atual");
                ReportPropertyChanged("esto_atual");
                Onesto_atualChanged();
            }
        }
        private Nullable<global::System.Decimal> _esto_atual;
        partial void Onesto_atualChanging(Nullable<global::System.Decimal> value);
        partial void Onesto_atualChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> prec_ultima_compra
        {
            get
            {
                return _prec_ultima_compra;
            }
            set
            {
                Onprec_ultima_compraChanging(value);
                ReportPropertyChanging("prec_ultima_compra");
                _prec_ultima_compra = StructuralObject.SetValidValue(value, "prec_ultima_compra");
                ReportPropertyChanged("prec_ultima_compra");
                Onprec_ultima_compraChanged();
            }
        }
        private Nullable<global::System.Decimal> _prec_ultima_compra;
        partial void Onprec_ultima_compraChanging(Nullable<global::System.Decimal> value);
        partial void Onprec_ultima_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> cust_medio_atual
        {
            get
            {
                return _cust_medio_atual;
            }
            set
            {
                Oncust_medio_atualChanging(value);
                ReportPropertyChanging("cust_medio_atual");
                _cust_medio_atual = StructuralObject.SetValidValue(value, "cust_medio_atual");
                ReportPropertyChanged("cust_medio_atual");
                Oncust_medio_atualChanged();
            }
        }
        private Nullable<global::System.Decimal> _cust_medio_atual;
        partial void Oncust_medio_atualChanging(Nullable<global::System.Decimal> value);
        partial void Oncust_medio_atualChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String form_defensivo_fertilizante
        {
            get
            {
                return _form_defensivo_fertilizante;
            }
            set
            {
                Onform_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("form_defensivo_fertilizante");
                _form_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "form_defensivo_fertilizante");
                ReportPropertyChanged("form_defensivo_fertilizante");
                Onform_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _form_defensivo_fertilizante;
        partial void Onform_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onform_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String apli_defensivo_fertilizante
        {
            get
            {
                return _apli_defensivo_fertilizante;
            }
            set
            {
                Onapli_defensivo_fertilizanteChanging(value);
                ReportPropertyChanging("apli_defensivo_fertilizante");
                _apli_defensivo_fertilizante = StructuralObject.SetValidValue(value, true, "apli_defensivo_fertilizante");
                ReportPropertyChanged("apli_defensivo_fertilizante");
                Onapli_defensivo_fertilizanteChanged();
            }
        }
        private global::System.String _apli_defensivo_fertilizante;
        partial void Onapli_defensivo_fertilizanteChanging(global::System.String value);
        partial void Onapli_defensivo_fertilizanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_cadastro
        {
            get
            {
                return _data_cadastro;
            }
            set
            {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa_cadastro
        {
            get
            {
                return _data_baixa_cadastro;
            }
            set
            {
                Ondata_baixa_cadastroChanging(value);
                ReportPropertyChanging("data_baixa_cadastro");
                _data_baixa_cadastro = StructuralObject.SetValidValue(value, "data_baixa_cadastro");
                ReportPropertyChanged("data_baixa_cadastro");
                Ondata_baixa_cadastroChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_baixa_cadastro;
        partial void Ondata_baixa_cadastroChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_baixa_cadastroChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante")]
        public geral_marca_fabricante geral_marca_fabricante
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_marca_fabricante> geral_marca_fabricanteReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_defensivo_fertilizantegeral_marca_fabricante", "geral_marca_fabricante", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_defensivo_fertilizantegeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
}
