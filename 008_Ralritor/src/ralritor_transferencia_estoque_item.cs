/*
 * Maps the ralritor_transferencia_estoque_item entity type of RalritorModelo to an Entity
 * Framework ObjectContext object. Scalar properties mirror the columns declared by
 * EdmScalarProperty. Three navigation properties reach ralritor_transferencia_estoque,
 * ralritor_produto and geral_unidade_medida through the relationship manager. Each scalar setter
 * wraps its field write in ReportPropertyChanging and ReportPropertyChanged so the change tracker
 * sees both the old and the new value. The static factory fills the key and the four required
 * decimals, and leaves the nullable codes null until they are set.
 */
using System;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.Entity;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
/// <summary>
/// Ties the class to the conceptual entity type of the same name. IsReference=true makes the
/// DataContractSerializer write a shared object once and refer back to it, so graphs that loop
/// through the navigation properties serialize without endless recursion.
/// </summary>
[EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_transferencia_estoque_item")]
[DataContractAttribute(IsReference=true)]
[Serializable()]
public class ralritor_transferencia_estoque_item : EntityObject
{
    /// <summary>
    /// Returns a detached item with the key and the non-nullable columns set. codi_transferencia,
    /// codi_produto, codi_combinacao_grade and codi_unidade_medida stay null, and no relationship
    /// is attached. Values are stored as passed and valo_total is not derived from the others:
    /// qtde_produto 2, valo_unitario 5 and valo_total 9 keep 9. The object still has to be added to
    /// a context before it can be saved.
    /// </summary>
    public static ralritor_transferencia_estoque_item Createsupra_transferencia_estoque_item(global::System.Int32 codi_transferencia_item, global::System.Decimal qtde_produto, global::System.Decimal valo_unitario, global::System.Decimal valo_total, global::System.Decimal cust_unitario)
    {
        ralritor_transferencia_estoque_item ralritor_transferencia_estoque_item = new ralritor_transferencia_estoque_item();
        ralritor_transferencia_estoque_item.codi_transferencia_item = codi_transferencia_item;
        ralritor_transferencia_estoque_item.qtde_produto = qtde_produto;
        ralritor_transferencia_estoque_item.valo_unitario = valo_unitario;
        ralritor_transferencia_estoque_item.valo_total = valo_total;
        ralritor_transferencia_estoque_item.cust_unitario = cust_unitario;
        return ralritor_transferencia_estoque_item;
    }

    #region Primitive Properties

    /// <summary>
    /// Entity key. The setter returns early when the value is unchanged, so assigning the same key
    /// again raises no notifications. Once the entity is attached and no longer in the Added state,
    /// Entity Framework rejects a change to a key property, so set the key before attaching.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Int32 codi_transferencia_item
    {
        get
        {
            return _codi_transferencia_item;
        }
        set
        {
            if (_codi_transferencia_item != value)
            {
                ReportPropertyChanging("codi_transferencia_item");
                _codi_transferencia_item = StructuralObject.SetValidValue(value, "codi_transferencia_item");
                ReportPropertyChanged("codi_transferencia_item");
            }
        }
    }
    private global::System.Int32 _codi_transferencia_item;

    /// <summary>
    /// Nullable column. Unlike the key, this setter does not compare with the current value, so
    /// assigning the same number still reports a change and can mark the property modified.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int32> codi_transferencia
    {
        get
        {
            return _codi_transferencia;
        }
        set
        {
            ReportPropertyChanging("codi_transferencia");
            _codi_transferencia = StructuralObject.SetValidValue(value, "codi_transferencia");
            ReportPropertyChanged("codi_transferencia");
        }
    }
    private Nullable<global::System.Int32> _codi_transferencia;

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
    /// Int16 column, so only -32768 to 32767 fits. A wider number must be converted before
    /// assignment and can overflow in the conversion.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_combinacao_grade
    {
        get
        {
            return _codi_combinacao_grade;
        }
        set
        {
            ReportPropertyChanging("codi_combinacao_grade");
            _codi_combinacao_grade = StructuralObject.SetValidValue(value, "codi_combinacao_grade");
            ReportPropertyChanged("codi_combinacao_grade");
        }
    }
    private Nullable<global::System.Int16> _codi_combinacao_grade;

    /// <summary>
    /// Required decimal: IsNullable=false maps to a non-null column. Because decimal defaults to 0,
    /// an item built with new rather than the factory carries 0 here until it is set.
    /// </summary>
    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal qtde_produto
    {
        get
        {
            return _qtde_produto;
        }
        set
        {
            // ReportPropertyChanging must come before the write and ReportPropertyChanged after
            // it. The tracker captures the original value on the first call and records the
            // modification on the second, so moving the assignment outside the pair loses the
            // change.
            ReportPropertyChanging("qtde_produto");
            _qtde_produto = StructuralObject.SetValidValue(value, "qtde_produto");
            ReportPropertyChanged("qtde_produto");
        }
    }
    private global::System.Decimal _qtde_produto;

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

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    [DataMemberAttribute()]
    public global::System.Decimal cust_unitario
    {
        get
        {
            return _cust_unitario;
        }
        set
        {
            ReportPropertyChanging("cust_unitario");
            _cust_unitario = StructuralObject.SetValidValue(value, "cust_unitario");
            ReportPropertyChanged("cust_unitario");
        }
    }
    private global::System.Decimal _cust_unitario;

    [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    [DataMemberAttribute()]
    public Nullable<global::System.Int16> codi_unidade_medida
    {
        get
        {
            return _codi_unidade_medida;
        }
        set
        {
            ReportPropertyChanging("codi_unidade_medida");
            _codi_unidade_medida = StructuralObject.SetValidValue(value, "codi_unidade_medida");
            ReportPropertyChanged("codi_unidade_medida");
        }
    }
    private Nullable<global::System.Int16> _codi_unidade_medida;

    #endregion

    #region Navigation Properties

    /// <summary>
    /// Parent reference, looked up by association name and target role. The getter returns the
    /// reference's Value, which is null when the related entity is absent or not loaded; setting it
    /// changes the relationship held by the manager. Both strings must match the model's
    /// association and role names, or the lookup fails at runtime.
    /// </summary>
    [XmlIgnore]
    [SoapIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque")]
    public ralritor_transferencia_estoque ralritor_transferencia_estoque
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_transferencia_estoque>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_transferencia_estoque>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque").Value = value;
        }
    }
    /// <summary>
    /// Exposes the EntityReference itself so callers can Load the related entity or read its
    /// EntityKey. The setter, which DataContract deserialization can reach through DataMember,
    /// passes a non-null reference to InitializeRelatedReference and silently ignores null.
    /// Browsable(false) hides it from designers and property grids.
    /// </summary>
    [DataMemberAttribute()]
    [BrowsableAttribute(false)]
    public EntityReference<ralritor_transferencia_estoque> ralritor_transferencia_estoqueReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_transferencia_estoque>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_transferencia_estoque>("RalritorModelo.ralritor_transferencia_estoquesupra_transferencia_estoque_item", "ralritor_transferencia_estoque", value);
            }
        }
    }

    /// <summary>
    /// Product reference, resolved the same way through its own association. XmlIgnore and
    /// SoapIgnore keep the XML and SOAP serializers from following it, so their output carries only
    /// the scalar codi_produto.
    /// </summary>
    [SoapIgnore]
    [XmlIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transferencia_estoque_itemsupra_produto", "ralritor_produto")]
    public ralritor_produto ralritor_produto
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_transferencia_estoque_itemsupra_produto", "ralritor_produto").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_transferencia_estoque_itemsupra_produto", "ralritor_produto").Value = value;
        }
    }
    /// <summary>
    /// Same pattern as the other reference: a null assignment is ignored rather than clearing
    /// anything.
    /// </summary>
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<ralritor_produto> ralritor_produtoReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_produto>("RalritorModelo.ralritor_transferencia_estoque_itemsupra_produto", "ralritor_produto");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_produto>("RalritorModelo.ralritor_transferencia_estoque_itemsupra_produto", "ralritor_produto", value);
            }
        }
    }

    /// <summary>
    /// Unit-of-measure reference. codi_unidade_medida is kept as a separate scalar, and neither of
    /// their setters here writes the other.
    /// </summary>
    [SoapIgnore]
    [XmlIgnore]
    [DataMemberAttribute()]
    [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "ralritor_transferencia_estoque_itemgeral_unidade_medida", "geral_unidade_medida")]
    public geral_unidade_medida geral_unidade_medida
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_transferencia_estoque_itemgeral_unidade_medida", "geral_unidade_medida").Value;
        }
        set
        {
            ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_transferencia_estoque_itemgeral_unidade_medida", "geral_unidade_medida").Value = value;
        }
    }
    [BrowsableAttribute(false)]
    [DataMemberAttribute()]
    public EntityReference<geral_unidade_medida> geral_unidade_medidaReference
    {
        get
        {
            return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_transferencia_estoque_itemgeral_unidade_medida", "geral_unidade_medida");
        }
        set
        {
            if ((value != null))
            {
                ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_unidade_medida>("RalritorModelo.ralritor_transferencia_estoque_itemgeral_unidade_medida", "geral_unidade_medida", value);
            }
        }
    }

    #endregion

}

}
