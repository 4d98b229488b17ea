/*
 * Maps the ralritor_estoque_produto_arquivo entity of the RalritorModelo model onto an Entity
 * Framework EntityObject keyed by codi_estoque_produto. Every property reads a private backing
 * field. On write, each property wraps the assignment between ReportPropertyChanging and
 * ReportPropertyChanged, so the inherited change tracking sees each edit before and after it
 * lands. The static factory builds a new instance with its required columns filled; the nullable
 * columns start as null and are set afterwards through their properties. The DataContract
 * attribute with IsReference=true, together with Serializable, lets instances go through data
 * contract and binary serialization, and the data contract serializer keeps shared references.
 */
using System;

namespace Ralritor
{
    #region Entidades
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_estoque_produto_arquivo")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class ralritor_estoque_produto_arquivo : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Fábricas
        
        /// <summary>
        /// Criar um novo objeto ralritor_estoque_produto_arquivo.
        /// </summary>
        /// <param name="codi_estoque_produto">Valor inicial da propriedade codi_estoque_produto.</param>
        /// <param name="qtde_estoque_deposito">Valor inicial da propriedade qtde_estoque_deposito.</param>
        /// <param name="valo_custo_medio">Valor inicial da propriedade valo_custo_medio.</param>
        public static ralritor_estoque_produto_arquivo Createsupra_estoque_produto_arquivo(int codi_estoque_produto, decimal qtde_estoque_deposito, decimal valo_custo_medio)
        {
            // The three parameters are exactly the members mapped with IsNullable=false, so a
            // fresh object has every required column filled. For example,
            // Createsupra_estoque_produto_arquivo(7, 12.5m, 3.40m) yields key 7,
            // qtde_estoque_deposito 12.5 and valo_custo_medio 3.40, with codi_empresa,
            // codi_produto, codi_combinacao_grade, data_estoque, qtde_estoque and valo_estoque
            // left null.
            ralritor_estoque_produto_arquivo ralritor_estoque_produto_arquivo = new ralritor_estoque_produto_arquivo();
            // Values go through the public setters rather than the fields, so the change
            // notifications fire. With a key argument of 0, the key setter's equality check sees
            // the field's default 0 and reports nothing.
            ralritor_estoque_produto_arquivo.codi_estoque_produto = codi_estoque_produto;
            ralritor_estoque_produto_arquivo.qtde_estoque_deposito = qtde_estoque_deposito;
            ralritor_estoque_produto_arquivo.valo_custo_medio = valo_custo_medio;
            return ralritor_estoque_produto_arquivo;
        }

        #endregion
        #region Propriedades Primitivas
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_estoque_produto
        {
            get
            {
                return this._codi_estoque_produto;
            }
            set
            {
                // Only the key setter compares first, so writing the value it already holds is a
                // no-op that raises nothing. A different value is reported, and the change tracker
                // rejects edits to the key of an entity it already tracks, so set the key before
                // attaching.
                if (this._codi_estoque_produto != value)
                {
                    // Changing is reported before the field is written and Changed after it; the
                    // tracker expects this pair in this order around the assignment.
                    this.ReportPropertyChanging("codi_estoque_produto");
                    // For a non-nullable int, SetValidValue returns the value as given.
                    this._codi_estoque_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_estoque_produto");
                    // Reporting the change after the write marks the property modified on a
                    // tracked entity and raises PropertyChanged for any bound listener.
                    this.ReportPropertyChanged("codi_estoque_produto");
                }
            }
        }
        /// <summary>
        /// Holds 0 until the factory or a later assignment sets it, since int fields start at their
        /// default.
        /// </summary>
        private int _codi_estoque_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            // Unlike the key, non-key setters skip the equality check, so assigning the same value
            // still reports a change; a null clears the nullable short.
            set
            {
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<int> codi_produto
        {
            get
            {
                return this._codi_produto;
            }
            // codi_produto is a nullable int stored as given; nothing in this class checks it
            // against another entity, so any value or null is accepted.
            set
            {
                this.ReportPropertyChanging("codi_produto");
                this._codi_produto = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_produto");
                this.ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<short> codi_combinacao_grade
        {
            get
            {
                return this._codi_combinacao_grade;
            }
            set
            {
                this.ReportPropertyChanging("codi_combinacao_grade");
                this._codi_combinacao_grade = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_combinacao_grade");
                this.ReportPropertyChanged("codi_combinacao_grade");
            }
        }
        private Nullable<short> _codi_combinacao_grade;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_estoque
        {
            get
            {
                return this._data_estoque;
            }
            // Accepts null or any date, and reports the write even when the date is unchanged.
            set
            {
                this.ReportPropertyChanging("data_estoque");
                this._data_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_estoque");
                this.ReportPropertyChanged("data_estoque");
            }
        }
        private Nullable<global::System.DateTime> _data_estoque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> qtde_estoque
        {
            get
            {
                return this._qtde_estoque;
            }
            // qtde_estoque is nullable while qtde_estoque_deposito is not; nothing in this class
            // keeps the two in step, so each is set independently.
            set
            {
                this.ReportPropertyChanging("qtde_estoque");
                this._qtde_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque");
                this.ReportPropertyChanged("qtde_estoque");
            }
        }
        private Nullable<decimal> _qtde_estoque;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal qtde_estoque_deposito
        {
            get
            {
                return this._qtde_estoque_deposito;
            }
            // Mapped with IsNullable=false, so the decimal always has a value; a new instance
            // holds 0 here unless the factory supplied another.
            set
            {
                this.ReportPropertyChanging("qtde_estoque_deposito");
                this._qtde_estoque_deposito = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "qtde_estoque_deposito");
                this.ReportPropertyChanged("qtde_estoque_deposito");
            }
        }
        private decimal _qtde_estoque_deposito;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public decimal valo_custo_medio
        {
            get
            {
                return this._valo_custo_medio;
            }
            // Same rule as qtde_estoque_deposito: required, never null, and set on creation
            // through the factory's third argument.
            set
            {
                this.ReportPropertyChanging("valo_custo_medio");
                this._valo_custo_medio = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_custo_medio");
                this.ReportPropertyChanged("valo_custo_medio");
            }
        }
        private decimal _valo_custo_medio;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<decimal> valo_estoque
        {
            get
            {
                return this._valo_estoque;
            }
            // valo_estoque is nullable and is not computed here from valo_custo_medio or the
            // quantities; a null stays distinct from 0.
            set
            {
                this.ReportPropertyChanging("valo_estoque");
                this._valo_estoque = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "valo_estoque");
                this.ReportPropertyChanged("valo_estoque");
            }
        }
        private Nullable<decimal> _valo_estoque;

        #endregion

    }

    #endregion

}
