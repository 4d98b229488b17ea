using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_instituicao_financeira' está mapeado para a 'cash_instituicao_financeira' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_instituicao_financeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_instituicao_financeira : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_instituicao_financeira'.
        /// </summary>
        public static cash_instituicao_financeira Createcash_instituicao_financeira(global::System.Int16 codi_instituicao_financeira, global::System.Int16 indi_prioridade) {
            cash_instituicao_financeira cash_instituicao_financeira = new cash_instituicao_financeira();
            cash_instituicao_financeira.codi_instituicao_financeira = codi_instituicao_financeira;
            cash_instituicao_financeira.indi_prioridade = indi_prioridade;
            return cash_instituicao_financeira;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_instituicao_financeira {
            get {
                return _codi_instituicao_financeira;
            }
            set {
                if (_codi_instituicao_financeira != value) {
                    Oncodi_instituicao_financeiraChanging(value);
                    ReportPropertyChanging("codi_instituicao_financeira");
                    _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                    ReportPropertyChanged("codi_instituicao_financeira");
                    Oncodi_instituicao_financeiraChanged();
                }
            }
        }
        private global::System.Int16 _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(global::System.Int16 value);
        partial void Oncodi_instituicao_financeiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_instituicao_financeira {
            get {
                return _nome_instituicao_financeira;
            }
            set {
                Onnome_instituicao_financeiraChanging(value);
                ReportPropertyChanging("nome_instituicao_financeira");
                _nome_instituicao_financeira = StructuralObject.SetValidValue(value, true, "nome_instituicao_financeira");
                ReportPropertyChanged("nome_instituicao_financeira");
                Onnome_instituicao_financeiraChanged();
            }
        }
        private global::System.String _nome_instituicao_financeira;
        partial void Onnome_instituicao_financeiraChanging(global::System.String value);
        partial void Onnome_instituicao_financeiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social {
            get {
                return _nome_razao_social;
            }
            set {
                Onnome_razao_socialChanging(value);
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
                Onnome_razao_socialChanged();
            }
        }
        private global::System.String _nome_razao_social;
        partial void Onnome_razao_socialChanging(global::System.String value);
        partial void Onnome_razao_socialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cnpj {
            get {
                return _nume_cnpj;
            }
            set {
                Onnume_cnpjChanging(value);
                ReportPropertyChanging("nume_cnpj");
                _nume_cnpj = StructuralObject.SetValidValue(value, true, "nume_cnpj");
                ReportPropertyChanged("nume_cnpj");
                Onnume_cnpjChanged();
            }
        }
        private global::System.String _nume_cnpj;
        partial void Onnume_cnpjChanging(global::System.String value);
        partial void Onnume_cnpjChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_ie {
            get {
                return _nume_ie;
            }
            set {
                Onnume_ieChanging(value);
                ReportPropertyChanging("nume_ie");
                _nume_ie = StructuralObject.SetValidValue(value, true, "nume_ie");
                ReportPropertyChanged("nume_ie");
                Onnume_ieChanged();
            }
        }
        private global::System.String _nume_ie;
        partial void Onnume_ieChanging(global::System.String value);
        partial void Onnume_ieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_telefone {
            get {
                return _nume_telefone;
            }
            set {
                Onnume_telefoneChanging(value);
                ReportPropertyChanging("nume_telefone");
                _nume_telefone = StructuralObject.SetValidValue(value, true, "nume_telefone");
                ReportPropertyChanged("nume_telefone");
                Onnume_telefoneChanged();
            }
        }
        private global::System.String _nume_telefone;
        partial void Onnume_telefoneChanging(global::System.String value);
        partial void Onnume_telefoneChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_logradouro {
            get {
                return _ende_logradouro;
            }
            set {
                Onende_logradouroChanging(value);
                ReportPropertyChanging("ende_logradouro");
                _ende_logradouro = StructuralObject.SetValidValue(value, true, "ende_logradouro");
                ReportPropertyChanged("ende_logradouro");
                Onende_logradouroChanged();
            }
        }
        private global::System.String _ende_logradouro;
        partial void Onende_logradouroChanging(global::System.String value);
        partial void Onende_logradouroChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ende_numero {
            get {
                return _ende_numero;
            }
            set {
                Onende_numeroChanging(value);
                ReportPropertyChanging("ende_numero");
                _ende_numero = StructuralObject.SetValidValue(value, true, "ende_numero");
                ReportPropertyChanged("ende_numero");
                Onende_numeroChanged();
            }
        }
        private global::System.String _ende_numero;
        partial void Onende_numeroChanging(global::System.String value);
        partial void Onende_numeroChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 indi_prioridade {
            get {
                return _indi_prioridade;
            }
            set {
                Onindi_prioridadeChanging(value);
                ReportPropertyChanging("indi_prioridade");
                _indi_prioridade = StructuralObject.SetValidValue(value, "indi_prioridade");
                ReportPropertyChanged("indi_prioridade");
                Onindi_prioridadeChanged();
            }
        }
        private global::System.Int16 _indi_prioridade;
        partial void Onindi_prioridadeChanging(global::System.Int16 value);
        partial void Onindi_prioridadeChanged();
    
        #endregion
    }
}
