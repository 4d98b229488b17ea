/*
 * Holds one fiscal_venda_meio_pagamento record as an Entity Framework EntityObject. It splits
 * amounts across eight non-nullable decimal columns plus a non-nullable valo_total, alongside
 * nullable Int16 codes, a DateTime and a string. Createfiscal_venda_meio_pagamento requires the
 * key and all nine decimals and leaves the nullable columns null for the caller to fill. Each
 * setter wraps its write in ReportPropertyChanging and ReportPropertyChanged, so the change
 * tracker and property-change listeners see every assignment. The class does no arithmetic between
 * columns.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
	/// <summary>
	/// EdmEntityType ties the class to fiscal_venda_meio_pagamento in DalvatecModelo.
	/// IsReference=true keeps shared references intact through DataContractSerializer, and
	/// Serializable permits binary serialization.
	/// </summary>
	[Serializable()]
	[EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="fiscal_venda_meio_pagamento")]
	[DataContractAttribute(IsReference=true)]
	public class fiscal_venda_meio_pagamento : EntityObject
	{
		/// <summary>
		/// Create a new fiscal_venda_meio_pagamento object.
		/// </summary>
		/// <param name="codi_venda_meio_pagamento">Initial value of the codi_venda_meio_pagamento property.</param>
		/// <param name="venda_produto_dinheiro">Initial value of the venda_produto_dinheiro property.</param>
		/// <param name="venda_produto_cart_deb">Initial value of the venda_produto_cart_deb property.</param>
		/// <param name="venda_produto_cart_cred">Initial value of the venda_produto_cart_cred property.</param>
		/// <param name="venda_produto_cheq_comp">Initial value of the venda_produto_cheq_comp property.</param>
		/// <param name="venda_produto_boleto">Initial value of the venda_produto_boleto property.</param>
		/// <param name="venda_produto_cred_conta">Initial value of the venda_produto_cred_conta property.</param>
		/// <param name="venda_produto_pix">Initial value of the venda_produto_pix property.</param>
		/// <param name="venda_produto_intermediador">Initial value of the venda_produto_intermediador property.</param>
		/// <param name="valo_total">Initial value of the valo_total property.</param>
		public static fiscal_venda_meio_pagamento Createfiscal_venda_meio_pagamento(global::System.Int32 codi_venda_meio_pagamento, global::System.Decimal venda_produto_dinheiro, global::System.Decimal venda_produto_cart_deb, global::System.Decimal venda_produto_cart_cred, global::System.Decimal venda_produto_cheq_comp, global::System.Decimal venda_produto_boleto, global::System.Decimal venda_produto_cred_conta, global::System.Decimal venda_produto_pix, global::System.Decimal venda_produto_intermediador, global::System.Decimal valo_total)
		{
			// The factory takes exactly the columns that cannot be null, so every non-nullable
			// decimal is set explicitly. Building with new instead leaves those decimals, and
			// codi_venda_meio_pagamento, at 0.
			fiscal_venda_meio_pagamento fiscal_venda_meio_pagamento = new fiscal_venda_meio_pagamento();
			fiscal_venda_meio_pagamento.codi_venda_meio_pagamento = codi_venda_meio_pagamento;
			fiscal_venda_meio_pagamento.venda_produto_dinheiro = venda_produto_dinheiro;
			fiscal_venda_meio_pagamento.venda_produto_cart_deb = venda_produto_cart_deb;
			fiscal_venda_meio_pagamento.venda_produto_cart_cred = venda_produto_cart_cred;
			fiscal_venda_meio_pagamento.venda_produto_cheq_comp = venda_produto_cheq_comp;
			fiscal_venda_meio_pagamento.venda_produto_boleto = venda_produto_boleto;
			fiscal_venda_meio_pagamento.venda_produto_cred_conta = venda_produto_cred_conta;
			fiscal_venda_meio_pagamento.venda_produto_pix = venda_produto_pix;
			fiscal_venda_meio_pagamento.venda_produto_intermediador = venda_produto_intermediador;
			// valo_total arrives as its own argument rather than as a sum. Passing 100.00 for
			// venda_produto_dinheiro, 50.00 for venda_produto_pix, zeros elsewhere and 120.00 for
			// valo_total yields a record whose total is 120.00.
			fiscal_venda_meio_pagamento.valo_total = valo_total;
			return fiscal_venda_meio_pagamento;
		}
		#region Primitive Properties
		
		private global::System.Int32 _codi_venda_meio_pagamento;
		[EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Int32 codi_venda_meio_pagamento
		{
			get
			{
				return _codi_venda_meio_pagamento;
			}
			set
			{
				// Reassigning the current key is a no-op with no notifications. A different value
				// is reported, and Entity Framework accepts it only while the entity is Added or
				// not attached.
				if (_codi_venda_meio_pagamento != value)
				{
					ReportPropertyChanging("codi_venda_meio_pagamento");
					_codi_venda_meio_pagamento = StructuralObject.SetValidValue(value, "codi_venda_meio_pagamento");
					ReportPropertyChanged("codi_venda_meio_pagamento");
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
				// ReportPropertyChanging runs before the write and ReportPropertyChanged after it.
				// The tracker learns of changes only through these calls, so a direct write to
				// _codi_empresa bypasses change tracking.
				ReportPropertyChanging("codi_empresa");
				_codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
				ReportPropertyChanged("codi_empresa");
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
				// A null here means no date is stored. SetValidValue passes the value through
				// unchanged, including any time-of-day part.
				_data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
				ReportPropertyChanged("data_movimento");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_instituicao_financeira;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_instituicao_financeira
		{
			get
			{
				return _codi_instituicao_financeira;
			}
			set
			{
				ReportPropertyChanging("codi_instituicao_financeira");
				// codi_instituicao_financeira and codi_intermediador_venda are Int16? codes
				// limited to -32768..32767, or null. No check here ties codi_intermediador_venda
				// to venda_produto_intermediador.
				_codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
				ReportPropertyChanged("codi_instituicao_financeira");
			}
		}

		private global::System.Nullable<global::System.Int16> _codi_intermediador_venda;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
		[DataMemberAttribute()]
		public global::System.Nullable<global::System.Int16> codi_intermediador_venda
		{
			get
			{
				return _codi_intermediador_venda;
			}
			set
			{
				ReportPropertyChanging("codi_intermediador_venda");
				_codi_intermediador_venda = StructuralObject.SetValidValue(value, "codi_intermediador_venda");
				ReportPropertyChanged("codi_intermediador_venda");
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
				// The true argument permits null, matching IsNullable=true. Empty or untrimmed
				// text is stored as given.
				_tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
				ReportPropertyChanged("tipo_movimento");
			}
		}

		/// <summary>
		/// From here on the nine decimal columns are non-nullable (IsNullable=false). The field can
		/// never hold null, an unassigned one reads 0, and absence can only be expressed as 0.
		/// </summary>
		private global::System.Decimal _venda_produto_dinheiro;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_dinheiro
		{
			get
			{
				return _venda_produto_dinheiro;
			}
			set
			{
				ReportPropertyChanging("venda_produto_dinheiro");
				_venda_produto_dinheiro = StructuralObject.SetValidValue(value, "venda_produto_dinheiro");
				ReportPropertyChanged("venda_produto_dinheiro");
			}
		}

		private global::System.Decimal _venda_produto_cart_deb;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_cart_deb
		{
			get
			{
				return _venda_produto_cart_deb;
			}
			set
			{
				ReportPropertyChanging("venda_produto_cart_deb");
				// Each amount setter follows the same pattern and accepts any decimal. Nothing
				// here rejects a negative venda_produto_cart_deb.
				_venda_produto_cart_deb = StructuralObject.SetValidValue(value, "venda_produto_cart_deb");
				ReportPropertyChanged("venda_produto_cart_deb");
			}
		}

		private global::System.Decimal _venda_produto_cart_cred;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_cart_cred
		{
			get
			{
				return _venda_produto_cart_cred;
			}
			set
			{
				ReportPropertyChanging("venda_produto_cart_cred");
				_venda_produto_cart_cred = StructuralObject.SetValidValue(value, "venda_produto_cart_cred");
				ReportPropertyChanged("venda_produto_cart_cred");
			}
		}

		private global::System.Decimal _venda_produto_cheq_comp;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_cheq_comp
		{
			get
			{
				return _venda_produto_cheq_comp;
			}
			set
			{
				ReportPropertyChanging("venda_produto_cheq_comp");
				_venda_produto_cheq_comp = StructuralObject.SetValidValue(value, "venda_produto_cheq_comp");
				ReportPropertyChanged("venda_produto_cheq_comp");
			}
		}

		private global::System.Decimal _venda_produto_boleto;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_boleto
		{
			get
			{
				return _venda_produto_boleto;
			}
			set
			{
				ReportPropertyChanging("venda_produto_boleto");
				_venda_produto_boleto = StructuralObject.SetValidValue(value, "venda_produto_boleto");
				ReportPropertyChanged("venda_produto_boleto");
			}
		}

		private global::System.Decimal _venda_produto_cred_conta;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_cred_conta
		{
			get
			{
				return _venda_produto_cred_conta;
			}
			set
			{
				ReportPropertyChanging("venda_produto_cred_conta");
				_venda_produto_cred_conta = StructuralObject.SetValidValue(value, "venda_produto_cred_conta");
				ReportPropertyChanged("venda_produto_cred_conta");
			}
		}

		private global::System.Decimal _venda_produto_pix;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_pix
		{
			get
			{
				return _venda_produto_pix;
			}
			set
			{
				ReportPropertyChanging("venda_produto_pix");
				// Changing venda_produto_pix does not touch valo_total, which keeps its old value
				// until it is assigned too.
				_venda_produto_pix = StructuralObject.SetValidValue(value, "venda_produto_pix");
				ReportPropertyChanged("venda_produto_pix");
			}
		}

		private global::System.Decimal _venda_produto_intermediador;
		[EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
		[DataMemberAttribute()]
		public global::System.Decimal venda_produto_intermediador
		{
			get
			{
				return _venda_produto_intermediador;
			}
			set
			{
				ReportPropertyChanging("venda_produto_intermediador");
				// venda_produto_intermediador is stored as given, even when
				// codi_intermediador_venda is null.
				_venda_produto_intermediador = StructuralObject.SetValidValue(value, "venda_produto_intermediador");
				ReportPropertyChanged("venda_produto_intermediador");
			}
		}

		private global::System.Decimal _valo_total;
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
				// valo_total is a non-nullable decimal here, whereas fiscal_venda_cartao declares
				// it nullable. Copying that value into this property needs .Value or a default,
				// because the source may be null.
				_valo_total = StructuralObject.SetValidValue(value, "valo_total");
				ReportPropertyChanged("valo_total");
			}
		}
		
		#endregion
	
	
	
	}

}
