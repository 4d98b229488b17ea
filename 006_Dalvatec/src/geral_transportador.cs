using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// There are no comments for Dalvatec.geral_transportador in the schema.
    /// </summary>
    /// <KeyProperties>
    /// codi_transportador
    /// </KeyProperties>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_transportador")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class geral_transportador : global::System.Data.Objects.DataClasses.EntityObject {
        /// <summary>
        /// Create a new geral_transportador object.
        /// </summary>
        /// <param name="codi_transportador">Initial value of the codi_transportador property.</param>
        /// <param name="tara_veiculo">Initial value of the tara_veiculo property.</param>
        /// <param name="capa_carga_kg_veiculo">Initial value of the capa_carga_kg_veiculo property.</param>
        /// <param name="capa_carga_m3_veiculo">Initial value of the capa_carga_m3_veiculo property.</param>
        /// <param name="tara_carreta1">Initial value of the tara_carreta1 property.</param>
        /// <param name="capa_carga_kg_carreta1">Initial value of the capa_carga_kg_carreta1 property.</param>
        /// <param name="capa_carga_m3_carreta1">Initial value of the capa_carga_m3_carreta1 property.</param>
        /// <param name="tara_carreta2">Initial value of the tara_carreta2 property.</param>
        /// <param name="capa_carga_kg_carreta2">Initial value of the capa_carga_kg_carreta2 property.</param>
        /// <param name="capa_carga_m3_carreta2">Initial value of the capa_carga_m3_carreta2 property.</param>
        /// <param name="tara_carreta3">Initial value of the tara_carreta3 property.</param>
        /// <param name="capa_carga_kg_carreta3">Initial value of the capa_carga_kg_carreta3 property.</param>
        /// <param name="capa_carga_m3_carreta3">Initial value of the capa_carga_m3_carreta3 property.</param>
        public static geral_transportador Creategeral_transportador(global::System.Int16 codi_transportador, global::System.Int32 tara_veiculo, global::System.Int32 capa_carga_kg_veiculo, global::System.Decimal capa_carga_m3_veiculo, global::System.Int32 tara_carreta1, global::System.Int32 capa_carga_kg_carreta1, global::System.Decimal capa_carga_m3_carreta1, global::System.Int32 tara_carreta2, global::System.Int32 capa_carga_kg_carreta2, global::System.Decimal capa_carga_m3_carreta2, global::System.Int32 tara_carreta3, global::System.Int32 capa_carga_kg_carreta3, global::System.Decimal capa_carga_m3_carreta3) {
            geral_transportador geral_transportador = new geral_transportador();
            geral_transportador.codi_transportador = codi_transportador;
            geral_transportador.tara_veiculo = tara_veiculo;
            geral_transportador.capa_carga_kg_veiculo = capa_carga_kg_veiculo;
            geral_transportador.capa_carga_m3_veiculo = capa_carga_m3_veiculo;
            geral_transportador.tara_carreta1 = tara_carreta1;
            geral_transportador.capa_carga_kg_carreta1 = capa_carga_kg_carreta1;
            geral_transportador.capa_carga_m3_carreta1 = capa_carga_m3_carreta1;
            geral_transportador.tara_carreta2 = tara_carreta2;
            geral_transportador.capa_carga_kg_carreta2 = capa_carga_kg_carreta2;
            geral_transportador.capa_carga_m3_carreta2 = capa_carga_m3_carreta2;
            geral_transportador.tara_carreta3 = tara_carreta3;
            geral_transportador.capa_carga_kg_carreta3 = capa_carga_kg_carreta3;
            geral_transportador.capa_carga_m3_carreta3 = capa_carga_m3_carreta3;
            return geral_transportador;
        }
        /// <summary>
        /// There are no comments for Property codi_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_transportador {
            get {
                return _codi_transportador;
            }
            set {
                if (_codi_transportador != value) {
                    ReportPropertyChanging("codi_transportador");
                    _codi_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportador");
                    ReportPropertyChanged("codi_transportador");
                }
            }
        }
        private global::System.Int16 _codi_transportador;
    
        /// <summary>
        /// There are no comments for Property codi_transportadora in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_transportadora {
            get {
                return _codi_transportadora;
            }
            set {
                ReportPropertyChanging("codi_transportadora");
                _codi_transportadora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_transportadora");
                ReportPropertyChanged("codi_transportadora");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_transportadora;
    
        /// <summary>
        /// There are no comments for Property codi_empresa in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// There are no comments for Property nome_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_transportador {
            get {
                return _nome_transportador;
            }
            set {
                ReportPropertyChanging("nome_transportador");
                _nome_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_transportador");
                ReportPropertyChanged("nome_transportador");
            }
        }
        private global::System.String _nome_transportador;
    
        /// <summary>
        /// There are no comments for Property nume_cpf in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf {
            get {
                return _nume_cpf;
            }
            set {
                ReportPropertyChanging("nume_cpf");
                _nume_cpf = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf");
                ReportPropertyChanged("nume_cpf");
            }
        }
        private global::System.String _nume_cpf;
    
        /// <summary>
        /// There are no comments for Property n_rg_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String n_rg_transportador {
            get {
                return _n_rg_transportador;
            }
            set {
                ReportPropertyChanging("n_rg_transportador");
                _n_rg_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "n_rg_transportador");
                ReportPropertyChanged("n_rg_transportador");
            }
        }
        private global::System.String _n_rg_transportador;
    
        /// <summary>
        /// There are no comments for Property ende_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_transportador {
            get {
                return _ende_transportador;
            }
            set {
                ReportPropertyChanging("ende_transportador");
                _ende_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_transportador");
                ReportPropertyChanged("ende_transportador");
            }
        }
        private global::System.String _ende_transportador;
    
        /// <summary>
        /// There are no comments for Property codi_municipio in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio {
            get {
                return _codi_municipio;
            }
            set {
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
    
        /// <summary>
        /// There are no comments for Property fone_primario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_primario {
            get {
                return _fone_primario;
            }
            set {
                ReportPropertyChanging("fone_primario");
                _fone_primario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
            }
        }
        private global::System.String _fone_primario;
    
        /// <summary>
        /// There are no comments for Property fone_secundario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_secundario {
            get {
                return _fone_secundario;
            }
            set {
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
            }
        }
        private global::System.String _fone_secundario;
    
        /// <summary>
        /// There are no comments for Property fone_celular in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fone_celular {
            get {
                return _fone_celular;
            }
            set {
                ReportPropertyChanging("fone_celular");
                _fone_celular = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
            }
        }
        private global::System.String _fone_celular;
    
        /// <summary>
        /// There are no comments for Property plac_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_veiculo {
            get {
                return _plac_veiculo;
            }
            set {
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
            }
        }
        private global::System.String _plac_veiculo;
    
        /// <summary>
        /// There are no comments for Property mode_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mode_veiculo {
            get {
                return _mode_veiculo;
            }
            set {
                ReportPropertyChanging("mode_veiculo");
                _mode_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_veiculo");
                ReportPropertyChanged("mode_veiculo");
            }
        }
        private global::System.String _mode_veiculo;
    
        /// <summary>
        /// There are no comments for Property obse_transportador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String obse_transportador {
            get {
                return _obse_transportador;
            }
            set {
                ReportPropertyChanging("obse_transportador");
                _obse_transportador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "obse_transportador");
                ReportPropertyChanged("obse_transportador");
            }
        }
        private global::System.String _obse_transportador;
    
        /// <summary>
        /// There are no comments for Property ende_nume in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_nume {
            get {
                return _ende_nume;
            }
            set {
                ReportPropertyChanging("ende_nume");
                _ende_nume = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_nume");
                ReportPropertyChanged("ende_nume");
            }
        }
        private global::System.String _ende_nume;
    
        /// <summary>
        /// There are no comments for Property ende_complemento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_complemento {
            get {
                return _ende_complemento;
            }
            set {
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_complemento;
    
        /// <summary>
        /// There are no comments for Property ende_bairro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro {
            get {
                return _ende_bairro;
            }
            set {
                ReportPropertyChanging("ende_bairro");
                _ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                ReportPropertyChanged("ende_bairro");
            }
        }
        private global::System.String _ende_bairro;
    
        /// <summary>
        /// There are no comments for Property ende_cep in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep {
            get {
                return _ende_cep;
            }
            set {
                ReportPropertyChanging("ende_cep");
                _ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_cep;
    
        /// <summary>
        /// There are no comments for Property plac_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_carreta1 {
            get {
                return _plac_carreta1;
            }
            set {
                ReportPropertyChanging("plac_carreta1");
                _plac_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta1");
                ReportPropertyChanged("plac_carreta1");
            }
        }
        private global::System.String _plac_carreta1;
    
        /// <summary>
        /// There are no comments for Property plac_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_carreta2 {
            get {
                return _plac_carreta2;
            }
            set {
                ReportPropertyChanging("plac_carreta2");
                _plac_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta2");
                ReportPropertyChanged("plac_carreta2");
            }
        }
        private global::System.String _plac_carreta2;
    
        /// <summary>
        /// There are no comments for Property plac_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_carreta3 {
            get {
                return _plac_carreta3;
            }
            set {
                ReportPropertyChanging("plac_carreta3");
                _plac_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_carreta3");
                ReportPropertyChanged("plac_carreta3");
            }
        }
        private global::System.String _plac_carreta3;
    
        /// <summary>
        /// There are no comments for Property nome_proprietario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_proprietario {
            get {
                return _nome_proprietario;
            }
            set {
                ReportPropertyChanging("nome_proprietario");
                _nome_proprietario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_proprietario");
                ReportPropertyChanged("nome_proprietario");
            }
        }
        private global::System.String _nome_proprietario;
    
        /// <summary>
        /// There are no comments for Property nume_cpf_proprietario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cpf_proprietario {
            get {
                return _nume_cpf_proprietario;
            }
            set {
                ReportPropertyChanging("nume_cpf_proprietario");
                _nume_cpf_proprietario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cpf_proprietario");
                ReportPropertyChanged("nume_cpf_proprietario");
            }
        }
        private global::System.String _nume_cpf_proprietario;
    
        /// <summary>
        /// There are no comments for Property nume_cnpj_proprietario in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnpj_proprietario {
            get {
                return _nume_cnpj_proprietario;
            }
            set {
                ReportPropertyChanging("nume_cnpj_proprietario");
                _nume_cnpj_proprietario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnpj_proprietario");
                ReportPropertyChanged("nume_cnpj_proprietario");
            }
        }
        private global::System.String _nume_cnpj_proprietario;
    
        /// <summary>
        /// There are no comments for Property plac_uf_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_uf_veiculo {
            get {
                return _plac_uf_veiculo;
            }
            set {
                ReportPropertyChanging("plac_uf_veiculo");
                _plac_uf_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_uf_veiculo");
                ReportPropertyChanged("plac_uf_veiculo");
            }
        }
        private global::System.String _plac_uf_veiculo;
    
        /// <summary>
        /// There are no comments for Property nume_rntrc_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rntrc_veiculo {
            get {
                return _nume_rntrc_veiculo;
            }
            set {
                ReportPropertyChanging("nume_rntrc_veiculo");
                _nume_rntrc_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rntrc_veiculo");
                ReportPropertyChanged("nume_rntrc_veiculo");
            }
        }
        private global::System.String _nume_rntrc_veiculo;
    
        /// <summary>
        /// There are no comments for Property tipo_carroceria_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_carroceria_veiculo {
            get {
                return _tipo_carroceria_veiculo;
            }
            set {
                ReportPropertyChanging("tipo_carroceria_veiculo");
                _tipo_carroceria_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_carroceria_veiculo");
                ReportPropertyChanged("tipo_carroceria_veiculo");
            }
        }
        private global::System.String _tipo_carroceria_veiculo;
    
        /// <summary>
        /// There are no comments for Property tipo_rodado_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_rodado_veiculo {
            get {
                return _tipo_rodado_veiculo;
            }
            set {
                ReportPropertyChanging("tipo_rodado_veiculo");
                _tipo_rodado_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_rodado_veiculo");
                ReportPropertyChanged("tipo_rodado_veiculo");
            }
        }
        private global::System.String _tipo_rodado_veiculo;
    
        /// <summary>
        /// There are no comments for Property tara_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 tara_veiculo {
            get {
                return _tara_veiculo;
            }
            set {
                ReportPropertyChanging("tara_veiculo");
                _tara_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tara_veiculo");
                ReportPropertyChanged("tara_veiculo");
            }
        }
        private global::System.Int32 _tara_veiculo;
    
        /// <summary>
        /// There are no comments for Property capa_carga_kg_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_veiculo {
            get {
                return _capa_carga_kg_veiculo;
            }
            set {
                ReportPropertyChanging("capa_carga_kg_veiculo");
                _capa_carga_kg_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_kg_veiculo");
                ReportPropertyChanged("capa_carga_kg_veiculo");
            }
        }
        private global::System.Int32 _capa_carga_kg_veiculo;
    
        /// <summary>
        /// There are no comments for Property capa_carga_m3_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_veiculo {
            get {
                return _capa_carga_m3_veiculo;
            }
            set {
                ReportPropertyChanging("capa_carga_m3_veiculo");
                _capa_carga_m3_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_m3_veiculo");
                ReportPropertyChanged("capa_carga_m3_veiculo");
            }
        }
        private global::System.Decimal _capa_carga_m3_veiculo;
    
        /// <summary>
        /// There are no comments for Property plac_uf_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_uf_carreta1 {
            get {
                return _plac_uf_carreta1;
            }
            set {
                ReportPropertyChanging("plac_uf_carreta1");
                _plac_uf_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_uf_carreta1");
                ReportPropertyChanged("plac_uf_carreta1");
            }
        }
        private global::System.String _plac_uf_carreta1;
    
        /// <summary>
        /// There are no comments for Property tipo_carroceria_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta1 {
            get {
                return _tipo_carroceria_carreta1;
            }
            set {
                ReportPropertyChanging("tipo_carroceria_carreta1");
                _tipo_carroceria_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta1");
                ReportPropertyChanged("tipo_carroceria_carreta1");
            }
        }
        private global::System.String _tipo_carroceria_carreta1;
    
        /// <summary>
        /// There are no comments for Property nume_rntrc_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta1 {
            get {
                return _nume_rntrc_carreta1;
            }
            set {
                ReportPropertyChanging("nume_rntrc_carreta1");
                _nume_rntrc_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta1");
                ReportPropertyChanged("nume_rntrc_carreta1");
            }
        }
        private global::System.String _nume_rntrc_carreta1;
    
        /// <summary>
        /// There are no comments for Property nume_renavam_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_renavam_carreta1 {
            get {
                return _nume_renavam_carreta1;
            }
            set {
                ReportPropertyChanging("nume_renavam_carreta1");
                _nume_renavam_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_renavam_carreta1");
                ReportPropertyChanged("nume_renavam_carreta1");
            }
        }
        private global::System.String _nume_renavam_carreta1;
    
        /// <summary>
        /// There are no comments for Property tara_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 tara_carreta1 {
            get {
                return _tara_carreta1;
            }
            set {
                ReportPropertyChanging("tara_carreta1");
                _tara_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tara_carreta1");
                ReportPropertyChanged("tara_carreta1");
            }
        }
        private global::System.Int32 _tara_carreta1;
    
        /// <summary>
        /// There are no comments for Property capa_carga_kg_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta1 {
            get {
                return _capa_carga_kg_carreta1;
            }
            set {
                ReportPropertyChanging("capa_carga_kg_carreta1");
                _capa_carga_kg_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_kg_carreta1");
                ReportPropertyChanged("capa_carga_kg_carreta1");
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta1;
    
        /// <summary>
        /// There are no comments for Property capa_carga_m3_carreta1 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta1 {
            get {
                return _capa_carga_m3_carreta1;
            }
            set {
                ReportPropertyChanging("capa_carga_m3_carreta1");
                _capa_carga_m3_carreta1 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_m3_carreta1");
                ReportPropertyChanged("capa_carga_m3_carreta1");
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta1;
    
        /// <summary>
        /// There are no comments for Property plac_uf_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_uf_carreta2 {
            get {
                return _plac_uf_carreta2;
            }
            set {
                ReportPropertyChanging("plac_uf_carreta2");
                _plac_uf_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_uf_carreta2");
                ReportPropertyChanged("plac_uf_carreta2");
            }
        }
        private global::System.String _plac_uf_carreta2;
    
        /// <summary>
        /// There are no comments for Property tipo_carroceria_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta2 {
            get {
                return _tipo_carroceria_carreta2;
            }
            set {
                ReportPropertyChanging("tipo_carroceria_carreta2");
                _tipo_carroceria_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta2");
                ReportPropertyChanged("tipo_carroceria_carreta2");
            }
        }
        private global::System.String _tipo_carroceria_carreta2;
    
        /// <summary>
        /// There are no comments for Property nume_rntrc_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta2 {
            get {
                return _nume_rntrc_carreta2;
            }
            set {
                ReportPropertyChanging("nume_rntrc_carreta2");
                _nume_rntrc_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta2");
                ReportPropertyChanged("nume_rntrc_carreta2");
            }
        }
        private global::System.String _nume_rntrc_carreta2;
    
        /// <summary>
        /// There are no comments for Property nume_renavam_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_renavam_carreta2 {
            get {
                return _nume_renavam_carreta2;
            }
            set {
                ReportPropertyChanging("nume_renavam_carreta2");
                _nume_renavam_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_renavam_carreta2");
                ReportPropertyChanged("nume_renavam_carreta2");
            }
        }
        private global::System.String _nume_renavam_carreta2;
    
        /// <summary>
        /// There are no comments for Property tara_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 tara_carreta2 {
            get {
                return _tara_carreta2;
            }
            set {
                ReportPropertyChanging("tara_carreta2");
                _tara_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tara_carreta2");
                ReportPropertyChanged("tara_carreta2");
            }
        }
        private global::System.Int32 _tara_carreta2;
    
        /// <summary>
        /// There are no comments for Property capa_carga_kg_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta2 {
            get {
                return _capa_carga_kg_carreta2;
            }
            set {
                ReportPropertyChanging("capa_carga_kg_carreta2");
                _capa_carga_kg_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_kg_carreta2");
                ReportPropertyChanged("capa_carga_kg_carreta2");
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta2;
    
        /// <summary>
        /// There are no comments for Property capa_carga_m3_carreta2 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta2 {
            get {
                return _capa_carga_m3_carreta2;
            }
            set {
                ReportPropertyChanging("capa_carga_m3_carreta2");
                _capa_carga_m3_carreta2 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_m3_carreta2");
                ReportPropertyChanged("capa_carga_m3_carreta2");
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta2;
    
        /// <summary>
        /// There are no comments for Property plac_uf_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String plac_uf_carreta3 {
            get {
                return _plac_uf_carreta3;
            }
            set {
                ReportPropertyChanging("plac_uf_carreta3");
                _plac_uf_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "plac_uf_carreta3");
                ReportPropertyChanged("plac_uf_carreta3");
            }
        }
        private global::System.String _plac_uf_carreta3;
    
        /// <summary>
        /// There are no comments for Property tipo_carroceria_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta3 {
            get {
                return _tipo_carroceria_carreta3;
            }
            set {
                ReportPropertyChanging("tipo_carroceria_carreta3");
                _tipo_carroceria_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta3");
                ReportPropertyChanged("tipo_carroceria_carreta3");
            }
        }
        private global::System.String _tipo_carroceria_carreta3;
    
        /// <summary>
        /// There are no comments for Property nume_rntrc_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta3 {
            get {
                return _nume_rntrc_carreta3;
            }
            set {
                ReportPropertyChanging("nume_rntrc_carreta3");
                _nume_rntrc_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta3");
                ReportPropertyChanged("nume_rntrc_carreta3");
            }
        }
        private global::System.String _nume_rntrc_carreta3;
    
        /// <summary>
        /// There are no comments for Property nume_renavam_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_renavam_carreta3 {
            get {
                return _nume_renavam_carreta3;
            }
            set {
                ReportPropertyChanging("nume_renavam_carreta3");
                _nume_renavam_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_renavam_carreta3");
                ReportPropertyChanged("nume_renavam_carreta3");
            }
        }
        private global::System.String _nume_renavam_carreta3;
    
        /// <summary>
        /// There are no comments for Property tara_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 tara_carreta3 {
            get {
                return _tara_carreta3;
            }
            set {
                ReportPropertyChanging("tara_carreta3");
                _tara_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "tara_carreta3");
                ReportPropertyChanged("tara_carreta3");
            }
        }
        private global::System.Int32 _tara_carreta3;
    
        /// <summary>
        /// There are no comments for Property capa_carga_kg_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta3 {
            get {
                return _capa_carga_kg_carreta3;
            }
            set {
                ReportPropertyChanging("capa_carga_kg_carreta3");
                _capa_carga_kg_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_kg_carreta3");
                ReportPropertyChanged("capa_carga_kg_carreta3");
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta3;
    
        /// <summary>
        /// There are no comments for Property capa_carga_m3_carreta3 in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta3 {
            get {
                return _capa_carga_m3_carreta3;
            }
            set {
                ReportPropertyChanging("capa_carga_m3_carreta3");
                _capa_carga_m3_carreta3 = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "capa_carga_m3_carreta3");
                ReportPropertyChanged("capa_carga_m3_carreta3");
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta3;
    
        /// <summary>
        /// There are no comments for Property nume_renavam_veiculo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_renavam_veiculo {
            get {
                return _nume_renavam_veiculo;
            }
            set {
                ReportPropertyChanging("nume_renavam_veiculo");
                _nume_renavam_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_renavam_veiculo");
                ReportPropertyChanged("nume_renavam_veiculo");
            }
        }
        private global::System.String _nume_renavam_veiculo;
    
        /// <summary>
        /// There are no comments for Property data_hora_cadastro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_cadastro {
            get {
                return _data_hora_cadastro;
            }
            set {
                ReportPropertyChanging("data_hora_cadastro");
                _data_hora_cadastro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_cadastro");
                ReportPropertyChanged("data_hora_cadastro");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_cadastro;
    
        /// <summary>
        /// There are no comments for Property nome_usuario_cadastro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_usuario_cadastro {
            get {
                return _nome_usuario_cadastro;
            }
            set {
                ReportPropertyChanging("nome_usuario_cadastro");
                _nome_usuario_cadastro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario_cadastro");
                ReportPropertyChanged("nome_usuario_cadastro");
            }
        }
        private global::System.String _nome_usuario_cadastro;
    
        /// <summary>
        /// There are no comments for Property data_hora_alteracao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_alteracao {
            get {
                return _data_hora_alteracao;
            }
            set {
                ReportPropertyChanging("data_hora_alteracao");
                _data_hora_alteracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_alteracao");
                ReportPropertyChanged("data_hora_alteracao");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_alteracao;
    
        /// <summary>
        /// There are no comments for Property nome_usuario_alteracao in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_usuario_alteracao {
            get {
                return _nome_usuario_alteracao;
            }
            set {
                ReportPropertyChanging("nome_usuario_alteracao");
                _nome_usuario_alteracao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_usuario_alteracao");
                ReportPropertyChanged("nome_usuario_alteracao");
            }
        }
        private global::System.String _nome_usuario_alteracao;
        /// <summary>
        /// There are no comments for sistema_municipio in the schema.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_transportadorsistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_transportadorsistema_municipio", "sistema_municipio").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_transportadorsistema_municipio", "sistema_municipio").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for sistema_municipioReference in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<sistema_municipio> sistema_municipioReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_municipio>("DalvatecModelo.geral_transportadorsistema_municipio", "sistema_municipio");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_municipio>("DalvatecModelo.geral_transportadorsistema_municipio", "sistema_municipio", value);
                }
            }
        }

        /// <summary>
        /// There are no comments for geral_transportadora in the schema.
        /// </summary>
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_transportadorgeral_transportadora", "geral_transportadora")]
        public Dalvatec.geral_transportadora geral_transportadora
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_transportadora>("DalvatecModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_transportadora>("DalvatecModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value = value;
            }
        }
        /// <summary>
        /// There are no comments for geral_transportadoraReference in the schema.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.geral_transportadora> geral_transportadoraReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_transportadora>("DalvatecModelo.geral_transportadorgeral_transportadora", "geral_transportadora");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.geral_transportadora>("DalvatecModelo.geral_transportadorgeral_transportadora", "geral_transportadora", value);
                }
            }
        }
    }
}
