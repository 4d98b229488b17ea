#pragma warning disable 1591

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_compra_almoxarifado")]
    public partial class frota_pedido_compra_almoxarifado : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new frota_pedido_compra_almoxarifado object.
        /// </summary>
        /// <param name="codi_pedido_compra_almoxarifado">Initial value of the codi_pedido_compra_almoxarifado property.</param>
        /// <param name="valo_total_produto">Initial value of the valo_total_produto property.</param>
        /// <param name="valo_total_outras">Initial value of the valo_total_outras property.</param>
        /// <param name="valo_total_seguros">Initial value of the valo_total_seguros property.</param>
        /// <param name="valo_total_frete">Initial value of the valo_total_frete property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        /// <param name="valo_total_liquido">Initial value of the valo_total_liquido property.</param>
        /// <param name="valo_vista">Initial value of the valo_vista property.</param>
        /// <param name="valo_prazo">Initial value of the valo_prazo property.</param>
        /// <param name="valo_total_icms">Initial value of the valo_total_icms property.</param>
        public static frota_pedido_compra_almoxarifado Createfrota_pedido_compra_almoxarifado(global::System.Int32 codi_pedido_compra_almoxarifado, global::System.Decimal valo_total_produto, global::System.Decimal valo_total_outras, global::System.Decimal valo_total_seguros, global::System.Decimal valo_total_frete, global::System.Decimal valo_total_desconto, global::System.Decimal valo_total_liquido, global::System.Decimal valo_vista, global::System.Decimal valo_prazo, global::System.Decimal valo_total_icms)
        {
            frota_pedido_compra_almoxarifado frota_pedido_compra_almoxarifado = new frota_pedido_compra_almoxarifado();
            frota_pedido_compra_almoxarifado.codi_pedido_compra_almoxarifado = codi_pedido_compra_almoxarifado;
            frota_pedido_compra_almoxarifado.valo_total_produto = valo_total_produto;
            frota_pedido_compra_almoxarifado.valo_total_outras = valo_total_outras;
            frota_pedido_compra_almoxarifado.valo_total_seguros = valo_total_seguros;
            frota_pedido_compra_almoxarifado.valo_total_frete = valo_total_frete;
            frota_pedido_compra_almoxarifado.valo_total_desconto = valo_total_desconto;
            frota_pedido_compra_almoxarifado.valo_total_liquido = valo_total_liquido;
            frota_pedido_compra_almoxarifado.valo_vista = valo_vista;
            frota_pedido_compra_almoxarifado.valo_prazo = valo_prazo;
            frota_pedido_compra_almoxarifado.valo_total_icms = valo_total_icms;
            return frota_pedido_compra_almoxarifado;
        }

        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_pedido_compra_almoxarifado
        {
            get
            {
                return _codi_pedido_compra_almoxarifado;
            }
            set
            {
                if (_codi_pedido_compra_almoxarifado != value)
                {
                    Onicodi_pedido_compra_almoxarifadoChanging(value);
                    ReportPropertyChanging("codi_pedido_compra_almoxarifado");
                    _codi_pedido_compra_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("codi_pedido_compra_almoxarifado");
                    Onicodi_pedido_compra_almoxarifadoChanged();
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra_almoxarifado;
        partial void Onicodi_pedido_compra_almoxarifadoChanging(global::System.Int32 value);
        partial void Onicodi_pedido_compra_almoxarifadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_pedido_compra
        {
            get
            {
                return _data_pedido_compra;
            }
            set
            {
                Ondata_pedido_compraChanging(value);
                ReportPropertyChanging("data_pedido_compra");
                _data_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_pedido_compra");
                Ondata_pedido_compraChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_pedido_compra;
        partial void Ondata_pedido_compraChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_pedido_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                Onvalo_total_produtoChanging(value);
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_produto");
                Onvalo_total_produtoChanged();
            }
        }
        private global::System.Decimal _valo_total_produto;
        partial void Onvalo_total_produtoChanging(global::System.Decimal value);
        partial void Onvalo_total_produtoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_outras
        {
            get
            {
                return _valo_total_outras;
            }
            set
            {
                Onvalo_total_outrasChanging(value);
                ReportPropertyChanging("valo_total_outras");
                _valo_total_outras = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_outras");
                Onvalo_total_outrasChanged();
            }
        }
        private global::System.Decimal _valo_total_outras;
        partial void Onvalo_total_outrasChanging(global::System.Decimal value);
        partial void Onvalo_total_outrasChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_seguros
        {
            get
            {
                return _valo_total_seguros;
            }
            set
            {
                Onvalo_total_segurosChanging(value);
                ReportPropertyChanging("valo_total_seguros");
                _valo_total_seguros = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_seguros");
                Onvalo_total_segurosChanged();
            }
        }
        private global::System.Decimal _valo_total_seguros;
        partial void Onvalo_total_segurosChanging(global::System.Decimal value);
        partial void Onvalo_total_segurosChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                Onvalo_total_freteChanging(value);
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_frete");
                Onvalo_total_freteChanged();
            }
        }
        private global::System.Decimal _valo_total_frete;
        partial void Onvalo_total_freteChanging(global::System.Decimal value);
        partial void Onvalo_total_freteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                Onvalo_total_descontoChanging(value);
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_desconto");
                Onvalo_total_descontoChanged();
            }
        }
        private global::System.Decimal _valo_total_desconto;
        partial void Onvalo_total_descontoChanging(global::System.Decimal value);
        partial void Onvalo_total_descontoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_liquido
        {
            get
            {
                return _valo_total_liquido;
            }
            set
            {
                Onvalo_total_liquidoChanging(value);
                ReportPropertyChanging("valo_total_liquido");
                _valo_total_liquido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_liquido");
                Onvalo_total_liquidoChanged();
            }
        }
        private global::System.Decimal _valo_total_liquido;
        partial void Onvalo_total_liquidoChanging(global::System.Decimal value);
        partial void Onvalo_total_liquidoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String obse_pedido_compra
        {
            get
            {
                return _obse_pedido_compra;
            }
            set
            {
                Onobse_pedido_compraChanging(value);
                ReportPropertyChanging("obse_pedido_compra");
                _obse_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("obse_pedido_compra");
                Onobse_pedido_compraChanged();
            }
        }
        private global::System.String _obse_pedido_compra;
        partial void Onobse_pedido_compraChanging(global::System.String value);
        partial void Onobse_pedido_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_entrega
        {
            get
            {
                return _data_entrega;
            }
            set
            {
                Ondata_entregaChanging(value);
                ReportPropertyChanging("data_entrega");
                _data_entrega = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_entrega");
                Ondata_entregaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_entrega;
        partial void Ondata_entregaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_entregaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String situ_pedido_compra
        {
            get
            {
                return _situ_pedido_compra;
            }
            set
            {
                Onsitu_pedido_compraChanging(value);
                ReportPropertyChanging("situ_pedido_compra");
                _situ_pedido_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("situ_pedido_compra");
                Onsitu_pedido_compraChanged();
            }
        }
        private global::System.String _situ_pedido_compra;
        partial void Onsitu_pedido_compraChanging(global::System.String value);
        partial void Onsitu_pedido_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_almoxarifadoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int32> nota_fiscal
        {
            get
            {
                return _nota_fiscal;
            }
            set
            {
                Onnota_fiscalChanging(value);
                ReportPropertyChanging("nota_fiscal");
                _nota_fiscal = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nota_fiscal");
                Onnota_fiscalChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _nota_fiscal;
        partial void Onnota_fiscalChanging(global::System.Nullable<global::System.Int32> value);
        partial void Onnota_fiscalChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_usuario_comprador
        {
            get
            {
                return _codi_usuario_comprador;
            }
            set
            {
                Oncodi_usuario_compradorChanging(value);
                ReportPropertyChanging("codi_usuario_comprador");
                _codi_usuario_comprador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_usuario_comprador");
                Oncodi_usuario_compradorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_comprador;
        partial void Oncodi_usuario_compradorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_compradorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_usuario_solicitante
        {
            get
            {
                return _codi_usuario_solicitante;
            }
            set
            {
                Oncodi_usuario_solicitanteChanging(value);
                ReportPropertyChanging("codi_usuario_solicitante");
                _codi_usuario_solicitante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_usuario_solicitante");
                Oncodi_usuario_solicitanteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_solicitante;
        partial void Oncodi_usuario_solicitanteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_solicitanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_usuario_recebedor
        {
            get
            {
                return _codi_usuario_recebedor;
            }
            set
            {
                Oncodi_usuario_recebedorChanging(value);
                ReportPropertyChanging("codi_usuario_recebedor");
                _codi_usuario_recebedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_usuario_recebedor");
                Oncodi_usuario_recebedorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_recebedor;
        partial void Oncodi_usuario_recebedorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_recebedorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_usuario_conferente
        {
            get
            {
                return _codi_usuario_conferente;
            }
            set
            {
                Oncodi_usuario_conferenteChanging(value);
                ReportPropertyChanging("codi_usuario_conferente");
                _codi_usuario_conferente = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_usuario_conferente");
                Oncodi_usuario_conferenteChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_conferente;
        partial void Oncodi_usuario_conferenteChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_conferenteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_usuario_montador
        {
            get
            {
                return _codi_usuario_montador;
            }
            set
            {
                Oncodi_usuario_montadorChanging(value);
                ReportPropertyChanging("codi_usuario_montador");
                _codi_usuario_montador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_usuario_montador");
                Oncodi_usuario_montadorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_usuario_montador;
        partial void Oncodi_usuario_montadorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_usuario_montadorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_veiculo_maquinaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String just_motivo_compra
        {
            get
            {
                return _just_motivo_compra;
            }
            set
            {
                Onjust_motivo_compraChanging(value);
                ReportPropertyChanging("just_motivo_compra");
                _just_motivo_compra = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("just_motivo_compra");
                Onjust_motivo_compraChanged();
            }
        }
        private global::System.String _just_motivo_compra;
        partial void Onjust_motivo_compraChanging(global::System.String value);
        partial void Onjust_motivo_compraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String cond_pagamento
        {
            get
            {
                return _cond_pagamento;
            }
            set
            {
                Oncond_pagamentoChanging(value);
                ReportPropertyChanging("cond_pagamento");
                _cond_pagamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("cond_pagamento");
                Oncond_pagamentoChanged();
            }
        }
        private global::System.String _cond_pagamento;
        partial void Oncond_pagamentoChanging(global::System.String value);
        partial void Oncond_pagamentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_vista
        {
            get
            {
                return _valo_vista;
            }
            set
            {
                Onvalo_vistaChanging(value);
                ReportPropertyChanging("valo_vista");
                _valo_vista = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_vista");
                Onvalo_vistaChanged();
            }
        }
        private global::System.Decimal _valo_vista;
        partial void Onvalo_vistaChanging(global::System.Decimal value);
        partial void Onvalo_vistaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_prazo
        {
            get
            {
                return _valo_prazo;
            }
            set
            {
                Onvalo_prazoChanging(value);
                ReportPropertyChanging("valo_prazo");
                _valo_prazo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_prazo");
                Onvalo_prazoChanged();
            }
        }
        private global::System.Decimal _valo_prazo;
        partial void Onvalo_prazoChanging(global::System.Decimal value);
        partial void Onvalo_prazoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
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
                _data_vencimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_vencimentoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_vendedor
        {
            get
            {
                return _nome_vendedor;
            }
            set
            {
                Onnome_vendedorChanging(value);
                ReportPropertyChanging("nome_vendedor");
                _nome_vendedor = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nome_vendedor");
                Onnome_vendedorChanged();
            }
        }
        private global::System.String _nome_vendedor;
        partial void Onnome_vendedorChanging(global::System.String value);
        partial void Onnome_vendedorChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String nome_transportadora
        {
            get
            {
                return _nome_transportadora;
            }
            set
            {
                Onnome_transportadoraChanging(value);
                ReportPropertyChanging("nome_transportadora");
                _nome_transportadora = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nome_transportadora");
                Onnome_transportadoraChanged();
            }
        }
        private global::System.String _nome_transportadora;
        partial void Onnome_transportadoraChanging(global::System.String value);
        partial void Onnome_transportadoraChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                Onvalo_total_icmsChanging(value);
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("valo_total_icms");
                Onvalo_total_icmsChanged();
            }
        }
        private global::System.Decimal _valo_total_icms;
        partial void Onvalo_total_icmsChanging(global::System.Decimal value);
        partial void Onvalo_total_icmsChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_montagem
        {
            get
            {
                return _data_montagem;
            }
            set
            {
                Ondata_montagemChanging(value);
                ReportPropertyChanging("data_montagem");
                _data_montagem = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_montagem");
                Ondata_montagemChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_montagem;
        partial void Ondata_montagemChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_montagemChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.Nullable<global::System.DateTime> data_autorizacao
        {
            get
            {
                return _data_autorizacao;
            }
            set
            {
                Ondata_autorizacaoChanging(value);
                ReportPropertyChanging("data_autorizacao");
                _data_autorizacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("data_autorizacao");
                Ondata_autorizacaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_autorizacao;
        partial void Ondata_autorizacaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_autorizacaoChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String chav_autorizacao
        {
            get
            {
                return _chav_autorizacao;
            }
            set
            {
                Onchav_autorizacaoChanging(value);
                ReportPropertyChanging("chav_autorizacao");
                _chav_autorizacao = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("chav_autorizacao");
                Onchav_autorizacaoChanged();
            }
        }
        private global::System.String _chav_autorizacao;
        partial void Onchav_autorizacaoChanging(global::System.String value);
        partial void Onchav_autorizacaoChanged();

        #endregion

    }
}

#pragma warning restore 1591
