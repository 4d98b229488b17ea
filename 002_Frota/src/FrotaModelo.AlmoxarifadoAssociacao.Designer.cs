namespace Frota
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Warehouse entity keyed by a 16-bit code, so codes range from -32768 to 32767.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_almoxarifado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_almoxarifado : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_almoxarifado object.
        /// </summary>
        /// <param name="codi_almoxarifado">Initial value of the codi_almoxarifado property.</param>
        /// <param name="data_inicio_atividade">Initial value of the data_inicio_atividade property.</param>
        public static frota_almoxarifado Createfrota_almoxarifado(global::System.Int16 codi_almoxarifado, global::System.DateTime data_inicio_atividade)
        {
            // The factory sets only the non-nullable columns; the name and end date stay null
            // until set.
            frota_almoxarifado frota_almoxarifado = new frota_almoxarifado();
            frota_almoxarifado.codi_almoxarifado = codi_almoxarifado;
            frota_almoxarifado.data_inicio_atividade = data_inicio_atividade;
            return frota_almoxarifado;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                // Key setter skips change notification when the value is unchanged, so reassigning
                // the same key leaves the entity unmodified; changing it on a tracked entity
                // raises an error from Entity Framework, since keys are fixed once attached.
                if (_codi_almoxarifado != value)
                {
                    this.ReportPropertyChanging("codi_almoxarifado");
                    _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                    this.ReportPropertyChanged("codi_almoxarifado");
                }
            }
        }
        private global::System.Int16 _codi_almoxarifado;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_almoxarifado
        {
            get
            {
                return _nome_almoxarifado;
            }
            set
            {
                // Non-key setters report even when the value is the same, so any assignment marks
                // the property modified and it is sent in the next update.
                this.ReportPropertyChanging("nome_almoxarifado");
                // The true argument allows null, matching IsNullable=true; passing false would
                // throw on a null name.
                _nome_almoxarifado = StructuralObject.SetValidValue(value, true, "nome_almoxarifado");
                this.ReportPropertyChanged("nome_almoxarifado");
            }
        }
        private global::System.String _nome_almoxarifado;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime data_inicio_atividade
        {
            get
            {
                return _data_inicio_atividade;
            }
            set
            {
                this.ReportPropertyChanging("data_inicio_atividade");
                // Without a nullable overload this rejects nothing for a DateTime, but the column
                // is declared non-nullable, so a default DateTime.MinValue is written if the value
                // is never set.
                _data_inicio_atividade = StructuralObject.SetValidValue(value, "data_inicio_atividade");
                this.ReportPropertyChanged("data_inicio_atividade");
            }
        }
        private global::System.DateTime _data_inicio_atividade;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_final_atividade
        {
            get
            {
                return _data_final_atividade;
            }
            set
            {
                this.ReportPropertyChanging("data_final_atividade");
                // Null here means the warehouse has no end of activity recorded; it is not checked
                // against data_inicio_atividade, so an end before the start is accepted.
                _data_final_atividade = StructuralObject.SetValidValue(value, "data_final_atividade");
                this.ReportPropertyChanged("data_final_atividade");
            }
        }
        private Nullable<global::System.DateTime> _data_final_atividade;
    
        #endregion

    }
    
    /// <summary>
    /// Links an invoice barcode or product name to a pesticide/fertilizer record. Every column but
    /// the key is nullable, so a row may carry a barcode, a name, both or neither.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_associacao_defensivo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_associacao_defensivo : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_associacao_defensivo object.
        /// </summary>
        /// <param name="codi_associacao_defensivo">Initial value of the codi_associacao_defensivo property.</param>
        public static frota_associacao_defensivo Createfrota_associacao_defensivo(global::System.Int32 codi_associacao_defensivo)
        {
            // Only the key is required; the linked record, barcode, name and quantity all start as
            // null.
            frota_associacao_defensivo frota_associacao_defensivo = new frota_associacao_defensivo();
            frota_associacao_defensivo.codi_associacao_defensivo = codi_associacao_defensivo;
            return frota_associacao_defensivo;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_associacao_defensivo
        {
            get
            {
                return _codi_associacao_defensivo;
            }
            set
            {
                // Same rule as the other key setters: only a real change reports, and a tracked
                // entity must not get a new key.
                if (_codi_associacao_defensivo != value)
                {
                    this.ReportPropertyChanging("codi_associacao_defensivo");
                    _codi_associacao_defensivo = StructuralObject.SetValidValue(value, "codi_associacao_defensivo");
                    this.ReportPropertyChanged("codi_associacao_defensivo");
                }
            }
        }
        private global::System.Int32 _codi_associacao_defensivo;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_defensivo_fertilizante
        {
            get
            {
                return _codi_defensivo_fertilizante;
            }
            set
            {
                this.ReportPropertyChanging("codi_defensivo_fertilizante");
                // Null leaves the association without a pesticide/fertilizer record.
                _codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
                this.ReportPropertyChanged("codi_defensivo_fertilizante");
            }
        }
        private Nullable<global::System.Int32> _codi_defensivo_fertilizante;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_barras
        {
            get
            {
                return _nume_codigo_barras;
            }
            set
            {
                this.ReportPropertyChanging("nume_codigo_barras");
                // Barcode stays a string so leading zeros survive; null is allowed.
                _nume_codigo_barras = StructuralObject.SetValidValue(value, true, "nume_codigo_barras");
                this.ReportPropertyChanged("nume_codigo_barras");
            }
        }
        private global::System.String _nume_codigo_barras;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_produto_nf
        {
            get
            {
                return _nome_produto_nf;
            }
            set
            {
                this.ReportPropertyChanging("nome_produto_nf");
                // Product name as printed on the invoice; null is allowed.
                _nome_produto_nf = StructuralObject.SetValidValue(value, true, "nome_produto_nf");
                this.ReportPropertyChanged("nome_produto_nf");
            }
        }
        private global::System.String _nome_produto_nf;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_por_unidade_nf
        {
            get
            {
                return _qtde_por_unidade_nf;
            }
            set
            {
                this.ReportPropertyChanging("qtde_por_unidade_nf");
                // How much of the product one invoice unit holds, e.g. 4 with 3 units invoiced
                // gives 12. Null means no conversion is recorded, and zero or negative values are
                // not rejected here.
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                this.ReportPropertyChanged("qtde_por_unidade_nf");
            }
        }
        private Nullable<global::System.Decimal> _qtde_por_unidade_nf;
    
        #endregion

    }
    
    /// <summary>
    /// Same association as for pesticides, but pointing at a spare part record through codi_peca.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="frota_associacao_peca")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class frota_associacao_peca : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_associacao_peca object.
        /// </summary>
        /// <param name="codi_associacao_peca">Initial value of the codi_associacao_peca property.</param>
        public static frota_associacao_peca Createfrota_associacao_peca(global::System.Int32 codi_associacao_peca)
        {
            // Only the key is set; the part, barcode, name and quantity start as null.
            frota_associacao_peca frota_associacao_peca = new frota_associacao_peca();
            frota_associacao_peca.codi_associacao_peca = codi_associacao_peca;
            return frota_associacao_peca;
        }
        #endregion
        #region Primitive Properties
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_associacao_peca
        {
            get
            {
                return _codi_associacao_peca;
            }
            set
            {
                // Only a real change of the key reports to the change tracker; keep this guard so
                // setting the same key on an attached entity stays harmless.
                if (_codi_associacao_peca != value)
                {
                    this.ReportPropertyChanging("codi_associacao_peca");
                    _codi_associacao_peca = StructuralObject.SetValidValue(value, "codi_associacao_peca");
                    this.ReportPropertyChanged("codi_associacao_peca");
                }
            }
        }
        private global::System.Int32 _codi_associacao_peca;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_peca
        {
            get
            {
                return _codi_peca;
            }
            set
            {
                this.ReportPropertyChanging("codi_peca");
                // Null leaves the association without a spare part record.
                _codi_peca = StructuralObject.SetValidValue(value, "codi_peca");
                this.ReportPropertyChanged("codi_peca");
            }
        }
        private Nullable<global::System.Int32> _codi_peca;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_barras
        {
            get
            {
                return _nume_codigo_barras;
            }
            set
            {
                this.ReportPropertyChanging("nume_codigo_barras");
                // Barcode kept as text so leading zeros are preserved; null is allowed.
                _nume_codigo_barras = StructuralObject.SetValidValue(value, true, "nume_codigo_barras");
                this.ReportPropertyChanged("nume_codigo_barras");
            }
        }
        private global::System.String _nume_codigo_barras;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_produto_nf
        {
            get
            {
                return _nome_produto_nf;
            }
            set
            {
                this.ReportPropertyChanging("nome_produto_nf");
                _nome_produto_nf = StructuralObject.SetValidValue(value, true, "nome_produto_nf");
                this.ReportPropertyChanged("nome_produto_nf");
            }
        }
        private global::System.String _nome_produto_nf;
        
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> qtde_por_unidade_nf
        {
            get
            {
                return _qtde_por_unidade_nf;
            }
            set
            {
                this.ReportPropertyChanging("qtde_por_unidade_nf");
                // Quantity one invoice unit holds, e.g. a box of 10 parts gives 10, so 2 boxes
                // count as 20. Null means no conversion, and zero or negative values pass
                // unchecked.
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                this.ReportPropertyChanged("qtde_por_unidade_nf");
            }
        }
        private Nullable<global::System.Decimal> _qtde_por_unidade_nf;
    
        #endregion

    }
}
