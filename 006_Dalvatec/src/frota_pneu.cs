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
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pneu")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pneu : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_pneu object.
        /// </summary>
        /// <param name="codi_pneu">Initial value of the codi_pneu property.</param>
        public static frota_pneu Createfrota_pneu(global::System.Int16 codi_pneu)
        {
            frota_pneu frota_pneu = new frota_pneu();
            frota_pneu.codi_pneu = codi_pneu;
            return frota_pneu;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_pneu
        {
            get
            {
                return _codi_pneu;
            }
            set
            {
                if (_codi_pneu != value)
                {
                    Oncodi_pneuChanging(value);
                    ReportPropertyChanging("codi_pneu");
                    _codi_pneu = StructuralObject.SetValidValue(value, "codi_pneu");
                    ReportPropertyChanged("codi_pneu");
                    Oncodi_pneuChanged();
                }
            }
        }
        private global::System.Int16 _codi_pneu;
        partial void Oncodi_pneuChanging(global::System.Int16 value);
        partial void Oncodi_pneuChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pneu
        {
            get
            {
                return _nume_pneu;
            }
            set
            {
                Onnume_pneuChanging(value);
                ReportPropertyChanging("nume_pneu");
                _nume_pneu = StructuralObject.SetValidValue(value, true, "nume_pneu");
                ReportPropertyChanged("nume_pneu");
                Onnume_pneuChanged();
            }
        }
        private global::System.String _nume_pneu;
        partial void Onnume_pneuChanging(global::System.String value);
        partial void Onnume_pneuChanged();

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
        public global::System.String nume_medida_pneu
        {
            get
            {
                return _nume_medida_pneu;
            }
            set
            {
                Onnume_medida_pneuChanging(value);
                ReportPropertyChanging("nume_medida_pneu");
                _nume_medida_pneu = StructuralObject.SetValidValue(value, true, "nume_medida_pneu");
                ReportPropertyChanged("nume_medida_pneu");
                Onnume_medida_pneuChanged();
            }
        }
        private global::System.String _nume_medida_pneu;
        partial void Onnume_medida_pneuChanging(global::System.String value);
        partial void Onnume_medida_pneuChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_pneu
        {
            get
            {
                return _mode_pneu;
            }
            set
            {
                Onmode_pneuChanging(value);
                ReportPropertyChanging("mode_pneu");
                _mode_pneu = StructuralObject.SetValidValue(value, true, "mode_pneu");
                ReportPropertyChanged("mode_pneu");
                Onmode_pneuChanged();
            }
        }
        private global::System.String _mode_pneu;
        partial void Onmode_pneuChanging(global::System.String value);
        partial void Onmode_pneuChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_tipo_pneu
        {
            get
            {
                return _codi_tipo_pneu;
            }
            set
            {
                Oncodi_tipo_pneuChanging(value);
                ReportPropertyChanging("codi_tipo_pneu");
                _codi_tipo_pneu = StructuralObject.SetValidValue(value, "codi_tipo_pneu");
                ReportPropertyChanged("codi_tipo_pneu");
                Oncodi_tipo_pneuChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_tipo_pneu;
        partial void Oncodi_tipo_pneuChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_tipo_pneuChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_pneu
        {
            get
            {
                return _stat_pneu;
            }
            set
            {
                Onstat_pneuChanging(value);
                ReportPropertyChanging("stat_pneu");
                _stat_pneu = StructuralObject.SetValidValue(value, true, "stat_pneu");
                ReportPropertyChanged("stat_pneu");
                Onstat_pneuChanged();
            }
        }
        private global::System.String _stat_pneu;
        partial void Onstat_pneuChanging(global::System.String value);
        partial void Onstat_pneuChanged();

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
        public global::System.String nome_usuario_cadastro
        {
            get
            {
                return _nome_usuario_cadastro;
            }
            set
            {
                Onnome_usuario_cadastroChanging(value);
                ReportPropertyChanging("nome_usuario_cadastro");
                _nome_usuario_cadastro = StructuralObject.SetValidValue(value, true, "nome_usuario_cadastro");
                ReportPropertyChanged("nome_usuario_cadastro");
                Onnome_usuario_cadastroChanged();
            }
        }
        private global::System.String _nome_usuario_cadastro;
        partial void Onnome_usuario_cadastroChanging(global::System.String value);
        partial void Onnome_usuario_cadastroChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa_pneu
        {
            get
            {
                return _data_baixa_pneu;
            }
            set
            {
                Ondata_baixa_pneuChanging(value);
                ReportPropertyChanging("data_baixa_pneu");
                _data_baixa_pneu = StructuralObject.SetValidValue(value, "data_baixa_pneu");
                ReportPropertyChanged("data_baixa_pneu");
                Ondata_baixa_pneuChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_baixa_pneu;
        partial void Ondata_baixa_pneuChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_baixa_pneuChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_baixa
        {
            get
            {
                return _nome_usuario_baixa;
            }
            set
            {
                Onnome_usuario_baixaChanging(value);
                ReportPropertyChanging("nome_usuario_baixa");
                _nome_usuario_baixa = StructuralObject.SetValidValue(value, true, "nome_usuario_baixa");
                ReportPropertyChanged("nome_usuario_baixa");
                Onnome_usuario_baixaChanged();
            }
        }
        private global::System.String _nome_usuario_baixa;
        partial void Onnome_usuario_baixaChanging(global::System.String value);
        partial void Onnome_usuario_baixaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pneu
        {
            get
            {
                return _obse_pneu;
            }
            set
            {
                Onobse_pneuChanging(value);
                ReportPropertyChanging("obse_pneu");
                _obse_pneu = StructuralObject.SetValidValue(value, true, "obse_pneu");
                ReportPropertyChanged("obse_pneu");
                Onobse_pneuChanged();
            }
        }
        private global::System.String _obse_pneu;
        partial void Onobse_pneuChanging(global::System.String value);
        partial void Onobse_pneuChanged();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_pneufrota_tipo_pneu", "frota_tipo_pneu")]
        public frota_tipo_pneu frota_tipo_pneu
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_tipo_pneu>("DalvatecModelo.frota_pneufrota_tipo_pneu", "frota_tipo_pneu").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_tipo_pneu>("DalvatecModelo.frota_pneufrota_tipo_pneu", "frota_tipo_pneu").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<frota_tipo_pneu> frota_tipo_pneuReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_tipo_pneu>("DalvatecModelo.frota_pneufrota_tipo_pneu", "frota_tipo_pneu");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_tipo_pneu>("DalvatecModelo.frota_pneufrota_tipo_pneu", "frota_tipo_pneu", value);
                }
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "frota_pneugeral_marca_fabricante", "geral_marca_fabricante")]
        public geral_marca_fabricante geral_marca_fabricante
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_pneugeral_marca_fabricante", "geral_marca_fabricante").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_pneugeral_marca_fabricante", "geral_marca_fabricante").Value = value;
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
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_pneugeral_marca_fabricante", "geral_marca_fabricante");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_marca_fabricante>("DalvatecModelo.frota_pneugeral_marca_fabricante", "geral_marca_fabricante", value);
                }
            }
        }

        #endregion

    }
}
