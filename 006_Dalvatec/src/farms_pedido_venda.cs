/*
 * Maps one row of the farms_pedido_venda entity in the DalvatecModelo conceptual model to an
 * Entity Framework object that a context can track. Each column is held in a private backing field
 * and exposed through a property. Every setter wraps its assignment in ReportPropertyChanging and
 * ReportPropertyChanged, so an attached context marks the column modified and SaveChanges writes
 * it. Instances come from the parameterless constructor, used by Entity Framework when reading
 * rows, or from Createfarms_pedido_venda, which fills the key and the two non-nullable decimals.
 * Totals, commissions and the paired date and value fields are stored as assigned, with no
 * arithmetic between them.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Registro de 'Pedido de Venda' da base de dados Dalvatec
    /// </summary>
    [Serializable()]
    [EdmEntityTypeAttribute(NamespaceName = "DalvatecModelo", Name = "farms_pedido_venda")]
    [DataContractAttribute(IsReference = true)]
    public class farms_pedido_venda : EntityObject
    {
        /// <summary>
        /// Backing field for the entity key. It starts at 0, so an object built with the
        /// parameterless constructor carries key 0 until codi_pedido_venda is assigned.
        /// </summary>
        private int _codi_pedido_venda;
        /// <summary>
        /// The string fields start as null and are declared nullable in the model. Their setters
        /// pass true to SetValidValue, so null is accepted and stored.
        /// </summary>
        private string _nume_pedido_venda;
        /// <summary>
        /// The Nullable&lt;short&gt; code fields start as null. A short only holds values from
        /// -32768 to 32767, so any wider number from elsewhere must be converted before it is
        /// assigned.
        /// </summary>
        private Nullable<short> _codi_safra;
        private Nullable<DateTime> _data_pedido_venda;
        private Nullable<DateTime> _data_vencimento_pedido_venda;
        /// <summary>
        /// The primeiro through quinto fields form five date and decimal pairs. Each one is set
        /// through its own property, and no rule in this class ties a date to its value or requires
        /// the pairs to be filled in order.
        /// </summary>
        private Nullable<DateTime> _data_primeiro_vencimento_pedido_venda;
        private Nullable<decimal> _valo_primeiro_vencimento_pedido_venda;
        private Nullable<DateTime> _data_segundo_vencimento_pedido_venda;
        private Nullable<decimal> _valo_segundo_vencimento_pedido_venda;
        private Nullable<DateTime> _data_terceiro_vencimento_pedido_venda;
        private Nullable<decimal> _valo_terceiro_vencimento_pedido_venda;
        private Nullable<DateTime> _data_quarto_vencimento_pedido_venda;
        private Nullable<decimal> _valo_quarto_vencimento_pedido_venda;
        private Nullable<DateTime> _data_quinto_vencimento_pedido_venda;
        private Nullable<decimal> _valo_quinto_vencimento_pedido_venda;
        /// <summary>
        /// Stored separately from the five paired dates above; nothing here derives it from them or
        /// compares it with them.
        /// </summary>
        private Nullable<DateTime> _data_recebimento_pedido_venda;
        private Nullable<short> _codi_relacionamento;
        private string _tipo_pagamento;
        /// <summary>
        /// The total, deducao, acrescimo, recebido and receber decimals are independent fields. For
        /// example, setting valo_total_produto to 1000 and valo_deducao to 100 leaves
        /// valo_total_pedido unchanged, so any code that needs them consistent must set each one
        /// itself.
        /// </summary>
        private Nullable<decimal> _valo_total_produto;
        private Nullable<decimal> _valo_deducao;
        private Nullable<decimal> _valo_acrescimo;
        private Nullable<decimal> _valo_total_pedido;
        private Nullable<decimal> _valo_recebido;
        private Nullable<decimal> _valo_receber;
        /// <summary>
        /// Representante, vendedor and gerente each have a code, a percentage and a value field.
        /// For example, a perc_comissao_vendedor of 5 on a valo_total_pedido of 1000 does not fill
        /// valo_comissao_vendedor with 50; that value is only what a caller assigns.
        /// </summary>
        private Nullable<short> _codi_representante;
        private Nullable<decimal> _perc_comissao_representante;
        private Nullable<decimal> _valo_comissao_representante;
        private Nullable<short> _codi_vendedor;
        private Nullable<decimal> _perc_comissao_vendedor;
        private Nullable<decimal> _valo_comissao_vendedor;
        private Nullable<short> _codi_produtor;
        private Nullable<short> _codi_fazenda;
        private string _obse_pedido_venda;
        /// <summary>
        /// Quantities are nullable ints, so null and 0 are different states. A reader that treats
        /// null as 0 must do so itself.
        /// </summary>
        private Nullable<int> _qtde_saco_vendido;
        private Nullable<int> _qtde_saco_embarcado;
        private Nullable<int> _qtde_bag_vendido;
        private Nullable<int> _qtde_bag_embarcado;
        /// <summary>
        /// Free-form status strings. This class accepts any text or null, with no check against a
        /// fixed set of values.
        /// </summary>
        private string _stat_pedido_venda;
        private string _stat_destino_embarque;
        /// <summary>
        /// valo_royalties is nullable, like the three royalties dates that follow.
        /// </summary>
        private Nullable<decimal> _valo_royalties;
        /// <summary>
        /// valo_frete and valo_trat_semente are plain decimals because the model marks them
        /// non-nullable. They default to 0m, which is what gets saved if no caller ever sets them.
        /// </summary>
        private decimal _valo_frete;
        private decimal _valo_trat_semente;
        private Nullable<DateTime> _data_vcto_royalties;
        private Nullable<DateTime> _data_recebto_royalties;
        private Nullable<DateTime> _data_repasse_royalties;
        private Nullable<short> _codi_gerente;
        private Nullable<decimal> _perc_comissao_gerente;
        private Nullable<decimal> _valo_comissao_gerente;

        /// <summary>
        /// Entity Framework needs this parameterless constructor to create the object before it
        /// fills the properties from a row. The factory below also calls it.
        /// </summary>
        public farms_pedido_venda()
        {
        }

        /// <summary>
        /// Criar um novo registro de 'Pedido de Venda' com os campos obrigatórios
        /// </summary>
        public static farms_pedido_venda Createfarms_pedido_venda(int codi_pedido_venda, decimal valo_frete, decimal valo_trat_semente)
        {
            // The new object is not yet attached to any context. The change notifications raised
            // by the setters below therefore have no tracker to update.
            farms_pedido_venda pedido = new farms_pedido_venda();
            // Only the key and the two columns the model marks non-nullable are set. Every
            // nullable property stays null until a caller assigns it.
            pedido.codi_pedido_venda = codi_pedido_venda;
            pedido.valo_frete = valo_frete;
            pedido.valo_trat_semente = valo_trat_semente;
            // The caller must add the object to a context before SaveChanges can insert it.
            return pedido;
        }

        /// <summary>
        /// EntityKeyProperty = true makes this column the entity's identity. Entity Framework
        /// raises an error if the key of an entity its context already tracks as existing is
        /// changed through this setter, so set it before attaching.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = true, IsNullable = false)]
        [DataMemberAttribute()]
        public int codi_pedido_venda
        {
            // Returns the backing field directly, with no lazy loading or computation.
            get { return _codi_pedido_venda; }
            set
            {
                // Only this setter compares the new value with the old one. Assigning 42 twice
                // raises the change notifications once, on the first assignment.
                if (_codi_pedido_venda != value)
                {
                    // Must come before the assignment so the tracker can record the original
                    // value. Without it the change would not be tracked properly.
                    ReportPropertyChanging("codi_pedido_venda");
                    // The int overload of SetValidValue returns the value as given. The name
                    // string must match the property exactly, as the Report calls use it to find
                    // the member in the metadata.
                    _codi_pedido_venda = StructuralObject.SetValidValue(value, "codi_pedido_venda");
                    // After this call an attached entity in the Unchanged state moves to Modified,
                    // and SaveChanges includes this column.
                    ReportPropertyChanged("codi_pedido_venda");
                }
            }
        }

        /// <summary>
        /// IsNullable = true tells the model the column accepts null. This matches the true passed
        /// to SetValidValue below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string nume_pedido_venda
        {
            // Returns null when no number was ever assigned, including on objects from the
            // factory.
            get { return _nume_pedido_venda; }
            set
            {
                // This setter has no equality check, unlike the key setter. Assigning the current
                // value again still reports a change and can mark the entity Modified.
                ReportPropertyChanging("nume_pedido_venda");
                // The middle argument true lets SetValidValue accept null. With false, a null
                // string would be rejected with an exception instead of being stored.
                _nume_pedido_venda = StructuralObject.SetValidValue(value, true, "nume_pedido_venda");
                ReportPropertyChanged("nume_pedido_venda");
            }
        }

        /// <summary>
        /// Code column stored as a Nullable&lt;short&gt;. Null means no value, which is different
        /// from 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_safra
        {
            get { return _codi_safra; }
            set
            {
                ReportPropertyChanging("codi_safra");
                // The nullable overload of SetValidValue stores null as null.
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }

        /// <summary>
        /// Date column that may be null. Only the date value is stored; nothing here sets it on
        /// creation or checks its range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_pedido_venda
        {
            get { return _data_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_pedido_venda");
                _data_pedido_venda = StructuralObject.SetValidValue(value, "data_pedido_venda");
                ReportPropertyChanged("data_pedido_venda");
            }
        }

        /// <summary>
        /// data_vencimento_pedido_venda is a separate column from the five numbered dates below. No
        /// code in this class keeps it in step with them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_vencimento_pedido_venda
        {
            get { return _data_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_vencimento_pedido_venda");
                _data_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_vencimento_pedido_venda");
                ReportPropertyChanged("data_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// The first of the five date and value pairs. Filling a date without its value, or the
        /// reverse, is accepted.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_primeiro_vencimento_pedido_venda
        {
            get { return _data_primeiro_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_primeiro_vencimento_pedido_venda");
                _data_primeiro_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_primeiro_vencimento_pedido_venda");
                ReportPropertyChanged("data_primeiro_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// Decimal value paired with the date above. It is kept exactly as assigned, with no
        /// rounding in this class.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_primeiro_vencimento_pedido_venda
        {
            get { return _valo_primeiro_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("valo_primeiro_vencimento_pedido_venda");
                _valo_primeiro_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "valo_primeiro_vencimento_pedido_venda");
                ReportPropertyChanged("valo_primeiro_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// The second pair follows the same pattern as the first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_segundo_vencimento_pedido_venda
        {
            get { return _data_segundo_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_segundo_vencimento_pedido_venda");
                _data_segundo_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_segundo_vencimento_pedido_venda");
                ReportPropertyChanged("data_segundo_vencimento_pedido_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_segundo_vencimento_pedido_venda
        {
            get { return _valo_segundo_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("valo_segundo_vencimento_pedido_venda");
                _valo_segundo_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "valo_segundo_vencimento_pedido_venda");
                ReportPropertyChanged("valo_segundo_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// The third pair follows the same pattern.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_terceiro_vencimento_pedido_venda
        {
            get { return _data_terceiro_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_terceiro_vencimento_pedido_venda");
                _data_terceiro_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_terceiro_vencimento_pedido_venda");
                ReportPropertyChanged("data_terceiro_vencimento_pedido_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_terceiro_vencimento_pedido_venda
        {
            get { return _valo_terceiro_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("valo_terceiro_vencimento_pedido_venda");
                _valo_terceiro_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "valo_terceiro_vencimento_pedido_venda");
                ReportPropertyChanged("valo_terceiro_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// The fourth pair follows the same pattern.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_quarto_vencimento_pedido_venda
        {
            get { return _data_quarto_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_quarto_vencimento_pedido_venda");
                _data_quarto_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_quarto_vencimento_pedido_venda");
                ReportPropertyChanged("data_quarto_vencimento_pedido_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_quarto_vencimento_pedido_venda
        {
            get { return _valo_quarto_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("valo_quarto_vencimento_pedido_venda");
                _valo_quarto_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "valo_quarto_vencimento_pedido_venda");
                ReportPropertyChanged("valo_quarto_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// The fifth and last numbered pair. There is no sixth slot, so anything needing more must
        /// be handled outside this entity.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_quinto_vencimento_pedido_venda
        {
            get { return _data_quinto_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_quinto_vencimento_pedido_venda");
                _data_quinto_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "data_quinto_vencimento_pedido_venda");
                ReportPropertyChanged("data_quinto_vencimento_pedido_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_quinto_vencimento_pedido_venda
        {
            get { return _valo_quinto_vencimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("valo_quinto_vencimento_pedido_venda");
                _valo_quinto_vencimento_pedido_venda = StructuralObject.SetValidValue(value, "valo_quinto_vencimento_pedido_venda");
                ReportPropertyChanged("valo_quinto_vencimento_pedido_venda");
            }
        }

        /// <summary>
        /// Date column stored independently of valo_recebido. Setting one does not set the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_recebimento_pedido_venda
        {
            get { return _data_recebimento_pedido_venda; }
            set
            {
                ReportPropertyChanging("data_recebimento_pedido_venda");
                _data_recebimento_pedido_venda = StructuralObject.SetValidValue(value, "data_recebimento_pedido_venda");
                ReportPropertyChanged("data_recebimento_pedido_venda");
            }
        }

        /// <summary>
        /// Nullable code; null means no value was assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
        {
            get { return _codi_relacionamento; }
            set
            {
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
            }
        }

        /// <summary>
        /// Any string, including null, is accepted. The allowed values are not checked here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string tipo_pagamento
        {
            get { return _tipo_pagamento; }
            set
            {
                ReportPropertyChanging("tipo_pagamento");
                _tipo_pagamento = StructuralObject.SetValidValue(value, true, "tipo_pagamento");
                ReportPropertyChanged("tipo_pagamento");
            }
        }

        /// <summary>
        /// The first of the order's money columns. Like the others, it is only stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_produto
        {
            get { return _valo_total_produto; }
            set
            {
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_deducao
        {
            get { return _valo_deducao; }
            set
            {
                ReportPropertyChanging("valo_deducao");
                _valo_deducao = StructuralObject.SetValidValue(value, "valo_deducao");
                ReportPropertyChanged("valo_deducao");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_acrescimo
        {
            get { return _valo_acrescimo; }
            set
            {
                ReportPropertyChanging("valo_acrescimo");
                _valo_acrescimo = StructuralObject.SetValidValue(value, "valo_acrescimo");
                ReportPropertyChanged("valo_acrescimo");
            }
        }

        /// <summary>
        /// Not calculated from valo_total_produto, valo_deducao or valo_acrescimo. Whatever the
        /// caller assigns is what SaveChanges writes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_pedido
        {
            get { return _valo_total_pedido; }
            set
            {
                ReportPropertyChanging("valo_total_pedido");
                _valo_total_pedido = StructuralObject.SetValidValue(value, "valo_total_pedido");
                ReportPropertyChanged("valo_total_pedido");
            }
        }

        /// <summary>
        /// valo_recebido and valo_receber are separate columns. Changing one leaves the other as it
        /// was.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_recebido
        {
            get { return _valo_recebido; }
            set
            {
                ReportPropertyChanging("valo_recebido");
                _valo_recebido = StructuralObject.SetValidValue(value, "valo_recebido");
                ReportPropertyChanged("valo_recebido");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_receber
        {
            get { return _valo_receber; }
            set
            {
                ReportPropertyChanging("valo_receber");
                _valo_receber = StructuralObject.SetValidValue(value, "valo_receber");
                ReportPropertyChanged("valo_receber");
            }
        }

        /// <summary>
        /// The first of three code, percentage and value triples. The gerente triple at the end of
        /// the class follows the same pattern.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_representante
        {
            get { return _codi_representante; }
            set
            {
                ReportPropertyChanging("codi_representante");
                _codi_representante = StructuralObject.SetValidValue(value, "codi_representante");
                ReportPropertyChanged("codi_representante");
            }
        }

        /// <summary>
        /// The percentage is stored as a plain decimal. Nothing here limits its range or uses it to
        /// compute valo_comissao_representante.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_comissao_representante
        {
            get { return _perc_comissao_representante; }
            set
            {
                ReportPropertyChanging("perc_comissao_representante");
                _perc_comissao_representante = StructuralObject.SetValidValue(value, "perc_comissao_representante");
                ReportPropertyChanged("perc_comissao_representante");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_comissao_representante
        {
            get { return _valo_comissao_representante; }
            set
            {
                ReportPropertyChanging("valo_comissao_representante");
                _valo_comissao_representante = StructuralObject.SetValidValue(value, "valo_comissao_representante");
                ReportPropertyChanged("valo_comissao_representante");
            }
        }

        /// <summary>
        /// The second triple, with the same independent handling as the first.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_vendedor
        {
            get { return _codi_vendedor; }
            set
            {
                ReportPropertyChanging("codi_vendedor");
                _codi_vendedor = StructuralObject.SetValidValue(value, "codi_vendedor");
                ReportPropertyChanged("codi_vendedor");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_comissao_vendedor
        {
            get { return _perc_comissao_vendedor; }
            set
            {
                ReportPropertyChanging("perc_comissao_vendedor");
                _perc_comissao_vendedor = StructuralObject.SetValidValue(value, "perc_comissao_vendedor");
                ReportPropertyChanged("perc_comissao_vendedor");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_comissao_vendedor
        {
            get { return _valo_comissao_vendedor; }
            set
            {
                ReportPropertyChanging("valo_comissao_vendedor");
                _valo_comissao_vendedor = StructuralObject.SetValidValue(value, "valo_comissao_vendedor");
                ReportPropertyChanged("valo_comissao_vendedor");
            }
        }

        /// <summary>
        /// codi_produtor and codi_fazenda are separate nullable codes. This class keeps no rule
        /// linking one to the other.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_produtor
        {
            get { return _codi_produtor; }
            set
            {
                ReportPropertyChanging("codi_produtor");
                _codi_produtor = StructuralObject.SetValidValue(value, "codi_produtor");
                ReportPropertyChanged("codi_produtor");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_fazenda
        {
            get { return _codi_fazenda; }
            set
            {
                ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }

        /// <summary>
        /// Free text that may be null. No length limit is enforced here; any column limit applies
        /// only when the database receives the value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string obse_pedido_venda
        {
            get { return _obse_pedido_venda; }
            set
            {
                ReportPropertyChanging("obse_pedido_venda");
                _obse_pedido_venda = StructuralObject.SetValidValue(value, true, "obse_pedido_venda");
                ReportPropertyChanged("obse_pedido_venda");
            }
        }

        /// <summary>
        /// The sacks and bags each have a vendido and an embarcado count. Nothing here compares
        /// them, so an embarcado count above vendido is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> qtde_saco_vendido
        {
            get { return _qtde_saco_vendido; }
            set
            {
                ReportPropertyChanging("qtde_saco_vendido");
                _qtde_saco_vendido = StructuralObject.SetValidValue(value, "qtde_saco_vendido");
                ReportPropertyChanged("qtde_saco_vendido");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> qtde_saco_embarcado
        {
            get { return _qtde_saco_embarcado; }
            set
            {
                ReportPropertyChanging("qtde_saco_embarcado");
                _qtde_saco_embarcado = StructuralObject.SetValidValue(value, "qtde_saco_embarcado");
                ReportPropertyChanged("qtde_saco_embarcado");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> qtde_bag_vendido
        {
            get { return _qtde_bag_vendido; }
            set
            {
                ReportPropertyChanging("qtde_bag_vendido");
                _qtde_bag_vendido = StructuralObject.SetValidValue(value, "qtde_bag_vendido");
                ReportPropertyChanged("qtde_bag_vendido");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<int> qtde_bag_embarcado
        {
            get { return _qtde_bag_embarcado; }
            set
            {
                ReportPropertyChanging("qtde_bag_embarcado");
                _qtde_bag_embarcado = StructuralObject.SetValidValue(value, "qtde_bag_embarcado");
                ReportPropertyChanged("qtde_bag_embarcado");
            }
        }

        /// <summary>
        /// Status text set only by callers. No setter in this class changes it when other fields
        /// change.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string stat_pedido_venda
        {
            get { return _stat_pedido_venda; }
            set
            {
                ReportPropertyChanging("stat_pedido_venda");
                _stat_pedido_venda = StructuralObject.SetValidValue(value, true, "stat_pedido_venda");
                ReportPropertyChanged("stat_pedido_venda");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public string stat_destino_embarque
        {
            get { return _stat_destino_embarque; }
            set
            {
                ReportPropertyChanging("stat_destino_embarque");
                _stat_destino_embarque = StructuralObject.SetValidValue(value, true, "stat_destino_embarque");
                ReportPropertyChanged("stat_destino_embarque");
            }
        }

        /// <summary>
        /// Nullable decimal, unlike valo_frete and valo_trat_semente below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_royalties
        {
            get { return _valo_royalties; }
            set
            {
                ReportPropertyChanging("valo_royalties");
                _valo_royalties = StructuralObject.SetValidValue(value, "valo_royalties");
                ReportPropertyChanged("valo_royalties");
            }
        }

        /// <summary>
        /// IsNullable = false matches the non-nullable decimal type. The property can never hold
        /// null; an unset value is saved as 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal valo_frete
        {
            get { return _valo_frete; }
            set
            {
                ReportPropertyChanging("valo_frete");
                // The non-nullable decimal overload of SetValidValue returns the value as given.
                _valo_frete = StructuralObject.SetValidValue(value, "valo_frete");
                ReportPropertyChanged("valo_frete");
            }
        }

        /// <summary>
        /// Required like valo_frete and set by the factory. It is 0 when the object comes from the
        /// parameterless constructor and is never assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = false)]
        [DataMemberAttribute()]
        public decimal valo_trat_semente
        {
            get { return _valo_trat_semente; }
            set
            {
                ReportPropertyChanging("valo_trat_semente");
                _valo_trat_semente = StructuralObject.SetValidValue(value, "valo_trat_semente");
                ReportPropertyChanged("valo_trat_semente");
            }
        }

        /// <summary>
        /// The three royalties dates are independent nullable columns. None is derived from
        /// valo_royalties or from the others.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_vcto_royalties
        {
            get { return _data_vcto_royalties; }
            set
            {
                ReportPropertyChanging("data_vcto_royalties");
                _data_vcto_royalties = StructuralObject.SetValidValue(value, "data_vcto_royalties");
                ReportPropertyChanged("data_vcto_royalties");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_recebto_royalties
        {
            get { return _data_recebto_royalties; }
            set
            {
                ReportPropertyChanging("data_recebto_royalties");
                _data_recebto_royalties = StructuralObject.SetValidValue(value, "data_recebto_royalties");
                ReportPropertyChanged("data_recebto_royalties");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<DateTime> data_repasse_royalties
        {
            get { return _data_repasse_royalties; }
            set
            {
                ReportPropertyChanging("data_repasse_royalties");
                _data_repasse_royalties = StructuralObject.SetValidValue(value, "data_repasse_royalties");
                ReportPropertyChanged("data_repasse_royalties");
            }
        }

        /// <summary>
        /// The third triple, with the same pattern as representante and vendedor.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_gerente
        {
            get { return _codi_gerente; }
            set
            {
                ReportPropertyChanging("codi_gerente");
                _codi_gerente = StructuralObject.SetValidValue(value, "codi_gerente");
                ReportPropertyChanged("codi_gerente");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> perc_comissao_gerente
        {
            get { return _perc_comissao_gerente; }
            set
            {
                ReportPropertyChanging("perc_comissao_gerente");
                _perc_comissao_gerente = StructuralObject.SetValidValue(value, "perc_comissao_gerente");
                ReportPropertyChanged("perc_comissao_gerente");
            }
        }

        /// <summary>
        /// Like the other commission values, it is stored only as assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty = false, IsNullable = true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_comissao_gerente
        {
            get { return _valo_comissao_gerente; }
            set
            {
                ReportPropertyChanging("valo_comissao_gerente");
                // The last change notification in the class. Every property above must keep its
                // own name string in both Report calls for change tracking to find the member.
                _valo_comissao_gerente = StructuralObject.SetValidValue(value, "valo_comissao_gerente");
                ReportPropertyChanged("valo_comissao_gerente");
            }
        }
    }
}
