namespace Frota
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// IsReference=true makes the data contract serializer write shared objects once and refer back
    /// to them. Vehicles link to collections whose items can point back to the same object, and
    /// without this such cycles would loop during serialization.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_transportadora")]
    public class geral_transportadora : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new geral_transportadora object.
        /// </summary>
        /// <param name="codi_transportadora">Initial value of the codi_transportadora property.</param>
        public static geral_transportadora Creategeral_transportadora(global::System.Int16 codi_transportadora)
        {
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
                // Reassigning the same key is a no-op that raises no notifications. Assigning a
                // new key to an entity that is attached and being tracked raises an exception from
                // change tracking, so to change a carrier's code, create a new entity rather than
                // edit this one.
                if (_codi_transportadora != value)
                {
                    // ReportPropertyChanging must come before the field is written and
                    // ReportPropertyChanged after it. Change tracking reads the old value between
                    // the two calls, so reordering them or writing the field directly bypasses
                    // tracking and the edit is not saved.
                    ReportPropertyChanging("codi_transportadora");
                    _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                    ReportPropertyChanged("codi_transportadora");
                }
            }
        }
        private global::System.Int16 _codi_transportadora;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Non-key setters report a change on every assignment, even when the value is
                // equal. For a tracked entity, assigning the current value still marks
                // codi_empresa as modified.
                ReportPropertyChanging("codi_empresa");
                // For a Nullable Int16, SetValidValue returns the value unchanged, including null.
                // Nothing here checks that the company code refers to an existing company.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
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
                // The true argument marks the string as nullable, so null is stored as is. Passing
                // false would make SetValidValue throw when the value is null. Length and content
                // are not checked here, so the database decides whether an over-long value is
                // rejected when saving.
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
                // Both nume_cpf and nume_cnpj are nullable strings stored as given. Nothing here
                // requires one of them to be filled or checks their format.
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
        public Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return _codi_municipio;
            }
            set
            {
                ReportPropertyChanging("codi_municipio");
                // The municipality code is an Int16 with no relation declared in this class, so
                // its validity is not enforced on the object side.
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private Nullable<global::System.Int16> _codi_municipio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_contribuinte_icms
        {
            get
            {
                return _stat_contribuinte_icms;
            }
            set
            {
                ReportPropertyChanging("stat_contribuinte_icms");
                // A null here means the flag was never filled in. It should not be read as the
                // carrier not being an ICMS taxpayer.
                _stat_contribuinte_icms = StructuralObject.SetValidValue(value, "stat_contribuinte_icms");
                ReportPropertyChanged("stat_contribuinte_icms");
            }
        }
        private Nullable<global::System.Boolean> _stat_contribuinte_icms;
    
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
                // The postal code is stored as text, so formatting characters and leading zeros
                // are kept exactly as entered.
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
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

        #endregion
    }
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_unidade_medida")]
    public class geral_unidade_medida : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new geral_unidade_medida object.
        /// </summary>
        /// <param name="codi_unidade_medida">Initial value of the codi_unidade_medida property.</param>
        public static geral_unidade_medida Creategeral_unidade_medida(global::System.Int16 codi_unidade_medida)
        {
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
                // Same key guard as the other entities. The code is Int16, so valid keys run from
                // -32768 to 32767, and a wider database value cannot be loaded into this property.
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
    
    /// <summary>
    /// The related collections below carry DataMember but also XmlIgnore and SoapIgnore. They
    /// travel with data-contract serialization and are left out of XML and SOAP serialization,
    /// which would otherwise follow the relationships without end.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_veiculo_maquina")]
    public class geral_veiculo_maquina : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new geral_veiculo_maquina object.
        /// </summary>
        /// <param name="codi_veiculo_maquina">Initial value of the codi_veiculo_maquina property.</param>
        /// <param name="codi_centro_custo_padrao">Initial value of the codi_centro_custo_padrao property.</param>
        public static geral_veiculo_maquina Creategeral_veiculo_maquina(global::System.Int16 codi_veiculo_maquina, global::System.Int16 codi_centro_custo_padrao)
        {
            // The key is set before the cost centre, but both setters only store values and report
            // changes, so the order has no effect on the result. The object is not attached to any
            // context here; it is only tracked once something adds it.
            geral_veiculo_maquina geral_veiculo_maquina = new geral_veiculo_maquina();
            geral_veiculo_maquina.codi_veiculo_maquina = codi_veiculo_maquina;
            geral_veiculo_maquina.codi_centro_custo_padrao = codi_centro_custo_padrao;
            return geral_veiculo_maquina;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                // Like the other key setters, this skips the change notifications when the same
                // value is assigned again. On an entity the ObjectContext is tracking, reporting a
                // change to a key member throws, so the guard lets an equal value be reassigned
                // without error. A different value on a tracked entity still throws.
                if (_codi_veiculo_maquina != value)
                {
                    ReportPropertyChanging("codi_veiculo_maquina");
                    _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                    ReportPropertyChanged("codi_veiculo_maquina");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_veiculo_maquina
        {
            get
            {
                return _desc_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("desc_veiculo_maquina");
                _desc_veiculo_maquina = StructuralObject.SetValidValue(value, true, "desc_veiculo_maquina");
                ReportPropertyChanged("desc_veiculo_maquina");
            }
        }
        private global::System.String _desc_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String afab_veiculo_maquina
        {
            get
            {
                return _afab_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("afab_veiculo_maquina");
                _afab_veiculo_maquina = StructuralObject.SetValidValue(value, true, "afab_veiculo_maquina");
                ReportPropertyChanged("afab_veiculo_maquina");
            }
        }
        private global::System.String _afab_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo_maquina
        {
            get
            {
                return _mode_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("mode_veiculo_maquina");
                _mode_veiculo_maquina = StructuralObject.SetValidValue(value, true, "mode_veiculo_maquina");
                ReportPropertyChanged("mode_veiculo_maquina");
            }
        }
        private global::System.String _mode_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie
        {
            get
            {
                return _nume_serie;
            }
            set
            {
                ReportPropertyChanging("nume_serie");
                _nume_serie = StructuralObject.SetValidValue(value, true, "nume_serie");
                ReportPropertyChanged("nume_serie");
            }
        }
        private global::System.String _nume_serie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_veiculo_maquina
        {
            get
            {
                return _tipo_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("tipo_veiculo_maquina");
                _tipo_veiculo_maquina = StructuralObject.SetValidValue(value, true, "tipo_veiculo_maquina");
                ReportPropertyChanged("tipo_veiculo_maquina");
            }
        }
        private global::System.String _tipo_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_combustivel
        {
            get
            {
                return _tipo_combustivel;
            }
            set
            {
                ReportPropertyChanging("tipo_combustivel");
                _tipo_combustivel = StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                ReportPropertyChanged("tipo_combustivel");
            }
        }
        private global::System.String _tipo_combustivel;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_marcador
        {
            get
            {
                return _tipo_marcador;
            }
            set
            {
                ReportPropertyChanging("tipo_marcador");
                _tipo_marcador = StructuralObject.SetValidValue(value, true, "tipo_marcador");
                ReportPropertyChanged("tipo_marcador");
            }
        }
        private global::System.String _tipo_marcador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_veiculo_maquina
        {
            get
            {
                return _obse_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("obse_veiculo_maquina");
                _obse_veiculo_maquina = StructuralObject.SetValidValue(value, true, "obse_veiculo_maquina");
                ReportPropertyChanged("obse_veiculo_maquina");
            }
        }
        private global::System.String _obse_veiculo_maquina;
    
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
                ReportPropertyChanging("plac_veiculo");
                // The plate is stored exactly as given, with no normalisation of case or
                // separators, so searches must match the stored form.
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }
        private global::System.String _plac_veiculo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_veiculo_maquina
        {
            get
            {
                return _stat_veiculo_maquina;
            }
            set
            {
                ReportPropertyChanging("stat_veiculo_maquina");
                // The status is free text and nothing in this class limits it to a fixed set of
                // values.
                _stat_veiculo_maquina = StructuralObject.SetValidValue(value, true, "stat_veiculo_maquina");
                ReportPropertyChanged("stat_veiculo_maquina");
            }
        }
        private global::System.String _stat_veiculo_maquina;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                ReportPropertyChanging("hora_km_atual");
                // This is stored as decimal, so readings keep their fractional part. Null means no
                // reading has been recorded, which is different from a reading of 0.
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
            }
        }
        private Nullable<global::System.Decimal> _hora_km_atual;
    
        /// <summary>
        /// Unlike the other non-key members, this one is declared not nullable, so it is a required
        /// argument of the factory method. An instance built with new and never assigned keeps the
        /// Int16 default of 0, and that 0 is what gets sent on save.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo_padrao
        {
            get
            {
                return _codi_centro_custo_padrao;
            }
            set
            {
                // This setter has no equality guard, unlike the key setters. Assigning the same
                // number still raises both notifications, so a tracked entity is flagged as
                // modified even when nothing changed.
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
            }
        }
        private global::System.Int16 _codi_centro_custo_padrao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_aquisicao
        {
            get
            {
                return _data_aquisicao;
            }
            set
            {
                ReportPropertyChanging("data_aquisicao");
                _data_aquisicao = StructuralObject.SetValidValue(value, "data_aquisicao");
                ReportPropertyChanged("data_aquisicao");
            }
        }
        private Nullable<global::System.DateTime> _data_aquisicao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> valo_aquisicao
        {
            get
            {
                return _valo_aquisicao;
            }
            set
            {
                ReportPropertyChanging("valo_aquisicao");
                // A null purchase value is kept as null rather than 0, so totals over this column
                // have to handle missing values.
                _valo_aquisicao = StructuralObject.SetValidValue(value, "valo_aquisicao");
                ReportPropertyChanged("valo_aquisicao");
            }
        }
        private Nullable<global::System.Decimal> _valo_aquisicao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> vida_util_meses
        {
            get
            {
                return _vida_util_meses;
            }
            set
            {
                ReportPropertyChanging("vida_util_meses");
                // This is an Int16 count of months, so it cannot exceed 32767. Null means no
                // service life has been set.
                _vida_util_meses = StructuralObject.SetValidValue(value, "vida_util_meses");
                ReportPropertyChanged("vida_util_meses");
            }
        }
        private Nullable<global::System.Int16> _vida_util_meses;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_baixa
        {
            get
            {
                return _data_baixa;
            }
            set
            {
                ReportPropertyChanging("data_baixa");
                // This is the retirement date. Null means the record has none, and nothing here
                // checks it against data_aquisicao.
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
            }
        }
        private Nullable<global::System.DateTime> _data_baixa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_motorista_operador
        {
            get
            {
                return _codi_motorista_operador;
            }
            set
            {
                ReportPropertyChanging("codi_motorista_operador");
                // This is only a numeric code. No navigation property is declared for it, so the
                // link to the driver or operator is not loaded through this entity.
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                ReportPropertyChanged("codi_motorista_operador");
            }
        }
        private Nullable<global::System.Int16> _codi_motorista_operador;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam
        {
            get
            {
                return _nume_renavam;
            }
            set
            {
                ReportPropertyChanging("nume_renavam");
                // The vehicle registration number is kept as text so that leading zeros are not
                // lost.
                _nume_renavam = StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
            }
        }
        private global::System.String _nume_renavam;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_maquina_colheitadeira
        {
            get
            {
                return _stat_maquina_colheitadeira;
            }
            set
            {
                ReportPropertyChanging("stat_maquina_colheitadeira");
                // All three flags, this one and stat_aeronave and stat_contribuinte_icms, are
                // nullable booleans. Code reading them must treat null as a third state, not as
                // false.
                _stat_maquina_colheitadeira = StructuralObject.SetValidValue(value, "stat_maquina_colheitadeira");
                ReportPropertyChanged("stat_maquina_colheitadeira");
            }
        }
        private Nullable<global::System.Boolean> _stat_maquina_colheitadeira;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_patrimonio
        {
            get
            {
                return _codi_patrimonio;
            }
            set
            {
                ReportPropertyChanging("codi_patrimonio");
                // The asset code is held as text, so leading zeros and non-digit characters are
                // kept exactly as entered.
                _codi_patrimonio = StructuralObject.SetValidValue(value, true, "codi_patrimonio");
                ReportPropertyChanged("codi_patrimonio");
            }
        }
        private global::System.String _codi_patrimonio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_categoria_imobilizado
        {
            get
            {
                return _codi_categoria_imobilizado;
            }
            set
            {
                ReportPropertyChanging("codi_categoria_imobilizado");
                // This code is nullable and independent of codi_patrimonio, so either one can be
                // set without the other.
                _codi_categoria_imobilizado = StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                ReportPropertyChanged("codi_categoria_imobilizado");
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_imobilizado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Boolean> stat_aeronave
        {
            get
            {
                return _stat_aeronave;
            }
            set
            {
                ReportPropertyChanging("stat_aeronave");
                _stat_aeronave = StructuralObject.SetValidValue(value, "stat_aeronave");
                ReportPropertyChanged("stat_aeronave");
            }
        }
        private Nullable<global::System.Boolean> _stat_aeronave;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_manutencaogeral_veiculo_maquina", "frota_manutencao")]
        public EntityCollection<frota_manutencao> frota_manutencao
        {
            get
            {
                // The relationship name and role string must match the FrotaModelo model exactly.
                // A typo only shows up at run time, when the RelationshipManager cannot find the
                // relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_manutencao>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "frota_manutencao");
            }
            set
            {
                // A null assignment is ignored rather than clearing the collection, so serializers
                // that set every member cannot detach the maintenance records this way. A non-null
                // collection is handed to InitializeRelatedCollection, which attaches an existing
                // collection to this entity, for example after deserialization, instead of copying
                // its items.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_manutencao>("FrotaModelo.frota_manutencaogeral_veiculo_maquina", "frota_manutencao", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_movimentacao_documentogeral_veiculo_maquina", "frota_movimentacao_documento")]
        public EntityCollection<frota_movimentacao_documento> frota_movimentacao_documento
        {
            get
            {
                // The relationship name and role are repeated in the getter and the setter, so a
                // rename has to change both.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_movimentacao_documento>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "frota_movimentacao_documento");
            }
            set
            {
                // Same rule as for maintenance: null leaves the document movements untouched, and
                // only a non-null collection is passed on for initialisation.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_movimentacao_documento>("FrotaModelo.frota_movimentacao_documentogeral_veiculo_maquina", "frota_movimentacao_documento", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_movimentacao_pneugeral_veiculo_maquina", "frota_movimentacao_pneu")]
        public EntityCollection<frota_movimentacao_pneu> frota_movimentacao_pneu
        {
            get
            {
                // The strings name the tyre-movement relationship and its target role. Both must
                // stay in step with the model, or the call fails at run time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_movimentacao_pneu>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "frota_movimentacao_pneu");
            }
            set
            {
                // Same rule as for the other navigation setters: a null tyre-movement collection
                // is ignored.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_movimentacao_pneu>("FrotaModelo.frota_movimentacao_pneugeral_veiculo_maquina", "frota_movimentacao_pneu", value);
                }
            }
        }

        #endregion
    }
}
