/*
 * Holds one instalment of a sale as a change-tracked Entity Framework entity, mapped by the
 * EdmEntityType attribute to the ralritor_venda_parcela type in the RalritorModelo model. Each
 * scalar column is a private field behind a property whose setter runs the same steps in order:
 * the partial Changing hook, ReportPropertyChanging, the assignment through
 * StructuralObject.SetValidValue, ReportPropertyChanged and the partial Changed hook. Related rows
 * are reached through the RelationshipManager by association name and role, either as the entity
 * itself, as its EntityReference, or, for returns, as an EntityCollection. No scalar setter
 * touches a navigation property, and no navigation accessor writes a scalar field, so callers keep
 * the two sides in step themselves.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
	[Serializable()]
	[DataContract(IsReference=true)]
	[EdmEntityType(NamespaceName="RalritorModelo", Name="ralritor_venda_parcela")]
	public partial class ralritor_venda_parcela : EntityObject
	{
		/// <summary>
		/// Builds a detached instance with the three columns the model marks non-nullable, leaving
		/// every nullable column null and every relation empty. The values go through the public
		/// setters, so the hooks and change notifications run even though nothing attaches the
		/// object to a context here.
		/// </summary>
		public static ralritor_venda_parcela Createsupra_venda_parcela(int codi_venda_parcela, short codi_vendedor_representante, decimal valo_comissao)
		{
			ralritor_venda_parcela ralritor_venda_parcela = new ralritor_venda_parcela();
			// The key setter skips equal values and the field starts at 0. Passing 0 therefore
			// fires no key hook or notification, while any other value, such as 17, runs the full
			// setter sequence.
			ralritor_venda_parcela.codi_venda_parcela = codi_venda_parcela;
			ralritor_venda_parcela.codi_vendedor_representante = codi_vendedor_representante;
			ralritor_venda_parcela.valo_comissao = valo_comissao;
			return ralritor_venda_parcela;
		}

		/// <summary>
		/// Entity key of the instalment. It is the only scalar in this class whose setter compares
		/// the old and new values first.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
		public  int codi_venda_parcela
		{
			get
			{
				return this._codi_venda_parcela;
			}
			set
			{
				// Assigning the current value returns at once: no hook runs and no change is
				// reported, so the tracker records nothing. Every other setter in this class
				// reports a change even when the value is the same.
				if (this._codi_venda_parcela != value)
				{
					// The Changing hook receives the incoming value while the field still holds
					// the old one. An exception thrown there stops the assignment and both
					// notifications.
					this.Oncodi_venda_parcelaChanging(value);
					// This must come before the field is overwritten, because the change tracker
					// reads the current value at this point to keep it as the original.
					this.ReportPropertyChanging("codi_venda_parcela");
					// For a plain int, SetValidValue returns the value as given. The call keeps
					// every setter in the same shape.
					this._codi_venda_parcela = StructuralObject.SetValidValue(value, "codi_venda_parcela");
					// This marks the property modified and raises PropertyChanged. The Changed
					// hook that follows sees the stored value.
					this.ReportPropertyChanged("codi_venda_parcela");
					this.Oncodi_venda_parcelaChanged();
				}
			}
		}
		/// <summary>
		/// Writing this field directly skips every notification, so a tracked entity would not be
		/// seen as modified and the new key would go unreported.
		/// </summary>
		private  int _codi_venda_parcela;
		/// <summary>
		/// If no other part of this partial class implements these hooks, their calls have no
		/// effect. An implementation must return void and cannot carry an access modifier.
		/// </summary>
		partial void Oncodi_venda_parcelaChanging(int value);
		partial void Oncodi_venda_parcelaChanged();

		/// <summary>
		/// The foreign-key column for the sale. Nothing in this setter updates the ralritor_venda
		/// navigation property. Changing either one does not, within this class, change the other.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_venda
		{
			get
			{
				return this._codi_venda;
			}
			set
			{
				this.Oncodi_vendaChanging(value);
				this.ReportPropertyChanging("codi_venda");
				this._codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
				this.ReportPropertyChanged("codi_venda");
				this.Oncodi_vendaChanged();
			}
		}
		private  Nullable<int> _codi_venda;
		partial void Oncodi_vendaChanging(Nullable<int> value);
		partial void Oncodi_vendaChanged();

		/// <summary>
		/// Nullable short, so it holds -32768 to 32767 or null. A new instance starts with null.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<short> nume_parcela
		{
			get
			{
				return this._nume_parcela;
			}
			set
			{
				this.Onnume_parcelaChanging(value);
				this.ReportPropertyChanging("nume_parcela");
				this._nume_parcela = StructuralObject.SetValidValue(value, "nume_parcela");
				this.ReportPropertyChanged("nume_parcela");
				this.Onnume_parcelaChanged();
			}
		}
		private  Nullable<short> _nume_parcela;
		partial void Onnume_parcelaChanging(Nullable<short> value);
		partial void Onnume_parcelaChanged();

		/// <summary>
		/// Stored apart from the cash_conta_receber navigation property. Setting this number does
		/// not load or attach that entity.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_conta_receber
		{
			get
			{
				return this._codi_conta_receber;
			}
			set
			{
				this.Oncodi_conta_receberChanging(value);
				this.ReportPropertyChanging("codi_conta_receber");
				this._codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
				this.ReportPropertyChanged("codi_conta_receber");
				this.Oncodi_conta_receberChanged();
			}
		}
		private  Nullable<int> _codi_conta_receber;
		partial void Oncodi_conta_receberChanging(Nullable<int> value);
		partial void Oncodi_conta_receberChanged();

		/// <summary>
		/// Stored apart from the cash_cheque_recebido navigation property, which is resolved only
		/// through the RelationshipManager.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_cheque_recebido
		{
			get
			{
				return this._codi_cheque_recebido;
			}
			set
			{
				this.Oncodi_cheque_recebidoChanging(value);
				this.ReportPropertyChanging("codi_cheque_recebido");
				this._codi_cheque_recebido = StructuralObject.SetValidValue(value, "codi_cheque_recebido");
				this.ReportPropertyChanged("codi_cheque_recebido");
				this.Oncodi_cheque_recebidoChanged();
			}
		}
		private  Nullable<int> _codi_cheque_recebido;
		partial void Oncodi_cheque_recebidoChanging(Nullable<int> value);
		partial void Oncodi_cheque_recebidoChanged();

		/// <summary>
		/// No navigation property for this column exists in this class, so it is read and written
		/// only as a number.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<short> codi_cliente
		{
			get
			{
				return this._codi_cliente;
			}
			set
			{
				this.Oncodi_clienteChanging(value);
				this.ReportPropertyChanging("codi_cliente");
				this._codi_cliente = StructuralObject.SetValidValue(value, "codi_cliente");
				this.ReportPropertyChanged("codi_cliente");
				this.Oncodi_clienteChanged();
			}
		}
		private  Nullable<short> _codi_cliente;
		partial void Oncodi_clienteChanging(Nullable<short> value);
		partial void Oncodi_clienteChanged();

		/// <summary>
		/// Adding null to a decimal? gives null. For example, 10.50m + null yields null, so totals
		/// over instalments must decide how to treat a missing amount.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<decimal> valo_parcela
		{
			get
			{
				return this._valo_parcela;
			}
			set
			{
				this.Onvalo_parcelaChanging(value);
				this.ReportPropertyChanging("valo_parcela");
				this._valo_parcela = StructuralObject.SetValidValue(value, "valo_parcela");
				this.ReportPropertyChanged("valo_parcela");
				this.Onvalo_parcelaChanged();
			}
		}
		private  Nullable<decimal> _valo_parcela;
		partial void Onvalo_parcelaChanging(Nullable<decimal> value);
		partial void Onvalo_parcelaChanged();

		/// <summary>
		/// The setter stores the DateTime with whatever Kind the caller gave it; nothing here
		/// converts time zones.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<System.DateTime> data_vencimento
		{
			get
			{
				return this._data_vencimento;
			}
			set
			{
				this.Ondata_vencimentoChanging(value);
				this.ReportPropertyChanging("data_vencimento");
				this._data_vencimento = StructuralObject.SetValidValue(value, "data_vencimento");
				this.ReportPropertyChanged("data_vencimento");
				this.Ondata_vencimentoChanged();
			}
		}
		private  Nullable<System.DateTime> _data_vencimento;
		partial void Ondata_vencimentoChanging(Nullable<System.DateTime> value);
		partial void Ondata_vencimentoChanged();

		/// <summary>
		/// Nullable short with no matching navigation property in this class.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<short> nume_modalidade
		{
			get
			{
				return this._nume_modalidade;
			}
			set
			{
				this.Onnume_modalidadeChanging(value);
				this.ReportPropertyChanging("nume_modalidade");
				this._nume_modalidade = StructuralObject.SetValidValue(value, "nume_modalidade");
				this.ReportPropertyChanged("nume_modalidade");
				this.Onnume_modalidadeChanged();
			}
		}
		private  Nullable<short> _nume_modalidade;
		partial void Onnume_modalidadeChanging(Nullable<short> value);
		partial void Onnume_modalidadeChanged();

		/// <summary>
		/// Stored apart from the cash_conta_corrente navigation property further down.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_conta_corrente
		{
			get
			{
				return this._codi_conta_corrente;
			}
			set
			{
				this.Oncodi_conta_correnteChanging(value);
				this.ReportPropertyChanging("codi_conta_corrente");
				this._codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
				this.ReportPropertyChanged("codi_conta_corrente");
				this.Oncodi_conta_correnteChanged();
			}
		}
		private  Nullable<int> _codi_conta_corrente;
		partial void Oncodi_conta_correnteChanging(Nullable<int> value);
		partial void Oncodi_conta_correnteChanged();

		/// <summary>
		/// Stored apart from the cash_caixa_diario navigation property, whose association name
		/// lists the other entity first.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_caixa_diario
		{
			get
			{
				return this._codi_caixa_diario;
			}
			set
			{
				this.Oncodi_caixa_diarioChanging(value);
				this.ReportPropertyChanging("codi_caixa_diario");
				this._codi_caixa_diario = StructuralObject.SetValidValue(value, "codi_caixa_diario");
				this.ReportPropertyChanged("codi_caixa_diario");
				this.Oncodi_caixa_diarioChanged();
			}
		}
		private  Nullable<int> _codi_caixa_diario;
		partial void Oncodi_caixa_diarioChanging(Nullable<int> value);
		partial void Oncodi_caixa_diarioChanged();

		/// <summary>
		/// Scalar column for a single return. The navigation side, ralritor_devolucao_venda, is a
		/// collection, so this value and that collection are not one-to-one here.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_devolucao_venda
		{
			get
			{
				return this._codi_devolucao_venda;
			}
			set
			{
				this.Oncodi_devolucao_vendaChanging(value);
				this.ReportPropertyChanging("codi_devolucao_venda");
				this._codi_devolucao_venda = StructuralObject.SetValidValue(value, "codi_devolucao_venda");
				this.ReportPropertyChanged("codi_devolucao_venda");
				this.Oncodi_devolucao_vendaChanged();
			}
		}
		private  Nullable<int> _codi_devolucao_venda;
		partial void Oncodi_devolucao_vendaChanging(Nullable<int> value);
		partial void Oncodi_devolucao_vendaChanged();

		/// <summary>
		/// Stored apart from the cash_cartao_prepago navigation property at the end of the class.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<int> codi_cartao_prepago
		{
			get
			{
				return this._codi_cartao_prepago;
			}
			set
			{
				this.Oncodi_cartao_prepagoChanging(value);
				this.ReportPropertyChanging("codi_cartao_prepago");
				this._codi_cartao_prepago = StructuralObject.SetValidValue(value, "codi_cartao_prepago");
				this.ReportPropertyChanged("codi_cartao_prepago");
				this.Oncodi_cartao_prepagoChanged();
			}
		}
		private  Nullable<int> _codi_cartao_prepago;
		partial void Oncodi_cartao_prepagoChanging(Nullable<int> value);
		partial void Oncodi_cartao_prepagoChanged();

		/// <summary>
		/// No navigation property for this column exists in this class.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<short> codi_forma_pagamento
		{
			get
			{
				return this._codi_forma_pagamento;
			}
			set
			{
				this.Oncodi_forma_pagamentoChanging(value);
				this.ReportPropertyChanging("codi_forma_pagamento");
				this._codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
				this.ReportPropertyChanged("codi_forma_pagamento");
				this.Oncodi_forma_pagamentoChanged();
			}
		}
		private  Nullable<short> _codi_forma_pagamento;
		partial void Oncodi_forma_pagamentoChanging(Nullable<short> value);
		partial void Oncodi_forma_pagamentoChanged();

		/// <summary>
		/// The model marks this column non-nullable, so a new instance holds 0 until it is set. The
		/// factory method takes it as a parameter.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public  short codi_vendedor_representante
		{
			get
			{
				return this._codi_vendedor_representante;
			}
			set
			{
				this.Oncodi_vendedor_representanteChanging(value);
				this.ReportPropertyChanging("codi_vendedor_representante");
				this._codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
				this.ReportPropertyChanged("codi_vendedor_representante");
				this.Oncodi_vendedor_representanteChanged();
			}
		}
		private  short _codi_vendedor_representante;
		partial void Oncodi_vendedor_representanteChanging(short value);
		partial void Oncodi_vendedor_representanteChanged();

		/// <summary>
		/// A default instance holds 0m, which is also a valid commission, so an unset value cannot
		/// be told apart from a zero one by reading this property.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
		public  decimal valo_comissao
		{
			get
			{
				return this._valo_comissao;
			}
			set
			{
				this.Onvalo_comissaoChanging(value);
				this.ReportPropertyChanging("valo_comissao");
				this._valo_comissao = StructuralObject.SetValidValue(value, "valo_comissao");
				this.ReportPropertyChanged("valo_comissao");
				this.Onvalo_comissaoChanged();
			}
		}
		private  decimal _valo_comissao;
		partial void Onvalo_comissaoChanging(decimal value);
		partial void Onvalo_comissaoChanged();

		/// <summary>
		/// Nullable short with no matching navigation property in this class.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  Nullable<short> codi_instituicao_financeira
		{
			get
			{
				return this._codi_instituicao_financeira;
			}
			set
			{
				this.Oncodi_instituicao_financeiraChanging(value);
				this.ReportPropertyChanging("codi_instituicao_financeira");
				this._codi_instituicao_financeira = StructuralObject.SetValidValue(value, "codi_instituicao_financeira");
				this.ReportPropertyChanged("codi_instituicao_financeira");
				this.Oncodi_instituicao_financeiraChanged();
			}
		}
		private  Nullable<short> _codi_instituicao_financeira;
		partial void Oncodi_instituicao_financeiraChanging(Nullable<short> value);
		partial void Oncodi_instituicao_financeiraChanged();

		/// <summary>
		/// Strings use the SetValidValue overload that takes an isNullable flag instead of the
		/// value-type overload.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  string nume_autorizacao_meio_eletronico
		{
			get
			{
				return this._nume_autorizacao_meio_eletronico;
			}
			set
			{
				this.Onnume_autorizacao_meio_eletronicoChanging(value);
				this.ReportPropertyChanging("nume_autorizacao_meio_eletronico");
				// The true flag matches IsNullable=true on the attribute, so null is stored. With
				// false, a null would throw a ConstraintException before the field changed.
				this._nume_autorizacao_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_autorizacao_meio_eletronico");
				this.ReportPropertyChanged("nume_autorizacao_meio_eletronico");
				this.Onnume_autorizacao_meio_eletronicoChanged();
			}
		}
		private  string _nume_autorizacao_meio_eletronico;
		partial void Onnume_autorizacao_meio_eletronicoChanging(string value);
		partial void Onnume_autorizacao_meio_eletronicoChanged();

		/// <summary>
		/// Handled like the authorization number: a nullable string checked by the same
		/// SetValidValue overload.
		/// </summary>
		[DataMember()]
		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
		public  string nume_nsu_meio_eletronico
		{
			get
			{
				return this._nume_nsu_meio_eletronico;
			}
			set
			{
				this.Onnume_nsu_meio_eletronicoChanging(value);
				this.ReportPropertyChanging("nume_nsu_meio_eletronico");
				this._nume_nsu_meio_eletronico = StructuralObject.SetValidValue(value, true, "nume_nsu_meio_eletronico");
				this.ReportPropertyChanged("nume_nsu_meio_eletronico");
				this.Onnume_nsu_meio_eletronicoChanged();
			}
		}
		private  string _nume_nsu_meio_eletronico;
		partial void Onnume_nsu_meio_eletronicoChanging(string value);
		partial void Onnume_nsu_meio_eletronicoChanged();

		/// <summary>
		/// XmlIgnore and SoapIgnore keep related entities out of XML and SOAP serialization, while
		/// DataMember lets DataContract serialization carry them. IsReference=true on the class
		/// lets that serializer write shared and circular references without repeating objects.
		/// </summary>
		[DataMember()]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelasupra_venda", "ralritor_venda")]
		public ralritor_venda ralritor_venda
		{
			get
			{
				// The relationship name and role strings must match the association in the
				// RalritorModelo conceptual model exactly. A mismatch is only detected at run time.
				// Value is null when nothing is loaded or attached for this end.
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda").Value;
			}
			// Setting Value to null removes the relationship for this end. Setting an entity
			// replaces any previous one, since this end holds at most one.
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda").Value = value;
			}
		}
		/// <summary>
		/// Exposes the EntityReference itself, through which callers can call Load, check IsLoaded
		/// or read the EntityKey of the related sale. Browsable(false) hides it from designer
		/// property grids.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<ralritor_venda> ralritor_vendaReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<ralritor_venda>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda");
			}
			set
			{
				// A null value is ignored rather than clearing the reference.
				// InitializeRelatedReference is meant for wiring a reference that is not yet
				// attached, such as one created during deserialization. To detach the related
				// sale, set ralritor_venda to null instead.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<ralritor_venda>("RalritorModelo.ralritor_venda_parcelasupra_venda", "ralritor_venda", value);
				}
			}
		}

		/// <summary>
		/// Same reference pattern as ralritor_venda, with its own association name. The name and
		/// role strings must be identical in this getter and setter and in the reference property
		/// below.
		/// </summary>
		[DataMember()]
		[SoapIgnore]
		[XmlIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelacash_conta_receber", "cash_conta_receber")]
		public cash_conta_receber cash_conta_receber
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber").Value = value;
			}
		}
		/// <summary>
		/// Reference accessor for the receivable. A null assignment is ignored here as in
		/// ralritor_vendaReference.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_receber> cash_conta_receberReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber>("RalritorModelo.ralritor_venda_parcelacash_conta_receber", "cash_conta_receber", value);
				}
			}
		}

		/// <summary>
		/// Same reference pattern. Setting this property leaves codi_cheque_recebido unchanged, and
		/// the reverse is also true.
		/// </summary>
		[DataMember()]
		[SoapIgnore]
		[XmlIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelacash_cheque_recebido", "cash_cheque_recebido")]
		public cash_cheque_recebido cash_cheque_recebido
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "cash_cheque_recebido").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "cash_cheque_recebido").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "cash_cheque_recebido");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("RalritorModelo.ralritor_venda_parcelacash_cheque_recebido", "cash_cheque_recebido", value);
				}
			}
		}

		/// <summary>
		/// Same reference pattern. Assigning null through the setter removes the relationship to
		/// the account.
		/// </summary>
		[DataMember()]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelacash_conta_corrente", "cash_conta_corrente")]
		public cash_conta_corrente cash_conta_corrente
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_venda_parcelacash_conta_corrente", "cash_conta_corrente").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_venda_parcelacash_conta_corrente", "cash_conta_corrente").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<cash_conta_corrente> cash_conta_correnteReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_venda_parcelacash_conta_corrente", "cash_conta_corrente");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_corrente>("RalritorModelo.ralritor_venda_parcelacash_conta_corrente", "cash_conta_corrente", value);
				}
			}
		}

		/// <summary>
		/// The association name here starts with cash_caixa_diario rather than this entity. Only
		/// the exact string in the model matters, and it is repeated in the reference property
		/// below.
		/// </summary>
		[DataMember()]
		[SoapIgnore]
		[XmlIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "cash_caixa_diariosupra_venda_parcela", "cash_caixa_diario")]
		public cash_caixa_diario cash_caixa_diario
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_venda_parcela", "cash_caixa_diario").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_venda_parcela", "cash_caixa_diario").Value = value;
			}
		}
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<cash_caixa_diario> cash_caixa_diarioReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_venda_parcela", "cash_caixa_diario");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario>("RalritorModelo.cash_caixa_diariosupra_venda_parcela", "cash_caixa_diario", value);
				}
			}
		}

		/// <summary>
		/// This end is a collection, so the getter returns an EntityCollection rather than a single
		/// entity. It is not null on a new object, only empty until rows are added or loaded.
		/// </summary>
		[DataMember()]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelasupra_devolucao_venda", "ralritor_devolucao_venda")]
		public global::System.Data.Objects.DataClasses.EntityCollection<ralritor_devolucao_venda> ralritor_devolucao_venda
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_devolucao_venda>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_devolucao_venda");
			}
			set
			{
				// A null assignment is ignored, so the collection cannot be emptied this way; call
				// Clear on the returned collection instead. InitializeRelatedCollection wires in a
				// collection not yet owned by another entity.
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_devolucao_venda>("RalritorModelo.ralritor_venda_parcelasupra_devolucao_venda", "ralritor_devolucao_venda", value);
				}
			}
		}

		/// <summary>
		/// Same reference pattern, paired with the scalar codi_cartao_prepago column, which this
		/// property does not update.
		/// </summary>
		[DataMember()]
		[XmlIgnore]
		[SoapIgnore]
		[EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_venda_parcelacash_cartao_prepago", "cash_cartao_prepago")]
		public cash_cartao_prepago cash_cartao_prepago
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_venda_parcelacash_cartao_prepago", "cash_cartao_prepago").Value;
			}
			set
			{
				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_venda_parcelacash_cartao_prepago", "cash_cartao_prepago").Value = value;
			}
		}
		/// <summary>
		/// Reference accessor for the prepaid card. Load and IsLoaded are available through it, and
		/// a null assignment changes nothing.
		/// </summary>
		[DataMember()]
		[Browsable(false)]
		public global::System.Data.Objects.DataClasses.EntityReference<cash_cartao_prepago> cash_cartao_prepagoReference
		{
			get
			{
				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_venda_parcelacash_cartao_prepago", "cash_cartao_prepago");
			}
			set
			{
				if ((value != null))
				{
					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cartao_prepago>("RalritorModelo.ralritor_venda_parcelacash_cartao_prepago", "cash_cartao_prepago", value);
				}
			}
		}
	}
}
