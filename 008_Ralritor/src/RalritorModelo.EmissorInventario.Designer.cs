namespace Ralritor
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// This holds one row of electronic document issuing settings per key. It stores document
    /// series, next numbers, the certificate name and expiry, the NFC-e token and printer, and
    /// extra note texts. Each property routes its writes through the Entity Framework change
    /// tracking calls.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_emissor_nf")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_emissor_nf : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_emissor_nf object.
        /// </summary>
        /// <param name="codi_emissor_nf">Initial value of the codi_emissor_nf property.</param>
        /// <param name="nume_proximo_mdfe">Initial value of the nume_proximo_mdfe property.</param>
        /// <param name="nume_proximo_cte">Initial value of the nume_proximo_cte property.</param>
        public static fiscal_emissor_nf Createfiscal_emissor_nf(global::System.Int16 codi_emissor_nf, global::System.Int32 nume_proximo_mdfe, global::System.Int32 nume_proximo_cte)
        {
            // Only the key and the two non-nullable counters are set here. Every other property
            // stays null until it is assigned, so callers must set the series and certificate
            // fields themselves before the row is usable.
            fiscal_emissor_nf fiscal_emissor_nf = new fiscal_emissor_nf();
            fiscal_emissor_nf.codi_emissor_nf = codi_emissor_nf;
            fiscal_emissor_nf.nume_proximo_mdfe = nume_proximo_mdfe;
            fiscal_emissor_nf.nume_proximo_cte = nume_proximo_cte;
            return fiscal_emissor_nf;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// Int16 caps the key at 32767. The key is meant to stay fixed once the entity is tracked;
        /// see the guard in the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_emissor_nf
        {
            get
            {
                return _codi_emissor_nf;
            }
            set
            {
                // The equality guard matters because Entity Framework rejects a change to a key
                // property of an entity it is already tracking. Assigning the same key again is
                // skipped, so re-setting it is harmless, and only a real change reaches the change
                // tracker.
                if (_codi_emissor_nf != value)
                {
                    // The order is required: Changing lets the tracker capture the old value
                    // before the field is overwritten, and Changed records the new one. Swapping
                    // or dropping either call leaves the state entry out of step with the field.
                    ReportPropertyChanging("codi_emissor_nf");
                    _codi_emissor_nf = StructuralObject.SetValidValue(value, "codi_emissor_nf");
                    ReportPropertyChanged("codi_emissor_nf");
                }
            }
        }
        private global::System.Int16 _codi_emissor_nf;
        
        /// <summary>
        /// This holds the same company key that the sistema_empresa association describes. Setting
        /// this value and the navigation property to different companies leaves the two in
        /// disagreement until the context resolves them.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key setter, this reports a change even when the value is unchanged.
                // That marks the column as modified, so an update statement will write it back.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfe
        {
            get
            {
                return _nume_serie_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_serie_nfe");
                // The true argument allows null, matching IsNullable=true. A null series is stored
                // as a database null, not as an empty string.
                _nume_serie_nfe = StructuralObject.SetValidValue(value, true, "nume_serie_nfe");
                ReportPropertyChanged("nume_serie_nfe");
            }
        }
        private global::System.String _nume_serie_nfe;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_proxima_nfe
        {
            get
            {
                return _nume_proxima_nfe;
            }
            set
            {
                ReportPropertyChanging("nume_proxima_nfe");
                _nume_proxima_nfe = StructuralObject.SetValidValue(value, "nume_proxima_nfe");
                ReportPropertyChanged("nume_proxima_nfe");
            }
        }
        private Nullable<global::System.Int32> _nume_proxima_nfe;
        
        /// <summary>
        /// Only the certificate name is stored here, not the certificate itself. The expiry date is
        /// kept separately and is not derived from this value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_certificado_digital
        {
            get
            {
                return _nome_certificado_digital;
            }
            set
            {
                ReportPropertyChanging("nome_certificado_digital");
                _nome_certificado_digital = StructuralObject.SetValidValue(value, true, "nome_certificado_digital");
                ReportPropertyChanged("nome_certificado_digital");
            }
        }
        private global::System.String _nome_certificado_digital;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_contribuinte
        {
            get
            {
                return _info_adicionais_contribuinte;
            }
            set
            {
                ReportPropertyChanging("info_adicionais_contribuinte");
                _info_adicionais_contribuinte = StructuralObject.SetValidValue(value, true, "info_adicionais_contribuinte");
                ReportPropertyChanged("info_adicionais_contribuinte");
            }
        }
        private global::System.String _info_adicionais_contribuinte;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_fisco
        {
            get
            {
                return _info_adicionais_fisco;
            }
            set
            {
                ReportPropertyChanging("info_adicionais_fisco");
                _info_adicionais_fisco = StructuralObject.SetValidValue(value, true, "info_adicionais_fisco");
                ReportPropertyChanged("info_adicionais_fisco");
            }
        }
        private global::System.String _info_adicionais_fisco;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> nume_proxima_nfce
        {
            get
            {
                return _nume_proxima_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_proxima_nfce");
                _nume_proxima_nfce = StructuralObject.SetValidValue(value, "nume_proxima_nfce");
                ReportPropertyChanged("nume_proxima_nfce");
            }
        }
        private Nullable<global::System.Int32> _nume_proxima_nfce;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_nfce
        {
            get
            {
                return _nume_serie_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_serie_nfce");
                _nume_serie_nfce = StructuralObject.SetValidValue(value, true, "nume_serie_nfce");
                ReportPropertyChanged("nume_serie_nfce");
            }
        }
        private global::System.String _nume_serie_nfce;
        
        /// <summary>
        /// This is a nullable free text. It is paired with nume_id_token_nfce, and the two are
        /// written independently, so nothing here keeps them consistent.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String text_token_nfce
        {
            get
            {
                return _text_token_nfce;
            }
            set
            {
                ReportPropertyChanging("text_token_nfce");
                _text_token_nfce = StructuralObject.SetValidValue(value, true, "text_token_nfce");
                ReportPropertyChanged("text_token_nfce");
            }
        }
        private global::System.String _text_token_nfce;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String info_adicionais_nfce
        {
            get
            {
                return _info_adicionais_nfce;
            }
            set
            {
                ReportPropertyChanging("info_adicionais_nfce");
                _info_adicionais_nfce = StructuralObject.SetValidValue(value, true, "info_adicionais_nfce");
                ReportPropertyChanged("info_adicionais_nfce");
            }
        }
        private global::System.String _info_adicionais_nfce;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_porta_impressora_nfce
        {
            get
            {
                return _nome_porta_impressora_nfce;
            }
            set
            {
                ReportPropertyChanging("nome_porta_impressora_nfce");
                _nome_porta_impressora_nfce = StructuralObject.SetValidValue(value, true, "nome_porta_impressora_nfce");
                ReportPropertyChanged("nome_porta_impressora_nfce");
            }
        }
        private global::System.String _nome_porta_impressora_nfce;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_modelo_impressora
        {
            get
            {
                return _nome_modelo_impressora;
            }
            set
            {
                ReportPropertyChanging("nome_modelo_impressora");
                _nome_modelo_impressora = StructuralObject.SetValidValue(value, true, "nome_modelo_impressora");
                ReportPropertyChanged("nome_modelo_impressora");
            }
        }
        private global::System.String _nome_modelo_impressora;
        
        /// <summary>
        /// SByte limits this to the range -128 to 127. A value outside that range fails when it is
        /// converted to this type, before it ever reaches the setter.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.SByte> nume_id_token_nfce
        {
            get
            {
                return _nume_id_token_nfce;
            }
            set
            {
                ReportPropertyChanging("nume_id_token_nfce");
                _nume_id_token_nfce = StructuralObject.SetValidValue(value, "nume_id_token_nfce");
                ReportPropertyChanged("nume_id_token_nfce");
            }
        }
        private Nullable<global::System.SByte> _nume_id_token_nfce;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_mdfe
        {
            get
            {
                return _nume_serie_mdfe;
            }
            set
            {
                ReportPropertyChanging("nume_serie_mdfe");
                _nume_serie_mdfe = StructuralObject.SetValidValue(value, true, "nume_serie_mdfe");
                ReportPropertyChanged("nume_serie_mdfe");
            }
        }
        private global::System.String _nume_serie_mdfe;
        
        /// <summary>
        /// This counter cannot be null, so a row created without the factory holds 0 here until it
        /// is set. The other document counters are nullable instead, so code reading them must
        /// handle both null and 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_mdfe
        {
            get
            {
                return _nume_proximo_mdfe;
            }
            set
            {
                ReportPropertyChanging("nume_proximo_mdfe");
                _nume_proximo_mdfe = StructuralObject.SetValidValue(value, "nume_proximo_mdfe");
                ReportPropertyChanged("nume_proximo_mdfe");
            }
        }
        private global::System.Int32 _nume_proximo_mdfe;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_proximo_cte
        {
            get
            {
                return _nume_proximo_cte;
            }
            set
            {
                ReportPropertyChanging("nume_proximo_cte");
                _nume_proximo_cte = StructuralObject.SetValidValue(value, "nume_proximo_cte");
                ReportPropertyChanged("nume_proximo_cte");
            }
        }
        private global::System.Int32 _nume_proximo_cte;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie_cte
        {
            get
            {
                return _nume_serie_cte;
            }
            set
            {
                ReportPropertyChanging("nume_serie_cte");
                _nume_serie_cte = StructuralObject.SetValidValue(value, true, "nume_serie_cte");
                ReportPropertyChanged("nume_serie_cte");
            }
        }
        private global::System.String _nume_serie_cte;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_rntrc
        {
            get
            {
                return _nume_rntrc;
            }
            set
            {
                ReportPropertyChanging("nume_rntrc");
                _nume_rntrc = StructuralObject.SetValidValue(value, true, "nume_rntrc");
                ReportPropertyChanged("nume_rntrc");
            }
        }
        private global::System.String _nume_rntrc;
        
        /// <summary>
        /// This is a nullable date, so a null value means no expiry has been recorded. Expiry
        /// checks must treat null separately, or it reads as never expiring.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_validade_certificado_digital
        {
            get
            {
                return _data_validade_certificado_digital;
            }
            set
            {
                ReportPropertyChanging("data_validade_certificado_digital");
                _data_validade_certificado_digital = StructuralObject.SetValidValue(value, "data_validade_certificado_digital");
                ReportPropertyChanged("data_validade_certificado_digital");
            }
        }
        private Nullable<global::System.DateTime> _data_validade_certificado_digital;

        #endregion

        #region Navigation Properties
        
        /// <summary>
        /// The navigation property is skipped by XmlSerializer and SOAP formatting. Those
        /// serializers cannot handle reference cycles. The data contract serializer still includes
        /// it, because IsReference on the class keeps shared and cyclic references intact.
        /// </summary>
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "sistema_empresafiscal_emissor_nf", "sistema_empresa")]
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        public sistema_empresa sistema_empresa
        {
            // This returns null both when no company is linked and when the related row has not
            // been loaded into the context yet. Null here does not prove that codi_empresa is
            // null.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_emissor_nf", "sistema_empresa").Value;
            }
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_emissor_nf", "sistema_empresa").Value = value;
            }
        }
        
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<sistema_empresa> sistema_empresaReference
        {
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_emissor_nf", "sistema_empresa");
            }
            // A null assignment is ignored, so this setter can never detach the company. To clear
            // the link, set sistema_empresa to null. Non-null values are only accepted to
            // initialise the reference, which is mainly useful while deserialising a detached
            // graph.
            set
            {
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<sistema_empresa>("RalritorModelo.sistema_empresafiscal_emissor_nf", "sistema_empresa", value);
                }
            }
        }

        #endregion
    }
    
    /// <summary>
    /// This holds one inventory row per key, carrying a product's quantities and stock values for a
    /// given inventory date. Most numeric columns are non-nullable decimals, so an unset value
    /// reads as 0 rather than null.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="fiscal_inventario")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class fiscal_inventario : EntityObject
    {
        #region Factory Method
        /// <summary>
        /// Create a new fiscal_inventario object.
        /// </summary>
        /// <param name="codi_fiscal_inventario">Initial value of the codi_fiscal_inventario property.</param>
        /// <param name="valo_unitario">Initial value of the valo_unitario property.</param>
        /// <param name="valo_total">Initial value of the valo_total property.</param>
        /// <param name="codi_barras">Initial value of the codi_barras property.</param>
        /// <param name="qtde_anterior">Initial value of the qtde_anterior property.</param>
        /// <param name="qtde_entrada">Initial value of the qtde_entrada property.</param>
        /// <param name="qtde_saida">Initial value of the qtde_saida property.</param>
        /// <param name="qtde_final">Initial value of the qtde_final property.</param>
        /// <param name="valo_unit_ultima_compra">Initial value of the valo_unit_ultima_compra property.</param>
        /// <param name="stat_estim_simp_mt">Initial value of the stat_estim_simp_mt property.</param>
        /// <param name="valo_estoque_estadual">Initial value of the valo_estoque_estadual property.</param>
        /// <param name="valo_estoque_interest">Initial value of the valo_estoque_interest property.</param>
        public static fiscal_inventario Createfiscal_inventario(global::System.Int32 codi_fiscal_inventario, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Int64 codi_barras, global::System.Decimal qtde_anterior, global::System.Decimal qtde_entrada, global::System.Decimal qtde_saida, global::System.Decimal qtde_final, global::System.Decimal valo_unit_ultima_compra, global::System.Boolean stat_estim_simp_mt, global::System.Decimal valo_estoque_estadual, global::System.Decimal valo_estoque_interest)
        {
            // The factory sets every non-nullable column. The company, product, date, inventory
            // quantity, name, type, unit and tax combination are left null.
            fiscal_inventario fiscal_inventario = new fiscal_inventario();
            fiscal_inventario.codi_fiscal_inventario = codi_fiscal_inventario;
            fiscal_inventario.valo_unitario = valo_unitario;
            fiscal_inventario.valo_total = valo_total;
            fiscal_inventario.codi_barras = codi_barras;
            fiscal_inventario.qtde_anterior = qtde_anterior;
            fiscal_inventario.qtde_entrada = qtde_entrada;
            fiscal_inventario.qtde_saida = qtde_saida;
            fiscal_inventario.qtde_final = qtde_final;
            fiscal_inventario.valo_unit_ultima_compra = valo_unit_ultima_compra;
            fiscal_inventario.stat_estim_simp_mt = stat_estim_simp_mt;
            fiscal_inventario.valo_estoque_estadual = valo_estoque_estadual;
            fiscal_inventario.valo_estoque_interest = valo_estoque_interest;
            return fiscal_inventario;
        }
        #endregion

        #region Primitive Properties
        
        /// <summary>
        /// An Int32 key. As with the other entity, it is meant to stay fixed once the row is
        /// tracked.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_fiscal_inventario
        {
            get
            {
                return _codi_fiscal_inventario;
            }
            set
            {
                // The equality guard matters because Entity Framework rejects a change to a key
                // property of an entity it is already tracking. Assigning the same key again is
                // skipped, and only a real change reaches the change tracker.
                if (_codi_fiscal_inventario != value)
                {
                    ReportPropertyChanging("codi_fiscal_inventario");
                    _codi_fiscal_inventario = StructuralObject.SetValidValue(value, "codi_fiscal_inventario");
                    ReportPropertyChanged("codi_fiscal_inventario");
                }
            }
        }
        private global::System.Int32 _codi_fiscal_inventario;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_empresa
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
        private Nullable<global::System.Int16> _codi_empresa;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<global::System.Int32> _codi_produto;
        
        /// <summary>
        /// Only the date value is kept. Filtering rows by year must compare against this value, and
        /// rows with a null date fall outside any such range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inventario
        {
            get
            {
                return _data_inventario;
            }
            set
            {
                ReportPropertyChanging("data_inventario");
                _data_inventario = StructuralObject.SetValidValue(value, "data_inventario");
                ReportPropertyChanged("data_inventario");
            }
        }
        private Nullable<global::System.DateTime> _data_inventario;
        
        /// <summary>
        /// This is nullable, unlike the other quantity columns. Null means no counted quantity was
        /// recorded, which is different from a count of 0.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_inventario
        {
            get
            {
                return _qtde_inventario;
            }
            set
            {
                ReportPropertyChanging("qtde_inventario");
                _qtde_inventario = StructuralObject.SetValidValue(value, "qtde_inventario");
                ReportPropertyChanged("qtde_inventario");
            }
        }
        private Nullable<global::System.Decimal> _qtde_inventario;
        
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
        private global::System.Decimal _valo_unitario;
        
        /// <summary>
        /// This is stored as given and is not computed from valo_unitario and a quantity here.
        /// Changing a unit value therefore leaves the total unchanged.
        /// </summary>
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
        private global::System.Decimal _valo_total;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_produto
        {
            get
            {
                return _nome_produto;
            }
            set
            {
                ReportPropertyChanging("nome_produto");
                _nome_produto = StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
            }
        }
        private global::System.String _nome_produto;
        
        /// <summary>
        /// Int64 keeps no leading zeros. A barcode typed as 0012345 is stored as 12345, so barcodes
        /// must be padded again to their expected width before they are compared or printed.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int64 codi_barras
        {
            get
            {
                return _codi_barras;
            }
            set
            {
                ReportPropertyChanging("codi_barras");
                _codi_barras = StructuralObject.SetValidValue(value, "codi_barras");
                ReportPropertyChanged("codi_barras");
            }
        }
        private global::System.Int64 _codi_barras;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_produto
        {
            get
            {
                return _tipo_produto;
            }
            set
            {
                ReportPropertyChanging("tipo_produto");
                _tipo_produto = StructuralObject.SetValidValue(value, true, "tipo_produto");
                ReportPropertyChanged("tipo_produto");
            }
        }
        private global::System.String _tipo_produto;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_unidade_medida_unitaria
        {
            get
            {
                return _codi_unidade_medida_unitaria;
            }
            set
            {
                ReportPropertyChanging("codi_unidade_medida_unitaria");
                _codi_unidade_medida_unitaria = StructuralObject.SetValidValue(value, "codi_unidade_medida_unitaria");
                ReportPropertyChanged("codi_unidade_medida_unitaria");
            }
        }
        private Nullable<global::System.Int16> _codi_unidade_medida_unitaria;
        
        /// <summary>
        /// The four quantity columns are stored independently. Nothing in this class recalculates
        /// qtde_final from the others, so any relationship between them must be maintained by the
        /// code that fills the row.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_anterior
        {
            get
            {
                return _qtde_anterior;
            }
            set
            {
                ReportPropertyChanging("qtde_anterior");
                _qtde_anterior = StructuralObject.SetValidValue(value, "qtde_anterior");
                ReportPropertyChanged("qtde_anterior");
            }
        }
        private global::System.Decimal _qtde_anterior;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_entrada
        {
            get
            {
                return _qtde_entrada;
            }
            set
            {
                ReportPropertyChanging("qtde_entrada");
                _qtde_entrada = StructuralObject.SetValidValue(value, "qtde_entrada");
                ReportPropertyChanged("qtde_entrada");
            }
        }
        private global::System.Decimal _qtde_entrada;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_saida
        {
            get
            {
                return _qtde_saida;
            }
            set
            {
                ReportPropertyChanging("qtde_saida");
                _qtde_saida = StructuralObject.SetValidValue(value, "qtde_saida");
                ReportPropertyChanged("qtde_saida");
            }
        }
        private global::System.Decimal _qtde_saida;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal qtde_final
        {
            get
            {
                return _qtde_final;
            }
            set
            {
                ReportPropertyChanging("qtde_final");
                _qtde_final = StructuralObject.SetValidValue(value, "qtde_final");
                ReportPropertyChanged("qtde_final");
            }
        }
        private global::System.Decimal _qtde_final;
        
        /// <summary>
        /// This is non-nullable, so a product with no recorded purchase still shows 0 here rather
        /// than null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_unit_ultima_compra
        {
            get
            {
                return _valo_unit_ultima_compra;
            }
            set
            {
                ReportPropertyChanging("valo_unit_ultima_compra");
                _valo_unit_ultima_compra = StructuralObject.SetValidValue(value, "valo_unit_ultima_compra");
                ReportPropertyChanged("valo_unit_ultima_compra");
            }
        }
        private global::System.Decimal _valo_unit_ultima_compra;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_combinacao_tributaria
        {
            get
            {
                return _codi_combinacao_tributaria;
            }
            set
            {
                ReportPropertyChanging("codi_combinacao_tributaria");
                _codi_combinacao_tributaria = StructuralObject.SetValidValue(value, "codi_combinacao_tributaria");
                ReportPropertyChanged("codi_combinacao_tributaria");
            }
        }
        private Nullable<global::System.Int16> _codi_combinacao_tributaria;
        
        /// <summary>
        /// This is non-nullable, so a row built without the factory reads false here until it is
        /// set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_estim_simp_mt
        {
            get
            {
                return _stat_estim_simp_mt;
            }
            set
            {
                ReportPropertyChanging("stat_estim_simp_mt");
                _stat_estim_simp_mt = StructuralObject.SetValidValue(value, "stat_estim_simp_mt");
                ReportPropertyChanged("stat_estim_simp_mt");
            }
        }
        private global::System.Boolean _stat_estim_simp_mt;
        
        /// <summary>
        /// The state and interstate stock values are separate non-nullable decimals. Each defaults
        /// to 0 and is set independently of valo_total.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_estoque_estadual
        {
            get
            {
                return _valo_estoque_estadual;
            }
            set
            {
                ReportPropertyChanging("valo_estoque_estadual");
                _valo_estoque_estadual = StructuralObject.SetValidValue(value, "valo_estoque_estadual");
                ReportPropertyChanged("valo_estoque_estadual");
            }
        }
        private global::System.Decimal _valo_estoque_estadual;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Decimal valo_estoque_interest
        {
            get
            {
                return _valo_estoque_interest;
            }
            set
            {
                ReportPropertyChanging("valo_estoque_interest");
                _valo_estoque_interest = StructuralObject.SetValidValue(value, "valo_estoque_interest");
                ReportPropertyChanged("valo_estoque_interest");
            }
        }
        private global::System.Decimal _valo_estoque_interest;

        #endregion
    }
}
