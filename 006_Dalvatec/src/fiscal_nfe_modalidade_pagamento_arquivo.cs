/*
 * Defines an Entity Framework EntityObject of the DalvatecModelo model, keyed by the Int32
 * codi_nfe_modalidade_pagamento. It holds three non-nullable Int16 columns, a non-nullable
 * decimal, a nullable Int32, a nullable date and three nullable strings. Callers build it through
 * the static factory, which fills the key and every non-nullable column, and then set the optional
 * ones. Each setter calls ReportPropertyChanging, stores through SetValidValue and then calls
 * ReportPropertyChanged, in that order, so an ObjectContext tracking the instance records the
 * change. Serializable and DataContract with IsReference=true let binary and WCF serializers carry
 * it, with a shared reference kept as one object.
 */
using System;

namespace Dalvatec
{
    /// <summary>
    /// There are no comments for fiscal_nfe_modalidade_pagamento_arquivo in the schema.
    /// </summary>
    /// <KeyPropertyNames>
    /// codi_nfe_modalidade_pagamento
    /// </KeyPropertyNames>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_nfe_modalidade_pagamento_arquivo")]
    [Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public class fiscal_nfe_modalidade_pagamento_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new fiscal_nfe_modalidade_pagamento_arquivo object.
        /// </summary>
        /// <param name="codi_nfe_modalidade_pagamento">Initial value of the codi_nfe_modalidade_pagamento property.</param>
        /// <param name="nume_parcela">Initial value of the nume_parcela property.</param>
        /// <param name="nume_modalidade">Initial value of the nume_modalidade property.</param>
        /// <param name="codi_bandeira_cartao_nfe">Initial value of the codi_bandeira_cartao_nfe property.</param>
        /// <param name="valo_modalidade">Initial value of the valo_modalidade property.</param>
        public static fiscal_nfe_modalidade_pagamento_arquivo Createfiscal_nfe_modalidade_pagamento_arquivo(global::System.Int32 codi_nfe_modalidade_pagamento, global::System.Int16 nume_parcela, global::System.Int16 nume_modalidade, global::System.Int16 codi_bandeira_cartao_nfe, global::System.Decimal valo_modalidade)
        {
            // Builds a detached instance holding the key and each column marked IsNullable=false;
            // codi_nfe, data_vencimento and the three strings stay null until set. Values go
            // through the public setters, so the change-report calls run, but no context tracks
            // the new object yet, so nothing is recorded. Example:
            // Createfiscal_nfe_modalidade_pagamento_arquivo(10, 1, 3, 0, 150.00m) yields key 10,
            // nume_parcela 1, nume_modalidade 3, codi_bandeira_cartao_nfe 0 and valo_modalidade
            // 150.00.
            fiscal_nfe_modalidade_pagamento_arquivo fiscal_nfe_modalidade_pagamento_arquivo = new fiscal_nfe_modalidade_pagamento_arquivo();
            // The key field starts at 0, so passing 0 hits the setter's equality check and leaves
            // the field as it is without any report; any other value is stored with both reports.
            fiscal_nfe_modalidade_pagamento_arquivo.codi_nfe_modalidade_pagamento = codi_nfe_modalidade_pagamento;
            fiscal_nfe_modalidade_pagamento_arquivo.nume_parcela = nume_parcela;
            fiscal_nfe_modalidade_pagamento_arquivo.nume_modalidade = nume_modalidade;
            fiscal_nfe_modalidade_pagamento_arquivo.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            fiscal_nfe_modalidade_pagamento_arquivo.valo_modalidade = valo_modalidade;
            return fiscal_nfe_modalidade_pagamento_arquivo;
        }
        #region Primitive Properties
    
        /// <summary>
        /// There are no comments for Property codi_nfe_modalidade_pagamento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_nfe_modalidade_pagamento
        {
            get
            {
                return this._codi_nfe_modalidade_pagamento;
            }
            // The equality check makes assigning the current key a no-op: with the key at 10,
            // assigning 10 raises nothing, while assigning 11 raises both reports. For an instance
            // attached to an ObjectContext, a real key change is rejected during
            // ReportPropertyChanging, so set the key before adding or attaching the object.
            set
            {
                if (this._codi_nfe_modalidade_pagamento != value)
                {
                    this.ReportPropertyChanging("codi_nfe_modalidade_pagamento");
                    // For an Int32, SetValidValue returns the value unchanged; the call keeps this
                    // setter on the same path as the others.
                    this._codi_nfe_modalidade_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_modalidade_pagamento");
                    this.ReportPropertyChanged("codi_nfe_modalidade_pagamento");
                }
            }
        }
        /// <summary>
        /// Read directly by the getter; writing this field directly skips both reports, so a
        /// tracking context would not see the new key.
        /// </summary>
        private global::System.Int32 _codi_nfe_modalidade_pagamento;
    
        /// <summary>
        /// There are no comments for Property codi_nfe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_nfe
        {
            get
            {
                return this._codi_nfe;
            }
            // Unlike the key, this and every other non-key setter lacks an equality check, so
            // assigning the current value again still raises both reports. Null is accepted, as
            // IsNullable=true declares.
            set
            {
                this.ReportPropertyChanging("codi_nfe");
                this._codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
            }
        }
        private Nullable<global::System.Int32> _codi_nfe;
    
        /// <summary>
        /// There are no comments for Property nume_parcela in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_parcela
        {
            get
            {
                return this._nume_parcela;
            }
            // Int16 holds -32768 to 32767. A caller converting an int must check the range first,
            // because an unchecked cast of 40000 wraps to -25536 before it reaches this setter.
            set
            {
                this.ReportPropertyChanging("nume_parcela");
                this._nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                this.ReportPropertyChanged("nume_parcela");
            }
        }
        private global::System.Int16 _nume_parcela;
    
        /// <summary>
        /// There are no comments for Property nume_modalidade in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 nume_modalidade
        {
            get
            {
                return this._nume_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("nume_modalidade");
                this._nume_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_modalidade");
                this.ReportPropertyChanged("nume_modalidade");
            }
        }
        private global::System.Int16 _nume_modalidade;
    
        /// <summary>
        /// There are no comments for Property codi_bandeira_cartao_nfe in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_bandeira_cartao_nfe
        {
            get
            {
                return this._codi_bandeira_cartao_nfe;
            }
            // Non-nullable, so an instance made with new instead of the factory holds 0 here until
            // it is set, and 0 is the value a context will see.
            set
            {
                this.ReportPropertyChanging("codi_bandeira_cartao_nfe");
                this._codi_bandeira_cartao_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                this.ReportPropertyChanged("codi_bandeira_cartao_nfe");
            }
        }
        private global::System.Int16 _codi_bandeira_cartao_nfe;
    
        /// <summary>
        /// There are no comments for Property valo_modalidade in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Decimal valo_modalidade
        {
            get
            {
                return this._valo_modalidade;
            }
            // Stored exactly as given, with no rounding or scale check here. A value such as
            // 12.345m keeps three decimals in the object, whatever scale the store column uses.
            set
            {
                this.ReportPropertyChanging("valo_modalidade");
                this._valo_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_modalidade");
                this.ReportPropertyChanged("valo_modalidade");
            }
        }
        private global::System.Decimal _valo_modalidade;
    
        /// <summary>
        /// There are no comments for Property nume_duplicata in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_duplicata
        {
            get
            {
                return this._nume_duplicata;
            }
            // The true argument tells SetValidValue that null is allowed, so null is stored
            // instead of raising ConstraintException. An empty string is also stored as is.
            set
            {
                this.ReportPropertyChanging("nume_duplicata");
                this._nume_duplicata = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_duplicata");
                this.ReportPropertyChanged("nume_duplicata");
            }
        }
        private global::System.String _nume_duplicata;
    
        /// <summary>
        /// There are no comments for Property data_vencimento in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return this._data_vencimento;
            }
            // Null means no date is set; a DateTime is stored with its Kind unchanged, since no
            // conversion happens here.
            set
            {
                this.ReportPropertyChanging("data_vencimento");
                this._data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }
        private Nullable<global::System.DateTime> _data_vencimento;
    
        /// <summary>
        /// There are no comments for Property nume_autorizacao_meio_eletronico in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico
        {
            get
            {
                return this._nume_autorizacao_meio_eletronico;
            }
            // Follows the same nullable-string rule as nume_duplicata; no length limit is checked
            // in this setter.
            set
            {
                this.ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                this._nume_autorizacao_meio_eletronico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                this.ReportPropertyChanged("nume_autorizacao_meio_eletronico");
            }
        }
        private global::System.String _nume_autorizacao_meio_eletronico;
    
        /// <summary>
        /// There are no comments for Property desc_modalidade_outros in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String desc_modalidade_outros
        {
            get
            {
                return this._desc_modalidade_outros;
            }
            // Accepts null; nothing in this class ties it to nume_modalidade, so callers must keep
            // any rule that links the two.
            set
            {
                this.ReportPropertyChanging("desc_modalidade_outros");
                this._desc_modalidade_outros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_modalidade_outros");
                this.ReportPropertyChanged("desc_modalidade_outros");
            }
        }
        private global::System.String _desc_modalidade_outros;

        #endregion

    
    }
}
