using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc information is available for this Entity.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_departamento_setor")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class geral_departamento_setor : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_departamento_setor object.
        /// </summary>
        /// <param name="codi_departamento_setor">Initial value of the codi_departamento_setor property.</param>
        /// <param name="nume_conta_salario_base">Initial value of the nume_conta_salario_base property.</param>
        /// <param name="nume_conta_outros_proventos">Initial value of the nume_conta_outros_proventos property.</param>
        /// <param name="nume_conta_pro_labore">Initial value of the nume_conta_pro_labore property.</param>
        /// <param name="nume_conta_salario_familia">Initial value of the nume_conta_salario_familia property.</param>
        /// <param name="nume_conta_ferias">Initial value of the nume_conta_ferias property.</param>
        /// <param name="nume_conta_decimo_terceiro">Initial value of the nume_conta_decimo_terceiro property.</param>
        public static geral_departamento_setor Creategeral_departamento_setor(global::System.Int16 codi_departamento_setor, global::System.Int32 nume_conta_salario_base, global::System.Int32 nume_conta_outros_proventos, global::System.Int16 nume_conta_pro_labore, global::System.Int32 nume_conta_salario_familia, global::System.Int32 nume_conta_ferias, global::System.Int32 nume_conta_decimo_terceiro)
        {
            geral_departamento_setor geral_departamento_setor = new geral_departamento_setor();
            geral_departamento_setor.codi_departamento_setor = codi_departamento_setor;
            geral_departamento_setor.nume_conta_salario_base = nume_conta_salario_base;
            geral_departamento_setor.nume_conta_outros_proventos = nume_conta_outros_proventos;
            geral_departamento_setor.nume_conta_pro_labore = nume_conta_pro_labore;
            geral_departamento_setor.nume_conta_salario_familia = nume_conta_salario_familia;
            geral_departamento_setor.nume_conta_ferias = nume_conta_ferias;
            geral_departamento_setor.nume_conta_decimo_terceiro = nume_conta_decimo_terceiro;
            return geral_departamento_setor;
        }
        /// <summary>
        /// There are no comments for Property codi_departamento_setor in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_departamento_setor
        {
            get
            {
                return _codi_departamento_setor;
            }
            set
            {
                if (_codi_departamento_setor != value)
                {
                    OncodidepartamentosetorChanging(value);
                    ReportPropertyChanging("codi_departamento_setor");
                    _codi_departamento_setor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_setor");
                    ReportPropertyChanged("codi_departamento_setor");
                    OncodidepartamentosetorChanged();
                }
            }
        }
        private global::System.Int16 _codi_departamento_setor;
        partial void OncodidepartamentosetorChanging(global::System.Int16 value);
        partial void OncodidepartamentosetorChanged();

        /// <summary>
        /// There are no comments for Property nome_departamento_setor in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_departamento_setor
        {
            get
            {
                return _nome_departamento_setor;
            }
            set
            {
                OnNome_departamento_setorChanging(value);
                ReportPropertyChanging("nome_departamento_setor");
                _nome_departamento_setor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_departamento_setor");
                ReportPropertyChanged("nome_departamento_setor");
                OnNome_departamento_setorChanged();
            }
        }
        private global::System.String _nome_departamento_setor;
        partial void OnNome_departamento_setorChanging(global::System.String value);
        partial void OnNome_departamento_setorChanged();

        /// <summary>
        /// There are no comments for Property codi_conta_operacional in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_conta_operacional
        {
            get
            {
                return _codi_conta_operacional;
            }
            set
            {
                OnCodi_conta_operacionalChanging(value);
                ReportPropertyChanging("codi_conta_operacional");
                _codi_conta_operacional = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_conta_operacional");
                ReportPropertyChanged("codi_conta_operacional");
                OnCodi_conta_operacionalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_conta_operacional;
        partial void OnCodi_conta_operacionalChanging(global::System.Nullable<global::System.Int16> value);
        partial void OnCodi_conta_operacionalChanged();

        /// <summary>
        /// There are no comments for Property codi_centro_custo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_centro_custo
        {
            get
            {
                return _codi_centro_custo;
            }
            set
            {
                OncodicentrocustoChanging(value);
                ReportPropertyChanging("codi_centro_custo");
                _codi_centro_custo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_centro_custo");
                ReportPropertyChanged("codi_centro_custo");
                OncodicentrocustoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_centro_custo;
        partial void OncodicentrocustoChanging(global::System.Nullable<global::System.Int16> value);
        partial void OncodicentrocustoChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_salario_base in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_salario_base
        {
            get
            {
                return _nume_conta_salario_base;
            }
            set
            {
                Onnume_conta_salario_baseChanging(value);
                ReportPropertyChanging("nume_conta_salario_base");
                _nume_conta_salario_base = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_salario_base");
                ReportPropertyChanged("nume_conta_salario_base");
                Onnume_conta_salario_baseChanged();
            }
        }
        private global::System.Int32 _nume_conta_salario_base;
        partial void Onnume_conta_salario_baseChanging(global::System.Int32 value);
        partial void Onnume_conta_salario_baseChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_outros_proventos in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_outros_proventos
        {
            get
            {
                return _nume_conta_outros_proventos;
            }
            set
            {
                Onnume_conta_outros_proventosChanging(value);
                ReportPropertyChanging("nume_conta_outros_proventos");
                _nume_conta_outros_proventos = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_outros_proventos");
                ReportPropertyChanged("nume_conta_outros_proventos");
                Onnume_conta_outros_proventosChanged();
            }
        }
        private global::System.Int32 _nume_conta_outros_proventos;
        partial void Onnume_conta_outros_proventosChanging(global::System.Int32 value);
        partial void Onnume_conta_outros_proventosChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_pro_labore in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_conta_pro_labore
        {
            get
            {
                return _nume_conta_pro_labore;
            }
            set
            {
                Onnume_conta_pro_laboreChanging(value);
                ReportPropertyChanging("nume_conta_pro_labore");
                _nume_conta_pro_labore = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_pro_labore");
                ReportPropertyChanged("nume_conta_pro_labore");
                Onnume_conta_pro_laboreChanged();
            }
        }
        private global::System.Int16 _nume_conta_pro_labore;
        partial void Onnume_conta_pro_laboreChanging(global::System.Int16 value);
        partial void Onnume_conta_pro_laboreChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_salario_familia in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_salario_familia
        {
            get
            {
                return _nume_conta_salario_familia;
            }
            set
            {
                Onnume_conta_salario_familiaChanging(value);
                ReportPropertyChanging("nume_conta_salario_familia");
                _nume_conta_salario_familia = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_salario_familia");
                ReportPropertyChanged("nume_conta_salario_familia");
                Onnume_conta_salario_familiaChanged();
            }
        }
        private global::System.Int32 _nume_conta_salario_familia;
        partial void Onnume_conta_salario_familiaChanging(global::System.Int32 value);
        partial void Onnume_conta_salario_familiaChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_ferias in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_ferias
        {
            get
            {
                return _nume_conta_ferias;
            }
            set
            {
                Onnume_conta_feriasChanging(value);
                ReportPropertyChanging("nume_conta_ferias");
                _nume_conta_ferias = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_ferias");
                ReportPropertyChanged("nume_conta_ferias");
                Onnume_conta_feriasChanged();
            }
        }
        private global::System.Int32 _nume_conta_ferias;
        partial void Onnume_conta_feriasChanging(global::System.Int32 value);
        partial void Onnume_conta_feriasChanged();

        /// <summary>
        /// There are no comments for Property nume_conta_decimo_terceiro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_conta_decimo_terceiro
        {
            get
            {
                return _nume_conta_decimo_terceiro;
            }
            set
            {
                Onnume_conta_decimo_terceiroChanging(value);
                ReportPropertyChanging("nume_conta_decimo_terceiro");
                _nume_conta_decimo_terceiro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_conta_decimo_terceiro");
                ReportPropertyChanged("nume_conta_decimo_terceiro");
                Onnume_conta_decimo_terceiroChanged();
            }
        }
        private global::System.Int32 _nume_conta_decimo_terceiro;
        partial void Onnume_conta_decimo_terceiroChanging(global::System.Int32 value);
        partial void Onnume_conta_decimo_terceiroChanged();

        /// <summary>
        /// No Metadoc information is available for the navigation property  cash_centro_custo.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_departamento_setorcash_centro_custo", "cash_centro_custo")]
        public cash_centro_custo cash_centro_custo
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.geral_departamento_setorcash_centro_custo", "cash_centro_custo").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.geral_departamento_setorcash_centro_custo", "cash_centro_custo").Value = value;
            }
        }
        /// <summary>
        /// No Metadoc information is available for the navigation property  cash_centro_custo.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<cash_centro_custo> cash_centro_custoReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_centro_custo>("DalvatecModelo.geral_departamento_setorcash_centro_custo", "cash_centro_custo");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_centro_custo>("DalvatecModelo.geral_departamento_setorcash_centro_custo", "cash_centro_custo", value);
                }
            }
        }
    }
}
