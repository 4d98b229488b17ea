using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// Links a stock product to the name or barcode that appears on a supplier invoice, so invoice
    /// lines can be matched to products.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName = "DalvatecModelo", Name = "ralritor_associacao_produto")]
    [DataContract(IsReference = true)]
    public class ralritor_associacao_produto : EntityObject {
        /// <summary>
        /// Must match the relationship name declared in the DalvatecModelo model; every navigation
        /// call below uses it, and a mismatch fails at runtime rather than at compile time.
        /// </summary>
        private const string ProdutoRelationship = "DalvatecModelo.ralritor_produtosupra_associacao_produto";

        private int _codi_associacao_produto;
        private Nullable<int> _codi_produto;
        private string _nume_codigo_barras;
        private string _nome_produto_nf;
        private Nullable<decimal> _qtde_por_unidade_nf;

        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("DalvatecModelo", "ralritor_produtosupra_associacao_produto", "ralritor_produto")]
        public ralritor_produto ralritor_produto
        {
            // Reads through the relationship manager, so the result is null when the related
            // product has not been loaded or attached.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>(ProdutoRelationship, "ralritor_produto").Value; }
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>(ProdutoRelationship, "ralritor_produto").Value = value; }
        }

        [Browsable(false)]
        [DataMember]
        public EntityReference<ralritor_produto> ralritor_produtoReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>(ProdutoRelationship, "ralritor_produto"); }
            set
            {
                // A null assignment is ignored, so this property cannot be used to detach the
                // reference; setting ralritor_produto to null goes through the Value setter instead.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>(ProdutoRelationship, "ralritor_produto", value);
                }
            }
        }

        public static ralritor_associacao_produto Createsupra_associacao_produto(int codi_associacao_produto)
        {
            return new ralritor_associacao_produto { codi_associacao_produto = codi_associacao_produto };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_associacao_produto
        {
            get { return _codi_associacao_produto; }
            set
            {
                if (_codi_associacao_produto != value)
                {
                    ReportPropertyChanging("codi_associacao_produto");
                    _codi_associacao_produto = StructuralObject.SetValidValue(value, "codi_associacao_produto");
                    ReportPropertyChanged("codi_associacao_produto");
                }
            }
        }

        /// <summary>
        /// codi_produto is a separate scalar from the ralritor_produto navigation; this class itself
        /// does not keep the two in step.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> codi_produto
        {
            get { return _codi_produto; }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nume_codigo_barras
        {
            get { return _nume_codigo_barras; }
            set
            {
                ReportPropertyChanging("nume_codigo_barras");
                // Null is accepted for the barcode, so an association may rely only on the invoice
                // product name.
                _nume_codigo_barras = StructuralObject.SetValidValue(value, true, "nume_codigo_barras");
                ReportPropertyChanged("nume_codigo_barras");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string nome_produto_nf
        {
            get { return _nome_produto_nf; }
            set
            {
                ReportPropertyChanging("nome_produto_nf");
                _nome_produto_nf = StructuralObject.SetValidValue(value, true, "nome_produto_nf");
                ReportPropertyChanged("nome_produto_nf");
            }
        }

        /// <summary>
        /// Quantity of stock units per invoice unit; being decimal it can hold fractions, and null
        /// means no conversion factor is recorded.
        /// </summary>
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> qtde_por_unidade_nf
        {
            get { return _qtde_por_unidade_nf; }
            set
            {
                ReportPropertyChanging("qtde_por_unidade_nf");
                _qtde_por_unidade_nf = StructuralObject.SetValidValue(value, "qtde_por_unidade_nf");
                ReportPropertyChanged("qtde_por_unidade_nf");
            }
        }
    }
}
