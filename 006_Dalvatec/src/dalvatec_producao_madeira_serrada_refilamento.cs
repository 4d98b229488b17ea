/*
 * Defines an Entity Framework entity for one record. It holds an Int32 key, two nullable Int16
 * codes, three nullable Decimal totals, a nullable date and a nullable string. It links to a
 * collection of dalvatec_producao_madeira_serrada_refilamento_item entities and to one
 * dalvatec_patio_estoque_madeira_serrada. Every scalar setter follows the same order: the partial
 * Changing hook, ReportPropertyChanging, SetValidValue into the backing field,
 * ReportPropertyChanged, then the partial Changed hook, so the change tracker and PropertyChanged
 * listeners see each assignment. The navigation properties keep no fields of their own; they read
 * and write through the RelationshipManager, using relationship and role name strings that must
 * match the DalvatecModelo metadata.
 */
using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace Dalvatec
{
	[System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_producao_madeira_serrada_refilamento")]
	[Serializable()]
	[DataContractAttribute(IsReference=true)]
	public partial class dalvatec_producao_madeira_serrada_refilamento : EntityObject
	{
		#region Factory Method
	
		/// <summary>
		/// Create a new dalvatec_producao_madeira_serrada_refilamento object.
		/// </summary>
		/// <param name="codi_producao_madeira_serrada_refilamento">Initial value of the codi_producao_madeira_serrada_refilamento property.</param>
		public static dalvatec_producao_madeira_serrada_refilamento Createsawer_producao_madeira_serrada_refilamento(global::System.Int32 codi_producao_madeira_serrada_refilamento)
		{
			// Builds a detached instance with only the key assigned; every nullable scalar starts
			// null and no related entities are attached yet.
			dalvatec_producao_madeira_serrada_refilamento dalvatec_producao_madeira_serrada_refilamento = new dalvatec_producao_madeira_serrada_refilamento();
			// This goes through the key setter, so the hooks and notifications run here too; a key
			// of 0 equals the field's default, so the guard skips the whole sequence.
			dalvatec_producao_madeira_serrada_refilamento.codi_producao_madeira_serrada_refilamento = codi_producao_madeira_serrada_refilamento;
			return dalvatec_producao_madeira_serrada_refilamento;
		}
		#endregion
		#region Primitive Properties
	
		/// <summary>
		/// Entity key. The setter compares first, so assigning 12 over a stored 12 does nothing,
		/// while 12 over 0 runs the full notification sequence; the other setters in this class
		/// have no such check and report a change on every assignment.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_producao_madeira_serrada_refilamento
		{
			get
			{
				return _codi_producao_madeira_serrada_refilamento;
			}
			set
			{
				if (_codi_producao_madeira_serrada_refilamento != value)
				{
					// The Changing hook runs before the tracker is told, so an implementation that
					// throws leaves both the field and the tracker untouched.
					Oncodi_producao_madeira_serrada_refilamentoChanging(value);
					// ReportPropertyChanging must come before the field write so the tracker is
					// warned while the old value is still in place; the matching
					// ReportPropertyChanged follows the write.
					ReportPropertyChanging("codi_producao_madeira_serrada_refilamento");
					// For an Int32, SetValidValue returns the value as given; the name argument
					// only labels errors.
					_codi_producao_madeira_serrada_refilamento = StructuralObject.SetValidValue(value, "codi_producao_madeira_serrada_refilamento");
					ReportPropertyChanged("codi_producao_madeira_serrada_refilamento");
					Oncodi_producao_madeira_serrada_refilamentoChanged();
				}
			}
		}
		private global::System.Int32 _codi_producao_madeira_serrada_refilamento;
		/// <summary>
		/// These are partial hooks. If no other part of the class implements them, the compiler
		/// removes the declarations and every call, including evaluation of the argument.
		/// </summary>
		partial void Oncodi_producao_madeira_serrada_refilamentoChanging(global::System.Int32 value);
		partial void Oncodi_producao_madeira_serrada_refilamentoChanged();
	
		/// <summary>
		/// This is a plain stored nullable Int16 with no navigation counterpart in this class; null
		/// passes through SetValidValue unchanged.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int16> codi_empresa
		{
			get
			{
				return _codi_empresa;
			}
			set
			{
				Oncodi_empresaChanging(value);
				ReportPropertyChanging("codi_empresa");
				_codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
				ReportPropertyChanged("codi_empresa");
				Oncodi_empresaChanged();
			}
		}
		private Nullable<global::System.Int16> _codi_empresa;
		partial void Oncodi_empresaChanging(Nullable<global::System.Int16> value);
		partial void Oncodi_empresaChanged();
	
		/// <summary>
		/// Foreign key to the stock yard; it mirrors the dalvatec_patio_estoque_madeira_serrada
		/// navigation below, and both describe one relationship.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Int16> codi_patio_estoque_madeira_serrada
		{
			get
			{
				return _codi_patio_estoque_madeira_serrada;
			}
			set
			{
				Oncodi_patio_estoque_madeira_serradaChanging(value);
				ReportPropertyChanging("codi_patio_estoque_madeira_serrada");
				_codi_patio_estoque_madeira_serrada = StructuralObject.SetValidValue(value, "codi_patio_estoque_madeira_serrada");
				ReportPropertyChanged("codi_patio_estoque_madeira_serrada");
				Oncodi_patio_estoque_madeira_serradaChanged();
			}
		}
		private Nullable<global::System.Int16> _codi_patio_estoque_madeira_serrada;
		partial void Oncodi_patio_estoque_madeira_serradaChanging(Nullable<global::System.Int16> value);
		partial void Oncodi_patio_estoque_madeira_serradaChanged();
	
		/// <summary>
		/// The Decimal totals are stored exactly as assigned, and no setter in this class derives
		/// them from the item collection.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> metr_cubico_total
		{
			get
			{
				return _metr_cubico_total;
			}
			set
			{
				Onmetr_cubico_totalChanging(value);
				ReportPropertyChanging("metr_cubico_total");
				_metr_cubico_total = StructuralObject.SetValidValue(value, "metr_cubico_total");
				ReportPropertyChanged("metr_cubico_total");
				Onmetr_cubico_totalChanged();
			}
		}
		private Nullable<global::System.Decimal> _metr_cubico_total;
		partial void Onmetr_cubico_totalChanging(Nullable<global::System.Decimal> value);
		partial void Onmetr_cubico_totalChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> metr_linear_total
		{
			get
			{
				return _metr_linear_total;
			}
			set
			{
				Onmetr_linear_totalChanging(value);
				ReportPropertyChanging("metr_linear_total");
				_metr_linear_total = StructuralObject.SetValidValue(value, "metr_linear_total");
				ReportPropertyChanged("metr_linear_total");
				Onmetr_linear_totalChanged();
			}
		}
		private Nullable<global::System.Decimal> _metr_linear_total;
		partial void Onmetr_linear_totalChanging(Nullable<global::System.Decimal> value);
		partial void Onmetr_linear_totalChanged();
	
		/// <summary>
		/// qtde_pecas_total is a Decimal, while each item's qtde_pecas is a nullable Int32, so
		/// adding item counts into it widens them implicitly to Decimal.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.Decimal> qtde_pecas_total
		{
			get
			{
				return _qtde_pecas_total;
			}
			set
			{
				Onqtde_pecas_totalChanging(value);
				ReportPropertyChanging("qtde_pecas_total");
				_qtde_pecas_total = StructuralObject.SetValidValue(value, "qtde_pecas_total");
				ReportPropertyChanged("qtde_pecas_total");
				Onqtde_pecas_totalChanged();
			}
		}
		private Nullable<global::System.Decimal> _qtde_pecas_total;
		partial void Onqtde_pecas_totalChanging(Nullable<global::System.Decimal> value);
		partial void Onqtde_pecas_totalChanged();
	
		/// <summary>
		/// The DateTime is stored as given, Kind included; the setter applies no range or time-zone
		/// check.
		/// </summary>
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public Nullable<global::System.DateTime> data_producao_refilamento
		{
			get
			{
				return _data_producao_refilamento;
			}
			set
			{
				Ondata_producao_refilamentoChanging(value);
				ReportPropertyChanging("data_producao_refilamento");
				_data_producao_refilamento = StructuralObject.SetValidValue(value, "data_producao_refilamento");
				ReportPropertyChanged("data_producao_refilamento");
				Ondata_producao_refilamentoChanged();
			}
		}
		private Nullable<global::System.DateTime> _data_producao_refilamento;
		partial void Ondata_producao_refilamentoChanging(Nullable<global::System.DateTime> value);
		partial void Ondata_producao_refilamentoChanged();
	
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String obse_producao_refilamento
		{
			get
			{
				return _obse_producao_refilamento;
			}
			set
			{
				Onobse_producao_refilamentoChanging(value);
				ReportPropertyChanging("obse_producao_refilamento");
				// The true argument marks the string as nullable, so SetValidValue accepts and
				// stores null.
				_obse_producao_refilamento = StructuralObject.SetValidValue(value, true, "obse_producao_refilamento");
				ReportPropertyChanged("obse_producao_refilamento");
				Onobse_producao_refilamentoChanged();
			}
		}
		private global::System.String _obse_producao_refilamento;
		partial void Onobse_producao_refilamentoChanging(global::System.String value);
		partial void Onobse_producao_refilamentoChanged();
		#endregion
		#region Navigation Properties
	
		/// <summary>
		/// The collection is left out of XML and SOAP serialization but kept for DataContract
		/// serialization. IsReference=true on the class lets the parent/item cycle serialize as
		/// references instead of recursing without end.
		/// </summary>
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento_item")]
		public EntityCollection<dalvatec_producao_madeira_serrada_refilamento_item> dalvatec_producao_madeira_serrada_refilamento_item
		{
			get
			{
				// Returns the live EntityCollection held by the RelationshipManager. Because the
				// items' parent reference uses the same relationship name, adding or removing an
				// item here also changes that item's parent reference.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<dalvatec_producao_madeira_serrada_refilamento_item>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento_item");
			}
			set
			{
				// Null is ignored, so assigning null neither clears nor replaces the collection;
				// only a non-null value reaches InitializeRelatedCollection.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<dalvatec_producao_madeira_serrada_refilamento_item>("DalvatecModelo.dalvatec_producao_madeira_serrada_refilamentosawer_producao_madeira_serrada_refilamento_item", "dalvatec_producao_madeira_serrada_refilamento_item", value);
				}
			}
		}
	
		[XmlIgnoreAttribute()]
		[SoapIgnoreAttribute()]
		[DataMemberAttribute()]
		[EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada_refilamento", "dalvatec_patio_estoque_madeira_serrada")]
		public dalvatec_patio_estoque_madeira_serrada dalvatec_patio_estoque_madeira_serrada
		{
			get
			{
				// Returns whatever entity the EntityReference currently holds, which can be null.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada_refilamento", "dalvatec_patio_estoque_madeira_serrada").Value;
			}
			// Setting Value to null clears the relationship, unlike the Reference property setter
			// below, which ignores null.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada_refilamento", "dalvatec_patio_estoque_madeira_serrada").Value = value;
			}
		}
		/// <summary>
		/// Browsable(false) hides this wrapper from designer property grids; the wrapper gives
		/// access to EntityReference members such as Load and EntityKey.
		/// </summary>
		[BrowsableAttribute(false)]
		[DataMemberAttribute()]
		public EntityReference<dalvatec_patio_estoque_madeira_serrada> dalvatec_patio_estoque_madeira_serradaReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada_refilamento", "dalvatec_patio_estoque_madeira_serrada");
			}
			set
			{
				// A null reference is ignored; only a non-null one is handed to
				// InitializeRelatedReference.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<dalvatec_patio_estoque_madeira_serrada>("DalvatecModelo.dalvatec_patio_estoque_madeira_serradasawer_producao_madeira_serrada_refilamento", "dalvatec_patio_estoque_madeira_serrada", value);
				}
			}
		}
		#endregion
	}
}
