/*
 * Maps the FrotaModelo entity frota_pedido_compra_defensivo_fertilizante onto an Entity Framework
 * EntityObject. It holds an integer key, optional date, string and short values, and five required
 * decimal totals, and it links to a collection of frota_pedido_compra_defensivo_fertilizante_item
 * rows and to one geral_relacionamento. Every scalar setter calls the partial Changing hook, then
 * ReportPropertyChanging, then stores the value through SetValidValue, then calls
 * ReportPropertyChanged and the partial Changed hook, so the object context records each edit. The
 * item collection and the reference live in the RelationshipManager, not in fields, and are looked
 * up by relationship and role name on each access.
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
	[EdmEntityType(NamespaceName="FrotaModelo", Name="frota_pedido_compra_defensivo_fertilizante")]
	public partial class frota_pedido_compra_defensivo_fertilizante : EntityObject
	{
		/// <summary>
		/// Sets the key and the five decimal totals and leaves every nullable member null. The
		/// totals are stored as passed and are not checked against each other or against the items:
		/// Create(5, 100m, 10m, 95m, 15m, 12m) keeps valo_liquido at 95 whatever the other values
		/// are.
		/// </summary>
		public static frota_pedido_compra_defensivo_fertilizante Createfrota_pedido_compra_defensivo_fertilizante(int codi_pedido_compra_defensivo_fertilizante, decimal valo_total_produto, decimal valo_total_frete, decimal valo_liquido, decimal valo_total_desconto, decimal valo_total_icms)
		{
			frota_pedido_compra_defensivo_fertilizante frota_pedido_compra_defensivo_fertilizante = new frota_pedido_compra_defensivo_fertilizante();
			// The order of these assignments does not matter, since no setter reads another
			// property.
			frota_pedido_compra_defensivo_fertilizante.codi_pedido_compra_defensivo_fertilizante = codi_pedido_compra_defensivo_fertilizante;
			frota_pedido_compra_defensivo_fertilizante.valo_total_produto = valo_total_produto;
			frota_pedido_compra_defensivo_fertilizante.valo_total_frete = valo_total_frete;
			frota_pedido_compra_defensivo_fertilizante.valo_liquido = valo_liquido;
			frota_pedido_compra_defensivo_fertilizante.valo_total_desconto = valo_total_desconto;
			frota_pedido_compra_defensivo_fertilizante.valo_total_icms = valo_total_icms;
			return frota_pedido_compra_defensivo_fertilizante;
		}
		#region Propriedades Padrões
		/// <summary>
		/// Only this key setter compares with the stored value. Reassigning the same number, such
		/// as 0 on a new object, runs neither the partial hooks nor the change reports.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		[DataMember()]
		public int codi_pedido_compra_defensivo_fertilizante
		{
			get
			{
				return _codi_pedido_compra_defensivo_fertilizante;
			}
			set
			{
				if (_codi_pedido_compra_defensivo_fertilizante != value)
				{
					// The hook order lets an implementation in another part of this partial class
					// see the old value in Changing and the stored value in Changed. Hooks with no
					// body anywhere are dropped together with their arguments.
					Oncodi_pedido_compra_defensivo_fertilizanteChanging(value);
					ReportPropertyChanging("codi_pedido_compra_defensivo_fertilizante");
					_codi_pedido_compra_defensivo_fertilizante = StructuralObject.SetValidValue(value, "codi_pedido_compra_defensivo_fertilizante");
					ReportPropertyChanged("codi_pedido_compra_defensivo_fertilizante");
					Oncodi_pedido_compra_defensivo_fertilizanteChanged();
				}
			}
		}
		private int _codi_pedido_compra_defensivo_fertilizante;
    	partial void Oncodi_pedido_compra_defensivo_fertilizanteChanging(int value);
    	partial void Oncodi_pedido_compra_defensivo_fertilizanteChanged();
		
		/// <summary>
		/// Because this property is nullable, Create leaves it null, and readers must allow for
		/// HasValue being false.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.DateTime> data_pedido_compra
		{
			get
			{
				return _data_pedido_compra;
			}
			set
			{
				Ondata_pedido_compraChanging(value);
				ReportPropertyChanging("data_pedido_compra");
				_data_pedido_compra = StructuralObject.SetValidValue(value, "data_pedido_compra");
				ReportPropertyChanged("data_pedido_compra");
				Ondata_pedido_compraChanged();
			}
		}
		private Nullable<System.DateTime> _data_pedido_compra;
    	partial void Ondata_pedido_compraChanging(Nullable<System.DateTime> value);
    	partial void Ondata_pedido_compraChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string nume_documento
		{
			get
			{
				return _nume_documento;
			}
			set
			{
				Onnume_documentoChanging(value);
				ReportPropertyChanging("nume_documento");
				// The true argument tells SetValidValue that null is allowed, so a null string is
				// stored rather than rejected. This setter enforces no length or format.
				_nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
				ReportPropertyChanged("nume_documento");
				Onnume_documentoChanged();
			}
		}
		private string _nume_documento;
    	partial void Onnume_documentoChanging(string value);
    	partial void Onnume_documentoChanged();
		
		/// <summary>
		/// This short value is paired with geral_relacionamento below. Writing it does not touch
		/// that navigation property, and the navigation setters in this class do not write it.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<short> codi_relacionamento
		{
			get
			{
				return _codi_relacionamento;
			}
			set
			{
				Oncodi_relacionamentoChanging(value);
				ReportPropertyChanging("codi_relacionamento");
				_codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
				ReportPropertyChanged("codi_relacionamento");
				Oncodi_relacionamentoChanged();
			}
		}
		private Nullable<short> _codi_relacionamento;
    	partial void Oncodi_relacionamentoChanging(Nullable<short> value);
    	partial void Oncodi_relacionamentoChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string obse_pedido_compra
		{
			get
			{
				return _obse_pedido_compra;
			}
			set
			{
				Onobse_pedido_compraChanging(value);
				ReportPropertyChanging("obse_pedido_compra");
				_obse_pedido_compra = StructuralObject.SetValidValue(value, true, "obse_pedido_compra");
				ReportPropertyChanged("obse_pedido_compra");
				Onobse_pedido_compraChanged();
			}
		}
		private string _obse_pedido_compra;
    	partial void Onobse_pedido_compraChanging(string value);
    	partial void Onobse_pedido_compraChanged();
		
		/// <summary>
		/// Although IsNullable=false, the setter accepts any decimal, including zero and negatives.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_total_produto
		{
			get
			{
				return _valo_total_produto;
			}
			set
			{
				Onvalo_total_produtoChanging(value);
				ReportPropertyChanging("valo_total_produto");
				_valo_total_produto = StructuralObject.SetValidValue(value, "valo_total_produto");
				ReportPropertyChanged("valo_total_produto");
				Onvalo_total_produtoChanged();
			}
		}
		private decimal _valo_total_produto;
    	partial void Onvalo_total_produtoChanging(decimal value);
    	partial void Onvalo_total_produtoChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_total_frete
		{
			get
			{
				return _valo_total_frete;
			}
			set
			{
				Onvalo_total_freteChanging(value);
				ReportPropertyChanging("valo_total_frete");
				_valo_total_frete = StructuralObject.SetValidValue(value, "valo_total_frete");
				ReportPropertyChanged("valo_total_frete");
				Onvalo_total_freteChanged();
			}
		}
		private decimal _valo_total_frete;
    	partial void Onvalo_total_freteChanging(decimal value);
    	partial void Onvalo_total_freteChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_liquido
		{
			get
			{
				return _valo_liquido;
			}
			set
			{
				Onvalo_liquidoChanging(value);
				ReportPropertyChanging("valo_liquido");
				_valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
				ReportPropertyChanged("valo_liquido");
				Onvalo_liquidoChanged();
			}
		}
		private decimal _valo_liquido;
    	partial void Onvalo_liquidoChanging(decimal value);
    	partial void Onvalo_liquidoChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public string situ_pedido_compra
		{
			get
			{
				return _situ_pedido_compra;
			}
			set
			{
				Onsitu_pedido_compraChanging(value);
				ReportPropertyChanging("situ_pedido_compra");
				// Null is accepted here too, and any string is stored as given, so this setter
				// does not limit the value to a fixed set.
				_situ_pedido_compra = StructuralObject.SetValidValue(value, true, "situ_pedido_compra");
				ReportPropertyChanged("situ_pedido_compra");
				Onsitu_pedido_compraChanged();
			}
		}
		private string _situ_pedido_compra;
    	partial void Onsitu_pedido_compraChanging(string value);
    	partial void Onsitu_pedido_compraChanged();
		
		/// <summary>
		/// This date is independent of data_pedido_compra; nothing here requires one date to come
		/// before the other.
		/// </summary>
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		[DataMember()]
		public Nullable<System.DateTime> data_vencimento_pedido
		{
			get
			{
				return _data_vencimento_pedido;
			}
			set
			{
				Ondata_vencimento_pedidoChanging(value);
				ReportPropertyChanging("data_vencimento_pedido");
				_data_vencimento_pedido = StructuralObject.SetValidValue(value, "data_vencimento_pedido");
				ReportPropertyChanged("data_vencimento_pedido");
				Ondata_vencimento_pedidoChanged();
			}
		}
		private Nullable<System.DateTime> _data_vencimento_pedido;
    	partial void Ondata_vencimento_pedidoChanging(Nullable<System.DateTime> value);
    	partial void Ondata_vencimento_pedidoChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_total_desconto
		{
			get
			{
				return _valo_total_desconto;
			}
			set
			{
				Onvalo_total_descontoChanging(value);
				ReportPropertyChanging("valo_total_desconto");
				_valo_total_desconto = StructuralObject.SetValidValue(value, "valo_total_desconto");
				ReportPropertyChanged("valo_total_desconto");
				Onvalo_total_descontoChanged();
			}
		}
		private decimal _valo_total_desconto;
    	partial void Onvalo_total_descontoChanging(decimal value);
    	partial void Onvalo_total_descontoChanged();
		
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		[DataMember()]
		public decimal valo_total_icms
		{
			get
			{
				return _valo_total_icms;
			}
			set
			{
				Onvalo_total_icmsChanging(value);
				ReportPropertyChanging("valo_total_icms");
				_valo_total_icms = StructuralObject.SetValidValue(value, "valo_total_icms");
				ReportPropertyChanged("valo_total_icms");
				Onvalo_total_icmsChanged();
			}
		}
		private decimal _valo_total_icms;
    	partial void Onvalo_total_icmsChanging(decimal value);
    	partial void Onvalo_total_icmsChanged();
		#endregion

		#region Propriedades de Navegação
		/// <summary>
		/// Returns the EntityCollection of item rows for this order. Add and Remove on it change
		/// the tracked relationship. The item class names the same relationship from its side, and
		/// Entity Framework keeps both ends of a relationship consistent.
		/// </summary>
		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante_item")]
		public EntityCollection<frota_pedido_compra_defensivo_fertilizante_item> frota_pedido_compra_defensivo_fertilizante_item
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<frota_pedido_compra_defensivo_fertilizante_item>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante_item");
		    }
		    set
		    {
		        // A null collection is ignored. A non-null one goes to
		        // InitializeRelatedCollection, which data-contract deserialization can reach
		        // because the property carries DataMember.
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<frota_pedido_compra_defensivo_fertilizante_item>("FrotaModelo.frota_pedido_compra_defensivo_fertilizantefrota_pedido_compra_defensivo_fertilizante_item", "frota_pedido_compra_defensivo_fertilizante_item", value);
		        }
		    }
		}

		/// <summary>
		/// Exposes the EntityReference to geral_relacionamento itself, for members such as Load or
		/// EntityKey. It is hidden from property grids but included in data contracts.
		/// </summary>
		[DataMember()]
		[BrowsableAttribute(false)]
		public EntityReference<geral_relacionamento> geral_relacionamentoReference
		{
		    get
		    {
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento");
		    }
		    set
		    {
		        // Null is ignored and the existing reference is kept. Only a non-null
		        // EntityReference is attached, under the same relationship and role names as the
		        // getter.
		        if ((value != null))
		        {
		            ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento", value);
		        }
		    }
		}

		/// <summary>
		/// This property is excluded from XML and SOAP serialization but included in data
		/// contracts, where IsReference on the class keeps shared objects from being written twice.
		/// </summary>
		[XmlIgnore]  
		[SoapIgnore]
		[DataMember()]
		[EdmRelationshipNavigationProperty("FrotaModelo", "geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento")]
		public geral_relacionamento geral_relacionamento
		{
		    get
		    {
		        // Returns null when no geral_relacionamento is related.
		        return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento").Value;
			}
		    set
		    {
		        ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("FrotaModelo.geral_relacionamentofrota_pedido_compra_defensivo_fertilizante", "geral_relacionamento").Value = value;
			}
		}
		#endregion

	}
}
