/*
 * Holds one record of the conceptual entity farms_pedido_venda_item as an Entity Framework
 * EntityObject, with an int key, three nullable integer properties, a bool flag, int and short
 * counts, and decimal amounts. Values arrive either through the static factory, which fills every
 * non-nullable property in one call, or through the setters one at a time. Each setter sends a
 * changing notice, writes its backing field through StructuralObject.SetValidValue and then sends
 * a changed notice, and that is how a context tracking the instance learns of edits. No member
 * reads or derives from another member, so every value is kept exactly as assigned.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;
namespace Dalvatec
{
    /// <summary>
    /// These attributes let the type be written by binary serialization and by data contract
    /// serialization. IsReference=true makes the data contract serializer write shared or circular
    /// references once and keep object identity. The last attribute ties the class to the entity
    /// farms_pedido_venda_item in the DalvatecModelo namespace.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_pedido_venda_item")]
    public class farms_pedido_venda_item : EntityObject
    {
        /// <summary>
        /// Builds an instance with each non-nullable property set from the arguments. The three
        /// Nullable properties (codi_pedido_venda, codi_variedade, codi_peneira) are not
        /// parameters, so they stay null until set. The new object is returned unattached, so
        /// nothing is tracking the notices its setters raise here.
        /// </summary>
        public static farms_pedido_venda_item Createfarms_pedido_venda_item(int codi_pedido_venda_item, bool stat_bag, int qtde_saco_vendido, int qtde_saco_vendido_reprovado, int qtde_saco_embarcado, int qtde_bag_vendido, int qtde_bag_vendido_reprovado, short peso_bag_vendido, int qtde_bag_embarcado, decimal valo_unitario, decimal valo_royalties_por_kg, decimal valo_royalties_por_bag, decimal valo_total, decimal valo_frete_por_bag, decimal valo_trat_semente_por_bag)
        {
            farms_pedido_venda_item farms_pedido_venda_item = new farms_pedido_venda_item();
            // The field of a new object already holds 0, so a key argument of 0 is skipped by the
            // key setter's equality check without any notice. Any other value, say 42, is written
            // with both notices.
            farms_pedido_venda_item.codi_pedido_venda_item = codi_pedido_venda_item;
            farms_pedido_venda_item.stat_bag = stat_bag;
            farms_pedido_venda_item.qtde_saco_vendido = qtde_saco_vendido;
            farms_pedido_venda_item.qtde_saco_vendido_reprovado = qtde_saco_vendido_reprovado;
            farms_pedido_venda_item.qtde_saco_embarcado = qtde_saco_embarcado;
            farms_pedido_venda_item.qtde_bag_vendido = qtde_bag_vendido;
            farms_pedido_venda_item.qtde_bag_vendido_reprovado = qtde_bag_vendido_reprovado;
            farms_pedido_venda_item.peso_bag_vendido = peso_bag_vendido;
            farms_pedido_venda_item.qtde_bag_embarcado = qtde_bag_embarcado;
            farms_pedido_venda_item.valo_unitario = valo_unitario;
            farms_pedido_venda_item.valo_royalties_por_kg = valo_royalties_por_kg;
            farms_pedido_venda_item.valo_royalties_por_bag = valo_royalties_por_bag;
            farms_pedido_venda_item.valo_total = valo_total;
            farms_pedido_venda_item.valo_frete_por_bag = valo_frete_por_bag;
            farms_pedido_venda_item.valo_trat_semente_por_bag = valo_trat_semente_por_bag;
            return farms_pedido_venda_item;
        }
        #region Propriedades primitivas
        /// <summary>
        /// Entity key (EntityKeyProperty=true, IsNullable=false). A context tells tracked instances
        /// of this type apart by this value alone.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public int codi_pedido_venda_item
        {
            get
            {
                return _codi_pedido_venda_item;
            }
            set
            {
                // Only the key setter compares before writing. Re-assigning the current key is
                // then a no-op with no notices, whereas Entity Framework rejects a reported change
                // to the key of an attached entity.
                if (_codi_pedido_venda_item != value)
                {
                    // The changing notice goes out before the field is written, so listeners still
                    // see the old value. The changed notice follows once the new value is in
                    // place. Reversing the order would hand them the new value as the original.
                    ReportPropertyChanging("codi_pedido_venda_item");
                    // For an int, SetValidValue returns the value as given. Only the string
                    // overload, as in farms_peneira below, takes a nullability flag.
                    _codi_pedido_venda_item = StructuralObject.SetValidValue(value, "codi_pedido_venda_item");
                    ReportPropertyChanged("codi_pedido_venda_item");
                }
            }
        }
        /// <summary>
        /// The getter reads this field directly. Writing the field instead of the property skips
        /// both notices and leaves the change unreported.
        /// </summary>
        private int _codi_pedido_venda_item;
    
        /// <summary>
        /// IsNullable=true, so null means no value. Unlike the key, this setter and every other
        /// non-key setter has no equality check, so assigning the current value still sends both
        /// notices.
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
                _codi_pedido_venda = StructuralObject.SetValidValue(value, "codi_pedido_venda");
                ReportPropertyChanged("codi_pedido_venda");
            }
        }
        private Nullable<int> _codi_pedido_venda;
    
        /// <summary>
        /// When present, the value lies in -32768..32767. The type matches the short key of
        /// farms_peneira.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<short> codi_variedade
        {
            get
            {
                return _codi_variedade;
            }
            set
            {
                ReportPropertyChanging("codi_variedade");
                _codi_variedade = StructuralObject.SetValidValue(value, "codi_variedade");
                ReportPropertyChanged("codi_variedade");
            }
        }
        private Nullable<short> _codi_variedade;
    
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
    
        /// <summary>
        /// Non-nullable bool: a bare new instance holds false until set, and the factory requires
        /// it as an argument.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public bool stat_bag
        {
            get
            {
                return _stat_bag;
            }
            set
            {
                ReportPropertyChanging("stat_bag");
                _stat_bag = StructuralObject.SetValidValue(value, "stat_bag");
                ReportPropertyChanged("stat_bag");
            }
        }
        private bool _stat_bag;
    
        /// <summary>
        /// Non-nullable counts start at 0 on a bare instance. Nothing here rejects negative values
        /// or ties one count to another, so any such rule must be kept by whoever assigns them.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_saco_vendido
        {
            get
            {
                return _qtde_saco_vendido;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_vendido");
                _qtde_saco_vendido = StructuralObject.SetValidValue(value, "qtde_saco_vendido");
                ReportPropertyChanged("qtde_saco_vendido");
            }
        }
        private int _qtde_saco_vendido;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_saco_vendido_reprovado
        {
            get
            {
                return _qtde_saco_vendido_reprovado;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_vendido_reprovado");
                _qtde_saco_vendido_reprovado = StructuralObject.SetValidValue(value, "qtde_saco_vendido_reprovado");
                ReportPropertyChanged("qtde_saco_vendido_reprovado");
            }
        }
        private int _qtde_saco_vendido_reprovado;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_saco_embarcado
        {
            get
            {
                return _qtde_saco_embarcado;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_embarcado");
                _qtde_saco_embarcado = StructuralObject.SetValidValue(value, "qtde_saco_embarcado");
                ReportPropertyChanged("qtde_saco_embarcado");
            }
        }
        private int _qtde_saco_embarcado;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_bag_vendido
        {
            get
            {
                return _qtde_bag_vendido;
            }
            set
            {
                ReportPropertyChanging("qtde_bag_vendido");
                _qtde_bag_vendido = StructuralObject.SetValidValue(value, "qtde_bag_vendido");
                ReportPropertyChanged("qtde_bag_vendido");
            }
        }
        private int _qtde_bag_vendido;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_bag_vendido_reprovado
        {
            get
            {
                return _qtde_bag_vendido_reprovado;
            }
            set
            {
                ReportPropertyChanging("qtde_bag_vendido_reprovado");
                _qtde_bag_vendido_reprovado = StructuralObject.SetValidValue(value, "qtde_bag_vendido_reprovado");
                ReportPropertyChanged("qtde_bag_vendido_reprovado");
            }
        }
        private int _qtde_bag_vendido_reprovado;
    
        /// <summary>
        /// The only short among the non-nullable numbers. C# won't convert an int to it implicitly,
        /// so a caller holding an int must cast it, and a value outside -32768..32767 wraps or
        /// throws depending on the checked context.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public short peso_bag_vendido
        {
            get
            {
                return _peso_bag_vendido;
            }
            set
            {
                ReportPropertyChanging("peso_bag_vendido");
                _peso_bag_vendido = StructuralObject.SetValidValue(value, "peso_bag_vendido");
                ReportPropertyChanged("peso_bag_vendido");
            }
        }
        private short _peso_bag_vendido;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public int qtde_bag_embarcado
        {
            get
            {
                return _qtde_bag_embarcado;
            }
            set
            {
                ReportPropertyChanging("qtde_bag_embarcado");
                _qtde_bag_embarcado = StructuralObject.SetValidValue(value, "qtde_bag_embarcado");
                ReportPropertyChanged("qtde_bag_embarcado");
            }
        }
        private int _qtde_bag_embarcado;
    
        /// <summary>
        /// The decimal amounts keep exact base-10 digits, so 0.1 is stored without the binary
        /// rounding a double would add. The precision and scale of the mapped column are not
        /// checked in this class.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }
        private decimal _valo_unitario;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_royalties_por_kg
        {
            get
            {
                return _valo_royalties_por_kg;
            }
            set
            {
                ReportPropertyChanging("valo_royalties_por_kg");
                _valo_royalties_por_kg = StructuralObject.SetValidValue(value, "valo_royalties_por_kg");
                ReportPropertyChanged("valo_royalties_por_kg");
            }
        }
        private decimal _valo_royalties_por_kg;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_royalties_por_bag
        {
            get
            {
                return _valo_royalties_por_bag;
            }
            set
            {
                ReportPropertyChanging("valo_royalties_por_bag");
                _valo_royalties_por_bag = StructuralObject.SetValidValue(value, "valo_royalties_por_bag");
                ReportPropertyChanged("valo_royalties_por_bag");
            }
        }
        private decimal _valo_royalties_por_bag;
    
        /// <summary>
        /// Stored as assigned and never computed from the other properties. A caller that changes
        /// the amounts or counts it depends on must update it too.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                ReportPropertyChanging("valo_total");
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }
        private decimal _valo_total;
    
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_frete_por_bag
        {
            get
            {
                return _valo_frete_por_bag;
            }
            set
            {
                ReportPropertyChanging("valo_frete_por_bag");
                _valo_frete_por_bag = StructuralObject.SetValidValue(value, "valo_frete_por_bag");
                ReportPropertyChanged("valo_frete_por_bag");
            }
        }
        private decimal _valo_frete_por_bag;
    
        /// <summary>
        /// Each mapped property repeats one pattern: the DataMember and EdmScalarProperty
        /// attributes, a notify-write-notify setter and a private backing field. The
        /// EdmScalarProperty name must also exist on the entity in the DalvatecModelo model for the
        /// mapping to line up.
        /// </summary>
        [DataMemberAttribute()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public decimal valo_trat_semente_por_bag
        {
            get
            {
                return _valo_trat_semente_por_bag;
            }
            set
            {
                ReportPropertyChanging("valo_trat_semente_por_bag");
                _valo_trat_semente_por_bag = StructuralObject.SetValidValue(value, "valo_trat_semente_por_bag");
                ReportPropertyChanged("valo_trat_semente_por_bag");
            }
        }
        private decimal _valo_trat_semente_por_bag;
    
        #endregion

    }
}
