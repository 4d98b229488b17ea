using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity Framework entity for a financial institution, mapped to the
    /// cash_instituicao_financeira type of the DalvatecModelo model. Every property setter raises
    /// change notifications so the ObjectContext can track edits and write them on SaveChanges.
    /// </summary>
    [System.Serializable()]
    [System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_instituicao_financeira")]
    [System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class cash_instituicao_financeira : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_instituicao_financeira object.
        /// </summary>
        /// <param name="codi_instituicao_financeira">Initial value of the codi_instituicao_financeira property.</param>
        /// <param name="indi_prioridade">Initial value of the indi_prioridade property.</param>
        public static cash_instituicao_financeira Createcash_instituicao_financeira(global::System.Int16 codi_instituicao_financeira, global::System.Int16 indi_prioridade)
        {
            // Only the key and the one non-nullable scalar are required here. Every string, and
            // codi_municipio, starts as null, which the model allows for each of them.
            cash_instituicao_financeira cash_instituicao_financeira = new cash_instituicao_financeira();
            cash_instituicao_financeira.codi_instituicao_financeira = codi_instituicao_financeira;
            cash_instituicao_financeira.indi_prioridade = indi_prioridade;
            return cash_instituicao_financeira;
        }
        /// <summary>
        /// The Int16 key limits institution codes to -32768 through 32767. A larger value will not
        /// compile without a cast, and an unchecked cast wraps, so 40000 would become -25536.
        /// </summary>
        private global::System.Int16 _codi_instituicao_financeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_instituicao_financeira
        {
            get
            {
                return this._codi_instituicao_financeira;
            }
            set
            {
                // The key setter skips the change notifications when the value is unchanged.
                // Assigning the same key to an attached entity is therefore a no-op. Assigning a
                // different one goes through ReportPropertyChanging, and Entity Framework does not
                // allow key changes on tracked entities.
                if (this._codi_instituicao_financeira != value)
                {
                    // ReportPropertyChanging must precede the field write and
                    // ReportPropertyChanged must follow it, so the state manager can record the
                    // original value before it is overwritten.
                    this.ReportPropertyChanging("codi_instituicao_financeira");
                    this._codi_instituicao_financeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                    this.ReportPropertyChanged("codi_instituicao_financeira");
                }
            }
        }
        /// <summary>
        /// Nullable string: the true passed to SetValidValue lets null through. Passing false would
        /// make a null assignment throw.
        /// </summary>
        private global::System.String _nome_instituicao_financeira;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_instituicao_financeira
        {
            get
            {
                return this._nome_instituicao_financeira;
            }
            set
            {
                // Unlike the key, the non-key setters always report a change, even when the same
                // value is assigned again.
                this.ReportPropertyChanging("nome_instituicao_financeira");
                this._nome_instituicao_financeira = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_instituicao_financeira");
                this.ReportPropertyChanged("nome_instituicao_financeira");
            }
        }
        private global::System.String _nome_razao_social;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_razao_social
        {
            get
            {
                return this._nome_razao_social;
            }
            set
            {
                this.ReportPropertyChanging("nome_razao_social");
                this._nome_razao_social = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_razao_social");
                this.ReportPropertyChanged("nome_razao_social");
            }
        }
        /// <summary>
        /// nume_cnpj is kept as text rather than a number. Its length and format are not checked
        /// here, so an empty string is stored as is.
        /// </summary>
        private global::System.String _nume_cnpj;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_cnpj
        {
            get
            {
                return this._nume_cnpj;
            }
            set
            {
                this.ReportPropertyChanging("nume_cnpj");
                this._nume_cnpj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_cnpj");
                this.ReportPropertyChanged("nume_cnpj");
            }
        }
        private global::System.String _nume_ie;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_ie
        {
            get
            {
                return this._nume_ie;
            }
            set
            {
                this.ReportPropertyChanging("nume_ie");
                this._nume_ie = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_ie");
                this.ReportPropertyChanged("nume_ie");
            }
        }
        private global::System.String _nume_telefone;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_telefone
        {
            get
            {
                return this._nume_telefone;
            }
            set
            {
                this.ReportPropertyChanging("nume_telefone");
                this._nume_telefone = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_telefone");
                this.ReportPropertyChanged("nume_telefone");
            }
        }
        private global::System.String _ende_logradouro;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_logradouro
        {
            get
            {
                return this._ende_logradouro;
            }
            set
            {
                this.ReportPropertyChanging("ende_logradouro");
                this._ende_logradouro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_logradouro");
                this.ReportPropertyChanged("ende_logradouro");
            }
        }
        private global::System.String _ende_numero;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_numero
        {
            get
            {
                return this._ende_numero;
            }
            set
            {
                this.ReportPropertyChanging("ende_numero");
                this._ende_numero = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_numero");
                this.ReportPropertyChanged("ende_numero");
            }
        }
        private global::System.String _ende_complemento;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_complemento
        {
            get
            {
                return this._ende_complemento;
            }
            set
            {
                this.ReportPropertyChanging("ende_complemento");
                this._ende_complemento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_complemento");
                this.ReportPropertyChanged("ende_complemento");
            }
        }
        private global::System.String _ende_cep;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_cep
        {
            get
            {
                return this._ende_cep;
            }
            set
            {
                this.ReportPropertyChanging("ende_cep");
                this._ende_cep = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_cep");
                this.ReportPropertyChanged("ende_cep");
            }
        }
        private global::System.String _ende_bairro;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String ende_bairro
        {
            get
            {
                return this._ende_bairro;
            }
            set
            {
                this.ReportPropertyChanging("ende_bairro");
                this._ende_bairro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "ende_bairro");
                this.ReportPropertyChanged("ende_bairro");
            }
        }
        /// <summary>
        /// codi_municipio is a nullable Int16 that holds only a code. No navigation property to a
        /// municipality is declared on this type.
        /// </summary>
        private global::System.Nullable<global::System.Int16> _codi_municipio;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_municipio
        {
            get
            {
                return this._codi_municipio;
            }
            set
            {
                this.ReportPropertyChanging("codi_municipio");
                this._codi_municipio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_municipio");
                this.ReportPropertyChanged("codi_municipio");
            }
        }
        /// <summary>
        /// indi_prioridade is non-nullable, so a new object defaults to 0 unless the factory or a
        /// caller sets it. Its ordering meaning is not enforced here.
        /// </summary>
        private global::System.Int16 _indi_prioridade;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 indi_prioridade
        {
            get
            {
                return this._indi_prioridade;
            }
            set
            {
                this.ReportPropertyChanging("indi_prioridade");
                this._indi_prioridade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "indi_prioridade");
                this.ReportPropertyChanged("indi_prioridade");
            }
        }
    }
}
