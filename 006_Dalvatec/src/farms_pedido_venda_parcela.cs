/*
 * Holds one record of the conceptual entity farms_pedido_venda_parcela as an Entity Framework
 * EntityObject: an int key plus nullable int, short, decimal and DateTime properties. The factory
 * sets only the key, since every other property is nullable and may start as null. Each setter
 * reports changing, writes through StructuralObject.SetValidValue and reports changed, so a
 * tracking context sees each edit. Nothing here computes or validates one property against
 * another.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dalvatec
{
    /// <summary>
    /// Marks the class for binary and data contract serialization, with IsReference=true keeping
    /// object identity for shared references. It also binds the class to the
    /// farms_pedido_venda_parcela entity in the DalvatecModelo namespace.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_pedido_venda_parcela")]
    public class farms_pedido_venda_parcela : EntityObject
    {
        /// <summary>
        /// The key is the only non-nullable property, so it is the only argument. Every other
        /// property comes back null on the returned, unattached instance.
        /// </summary>
        public static farms_pedido_venda_parcela Createfarms_pedido_venda_parcela(int codi_pedido_venda_parcela)
        {
            farms_pedido_venda_parcela farms_pedido_venda_parcela = new farms_pedido_venda_parcela();
            // A key argument of 0 matches the field's default, so the guarded setter skips it with
            // no notices. The result is still a key of 0.
            farms_pedido_venda_parcela.codi_pedido_venda_parcela = codi_pedido_venda_parcela;
            return farms_pedido_venda_parcela;
        }
        #region Propriedades primitivas
        /// <summary>
        /// Entity key. A context tells tracked instances apart by this value.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int codi_pedido_venda_parcela
        {
            get
            {
                return _codi_pedido_venda_parcela;
            }
            set
            {
                // The equality check makes re-assigning the same key silent. Reporting an actual
                // key change on an attached entity is refused by Entity Framework.
                if (_codi_pedido_venda_parcela != value)
                {
                    ReportPropertyChanging("codi_pedido_venda_parcela");
                    _codi_pedido_venda_parcela = StructuralObject.SetValidValue(value, "codi_pedido_venda_parcela");
                    ReportPropertyChanged("codi_pedido_venda_parcela");
                }
            }
        }
        private int _codi_pedido_venda_parcela;
    
        /// <summary>
        /// Non-key setters, from here on, have no equality check. Assigning the current value, null
        /// included, still sends both notices.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_pedido_venda
        {
            get
            {
                return _codi_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_venda");
                // SetValidValue returns a Nullable<int> as given, including null.
                _codi_pedido_venda = StructuralObject.SetValidValue(value, "codi_pedido_venda");
                ReportPropertyChanged("codi_pedido_venda");
            }
        }
        private Nullable<int> _codi_pedido_venda;
    
        /// <summary>
        /// A nullable DateTime. The class applies no range or time-zone handling, and DateTime.Kind
        /// passes through as set.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<System.DateTime> data_vencimento_parcela
        {
            get
            {
                return _data_vencimento_parcela;
            }
            set
            {
                ReportPropertyChanging("data_vencimento_parcela");
                _data_vencimento_parcela = StructuralObject.SetValidValue(value, "data_vencimento_parcela");
                ReportPropertyChanged("data_vencimento_parcela");
            }
        }
        private Nullable<System.DateTime> _data_vencimento_parcela;
    
        /// <summary>
        /// A nullable decimal, where null means no amount and is distinct from 0. Nothing here
        /// relates it to any total elsewhere or rejects negative amounts.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<decimal> valo_parcela
        {
            get
            {
                return _valo_parcela;
            }
            set
            {
                ReportPropertyChanging("valo_parcela");
                _valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
                ReportPropertyChanged("valo_parcela");
            }
        }
        private Nullable<decimal> _valo_parcela;
    
        /// <summary>
        /// A nullable short, so it holds -32768..32767 when present. The meaning of each number is
        /// not defined in this class.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> nume_modalidade_pagamento
        {
            get
            {
                return _nume_modalidade_pagamento;
            }
            set
            {
                ReportPropertyChanging("nume_modalidade_pagamento");
                _nume_modalidade_pagamento = StructuralObject.SetValidValue(value, "nume_modalidade_pagamento");
                ReportPropertyChanged("nume_modalidade_pagamento");
            }
        }
        private Nullable<short> _nume_modalidade_pagamento;
    
        /// <summary>
        /// This and the next three nullable int properties are independent. No check here requires
        /// any of them to be set, or forbids setting several at once.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_conta_receber
        {
            get
            {
                return _codi_conta_receber;
            }
            set
            {
                ReportPropertyChanging("codi_conta_receber");
                _codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
                ReportPropertyChanged("codi_conta_receber");
            }
        }
        private Nullable<int> _codi_conta_receber;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_cheque_recebido
        {
            get
            {
                return _codi_cheque_recebido;
            }
            set
            {
                ReportPropertyChanging("codi_cheque_recebido");
                _codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
                ReportPropertyChanged("codi_cheque_recebido");
            }
        }
        private Nullable<int> _codi_cheque_recebido;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_conta_corrente
        {
            get
            {
                return _codi_conta_corrente;
            }
            set
            {
                ReportPropertyChanging("codi_conta_corrente");
                _codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
                ReportPropertyChanged("codi_conta_corrente");
            }
        }
        private Nullable<int> _codi_conta_corrente;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<int> codi_caixa_diario
        {
            get
            {
                return _codi_caixa_diario;
            }
            set
            {
                ReportPropertyChanging("codi_caixa_diario");
                _codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
                ReportPropertyChanged("codi_caixa_diario");
            }
        }
        private Nullable<int> _codi_caixa_diario;
    
        /// <summary>
        /// A nullable short of the same type as the key of farms_peneira.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_peneira
        {
            get
            {
                return _codi_peneira;
            }
            set
            {
                ReportPropertyChanging("codi_peneira");
                _codi_peneira = StructuralObject.SetValidValue(value, "codi_peneira");
                ReportPropertyChanged("codi_peneira");
            }
        }
        private Nullable<short> _codi_peneira;
    
        #endregion

    }
}
