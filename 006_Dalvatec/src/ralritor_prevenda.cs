/*
 * Maps one pre-sale row to an Entity Framework object. It carries codes for company, payment,
 * customer, seller, responsible user and budget, a separate date and time, consumer name and
 * nume_cpf_cnpj text, gross, net, discount and cost amounts, notes, delivery text, status,
 * regi_log, and contract fields. The factory fills only the three columns the mapping marks
 * non-nullable, through their setters. Every other field starts null and is set by the caller
 * through the same pattern: the value goes through StructuralObject.SetValidValue between change
 * notifications, with an equality guard only on the key. Amounts and percentages are stored
 * independently, and none is computed from another.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Entity for the ralritor_prevenda table, a pre-sale record holding customer, seller, values,
    /// delivery and contract data. Only codi_prevenda, nume_contrato and valo_total_contrato are
    /// non-nullable. The other columns accept null.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_prevenda")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_prevenda : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new ralritor_prevenda object.
        /// </summary>
        /// <param name="codi_prevenda">Initial value of the codi_prevenda property.</param>
        /// <param name="nume_contrato">Initial value of the nume_contrato property.</param>
        /// <param name="valo_total_contrato">Initial value of the valo_total_contrato property.</param>
        public static ralritor_prevenda Createsupra_prevenda(global::System.Int32 codi_prevenda, global::System.Int16 nume_contrato, global::System.Decimal valo_total_contrato)
        {
            // Every nullable column starts null, including data_prevenda and hora_prevenda, so a
            // caller that needs a date or time must set them after this call.
            ralritor_prevenda ralritor_prevenda = new ralritor_prevenda();
            // Example: Createsupra_prevenda(42, 1, 1500m) yields key 42, nume_contrato 1 and
            // valo_total_contrato 1500, with valo_bruto, valo_liquido and the rest still null.
            ralritor_prevenda.codi_prevenda = codi_prevenda;
            ralritor_prevenda.nume_contrato = nume_contrato;
            ralritor_prevenda.valo_total_contrato = valo_total_contrato;
            // Nothing here attaches the object to a context or checks its key, so adding and
            // saving it are left to the caller.
            return ralritor_prevenda;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// codi_prevenda is the only key column. As an Int32 it reads 0 until the factory or a
        /// caller assigns it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_prevenda
        {
            get
            {
                return _codi_prevenda;
            }
            set
            {
                // With this guard, assigning the same key to an attached pre-sale does nothing. A
                // different key reaches ReportPropertyChanging and is refused there once the
                // entity is attached and not newly added.
                if (_codi_prevenda != value)
                {
                    ReportPropertyChanging("codi_prevenda");
                    _codi_prevenda = StructuralObject.SetValidValue(value, "codi_prevenda");
                    ReportPropertyChanged("codi_prevenda");
                }
            }
        }
        private global::System.Int32 _codi_prevenda;
        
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
                ReportPropertyChanging("codi_empresa");
                // Setters of nullable columns report a change even for an equal value, so
                // assigning the current codi_empresa again still raises both notifications.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        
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
                ReportPropertyChanging("codi_forma_pagamento");
                // codi_forma_pagamento holds a numeric code, while form_pagto_contrato further
                // down is free text. They are separate columns, and nothing here keeps them
                // consistent.
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_prevenda
        {
            get
            {
                return _data_prevenda;
            }
            set
            {
                ReportPropertyChanging("data_prevenda");
                // Date and time live in two columns. Setting data_prevenda does not touch
                // hora_prevenda, so a DateTime with a time part keeps that time here, and
                // hora_prevenda still needs its own value.
                _data_prevenda = StructuralObject.SetValidValue(value, "data_prevenda");
                ReportPropertyChanged("data_prevenda");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_prevenda;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_prevenda
        {
            get
            {
                return _hora_prevenda;
            }
            set
            {
                ReportPropertyChanging("hora_prevenda");
                // The time is a TimeSpan such as 14:30:00. SetValidValue passes it through
                // unchanged, so no range check rejects negative values or values of a day or more.
                _hora_prevenda = StructuralObject.SetValidValue(value, "hora_prevenda");
                ReportPropertyChanged("hora_prevenda");
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_prevenda;
        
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
                ReportPropertyChanging("codi_relacionamento_cliente");
                // codi_relacionamento_cliente and nome_consumidor are independent. Both, either or
                // neither may be set, since each accepts null and no member checks one against the
                // other.
                _codi_relacionamento_cliente = StructuralObject.SetValidValue(value, "codi_relacionamento_cliente");
                ReportPropertyChanged("codi_relacionamento_cliente");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento_cliente;
        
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
                ReportPropertyChanging("nome_consumidor");
                // As with the other strings, the true argument allows null, and the text is stored
                // without trimming or length checks.
                _nome_consumidor = StructuralObject.SetValidValue(value, true, "nome_consumidor");
                ReportPropertyChanged("nome_consumidor");
            }
        }
        private global::System.String _nome_consumidor;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_cpf_cnpj
        {
            get
            {
                return _nume_cpf_cnpj;
            }
            set
            {
                ReportPropertyChanging("nume_cpf_cnpj");
                // nume_cpf_cnpj is a plain nullable string. This setter applies no format or digit
                // validation, so punctuation and digits are stored exactly as given.
                _nume_cpf_cnpj = StructuralObject.SetValidValue(value, true, "nume_cpf_cnpj");
                ReportPropertyChanged("nume_cpf_cnpj");
            }
        }
        private global::System.String _nume_cpf_cnpj;
        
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
                ReportPropertyChanging("codi_funcionario_vendedor");
                // codi_funcionario_vendedor and codi_usuario_responsavel below are separate Int16
                // codes and may hold different values.
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario_vendedor;
        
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
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_responsavel;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                ReportPropertyChanging("codi_orcamento");
                // codi_orcamento is Int32, wider than the other codes here, so it takes values up
                // to 2147483647 without a cast.
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_orcamento;
        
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
                ReportPropertyChanging("valo_bruto");
                // valo_bruto, valo_liquido, perc_desconto and valo_desconto are separate nullable
                // decimals, and setting one never updates the others. With valo_bruto 200 and
                // perc_desconto 10, valo_desconto and valo_liquido stay as they were until the
                // caller writes them.
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;
        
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
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_liquido;
        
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
                ReportPropertyChanging("perc_desconto");
                // perc_desconto is stored as the raw decimal given. This class does not fix
                // whether 10 or 0.10 stands for ten percent, so every reader and writer must agree
                // on one scale.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _perc_desconto;
        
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
                ReportPropertyChanging("valo_desconto");
                // A null discount and a discount of 0 are different stored values here, and
                // readers must handle HasValue being false.
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_custo_prevenda
        {
            get
            {
                return _valo_custo_prevenda;
            }
            set
            {
                ReportPropertyChanging("valo_custo_prevenda");
                // The cost is nullable, so a pre-sale with no cost yet is stored as null rather
                // than 0.
                _valo_custo_prevenda = StructuralObject.SetValidValue(value, "valo_custo_prevenda");
                ReportPropertyChanged("valo_custo_prevenda");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_custo_prevenda;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_prevenda
        {
            get
            {
                return _obse_prevenda;
            }
            set
            {
                ReportPropertyChanging("obse_prevenda");
                _obse_prevenda = StructuralObject.SetValidValue(value, true, "obse_prevenda");
                ReportPropertyChanged("obse_prevenda");
            }
        }
        private global::System.String _obse_prevenda;
        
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
                ReportPropertyChanging("dado_entrega");
                // dado_entrega is a single nullable string column, and any structure inside it is
                // up to the code that writes it.
                _dado_entrega = StructuralObject.SetValidValue(value, true, "dado_entrega");
                ReportPropertyChanged("dado_entrega");
            }
        }
        private global::System.String _dado_entrega;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_prevenda
        {
            get
            {
                return _situ_prevenda;
            }
            set
            {
                ReportPropertyChanging("situ_prevenda");
                // situ_prevenda accepts any string or null. No allowed set of states is checked
                // here.
                _situ_prevenda = StructuralObject.SetValidValue(value, true, "situ_prevenda");
                ReportPropertyChanged("situ_prevenda");
            }
        }
        private global::System.String _situ_prevenda;
        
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
                ReportPropertyChanging("regi_log");
                // Each assignment replaces regi_log rather than appending to it. A caller adding
                // an entry must read, extend and write back the whole text.
                _regi_log = StructuralObject.SetValidValue(value, true, "regi_log");
                ReportPropertyChanged("regi_log");
            }
        }
        private global::System.String _regi_log;
        
        /// <summary>
        /// IsNullable=false and the non-nullable Int16 mean nume_contrato always has a value, 0 if
        /// nothing assigned it. That is why the factory takes it as a required argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 nume_contrato
        {
            get
            {
                return _nume_contrato;
            }
            set
            {
                ReportPropertyChanging("nume_contrato");
                // As an Int16, nume_contrato tops out at 32767. A caller with an int must cast,
                // and an unchecked (short)32768 stores -32768.
                _nume_contrato = StructuralObject.SetValidValue(value, "nume_contrato");
                ReportPropertyChanged("nume_contrato");
            }
        }
        private global::System.Int16 _nume_contrato;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String form_pagto_contrato
        {
            get
            {
                return _form_pagto_contrato;
            }
            set
            {
                ReportPropertyChanging("form_pagto_contrato");
                // form_pagto_contrato is free text with nullable semantics, stored as given.
                _form_pagto_contrato = StructuralObject.SetValidValue(value, true, "form_pagto_contrato");
                ReportPropertyChanged("form_pagto_contrato");
            }
        }
        private global::System.String _form_pagto_contrato;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_contrato
        {
            get
            {
                return _valo_total_contrato;
            }
            set
            {
                ReportPropertyChanging("valo_total_contrato");
                // valo_total_contrato is required and defaults to 0, unlike valo_bruto and
                // valo_liquido, which are null when unset.
                _valo_total_contrato = StructuralObject.SetValidValue(value, "valo_total_contrato");
                ReportPropertyChanged("valo_total_contrato");
            }
        }
        private global::System.Decimal _valo_total_contrato;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_valor_total_contrato
        {
            get
            {
                return _desc_valor_total_contrato;
            }
            set
            {
                ReportPropertyChanging("desc_valor_total_contrato");
                // desc_valor_total_contrato is text kept beside the decimal total. Changing
                // valo_total_contrato does not rewrite it, so the caller must keep the two in
                // step.
                _desc_valor_total_contrato = StructuralObject.SetValidValue(value, true, "desc_valor_total_contrato");
                ReportPropertyChanged("desc_valor_total_contrato");
            }
        }
        private global::System.String _desc_valor_total_contrato;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_comprador2_contrato
        {
            get
            {
                return _codi_comprador2_contrato;
            }
            set
            {
                ReportPropertyChanging("codi_comprador2_contrato");
                // Like the other codes here, this one is stored without checking that a matching
                // record exists, and null is allowed.
                _codi_comprador2_contrato = StructuralObject.SetValidValue(value, "codi_comprador2_contrato");
                ReportPropertyChanged("codi_comprador2_contrato");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_comprador2_contrato;

        #endregion

    
    }
}
