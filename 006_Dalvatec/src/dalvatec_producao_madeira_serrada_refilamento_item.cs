/*
 * Defines the Entity Framework entity for one item row. It holds an Int32 key, a nullable Int32
 * link to a dalvatec_producao_madeira_serrada_refilamento, nullable Int16 codes for a species
 * entity and a lumber entity, a piece count, nullable Decimal measurements, three non-nullable
 * Decimal secundaria values and a nullable expedida count. Each scalar setter runs the partial
 * Changing hook, ReportPropertyChanging, SetValidValue into the backing field,
 * ReportPropertyChanged and then the partial Changed hook, in that order. The parent navigation
 * uses the same relationship name as the parent's item collection, so linking an item from either
 * side shows on the other. Two more references reach dalvatec_madeira_serrada and
 * dalvatec_especie_madeira through the RelationshipManager.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Dalvatec
{
	[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_producao_madeira_serrada_refilamento_item")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class dalvatec_producao_madeira_serrada_refilamento_item : EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new dalvatec_producao_madeira_serrada_refilamento_item object.
		/// </summary>
		/// <param name="codi_producao_madeira_serrada_refilamento_item">Initial value of the codi_producao_madeira_serrada_refilamento_item property.</param>
		public static dalvatec_producao_madeira_serrada_refilamento_item Createsawer_producao_madeira_serrada_refilamento_item(global::System.Int32 codi_producao_madeira_serrada_refilamento_item)
		{
			// Only the key is assigned. The nullable properties start null, and
			// comp_peca_secundaria, larg_peca_secundaria and espe_peca_secundaria start at 0 and
			// stay there until a setter changes them.
			dalvatec_producao_madeira_serrada_refilamento_item dalvatec_producao_madeira_serrada_refilamento_item = new dalvatec_producao_madeira_serrada_refilamento_item();
			// This goes through the key setter, so hooks and notifications fire; passing 0 matches
			// the default and skips them entirely.
			dalvatec_producao_madeira_serrada_refilamento_item.codi_producao_madeira_serrada_refilamento_item = codi_producao_madeira_serrada_refilamento_item;
			return dalvatec_producao_madeira_serrada_refilamento_item;
		}
		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// Entity key with an equality guard: assigning 7 over a stored 7 is a no-op, while 7 over
		/// 0 runs the hooks and both notifications. No other setter in this class compares before
		/// writing.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_producao_madeira_serrada_refilamento_item
		{
			get
			{
				return _codi_producao_madeira_serrada_refilamento_item;
			}
			set
			{
				if (_codi_producao_madeira_serrada_refilamento_item != value)
				{
					// The hook runs before anything changes, so an implementation can throw to
					// reject the new key with the entity still intact.
					Oncodi_producao_madeira_serrada_refilamento_itemChanging(value);
					// Notifying before the write lets the tracker observe the old value; the
					// Changed call after the write completes the pair.
					ReportPropertyChanging("codi_producao_madeira_serrada_refilamento_item");
					_codi_producao_madeira_serrada_refilamento_item = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada_refilamento_item");
					ReportPropertyChanged("codi_producao_madeira_serrada_refilamento_item");
					Oncodi_producao_madeira_serrada_refilamento_itemChanged();
				}
			}
		}
		/// <summary>
		/// Writing this field directly would bypass ReportPropertyChanging and
		/// ReportPropertyChanged, so the change tracker would not be notified; assign through the
		/// property instead.
		/// </summary>
		private global::System.Int32 _codi_producao_madeira_serrada_refilamento_item;
		/// <summary>
		/// These are partial hooks. Without an implementation in another part of the class, the
		/// compiler drops the calls and their argument evaluation.
		/// </summary>
		partial void Oncodi_producao_madeira_serrada_refilamento_itemChanging(global::System.Int32 value);
		partial void Oncodi_producao_madeira_serrada_refilamento_itemChanged();
	
		/// <summary>
		/// Nullable foreign key to the parent run; it mirrors the
		/// dalvatec_producao_madeira_serrada_refilamento navigation, so a null here leaves the item
		/// unattached.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> codi_producao_madeira_serrada_refilamento
		{
			get
			{
				return _codi_producao_madeira_serrada_refilamento;
			}
			// Unlike the key, this setter does not compare, so reassigning the same parent id
			// still reports a change to the tracker and listeners.
			set
			{
				Oncodi_producao_madeira_serrada_refilamentoChanging(value);
				ReportPropertyChanging("codi_producao_madeira_serrada_refilamento");
				// For a Nullable Int32, SetValidValue passes both null and any number through
				// unchanged.
				_codi_producao_madeira_serrada_refilamento = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada_refilamento");
				ReportPropertyChanged("codi_producao_madeira_serrada_refilamento");
				Oncodi_producao_madeira_serrada_refilamentoChanged();
			}
		}
		private Nullable<global::System.Int32> _codi_producao_madeira_serrada_refilamento;
		partial void Oncodi_producao_madeira_serrada_refilamentoChanging(Nullable<global::System.Int32> value);
		partial void Oncodi_producao_madeira_serrada_refilamentoChanged();
	
		/// <summary>
		/// Int16 foreign key to the wood species, shared with the dalvatec_especie_madeira
		/// navigation below.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int16> codi_especie_madeira
		{
			get
			{
				return _codi_especie_madeira;
			}
			// Like the other foreign-key scalars, this setter stores the code without checking
			// that a matching dalvatec_especie_madeira entity exists.
			set
			{
				Oncodi_especie_madeiraChanging(value);
				ReportPropertyChanging("codi_especie_madeira");
				_codi_especie_madeira = StructuralObject.SetValidValue(value, "codi_especie_madeira");
				ReportPropertyChanged("codi_especie_madeira");
				Oncodi_especie_madeiraChanged();
			}
		}
		private Nullable<global::System.Int16> _codi_especie_madeira;
		partial void Oncodi_especie_madeiraChanging(Nullable<global::System.Int16> value);
		partial void Oncodi_especie_madeiraChanged();
	
		/// <summary>
		/// Int16 foreign key to the lumber type, shared with the dalvatec_madeira_serrada
		/// navigation below.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int16> codi_madeira_serrada
		{
			get
			{
				return _codi_madeira_serrada;
			}
			set
			{
				Oncodi_madeira_serradaChanging(value);
				ReportPropertyChanging("codi_madeira_serrada");
				_codi_madeira_serrada = StructuralObject.SetValidValue(value, "codi_madeira_serrada");
				ReportPropertyChanged("codi_madeira_serrada");
				Oncodi_madeira_serradaChanged();
			}
		}
		private Nullable<global::System.Int16> _codi_madeira_serrada;
		partial void Oncodi_madeira_serradaChanging(Nullable<global::System.Int16> value);
		partial void Oncodi_madeira_serradaChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> qtde_pecas
		{
			get
			{
				return _qtde_pecas;
			}
			// A nullable Int32 piece count; null stays distinct from 0, and the setter does not
			// reject negative values.
			set
			{
				Onqtde_pecasChanging(value);
				ReportPropertyChanging("qtde_pecas");
				_qtde_pecas = StructuralObject.SetValidValue(value, "qtde_pecas");
				ReportPropertyChanged("qtde_pecas");
				Onqtde_pecasChanged();
			}
		}
		private Nullable<global::System.Int32> _qtde_pecas;
		partial void Onqtde_pecasChanging(Nullable<global::System.Int32> value);
		partial void Onqtde_pecasChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> comp_peca_metro
		{
			get
			{
				return _comp_peca_metro;
			}
			// The measurement properties are independent nullable Decimals, stored as assigned
			// with no sign or range check and no cross-check between them.
			set
			{
				Oncomp_peca_metroChanging(value);
				ReportPropertyChanging("comp_peca_metro");
				_comp_peca_metro = StructuralObject.SetValidValue(value, "comp_peca_metro");
				ReportPropertyChanged("comp_peca_metro");
				Oncomp_peca_metroChanged();
			}
		}
		private Nullable<global::System.Decimal> _comp_peca_metro;
		partial void Oncomp_peca_metroChanging(Nullable<global::System.Decimal> value);
		partial void Oncomp_peca_metroChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> cabe_peca_metro
		{
			get
			{
				return _cabe_peca_metro;
			}
			set
			{
				Oncabe_peca_metroChanging(value);
				ReportPropertyChanging("cabe_peca_metro");
				_cabe_peca_metro = StructuralObject.SetValidValue(value, "cabe_peca_metro");
				ReportPropertyChanged("cabe_peca_metro");
				Oncabe_peca_metroChanged();
			}
		}
		private Nullable<global::System.Decimal> _cabe_peca_metro;
		partial void Oncabe_peca_metroChanging(Nullable<global::System.Decimal> value);
		partial void Oncabe_peca_metroChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> larg_peca_cm
		{
			get
			{
				return _larg_peca_cm;
			}
			set
			{
				Onlarg_peca_cmChanging(value);
				ReportPropertyChanging("larg_peca_cm");
				_larg_peca_cm = StructuralObject.SetValidValue(value, "larg_peca_cm");
				ReportPropertyChanged("larg_peca_cm");
				Onlarg_peca_cmChanged();
			}
		}
		private Nullable<global::System.Decimal> _larg_peca_cm;
		partial void Onlarg_peca_cmChanging(Nullable<global::System.Decimal> value);
		partial void Onlarg_peca_cmChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> espe_peca_cm
		{
			get
			{
				return _espe_peca_cm;
			}
			set
			{
				Onespe_peca_cmChanging(value);
				ReportPropertyChanging("espe_peca_cm");
				_espe_peca_cm = StructuralObject.SetValidValue(value, "espe_peca_cm");
				ReportPropertyChanged("espe_peca_cm");
				Onespe_peca_cmChanged();
			}
		}
		private Nullable<global::System.Decimal> _espe_peca_cm;
		partial void Onespe_peca_cmChanging(Nullable<global::System.Decimal> value);
		partial void Onespe_peca_cmChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> reba_peca_cm
		{
			get
			{
				return _reba_peca_cm;
			}
			set
			{
				Onreba_peca_cmChanging(value);
				ReportPropertyChanging("reba_peca_cm");
				_reba_peca_cm = StructuralObject.SetValidValue(value, "reba_peca_cm");
				ReportPropertyChanged("reba_peca_cm");
				Onreba_peca_cmChanged();
			}
		}
		private Nullable<global::System.Decimal> _reba_peca_cm;
		partial void Onreba_peca_cmChanging(Nullable<global::System.Decimal> value);
		partial void Onreba_peca_cmChanged();
	
		/// <summary>
		/// metr_cubico_total_peca is stored as assigned; nothing in this class computes it from the
		/// piece measurements, so it can disagree with them.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> metr_cubico_total_peca
		{
			get
			{
				return _metr_cubico_total_peca;
			}
			set
			{
				Onmetr_cubico_total_pecaChanging(value);
				ReportPropertyChanging("metr_cubico_total_peca");
				_metr_cubico_total_peca = StructuralObject.SetValidValue(value, "metr_cubico_total_peca");
				ReportPropertyChanged("metr_cubico_total_peca");
				Onmetr_cubico_total_pecaChanged();
			}
		}
		private Nullable<global::System.Decimal> _metr_cubico_total_peca;
		partial void Onmetr_cubico_total_pecaChanging(Nullable<global::System.Decimal> value);
		partial void Onmetr_cubico_total_pecaChanged();
		/// <summary>
		/// Nenhuma documentação de metadados disponível.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal comp_peca_secundaria
		{
			get
			{
				return _comp_peca_secundaria;
			}
			// No equality check, so every assignment, even of the current value, raises both
			// notifications.
			set
			{
				Oncomp_peca_secundariaChanging(value);
				ReportPropertyChanging("comp_peca_secundaria");
				// This uses the SetValidValue overload without a property name; for a Decimal the
				// value is returned unchanged.
				_comp_peca_secundaria = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("comp_peca_secundaria");
				Oncomp_peca_secundariaChanged();
			}
		}
		/// <summary>
		/// A non-nullable Decimal field: it is 0 after construction, and the factory does not set
		/// it.
		/// </summary>
		private global::System.Decimal _comp_peca_secundaria;
		partial void Oncomp_peca_secundariaChanging(global::System.Decimal value);
		partial void Oncomp_peca_secundariaChanged();
		/// <summary>
		/// Nenhuma documentação de metadados disponível.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal larg_peca_secundaria
		{
			get
			{
				return _larg_peca_secundaria;
			}
			set
			{
				Onlarg_peca_secundariaChanging(value);
				ReportPropertyChanging("larg_peca_secundaria");
				// Same pass-through as comp_peca_secundaria: the Decimal is stored unchanged and
				// is never null.
				_larg_peca_secundaria = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("larg_peca_secundaria");
				Onlarg_peca_secundariaChanged();
			}
		}
		/// <summary>
		/// Defaults to 0 until assigned, because the factory leaves it alone.
		/// </summary>
		private global::System.Decimal _larg_peca_secundaria;
		partial void Onlarg_peca_secundariaChanging(global::System.Decimal value);
		partial void Onlarg_peca_secundariaChanged();
		/// <summary>
		/// Nenhuma documentação de metadados disponível.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal espe_peca_secundaria
		{
			get
			{
				return _espe_peca_secundaria;
			}
			set
			{
				Onespe_peca_secundariaChanging(value);
				ReportPropertyChanging("espe_peca_secundaria");
				// The value is stored unchanged through the nameless SetValidValue overload.
				_espe_peca_secundaria = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("espe_peca_secundaria");
				Onespe_peca_secundariaChanged();
			}
		}
		/// <summary>
		/// Defaults to 0 until assigned, because the factory leaves it alone.
		/// </summary>
		private global::System.Decimal _espe_peca_secundaria;
		partial void Onespe_peca_secundariaChanging(global::System.Decimal value);
		partial void Onespe_peca_secundariaChanged();
		/// <summary>
		/// Nenhuma documentação de metadados disponível.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int32> qtde_pecas_expedida
		{
			get
			{
				return _qtde_pecas_expedida;
			}
			set
			{
				Onqtde_pecas_expedidaChanging(value);
				ReportPropertyChanging("qtde_pecas_expedida");
				// For this nullable Int32, the nameless SetValidValue overload lets null through,
				// so null and 0 remain different states.
				_qtde_pecas_expedida = StructuralObject.SetValidValue(value);
				ReportPropertyChanged("qtde_pecas_expedida");
				Onqtde_pecas_expedidaChanged();
			}
		}
		private Nullable<global::System.Int32> _qtde_pecas_expedida;
		partial void Onqtde_pecas_expedidaChanging(Nullable<global::System.Int32> value);
		partial void Onqtde_pecas_expedidaChanged();
		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// The parent reference is left out of XML and SOAP output but kept for DataContract
		/// serialization, where IsReference=true preserves object identity across the parent/item
		/// cycle.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento")]
		public dalvatec_producao_madeira_serrada_refilamento dalvatec_producao_madeira_serrada_refilamento
		{
			get
			{
				// The relationship name matches the one used by the parent's item collection, so
				// this reference and that collection are two ends of one link.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_producao_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento").Value;
			}
			// Assigning a parent entity moves this item into that parent's item collection;
			// assigning null removes it from the current parent's collection.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_producao_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento").Value = value;
			}
		}
		/// <summary>
		/// Hidden from designers. This exposes the EntityReference so callers can Load the parent
		/// or read its EntityKey without the parent entity in memory.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<dalvatec_producao_madeira_serrada_refilamento> dalvatec_producao_madeira_serrada_refilamentoReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_producao_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento");
			}
			set
			{
				// A null reference is ignored; only a non-null reference is passed to
				// InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_producao_madeira_serrada_refilamento>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento", value);
				}
			}
		}
	
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_madeira_serradasawer_producao_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada")]
		public dalvatec_madeira_serrada dalvatec_madeira_serrada
		{
			get
			{
				// Returns the dalvatec_madeira_serrada currently held by the reference, which can
				// be null.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada").Value;
			}
			// Setting null clears this link, whereas the Reference property setter below ignores
			// null.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<dalvatec_madeira_serrada> dalvatec_madeira_serradaReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada");
			}
			set
			{
				// A null reference is ignored here, so it cannot be used to clear the link.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_madeira_serrada>("DalvatecModelo.dalvatec_madeira_serradasawer_producao_madeira_serrada_refilamento_item", "dalvatec_madeira_serrada", value);
				}
			}
		}
	
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_especie_madeirasawer_producao_madeira_serrada_refilamento_item", "dalvatec_especie_madeira")]
		public dalvatec_especie_madeira dalvatec_especie_madeira
		{
			get
			{
				// Returns the dalvatec_especie_madeira currently held by the reference, which can
				// be null.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_refilamento_item", "dalvatec_especie_madeira").Value;
			}
			// Setting null clears this link, whereas the Reference property setter below ignores
			// null.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_refilamento_item", "dalvatec_especie_madeira").Value = value;
			}
		}
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<dalvatec_especie_madeira> dalvatec_especie_madeiraReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_refilamento_item", "dalvatec_especie_madeira");
			}
			set
			{
				// A null reference is ignored here; only a non-null reference is handed to
				// InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_especie_madeira>("DalvatecModelo.dalvatec_especie_madeirasawer_producao_madeira_serrada_refilamento_item", "dalvatec_especie_madeira", value);
				}
			}
		}
		#endregion
	}
}
