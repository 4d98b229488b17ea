/*
 * Maps one row of the DalvatecModelo entity type ralritor_venda_parcela_arquivo onto an Entity
 * Framework EntityObject, so that an ObjectContext can track, load and save it. Every scalar
 * column is a property whose setter runs one fixed sequence: a partial Changing hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue into a private backing field,
 * ReportPropertyChanged, and then a partial Changed hook. Only codi_venda_parcela is the entity
 * key, and only its setter skips that sequence when the value is unchanged. The static factory
 * fills the key and the two required non-key columns and leaves every nullable column null.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_venda_parcela_arquivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_venda_parcela_arquivo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_venda_parcela_arquivo object.
        /// </summary>
        /// <param name="codi_venda_parcela">Initial value of the codi_venda_parcela property.</param>
        /// <param name="codi_vendedor_representante">Initial value of the codi_vendedor_representante property.</param>
        /// <param name="valo_comissao">Initial value of the valo_comissao property.</param>
        public static ralritor_venda_parcela_arquivo Createsupra_venda_parcela_arquivo(global::System.Int32 codi_venda_parcela, global::System.Int16 codi_vendedor_representante, global::System.Decimal valo_comissao)
        {
            // Builds the object with the parameterless constructor and then assigns through the
            // public setters, so each value passes through the full notification path. Every
            // nullable column keeps its default of null. Example:
            // Createsupra_venda_parcela_arquivo(10, 3, 1.5m) gives codi_venda_parcela 10,
            // codi_vendedor_representante 3, valo_comissao 1.5, and codi_venda null.
            ralritor_venda_parcela_arquivo ralritor_venda_parcela_arquivo = new ralritor_venda_parcela_arquivo();
            ralritor_venda_parcela_arquivo.codi_venda_parcela = codi_venda_parcela;
            ralritor_venda_parcela_arquivo.codi_vendedor_representante = codi_vendedor_representante;
            ralritor_venda_parcela_arquivo.valo_comissao = valo_comissao;
            return ralritor_venda_parcela_arquivo;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// Marks this column as the entity key, so the context identifies the row by this value. It
        /// has to be set before the object is added or attached, and Entity Framework rejects a
        /// change to a key member once the object is tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_venda_parcela
        {
            get
            {
                return _codi_venda_parcela;
            }
            set
            {
                // Makes assigning the current value a no-op. Without this check, reassigning the
                // same key on a tracked object would still call ReportPropertyChanging, which
                // Entity Framework refuses for key members. Example: with the field at 7, setting
                // 7 does nothing, while setting 8 runs all five steps.
                if (_codi_venda_parcela != value)
                {
                    // The order of these steps matters. The Changing hook sees the new value while
                    // the field still holds the old one. The Changed hook runs only after both the
                    // field and the change tracker have been updated.
                    Oncodi_venda_parcelaChanging(value);
                    // Lets the change tracker capture the original value before the field is
                    // overwritten. The string has to match the mapped property name.
                    ReportPropertyChanging("codi_venda_parcela");
                    // For a non-nullable Int32, this overload checks nothing and returns the value
                    // as given.
                    _codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
                    // Marks the property as modified in the tracker, so the next SaveChanges
                    // includes this column in its update.
                    ReportPropertyChanged("codi_venda_parcela");
                    Oncodi_venda_parcelaChanged();
                }
            }
        }
        /// <summary>
        /// Holds the key value. It is 0 on a bare new object until the factory or the setter
        /// assigns it.
        /// </summary>
        private global::System.Int32 _codi_venda_parcela;
        /// <summary>
        /// Partial hook declarations. If no other part of this partial class implements them, the
        /// language drops the calls, and the setter does only the notifications and the assignment.
        /// </summary>
        partial void Oncodi_venda_parcelaChanging(global::System.Int32 value);
        partial void Oncodi_venda_parcelaChanged();
    
        /// <summary>
        /// This column is nullable, so null is a valid value and stands for a missing value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                // Unlike the key setter, this one has no equality check. Assigning the same value
                // still raises both notifications and, on a tracked object, marks the column as
                // modified.
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                // The Nullable<Int32> overload accepts null as well as any Int32 and returns it
                // unchanged.
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        /// <summary>
        /// This is an Int16 column, so values are limited to -32768 through 32767. A caller that
        /// narrows a wider integer with an unchecked cast gets a wrapped value rather than an
        /// error.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_parcela
        {
            get
            {
                return _nume_parcela;
            }
            set
            {
                Onume_parcelaChanging(value);
                ReportPropertyChanging("nume_parcela");
                _nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
                ReportPropertyChanged("nume_parcela");
                Onume_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_parcela;
        partial void Onume_parcelaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onume_parcelaChanged();
    
        /// <summary>
        /// Nullable Int16 like nume_parcela, with the same setter sequence and no equality check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_instituicao_financeira
        {
            get
            {
                return _codi_instituicao_financeira;
            }
            set
            {
                Oncodi_instituicao_financeiraChanging(value);
                ReportPropertyChanging("codi_instituicao_financeira");
                _codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
                ReportPropertyChanged("codi_instituicao_financeira");
                Oncodi_instituicao_financeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
        partial void Oncodi_instituicao_financeiraChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_instituicao_financeiraChanged();
    
        /// <summary>
        /// Nullable Int16. Null and 0 are different values here, and the setter stores either one
        /// as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_forma_pagamento
        {
            get
            {
                return _codi_forma_pagamento;
            }
            set
            {
                Oncodi_forma_pagamentoChanging(value);
                ReportPropertyChanging("codi_forma_pagamento");
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_forma_pagamentoChanged();
    
        /// <summary>
        /// Follows the same nullable Int16 pattern as codi_forma_pagamento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> nume_modalidade
        {
            get
            {
                return _nume_modalidade;
            }
            set
            {
                Onume_modalidadeChanging(value);
                ReportPropertyChanging("nume_modalidade");
                _nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
                ReportPropertyChanged("nume_modalidade");
                Onume_modalidadeChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _nume_modalidade;
        partial void Onume_modalidadeChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onume_modalidadeChanged();
    
        /// <summary>
        /// A nullable decimal, whereas valo_comissao is required. The setter stores whatever value
        /// is passed and does not compare it with valo_comissao or with any other column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                Onvalo_parcelaChanging(value);
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
                Onvalo_parcelaChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_parcela;
        partial void Onvalo_parcelaChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_parcelaChanged();
    
        /// <summary>
        /// Nullable Int32 column with the same setter sequence as codi_venda.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                Oncodi_conta_correnteChanging(value);
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
                Oncodi_conta_correnteChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_corrente;
        partial void Oncodi_conta_correnteChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_correnteChanged();
    
        /// <summary>
        /// Nullable Int32. Nothing in this setter checks it against codi_conta_corrente or any
        /// other reference column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                Oncodi_conta_receberChanging(value);
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
                Oncodi_conta_receberChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_conta_receber;
        partial void Oncodi_conta_receberChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_conta_receberChanged();
    
        /// <summary>
        /// Nullable Int32, stored as given, with null allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                Oncodi_cheque_recebidoChanging(value);
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
                Oncodi_cheque_recebidoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cheque_recebido;
        partial void Oncodi_cheque_recebidoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cheque_recebidoChanged();
    
        /// <summary>
        /// Nullable Int32 with the same pattern. Assigning null on a tracked object marks the
        /// column modified just as any other value does.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_devolucao_venda
        {
            get
            {
                return _codi_devolucao_venda;
            }
            set
            {
                Oncodi_devolucao_vendaChanging(value);
                ReportPropertyChanging("codi_devolucao_venda");
                _codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
                ReportPropertyChanged("codi_devolucao_venda");
                Oncodi_devolucao_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_devolucao_venda;
        partial void Oncodi_devolucao_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_devolucao_vendaChanged();
    
        /// <summary>
        /// Int16, narrower than the Int32 reference columns above it, so values above 32767 cannot
        /// be held here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_cliente
        {
            get
            {
                return _codi_cliente;
            }
            set
            {
                Oncodi_clienteChanging(value);
                ReportPropertyChanging("codi_cliente");
                _codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
                ReportPropertyChanged("codi_cliente");
                Oncodi_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_cliente;
        partial void Oncodi_clienteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_clienteChanged();
    
        /// <summary>
        /// Nullable DateTime, where null means no value. The setter stores a non-null value as
        /// given, without converting its Kind.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Nullable Int32 with the same setter sequence and no equality check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                Oncodi_caixa_diarioChanging(value);
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
                Oncodi_caixa_diarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_caixa_diario;
        partial void Oncodi_caixa_diarioChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_caixa_diarioChanged();
    
        /// <summary>
        /// Nullable Int32, stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_cartao_prepago
        {
            get
            {
                return _codi_cartao_prepago;
            }
            set
            {
                Oncodi_cartao_prepagoChanging(value);
                ReportPropertyChanging("codi_cartao_prepago");
                _codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
                ReportPropertyChanged("codi_cartao_prepago");
                Oncodi_cartao_prepagoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_cartao_prepago;
        partial void Oncodi_cartao_prepagoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_cartao_prepagoChanged();
    
        /// <summary>
        /// A required Int16 that cannot hold null. A bare new object keeps 0 here, which is why the
        /// factory takes this column as a parameter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                Oncodi_vendedor_representanteChanging(value);
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
                Oncodi_vendedor_representanteChanged();
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();
    
        /// <summary>
        /// A required decimal filled by the factory. A bare new object holds 0m until it is
        /// assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_comissao
        {
            get
            {
                return _valo_comissao;
            }
            set
            {
                Onvalo_comissaoChanging(value);
                ReportPropertyChanging("valo_comissao");
                _valo_comissao = StructuralObject.SetValidValue(value, "valo_comissao");
                ReportPropertyChanged("valo_comissao");
                Onvalo_comissaoChanged();
            }
        }
        private global::System.Decimal _valo_comissao;
        partial void Onvalo_comissaoChanging(global::System.Decimal value);
        partial void Onvalo_comissaoChanged();
    
        /// <summary>
        /// Nullable string column.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_autorizacao_meio_eletronico
        {
            get
            {
                return _nume_autorizacao_meio_eletronico;
            }
            set
            {
                Onnume_autorizacao_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_autorizacao_meio_eletronico");
                // Passing true as the isNullable argument lets null through. With false, a null
                // would raise a ConstraintException. Empty strings are accepted in both cases.
                _nume_autorizacao_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
                ReportPropertyChanged("nume_autorizacao_meio_eletronico");
                Onnume_autorizacao_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_autorizacao_meio_eletronico;
        partial void Onnume_autorizacao_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_autorizacao_meio_eletronicoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_nsu_meio_eletronico
        {
            get
            {
                return _nume_nsu_meio_eletronico;
            }
            set
            {
                Onnume_nsu_meio_eletronicoChanging(value);
                ReportPropertyChanging("nume_nsu_meio_eletronico");
                // Follows the same rule as nume_autorizacao_meio_eletronico: both null and empty
                // strings are accepted and stored as given.
                _nume_nsu_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
                ReportPropertyChanged("nume_nsu_meio_eletronico");
                Onnume_nsu_meio_eletronicoChanged();
            }
        }
        private global::System.String _nume_nsu_meio_eletronico;
        partial void Onnume_nsu_meio_eletronicoChanging(global::System.String value);
        partial void Onnume_nsu_meio_eletronicoChanged();

        #endregion

    
    }
}
