/*
 * Holds one record of the DalvatecModelo entity ralritor_estetica_depilacao as an Entity Framework
 * EntityObject, so that an object context can track, load and save it, and data contract or binary
 * serialization can carry it. A static factory builds an untracked instance and fills the fourteen
 * values whose properties are not nullable. Every other property starts as null. Each setter runs
 * the same three steps in order: ReportPropertyChanging, then StructuralObject.SetValidValue into
 * the private backing field, then ReportPropertyChanged, which is how change tracking learns of
 * edits. Region 1 and region 2 each have a matching set of desc, modo, foto, freq, velo and puls
 * properties.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_estetica_depilacao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_estetica_depilacao : EntityObject
    {
        #region Fábrica de Métodos
        /// <summary>
        /// Criar um novo objeto ralritor_estetica_depilacao.
        /// </summary>
        /// <param name="codi_estetica_depilacao">Valor inicial da propriedade codi_estetica_depilacao.</param>
        /// <param name="nume_sessao">Valor inicial da propriedade nume_sessao.</param>
        /// <param name="qtde_credito_produto">Valor inicial da propriedade qtde_credito_produto.</param>
        /// <param name="qtde_produto_usado">Valor inicial da propriedade qtde_produto_usado.</param>
        /// <param name="modo_regiao1">Valor inicial da propriedade modo_regiao1.</param>
        /// <param name="foto_regiao1">Valor inicial da propriedade foto_regiao1.</param>
        /// <param name="freq_regiao1">Valor inicial da propriedade freq_regiao1.</param>
        /// <param name="velo_regiao1">Valor inicial da propriedade velo_regiao1.</param>
        /// <param name="puls_regiao1">Valor inicial da propriedade puls_regiao1.</param>
        /// <param name="modo_regiao2">Valor inicial da propriedade modo_regiao2.</param>
        /// <param name="foto_regiao2">Valor inicial da propriedade foto_regiao2.</param>
        /// <param name="freq_regiao2">Valor inicial da propriedade freq_regiao2.</param>
        /// <param name="velo_regiao2">Valor inicial da propriedade velo_regiao2.</param>
        /// <param name="puls_regiao2">Valor inicial da propriedade puls_regiao2.</param>
        public static ralritor_estetica_depilacao Createsupra_estetica_depilacao(global::System.Int32 codi_estetica_depilacao, global::System.SByte nume_sessao, global::System.Int16 qtde_credito_produto, global::System.Int16 qtde_produto_usado, global::System.String modo_regiao1, global::System.String foto_regiao1, global::System.SByte freq_regiao1, global::System.Decimal velo_regiao1, global::System.SByte puls_regiao1, global::System.String modo_regiao2, global::System.String foto_regiao2, global::System.SByte freq_regiao2, global::System.Decimal velo_regiao2, global::System.SByte puls_regiao2)
        {
            // The new instance belongs to no object context, so no context records the assignments
            // below. Its value-type fields start at their defaults, for example 0 for the key and
            // 0m for the velo values, until assigned.
            ralritor_estetica_depilacao ralritor_estetica_depilacao = new ralritor_estetica_depilacao();
            // This assignment goes through the equality guard in the key setter. A fresh object
            // already holds 0, so a call with codi_estetica_depilacao = 0 skips the setter body
            // and raises no notifications. Any other value, say 15, is stored and reported.
            ralritor_estetica_depilacao.codi_estetica_depilacao = codi_estetica_depilacao;
            ralritor_estetica_depilacao.nume_sessao = nume_sessao;
            ralritor_estetica_depilacao.qtde_credito_produto = qtde_credito_produto;
            ralritor_estetica_depilacao.qtde_produto_usado = qtde_produto_usado;
            // The setters for modo_regiao1, foto_regiao1, modo_regiao2 and foto_regiao2 reject
            // null. A null argument makes SetValidValue throw a ConstraintException at the first
            // such assignment. The assignments after it never run, and the caller gets no object
            // back.
            ralritor_estetica_depilacao.modo_regiao1 = modo_regiao1;
            ralritor_estetica_depilacao.foto_regiao1 = foto_regiao1;
            ralritor_estetica_depilacao.freq_regiao1 = freq_regiao1;
            ralritor_estetica_depilacao.velo_regiao1 = velo_regiao1;
            ralritor_estetica_depilacao.puls_regiao1 = puls_regiao1;
            ralritor_estetica_depilacao.modo_regiao2 = modo_regiao2;
            ralritor_estetica_depilacao.foto_regiao2 = foto_regiao2;
            ralritor_estetica_depilacao.freq_regiao2 = freq_regiao2;
            ralritor_estetica_depilacao.velo_regiao2 = velo_regiao2;
            ralritor_estetica_depilacao.puls_regiao2 = puls_regiao2;
            // Returning the object does not save it; it takes part in a context only after it is
            // added to one. Properties not set above, such as codi_empresa or obse_atendimento,
            // are still null.
            return ralritor_estetica_depilacao;
        }
        #endregion
        #region Propriedades Primitivas
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_estetica_depilacao
        {
            get
            {
                return _codi_estetica_depilacao;
            }
            set
            {
                // Only the key setter compares before writing. Once an entity is tracked, the
                // Entity Framework refuses a key change at ReportPropertyChanging. This guard lets
                // code reassign the same key value without reaching that refusal, and it also
                // skips needless notifications.
                if (_codi_estetica_depilacao != value)
                {
                    // Changing is reported before the field is written and Changed after it, so
                    // change tracking can capture the original value first. If SetValidValue threw
                    // in between, Changed would not be raised.
                    ReportPropertyChanging("codi_estetica_depilacao");
                    _codi_estetica_depilacao = StructuralObject.SetValidValue(value, "codi_estetica_depilacao");
                    ReportPropertyChanged("codi_estetica_depilacao");
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key; it holds 0 until set.
        /// </summary>
        private global::System.Int32 _codi_estetica_depilacao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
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
                // Non-key setters have no equality check. Assigning the value already held still
                // raises both notifications, so listeners see an edit even when nothing differs.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        /// <summary>
        /// Nullable Int16 backing field, null on a new object, with a range of -32768 to 32767.
        /// </summary>
        private Nullable<global::System.Int16> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }
        private Nullable<global::System.Int16> _codi_relacionamento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                // codi_empresa, codi_relacionamento and codi_funcionario are nullable Int16
                // numbers. This class has no navigation properties, so nothing here checks that
                // they match existing rows.
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_atendimento
        {
            get
            {
                return _data_atendimento;
            }
            set
            {
                // The date and the time of day are held in two separate properties,
                // data_atendimento and hora_atendimento. Nothing in this class combines them or
                // keeps them consistent, and either may be null without the other.
                ReportPropertyChanging("data_atendimento");
                _data_atendimento = StructuralObject.SetValidValue(value, "data_atendimento");
                ReportPropertyChanged("data_atendimento");
            }
        }
        private Nullable<global::System.DateTime> _data_atendimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_atendimento
        {
            get
            {
                return _hora_atendimento;
            }
            set
            {
                ReportPropertyChanging("hora_atendimento");
                _hora_atendimento = StructuralObject.SetValidValue(value, "hora_atendimento");
                ReportPropertyChanged("hora_atendimento");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_atendimento;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte nume_sessao
        {
            get
            {
                return _nume_sessao;
            }
            // nume_sessao is a signed byte, limited to -128 through 127. A caller holding an int
            // must narrow it first: with an unchecked cast, 200 becomes -56, and SetValidValue
            // passes that value through as it is.
            set
            {
                ReportPropertyChanging("nume_sessao");
                _nume_sessao = StructuralObject.SetValidValue(value, "nume_sessao");
                ReportPropertyChanged("nume_sessao");
            }
        }
        private global::System.SByte _nume_sessao;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<global::System.Int32> _codi_venda;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                // codi_produto and codi_venda are Int32, while codi_empresa, codi_relacionamento
                // and codi_funcionario are Int16. Values above 32767 therefore fit only in the
                // Int32 properties.
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 qtde_credito_produto
        {
            get
            {
                return _qtde_credito_produto;
            }
            // qtde_credito_produto and qtde_produto_usado are independent Int16 values, and no
            // setter here compares them. A used count above the credit count, such as 5 against 3,
            // is stored without complaint.
            set
            {
                ReportPropertyChanging("qtde_credito_produto");
                _qtde_credito_produto = StructuralObject.SetValidValue(value, "qtde_credito_produto");
                ReportPropertyChanged("qtde_credito_produto");
            }
        }
        private global::System.Int16 _qtde_credito_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 qtde_produto_usado
        {
            get
            {
                return _qtde_produto_usado;
            }
            set
            {
                ReportPropertyChanging("qtde_produto_usado");
                _qtde_produto_usado = StructuralObject.SetValidValue(value, "qtde_produto_usado");
                ReportPropertyChanged("qtde_produto_usado");
            }
        }
        private global::System.Int16 _qtde_produto_usado;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_regiao1
        {
            get
            {
                return _desc_regiao1;
            }
            // Passing true to SetValidValue marks the string as nullable, so null is stored here,
            // matching IsNullable=true in the attribute above.
            set
            {
                ReportPropertyChanging("desc_regiao1");
                _desc_regiao1 = StructuralObject.SetValidValue(value, true, "desc_regiao1");
                ReportPropertyChanged("desc_regiao1");
            }
        }
        private global::System.String _desc_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String modo_regiao1
        {
            get
            {
                return _modo_regiao1;
            }
            // Passing false makes SetValidValue throw a ConstraintException for null.
            // ReportPropertyChanging has already run at that point, so listeners see a Changing
            // notification with no matching Changed. The field keeps its old value.
            set
            {
                ReportPropertyChanging("modo_regiao1");
                _modo_regiao1 = StructuralObject.SetValidValue(value, false, "modo_regiao1");
                ReportPropertyChanged("modo_regiao1");
            }
        }
        private global::System.String _modo_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String foto_regiao1
        {
            get
            {
                return _foto_regiao1;
            }
            // foto_regiao1 follows the same non-null rule as modo_regiao1, so a later assignment
            // of null throws even though the factory filled it.
            set
            {
                ReportPropertyChanging("foto_regiao1");
                _foto_regiao1 = StructuralObject.SetValidValue(value, false, "foto_regiao1");
                ReportPropertyChanged("foto_regiao1");
            }
        }
        private global::System.String _foto_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte freq_regiao1
        {
            get
            {
                return _freq_regiao1;
            }
            // freq_regiao1 and puls_regiao1 are signed bytes, so each holds -128 through 127.
            // velo_regiao1 is a decimal and keeps fractional values such as 1.5 exactly.
            set
            {
                ReportPropertyChanging("freq_regiao1");
                _freq_regiao1 = StructuralObject.SetValidValue(value, "freq_regiao1");
                ReportPropertyChanged("freq_regiao1");
            }
        }
        private global::System.SByte _freq_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal velo_regiao1
        {
            get
            {
                return _velo_regiao1;
            }
            set
            {
                ReportPropertyChanging("velo_regiao1");
                _velo_regiao1 = StructuralObject.SetValidValue(value, "velo_regiao1");
                ReportPropertyChanged("velo_regiao1");
            }
        }
        private global::System.Decimal _velo_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte puls_regiao1
        {
            get
            {
                return _puls_regiao1;
            }
            set
            {
                ReportPropertyChanging("puls_regiao1");
                _puls_regiao1 = StructuralObject.SetValidValue(value, "puls_regiao1");
                ReportPropertyChanged("puls_regiao1");
            }
        }
        private global::System.SByte _puls_regiao1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_regiao2
        {
            get
            {
                return _desc_regiao2;
            }
            // The region 2 properties from here to puls_regiao2 repeat the region 1 set with the
            // same types and null rules. Editing one set without the other leaves the two regions
            // with different rules.
            set
            {
                ReportPropertyChanging("desc_regiao2");
                _desc_regiao2 = StructuralObject.SetValidValue(value, true, "desc_regiao2");
                ReportPropertyChanged("desc_regiao2");
            }
        }
        private global::System.String _desc_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String modo_regiao2
        {
            get
            {
                return _modo_regiao2;
            }
            // Like modo_regiao1, this setter rejects null. The factory requires a value for it,
            // and any later null assignment throws before the field changes.
            set
            {
                ReportPropertyChanging("modo_regiao2");
                _modo_regiao2 = StructuralObject.SetValidValue(value, false, "modo_regiao2");
                ReportPropertyChanged("modo_regiao2");
            }
        }
        private global::System.String _modo_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String foto_regiao2
        {
            get
            {
                return _foto_regiao2;
            }
            set
            {
                ReportPropertyChanging("foto_regiao2");
                _foto_regiao2 = StructuralObject.SetValidValue(value, false, "foto_regiao2");
                ReportPropertyChanged("foto_regiao2");
            }
        }
        private global::System.String _foto_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte freq_regiao2
        {
            get
            {
                return _freq_regiao2;
            }
            // freq_regiao2 has the same -128 through 127 range as freq_regiao1. The two are stored
            // separately, and no setter copies one into the other.
            set
            {
                ReportPropertyChanging("freq_regiao2");
                _freq_regiao2 = StructuralObject.SetValidValue(value, "freq_regiao2");
                ReportPropertyChanged("freq_regiao2");
            }
        }
        private global::System.SByte _freq_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal velo_regiao2
        {
            get
            {
                return _velo_regiao2;
            }
            set
            {
                ReportPropertyChanging("velo_regiao2");
                _velo_regiao2 = StructuralObject.SetValidValue(value, "velo_regiao2");
                ReportPropertyChanged("velo_regiao2");
            }
        }
        private global::System.Decimal _velo_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.SByte puls_regiao2
        {
            get
            {
                return _puls_regiao2;
            }
            set
            {
                ReportPropertyChanging("puls_regiao2");
                _puls_regiao2 = StructuralObject.SetValidValue(value, "puls_regiao2");
                ReportPropertyChanged("puls_regiao2");
            }
        }
        private global::System.SByte _puls_regiao2;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_atendimento
        {
            get
            {
                return _obse_atendimento;
            }
            // obse_atendimento accepts null, and this class places no limit on its length.
            set
            {
                ReportPropertyChanging("obse_atendimento");
                _obse_atendimento = StructuralObject.SetValidValue(value, true, "obse_atendimento");
                ReportPropertyChanged("obse_atendimento");
            }
        }
        private global::System.String _obse_atendimento;

        #endregion

    }

    #endregion

    
}
