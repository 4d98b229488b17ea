/*
 * Represents one ralritor_comissao_produto row as an Entity Framework EntityObject. It has an
 * Int32 key, five nullable Int16 codes, two nullable DateTime bounds and two nullable Decimal
 * rates. Every write goes through a setter that brackets SetValidValue with ReportPropertyChanging
 * and ReportPropertyChanged, so the owning context tracks it. The key setter adds an equality
 * guard and the others do not. The static factory is the only construction helper, and it sets
 * just the key, so any other column a caller needs must be assigned afterwards.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// Entity mapped to ralritor_comissao_produto. It holds a commission rule scoped by company,
    /// employee, group, department and section, with a validity window and two percentages. All
    /// scope fields are nullable, and at this layer any of them can be left null.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_comissao_produto")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ralritor_comissao_produto : EntityObject
    {
        /// <summary>
        /// The key here is Int32, wider than the Int16 key of the other entities, so values up to
        /// 2147483647 fit.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_comissao_produto
        {
            get
            {
                return _codi_comissao_produto;
            }
            set
            {
                // Assigning the current key is ignored. A different value on an already tracked
                // entity makes ReportPropertyChanging throw, so fix the key before attaching.
                if (_codi_comissao_produto != value)
                {
                    ReportPropertyChanging("codi_comissao_produto");
                    _codi_comissao_produto = StructuralObject.SetValidValue(value, "codi_comissao_produto");
                    ReportPropertyChanged("codi_comissao_produto");
                }
            }
        }
        /// <summary>
        /// Stays 0 until the factory or the setter assigns a key.
        /// </summary>
        private global::System.Int32 _codi_comissao_produto;
    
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
                // This setter raises both notifications even when the value is unchanged.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<global::System.Int16> _codi_empresa;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_funcionario
        {
            get
            {
                return _codi_funcionario;
            }
            set
            {
                ReportPropertyChanging("codi_funcionario");
                // An Int16 code, limited to -32768 through 32767, or null.
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<global::System.Int16> _codi_funcionario;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_grupo
        {
            get
            {
                return _codi_grupo;
            }
            set
            {
                ReportPropertyChanging("codi_grupo");
                // Null and non-null are both stored as given. Nothing in this class ties this code
                // to the department or section codes.
                _codi_grupo = StructuralObject.SetValidValue(value, "codi_grupo");
                ReportPropertyChanged("codi_grupo");
            }
        }
        private Nullable<global::System.Int16> _codi_grupo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_departamento
        {
            get
            {
                return _codi_departamento;
            }
            set
            {
                ReportPropertyChanging("codi_departamento");
                _codi_departamento = StructuralObject.SetValidValue(value, "codi_departamento");
                ReportPropertyChanged("codi_departamento");
            }
        }
        private Nullable<global::System.Int16> _codi_departamento;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_secao
        {
            get
            {
                return _codi_secao;
            }
            set
            {
                ReportPropertyChanging("codi_secao");
                _codi_secao = StructuralObject.SetValidValue(value, "codi_secao");
                ReportPropertyChanged("codi_secao");
            }
        }
        private Nullable<global::System.Int16> _codi_secao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_inicio
        {
            get
            {
                return _data_inicio;
            }
            set
            {
                ReportPropertyChanging("data_inicio");
                // Stored as given, Kind included. Nothing in this class requires data_inicio to
                // come before data_fim.
                _data_inicio = StructuralObject.SetValidValue(value, "data_inicio");
                ReportPropertyChanged("data_inicio");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_fim
        {
            get
            {
                return _data_fim;
            }
            set
            {
                ReportPropertyChanging("data_fim");
                // Either bound can be null on its own. For example, data_inicio set with data_fim
                // null is accepted here.
                _data_fim = StructuralObject.SetValidValue(value, "data_fim");
                ReportPropertyChanged("data_fim");
            }
        }
        private Nullable<global::System.DateTime> _data_fim;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_comissao_venda_propria
        {
            get
            {
                return _perc_comissao_venda_propria;
            }
            set
            {
                ReportPropertyChanging("perc_comissao_venda_propria");
                // The decimal is stored as given, with no range check in this class, so 150 or -5
                // is accepted.
                _perc_comissao_venda_propria = StructuralObject.SetValidValue(value, "perc_comissao_venda_propria");
                ReportPropertyChanged("perc_comissao_venda_propria");
            }
        }
        private Nullable<global::System.Decimal> _perc_comissao_venda_propria;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Decimal> perc_comissao_venda_outro
        {
            get
            {
                return _perc_comissao_venda_outro;
            }
            set
            {
                ReportPropertyChanging("perc_comissao_venda_outro");
                // Independent of perc_comissao_venda_propria. Either rate can be null while the
                // other is set.
                _perc_comissao_venda_outro = StructuralObject.SetValidValue(value, "perc_comissao_venda_outro");
                ReportPropertyChanged("perc_comissao_venda_outro");
            }
        }
        private Nullable<global::System.Decimal> _perc_comissao_venda_outro;

        #region Factory Method
    
        /// <summary>
        /// Create a new ralritor_comissao_produto object.
        /// </summary>
        /// <param name="codi_comissao_produto">Initial value of the codi_comissao_produto property.</param>
        public static ralritor_comissao_produto Createsupra_comissao_produto(global::System.Int32 codi_comissao_produto)
        {
            // Builds a detached object. Only after it is added to a context will SaveChanges
            // insert it.
            ralritor_comissao_produto ralritor_comissao_produto = new ralritor_comissao_produto();
            // Sets the key through the property, so the guard applies. A call with 0 on a new
            // object reports nothing because the field is already 0.
            ralritor_comissao_produto.codi_comissao_produto = codi_comissao_produto;
            // Every scope field, date and rate is still null when the object is returned.
            return ralritor_comissao_produto;
        }

        #endregion

    }
}
