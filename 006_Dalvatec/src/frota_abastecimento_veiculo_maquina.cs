/*
 * Holds one frota_abastecimento_veiculo_maquina record as an Entity Framework EntityObject. It has
 * an Int32 key, nullable Int16 codes, a nullable Int32 code, a DateTime, two strings and five
 * nullable decimal columns. Createfrota_abastecimento_veiculo_maquina requires only the key, and
 * every other column starts null. Setters report each write through ReportPropertyChanging and
 * ReportPropertyChanged, and none reads another property, so quantities, readings and costs are
 * stored exactly as assigned with nothing derived here.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
	/// <summary>
	/// Binds the class to the frota_abastecimento_veiculo_maquina entity type in DalvatecModelo.
	/// IsReference=true preserves shared object references under DataContractSerializer.
	/// </summary>
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_abastecimento_veiculo_maquina")]
	[DataContractAttribute(IsReference=true)]
	public class frota_abastecimento_veiculo_maquina : EntityObject
	{
		/// <summary>
		/// Create a new frota_abastecimento_veiculo_maquina object.
		/// </summary>
		/// <param name="codi_abastecimento_veiculo_maquina">Initial value of the codi_abastecimento_veiculo_maquina property.</param>
		public static frota_abastecimento_veiculo_maquina Createfrota_abastecimento_veiculo_maquina(global::System.Int32 codi_abastecimento_veiculo_maquina)
		{
			// The key is the only non-nullable column, so it is the factory's only parameter. An
			// instance built this way has null for the pump, vehicle, date, quantities and costs.
			frota_abastecimento_veiculo_maquina frota_abastecimento_veiculo_maquina = new frota_abastecimento_veiculo_maquina();
			frota_abastecimento_veiculo_maquina.codi_abastecimento_veiculo_maquina = codi_abastecimento_veiculo_maquina;
			return frota_abastecimento_veiculo_maquina;
		}
		#region Primitive Properties
		
		private global::System.Int32 _codi_abastecimento_veiculo_maquina;
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_abastecimento_veiculo_maquina
		{
			get
			{
				return _codi_abastecimento_veiculo_maquina;
			}
			set
			{
				// The guard keeps a repeated assignment of the same key from raising
				// notifications. Entity Framework refuses a real key change once the entity is
				// tracked as Unchanged or Modified.
				if (_codi_abastecimento_veiculo_maquina != value)
				{
					ReportPropertyChanging("codi_abastecimento_veiculo_maquina");
					_codi_abastecimento_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_abastecimento_veiculo_maquina");
					ReportPropertyChanged("codi_abastecimento_veiculo_maquina");
				}
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_bomba_combustivel;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_bomba_combustivel
		{
			get
			{
				return _codi_bomba_combustivel;
			}
			set
			{
				ReportPropertyChanging("codi_bomba_combustivel");
				// Int16? code in the range -32768..32767, or null, with no lookup or existence
				// check in this setter.
				_codi_bomba_combustivel = StructuralObject.SetValidValue(value, "codi_bomba_combustivel");
				ReportPropertyChanged("codi_bomba_combustivel");
			}
		}

		private global::System.Nullable<global::System.Decimal> _qtde_registrador_bomba;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> qtde_registrador_bomba
		{
			get
			{
				return _qtde_registrador_bomba;
			}
			set
			{
				ReportPropertyChanging("qtde_registrador_bomba");
				// The reading is stored as a single value, and the entity keeps no earlier
				// reading. Nothing compares it with qtde_litros or hora_km_atual.
				_qtde_registrador_bomba = StructuralObject.SetValidValue(value, "qtde_registrador_bomba");
				ReportPropertyChanged("qtde_registrador_bomba");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_veiculo_maquina;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_veiculo_maquina
		{
			get
			{
				return _codi_veiculo_maquina;
			}
			set
			{
				ReportPropertyChanging("codi_veiculo_maquina");
				_codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
				ReportPropertyChanged("codi_veiculo_maquina");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_motorista_operador;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_motorista_operador
		{
			get
			{
				return _codi_motorista_operador;
			}
			set
			{
				ReportPropertyChanging("codi_motorista_operador");
				_codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
				ReportPropertyChanged("codi_motorista_operador");
			}
		}

		private global::System.Nullable<global::System.DateTime> _data_abastecimento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> data_abastecimento
		{
			get
			{
				return _data_abastecimento;
			}
			set
			{
				ReportPropertyChanging("data_abastecimento");
				_data_abastecimento = StructuralObject.SetValidValue(value, "data_abastecimento");
				ReportPropertyChanged("data_abastecimento");
			}
		}

		private global::System.String _nume_documento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String nume_documento
		{
			get
			{
				return _nume_documento;
			}
			set
			{
				ReportPropertyChanging("nume_documento");
				// The true argument lets nume_documento be null. Any text, including empty, is
				// accepted without a length check.
				_nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
				ReportPropertyChanged("nume_documento");
			}
		}

		private global::System.Nullable<global::System.Decimal> _qtde_litros;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> qtde_litros
		{
			get
			{
				return _qtde_litros;
			}
			set
			{
				ReportPropertyChanging("qtde_litros");
				// Decimal? with no sign or range check, so 0, negative or null litres are all
				// stored as given.
				_qtde_litros = StructuralObject.SetValidValue(value, "qtde_litros");
				ReportPropertyChanged("qtde_litros");
			}
		}

		private global::System.Nullable<global::System.Decimal> _hora_km_atual;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> hora_km_atual
		{
			get
			{
				return _hora_km_atual;
			}
			set
			{
				ReportPropertyChanging("hora_km_atual");
				_hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
				ReportPropertyChanged("hora_km_atual");
			}
		}

		private global::System.Nullable<global::System.Decimal> _cust_unitario;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> cust_unitario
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

		private global::System.Nullable<global::System.Decimal> _cust_total;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> cust_total
		{
			get
			{
				return _cust_total;
			}
			set
			{
				ReportPropertyChanging("cust_total");
				// No arithmetic links cust_total to qtde_litros or cust_unitario. With 40 litres
				// at 5.50, cust_total holds whatever was assigned, not necessarily 220.00.
				_cust_total = StructuralObject.SetValidValue(value, "cust_total");
				ReportPropertyChanged("cust_total");
			}
		}

		private global::System.String _obse_abastecimento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String obse_abastecimento
		{
			get
			{
				return _obse_abastecimento;
			}
			set
			{
				ReportPropertyChanging("obse_abastecimento");
				// Free text that accepts null, because the true argument matches IsNullable=true,
				// and no length limit is enforced here.
				_obse_abastecimento = StructuralObject.SetValidValue(value, true, "obse_abastecimento");
				ReportPropertyChanged("obse_abastecimento");
			}
		}

		private global::System.Nullable<global::System.Int32> _codi_aplicacao_aerea;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int32> codi_aplicacao_aerea
		{
			get
			{
				return _codi_aplicacao_aerea;
			}
			set
			{
				ReportPropertyChanging("codi_aplicacao_aerea");
				// Unlike the Int16 codes above, codi_aplicacao_aerea is Int32?. It holds values up
				// to 2147483647, and assigning it to an Int16 needs an explicit narrowing cast.
				_codi_aplicacao_aerea = StructuralObject.SetValidValue(value, "codi_aplicacao_aerea");
				ReportPropertyChanged("codi_aplicacao_aerea");
			}
		}
		
		#endregion
	
	
	
	}

}
