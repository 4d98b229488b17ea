/*
 * Holds one row of the RalritorModelo entity fiscal_nfe_modalidade_pagamento_arquivo as an Entity
 * Framework EntityObject, so an object context can load, track and save it. Each scalar property
 * wraps a private field, and its setter reports the change before and after the write, which lets
 * the context record the member as modified and lets bound listeners react. The static factory
 * builds a detached instance with every non-nullable member filled and leaves the nullable ones
 * null until a caller assigns them. Every property is also a data member, so the same state
 * travels through data contract serialization.
 */
namespace Ralritor
{
    /// <summary>
    /// The NamespaceName and Name pair must match the entity type in the conceptual model, because
    /// the context uses it to map rows to this class; renaming either side breaks that link.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_nfe_modalidade_pagamento_arquivo")]
    [global::System.Serializable()]
    public  class fiscal_nfe_modalidade_pagamento_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {      
        #region Primitive Properties
      
        /// <summary>
        /// Entity key of the row. Being a non-nullable int, it always holds a value, which is 0 on
        /// a fresh instance until the factory or a caller sets it.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_nfe_modalidade_pagamento
        {
            get
            {
                return this._codi_nfe_modalidade_pagamento;
            }
            set
            {
                // Only a real change reaches the tracker, so reassigning the current key is a
                // no-op. This matters because the context rejects a change report on a key member
                // of an entity it tracks in any state other than added.
                if (this._codi_nfe_modalidade_pagamento != value)
                {
                    // The changing report goes out while the field still holds the old value, so
                    // the tracker can capture the original, and the changed report comes only
                    // after the write.
                    this.ReportPropertyChanging("codi_nfe_modalidade_pagamento");
                    // For a non-nullable value type the validity check has nothing to reject, so
                    // the value is returned as given.
                    this._codi_nfe_modalidade_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe_modalidade_pagamento");
                    this.ReportPropertyChanged("codi_nfe_modalidade_pagamento");
                }
            }
        }
        private int _codi_nfe_modalidade_pagamento;
      
        /// <summary>
        /// Null is accepted and stored as is here. The factory never sets this member, so a new
        /// instance starts with null.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_nfe
        {
            get
            {
                return this._codi_nfe;
            }
            set
            {
                // Unlike the key setter there is no equality check, so every assignment raises
                // both notifications, even one that repeats the current value. The other non-key
                // setters below follow the same pattern.
                this.ReportPropertyChanging("codi_nfe");
                this._codi_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_nfe");
                this.ReportPropertyChanged("codi_nfe");
            }
        }
        private global::System.Nullable<int> _codi_nfe;
      
        /// <summary>
        /// Non-nullable short, so it must fit in -32768..32767, and it defaults to 0 if the factory
        /// is bypassed.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short nume_parcela
        {
            get
            {
                return this._nume_parcela;
            }
            set
            {
                this.ReportPropertyChanging("nume_parcela");
                this._nume_parcela = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_parcela");
                this.ReportPropertyChanged("nume_parcela");
            }
        }
        private short _nume_parcela;
      
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short nume_modalidade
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
        private short _nume_modalidade;
      
        /// <summary>
        /// Any decimal is stored exactly as assigned, with no range or scale check in the setter.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_modalidade
        {
            get
            {
                return this._valo_modalidade;
            }
            set
            {
                this.ReportPropertyChanging("valo_modalidade");
                this._valo_modalidade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_modalidade");
                this.ReportPropertyChanged("valo_modalidade");
            }
        }
        private decimal _valo_modalidade;
      
        /// <summary>
        /// The true argument to SetValidValue declares the string nullable, so null passes through
        /// instead of being rejected.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_duplicata
        {
            get
            {
                return this._nume_duplicata;
            }
            set
            {
                this.ReportPropertyChanging("nume_duplicata");
                this._nume_duplicata = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_duplicata");
                this.ReportPropertyChanged("nume_duplicata");
            }
        }
        private string _nume_duplicata;
      
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return this._data_vencimento;
            }
            set
            {
                this.ReportPropertyChanging("data_vencimento");
                this._data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_vencimento");
                this.ReportPropertyChanged("data_vencimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
      
        /// <summary>
        /// Non-nullable, so it is one of the values the factory demands. A caller who builds the
        /// entity with new instead gets 0 here.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public short codi_bandeira_cartao_nfe
        {
            get
            {
                return this._codi_bandeira_cartao_nfe;
            }
            set
            {
                this.ReportPropertyChanging("codi_bandeira_cartao_nfe");
                this._codi_bandeira_cartao_nfe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_bandeira_cartao_nfe");
                this.ReportPropertyChanged("codi_bandeira_cartao_nfe");
            }
        }
        private short _codi_bandeira_cartao_nfe;
      
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string nume_autorizacao_meio_eletronico
        {
            get
            {
                return this._nume_autorizacao_meio_eletronico;
            }
            set
            {
                this.ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                this._nume_autorizacao_meio_eletronico = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                this.ReportPropertyChanged("nume_autorizacao_meio_eletronico");
            }
        }
        private string _nume_autorizacao_meio_eletronico;
      
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string desc_modalidade_outros
        {
            get
            {
                return this._desc_modalidade_outros;
            }
            set
            {
                this.ReportPropertyChanging("desc_modalidade_outros");
                this._desc_modalidade_outros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "desc_modalidade_outros");
                this.ReportPropertyChanged("desc_modalidade_outros");
            }
        }
        private string _desc_modalidade_outros;

        #endregion
        #region Factory Method
      
        /// <summary>
        /// Builds a new, detached instance and fills exactly the five non-nullable members. Because
        /// no context tracks it yet, the key assignment cannot be rejected. For example, passing
        /// (7, 1, 3, 150.00m, 0) yields key 7, nume_parcela 1, nume_modalidade 3, valo_modalidade
        /// 150.00 and codi_bandeira_cartao_nfe 0. It leaves codi_nfe, nume_duplicata,
        /// data_vencimento, nume_autorizacao_meio_eletronico and desc_modalidade_outros null. The
        /// instance is not attached to any context here.
        /// </summary>
        public static fiscal_nfe_modalidade_pagamento_arquivo Createfiscal_nfe_modalidade_pagamento_arquivo(int codi_nfe_modalidade_pagamento, short nume_parcela, short nume_modalidade, decimal valo_modalidade, short codi_bandeira_cartao_nfe)
        {
            fiscal_nfe_modalidade_pagamento_arquivo fiscal_nfe_modalidade_pagamento_arquivo = new fiscal_nfe_modalidade_pagamento_arquivo();
            fiscal_nfe_modalidade_pagamento_arquivo.codi_nfe_modalidade_pagamento = codi_nfe_modalidade_pagamento;
            fiscal_nfe_modalidade_pagamento_arquivo.nume_parcela = nume_parcela;
            fiscal_nfe_modalidade_pagamento_arquivo.nume_modalidade = nume_modalidade;
            fiscal_nfe_modalidade_pagamento_arquivo.valo_modalidade = valo_modalidade;
            fiscal_nfe_modalidade_pagamento_arquivo.codi_bandeira_cartao_nfe = codi_bandeira_cartao_nfe;
            return fiscal_nfe_modalidade_pagamento_arquivo;
        }
        #endregion
    }
}
