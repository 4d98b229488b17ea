using System;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.EntityClient;
using System.Xml.Serialization;
using System.Runtime.Serialization;
namespace Dalvatec
{
    #region Classes
    /// <summary>
    /// This is one row of the burnt-grain discount table. It maps a burnt-grain percentage for a
    /// species to the discount percentage applied. The Name must match the entity set in the
    /// DalvatecModelo conceptual model, or mapping fails at runtime.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_ardido")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_ardido : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_ardido object.
        /// </summary>
        /// <param name="codi_tabela_ardido">Initial value of the codi_tabela_ardido property.</param>
        public static farms_tabela_ardido Createfarms_tabela_ardido(global::System.Int16 codi_tabela_ardido)
        {
            farms_tabela_ardido farms_tabela_ardido = new farms_tabela_ardido();
            farms_tabela_ardido.codi_tabela_ardido = codi_tabela_ardido;
            return farms_tabela_ardido;
        }
        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// The key is Int16, so at most 32767 positive codes are available per table. A value past
        /// that range cannot be stored here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_ardido
        {
            get
            {
                return _codi_tabela_ardido;
            }
            set
            {
                // Key setters skip the change notifications when the value is unchanged. Changing
                // the key of an entity already attached to a context makes Entity Framework throw,
                // so assigning the same value again must stay harmless.
                if (_codi_tabela_ardido != value)
                {
                    ReportPropertyChanging("codi_tabela_ardido");
                    // SetValidValue for a non-nullable Int16 returns the value as is. It is called
                    // anyway so that every property goes through the same validation path.
                    _codi_tabela_ardido = StructuralObject.SetValidValue(value, "codi_tabela_ardido");
                    ReportPropertyChanged("codi_tabela_ardido");
                }
            }
        }
        private global::System.Int16 _codi_tabela_ardido;
    
        /// <summary>
        /// A null species means the row is tied to no crop. Lookups that filter by species will
        /// skip such rows.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                // Unlike the key, this setter has no equality check. Every assignment raises the
                // change events and marks the property modified, even when the value is the same,
                // so an update will include this column.
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        /// <summary>
        /// This is the measured defect level that selects the row. It is nullable, so a row can
        /// exist without a threshold, and comparisons against null never match.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_ardido
        {
            get
            {
                return _perc_ardido;
            }
            set
            {
                ReportPropertyChanging("perc_ardido");
                _perc_ardido = StructuralObject.SetValidValue(value, "perc_ardido");
                ReportPropertyChanged("perc_ardido");
            }
        }
        private Nullable<global::System.Decimal> _perc_ardido;
    
