#pragma warning disable 1591

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_compra_almoxarifado_item")]
    public partial class frota_pedido_compra_almoxarifado_item : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new frota_pedido_compra_almoxarifado_item object.
        /// </summary>
        /// <param name="codi_pedido_compra_almoxarifado_item">Initial value of the codi_pedido_compra_almoxarifado_item property.</param>
        /// <param name="qtde_peca">Initial value of the qtde_peca property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        public static frota_pedido_compra_almoxarifado_item Createfrota_pedido_compra_almoxarifado_item(global::System.Int32 codi_pedido_compra_almoxarifado_item, global::System.Decimal qtde_peca, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto)
        {
            frota_pedido_compra_almoxarifado_item frota_pedido_compra_almoxarifado_item = new frota_pedido_compra_almoxarifado_item();
            frota_pedido_compra_almoxarifado_item.codi_pedido_compra_almoxarifado_item = codi_pedido_compra_almoxarifado_item;
            frota_pedido_compra_almoxarifado_item.qtde_peca = qtde_peca;
            frota_pedido_compra_almoxarifado_item.valo_unitario = valo_unitario;
            frota_pedido_compra_almoxarifado_item.valo_total = valo_total;
            frota_pedido_compra_almoxarifado_item.valo_desconto = valo_desconto;
            return frota_pedido_compra_almoxarifado_item;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_pedido_compra_almoxarifado_item
        {
            get
            {
                return _codi_pedido_compra_almoxarifado_item;
            }
            set
            {
                if (_codi_pedido_compra_almoxarifado_item != value)
                {
                    Onicodi_pedido_compra_almoxarifado_itemChanging(value);
                    ReportPropertyChanging("codi_pedido_compra_almoxarifado_item");
                    _codi_pedido_compra_almoxarifado_item = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_pedido_compra_almoxarifado_item");
                    Onicodi_pedido_compra_almoxarifado_itemChanged();
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra_almoxarifado_item;
        partial void Onicodi_pedido_compra_almoxarifado_itemChanging(global::System.Int32 value);
        partial void Onicodi_pedido_compra_almoxarifado_itemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_pedido_compra_almoxarifado
        {
            get
            {
                return _codi_pedido_compra_almoxarifado;
            }
            set
            {
                Oncodi_pedido_compra_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_pedido_compra_almoxarifado");
                _codi_pedido_compra_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_pedido_compra_almoxarifado");
                Oncodi_pedido_compra_almoxarifadoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_pedido_compra_almoxarifado;
        partial void Oncodi_pedido_compra_almoxarifadoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_pedido_compra_almoxarifadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                _codi_peca_reposicao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_peca_reposicaoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal qtde_peca
        {
            get
            {
                return _qtde_peca;
            }
            set
            {
                Onqtde_pecaChanging(value);
                ReportPropertyChanging("qtde_peca");
                _qtde_peca = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("qtde_peca");
                Onqtde_pecaChanged();
            }
        }
        private global::System.Decimal _qtde_peca;
        partial void Onqtde_pecaChanging(global::System.Decimal value);
        partial void Onqtde_pecaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                _valo_unitario = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total
        {
            get
            {
                return _valo_total;
            }
            set
            {
                Onvalo_totalChanging(value);
                ReportPropertyChanging("valo_total");
                _valo_total = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_desconto
        {
            get
            {
                return _valo_desconto;
            }
            set
            {
                Onvalo_descontoChanging(value);
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();

        #endregion

    }
}

#pragma warning restore 1591
