using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'geral_transportador' está mapeado para a 'geral_transportador' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="geral_transportador")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_transportador : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_transportador'.
        /// </summary>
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
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_transportador {
            get {
                return _codi_transportador;
            }
            set {
                if (_codi_transportador != value) {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_transportadora {
            get {
                return _codi_transportadora;
            }
            set {
                Oncodi_transportadoraChanging(value);
                ReportPropertyChanging("codi_transportadora");
                _codi_transportadora = StructuralObject.SetValidValue(value, "codi_transportadora");
                ReportPropertyChanged("codi_transportadora");
                Oncodi_transportadoraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_transportadora;
        partial void Oncodi_transportadoraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_transportadoraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_transportador {
            get {
                return _nome_transportador;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf {
            get {
                return _nume_cpf;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String n_rg_transportador {
            get {
                return _n_rg_transportador;
            }
            set {
                Onn_rg_transportadorChanging(value);
                ReportPropertyChanging("n_rg_transportador");
                _n_rg_transportador = StructuralObject.SetValidValue(value, true, "n_rg_transportador");
                ReportPropertyChanged("n_rg_transportador");
                Onn_rg_transportadorChanged();
            }
        }
        private global::System.String _n_rg_transportador;
        partial void Onn_rg_transportadorChanging(global::System.String value);
        partial void Onn_rg_transportadorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_transportador {
            get {
                return _ende_transportador;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio {
            get {
                return _codi_municipio;
            }
            set {
                Oncodi_municipioChanging(value);
                ReportPropertyChanging("codi_municipio");
                _codi_municipio = StructuralObject.SetValidValue(value, "codi_municipio");
                ReportPropertyChanged("codi_municipio");
                Oncodi_municipioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        partial void Oncodi_municipioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_municipioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_primario {
            get {
                return _fone_primario;
            }
            set {
                Onfone_primarioChanging(value);
                ReportPropertyChanging("fone_primario");
                _fone_primario = StructuralObject.SetValidValue(value, true, "fone_primario");
                ReportPropertyChanged("fone_primario");
                Onfone_primarioChanged();
            }
        }
        private global::System.String _fone_primario;
        partial void Onfone_primarioChanging(global::System.String value);
        partial void Onfone_primarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_secundario {
            get {
                return _fone_secundario;
            }
            set {
                Onfone_secundarioChanging(value);
                ReportPropertyChanging("fone_secundario");
                _fone_secundario = StructuralObject.SetValidValue(value, true, "fone_secundario");
                ReportPropertyChanged("fone_secundario");
                Onfone_secundarioChanged();
            }
        }
        private global::System.String _fone_secundario;
        partial void Onfone_secundarioChanging(global::System.String value);
        partial void Onfone_secundarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fone_celular {
            get {
                return _fone_celular;
            }
            set {
                Onfone_celularChanging(value);
                ReportPropertyChanging("fone_celular");
                _fone_celular = StructuralObject.SetValidValue(value, true, "fone_celular");
                ReportPropertyChanged("fone_celular");
                Onfone_celularChanged();
            }
        }
        private global::System.String _fone_celular;
        partial void Onfone_celularChanging(global::System.String value);
        partial void Onfone_celularChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo {
            get {
                return _plac_veiculo;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo {
            get {
                return _mode_veiculo;
            }
            set {
                Onmode_veiculoChanging(value);
                ReportPropertyChanging("mode_veiculo");
                _mode_veiculo = StructuralObject.SetValidValue(value, true, "mode_veiculo");
                ReportPropertyChanged("mode_veiculo");
                Onmode_veiculoChanged();
            }
        }
        private global::System.String _mode_veiculo;
        partial void Onmode_veiculoChanging(global::System.String value);
        partial void Onmode_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_transportador {
            get {
                return _obse_transportador;
            }
            set {
                Onobse_transportadorChanging(value);
                ReportPropertyChanging("obse_transportador");
                _obse_transportador = StructuralObject.SetValidValue(value, true, "obse_transportador");
                ReportPropertyChanged("obse_transportador");
                Onobse_transportadorChanged();
            }
        }
        private global::System.String _obse_transportador;
        partial void Onobse_transportadorChanging(global::System.String value);
        partial void Onobse_transportadorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_nume {
            get {
                return _ende_nume;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_complemento {
            get {
                return _ende_complemento;
            }
            set {
                Onende_complementoChanging(value);
                ReportPropertyChanging("ende_complemento");
                _ende_complemento = StructuralObject.SetValidValue(value, true, "ende_complemento");
                ReportPropertyChanged("ende_complemento");
                Onende_complementoChanged();
            }
        }
        private global::System.String _ende_complemento;
        partial void Onende_complementoChanging(global::System.String value);
        partial void Onende_complementoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_bairro {
            get {
                return _ende_bairro;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_cep {
            get {
                return _ende_cep;
            }
            set {
                Onende_cepChanging(value);
                ReportPropertyChanging("ende_cep");
                _ende_cep = StructuralObject.SetValidValue(value, true, "ende_cep");
                ReportPropertyChanged("ende_cep");
                Onende_cepChanged();
            }
        }
        private global::System.String _ende_cep;
        partial void Onende_cepChanging(global::System.String value);
        partial void Onende_cepChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta1 {
            get {
                return _plac_carreta1;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta2 {
            get {
                return _plac_carreta2;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_carreta3 {
            get {
                return _plac_carreta3;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_proprietario {
            get {
                return _nome_proprietario;
            }
            set {
                Onnome_proprietarioChanging(value);
                ReportPropertyChanging("nome_proprietario");
                _nome_proprietario = StructuralObject.SetValidValue(value, true, "nome_proprietario");
                ReportPropertyChanged("nome_proprietario");
                Onnome_proprietarioChanged();
            }
        }
        private global::System.String _nome_proprietario;
        partial void Onnome_proprietarioChanging(global::System.String value);
        partial void Onnome_proprietarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_proprietario {
            get {
                return _nume_cpf_proprietario;
            }
            set {
                Onnume_cpf_proprietarioChanging(value);
                ReportPropertyChanging("nume_cpf_proprietario");
                _nume_cpf_proprietario = StructuralObject.SetValidValue(value, true, "nume_cpf_proprietario");
                ReportPropertyChanged("nume_cpf_proprietario");
                Onnume_cpf_proprietarioChanged();
            }
        }
        private global::System.String _nume_cpf_proprietario;
        partial void Onnume_cpf_proprietarioChanging(global::System.String value);
        partial void Onnume_cpf_proprietarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj_proprietario {
            get {
                return _nume_cnpj_proprietario;
            }
            set {
                Onnume_cnpj_proprietarioChanging(value);
                ReportPropertyChanging("nume_cnpj_proprietario");
                _nume_cnpj_proprietario = StructuralObject.SetValidValue(value, true, "nume_cnpj_proprietario");
                ReportPropertyChanged("nume_cnpj_proprietario");
                Onnume_cnpj_proprietarioChanged();
            }
        }
        private global::System.String _nume_cnpj_proprietario;
        partial void Onnume_cnpj_proprietarioChanging(global::System.String value);
        partial void Onnume_cnpj_proprietarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_uf_veiculo {
            get {
                return _plac_uf_veiculo;
            }
            set {
                Onplac_uf_veiculoChanging(value);
                ReportPropertyChanging("plac_uf_veiculo");
                _plac_uf_veiculo = StructuralObject.SetValidValue(value, true, "plac_uf_veiculo");
                ReportPropertyChanged("plac_uf_veiculo");
                Onplac_uf_veiculoChanged();
            }
        }
        private global::System.String _plac_uf_veiculo;
        partial void Onplac_uf_veiculoChanging(global::System.String value);
        partial void Onplac_uf_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc_veiculo {
            get {
                return _nume_rntrc_veiculo;
            }
            set {
                Onnume_rntrc_veiculoChanging(value);
                ReportPropertyChanging("nume_rntrc_veiculo");
                _nume_rntrc_veiculo = StructuralObject.SetValidValue(value, true, "nume_rntrc_veiculo");
                ReportPropertyChanged("nume_rntrc_veiculo");
                Onnume_rntrc_veiculoChanged();
            }
        }
        private global::System.String _nume_rntrc_veiculo;
        partial void Onnume_rntrc_veiculoChanging(global::System.String value);
        partial void Onnume_rntrc_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carroceria_veiculo {
            get {
                return _tipo_carroceria_veiculo;
            }
            set {
                Ontipo_carroceria_veiculoChanging(value);
                ReportPropertyChanging("tipo_carroceria_veiculo");
                _tipo_carroceria_veiculo = StructuralObject.SetValidValue(value, true, "tipo_carroceria_veiculo");
                ReportPropertyChanged("tipo_carroceria_veiculo");
                Ontipo_carroceria_veiculoChanged();
            }
        }
        private global::System.String _tipo_carroceria_veiculo;
        partial void Ontipo_carroceria_veiculoChanging(global::System.String value);
        partial void Ontipo_carroceria_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_rodado_veiculo {
            get {
                return _tipo_rodado_veiculo;
            }
            set {
                Ontipo_rodado_veiculoChanging(value);
                ReportPropertyChanging("tipo_rodado_veiculo");
                _tipo_rodado_veiculo = StructuralObject.SetValidValue(value, true, "tipo_rodado_veiculo");
                ReportPropertyChanged("tipo_rodado_veiculo");
                Ontipo_rodado_veiculoChanged();
            }
        }
        private global::System.String _tipo_rodado_veiculo;
        partial void Ontipo_rodado_veiculoChanging(global::System.String value);
        partial void Ontipo_rodado_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tara_veiculo {
            get {
                return _tara_veiculo;
            }
            set {
                Ontara_veiculoChanging(value);
                ReportPropertyChanging("tara_veiculo");
                _tara_veiculo = StructuralObject.SetValidValue(value, "tara_veiculo");
                ReportPropertyChanged("tara_veiculo");
                Ontara_veiculoChanged();
            }
        }
        private global::System.Int32 _tara_veiculo;
        partial void Ontara_veiculoChanging(global::System.Int32 value);
        partial void Ontara_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_veiculo {
            get {
                return _capa_carga_kg_veiculo;
            }
            set {
                Oncapa_carga_kg_veiculoChanging(value);
                ReportPropertyChanging("capa_carga_kg_veiculo");
                _capa_carga_kg_veiculo = StructuralObject.SetValidValue(value, "capa_carga_kg_veiculo");
                ReportPropertyChanged("capa_carga_kg_veiculo");
                Oncapa_carga_kg_veiculoChanged();
            }
        }
        private global::System.Int32 _capa_carga_kg_veiculo;
        partial void Oncapa_carga_kg_veiculoChanging(global::System.Int32 value);
        partial void Oncapa_carga_kg_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_veiculo {
            get {
                return _capa_carga_m3_veiculo;
            }
            set {
                Oncapa_carga_m3_veiculoChanging(value);
                ReportPropertyChanging("capa_carga_m3_veiculo");
                _capa_carga_m3_veiculo = StructuralObject.SetValidValue(value, "capa_carga_m3_veiculo");
                ReportPropertyChanged("capa_carga_m3_veiculo");
                Oncapa_carga_m3_veiculoChanged();
            }
        }
        private global::System.Decimal _capa_carga_m3_veiculo;
        partial void Oncapa_carga_m3_veiculoChanging(global::System.Decimal value);
        partial void Oncapa_carga_m3_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_uf_carreta1 {
            get {
                return _plac_uf_carreta1;
            }
            set {
                Onplac_uf_carreta1Changing(value);
                ReportPropertyChanging("plac_uf_carreta1");
                _plac_uf_carreta1 = StructuralObject.SetValidValue(value, true, "plac_uf_carreta1");
                ReportPropertyChanged("plac_uf_carreta1");
                Onplac_uf_carreta1Changed();
            }
        }
        private global::System.String _plac_uf_carreta1;
        partial void Onplac_uf_carreta1Changing(global::System.String value);
        partial void Onplac_uf_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta1 {
            get {
                return _tipo_carroceria_carreta1;
            }
            set {
                Ontipo_carroceria_carreta1Changing(value);
                ReportPropertyChanging("tipo_carroceria_carreta1");
                _tipo_carroceria_carreta1 = StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta1");
                ReportPropertyChanged("tipo_carroceria_carreta1");
                Ontipo_carroceria_carreta1Changed();
            }
        }
        private global::System.String _tipo_carroceria_carreta1;
        partial void Ontipo_carroceria_carreta1Changing(global::System.String value);
        partial void Ontipo_carroceria_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta1 {
            get {
                return _nume_rntrc_carreta1;
            }
            set {
                Onnume_rntrc_carreta1Changing(value);
                ReportPropertyChanging("nume_rntrc_carreta1");
                _nume_rntrc_carreta1 = StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta1");
                ReportPropertyChanged("nume_rntrc_carreta1");
                Onnume_rntrc_carreta1Changed();
            }
        }
        private global::System.String _nume_rntrc_carreta1;
        partial void Onnume_rntrc_carreta1Changing(global::System.String value);
        partial void Onnume_rntrc_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam_carreta1 {
            get {
                return _nume_renavam_carreta1;
            }
            set {
                Onnume_renavam_carreta1Changing(value);
                ReportPropertyChanging("nume_renavam_carreta1");
                _nume_renavam_carreta1 = StructuralObject.SetValidValue(value, true, "nume_renavam_carreta1");
                ReportPropertyChanged("nume_renavam_carreta1");
                Onnume_renavam_carreta1Changed();
            }
        }
        private global::System.String _nume_renavam_carreta1;
        partial void Onnume_renavam_carreta1Changing(global::System.String value);
        partial void Onnume_renavam_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tara_carreta1 {
            get {
                return _tara_carreta1;
            }
            set {
                Ontara_carreta1Changing(value);
                ReportPropertyChanging("tara_carreta1");
                _tara_carreta1 = StructuralObject.SetValidValue(value, "tara_carreta1");
                ReportPropertyChanged("tara_carreta1");
                Ontara_carreta1Changed();
            }
        }
        private global::System.Int32 _tara_carreta1;
        partial void Ontara_carreta1Changing(global::System.Int32 value);
        partial void Ontara_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta1 {
            get {
                return _capa_carga_kg_carreta1;
            }
            set {
                Oncapa_carga_kg_carreta1Changing(value);
                ReportPropertyChanging("capa_carga_kg_carreta1");
                _capa_carga_kg_carreta1 = StructuralObject.SetValidValue(value, "capa_carga_kg_carreta1");
                ReportPropertyChanged("capa_carga_kg_carreta1");
                Oncapa_carga_kg_carreta1Changed();
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta1;
        partial void Oncapa_carga_kg_carreta1Changing(global::System.Int32 value);
        partial void Oncapa_carga_kg_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta1 {
            get {
                return _capa_carga_m3_carreta1;
            }
            set {
                Oncapa_carga_m3_carreta1Changing(value);
                ReportPropertyChanging("capa_carga_m3_carreta1");
                _capa_carga_m3_carreta1 = StructuralObject.SetValidValue(value, "capa_carga_m3_carreta1");
                ReportPropertyChanged("capa_carga_m3_carreta1");
                Oncapa_carga_m3_carreta1Changed();
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta1;
        partial void Oncapa_carga_m3_carreta1Changing(global::System.Decimal value);
        partial void Oncapa_carga_m3_carreta1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_uf_carreta2 {
            get {
                return _plac_uf_carreta2;
            }
            set {
                Onplac_uf_carreta2Changing(value);
                ReportPropertyChanging("plac_uf_carreta2");
                _plac_uf_carreta2 = StructuralObject.SetValidValue(value, true, "plac_uf_carreta2");
                ReportPropertyChanged("plac_uf_carreta2");
                Onplac_uf_carreta2Changed();
            }
        }
        private global::System.String _plac_uf_carreta2;
        partial void Onplac_uf_carreta2Changing(global::System.String value);
        partial void Onplac_uf_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta2 {
            get {
                return _tipo_carroceria_carreta2;
            }
            set {
                Ontipo_carroceria_carreta2Changing(value);
                ReportPropertyChanging("tipo_carroceria_carreta2");
                _tipo_carroceria_carreta2 = StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta2");
                ReportPropertyChanged("tipo_carroceria_carreta2");
                Ontipo_carroceria_carreta2Changed();
            }
        }
        private global::System.String _tipo_carroceria_carreta2;
        partial void Ontipo_carroceria_carreta2Changing(global::System.String value);
        partial void Ontipo_carroceria_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta2 {
            get {
                return _nume_rntrc_carreta2;
            }
            set {
                Onnume_rntrc_carreta2Changing(value);
                ReportPropertyChanging("nume_rntrc_carreta2");
                _nume_rntrc_carreta2 = StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta2");
                ReportPropertyChanged("nume_rntrc_carreta2");
                Onnume_rntrc_carreta2Changed();
            }
        }
        private global::System.String _nume_rntrc_carreta2;
        partial void Onnume_rntrc_carreta2Changing(global::System.String value);
        partial void Onnume_rntrc_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam_carreta2 {
            get {
                return _nume_renavam_carreta2;
            }
            set {
                Onnume_renavam_carreta2Changing(value);
                ReportPropertyChanging("nume_renavam_carreta2");
                _nume_renavam_carreta2 = StructuralObject.SetValidValue(value, true, "nume_renavam_carreta2");
                ReportPropertyChanged("nume_renavam_carreta2");
                Onnume_renavam_carreta2Changed();
            }
        }
        private global::System.String _nume_renavam_carreta2;
        partial void Onnume_renavam_carreta2Changing(global::System.String value);
        partial void Onnume_renavam_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tara_carreta2 {
            get {
                return _tara_carreta2;
            }
            set {
                Ontara_carreta2Changing(value);
                ReportPropertyChanging("tara_carreta2");
                _tara_carreta2 = StructuralObject.SetValidValue(value, "tara_carreta2");
                ReportPropertyChanged("tara_carreta2");
                Ontara_carreta2Changed();
            }
        }
        private global::System.Int32 _tara_carreta2;
        partial void Ontara_carreta2Changing(global::System.Int32 value);
        partial void Ontara_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta2 {
            get {
                return _capa_carga_kg_carreta2;
            }
            set {
                Oncapa_carga_kg_carreta2Changing(value);
                ReportPropertyChanging("capa_carga_kg_carreta2");
                _capa_carga_kg_carreta2 = StructuralObject.SetValidValue(value, "capa_carga_kg_carreta2");
                ReportPropertyChanged("capa_carga_kg_carreta2");
                Oncapa_carga_kg_carreta2Changed();
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta2;
        partial void Oncapa_carga_kg_carreta2Changing(global::System.Int32 value);
        partial void Oncapa_carga_kg_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta2 {
            get {
                return _capa_carga_m3_carreta2;
            }
            set {
                Oncapa_carga_m3_carreta2Changing(value);
                ReportPropertyChanging("capa_carga_m3_carreta2");
                _capa_carga_m3_carreta2 = StructuralObject.SetValidValue(value, "capa_carga_m3_carreta2");
                ReportPropertyChanged("capa_carga_m3_carreta2");
                Oncapa_carga_m3_carreta2Changed();
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta2;
        partial void Oncapa_carga_m3_carreta2Changing(global::System.Decimal value);
        partial void Oncapa_carga_m3_carreta2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_uf_carreta3 {
            get {
                return _plac_uf_carreta3;
            }
            set {
                Onplac_uf_carreta3Changing(value);
                ReportPropertyChanging("plac_uf_carreta3");
                _plac_uf_carreta3 = StructuralObject.SetValidValue(value, true, "plac_uf_carreta3");
                ReportPropertyChanged("plac_uf_carreta3");
                Onplac_uf_carreta3Changed();
            }
        }
        private global::System.String _plac_uf_carreta3;
        partial void Onplac_uf_carreta3Changing(global::System.String value);
        partial void Onplac_uf_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carroceria_carreta3 {
            get {
                return _tipo_carroceria_carreta3;
            }
            set {
                Ontipo_carroceria_carreta3Changing(value);
                ReportPropertyChanging("tipo_carroceria_carreta3");
                _tipo_carroceria_carreta3 = StructuralObject.SetValidValue(value, true, "tipo_carroceria_carreta3");
                ReportPropertyChanged("tipo_carroceria_carreta3");
                Ontipo_carroceria_carreta3Changed();
            }
        }
        private global::System.String _tipo_carroceria_carreta3;
        partial void Ontipo_carroceria_carreta3Changing(global::System.String value);
        partial void Ontipo_carroceria_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc_carreta3 {
            get {
                return _nume_rntrc_carreta3;
            }
            set {
                Onnume_rntrc_carreta3Changing(value);
                ReportPropertyChanging("nume_rntrc_carreta3");
                _nume_rntrc_carreta3 = StructuralObject.SetValidValue(value, true, "nume_rntrc_carreta3");
                ReportPropertyChanged("nume_rntrc_carreta3");
                Onnume_rntrc_carreta3Changed();
            }
        }
        private global::System.String _nume_rntrc_carreta3;
        partial void Onnume_rntrc_carreta3Changing(global::System.String value);
        partial void Onnume_rntrc_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam_carreta3 {
            get {
                return _nume_renavam_carreta3;
            }
            set {
                Onnume_renavam_carreta3Changing(value);
                ReportPropertyChanging("nume_renavam_carreta3");
                _nume_renavam_carreta3 = StructuralObject.SetValidValue(value, true, "nume_renavam_carreta3");
                ReportPropertyChanged("nume_renavam_carreta3");
                Onnume_renavam_carreta3Changed();
            }
        }
        private global::System.String _nume_renavam_carreta3;
        partial void Onnume_renavam_carreta3Changing(global::System.String value);
        partial void Onnume_renavam_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 tara_carreta3 {
            get {
                return _tara_carreta3;
            }
            set {
                Ontara_carreta3Changing(value);
                ReportPropertyChanging("tara_carreta3");
                _tara_carreta3 = StructuralObject.SetValidValue(value, "tara_carreta3");
                ReportPropertyChanged("tara_carreta3");
                Ontara_carreta3Changed();
            }
        }
        private global::System.Int32 _tara_carreta3;
        partial void Ontara_carreta3Changing(global::System.Int32 value);
        partial void Ontara_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 capa_carga_kg_carreta3 {
            get {
                return _capa_carga_kg_carreta3;
            }
            set {
                Oncapa_carga_kg_carreta3Changing(value);
                ReportPropertyChanging("capa_carga_kg_carreta3");
                _capa_carga_kg_carreta3 = StructuralObject.SetValidValue(value, "capa_carga_kg_carreta3");
                ReportPropertyChanged("capa_carga_kg_carreta3");
                Oncapa_carga_kg_carreta3Changed();
            }
        }
        private global::System.Int32 _capa_carga_kg_carreta3;
        partial void Oncapa_carga_kg_carreta3Changing(global::System.Int32 value);
        partial void Oncapa_carga_kg_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal capa_carga_m3_carreta3 {
            get {
                return _capa_carga_m3_carreta3;
            }
            set {
                Oncapa_carga_m3_carreta3Changing(value);
                ReportPropertyChanging("capa_carga_m3_carreta3");
                _capa_carga_m3_carreta3 = StructuralObject.SetValidValue(value, "capa_carga_m3_carreta3");
                ReportPropertyChanged("capa_carga_m3_carreta3");
                Oncapa_carga_m3_carreta3Changed();
            }
        }
        private global::System.Decimal _capa_carga_m3_carreta3;
        partial void Oncapa_carga_m3_carreta3Changing(global::System.Decimal value);
        partial void Oncapa_carga_m3_carreta3Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam_veiculo {
            get {
                return _nume_renavam_veiculo;
            }
            set {
                Onnume_renavam_veiculoChanging(value);
                ReportPropertyChanging("nume_renavam_veiculo");
                _nume_renavam_veiculo = StructuralObject.SetValidValue(value, true, "nume_renavam_veiculo");
                ReportPropertyChanged("nume_renavam_veiculo");
                Onnume_renavam_veiculoChanged();
            }
        }
        private global::System.String _nume_renavam_veiculo;
        partial void Onnume_renavam_veiculoChanging(global::System.String value);
        partial void Onnume_renavam_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_cadastro {
            get {
                return _data_hora_cadastro;
            }
            set {
                Ondata_hora_cadastroChanging(value);
                ReportPropertyChanging("data_hora_cadastro");
                _data_hora_cadastro = StructuralObject.SetValidValue(value, "data_hora_cadastro");
                ReportPropertyChanged("data_hora_cadastro");
                Ondata_hora_cadastroChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_cadastro;
        partial void Ondata_hora_cadastroChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_cadastroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_cadastro {
            get {
                return _nome_usuario_cadastro;
            }
            set {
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_alteracao {
            get {
                return _data_hora_alteracao;
            }
            set {
                Ondata_hora_alteracaoChanging(value);
                ReportPropertyChanging("data_hora_alteracao");
                _data_hora_alteracao = StructuralObject.SetValidValue(value, "data_hora_alteracao");
                ReportPropertyChanged("data_hora_alteracao");
                Ondata_hora_alteracaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_alteracao;
        partial void Ondata_hora_alteracaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_alteracaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_usuario_alteracao {
            get {
                return _nome_usuario_alteracao;
            }
            set {
                Onnome_usuario_alteracaoChanging(value);
                ReportPropertyChanging("nome_usuario_alteracao");
                _nome_usuario_alteracao = StructuralObject.SetValidValue(value, true, "nome_usuario_alteracao");
                ReportPropertyChanged("nome_usuario_alteracao");
                Onnome_usuario_alteracaoChanged();
            }
        }
        private global::System.String _nome_usuario_alteracao;
        partial void Onnome_usuario_alteracaoChanging(global::System.String value);
        partial void Onnome_usuario_alteracaoChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_transportadorgeral_transportadora", "geral_transportadora")]
        public geral_transportadora geral_transportadora {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_transportadora>("RalritorModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_transportadora>("RalritorModelo.geral_transportadorgeral_transportadora", "geral_transportadora").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_transportadora> geral_transportadoraReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.geral_transportadora>("RalritorModelo.geral_transportadorgeral_transportadora", "geral_transportadora");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.geral_transportadora>("RalritorModelo.geral_transportadorgeral_transportadora", "geral_transportadora", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "geral_transportadorsistema_municipio", "sistema_municipio")]
        public sistema_municipio sistema_municipio {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorsistema_municipio", "sistema_municipio").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorsistema_municipio", "sistema_municipio").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_municipio> sistema_municipioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorsistema_municipio", "sistema_municipio");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.sistema_municipio>("RalritorModelo.geral_transportadorsistema_municipio", "sistema_municipio", value);
                }
            }
        }
    
        #endregion
    }
}
