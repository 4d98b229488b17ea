/*
 * Holds one fiscal_venda_cartao record as an Entity Framework EntityObject with an Int32 key and
 * nullable Int16, string, DateTime and decimal columns. Callers build an instance with
 * Createfiscal_venda_cartao or new, then assign properties. Every setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged, so an attached context's change
 * tracker and any PropertyChanging/PropertyChanged listeners see the old value, then the new one.
 * No property reads or updates another, so every column is stored exactly as assigned.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
	/// <summary>
	/// Serializable allows binary serialization of the fields. EdmEntityType binds the class to the
	/// fiscal_venda_cartao entity type in the DalvatecModelo namespace. IsReference=true makes
	/// DataContractSerializer write object ids, so an instance reached twice in one graph is
	/// serialized once and comes back as one shared object.
	/// </summary>
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_venda_cartao")]
	[DataContractAttribute(IsReference=true)]
	public class fiscal_venda_cartao : EntityObject
	{
		/// <summary>
		/// Create a new fiscal_venda_cartao object.
		/// </summary>
		/// <param name="codi_venda_cartao">Initial value of the codi_venda_cartao property.</param>
		public static fiscal_venda_cartao Createfiscal_venda_cartao(global::System.Int32 codi_venda_cartao)
		{
			// Only the key is required because it is the one non-nullable column; every other
			// property stays null until it is assigned. The new object is not attached to a
			// context yet, so setting the key records no change in any state manager.
			fiscal_venda_cartao fiscal_venda_cartao = new fiscal_venda_cartao();
			fiscal_venda_cartao.codi_venda_cartao = codi_venda_cartao;
			return fiscal_venda_cartao;
		}
		#region Primitive Properties
		
		private global::System.Int32 _codi_venda_cartao;
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_venda_cartao
		{
			get
			{
				return _codi_venda_cartao;
			}
			set
			{
				// The equality guard skips both notifications when the current key is assigned
				// again. Entity Framework rejects a change notification for a key property of an
				// entity it tracks as Unchanged or Modified, so the guard lets code reassign the
				// same key without tripping that check.
				if (_codi_venda_cartao != value)
				{
					ReportPropertyChanging("codi_venda_cartao");
					_codi_venda_cartao = StructuralObject.SetValidValue(value, "codi_venda_cartao");
					ReportPropertyChanged("codi_venda_cartao");
				}
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_empresa;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_empresa
		{
			get
			{
				return _codi_empresa;
			}
			set
			{
				// Unlike the key, non-key setters have no equality guard, so assigning
				// codi_empresa its own value still raises both notifications.
				ReportPropertyChanging("codi_empresa");
				_codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
				ReportPropertyChanged("codi_empresa");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_bandeira_cartao;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_bandeira_cartao
		{
			get
			{
				return _codi_bandeira_cartao;
			}
			set
			{
				ReportPropertyChanging("codi_bandeira_cartao");
				_codi_bandeira_cartao = StructuralObject.SetValidValue(value, "codi_bandeira_cartao");
				ReportPropertyChanged("codi_bandeira_cartao");
			}
		}

		private global::System.String _tipo_movimento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.String tipo_movimento
		{
			get
			{
				return _tipo_movimento;
			}
			set
			{
				ReportPropertyChanging("tipo_movimento");
				// The true argument allows null, matching IsNullable=true. The string is stored as
				// given, with no trimming or length check in this setter.
				_tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
				ReportPropertyChanged("tipo_movimento");
			}
		}

		private global::System.Nullable<global::System.DateTime> _data_movimento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.DateTime> data_movimento
		{
			get
			{
				return _data_movimento;
			}
			set
			{
				ReportPropertyChanging("data_movimento");
				_data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
				ReportPropertyChanged("data_movimento");
			}
		}

		private global::System.Nullable<global::System.Decimal> _venda_credito;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> venda_credito
		{
			get
			{
				return _venda_credito;
			}
			set
			{
				ReportPropertyChanging("venda_credito");
				_venda_credito = StructuralObject.SetValidValue(value, "venda_credito");
				ReportPropertyChanged("venda_credito");
			}
		}

		private global::System.Nullable<global::System.Decimal> _venda_debito;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> venda_debito
		{
			get
			{
				return _venda_debito;
			}
			set
			{
				ReportPropertyChanging("venda_debito");
				_venda_debito = StructuralObject.SetValidValue(value, "venda_debito");
				ReportPropertyChanged("venda_debito");
			}
		}

		private global::System.Nullable<global::System.Decimal> _valo_total;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Decimal> valo_total
		{
			get
			{
				return _valo_total;
			}
			set
			{
				ReportPropertyChanging("valo_total");
				// valo_total is not derived from venda_credito and venda_debito. With 30.00 and
				// 20.00 set, valo_total still holds whatever was assigned, or null, not 50.00.
				_valo_total = StructuralObject.SetValidValue(value, "valo_total");
				ReportPropertyChanged("valo_total");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_banco_caixa
		{
			get
			{
				return _codi_banco_caixa;
			}
			set
			{
				ReportPropertyChanging("codi_banco_caixa");
				// Int16? holds -32768 to 32767, or null. A wider integer needs an explicit cast,
				// which wraps silently in an unchecked context.
				_codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
				ReportPropertyChanged("codi_banco_caixa");
			}
		}
		
		#endregion
	
	
	
	}

}
