/*
 * Maps the FrotaModelo entity frota_pedido_compra_almoxarifado_item onto an Entity Framework
 * EntityObject. It holds an integer key, two optional integer foreign-key values and four required
 * decimals, and has navigation properties to a frota_pedido_compra_almoxarifado and a
 * frota_peca_reposicao. Every scalar setter calls the partial Changing hook, then
 * ReportPropertyChanging, then stores the value through StructuralObject.SetValidValue, then calls
 * ReportPropertyChanged and the partial Changed hook; this is how the object context's change
 * tracker sees edits. Navigation properties keep no fields of their own and look up the
 * relationship by its model name on each access.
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
	[EdmEntityType(NamespaceName="FrotaModelo", Name="frota_pedido_compra_almoxarifado_item")]
	public partial class frota_pedido_compra_almoxarifado_item : EntityObject
	{
		/// <summary>
		/// Assigns only the key and the four non-nullable decimals, and does so through the public
		/// setters, so each assignment raises change notifications. codi_pedido_compra_almoxarifado
		/// and codi_peca_reposicao stay null. valo_total is stored as passed and is not derived
		/// from quantity and unit price, so Create(1, 2m, 10m, 25m, 0m) keeps 25, not 20.
		/// </summary>
		public static frota_pedido_compra_almoxarifado_item Createfrota_pedido_compra_almoxarifado_item(int codi_pedido_compra_almoxarifado_item, decimal qtde_peca, decimal valo_unitario, decimal valo_total, decimal valo_desconto)
		{
			frota_pedido_compra_almoxarifado_item frota_pedido_compra_almoxarifado_item = new frota_pedido_compra_almoxarifado_item();
			// A new object's key field starts at 0 and the key setter skips equal values, so
			// passing 0 here runs no hooks and reports no change.
			frota_pedido_compra_almoxarifado_item.codi_pedido_compra_almoxarifado_item = codi_pedido_compra_almoxarifado_item;
			frota_pedido_compra_almoxarifado_item.qtde_peca = qtde_peca;
			frota_pedido_compra_almoxarifado_item.valo_unitario = valo_unitario;
			frota_pedido_compra_almoxarifado_item.valo_total = valo_total;
			frota_pedido_compra_almoxarifado_item.valo_desconto = valo_desconto;
			return frota_pedido_compra_almoxarifado_item;
		}
		#region Propriedades Padrões
		/// <summary>
		/// Of all the setters in this class, only this key setter compares the new value with the
		/// stored one, so reassigning the current key raises neither the partial hooks nor the
		/// change reports.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public int codi_pedido_compra_almoxarifado_item
		{
			get
			{
				return _codi_pedido_compra_almoxarifado_item;
			}
			set
			{
				if (_codi_pedido_compra_almoxarifado_item != value)
				{
					// The Changing hook runs before ReportPropertyChanging and the Changed hook
					// after ReportPropertyChanged, so an implementation in another part of this
					// partial class sees the old value first and the stored value last. If no part
					// gives a body, these hook calls are dropped together with their arguments.
					Oncodi_pedido_compra_almoxarifado_itemChanging(value);
					ReportPropertyChanging("codi_pedido_compra_almoxarifado_item");
					_codi_pedido_compra_almoxarifado_item = StructuralObject.SetValidValue(value, "codi_pedido_compra_almoxarifado_item");
					ReportPropertyChanged("codi_pedido_compra_almoxarifado_item");
					Oncodi_pedido_compra_almoxarifado_itemChanged();
				}
			}
		}
		private int _codi_pedido_compra_almoxarifado_item;
    	partial void Oncodi_pedido_compra_almoxarifado_itemChanging(int value);
    	partial void Oncodi_pedido_compra_almoxarifado_itemChanged();
		
		/// <summary>
		/// This is the optional foreign-key value for the parent order. Its setter writes only the
		/// scalar and never touches frota_pedido_compra_almoxarifadoReference, so nothing in this
		/// class keeps the two in step.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<int> codi_pedido_compra_almoxarifado
		{
			get
			{
				return _codi_pedido_compra_almoxarifado;
			}
			set
			{
				// Unlike the key, this setter and every other non-key setter report a change even
				// when the new value equals the old one.
				Oncodi_pedido_compra_almoxarifadoChanging(value);
				ReportPropertyChanging("codi_pedido_compra_almoxarifado");
				_codi_pedido_compra_almoxarifado = StructuralObject.SetValidValue(value, "codi_pedido_compra_almoxarifado");
				ReportPropertyChanged("codi_pedido_compra_almoxarifado");
				Oncodi_pedido_compra_almoxarifadoChanged();
			}
		}
		private Nullable<int> _codi_pedido_compra_almoxarifado;
    	partial void Oncodi_pedido_compra_almoxarifadoChanging(Nullable<int> value);
    	partial void Oncodi_pedido_compra_almoxarifadoChanged();

		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<int> codi_peca_reposicao
		{
			get
			{
				return _codi_peca_reposicao;
			}
			set
			{
				Oncodi_peca_reposicaoChanging(value);
				ReportPropertyChanging("codi_peca_reposicao");
				_codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
				ReportPropertyChanged("codi_peca_reposicao");
				Oncodi_peca_reposicaoChanged();
			}
		}
		private Nullable<int> _codi_peca_reposicao;
    	partial void Oncodi_peca_reposicaoChanging(Nullable<int> value);
    	partial void Oncodi_peca_reposicaoChanged();

		/// <summary>
		/// Although IsNullable=false, the setter does not check the value: any decimal, including
		/// zero or a negative, is stored as given.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal qtde_peca
		{
			get
			{
				return _qtde_peca;
			}
			set
			{
				Onqtde_pecaChanging(value);
				ReportPropertyChanging("qtde_peca");
				_qtde_peca = StructuralObject.SetValidValue(value, "qtde_peca");
				ReportPropertyChanged("qtde_peca");
				Onqtde_pecaChanged();
			}
		}
		private decimal _qtde_peca;
    	partial void Onqtde_pecaChanging(decimal value);
    	partial void Onqtde_pecaChanged();
		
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
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_desconto
		{
			get
			{
				return _valo_desconto;
			}
			set
			{
				Onvalo_descontoChanging(value);
				ReportPropertyChanging("valo_desconto");
				_valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
				ReportPropertyChanged("valo_desconto");
				Onvalo_descontoChanged();
			}
		}
		private decimal _valo_desconto;
    	partial void Onvalo_descontoChanging(decimal value);
    	partial void Onvalo_descontoChanged();
		#endregion

		#region Propriedades de Navegação
		/// <summary>
		/// Exposes the EntityReference itself, so callers can use members such as Load or
		/// EntityKey. Browsable(false) hides it from property grids, and DataMember carries it in
		/// data contracts.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public EntityReference<frota_pedido_compra_almoxarifado> frota_pedido_compra_almoxarifadoReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_almoxarifado>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado");
		    }
		    set
		    {
		        // A null assignment is ignored and leaves the current reference in place. A
		        // non-null one is attached with InitializeRelatedReference, using the same
		        // relationship and role names as the getter.
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_pedido_compra_almoxarifado>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado", value);
		        }
		    }
		}

		/// <summary>
		/// XmlIgnore and SoapIgnore keep the related order out of XML and SOAP output. DataMember,
		/// together with IsReference on the class, lets data-contract serialization write the
		/// item-to-order cycle once per object.
		/// </summary>
		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado")]
		public frota_pedido_compra_almoxarifado frota_pedido_compra_almoxarifado
		{
		    get
		    {
		        // Returns the Value of the same EntityReference, which is null when no order is
		        // related.
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_almoxarifado>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado").Value;
			}
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_pedido_compra_almoxarifado>("FrotaModelo.frota_pedido_compra_almoxarifadofrota_pedido_compra_almoxarifado_item", "frota_pedido_compra_almoxarifado").Value = value;
			}
		}
		
		/// <summary>
		/// Uses the same pattern for the spare-part relationship. The relationship and role strings
		/// are resolved only at run time, so they must match the FrotaModelo names exactly.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public EntityReference<frota_peca_reposicao> frota_peca_reposicaoReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao");
		    }
		    set
		    {
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao", value);
		        }
		    }
		}

		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao")]
		public frota_peca_reposicao frota_peca_reposicao
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao").Value;
			}
		    // Assigning null through Value clears the relationship, unlike the Reference setter
		    // above, which ignores null.
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<frota_peca_reposicao>("FrotaModelo.frota_peca_reposicaofrota_pedido_compra_almoxarifado_item", "frota_peca_reposicao").Value = value;
			}
		}
		#endregion

	}
}
