namespace Ralritor
{
    #region Entitities
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_veiculo_fabricante")]
	public partial class ralritor_veiculo_fabricante : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
        /// Create a new ralritor_veiculo_fabricante object.
        /// </summary>
        /// <param name="codi_veiculo_fabricante">Initial value of the codi_veiculo_fabricante property.</param>
        public static ralritor_veiculo_fabricante Createsupra_veiculo_fabricante(global::System.Int16 codi_veiculo_fabricante)
        {
            ralritor_veiculo_fabricante ralritor_veiculo_fabricante = new ralritor_veiculo_fabricante();
            ralritor_veiculo_fabricante.codi_veiculo_fabricante = codi_veiculo_fabricante;
            return ralritor_veiculo_fabricante;
        }
        #endregion

        #region Primitive Properties
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_fabricante
        {
            get
            {
                return _codi_veiculo_fabricante;
            }
            set
            {
                if (_codi_veiculo_fabricante != value)
                {
                    ReportPropertyChanging("codi_veiculo_fabricante");
                    _codi_veiculo_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                    ReportPropertyChanged("codi_veiculo_fabricante");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_fabricante;
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_fabricante
        {
            get
            {
                return _nome_fabricante;
            }
            set
            {
                ReportPropertyChanging("nome_fabricante");
                _nome_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_fabricante");
                ReportPropertyChanged("nome_fabricante");
            }
        }
        private global::System.String _nome_fabricante;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_veiculo_modelo")]
	public partial class ralritor_veiculo_modelo : global::System.Data.Objects.DataClasses.EntityObject
	{
		#region Factory Method
		
		/// <summary>
        /// Create a new ralritor_veiculo_modelo object.
        /// </summary>
        /// <param name="codi_veiculo_modelo">Initial value of the codi_veiculo_modelo property.</param>
        public static ralritor_veiculo_modelo Createsupra_veiculo_modelo(global::System.Int16 codi_veiculo_modelo)
        {
            ralritor_veiculo_modelo ralritor_veiculo_modelo = new ralritor_veiculo_modelo();
            ralritor_veiculo_modelo.codi_veiculo_modelo = codi_veiculo_modelo;
            return ralritor_veiculo_modelo;
        }
        #endregion

        #region Primitive Properties
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_modelo
        {
            get
            {
                return _codi_veiculo_modelo;
            }
            set
            {
                if (_codi_veiculo_modelo != value)
                {
                    ReportPropertyChanging("codi_veiculo_modelo");
                    _codi_veiculo_modelo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_modelo");
                    ReportPropertyChanged("codi_veiculo_modelo");
                }
            }
        }
        private global::System.Int16 _codi_veiculo_modelo;
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String mode_veiculo
        {
            get
            {
                return _mode_veiculo;
            }
            set
            {
                ReportPropertyChanging("mode_veiculo");
                _mode_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "mode_veiculo");
                ReportPropertyChanged("mode_veiculo");
            }
        }
        private global::System.String _mode_veiculo;
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String tipo_veiculo
        {
            get
            {
                return _tipo_veiculo;
            }
            set
            {
                ReportPropertyChanging("tipo_veiculo");
                _tipo_veiculo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "tipo_veiculo");
                ReportPropertyChanged("tipo_veiculo");
            }
        }
        private global::System.String _tipo_veiculo;
        
        
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_veiculo_fabricante
        {
            get
            {
                return _codi_veiculo_fabricante;
            }
            set
            {
                ReportPropertyChanging("codi_veiculo_fabricante");
                _codi_veiculo_fabricante = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_veiculo_fabricante");
                ReportPropertyChanged("codi_veiculo_fabricante");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_veiculo_fabricante;

        #endregion
    }
    #endregion
}
