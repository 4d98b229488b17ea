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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_peca_reposicao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_peca_reposicao : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_peca_reposicao object.
        /// </summary>
        /// <param name="codi_peca_reposicao">Initial value of the codi_peca_reposicao property.</param>
        public static frota_peca_reposicao Createfrota_peca_reposicao(global::System.Int32 codi_peca_reposicao)
        {
            frota_peca_reposicao frota_peca_reposicao = new frota_peca_reposicao();
            frota_peca_reposicao.codi_peca_reposicao = codi_peca_reposicao;
            return frota_peca_reposicao;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                if (_codi_peca_reposicao != value)
                {
                    Oncodi_peca_reposicaoChanging(value);
                    ReportPropertyChanging("codi_peca_reposicao");
                    _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                    ReportPropertyChanged("codi_peca_reposicao");
                    Oncodi_peca_reposicaoChanged();
                }
            }
        }
        private global::System.Int32 _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(global::System.Int32 value);
        partial void Oncodi_peca_reposicaoChanged();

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
        public global::System.String nome_peca_reposicao
        {
            get
            {
                return _nome_peca_reposicao;
            }
            set
            {
                Onnome_peca_reposicaoChanging(value);
                ReportPropertyChanging("nome_peca_reposicao");
                _nome_peca_reposicao = StructuralObject.SetValidValue(value, true, "nome_peca_reposicao");
                ReportPropertyChanged("nome_peca_reposicao");
                Onnome_peca_reposicaoChanged();
            }
        }
        private global::System.String _nome_peca_reposicao;
        partial void Onnome_peca_reposicaoChanging(global::System.String value);
        partial void Onnome_peca_reposicaoChanged();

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
        public Nullable<global::System.Int16> codi_secao_peca
        {
            get
            {
                return _codi_secao_peca;
            }
            set
            {
                Oncodi_secao_pecaChanging(value);
                ReportPropertyChanging("codi_secao_peca");
                _codi_secao_peca = StructuralObject.SetValidValue(value, "codi_secao_peca");
                ReportPropertyChanged("codi_secao_peca");
                Oncodi_secao_pecaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_secao_peca;
        partial void Oncodi_secao_pecaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_secao_pecaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grupo_peca_servico
        {
            get
            {
                return _codi_grupo_peca_servico;
            }
            set
            {
                Oncodi_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("codi_grupo_peca_servico");
                _codi_grupo_peca_servico = StructuralObject.SetValidValue(value, "codi_grupo_peca_servico");
                ReportPropertyChanged("codi_grupo_peca_servico");
                Oncodi_grupo_peca_servicoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_grupo_peca_servico;
        partial void Oncodi_grupo_peca_servicoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_grupo_peca_servicoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_original
        {
            get
            {
                return _nume_original;
            }
            set
            {
                Onnume_originalChanging(value);
                ReportPropertyChanging("nume_original");
                _nume_original = StructuralObject.SetValidValue(value, true, "nume_original");
                ReportPropertyChanged("nume_original");
                Onnume_originalChanged();
            }
        }
        private global::System.String _nume_original;
        partial void Onnume_originalChanging(global::System.String value);
        partial void Onnume_originalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_paralelo
        {
            get
            {
                return _nume_paralelo;
            }
            set
            {
                Onnume_paraleloChanging(value);
                ReportPropertyChanging("nume_paralelo");
                _nume_paralelo = StructuralObject.SetValidValue(value, true, "nume_paralelo");
                ReportPropertyChanged("nume_paralelo");
                Onnume_paraleloChanged();
            }
        }
        private global::System.String _nume_paralelo;
        partial void Onnume_paraleloChanging(global::System.String value);
        partial void Onnume_paraleloChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> esto_minimo_peca
        {
            get
            {
                return _esto_minimo_peca;
            }
            set
            {
                Onesto_minimo_pecaChanging(value);
                ReportPropertyChanging("esto_minimo_peca");
                _esto_minimo_peca = StructuralObject.SetValidValue(value, "esto_minimo_peca");
                ReportPropertyChanged("esto_minimo_peca");
                Onesto_minimo_pecaChanged();
            }
        }
        private Nullable<global::System.Decimal> _esto_minimo_peca;
        partial void Onesto_minimo_pecaChanging(Nullable<global::System.Decimal> value);
        partial void Onesto_minimo_pecaChanged();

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
        public global::System.String apli_peca_reposicao
        {
            get
            {
                return _apli_peca_reposicao;
            }
            set
            {
                Onapli_peca_reposicaoChanging(value);
                ReportPropertyChanging("apli_peca_reposicao");
                _apli_peca_reposicao = StructuralObject.SetValidValue(value, true, "apli_peca_reposicao");
                ReportPropertyChanged("apli_peca_reposicao");
                Onapli_peca_reposicaoChanged();
            }
        }
        private global::System.String _apli_peca_reposicao;
        partial void Onapli_peca_reposicaoChanging(global::System.String value);
        partial void Onapli_peca_reposicaoChanged();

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
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante")]
        public geral_marca_fabricante geral_marca_fabricante
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_peca_reposicaogeral_marca_fabricante", "geral_marca_fabricante", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("DalvatecModelo.frota_peca_reposicaogeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
}