        /// <summary>
        /// This is the discount percentage for the matching defect level. For example, a value of
        /// 2.5 on 1000 kg would remove 25 kg, if the caller applies it as a plain percentage of
        /// weight.
        /// </summary>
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the damaged-grain discount table. It has the same shape as the burnt-grain table: a
    /// key, a species, a defect percentage and a discount percentage.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_avariado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_avariado : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_avariado object.
        /// </summary>
        /// <param name="codi_tabela_avariado">Initial value of the codi_tabela_avariado property.</param>
        public static farms_tabela_avariado Createfarms_tabela_avariado(global::System.Int16 codi_tabela_avariado)
        {
            farms_tabela_avariado farms_tabela_avariado = new farms_tabela_avariado();
            farms_tabela_avariado.codi_tabela_avariado = codi_tabela_avariado;
            return farms_tabela_avariado;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_avariado
        {
            get
            {
                return _codi_tabela_avariado;
            }
            set
            {
                if (_codi_tabela_avariado != value)
                {
                    ReportPropertyChanging("codi_tabela_avariado");
                    _codi_tabela_avariado = StructuralObject.SetValidValue(value, "codi_tabela_avariado");
                    ReportPropertyChanged("codi_tabela_avariado");
                }
            }
        }
        private global::System.Int16 _codi_tabela_avariado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_avariado
        {
            get
            {
                return _perc_avariado;
            }
            set
            {
                ReportPropertyChanging("perc_avariado");
                _perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                ReportPropertyChanged("perc_avariado");
            }
        }
        private Nullable<global::System.Decimal> _perc_avariado;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the broken-grain discount table. Its layout and null rules are the same as the other
    /// discount tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_grao_quebrado")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_grao_quebrado : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_grao_quebrado object.
        /// </summary>
        /// <param name="codi_tabela_grao_quebrado">Initial value of the codi_tabela_grao_quebrado property.</param>
        public static farms_tabela_grao_quebrado Createfarms_tabela_grao_quebrado(global::System.Int16 codi_tabela_grao_quebrado)
        {
            farms_tabela_grao_quebrado farms_tabela_grao_quebrado = new farms_tabela_grao_quebrado();
            farms_tabela_grao_quebrado.codi_tabela_grao_quebrado = codi_tabela_grao_quebrado;
            return farms_tabela_grao_quebrado;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_grao_quebrado
        {
            get
            {
                return _codi_tabela_grao_quebrado;
            }
            set
            {
                if (_codi_tabela_grao_quebrado != value)
                {
                    ReportPropertyChanging("codi_tabela_grao_quebrado");
                    _codi_tabela_grao_quebrado = StructuralObject.SetValidValue(value, "codi_tabela_grao_quebrado");
                    ReportPropertyChanged("codi_tabela_grao_quebrado");
                }
            }
        }
        private global::System.Int16 _codi_tabela_grao_quebrado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_grao_quebrado
        {
            get
            {
                return _perc_grao_quebrado;
            }
            set
            {
                ReportPropertyChanging("perc_grao_quebrado");
                _perc_grao_quebrado = StructuralObject.SetValidValue(value, "perc_grao_quebrado");
                ReportPropertyChanged("perc_grao_quebrado");
            }
        }
        private Nullable<global::System.Decimal> _perc_grao_quebrado;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the green-grain discount table. Its layout and null rules are the same as the other
    /// discount tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_grao_verde")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_grao_verde : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_grao_verde object.
        /// </summary>
        /// <param name="codi_tabela_grao_verde">Initial value of the codi_tabela_grao_verde property.</param>
        public static farms_tabela_grao_verde Createfarms_tabela_grao_verde(global::System.Int16 codi_tabela_grao_verde)
        {
            farms_tabela_grao_verde farms_tabela_grao_verde = new farms_tabela_grao_verde();
            farms_tabela_grao_verde.codi_tabela_grao_verde = codi_tabela_grao_verde;
            return farms_tabela_grao_verde;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_grao_verde
        {
            get
            {
                return _codi_tabela_grao_verde;
            }
            set
            {
                if (_codi_tabela_grao_verde != value)
                {
                    ReportPropertyChanging("codi_tabela_grao_verde");
                    _codi_tabela_grao_verde = StructuralObject.SetValidValue(value, "codi_tabela_grao_verde");
                    ReportPropertyChanged("codi_tabela_grao_verde");
                }
            }
        }
        private global::System.Int16 _codi_tabela_grao_verde;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_grao_verde
        {
            get
            {
                return _perc_grao_verde;
            }
            set
            {
                ReportPropertyChanging("perc_grao_verde");
                _perc_grao_verde = StructuralObject.SetValidValue(value, "perc_grao_verde");
                ReportPropertyChanged("perc_grao_verde");
            }
        }
        private Nullable<global::System.Decimal> _perc_grao_verde;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the impurity discount table. Its layout and null rules are the same as the other
    /// discount tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_impureza")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_impureza : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_impureza object.
        /// </summary>
        /// <param name="codi_tabela_impureza">Initial value of the codi_tabela_impureza property.</param>
        public static farms_tabela_impureza Createfarms_tabela_impureza(global::System.Int16 codi_tabela_impureza)
        {
            farms_tabela_impureza farms_tabela_impureza = new farms_tabela_impureza();
            farms_tabela_impureza.codi_tabela_impureza = codi_tabela_impureza;
            return farms_tabela_impureza;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_impureza
        {
            get
            {
                return _codi_tabela_impureza;
            }
            set
            {
                if (_codi_tabela_impureza != value)
                {
                    ReportPropertyChanging("codi_tabela_impureza");
                    _codi_tabela_impureza = StructuralObject.SetValidValue(value, "codi_tabela_impureza");
                    ReportPropertyChanged("codi_tabela_impureza");
                }
            }
        }
        private global::System.Int16 _codi_tabela_impureza;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_impureza
        {
            get
            {
                return _perc_impureza;
            }
            set
            {
                ReportPropertyChanging("perc_impureza");
                _perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                ReportPropertyChanged("perc_impureza");
            }
        }
        private Nullable<global::System.Decimal> _perc_impureza;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the bug-damaged grain discount table. Its layout and null rules are the same as the
    /// other discount tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_percevejo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_percevejo : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_percevejo object.
        /// </summary>
        /// <param name="codi_tabela_percevejo">Initial value of the codi_tabela_percevejo property.</param>
        public static farms_tabela_percevejo Createfarms_tabela_percevejo(global::System.Int16 codi_tabela_percevejo)
        {
            farms_tabela_percevejo farms_tabela_percevejo = new farms_tabela_percevejo();
            farms_tabela_percevejo.codi_tabela_percevejo = codi_tabela_percevejo;
            return farms_tabela_percevejo;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_percevejo
        {
            get
            {
                return _codi_tabela_percevejo;
            }
            set
            {
                if (_codi_tabela_percevejo != value)
                {
                    ReportPropertyChanging("codi_tabela_percevejo");
                    _codi_tabela_percevejo = StructuralObject.SetValidValue(value, "codi_tabela_percevejo");
                    ReportPropertyChanged("codi_tabela_percevejo");
                }
            }
        }
        private global::System.Int16 _codi_tabela_percevejo;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_percevejo
        {
            get
            {
                return _perc_percevejo;
            }
            set
            {
                ReportPropertyChanging("perc_percevejo");
                _perc_percevejo = StructuralObject.SetValidValue(value, "perc_percevejo");
                ReportPropertyChanged("perc_percevejo");
            }
        }
        private Nullable<global::System.Decimal> _perc_percevejo;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is the moisture discount table. Its layout and null rules are the same as the other
    /// discount tables.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_tabela_umidade")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_tabela_umidade : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_tabela_umidade object.
        /// </summary>
        /// <param name="codi_tabela_umidade">Initial value of the codi_tabela_umidade property.</param>
        public static farms_tabela_umidade Createfarms_tabela_umidade(global::System.Int16 codi_tabela_umidade)
        {
            farms_tabela_umidade farms_tabela_umidade = new farms_tabela_umidade();
            farms_tabela_umidade.codi_tabela_umidade = codi_tabela_umidade;
            return farms_tabela_umidade;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_tabela_umidade
        {
            get
            {
                return _codi_tabela_umidade;
            }
            set
            {
                if (_codi_tabela_umidade != value)
                {
                    ReportPropertyChanging("codi_tabela_umidade");
                    _codi_tabela_umidade = StructuralObject.SetValidValue(value, "codi_tabela_umidade");
                    ReportPropertyChanged("codi_tabela_umidade");
                }
            }
        }
        private global::System.Int16 _codi_tabela_umidade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_especie
        {
            get
            {
                return _codi_especie;
            }
            set
            {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }
        private Nullable<global::System.Int16> _codi_especie;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> perc_umidade
        {
            get
            {
                return _perc_umidade;
            }
            set
            {
                ReportPropertyChanging("perc_umidade");
                _perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                ReportPropertyChanged("perc_umidade");
            }
        }
        private Nullable<global::System.Decimal> _perc_umidade;
    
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
        private Nullable<global::System.Decimal> _perc_desconto;

        #endregion

    
    }
    
    /// <summary>
    /// This is a field plot. It records the farm, the crop year, the variety, the areas,
    /// fertilizer, planting and harvest data. Every column except the key is nullable, so a plot
    /// can be saved before planting or harvest happens.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="farms_talhao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class farms_talhao : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new farms_talhao object.
        /// </summary>
        /// <param name="codi_talhao">Initial value of the codi_talhao property.</param>
        public static farms_talhao Createfarms_talhao(global::System.Int16 codi_talhao)
        {
            farms_talhao farms_talhao = new farms_talhao();
            farms_talhao.codi_talhao = codi_talhao;
            return farms_talhao;
        }
        #endregion
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_talhao
        {
            get
            {
                return _codi_talhao;
            }
            set
            {
                // This follows the same rule as the other key setters: the events fire only on a
                // real change, because the key of a tracked entity must not be modified.
                if (_codi_talhao != value)
                {
                    ReportPropertyChanging("codi_talhao");
                    _codi_talhao = StructuralObject.SetValidValue(value, "codi_talhao");
                    ReportPropertyChanged("codi_talhao");
                }
            }
        }
        private global::System.Int16 _codi_talhao;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_talhao
        {
            get
            {
                return _nome_talhao;
            }
            set
            {
                ReportPropertyChanging("nome_talhao");
                // The true argument lets the name be null, which matches IsNullable=true. With
                // false, assigning null would throw a ConstraintException.
                _nome_talhao = StructuralObject.SetValidValue(value, true, "nome_talhao");
                ReportPropertyChanged("nome_talhao");
            }
        }
        private global::System.String _nome_talhao;
    
        /// <summary>
        /// These codes are plain nullable Int16 values with no navigation properties. Nothing in
        /// this class checks that the referenced farm, crop year, variety or seed category exists.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_fazenda
        {
            get
            {
                return _codi_fazenda;
            }
            set
            {
                ReportPropertyChanging("codi_fazenda");
                _codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
                ReportPropertyChanged("codi_fazenda");
            }
        }
        private Nullable<global::System.Int16> _codi_fazenda;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_safra
        {
            get
            {
                return _codi_safra;
            }
            set
            {
                ReportPropertyChanging("codi_safra");
                _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                ReportPropertyChanged("codi_safra");
            }
        }
        private Nullable<global::System.Int16> _codi_safra;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_variedade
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
        private Nullable<global::System.Int16> _codi_variedade;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_categoria_semente
        {
            get
            {
                return _codi_categoria_semente;
            }
            set
            {
                ReportPropertyChanging("codi_categoria_semente");
                _codi_categoria_semente = StructuralObject.SetValidValue(value, "codi_categoria_semente");
                ReportPropertyChanged("codi_categoria_semente");
            }
        }
        private Nullable<global::System.Int16> _codi_categoria_semente;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> area_total
        {
            get
            {
                return _area_total;
            }
            set
            {
                ReportPropertyChanging("area_total");
                _area_total = StructuralObject.SetValidValue(value, "area_total");
                ReportPropertyChanged("area_total");
            }
        }
        private Nullable<global::System.Decimal> _area_total;
    
        /// <summary>
        /// Nothing here enforces that the planted area stays within area_total. Any such check must
        /// happen before saving.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> area_plantada
        {
            get
            {
                return _area_plantada;
            }
            set
            {
                ReportPropertyChanging("area_plantada");
                _area_plantada = StructuralObject.SetValidValue(value, "area_plantada");
                ReportPropertyChanged("area_plantada");
            }
        }
        private Nullable<global::System.Decimal> _area_plantada;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_kg_adubo
        {
            get
            {
                return _qtde_kg_adubo;
            }
            set
            {
                ReportPropertyChanging("qtde_kg_adubo");
                _qtde_kg_adubo = StructuralObject.SetValidValue(value, "qtde_kg_adubo");
                ReportPropertyChanged("qtde_kg_adubo");
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_adubo;
    
        /// <summary>
        /// The start and end dates are independent. No ordering between start and end, or between
        /// planting and harvest, is checked here.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_plantio
        {
            get
            {
                return _data_inicio_plantio;
            }
            set
            {
                ReportPropertyChanging("data_inicio_plantio");
                _data_inicio_plantio = StructuralObject.SetValidValue(value, "data_inicio_plantio");
                ReportPropertyChanged("data_inicio_plantio");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_plantio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_plantio
        {
            get
            {
                return _data_final_plantio;
            }
            set
            {
                ReportPropertyChanging("data_final_plantio");
                _data_final_plantio = StructuralObject.SetValidValue(value, "data_final_plantio");
                ReportPropertyChanged("data_final_plantio");
            }
        }
        private Nullable<global::System.DateTime> _data_final_plantio;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_saco_plantado
        {
            get
            {
                return _qtde_saco_plantado;
            }
            set
            {
                ReportPropertyChanging("qtde_saco_plantado");
                _qtde_saco_plantado = StructuralObject.SetValidValue(value, "qtde_saco_plantado");
                ReportPropertyChanged("qtde_saco_plantado");
            }
        }
        private Nullable<global::System.Decimal> _qtde_saco_plantado;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_inicio_colheita
        {
            get
            {
                return _data_inicio_colheita;
            }
            set
            {
                ReportPropertyChanging("data_inicio_colheita");
                _data_inicio_colheita = StructuralObject.SetValidValue(value, "data_inicio_colheita");
                ReportPropertyChanged("data_inicio_colheita");
            }
        }
        private Nullable<global::System.DateTime> _data_inicio_colheita;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_final_colheita
        {
            get
            {
                return _data_final_colheita;
            }
            set
            {
                ReportPropertyChanging("data_final_colheita");
                _data_final_colheita = StructuralObject.SetValidValue(value, "data_final_colheita");
                ReportPropertyChanged("data_final_colheita");
            }
        }
        private Nullable<global::System.DateTime> _data_final_colheita;
    
        /// <summary>
        /// Derived figures such as yield per area, for example 60000 kg over 20 area units giving
        /// 3000, need both values to be non-null, and area_plantada must be non-zero.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> qtde_kg_colhido
        {
            get
            {
                return _qtde_kg_colhido;
            }
            set
            {
                ReportPropertyChanging("qtde_kg_colhido");
                _qtde_kg_colhido = StructuralObject.SetValidValue(value, "qtde_kg_colhido");
                ReportPropertyChanged("qtde_kg_colhido");
            }
        }
        private Nullable<global::System.Decimal> _qtde_kg_colhido;

        #endregion

    
    }

    #endregion

    
}
