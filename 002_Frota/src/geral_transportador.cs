namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_transportador")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_transportador : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new geral_transportador object.
        /// </summary>
        /// <param name="codi_transportador">Initial value of the codi_transportador property.</param>
        public static geral_transportador Creategeral_transportador(global::System.Int16 codi_transportador)
        {
            geral_transportador geral_transportador = new geral_transportador();
            geral_transportador.codi_transportador = codi_transportador;
            return geral_transportador;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_transportador
        {
            get
            {
                return _codi_transportador;
            }
            set
            {
                if (_codi_transportador != value)
                {
                    Oncodi_transportadorChanging(value);
                    ReportPropertyChanging("codi_transportador");
                    _codi_transportador = StructuralObject.SetValidValue(value, "codi_transportador");
                    ReportPropertyChanged("codi_transportador");
                    Oncodi_transportadorChanged();
                }
            }
        }
        private global::System.Int16 _codi_transportador;
        partial void Oncodi_transportadorChanging(global::System.Int16 value);
        partial void Oncodi_transportadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_transportadora
        {
            get
            {
                return _codi_transportadora;
            }
            set
            {
                Oncodi_transportadoraChanging(value);
                ReportPropertyChanging("codi_transportadora");
                _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                ReportPropertyChanged("codi_transportadora");
                Oncodi_transportadoraChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_transportadora;
        partial void Oncodi_transportadoraChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_transportadoraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_transportador
        {
            get
            {
                return _nome_transportador;
            }
            set
            {
                Onnome_transportadorChanging(value);
                ReportPropertyChanging("nome_transportador");
                _nome_transportador = StructuralObject.SetValidValue(value, true, "nome_transportador");
                ReportPropertyChanged("nome_transportador");
                Onnome_transportadorChanged();
            }
        }
        private global::System.String _nome_transportador;
        partial void Onnome_transportadorChanging(global::System.String value);
        partial void Onnome_transportadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf
        {
            get
            {
                return _nume_cpf;
            }
            set
            {
                Onnume_cpfChanging(value);
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
                Onnume_cpfChanged();
            }
        }
        private global::System.String _nume_cpf;
        partial void Onnume_cpfChanging(global::System.String value);
        partial void Onnume_cpfChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_transportador
        {
            get
            {
                return _ende_transportador;
            }
            set
            {
                Onende_transportadorChanging(value);
                ReportPropertyChanging("ende_transportador");
                _ende_transportador = StructuralObject.SetValidValue(value, true, "ende_transportador");
                ReportPropertyChanged("ende_transportador");
                Onende_transportadorChanged();
            }
        }
        private global::System.String _ende_transportador;
        partial void Onende_transportadorChanging(global::System.String value);
        partial void Onende_transportadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo
        {
            get
            {
                return _plac_veiculo;
            }
            set
            {
                Onplac_veiculoChanging(value);
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
                Onplac_veiculoChanged();
            }
        }
        private global::System.String _plac_veiculo;
        partial void Onplac_veiculoChanging(global::System.String value);
        partial void Onplac_veiculoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_nume
        {
            get
            {
                return _ende_nume;
            }
            set
            {
                Onende_numeChanging(value);
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
                Onende_numeChanged();
            }
        }
        private global::System.String _ende_nume;
        partial void Onende_numeChanging(global::System.String value);
        partial void Onende_numeChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return _ende_bairro;
            }
            set
            {
                Onende_bairroChanging(value);
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
                Onende_bairroChanged();
            }
        }
        private global::System.String _ende_bairro;
        partial void Onende_bairroChanging(global::System.String value);
        partial void Onende_bairroChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta1
        {
            get
            {
                return _plac_carreta1;
            }
            set
            {
                Onplac_carreta1Changing(value);
                ReportPropertyChanging("plac_carreta1");
                _plac_carreta1 = StructuralObject.SetValidValue(value, true, "plac_carreta1");
                ReportPropertyChanged("plac_carreta1");
                Onplac_carreta1Changed();
            }
        }
        private global::System.String _plac_carreta1;
        partial void Onplac_carreta1Changing(global::System.String value);
        partial void Onplac_carreta1Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta2
        {
            get
            {
                return _plac_carreta2;
            }
            set
            {
                Onplac_carreta2Changing(value);
                ReportPropertyChanging("plac_carreta2");
                _plac_carreta2 = StructuralObject.SetValidValue(value, true, "plac_carreta2");
                ReportPropertyChanged("plac_carreta2");
                Onplac_carreta2Changed();
            }
        }
        private global::System.String _plac_carreta2;
        partial void Onplac_carreta2Changing(global::System.String value);
        partial void Onplac_carreta2Changed();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta3
        {
            get
            {
                return _plac_carreta3;
            }
            set
            {
                Onplac_carreta3Changing(value);
                ReportPropertyChanging("plac_carreta3");
                _plac_carreta3 = StructuralObject.SetValidValue(value, true, "plac_carreta3");
                ReportPropertyChanged("plac_carreta3");
                Onplac_carreta3Changed();
            }
        }
        private global::System.String _plac_carreta3;
        partial void Onplac_carreta3Changing(global::System.String value);
        partial void Onplac_carreta3Changed();

        #endregion

        #region Navigation Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_transportadorgeral_transportadora", "geral_transportadora")]
        public geral_transportadora geral_transportadora
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("FrotaModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("FrotaModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_transportadora> geral_transportadoraReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_transportadora>("FrotaModelo.geral_transportadorgeral_transportadora", "geral_transportadora");
            }
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_transportadora>("FrotaModelo.geral_transportadorgeral_transportadora", "geral_transportadora", value);
                }
            }
        }

        #endregion

    }
}
