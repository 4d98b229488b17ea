/*
 * Holds one frota_pedido_compra_almoxarifado record of the FrotaModelo entity model as an Entity
 * Framework EntityObject: an int key, nine required decimal totals, optional short codes, dates
 * and strings, and links to a collection of frota_pedido_compra_almoxarifado_item rows and to one
 * geral_relacionamento. Every scalar setter runs the same sequence: a partial Changing hook,
 * ReportPropertyChanging, the store through StructuralObject.SetValidValue, ReportPropertyChanged,
 * then a partial Changed hook. This lets the change tracker and any PropertyChanged listeners see
 * each assignment. The static factory fills the key and every non-nullable decimal, leaving the
 * nullable members null. Navigation properties keep no fields of their own and read and write
 * through the RelationshipManager by association name.
 */
namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_pedido_compra_almoxarifado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_pedido_compra_almoxarifado : EntityObject
    {
        /// <summary>
        /// Builds a detached instance with the key and all nine non-nullable decimals set, so the
        /// IsNullable=false columns have values before the entity is added to a context. The
        /// nullable shorts, dates, int and strings stay null. Each value goes through the public
        /// setter, so hooks and notifications run even though no context tracks the object yet.
        /// </summary>
        public static frota_pedido_compra_almoxarifado Createfrota_pedido_compra_almoxarifado(int codi_pedido_compra_almoxarifado, decimal valo_total_produto, decimal valo_total_outras, decimal valo_total_seguros, decimal valo_total_frete, decimal valo_total_desconto, decimal valo_total_liquido, decimal valo_total_icms, decimal valo_vista, decimal valo_prazo)
        {
            frota_pedido_compra_almoxarifado frota_pedido_compra_almoxarifado = new frota_pedido_compra_almoxarifado();
            // A fresh instance starts with key 0. Passing 10 differs, so the key setter runs its
            // hooks and notifications and stores 10. Passing 0 matches the default, so the setter
            // returns without doing anything, and the field is 0 either way.
            frota_pedido_compra_almoxarifado.codi_pedido_compra_almoxarifado = codi_pedido_compra_almoxarifado;
            // The decimals are stored exactly as passed. Nothing here checks sign or derives one
            // total from another, so valo_total_liquido holds whatever the caller supplies and is
            // not computed from produto, frete, desconto or the others.
            frota_pedido_compra_almoxarifado.valo_total_produto = valo_total_produto;
            frota_pedido_compra_almoxarifado.valo_total_outras = valo_total_outras;
            frota_pedido_compra_almoxarifado.valo_total_seguros = valo_total_seguros;
            frota_pedido_compra_almoxarifado.valo_total_frete = valo_total_frete;
            frota_pedido_compra_almoxarifado.valo_total_desconto = valo_total_desconto;
            frota_pedido_compra_almoxarifado.valo_total_liquido = valo_total_liquido;
            frota_pedido_compra_almoxarifado.valo_total_icms = valo_total_icms;
            frota_pedido_compra_almoxarifado.valo_vista = valo_vista;
            frota_pedido_compra_almoxarifado.valo_prazo = valo_prazo;
            return frota_pedido_compra_almoxarifado;
        }
        #region Propriedades de Padrão de Escalar
    
        /// <summary>
        /// EntityKeyProperty=true makes this int the identity the ObjectContext uses to track the
        /// entity. Two instances with the same value cannot both be attached to one context.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_pedido_compra_almoxarifado
        {
            get
            {
                return _codi_pedido_compra_almoxarifado;
            }
            set
            {
                // The key setter is the only one that compares first. Assigning the current value
                // skips hooks and notifications, while every other setter in this class reports a
                // change even when the new value equals the old one.
                if (_codi_pedido_compra_almoxarifado != value)
                {
                    // The Changing hook receives the incoming value while the field still holds
                    // the old one. Under C# rules, a partial method with no implementing
                    // declaration is dropped together with its calls, so these hooks cost nothing
                    // unless another part of the partial class gives them a body.
                    Oncodi_pedido_compra_almoxarifadoChanging(value);
                    // This must run before the field is written so the state manager can take the
                    // value as it stands. For a key on an entity the context tracks in a state
                    // other than Added, Entity Framework rejects the change at this point.
                    ReportPropertyChanging("codi_pedido_compra_almoxarifado");
                    // For a non-nullable int, SetValidValue hands the value back unchanged, so the
                    // stored key is exactly the assigned one.
                    _codi_pedido_compra_almoxarifado = StructuralObject.SetValidValue(value, "codi_pedido_compra_almoxarifado");
                    // Runs only after the field holds the new value, so the property is recorded
                    // as modified and PropertyChanged handlers that read it back see the update.
                    ReportPropertyChanged("codi_pedido_compra_almoxarifado");
                    // The Changed hook runs last, after both notifications, and takes no argument;
                    // an implementation reads the new value from the property.
                    Oncodi_pedido_compra_almoxarifadoChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; it defaults to 0 until a setter or the factory stores another
        /// value.
        /// </summary>
        private int _codi_pedido_compra_almoxarifado;
        partial void Oncodi_pedido_compra_almoxarifadoChanging(int value);
        partial void Oncodi_pedido_compra_almoxarifadoChanged();
    
        /// <summary>
        /// Optional short code for an empresa. It accepts null, and non-null values lie within the
        /// short range -32768 to 32767.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // There is no equality check here, so assigning the same value, including null
                // over null, still raises both notifications and calls both hooks.
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// Optional date of the purchase order. Null means no date is stored, and the factory never
        /// sets it.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_pedido_compra
        {
            get
            {
                return _data_pedido_compra;
            }
            set
            {
                Ondata_pedido_compraChanging(value);
                ReportPropertyChanging("data_pedido_compra");
                _data_pedido_compra = StructuralObject.SetValidValue(value, "data_pedido_compra");
                ReportPropertyChanged("data_pedido_compra");
                Ondata_pedido_compraChanged();
            }
        }
        private Nullable<System.DateTime> _data_pedido_compra;
        partial void Ondata_pedido_compraChanging(Nullable<System.DateTime> value);
        partial void Ondata_pedido_compraChanged();
    
        /// <summary>
        /// Optional short code that sits beside the geral_relacionamento navigation property.
        /// Nothing in this class keeps the two in step, so setting one does not update the other
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
        {
            get
            {
                return _codi_relacionamento;
            }
            set
            {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private Nullable<short> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(Nullable<short> value);
        partial void Oncodi_relacionamentoChanged();
    
        /// <summary>
        /// Required decimal total for produto. It defaults to 0 on a new instance, and the factory
        /// sets it from its second argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_produto
        {
            get
            {
                return _valo_total_produto;
            }
            set
            {
                // The setter sequence is identical for all the decimal totals below. Only the
                // property name string changes, and that string must match the property name for
                // notifications to reach the right listeners.
                Onvalo_total_produtoChanging(value);
                ReportPropertyChanging("valo_total_produto");
                _valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
                ReportPropertyChanged("valo_total_produto");
                Onvalo_total_produtoChanged();
            }
        }
        private decimal _valo_total_produto;
        partial void Onvalo_total_produtoChanging(decimal value);
        partial void Onvalo_total_produtoChanged();
    
        /// <summary>
        /// Required decimal total named outras, set by the factory from its third argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_outras
        {
            get
            {
                return _valo_total_outras;
            }
            set
            {
                Onvalo_total_outrasChanging(value);
                ReportPropertyChanging("valo_total_outras");
                _valo_total_outras = StructuralObject.SetValidValue(value, "valo_total_outras");
                ReportPropertyChanged("valo_total_outras");
                Onvalo_total_outrasChanged();
            }
        }
        private decimal _valo_total_outras;
        partial void Onvalo_total_outrasChanging(decimal value);
        partial void Onvalo_total_outrasChanged();
    
        /// <summary>
        /// Required decimal total for seguros, set by the factory from its fourth argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_seguros
        {
            get
            {
                return _valo_total_seguros;
            }
            set
            {
                Onvalo_total_segurosChanging(value);
                ReportPropertyChanging("valo_total_seguros");
                _valo_total_seguros = StructuralObject.SetValidValue(value, "valo_total_seguros");
                ReportPropertyChanged("valo_total_seguros");
                Onvalo_total_segurosChanged();
            }
        }
        private decimal _valo_total_seguros;
        partial void Onvalo_total_segurosChanging(decimal value);
        partial void Onvalo_total_segurosChanged();
    
        /// <summary>
        /// Required decimal total for frete, set by the factory from its fifth argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_frete
        {
            get
            {
                return _valo_total_frete;
            }
            set
            {
                Onvalo_total_freteChanging(value);
                ReportPropertyChanging("valo_total_frete");
                _valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
                ReportPropertyChanged("valo_total_frete");
                Onvalo_total_freteChanged();
            }
        }
        private decimal _valo_total_frete;
        partial void Onvalo_total_freteChanging(decimal value);
        partial void Onvalo_total_freteChanged();
    
        /// <summary>
        /// Required decimal total for desconto. It is stored as given, with no check that it is
        /// positive or smaller than the other totals.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_desconto
        {
            get
            {
                return _valo_total_desconto;
            }
            set
            {
                Onvalo_total_descontoChanging(value);
                ReportPropertyChanging("valo_total_desconto");
                _valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
                ReportPropertyChanged("valo_total_desconto");
                Onvalo_total_descontoChanged();
            }
        }
        private decimal _valo_total_desconto;
        partial void Onvalo_total_descontoChanging(decimal value);
        partial void Onvalo_total_descontoChanged();
    
        /// <summary>
        /// Required decimal total named liquido. It is an independent stored value, not a property
        /// computed from the other totals.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_liquido
        {
            get
            {
                return _valo_total_liquido;
            }
            set
            {
                Onvalo_total_liquidoChanging(value);
                ReportPropertyChanging("valo_total_liquido");
                _valo_total_liquido = StructuralObject.SetValidValue(value, "valo_total_liquido");
                ReportPropertyChanged("valo_total_liquido");
                Onvalo_total_liquidoChanged();
            }
        }
        private decimal _valo_total_liquido;
        partial void Onvalo_total_liquidoChanging(decimal value);
        partial void Onvalo_total_liquidoChanged();
    
        /// <summary>
        /// Optional free-text string for obse_pedido_compra. The model places no length limit on it
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_pedido_compra
        {
            get
            {
                return _obse_pedido_compra;
            }
            set
            {
                Onobse_pedido_compraChanging(value);
                ReportPropertyChanging("obse_pedido_compra");
                // The true argument is the isNullable flag of the string overload. With it, null
                // is accepted and stored. Passing false would make SetValidValue throw a
                // ConstraintException on null.
                _obse_pedido_compra = StructuralObject.SetValidValue(value, true, "obse_pedido_compra");
                ReportPropertyChanged("obse_pedido_compra");
                Onobse_pedido_compraChanged();
            }
        }
        private string _obse_pedido_compra;
        partial void Onobse_pedido_compraChanging(string value);
        partial void Onobse_pedido_compraChanged();
    
        /// <summary>
        /// Optional string for situ_pedido_compra. It accepts null, and its values are not
        /// restricted to any set here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string situ_pedido_compra
        {
            get
            {
                return _situ_pedido_compra;
            }
            set
            {
                Onsitu_pedido_compraChanging(value);
                ReportPropertyChanging("situ_pedido_compra");
                _situ_pedido_compra = StructuralObject.SetValidValue(value, true, "situ_pedido_compra");
                ReportPropertyChanged("situ_pedido_compra");
                Onsitu_pedido_compraChanged();
            }
        }
        private string _situ_pedido_compra;
        partial void Onsitu_pedido_compraChanging(string value);
        partial void Onsitu_pedido_compraChanged();
    
        /// <summary>
        /// Optional delivery date. It is stored independently of data_pedido_compra, with no
        /// ordering check between the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_entrega
        {
            get
            {
                return _data_entrega;
            }
            set
            {
                Ondata_entregaChanging(value);
                ReportPropertyChanging("data_entrega");
                _data_entrega = StructuralObject.SetValidValue(value, "data_entrega");
                ReportPropertyChanged("data_entrega");
                Ondata_entregaChanged();
            }
        }
        private Nullable<System.DateTime> _data_entrega;
        partial void Ondata_entregaChanging(Nullable<System.DateTime> value);
        partial void Ondata_entregaChanged();
    
        /// <summary>
        /// Optional short code for almoxarifado, nullable and limited to the short range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private Nullable<short> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<short> value);
        partial void Oncodi_almoxarifadoChanged();
    
        /// <summary>
        /// Required decimal total for icms, set by the factory from its eighth argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_total_icms
        {
            get
            {
                return _valo_total_icms;
            }
            set
            {
                Onvalo_total_icmsChanging(value);
                ReportPropertyChanging("valo_total_icms");
                _valo_total_icms = StructuralObject.SetValidValue(value, "valo_total_icms");
                ReportPropertyChanged("valo_total_icms");
                Onvalo_total_icmsChanged();
            }
        }
        private decimal _valo_total_icms;
        partial void Onvalo_total_icmsChanging(decimal value);
        partial void Onvalo_total_icmsChanged();
    
        /// <summary>
        /// Optional short code for the comprador user. This is one of four independent nullable
        /// user codes that follow.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_comprador
        {
            get
            {
                return _codi_usuario_comprador;
            }
            set
            {
                Oncodi_usuario_compradorChanging(value);
                ReportPropertyChanging("codi_usuario_comprador");
                _codi_usuario_comprador = StructuralObject.SetValidValue(value, "codi_usuario_comprador");
                ReportPropertyChanged("codi_usuario_comprador");
                Oncodi_usuario_compradorChanged();
            }
        }
        private Nullable<short> _codi_usuario_comprador;
        partial void Oncodi_usuario_compradorChanging(Nullable<short> value);
        partial void Oncodi_usuario_compradorChanged();
    
        /// <summary>
        /// Optional short code for the solicitante user. Nothing ties it to the other user codes.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_solicitante
        {
            get
            {
                return _codi_usuario_solicitante;
            }
            set
            {
                Oncodi_usuario_solicitanteChanging(value);
                ReportPropertyChanging("codi_usuario_solicitante");
                _codi_usuario_solicitante = StructuralObject.SetValidValue(value, "codi_usuario_solicitante");
                ReportPropertyChanged("codi_usuario_solicitante");
                Oncodi_usuario_solicitanteChanged();
            }
        }
        private Nullable<short> _codi_usuario_solicitante;
        partial void Oncodi_usuario_solicitanteChanging(Nullable<short> value);
        partial void Oncodi_usuario_solicitanteChanged();
    
        /// <summary>
        /// Optional short code for the recebedor user.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_recebedor
        {
            get
            {
                return _codi_usuario_recebedor;
            }
            set
            {
                Oncodi_usuario_recebedorChanging(value);
                ReportPropertyChanging("codi_usuario_recebedor");
                _codi_usuario_recebedor = StructuralObject.SetValidValue(value, "codi_usuario_recebedor");
                ReportPropertyChanged("codi_usuario_recebedor");
                Oncodi_usuario_recebedorChanged();
            }
        }
        private Nullable<short> _codi_usuario_recebedor;
        partial void Oncodi_usuario_recebedorChanging(Nullable<short> value);
        partial void Oncodi_usuario_recebedorChanged();
    
        /// <summary>
        /// Optional short code for the conferente user.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_conferente
        {
            get
            {
                return _codi_usuario_conferente;
            }
            set
            {
                Oncodi_usuario_conferenteChanging(value);
                ReportPropertyChanging("codi_usuario_conferente");
                _codi_usuario_conferente = StructuralObject.SetValidValue(value, "codi_usuario_conferente");
                ReportPropertyChanged("codi_usuario_conferente");
                Oncodi_usuario_conferenteChanged();
            }
        }
        private Nullable<short> _codi_usuario_conferente;
        partial void Oncodi_usuario_conferenteChanging(Nullable<short> value);
        partial void Oncodi_usuario_conferenteChanged();
    
        /// <summary>
        /// Optional short code for the montador user. It pairs by name with data_montagem, though
        /// nothing here links the two.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_montador
        {
            get
            {
                return _codi_usuario_montador;
            }
            set
            {
                Oncodi_usuario_montadorChanging(value);
                ReportPropertyChanging("codi_usuario_montador");
                _codi_usuario_montador = StructuralObject.SetValidValue(value, "codi_usuario_montador");
                ReportPropertyChanged("codi_usuario_montador");
                Oncodi_usuario_montadorChanged();
            }
        }
        private Nullable<short> _codi_usuario_montador;
        partial void Oncodi_usuario_montadorChanging(Nullable<short> value);
        partial void Oncodi_usuario_montadorChanged();
    
        /// <summary>
        /// Optional short code for veiculo_maquina. Like the other codes, it is a plain value, not
        /// a navigation property.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
    
        /// <summary>
        /// Optional string for just_motivo_compra. Null is accepted through the isNullable
        /// overload.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string just_motivo_compra
        {
            get
            {
                return _just_motivo_compra;
            }
            set
            {
                Onjust_motivo_compraChanging(value);
                ReportPropertyChanging("just_motivo_compra");
                _just_motivo_compra = StructuralObject.SetValidValue(value, true, "just_motivo_compra");
                ReportPropertyChanged("just_motivo_compra");
                Onjust_motivo_compraChanged();
            }
        }
        private string _just_motivo_compra;
        partial void Onjust_motivo_compraChanging(string value);
        partial void Onjust_motivo_compraChanged();
    
        /// <summary>
        /// Required decimal named vista, set by the factory from its ninth argument.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_vista
        {
            get
            {
                return _valo_vista;
            }
            set
            {
                Onvalo_vistaChanging(value);
                ReportPropertyChanging("valo_vista");
                _valo_vista = StructuralObject.SetValidValue(value, "valo_vista");
                ReportPropertyChanged("valo_vista");
                Onvalo_vistaChanged();
            }
        }
        private decimal _valo_vista;
        partial void Onvalo_vistaChanging(decimal value);
        partial void Onvalo_vistaChanged();
    
        /// <summary>
        /// Required decimal named prazo, set by the factory from its last argument. It is stored
        /// apart from valo_vista, with no sum check against the totals.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal valo_prazo
        {
            get
            {
                return _valo_prazo;
            }
            set
            {
                Onvalo_prazoChanging(value);
                ReportPropertyChanging("valo_prazo");
                _valo_prazo = StructuralObject.SetValidValue(value, "valo_prazo");
                ReportPropertyChanged("valo_prazo");
                Onvalo_prazoChanged();
            }
        }
        private decimal _valo_prazo;
        partial void Onvalo_prazoChanging(decimal value);
        partial void Onvalo_prazoChanged();
    
        /// <summary>
        /// Optional due date. Null means no date is stored.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_vencimento
        {
            get
            {
                return _data_vencimento;
            }
            set
            {
                Ondata_vencimentoChanging(value);
                ReportPropertyChanging("data_vencimento");
                _data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
                ReportPropertyChanged("data_vencimento");
                Ondata_vencimentoChanged();
            }
        }
        private Nullable<System.DateTime> _data_vencimento;
        partial void Ondata_vencimentoChanging(Nullable<System.DateTime> value);
        partial void Ondata_vencimentoChanged();
    
        /// <summary>
        /// Optional string holding nome_vendedor. Null is allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_vendedor
        {
            get
            {
                return _nome_vendedor;
            }
            set
            {
                Onnome_vendedorChanging(value);
                ReportPropertyChanging("nome_vendedor");
                _nome_vendedor = StructuralObject.SetValidValue(value, true, "nome_vendedor");
                ReportPropertyChanged("nome_vendedor");
                Onnome_vendedorChanged();
            }
        }
        private string _nome_vendedor;
        partial void Onnome_vendedorChanging(string value);
        partial void Onnome_vendedorChanged();
    
        /// <summary>
        /// Optional string holding nome_transportadora. Null is allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_transportadora
        {
            get
            {
                return _nome_transportadora;
            }
            set
            {
                Onnome_transportadoraChanging(value);
                ReportPropertyChanging("nome_transportadora");
                _nome_transportadora = StructuralObject.SetValidValue(value, true, "nome_transportadora");
                ReportPropertyChanged("nome_transportadora");
                Onnome_transportadoraChanged();
            }
        }
        private string _nome_transportadora;
        partial void Onnome_transportadoraChanging(string value);
        partial void Onnome_transportadoraChanged();
    
        /// <summary>
        /// Optional date for montagem. Null is allowed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_montagem
        {
            get
            {
                return _data_montagem;
            }
            set
            {
                Ondata_montagemChanging(value);
                ReportPropertyChanging("data_montagem");
                _data_montagem = StructuralObject.SetValidValue(value, "data_montagem");
                ReportPropertyChanged("data_montagem");
                Ondata_montagemChanged();
            }
        }
        private Nullable<System.DateTime> _data_montagem;
        partial void Ondata_montagemChanging(Nullable<System.DateTime> value);
        partial void Ondata_montagemChanged();
    
        /// <summary>
        /// Optional string cond_pagamento. It is stored as text, with no parsing or validation
        /// here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string cond_pagamento
        {
            get
            {
                return _cond_pagamento;
            }
            set
            {
                Oncond_pagamentoChanging(value);
                ReportPropertyChanging("cond_pagamento");
                _cond_pagamento = StructuralObject.SetValidValue(value, true, "cond_pagamento");
                ReportPropertyChanged("cond_pagamento");
                Oncond_pagamentoChanged();
            }
        }
        private string _cond_pagamento;
        partial void Oncond_pagamentoChanging(string value);
        partial void Oncond_pagamentoChanged();
    
        /// <summary>
        /// Optional date for autorizacao. Nothing here requires chav_autorizacao to be set when
        /// this date is set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_autorizacao
        {
            get
            {
                return _data_autorizacao;
            }
            set
            {
                Ondata_autorizacaoChanging(value);
                ReportPropertyChanging("data_autorizacao");
                _data_autorizacao = StructuralObject.SetValidValue(value, "data_autorizacao");
                ReportPropertyChanged("data_autorizacao");
                Ondata_autorizacaoChanged();
            }
        }
        private Nullable<System.DateTime> _data_autorizacao;
        partial void Ondata_autorizacaoChanging(Nullable<System.DateTime> value);
        partial void Ondata_autorizacaoChanged();
    
        /// <summary>
        /// Optional string chav_autorizacao. Null is allowed, and the value is stored as given.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string chav_autorizacao
        {
            get
            {
                return _chav_autorizacao;
            }
            set
            {
                Onchav_autorizacaoChanging(value);
                ReportPropertyChanging("chav_autorizacao");
                _chav_autorizacao = StructuralObject.SetValidValue(value, true, "chav_autorizacao");
                ReportPropertyChanged("chav_autorizacao");
                Onchav_autorizacaoChanged();
            }
        }
        private string _chav_autorizacao;
        partial void Onchav_autorizacaoChanging(string value);
        partial void Onchav_autorizacaoChanged();
    
        /// <summary>
        /// Optional nota_fiscal number. Unlike the short codes, it is a nullable int, so it holds
        /// values up to 2147483647.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> nota_fiscal
        {
            get
            {
                return _nota_fiscal;
            }
            set
            {
                Onnota_fiscalChanging(value);
                ReportPropertyChanging("nota_fiscal");
                _nota_fiscal = StructuralObject.SetValidValue(value, "nota_fiscal");
                ReportPropertyChanged("nota_fiscal");
                Onnota_fiscalChanged();
            }
        }
        private Nullable<int> _nota_fiscal;
        partial void Onnota_fiscalChanging(Nullable<int> value);
        partial void Onnota_fiscalChanged();

        #endregion

        #region Propriedades de Navegação de DBML
        /// <summary>
        /// One-to-many link from this record to its frota_pedido_compra_almoxarifado_item rows. The
        /// getter asks the RelationshipManager each time, so adding to or removing from the
        /// returned collection changes the relationship the context sees.
        /// </summary>
        [DataMemberAttribute()]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado_item")]
        public EntityCollection<frota_pedido_compra_almoxarifado_item> frota_pedido_compra_almoxarifado_item
        {
            get
            {
                // The association name string must match the FrotaModelo model exactly. A mismatch
                // fails at run time, not at compile time.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_pedido_compra_almoxarifado_item>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado_item");
            }
            set
            {
                // Setting the property only initializes the managed collection from a non-null
                // value, for example one restored by the data contract serializer. Assigning null
                // does nothing and leaves the current collection in place.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_pedido_compra_almoxarifado_item>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado_item", value);
                }
            }
        }
        /// <summary>
        /// Single related geral_relacionamento. XmlIgnore and SoapIgnore keep XML and SOAP
        /// serialization from following it, while DataMember still lets the data contract
        /// serializer include it.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("FrotaModelo", "geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            get
            {
                // Returns the reference's current Value, which is null until the related entity is
                // attached, loaded or assigned.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento").Value;
            }
            // Assigning the Value through the reference links this record to the given entity.
            // Assigning null removes the existing link.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento").Value = value;
            }
        }
        /// <summary>
        /// Exposes the EntityReference object itself rather than its Value, so callers can use
        /// members such as Load or EntityKey. Browsable(false) hides it from designer property
        /// grids.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get
            {
                // The association and role names here must match those in the geral_relacionamento
                // property above, so both properties reach the same reference.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento");
            }
            set
            {
                // As with the collection, a null assignment is ignored. Only a non-null reference,
                // typically one coming from deserialization, initializes the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_almoxarifado", "geral_relacionamento", value);
                }
            }
        }

        #endregion
    
    }
}
