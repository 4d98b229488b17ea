/*
 * Defines the Entity Framework entity ralritor_orcamento_item_nao_cad. A factory fills the key and
 * seven required decimal amounts, and scalar setters route every write through partial hooks,
 * change reporting and SetValidValue in a fixed order. Unlike ralritor_orcamento_item, most
 * amounts here are non-nullable decimals, so they read 0 rather than null until assigned, and
 * there is a nullable string desc_produto_servico. The only navigation property reaches
 * geral_unidade_medida through the RelationshipManager; codi_orcamento is kept as a plain scalar
 * with no navigation property beside it.
 */
namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_orcamento_item_nao_cad")]
    public partial class ralritor_orcamento_item_nao_cad : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new ralritor_orcamento_item_nao_cad object.
        /// </summary>
        /// <param name="codi_orcamento_item_nao_cad">Initial value of the codi_orcamento_item_nao_cad property.</param>
        /// <param name="qtde_produto">Initial value of the qtde_produto property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="valo_desconto">Initial value of the valo_desconto property.</param>
        /// <param name="perc_desconto">Initial value of the perc_desconto property.</param>
        /// <param name="cust_unitario">Initial value of the cust_unitario property.</param>
        /// <param name="cust_total">Initial value of the cust_total property.</param>
        public static ralritor_orcamento_item_nao_cad Createsupra_orcamento_item_nao_cad(global::System.Int32 codi_orcamento_item_nao_cad, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal valo_desconto, global::System.Decimal perc_desconto, global::System.Decimal cust_unitario, global::System.Decimal cust_total)
        {
            // Every assignment goes through a public setter in the order written, so each one
            // reports a change. A decimal equal to its current value still reports; only the key
            // setter skips an unchanged value.
            ralritor_orcamento_item_nao_cad ralritor_orcamento_item_nao_cad = new ralritor_orcamento_item_nao_cad();
            // Example: Createsupra_orcamento_item_nao_cad(0, 2m, 5m, 10m, 0m, 0m, 3m, 6m) leaves
            // the key setter idle, since the field is already 0. It runs the full notify sequence
            // for each of the seven decimals, including those passed as 0m.
            ralritor_orcamento_item_nao_cad.codi_orcamento_item_nao_cad = codi_orcamento_item_nao_cad;
            ralritor_orcamento_item_nao_cad.qtde_produto = qtde_produto;
            ralritor_orcamento_item_nao_cad.valo_unitario = valo_unitario;
            // Stored as passed with no cross-check: valo_total of 10 is kept even when
            // qtde_produto times valo_unitario gives another figure.
            ralritor_orcamento_item_nao_cad.valo_total = valo_total;
            ralritor_orcamento_item_nao_cad.valo_desconto = valo_desconto;
            ralritor_orcamento_item_nao_cad.perc_desconto = perc_desconto;
            ralritor_orcamento_item_nao_cad.cust_unitario = cust_unitario;
            ralritor_orcamento_item_nao_cad.cust_total = cust_total;
            // codi_orcamento, desc_produto_servico and codi_unidade_medida are not parameters and
            // stay null on the returned object.
            return ralritor_orcamento_item_nao_cad;
        }

        #endregion

        #region Primitive Properties

        /// <summary>
        /// Entity key (EntityKeyProperty=true). As in the other entities, only this setter compares
        /// first, because reporting a change to the key of a tracked, non-Added entity makes Entity
        /// Framework throw.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        public global::System.Int32 codi_orcamento_item_nao_cad
        {
            get
            {
                return _codi_orcamento_item_nao_cad;
            }
            set
            {
                // Example: with the field at 4, assigning 4 does nothing; assigning 9 runs the
                // hooks, both reports and the write.
                if (_codi_orcamento_item_nao_cad != value)
                {
                    Oncodi_orcamento_item_nao_cadChanging(value);
                    ReportPropertyChanging("codi_orcamento_item_nao_cad");
                    _codi_orcamento_item_nao_cad = StructuralObject.SetValidValue(value, "codi_orcamento_item_nao_cad");
                    ReportPropertyChanged("codi_orcamento_item_nao_cad");
                    Oncodi_orcamento_item_nao_cadChanged();
                }
            }
        }
        /// <summary>
        /// Backing field; a direct write skips change tracking and leaves the context unaware of
        /// the new key.
        /// </summary>
        private global::System.Int32 _codi_orcamento_item_nao_cad;
        partial void Oncodi_orcamento_item_nao_cadChanging(global::System.Int32 value);
        partial void Oncodi_orcamento_item_nao_cadChanged();

        /// <summary>
        /// Nullable Int32 code. No navigation property is paired with it here, so a link to
        /// ralritor_orcamento exists only as this number.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int32> codi_orcamento
        {
            get
            {
                return _codi_orcamento;
            }
            set
            {
                Oncodi_orcamentoChanging(value);
                ReportPropertyChanging("codi_orcamento");
                _codi_orcamento = StructuralObject.SetValidValue(value, "codi_orcamento");
                ReportPropertyChanged("codi_orcamento");
                Oncodi_orcamentoChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_orcamento;
        partial void Oncodi_orcamentoChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_orcamentoChanged();

        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public global::System.String desc_produto_servico
        {
            get
            {
                return _desc_produto_servico;
            }
            set
            {
                Ondesc_produto_servicoChanging(value);
                ReportPropertyChanging("desc_produto_servico");
                // The true argument makes null acceptable. No length or content check is made, so
                // an empty or very long string is stored as given.
                _desc_produto_servico = StructuralObject.SetValidValue(value, true, "desc_produto_servico");
                ReportPropertyChanged("desc_produto_servico");
                Ondesc_produto_servicoChanged();
            }
        }
        private global::System.String _desc_produto_servico;
        partial void Ondesc_produto_servicoChanging(global::System.String value);
        partial void Ondesc_produto_servicoChanged();

        /// <summary>
        /// Nullable Int16 code. The setter writes only this field and leaves the
        /// geral_unidade_medida navigation property untouched.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        public Nullable<global::System.Int16> codi_unidade_medida
        {
            get
            {
                return _codi_unidade_medida;
            }
            set
            {
                Oncodi_unidade_medidaChanging(value);
                ReportPropertyChanging("codi_unidade_medida");
                _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
                ReportPropertyChanged("codi_unidade_medida");
                Oncodi_unidade_medidaChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida;
        partial void Oncodi_unidade_medidaChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_unidade_medidaChanged();

        /// <summary>
        /// Non-nullable decimal (IsNullable=false). A new instance reads 0m until assigned, and
        /// this property cannot hold null.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal qtde_produto
        {
            get
            {
                return _qtde_produto;
            }
            set
            {
                Onqtde_produtoChanging(value);
                ReportPropertyChanging("qtde_produto");
                // The decimal overload of SetValidValue returns its input as is, with no sign or
                // range check, so negative quantities pass.
                _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
                ReportPropertyChanged("qtde_produto");
                Onqtde_produtoChanged();
            }
        }
        private global::System.Decimal _qtde_produto;
        partial void Onqtde_produtoChanging(global::System.Decimal value);
        partial void Onqtde_produtoChanged();

        /// <summary>
        /// Like qtde_produto, this is 0m on a new instance and accepts any decimal, including
        /// negatives.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private global::System.Decimal _valo_unitario;
        partial void Onvalo_unitarioChanging(global::System.Decimal value);
        partial void Onvalo_unitarioChanged();

        /// <summary>
        /// Not derived from qtde_produto and valo_unitario; it changes only when assigned here or
        /// through the factory.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _valo_total = StructuralObject.SetValidValue(value, "valo_total");
                ReportPropertyChanged("valo_total");
                Onvalo_totalChanged();
            }
        }
        private global::System.Decimal _valo_total;
        partial void Onvalo_totalChanging(global::System.Decimal value);
        partial void Onvalo_totalChanged();

        /// <summary>
        /// No link to perc_desconto: setting one leaves the other as it was, so the pair can
        /// disagree.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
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
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
                Onvalo_descontoChanged();
            }
        }
        private global::System.Decimal _valo_desconto;
        partial void Onvalo_descontoChanging(global::System.Decimal value);
        partial void Onvalo_descontoChanged();

        /// <summary>
        /// No range check: 150 or -5 is stored unchanged.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal perc_desconto
        {
            get
            {
                return _perc_desconto;
            }
            set
            {
                Onperc_descontoChanging(value);
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
                Onperc_descontoChanged();
            }
        }
        private global::System.Decimal _perc_desconto;
        partial void Onperc_descontoChanging(global::System.Decimal value);
        partial void Onperc_descontoChanged();

        /// <summary>
        /// Independent of cust_total. Setting cust_unitario to 3 leaves cust_total at its previous
        /// value.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal cust_unitario
        {
            get
            {
                return _cust_unitario;
            }
            set
            {
                Oncust_unitarioChanging(value);
                ReportPropertyChanging("cust_unitario");
                _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
                ReportPropertyChanged("cust_unitario");
                Oncust_unitarioChanged();
            }
        }
        private global::System.Decimal _cust_unitario;
        partial void Oncust_unitarioChanging(global::System.Decimal value);
        partial void Oncust_unitarioChanged();

        /// <summary>
        /// Last of the required decimals. Like the others, it is 0m until assigned and reports a
        /// change on every write, even an equal one.
        /// </summary>
        [DataMember()]
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        public global::System.Decimal cust_total
        {
            get
            {
                return _cust_total;
            }
            set
            {
                Oncust_totalChanging(value);
                ReportPropertyChanging("cust_total");
                _cust_total = StructuralObject.SetValidValue(value, "cust_total");
                ReportPropertyChanged("cust_total");
                Oncust_totalChanged();
            }
        }
        /// <summary>
        /// Backing field for cust_total; a direct write here bypasses the tracker, unlike the
        /// setter.
        /// </summary>
        private global::System.Decimal _cust_total;
        partial void Oncust_totalChanging(global::System.Decimal value);
        partial void Oncust_totalChanged();

        #endregion


        #region Navigation Properties

        /// <summary>
        /// Same read/write pattern as the other navigation properties, using relationship name
        /// ralritor_orcamento_item_nao_cadgeral_unidade_medida. XmlIgnore and SoapIgnore keep it
        /// out of XML and SOAP output, while DataMember keeps it in data contract serialization.
        /// </summary>
        [XmlIgnore]
        [SoapIgnore]
        [DataMember()]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_orcamento_item_nao_cadgeral_unidade_medida", "geral_unidade_medida")]
        public geral_unidade_medida geral_unidade_medida
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_item_nao_cadgeral_unidade_medida", "geral_unidade_medida").Value;
            }
            // Setting null removes the link to geral_unidade_medida; setting an entity replaces
            // any current one.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_item_nao_cadgeral_unidade_medida", "geral_unidade_medida").Value = value;
            }
        }

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
        {
            get
            {
                // Returns the underlying EntityReference, whose EntityKey can be read or set to
                // link by key without the related entity in hand.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_item_nao_cadgeral_unidade_medida", "geral_unidade_medida");
            }
            set
            {
                // Null is skipped, so this setter cannot clear the link;
                // InitializeRelatedReference only attaches a supplied reference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_orcamento_item_nao_cadgeral_unidade_medida", "geral_unidade_medida", value);
                }
            }
        }

        #endregion

    }
}
