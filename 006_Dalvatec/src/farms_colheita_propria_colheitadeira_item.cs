/*
 * Keeps one row of farms_colheita_propria_colheitadeira_item as an Entity Framework EntityObject,
 * using the same setter sequence as farms_colheita_propria: Changing hook, change report,
 * assignment, change report, Changed hook. Its codi_colheita_propria is a Nullable<int>, the same
 * numeric type as the key of farms_colheita_propria, so it can hold such a key or null, and its
 * setter performs no lookup. Only the integer key is required, and it is all the factory takes.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityType(NamespaceName="DalvatecModelo", Name="farms_colheita_propria_colheitadeira_item")]
    public partial class farms_colheita_propria_colheitadeira_item : EntityObject
    {
        /// <summary>
        /// Entity key. Unlike the nullable codi_colheita_propria below, it can never be null, and
        /// it identifies this row for the object context.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int codi_colheita_propria_colheitadeira_item
        {
            get
            {
                return this._codi_colheita_propria_colheitadeira_item;
            }
            set
            {
                // An equality guard as in the other entity's key: setting 9 over 9 raises nothing,
                // while 9 to 10 runs both hooks and both reports.
                if (this._codi_colheita_propria_colheitadeira_item != value)
                {
                    this.Oncodi_colheita_propria_colheitadeira_itemChanging(value);
                    this.ReportPropertyChanging("codi_colheita_propria_colheitadeira_item");
                    this._codi_colheita_propria_colheitadeira_item = StructuralObject.SetValidValue(value, "codi_colheita_propria_colheitadeira_item");
                    this.ReportPropertyChanged("codi_colheita_propria_colheitadeira_item");
                    this.Oncodi_colheita_propria_colheitadeira_itemChanged();
                }
            }
        }
        private int _codi_colheita_propria_colheitadeira_item;
        partial void Oncodi_colheita_propria_colheitadeira_itemChanging(int value);
        partial void Oncodi_colheita_propria_colheitadeira_itemChanged();
        
        /// <summary>
        /// A plain nullable number. A value of 42 is stored even if no farms_colheita_propria row
        /// has key 42, since the setter makes no check.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> codi_colheita_propria
        {
            get
            {
                return this._codi_colheita_propria;
            }
            set
            {
                this.Oncodi_colheita_propriaChanging(value);
                this.ReportPropertyChanging("codi_colheita_propria");
                this._codi_colheita_propria = StructuralObject.SetValidValue(value, "codi_colheita_propria");
                this.ReportPropertyChanged("codi_colheita_propria");
                this.Oncodi_colheita_propriaChanged();
            }
        }
        private Nullable<int> _codi_colheita_propria;
        partial void Oncodi_colheita_propriaChanging(Nullable<int> value);
        partial void Oncodi_colheita_propriaChanged();
        
        /// <summary>
        /// Stored on its own; nothing here adds the items up into any field of
        /// farms_colheita_propria.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> peso_colhido
        {
            get
            {
                return this._peso_colhido;
            }
            set
            {
                this.Onpeso_colhidoChanging(value);
                this.ReportPropertyChanging("peso_colhido");
                this._peso_colhido = StructuralObject.SetValidValue(value, "peso_colhido");
                this.ReportPropertyChanged("peso_colhido");
                this.Onpeso_colhidoChanged();
            }
        }
        private Nullable<decimal> _peso_colhido;
        partial void Onpeso_colhidoChanging(Nullable<decimal> value);
        partial void Onpeso_colhidoChanged();
        
        /// <summary>
        /// A percentage with no range check, so 50 and 0.5 are both accepted; its product with
        /// peso_colhido is not computed in this class.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<decimal> perc_pagamento_colheita
        {
            get
            {
                return this._perc_pagamento_colheita;
            }
            set
            {
                this.Onperc_pagamento_colheitaChanging(value);
                this.ReportPropertyChanging("perc_pagamento_colheita");
                this._perc_pagamento_colheita = StructuralObject.SetValidValue(value, "perc_pagamento_colheita");
                this.ReportPropertyChanged("perc_pagamento_colheita");
                this.Onperc_pagamento_colheitaChanged();
            }
        }
        private Nullable<decimal> _perc_pagamento_colheita;
        partial void Onperc_pagamento_colheitaChanging(Nullable<decimal> value);
        partial void Onperc_pagamento_colheitaChanged();
        
        /// <summary>
        /// A nullable short like the codi_veiculo_maquina of farms_colheita_propria; equal values
        /// in both are not kept in sync by either setter.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return this._codi_veiculo_maquina;
            }
            set
            {
                this.Oncodi_veiculo_maquinaChanging(value);
                this.ReportPropertyChanging("codi_veiculo_maquina");
                this._codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                this.ReportPropertyChanged("codi_veiculo_maquina");
                this.Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// Create a new farms_colheita_propria_colheitadeira_item object.
        /// </summary>
        /// <param name="codi_colheita_propria_colheitadeira_item">Initial value of the codi_colheita_propria_colheitadeira_item property.</param>
        public static farms_colheita_propria_colheitadeira_item Createfarms_colheita_propria_colheitadeira_item(global::System.Int32 codi_colheita_propria_colheitadeira_item)
        {
            // Created through the key setter, so passing 0 skips its hooks because the field
            // already holds 0.
            farms_colheita_propria_colheitadeira_item farms_colheita_propria_colheitadeira_item = new farms_colheita_propria_colheitadeira_item();
            farms_colheita_propria_colheitadeira_item.codi_colheita_propria_colheitadeira_item = codi_colheita_propria_colheitadeira_item;
            // The other four properties stay null until they are assigned.
            return farms_colheita_propria_colheitadeira_item;
        }
    }
}
