/*
 * Maps the ralritor_orcamento entity type of the DalvatecModelo model onto an Entity Framework
 * EntityObject, with one property per column: an Int32 key, a required status string, and nullable
 * integers, decimals, a date, a time of day and strings. Createsupra_orcamento builds an instance
 * with the parameterless constructor and fills the two required columns through their setters.
 * Every setter follows the same five steps in order: the Changing partial hook,
 * ReportPropertyChanging, the field write through StructuralObject.SetValidValue,
 * ReportPropertyChanged, then the Changed partial hook. Because of this, the object context's
 * change tracking and any PropertyChanged listeners see each assignment. Only the key setter skips
 * an assignment of the value it already holds.
 */
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_orcamento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_orcamento : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_orcamento object.
        /// </summary>
        /// <param name="codi_orcamento">Initial value of the codi_orcamento property.</param>
        /// <param name="situ_orcamento">Initial value of the situ_orcamento property.</param>
        public static ralritor_orcamento Createsupra_orcamento(global::System.Int32 codi_orcamento, global::System.String situ_orcamento)
        {
            // The parameterless constructor sets no fields, so at this point the key is 0 and
            // every other column, including situ_orcamento, is null until assigned.
            ralritor_orcamento ralritor_orcamento = new ralritor_orcamento();
            // This goes through the key setter rather than the field. A fresh object's key is 0,
            // so passing 0 makes the setter's inequality check skip every hook and notification,
            // while passing, for example, 12 runs all of them.
            ralritor_orcamento.codi_orcamento = codi_orcamento;
            // situ_orcamento is the only other column mapped as non-nullable, which is why the
            // factory requires it. A null passed here makes SetValidValue in that setter throw, so
            // the factory never returns an object with a null status.
            ralritor_orcamento.situ_orcamento = situ_orcamento;
            // Nothing here adds the object to a context. The caller must add or attach it before a
            // save can include it.
            return ralritor_orcamento;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                // Only the key setter compares before writing. Assigning 7 over 7 raises no events
                // and calls no hooks, so a repeated assignment of the same key never reaches the
                // change tracker, which rejects real key changes on an attached entity.
                if (_codi_orcamento != value)
                {
                    // This runs before the field changes, so a body of this hook sees the old key
                    // in the field and the new one in value. The value has not yet passed
                    // SetValidValue.
                    Oncodi_orcamentoChanging(value);
                    // This must come before the field write so the tracker can capture the
                    // original value. The string must match the property name exactly, because the
                    // tracker looks the member up by that name.
                    ReportPropertyChanging("codi_orcamento");
                    // For a non-nullable Int32, SetValidValue returns the value unchanged. The
                    // call keeps the same pattern as the nullable and string columns below.
                    _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                    // This closes the bracket opened by ReportPropertyChanging for the same name.
                    // The two calls must stay paired and in this order around the field write.
                    ReportPropertyChanged("codi_orcamento");
                    // The Changed hook runs last, after listeners have been told, so a body here
                    // already reads the new value.
                    Oncodi_orcamentoChanged();
                }
            }
        }
        /// <summary>
        /// This is the key's storage. Writing to it directly skips the hooks and both
        /// notifications, so the context would not learn of the change.
        /// </summary>
        private global::System.Int32 _codi_orcamento;
        #endregion
        #region Default Constructor
    
        /// <summary>
        /// Default constructor for the ralritor_orcamento object.
        /// </summary>
        public ralritor_orcamento()
        {
        }
        #endregion
        #region Partial Methods
    
        /// <summary>
        /// Each column's Changing hook is declared together in this region, while its Changed hook
        /// sits beside the column's field. When no other part of the partial class supplies a body,
        /// C# drops every call to the hook, along with evaluation of its argument.
        /// </summary>
        partial void Oncodi_orcamentoChanging(global::System.Int32 value);
        partial void Oncodi_orcamentoChanged();
    
        /// <summary>
        /// Like every Changing hook in this list, this one can veto an assignment only by throwing,
        /// since it returns nothing. Throwing here stops the setter before any notification is
        /// raised.
        /// </summary>
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Oncodi_forma_pagamentoChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Ondata_orcamentoChanging(global::System.Nullable<global::System.DateTime> value);
    
        partial void Onhora_orcamentoChanging(global::System.Nullable<global::System.TimeSpan> value);
    
        partial void Oncodi_relacionamento_clienteChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Onnome_consumidorChanging(global::System.String value);
    
        partial void Oncodi_funcionario_vendedorChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Oncodi_usuario_responsavelChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Onvalo_brutoChanging(global::System.Nullable<global::System.Decimal> value);
    
        partial void Onvalo_liquidoChanging(global::System.Nullable<global::System.Decimal> value);
    
        partial void Onperc_descontoChanging(global::System.Nullable<global::System.Decimal> value);
    
        partial void Onvalo_descontoChanging(global::System.Nullable<global::System.Decimal> value);
    
        partial void Onobse_orcamentoChanging(global::System.String value);
    
        partial void Ondado_entregaChanging(global::System.String value);
    
        /// <summary>
        /// This hook is called before SetValidValue checks for null, so a body of it may receive
        /// null even though the column is non-nullable.
        /// </summary>
        partial void Onsitu_orcamentoChanging(global::System.String value);
    
        partial void Oncodi_aeronaveChanging(global::System.Nullable<global::System.Int16> value);
    
        partial void Onregi_logChanging(global::System.String value);
        #endregion
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Non-key setters have no equality check. Assigning null over null still runs both
                // hooks and both notifications.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // For Nullable<Int16>, SetValidValue accepts null, in line with IsNullable=true in
                // the mapping attribute above.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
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
                // As with every nullable column here, nothing is validated beyond null handling.
                // No range check limits the Int16 value.
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
                Oncodi_forma_pagamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        partial void Oncodi_forma_pagamentoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_orcamento
        {
            get
            {
                return _data_orcamento;
            }
            set
            {
                Ondata_orcamentoChanging(value);
                ReportPropertyChanging("data_orcamento");
                // data_orcamento and hora_orcamento are stored as separate columns. Nothing in
                // this class combines or syncs them, so code that needs a full moment must read
                // both.
                _data_orcamento = StructuralObject.SetValidValue(value, "data_orcamento");
                ReportPropertyChanged("data_orcamento");
                Ondata_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_orcamento;
        partial void Ondata_orcamentoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_orcamento
        {
            get
            {
                return _hora_orcamento;
            }
            set
            {
                Onhora_orcamentoChanging(value);
                ReportPropertyChanging("hora_orcamento");
                // The time of day is kept as a nullable TimeSpan. Null is allowed and stored as
                // given.
                _hora_orcamento = StructuralObject.SetValidValue(value, "hora_orcamento");
                ReportPropertyChanged("hora_orcamento");
                Onhora_orcamentoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_orcamento;
        partial void Onhora_orcamentoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento_cliente
        {
            get
            {
                return _codi_relacionamento_cliente;
            }
            set
            {
                Oncodi_relacionamento_clienteChanging(value);
                ReportPropertyChanging("codi_relacionamento_cliente");
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
                Oncodi_relacionamento_clienteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_cliente;
        partial void Oncodi_relacionamento_clienteChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_consumidor
        {
            get
            {
                return _nome_consumidor;
            }
            set
            {
                Onnome_consumidorChanging(value);
                ReportPropertyChanging("nome_consumidor");
                // For strings, the true argument lets SetValidValue accept null. An empty string
                // is stored as it is.
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
                Onnome_consumidorChanged();
            }
        }
        private global::System.String _nome_consumidor;
        partial void Onnome_consumidorChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario_vendedor
        {
            get
            {
                return _codi_funcionario_vendedor;
            }
            set
            {
                Oncodi_funcionario_vendedorChanging(value);
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
                Oncodi_funcionario_vendedorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
        partial void Oncodi_funcionario_vendedorChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_usuario_responsavel
        {
            get
            {
                return _codi_usuario_responsavel;
            }
            set
            {
                Oncodi_usuario_responsavelChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
                Oncodi_usuario_responsavelChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
        partial void Oncodi_usuario_responsavelChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                Onvalo_brutoChanging(value);
                ReportPropertyChanging("valo_bruto");
                // valo_bruto, valo_liquido, perc_desconto and valo_desconto are independent
                // columns. Setting one recomputes none of the others, so code that changes a
                // discount must update the related totals itself.
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
                Onvalo_brutoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
        partial void Onvalo_brutoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_liquido
        {
            get
            {
                return _valo_liquido;
            }
            set
            {
                Onvalo_liquidoChanging(value);
                ReportPropertyChanging("valo_liquido");
                // valo_liquido is written exactly as assigned. It is not derived from valo_bruto
                // or from either discount field.
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
                Onvalo_liquidoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
        partial void Onvalo_liquidoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                // perc_desconto and valo_desconto can both hold values at once. This class does
                // not check that they agree with each other.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        partial void Onperc_descontoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        partial void Onvalo_descontoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_orcamento
        {
            get
            {
                return _obse_orcamento;
            }
            set
            {
                Onobse_orcamentoChanging(value);
                ReportPropertyChanging("obse_orcamento");
                // This is a nullable free-text column. Null and empty strings both pass
                // SetValidValue unchanged.
                _obse_orcamento = StructuralObject.SetValidValue(value, true, "obse_orcamento");
                ReportPropertyChanged("obse_orcamento");
                Onobse_orcamentoChanged();
            }
        }
        private global::System.String _obse_orcamento;
        partial void Onobse_orcamentoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String dado_entrega
        {
            get
            {
                return _dado_entrega;
            }
            set
            {
                Ondado_entregaChanging(value);
                ReportPropertyChanging("dado_entrega");
                // dado_entrega follows the same nullable string rules as obse_orcamento.
                _dado_entrega = StructuralObject.SetValidValue(value, true, "dado_entrega");
                ReportPropertyChanged("dado_entrega");
                Ondado_entregaChanged();
            }
        }
        private global::System.String _dado_entrega;
        partial void Ondado_entregaChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String situ_orcamento
        {
            get
            {
                return _situ_orcamento;
            }
            set
            {
                Onsitu_orcamentoChanging(value);
                ReportPropertyChanging("situ_orcamento");
                // With false, SetValidValue throws on null. By that point the Changing hook and
                // ReportPropertyChanging have already run, and the field keeps its previous value.
                _situ_orcamento = StructuralObject.SetValidValue(value, false, "situ_orcamento");
                ReportPropertyChanged("situ_orcamento");
                Onsitu_orcamentoChanged();
            }
        }
        /// <summary>
        /// On an object made with the parameterless constructor, this stays null until assigned.
        /// Only Createsupra_orcamento requires a value up front.
        /// </summary>
        private global::System.String _situ_orcamento;
        partial void Onsitu_orcamentoChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_aeronave
        {
            get
            {
                return _codi_aeronave;
            }
            set
            {
                Oncodi_aeronaveChanging(value);
                ReportPropertyChanging("codi_aeronave");
                // codi_aeronave uses the same nullable Int16 handling as the other codi_ columns.
                _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                ReportPropertyChanged("codi_aeronave");
                Oncodi_aeronaveChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_aeronave;
        partial void Oncodi_aeronaveChanged();
        #endregion
    
        #region Primitive Properties
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String regi_log
        {
            get
            {
                return _regi_log;
            }
            set
            {
                Onregi_logChanging(value);
                ReportPropertyChanging("regi_log");
                // regi_log is a nullable string. Whatever is assigned is stored as it is, without
                // any formatting.
                _regi_log = StructuralObject.SetValidValue(value, true, "regi_log");
                ReportPropertyChanged("regi_log");
                Onregi_logChanged();
            }
        }
        private global::System.String _regi_log;
        /// <summary>
        /// This is the last Changed hook. Like the others, it runs after ReportPropertyChanged, so
        /// a body of it reads the stored value.
        /// </summary>
        partial void Onregi_logChanged();
        #endregion
    }
}
