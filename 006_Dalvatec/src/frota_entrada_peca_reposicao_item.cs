/*
 * Defines an Entity Framework entity with an integer key and six optional values: three nullable
 * ints and three nullable decimals. Every setter stores its value between ReportPropertyChanging
 * and ReportPropertyChanged. A tracking ObjectContext therefore captures the original value before
 * the store and marks the property modified after it. The factory sets only the key. The class
 * declares no navigation property, so its integer references are plain numbers that nothing here
 * keeps consistent with any other object.
 */
namespace Dalvatec
{
    
    /// <summary>
    /// Line of a spare-part receipt, bound to DalvatecModelo by the attribute names. IsReference=true
    /// preserves shared references during data contract serialization.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_entrada_peca_reposicao_item")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class frota_entrada_peca_reposicao_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Builds a detached instance through the key setter. Create(0) leaves the key at its
        /// default and raises no events, while Create(5) raises Changing and Changed once each.
        /// </summary>
        public static frota_entrada_peca_reposicao_item Createfrota_entrada_peca_reposicao_item(int codi_entrada_peca_reposicao_item)
        {
            frota_entrada_peca_reposicao_item frota_entrada_peca_reposicao_item = new frota_entrada_peca_reposicao_item();
            frota_entrada_peca_reposicao_item.codi_entrada_peca_reposicao_item = codi_entrada_peca_reposicao_item;
            return frota_entrada_peca_reposicao_item;
        }

        /// <summary>
        /// Key backing field; as a non-nullable int it reads 0 until it is assigned.
        /// </summary>
        private int _codi_entrada_peca_reposicao_item;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_entrada_peca_reposicao_item
        {
            get
            {
                return _codi_entrada_peca_reposicao_item;
            }
            set
            {
                // The guard keeps an assignment of the same key silent. The six other setters do
                // not have this check.
                if (_codi_entrada_peca_reposicao_item != value)
                {
                    ReportPropertyChanging("codi_entrada_peca_reposicao_item");
                    _codi_entrada_peca_reposicao_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao_item");
                    ReportPropertyChanged("codi_entrada_peca_reposicao_item");
                }
            }
        }

        /// <summary>
        /// Plain nullable int. Assigning null only clears the stored number and changes no other
        /// object.
        /// </summary>
        private global::System.Nullable<int> _codi_entrada_peca_reposicao;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                ReportPropertyChanging("codi_entrada_peca_reposicao");
                // The nullable overload passes null through, which matches IsNullable=true.
                _codi_entrada_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                ReportPropertyChanged("codi_entrada_peca_reposicao");
            }
        }

        private global::System.Nullable<int> _codi_peca_reposicao;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
            }
        }

        /// <summary>
        /// Quantity as decimal?, where null and 0 are distinct stored states.
        /// </summary>
        private global::System.Nullable<decimal> _qtde_entrada;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
            }
        }

        private global::System.Nullable<decimal> _valo_unitario;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
            }
        }

        /// <summary>
        /// Not derived from qtde_entrada times valo_unitario anywhere in this class. Setting those
        /// to 4 and 2.5 leaves valo_total at its previous value.
        /// </summary>
        private global::System.Nullable<decimal> _valo_total;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<decimal> valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                // There is no equality check, so setting the same total again still reports a
                // change.
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
            }
        }

        /// <summary>
        /// This is the last member and follows the same notify, store, notify order as the rest,
        /// with null accepted.
        /// </summary>
        private global::System.Nullable<int> _codi_pedido_compra_almoxarifado_item;
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<int> codi_pedido_compra_almoxarifado_item
        {
            get
            {
                return _codi_pedido_compra_almoxarifado_item;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra_almoxarifado_item");
                _codi_pedido_compra_almoxarifado_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_pedido_compra_almoxarifado_item");
                ReportPropertyChanged("codi_pedido_compra_almoxarifado_item");
            }
        }
    }
}
