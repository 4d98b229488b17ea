using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Titanium
{
    #region Entities
    /// <summary>
    /// Entity mapped to the carrier table; every property setter reports changes so the object
    /// context can build the update on save.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_transportadora")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_transportadora : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new geral_transportadora object.
        /// </summary>
        /// <param name="codi_transportadora">Initial value of the codi_transportadora property.</param>
        public static geral_transportadora Creategeral_transportadora(global::System.Int16 codi_transportadora)
        {
            // The factory sets only the key, because it is the only non-nullable scalar; every
            // other property starts as null.
            geral_transportadora geral_transportadora = new geral_transportadora();
            geral_transportadora.codi_transportadora = codi_transportadora;
            return geral_transportadora;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_transportadora
        {
            get
            {
                return _codi_transportadora;
            }
            set
            {
                if (_codi_transportadora != value)
                {
                    // The key setter only reports a change when the value actually differs; Entity
                    // Framework rejects modifying a key on a tracked entity, so assigning the same
                    // value again must stay a no-op to avoid that error.
                    ReportPropertyChanging("codi_transportadora");
                    // SetValidValue for a non-nullable Int16 cannot reject anything, but keeping
                    // the same call shape as the other setters keeps change tracking consistent.
                    _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                    ReportPropertyChanged("codi_transportadora");
                }
            }
        }
        private global::System.Int16 _codi_transportadora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Non-key setters report a change even when the new value equals the old one, so
                // assigning the same value still marks the property modified and it will be
                // written on the next save.
                ReportPropertyChanging("codi_empresa");
                // Null is a valid value here and means the carrier has no company set; the
                // attribute marks the column nullable.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_transportadora
        {
            get
            {
                return _nome_transportadora;
            }
            set
            {
                ReportPropertyChanging("nome_transportadora");
                // The true argument allows null, matching IsNullable=true in the attribute;
                // passing false would make assigning null throw.
                _nome_transportadora = StructuralObject.SetValidValue(value, true, "nome_transportadora");
                ReportPropertyChanged("nome_transportadora");
            }
        }
        private global::System.String _nome_transportadora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_transportadora
        {
            get
            {
                return _tipo_transportadora;
            }
            set
            {
                ReportPropertyChanging("tipo_transportadora");
                _tipo_transportadora = StructuralObject.SetValidValue(value, true, "tipo_transportadora");
                ReportPropertyChanged("tipo_transportadora");
            }
        }
        private global::System.String _tipo_transportadora;
    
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
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
            }
        }
        private global::System.String _nume_cpf;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj
        {
            get
            {
                return _nume_cnpj;
            }
            set
            {
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
            }
        }
        private global::System.String _nume_cnpj;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_transportadora
        {
            get
            {
                return _ende_transportadora;
            }
            set
            {
                ReportPropertyChanging("ende_transportadora");
                _ende_transportadora = StructuralObject.SetValidValue(value, true, "ende_transportadora");
                ReportPropertyChanged("ende_transportadora");
            }
        }
        private global::System.String _ende_transportadora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                ReportPropertyChanging("codi_municipio");
                // This is the scalar column paired with the sistema_municipio navigation property;
                // when both are set on a tracked entity they should agree, or the relationship and
                // the column can disagree at save time.
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_primario
        {
            get
            {
                return _fone_primario;
            }
            set
            {
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
            }
        }
        private global::System.String _fone_primario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_secundario
        {
            get
            {
                return _fone_secundario;
            }
            set
            {
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
            }
        }
        private global::System.String _fone_secundario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_celular
        {
            get
            {
                return _fone_celular;
            }
            set
            {
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        private global::System.String _fone_celular;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_transportadora
        {
            get
            {
                return _obse_transportadora;
            }
            set
            {
                ReportPropertyChanging("obse_transportadora");
                _obse_transportadora = StructuralObject.SetValidValue(value, true, "obse_transportadora");
                ReportPropertyChanged("obse_transportadora");
            }
        }
        private global::System.String _obse_transportadora;
    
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
                ReportPropertyChanging("ende_nume");
                _ende_nume = StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private global::System.String _ende_nume;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return _ende_complemento;
            }
            set
            {
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_complemento;
    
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
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.String _ende_bairro;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return _ende_cep;
            }
            set
            {
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_contribuinte_icms
        {
            get
            {
                return _stat_contribuinte_icms;
            }
            set
            {
                ReportPropertyChanging("stat_contribuinte_icms");
                // A null value here means the tax status is unknown, which is different from
                // false.
                _stat_contribuinte_icms = StructuralObject.SetValidValue(value, "stat_contribuinte_icms");
                ReportPropertyChanged("stat_contribuinte_icms");
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_contribuinte_icms;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_inscricao_estadual
        {
            get
            {
                return _nume_inscricao_estadual;
            }
            set
            {
                ReportPropertyChanging("nume_inscricao_estadual");
                _nume_inscricao_estadual = StructuralObject.SetValidValue(value, true, "nume_inscricao_estadual");
                ReportPropertyChanged("nume_inscricao_estadual");
            }
        }
        private global::System.String _nume_inscricao_estadual;

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// The relationship and role names here must match the model exactly; a mismatch only shows
        /// up at runtime when the property is first used.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_transportadorasistema_municipio", "sistema_municipio")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public sistema_municipio sistema_municipio
        {
            get
            {
                // Reading Value returns null when the related municipality has not been loaded or
                // attached, not only when none exists; load it through sistema_municipioReference
                // first if it is needed.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_transportadorasistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_transportadorasistema_municipio", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// Hidden from property grids because it exposes the relationship plumbing rather than a
        /// value to edit.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("TitaniumModelo.geral_transportadorasistema_municipio", "sistema_municipio");
            }
            set
            {
                // A null assignment is ignored so that serializers which call the setter with null
                // do not wipe the relationship reference; InitializeRelatedReference only accepts
                // a reference that is not yet tied to another owner.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("TitaniumModelo.geral_transportadorasistema_municipio", "sistema_municipio", value);
                }
            }
        }
        /// <summary>
        /// The relationship name joins both entity names, so renaming either entity in the model
        /// changes this string as well.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("TitaniumModelo", "geral_transportadorgeral_transportadora", "geral_transportador")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public EntityCollection<geral_transportador> geral_transportador
        {
            get
            {
                // Returns the live collection owned by the relationship manager, empty until
                // related records are loaded or added; adding or removing items changes the
                // relationship that gets saved.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<geral_transportador>("TitaniumModelo.geral_transportadorgeral_transportadora", "geral_transportador");
            }
            set
            {
                // Like the reference setter, this exists for deserialization; null is skipped and
                // an initialized collection cannot be replaced afterwards.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<geral_transportador>("TitaniumModelo.geral_transportadorgeral_transportadora", "geral_transportador", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// Entity mapped to the unit of measure table; like the carrier, changes are tracked per
    /// property through the report calls.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_unidade_medida")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class geral_unidade_medida : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new geral_unidade_medida object.
        /// </summary>
        /// <param name="codi_unidade_medida">Initial value of the codi_unidade_medida property.</param>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida)
        {
            // Only the key is required; the code and description stay null until they are
            // assigned.
            geral_unidade_medida geral_unidade_medida = new geral_unidade_medida();
            geral_unidade_medida.codi_unidade_medida = codi_unidade_medida;
            return geral_unidade_medida;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                // Same guard as the carrier key: resetting an unchanged key must not raise a
                // modification.
                if (_codi_unidade_medida != value)
                {
                    ReportPropertyChanging("codi_unidade_medida");
                    _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                    ReportPropertyChanged("codi_unidade_medida");
                }
            }
        }
        private global::System.Int16 _codi_unidade_medida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String unid_medida
        {
            get
            {
                return _unid_medida;
            }
            set
            {
                ReportPropertyChanging("unid_medida");
                _unid_medida = StructuralObject.SetValidValue(value, true, "unid_medida");
                ReportPropertyChanged("unid_medida");
            }
        }
        private global::System.String _unid_medida;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_unidade_medida
        {
            get
            {
                return _desc_unidade_medida;
            }
            set
            {
                ReportPropertyChanging("desc_unidade_medida");
                _desc_unidade_medida = StructuralObject.SetValidValue(value, true, "desc_unidade_medida");
                ReportPropertyChanged("desc_unidade_medida");
            }
        }
        private global::System.String _desc_unidade_medida;

        #endregion
    }

    #endregion
}
