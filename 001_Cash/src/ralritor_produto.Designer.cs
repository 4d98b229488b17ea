using System;

namespace Cash
{
    /// <summary>
    /// Não há uma descrição disponível para essa entidade.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="CashModelo", Name="ralritor_produto")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class ralritor_produto : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Método de Fábrica
        
        /// <summary>
        /// Crie um objeto ralritor_produto novo.
        /// </summary>
        /// <param name="codi_produto">Valor inicial da propriedade codi_produto.</param>
        /// <param name="codi_barras">Valor inicial da propriedade codi_barras.</param>
        public static ralritor_produto Createralritor_produto(global::System.Int32 codi_produto, global::System.Int64 codi_barras)
        {
            ralritor_produto ralritor_produto = new ralritor_produto();
            ralritor_produto.codi_produto = codi_produto;
            ralritor_produto.codi_barras = codi_barras;
            return ralritor_produto;
        }

        #endregion

        #region Propriedades Primitivas
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                if (_codi_produto != value)
                {
                    Oncodi_produtoChanging(value);
                    ReportPropertyChanging("codi_produto");
                    _codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                    ReportPropertyChanged("codi_produto");
                    Oncodi_produtoChanged();
                }
            }
        }
        private global::System.Int32 _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Int32 value);
        partial void Oncodi_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int64 codi_barras
        {
            get
            {
                return _codi_barras;
            }
            set
            {
                Oncodi_barrasChanging(value);
                ReportPropertyChanging("codi_barras");
                _codi_barras = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_barras");
                ReportPropertyChanged("codi_barras");
                Oncodi_barrasChanged();
            }
        }
        private global::System.Int64 _codi_barras;
        partial void Oncodi_barrasChanging(global::System.Int64 value);
        partial void Oncodi_barrasChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_produto
        {
            get
            {
                return _nome_produto;
            }
            set
            {
                Onnome_produtoChanging(value);
                ReportPropertyChanging("nome_produto");
                _nome_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_produto");
                ReportPropertyChanged("nome_produto");
                Onnome_produtoChanged();
            }
        }
        private global::System.String _nome_produto;
        partial void Onnome_produtoChanging(global::System.String value);
        partial void Onnome_produtoChanged();
    
        /// <summary>
        /// Não há uma descrição disponível para essa propriedade.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int16> codi_departamento_produto
        {
            get
            {
                return _codi_departamento_produto;
            }
            set
            {
                Oncodi_departamento_produtoChanging(value);
                ReportPropertyChanging("codi_departamento_produto");
                _codi_departamento_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_departamento_produto");
                ReportPropertyChanged("codi_departamento_produto");
                Oncodi_departamento_produtoChanged();
            }
        }
        private Nullable<global::System.Int16> _codi_departamento_produto;
        partial void Oncodi_departamento_produtoChanging(Nullable<global::System.Int16> value);
        partial void Oncodi_departamento_produtoChanged();

        #endregion
    }
}
