/*
 * Maps the FrotaModelo entity frota_pedido_compra_defensivo_fertilizante_item onto an Entity
 * Framework EntityObject. It holds an integer key, two optional integer foreign-key values and
 * four required decimals, with navigation to a parent frota_pedido_compra_defensivo_fertilizante
 * and to a frota_defensivo_fertilizante. Each scalar setter calls the partial Changing hook, then
 * ReportPropertyChanging, then stores the value through SetValidValue, then calls
 * ReportPropertyChanged and the partial Changed hook, so the object context tracks the edit. The
 * parent relationship name matches the one on the order's item collection, so these rows and that
 * collection are two ends of the same relationship.
 */
namespace Frota
{
	using System;
	using System.ComponentModel;
	using System.Data.Objects.DataClasses;
	using System.Runtime.Serialization;
	using System.Xml.Serialization;
	
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="FrotaModelo", Name="frota_pedido_compra_defensivo_fertilizante_item")]
	public partial class frota_pedido_compra_defensivo_fertilizante_item : EntityObject
	{
		/// <summary>
		/// Sets the key and the four decimals and leaves both foreign-key values null. Each value
		/// is stored as passed and none is compared with another: Create(3, 10m, 2m, 20m, 12m)
		/// keeps 12 delivered against 10 ordered, and valo_total stays 20 without being computed
		/// from quantity and unit price.
		/// </summary>
		public static frota_pedido_compra_defensivo_fertilizante_item Createfrota_pedido_compra_defensivo_fertilizante_item(int codi_pedido_compra_defensivo_fertilizante_item, decimal qtde_pedido_compra, decimal valo_unitario, decimal valo_total, decimal qtde_entregue)
		{
			frota_pedido_compra_defensivo_fertilizante_item frota_pedido_compra_defensivo_fertilizante_item = new frota_pedido_compra_defensivo_fertilizante_item();
			// The key field starts at 0 and its setter skips equal values, so a key of 0 here runs
			// no hooks and reports no change.
			frota_pedido_compra_defensivo_fertilizante_item.codi_pedido_compra_defensivo_fertilizante_item = codi_pedido_compra_defensivo_fertilizante_item;
			frota_pedido_compra_defensivo_fertilizante_item.qtde_pedido_compra = qtde_pedido_compra;
			frota_pedido_compra_defensivo_fertilizante_item.valo_unitario = valo_unitario;
			frota_pedido_compra_defensivo_fertilizante_item.valo_total = valo_total;
			frota_pedido_compra_defensivo_fertilizante_item.qtde_entregue = qtde_entregue;
			return frota_pedido_compra_defensivo_fertilizante_item;
		}
		#region Propriedades Padrões
		/// <summary>
		/// This is the entity key, and its setter alone compares before writing. Assigning the
		/// value already held is a no-op, with no hooks and no change report.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public int codi_pedido_compra_defensivo_fertilizante_item
		{
			get
			{
				return _codi_pedido_compra_defensivo_fertilizante_item;
			}
			set
			{
				if (_codi_pedido_compra_defensivo_fertilizante_item != value)
				{
					// The Changing hook runs before the change is reported and the Changed hook
					// after the value is stored, so an implementation in another part of this
					// partial class sees the old and then the new state. Hooks with no body are
					// dropped together with their arguments.
					Oncodi_pedido_compra_defensivo_fertilizante_itemChanging(value);
					ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante_item");
					_codi_pedido_compra_defensivo_fertilizante_item = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante_item");
					ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante_item");
					Oncodi_pedido_compra_defensivo_fertilizante_itemChanged();
				}
			}
		}
		private int _codi_pedido_compra_defensivo_fertilizante_item;
    	partial void Oncodi_pedido_compra_defensivo_fertilizante_itemChanging(int value);
    	partial void Oncodi_pedido_compra_defensivo_fertilizante_itemChanged();
		
		/// <summary>
		/// This is the optional foreign-key value of the parent order. Writing it does not update
		/// frota_pedido_compra_defensivo_fertilizanteReference, and nothing in this class keeps the
		/// two in step.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<int> codi_pedido_compra_defensivo_fertilizante
		{
			get
			{
				return _codi_pedido_compra_defensivo_fertilizante;
			}
			set
			{
				// Unlike the key, this setter and every other non-key setter report a change even
				// when the value is unchanged.
				Oncodi_pedido_compra_defensivo_fertilizanteChanging(value);
				ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante");
				_codi_pedido_compra_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante");
				ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante");
				Oncodi_pedido_compra_defensivo_fertilizanteChanged();
			}
		}
		private Nullable<int> _codi_pedido_compra_defensivo_fertilizante;
    	partial void Oncodi_pedido_compra_defensivo_fertilizanteChanging(Nullable<int> value);
    	partial void Oncodi_pedido_compra_defensivo_fertilizanteChanged();
		
		/// <summary>
		/// This is the optional foreign-key value for the product, paired with
		/// frota_defensivo_fertilizante below under the same rule: the scalar and the navigation
		/// property are set independently in this class.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<int> codi_defensivo_fertilizante
		{
			get
			{
				return _codi_defensivo_fertilizante;
			}
			set
			{
				Oncodi_defensivo_fertilizanteChanging(value);
				ReportPropertyChanging("codi_defensivo_fertilizante");
				_codi_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_defensivo_fertilizante");
				ReportPropertyChanged("codi_defensivo_fertilizante");
				Oncodi_defensivo_fertilizanteChanged();
			}
		}
		private Nullable<int> _codi_defensivo_fertilizante;
    	partial void Oncodi_defensivo_fertilizanteChanging(Nullable<int> value);
    	partial void Oncodi_defensivo_fertilizanteChanged();
		
		/// <summary>
		/// Although IsNullable=false, the setter does not check the value, so zero and negative
		/// quantities are stored as given.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal qtde_pedido_compra
		{
			get
			{
				return _qtde_pedido_compra;
			}
			set
			{
				Onqtde_pedido_compraChanging(value);
				ReportPropertyChanging("qtde_pedido_compra");
				_qtde_pedido_compra = StructuralObject.SetValidValue(value, "qtde_pedido_compra");
				ReportPropertyChanged("qtde_pedido_compra");
				Onqtde_pedido_compraChanged();
			}
		}
		private decimal _qtde_pedido_compra;
    	partial void Onqtde_pedido_compraChanging(decimal value);
    	partial void Onqtde_pedido_compraChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_unitario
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
		private decimal _valo_unitario;
    	partial void Onvalo_unitarioChanging(decimal value);
    	partial void Onvalo_unitarioChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_total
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
		private decimal _valo_total;
    	partial void Onvalo_totalChanging(decimal value);
    	partial void Onvalo_totalChanged();
		
		/// <summary>
		/// This value can be set on its own at any time, and no setter here limits it to
		/// qtde_pedido_compra or to zero or above.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal qtde_entregue
		{
			get
			{
				return _qtde_entregue;
			}
			set
			{
				Onqtde_entregueChanging(value);
				ReportPropertyChanging("qtde_entregue");
				_qtde_entregue = StructuralObject.SetValidValue(value, "qtde_entregue");
				ReportPropertyChanged("qtde_entregue");
				Onqtde_entregueChanged();
			}
		}
		private decimal _qtde_entregue;
    	partial void Onqtde_entregueChanging(decimal value);
    	partial void Onqtde_entregueChanged();
		#endregion

		#region Propriedades de Navegação
		/// <summary>
		/// Exposes the EntityReference to the parent order, for members such as Load or EntityKey.
		/// It is hidden from property grids and kept in data contracts.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public EntityReference<frota_pedido_compra_defensivo_fertilizante> frota_pedido_compra_defensivo_fertilizanteReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_defensivo_fertilizante>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante");
		    }
		    set
		    {
		        // A null assignment is ignored. A non-null EntityReference is attached with
		        // InitializeRelatedReference under the same names the getter uses.
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_pedido_compra_defensivo_fertilizante>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante", value);
		        }
		    }
		}

		/// <summary>
		/// XmlIgnore and SoapIgnore keep the parent out of XML and SOAP output. With DataMember and
		/// IsReference, data-contract serialization writes the item-to-order cycle once per object.
		/// </summary>
		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante")]
		public frota_pedido_compra_defensivo_fertilizante frota_pedido_compra_defensivo_fertilizante
		{
		    get
		    {
		        // Returns null when no parent order is related.
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_defensivo_fertilizante>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante").Value;
			}
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_defensivo_fertilizante>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante").Value = value;
			}
		}
		
		/// <summary>
		/// Uses the same pattern for the product relationship. The relationship and role strings
		/// are resolved only at run time and must match the FrotaModelo names exactly.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public EntityReference<frota_defensivo_fertilizante> frota_defensivo_fertilizanteReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante");
		    }
		    set
		    {
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante", value);
		        }
		    }
		}

		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante")]
		public frota_defensivo_fertilizante frota_defensivo_fertilizante
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value;
			}
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_defensivo_fertilizante>("FrotaModelo.frota_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_defensivo_fertilizante").Value = value;
			}
		}
		#endregion

	}
}
