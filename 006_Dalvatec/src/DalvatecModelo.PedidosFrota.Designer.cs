using System;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;

[assembly: EdmSchemaAttribute()]

namespace Dalvatec
{
    #region Entidades

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_compra_defensivo_fertilizante")]
    public class frota_pedido_compra_defensivo_fertilizante : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_pedido_compra_defensivo_fertilizante object.
        /// </summary>
        /// <param name="codi_pedido_compra_defensivo_fertilizante">Initial value of the codi_pedido_compra_defensivo_fertilizante property.</param>
        /// <param name="valo_total_produto">Initial value of the valo_total_produto property.</param>
        /// <param name="valo_total_frete">Initial value of the valo_total_frete property.</param>
        /// <param name="valo_liquido">Initial value of the valo_liquido property.</param>
        /// <param name="valo_total_icms">Initial value of the valo_total_icms property.</param>
        /// <param name="valo_total_desconto">Initial value of the valo_total_desconto property.</param>
        public static frota_pedido_compra_defensivo_fertilizante Createfrota_pedido_compra_defensivo_fertilizante(global::System.Int32 codi_pedido_compra_defensivo_fertilizante, global::System.Decimal valo_total_produto, global::System.Decimal valo_total_frete, global::System.Decimal valo_liquido, global::System.Decimal valo_total_icms, global::System.Decimal valo_total_desconto)
        {
            frota_pedido_compra_defensivo_fertilizante frota_pedido_compra_defensivo_fertilizante = new frota_pedido_compra_defensivo_fertilizante();
            frota_pedido_compra_defensivo_fertilizante.codi_pedido_compra_defensivo_fertilizante = codi_pedido_compra_defensivo_fertilizante;
            frota_pedido_compra_defensivo_fertilizante.valo_total_produto = valo_total_produto;
            frota_pedido_compra_defensivo_fertilizante.valo_total_frete = valo_total_frete;
            frota_pedido_compra_defensivo_fertilizante.valo_liquido = valo_liquido;
            frota_pedido_compra_defensivo_fertilizante.valo_total_icms = valo_total_icms;
            frota_pedido_compra_defensivo_fertilizante.valo_total_desconto = valo_total_desconto;
            return frota_pedido_compra_defensivo_fertilizante;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra_defensivo_fertilizante
        {
            get
            {
                return _codi_pedido_compra_defensivo_fertilizante;
            }
            set
            {
                if (_codi_pedido_compra_defensivo_fertilizante != value)
                {
                    ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante");
                    _codi_pedido_compra_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante");
                    ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante");
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra_defensivo_fertilizante;
        private global::System.Nullable<global::System.DateTime> _data_pedido_compra;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_pedido_compra
        {
            get
            {
                return _data_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("data_pedido_compra");
                _data_pedido_compra = StructuralObject.SetValidValue(value, "data_pedido_compra");
                ReportPropertyChanged("data_pedido_compra");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_vencimento_pedido;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_vencimento_pedido
        {
            get
            {
                return _data_vencimento_pedido;
            }
            set
            {
                ReportPropertyChanging("data_vencimento_pedido");
                _data_vencimento_pedido = StructuralObject.SetValidValue(value, "data_vencimento_pedido");
                ReportPropertyChanged("data_vencimento_pedido");
            }
        }

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                ReportPropertyChanging("nume_documento");
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
            }
        }
        private global::System.String _nume_documento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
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
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_pedido_compra
        {
            get
            {
                return _obse_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("obse_pedido_compra");
                _obse_pedido_compra = StructuralObject.SetValidValue(value, true, "obse_pedido_compra");
                ReportPropertyChanged("obse_pedido_compra");
            }
        }
        private global::System.String _obse_pedido_compra;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
            }
        }
        private global::System.Decimal _valo_total_produto;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
            }
        }
        private global::System.Decimal _valo_total_frete;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_liquido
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
        private global::System.Decimal _valo_liquido;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String situ_pedido_compra
        {
            get
            {
                return _situ_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("situ_pedido_compra");
                _situ_pedido_compra = StructuralObject.SetValidValue(value, true, "situ_pedido_compra");
                ReportPropertyChanged("situ_pedido_compra");
            }
        }
        private global::System.String _situ_pedido_compra;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = StructuralObject.SetValidValue(value, "valo_total_icms");
                ReportPropertyChanged("valo_total_icms");
            }
        }
        private global::System.Decimal _valo_total_icms;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
            }
        }
        private global::System.Decimal _valo_total_desconto;

        #endregion
    }

    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_compra_defensivo_fertilizante_item")]
    public class frota_pedido_compra_defensivo_fertilizante_item : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new frota_pedido_compra_defensivo_fertilizante_item object.
        /// </summary>
        /// <param name="codi_pedido_compra_defensivo_fertilizante_item">Initial value of the codi_pedido_compra_defensivo_fertilizante_item property.</param>
        /// <param name="qtde_pedido_compra">Initial value of the qtde_pedido_compra property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="qtde_entregue">Initial value of the qtde_entregue property.</param>
        public static frota_pedido_compra_defensivo_fertilizante_item Createfrota_pedido_compra_defensivo_fertilizante_item(global::System.Int32 codi_pedido_compra_defensivo_fertilizante_item, global::System.Decimal qtde_pedido_compra, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal qtde_entregue)
        {
            frota_pedido_compra_defensivo_fertilizante_item frota_pedido_compra_defensivo_fertilizante_item = new frota_pedido_compra_defensivo_fertilizante_item();
            frota_pedido_compra_defensivo_fertilizante_item.codi_pedido_compra_defensivo_fertilizante_item = codi_pedido_compra_defensivo_fertilizante_item;
            frota_pedido_compra_defensivo_fertilizante_item.qtde_pedido_compra = qtde_pedido_compra;
            frota_pedido_compra_defensivo_fertilizante_item.valo_unitario = valo_unitario;
            frota_pedido_compra_defensivo_fertilizante_item.valo_total = valo_total;
            frota_pedido_compra_defensivo_fertilizante_item.qtde_entregue = qtde_entregue;
            return frota_pedido_compra_defensivo_fertilizante_item;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_compra_defensivo_fertilizante_item
        {
            get
            {
                return _codi_pedido_compra_defensivo_fertilizante_item;
            }
            set
            {
                if (_codi_pedido_compra_defensivo_fertilizante_item != value)
                {
                    ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante_item");
                    _codi_pedido_compra_defensivo_fertilizante_item = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante_item");
                    ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante_item");
                }
            }
        }
        private global::System.Int32 _codi_pedido_compra_defensivo_fertilizante_item;
        private global::System.Nullable<global::System.Int32> _codi_pedido_compra_defensivo_fertilizante;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_pedido_compra_defensivo_fertilizante
        {
            get
            {
                return _codi_pedido_compra_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante");
                _codi_pedido_compra_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante");
                ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_defensivo_fertilizante;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                ReportPropertyChanging("codi_defensivo_fertilizante");
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                ReportPropertyChanged("codi_defensivo_fertilizante");
            }
        }
        private global::System.Decimal _qtde_pedido_compra;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_pedido_compra
        {
            get
            {
                return _qtde_pedido_compra;
            }
            set
            {
                ReportPropertyChanging("qtde_pedido_compra");
                _qtde_pedido_compra = StructuralObject.SetValidValue(value, "qtde_pedido_compra");
                ReportPropertyChanged("qtde_pedido_compra");
            }
        }
        private global::System.Decimal _valo_unitario;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unitario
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
        private global::System.Decimal _valo_total;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_total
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
        private global::System.Decimal _qtde_entregue;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_entregue
        {
            get
            {
                return _qtde_entregue;
            }
            set
            {
                ReportPropertyChanging("qtde_entregue");
                _qtde_entregue = StructuralObject.SetValidValue(value, "qtde_entregue");
                ReportPropertyChanged("qtde_entregue");
            }
        }

        #endregion
    }

    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_pedido_venda_madeira")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_pedido_venda_madeira : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_pedido_venda_madeira object.
        /// </summary>
        /// <param name="codi_pedido_venda_madeira">Initial value of the codi_pedido_venda_madeira property.</param>
        public static frota_pedido_venda_madeira Createfrota_pedido_venda_madeira(global::System.Int32 codi_pedido_venda_madeira)
        {
            frota_pedido_venda_madeira frota_pedido_venda_madeira = new frota_pedido_venda_madeira();
            frota_pedido_venda_madeira.codi_pedido_venda_madeira = codi_pedido_venda_madeira;
            return frota_pedido_venda_madeira;
        }

        #endregion

        #region Primitive Properties

        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_pedido_venda_madeira
        {
            get
            {
                return _codi_pedido_venda_madeira;
            }
            set
            {
                if (_codi_pedido_venda_madeira != value)
                {
                    ReportPropertyChanging("codi_pedido_venda_madeira");
                    _codi_pedido_venda_madeira = StructuralObject.SetValidValue(value, "codi_pedido_venda_madeira");
                    ReportPropertyChanged("codi_pedido_venda_madeira");
                }
            }
        }
        private global::System.Int32 _codi_pedido_venda_madeira;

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
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pedido_venda
        {
            get
            {
                return _nume_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("nume_pedido_venda");
                _nume_pedido_venda = StructuralObject.SetValidValue(value, true, "nume_pedido_venda");
                ReportPropertyChanged("nume_pedido_venda");
            }
        }
        private global::System.String _nume_pedido_venda;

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
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_forma_pagamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_forma_pagamento
        {
            get
            {
                return _desc_forma_pagamento;
            }
            set
            {
                ReportPropertyChanging("desc_forma_pagamento");
                _desc_forma_pagamento = StructuralObject.SetValidValue(value, true, "desc_forma_pagamento");
                ReportPropertyChanged("desc_forma_pagamento");
            }
        }
        private global::System.String _desc_forma_pagamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_pedido_venda
        {
            get
            {
                return _data_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("data_pedido_venda");
                _data_pedido_venda = StructuralObject.SetValidValue(value, "data_pedido_venda");
                ReportPropertyChanged("data_pedido_venda");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_pedido_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_pedido_venda
        {
            get
            {
                return _hora_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("hora_pedido_venda");
                _hora_pedido_venda = StructuralObject.SetValidValue(value, "hora_pedido_venda");
                ReportPropertyChanged("hora_pedido_venda");
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_pedido_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento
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
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                ReportPropertyChanging("codi_vendedor_representante");
                _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                ReportPropertyChanged("codi_vendedor_representante");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_vendedor_representante;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_pedido_representante
        {
            get
            {
                return _nume_pedido_representante;
            }
            set
            {
                ReportPropertyChanging("nume_pedido_representante");
                _nume_pedido_representante = StructuralObject.SetValidValue(value, true, "nume_pedido_representante");
                ReportPropertyChanged("nume_pedido_representante");
            }
        }
        private global::System.String _nume_pedido_representante;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_carga_aceito
        {
            get
            {
                return _tipo_carga_aceito;
            }
            set
            {
                ReportPropertyChanging("tipo_carga_aceito");
                _tipo_carga_aceito = StructuralObject.SetValidValue(value, true, "tipo_carga_aceito");
                ReportPropertyChanged("tipo_carga_aceito");
            }
        }
        private global::System.String _tipo_carga_aceito;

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
        public global::System.Nullable<global::System.Decimal> valo_bruto
        {
            get
            {
                return _valo_bruto;
            }
            set
            {
                ReportPropertyChanging("valo_bruto");
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_bruto;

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
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_desconto;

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
        public global::System.String obse_pedido_venda
        {
            get
            {
                return _obse_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("obse_pedido_venda");
                _obse_pedido_venda = StructuralObject.SetValidValue(value, true, "obse_pedido_venda");
                ReportPropertyChanged("obse_pedido_venda");
            }
        }
        private global::System.String _obse_pedido_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_previsao_carregamento
        {
            get
            {
                return _data_previsao_carregamento;
            }
            set
            {
                ReportPropertyChanging("data_previsao_carregamento");
                _data_previsao_carregamento = StructuralObject.SetValidValue(value, "data_previsao_carregamento");
                ReportPropertyChanged("data_previsao_carregamento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_previsao_carregamento;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_frete
        {
            get
            {
                return _tipo_frete;
            }
            set
            {
                ReportPropertyChanging("tipo_frete");
                _tipo_frete = StructuralObject.SetValidValue(value, true, "tipo_frete");
                ReportPropertyChanged("tipo_frete");
            }
        }
        private global::System.String _tipo_frete;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_frete_unitario
        {
            get
            {
                return _valo_frete_unitario;
            }
            set
            {
                ReportPropertyChanging("valo_frete_unitario");
                _valo_frete_unitario = StructuralObject.SetValidValue(value, "valo_frete_unitario");
                ReportPropertyChanged("valo_frete_unitario");
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_frete_unitario;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_pedido_venda
        {
            get
            {
                return _stat_pedido_venda;
            }
            set
            {
                ReportPropertyChanging("stat_pedido_venda");
                _stat_pedido_venda = StructuralObject.SetValidValue(value, true, "stat_pedido_venda");
                ReportPropertyChanged("stat_pedido_venda");
            }
        }
        private global::System.String _stat_pedido_venda;

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_romaneio_carga_madeira
        {
            get
            {
                return _codi_romaneio_carga_madeira;
            }
            set
            {
                ReportPropertyChanging("codi_romaneio_carga_madeira");
                _codi_romaneio_carga_madeira = StructuralObject.SetValidValue(value, "codi_romaneio_carga_madeira");
                ReportPropertyChanged("codi_romaneio_carga_madeira");
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_romaneio_carga_madeira;

        #endregion
    }

    #endregion

}
