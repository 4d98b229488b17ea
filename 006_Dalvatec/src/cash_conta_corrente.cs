using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    	/// <summary>
    	/// Entity Framework entity mapped to the DalvatecModelo type cash_conta_corrente. Scalar setters
    	/// raise ReportPropertyChanging before and ReportPropertyChanged after storing, so the
    	/// ObjectContext records the old value and marks the property modified. Reordering or dropping
    	/// either call leaves change tracking out of step and the column may never be written on
    	/// SaveChanges.
    	/// </summary>
    	[EdmEntityType(NamespaceName="DalvatecModelo", Name="cash_conta_corrente")]
    	[Serializable]
    	[DataContract(IsReference=true)]
    	public class cash_conta_corrente : EntityObject
    	{
    		private int _codi_conta_corrente;

    		private short? _codi_banco_caixa;

    		private DateTime? _data_movimento;

    		private string _tipo_movimento;

    		private decimal? _valo_movimento;

    		private string _hist_movimento;

    		private string _nume_documento;

    		private string _nome_origem_favorecido;

    		private short? _codi_empresa;

    		private string _tipo_origem_favorecido;

    		private short? _codi_funcionario;

    		private string _tipo_conta_origem;

    		private int? _codi_conta_pagar_pagamento;

    		private int? _codi_conta_receber_recebimento;

    		private short? _codi_relacionamento;

    		private int? _codi_cheque;

    		private int? _codi_cheque_proprio;

    		private int? _codi_agrupamento_conta_receber_recebimento;

    		private decimal _valo_saldo;

    		private int _codi_conta_corrente_estorno;

    		private int _codi_conta_corrente_estornado;

    		private bool _stat_debita_ficha_funcionario;

    		private int? _codi_vale_haver;

    		private string _tipo_documento;

    		private short? _codi_fazenda;

    		private string _tipo_lancamento;

    		/// <summary>
    		/// Factory that sets only the non-nullable columns. Every nullable scalar and every
    		/// navigation property starts as null or empty and must be set by the caller before saving
    		/// if the row needs it. The two reversal ids and the employee flag have no default here, so
    		/// callers pass 0 and false explicitly when there is no reversal.
    		/// </summary>
    		public static cash_conta_corrente Createcash_conta_corrente(int codi_conta_corrente, decimal valo_saldo, int codi_conta_corrente_estorno, int codi_conta_corrente_estornado, bool stat_debita_ficha_funcionario)
    		{
    			return new cash_conta_corrente
    			{
    				codi_conta_corrente = codi_conta_corrente, 
    				valo_saldo = valo_saldo, 
    				codi_conta_corrente_estorno = codi_conta_corrente_estorno, 
    				codi_conta_corrente_estornado = codi_conta_corrente_estornado, 
    				stat_debita_ficha_funcionario = stat_debita_ficha_funcionario
    			};
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
    		public int codi_conta_corrente
    		{
    			get
    			{
    				return _codi_conta_corrente;
    			}
    			set
    			{
    				// Only the key setter skips unchanged values. Assigning the same key again
    				// therefore raises no change events, while every other property reports a change
    				// even when the value is identical, which still marks the entity modified.
    				if (_codi_conta_corrente != value)
    				{
    					ReportPropertyChanging("codi_conta_corrente");
    					// SetValidValue throws for a null on a non-nullable column; for this int key
    					// it only passes the value through. Changing the key of an entity already
    					// attached to a context is rejected by Entity Framework, so set it before
    					// attaching.
    					_codi_conta_corrente = StructuralObject.SetValidValue(value, "codi_conta_corrente");
    					ReportPropertyChanged("codi_conta_corrente");
    				}
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public short? codi_banco_caixa
    		{
    			get
    			{
    				return _codi_banco_caixa;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_banco_caixa");
    				// The foreign key scalar and the cash_banco_caixa navigation property describe the
    				// same link. Setting one while the other points elsewhere leaves them inconsistent
    				// until the context reconciles them, so change one side only.
    				_codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
    				ReportPropertyChanged("codi_banco_caixa");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public DateTime? data_movimento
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

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public string tipo_movimento
    		{
    			get
    			{
    				return _tipo_movimento;
    			}
    			set
    			{
    				ReportPropertyChanging("tipo_movimento");
    				// The true argument allows null for this string column; passing false would make
    				// SetValidValue throw on null. The same holds for every string property below.
    				_tipo_movimento = StructuralObject.SetValidValue(value, true, "tipo_movimento");
    				ReportPropertyChanged("tipo_movimento");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public decimal? valo_movimento
    		{
    			get
    			{
    				return _valo_movimento;
    			}
    			set
    			{
    				ReportPropertyChanging("valo_movimento");
    				// Nullable, so an entry with no amount is possible. Code summing amounts has to
    				// treat null explicitly, since decimal? arithmetic yields null rather than zero.
    				_valo_movimento = StructuralObject.SetValidValue(value, "valo_movimento");
    				ReportPropertyChanged("valo_movimento");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public string hist_movimento
    		{
    			get
    			{
    				return _hist_movimento;
    			}
    			set
    			{
    				ReportPropertyChanging("hist_movimento");
    				_hist_movimento = StructuralObject.SetValidValue(value, true, "hist_movimento");
    				ReportPropertyChanged("hist_movimento");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public string nume_documento
    		{
    			get
    			{
    				return _nume_documento;
    			}
    			set
    			{
    				ReportPropertyChanging("nume_documento");
    				_nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
    				ReportPropertyChanged("nume_documento");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public string nome_origem_favorecido
    		{
    			get
    			{
    				return _nome_origem_favorecido;
    			}
    			set
    			{
    				ReportPropertyChanging("nome_origem_favorecido");
    				_nome_origem_favorecido = StructuralObject.SetValidValue(value, true, "nome_origem_favorecido");
    				ReportPropertyChanged("nome_origem_favorecido");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public short? codi_empresa
    		{
    			get
    			{
    				return _codi_empresa;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_empresa");
    				_codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
    				ReportPropertyChanged("codi_empresa");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public string tipo_origem_favorecido
    		{
    			get
    			{
    				return _tipo_origem_favorecido;
    			}
    			set
    			{
    				ReportPropertyChanging("tipo_origem_favorecido");
    				_tipo_origem_favorecido = StructuralObject.SetValidValue(value, true, "tipo_origem_favorecido");
    				ReportPropertyChanged("tipo_origem_favorecido");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public short? codi_funcionario
    		{
    			get
    			{
    				return _codi_funcionario;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_funcionario");
    				_codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
    				ReportPropertyChanged("codi_funcionario");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public string tipo_conta_origem
    		{
    			get
    			{
    				return _tipo_conta_origem;
    			}
    			set
    			{
    				ReportPropertyChanging("tipo_conta_origem");
    				_tipo_conta_origem = StructuralObject.SetValidValue(value, true, "tipo_conta_origem");
    				ReportPropertyChanged("tipo_conta_origem");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public int? codi_conta_pagar_pagamento
    		{
    			get
    			{
    				return _codi_conta_pagar_pagamento;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_conta_pagar_pagamento");
    				_codi_conta_pagar_pagamento = StructuralObject.SetValidValue(value, "codi_conta_pagar_pagamento");
    				ReportPropertyChanged("codi_conta_pagar_pagamento");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public int? codi_conta_receber_recebimento
    		{
    			get
    			{
    				return _codi_conta_receber_recebimento;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_conta_receber_recebimento");
    				_codi_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_conta_receber_recebimento");
    				ReportPropertyChanged("codi_conta_receber_recebimento");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public short? codi_relacionamento
    		{
    			get
    			{
    				return _codi_relacionamento;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_relacionamento");
    				_codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
    				ReportPropertyChanged("codi_relacionamento");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public int? codi_cheque
    		{
    			get
    			{
    				return _codi_cheque;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_cheque");
    				_codi_cheque = StructuralObject.SetValidValue(value, "codi_cheque");
    				ReportPropertyChanged("codi_cheque");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public int? codi_cheque_proprio
    		{
    			get
    			{
    				return _codi_cheque_proprio;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_cheque_proprio");
    				_codi_cheque_proprio = StructuralObject.SetValidValue(value, "codi_cheque_proprio");
    				ReportPropertyChanged("codi_cheque_proprio");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public int? codi_agrupamento_conta_receber_recebimento
    		{
    			get
    			{
    				return _codi_agrupamento_conta_receber_recebimento;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_agrupamento_conta_receber_recebimento");
    				_codi_agrupamento_conta_receber_recebimento = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber_recebimento");
    				ReportPropertyChanged("codi_agrupamento_conta_receber_recebimento");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    		public decimal valo_saldo
    		{
    			get
    			{
    				return _valo_saldo;
    			}
    			set
    			{
    				ReportPropertyChanging("valo_saldo");
    				// Running balance after this entry. It is not nullable and the factory requires
    				// it, so a new row must carry a computed balance; this class never recomputes it
    				// from valo_movimento, so the caller keeps it in order with the entries before it.
    				_valo_saldo = StructuralObject.SetValidValue(value, "valo_saldo");
    				ReportPropertyChanged("valo_saldo");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    		public int codi_conta_corrente_estorno
    		{
    			get
    			{
    				return _codi_conta_corrente_estorno;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_conta_corrente_estorno");
    				// Id of the entry that reverses this one. Being non-nullable, an entry with no
    				// reversal stores 0 rather than null, so lookups for reversed entries must test
    				// for a non-zero id.
    				_codi_conta_corrente_estorno = StructuralObject.SetValidValue(value, "codi_conta_corrente_estorno");
    				ReportPropertyChanged("codi_conta_corrente_estorno");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    		public int codi_conta_corrente_estornado
    		{
    			get
    			{
    				return _codi_conta_corrente_estornado;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_conta_corrente_estornado");
    				// Id of the entry this one reverses, with the same 0-for-none rule as
    				// codi_conta_corrente_estorno. A reversal pair normally points at each other
    				// through these two fields.
    				_codi_conta_corrente_estornado = StructuralObject.SetValidValue(value, "codi_conta_corrente_estornado");
    				ReportPropertyChanged("codi_conta_corrente_estornado");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=false)]
    		public bool stat_debita_ficha_funcionario
    		{
    			get
    			{
    				return _stat_debita_ficha_funcionario;
    			}
    			set
    			{
    				ReportPropertyChanging("stat_debita_ficha_funcionario");
    				// Non-nullable flag; defaults to false when left unset after the factory call.
    				_stat_debita_ficha_funcionario = StructuralObject.SetValidValue(value, "stat_debita_ficha_funcionario");
    				ReportPropertyChanged("stat_debita_ficha_funcionario");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public int? codi_vale_haver
    		{
    			get
    			{
    				return _codi_vale_haver;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_vale_haver");
    				_codi_vale_haver = StructuralObject.SetValidValue(value, "codi_vale_haver");
    				ReportPropertyChanged("codi_vale_haver");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public string tipo_documento
    		{
    			get
    			{
    				return _tipo_documento;
    			}
    			set
    			{
    				ReportPropertyChanging("tipo_documento");
    				_tipo_documento = StructuralObject.SetValidValue(value, true, "tipo_documento");
    				ReportPropertyChanged("tipo_documento");
    			}
    		}

    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		[DataMember]
    		public short? codi_fazenda
    		{
    			get
    			{
    				return _codi_fazenda;
    			}
    			set
    			{
    				ReportPropertyChanging("codi_fazenda");
    				_codi_fazenda = StructuralObject.SetValidValue(value, "codi_fazenda");
    				ReportPropertyChanged("codi_fazenda");
    			}
    		}

    		[DataMember]
    		[EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
    		public string tipo_lancamento
    		{
    			get
    			{
    				return _tipo_lancamento;
    			}
    			set
    			{
    				ReportPropertyChanging("tipo_lancamento");
    				_tipo_lancamento = StructuralObject.SetValidValue(value, true, "tipo_lancamento");
    				ReportPropertyChanged("tipo_lancamento");
    			}
    		}

    		[XmlIgnore]
    		[DataMember]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_chequecash_conta_corrente", "cash_cheque_recebido")]
    		public cash_cheque_recebido cash_cheque_recebido
    		{
    			get
    			{
    				// Reading .Value does not load the related row on its own; without an Include, a
    				// prior Load on cash_cheque_recebidoReference or lazy loading it returns null even
    				// when codi_cheque is set.
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_cheque_recebido").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_cheque_recebido").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<cash_cheque_recebido> cash_cheque_recebidoReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_cheque_recebido");
    			}
    			set
    			{
    				// A null assignment is ignored rather than clearing the reference, so serializers
    				// that write null here cannot detach the relation. The same guard applies to every
    				// Reference and collection setter below.
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_recebido>("DalvatecModelo.cash_chequecash_conta_corrente", "cash_cheque_recebido", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[DataMember]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio")]
    		[SoapIgnore]
    		public cash_cheque_proprio cash_cheque_proprio
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<cash_cheque_proprio> cash_cheque_proprioReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_cheque_proprio>("DalvatecModelo.cash_cheque_propriocash_conta_corrente", "cash_cheque_proprio", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio")]
    		[DataMember]
    		public EntityCollection<cash_conta_corrente_rateio> cash_conta_corrente_rateio
    		{
    			get
    			{
    				// Cost split rows for this entry. The collection is owned by the
    				// RelationshipManager and is empty until loaded, so an empty result does not prove
    				// there are no splits in the database.
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente_rateio>("DalvatecModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio");
    			}
    			set
    			{
    				// InitializeRelatedCollection is meant for deserialization and rejects a
    				// collection already attached to another owner; normal code should add items to
    				// the returned collection instead of assigning a new one.
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente_rateio>("DalvatecModelo.cash_conta_correntecash_conta_corrente_rateio", "cash_conta_corrente_rateio", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[DataMember]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento")]
    		public cash_conta_pagar_pagamento cash_conta_pagar_pagamento
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento").Value = value;
    			}
    		}

    		[DataMember]
    		[Browsable(false)]
    		public EntityReference<cash_conta_pagar_pagamento> cash_conta_pagar_pagamentoReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar_pagamento>("DalvatecModelo.cash_conta_correntecash_conta_pagar_pagamento", "cash_conta_pagar_pagamento", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[DataMember]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento")]
    		public cash_conta_receber_recebimento cash_conta_receber_recebimento
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<cash_conta_receber_recebimento> cash_conta_receber_recebimentoReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_conta_receber_recebimento", "cash_conta_receber_recebimento", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente_transferencia")]
    		[DataMember]
    		public EntityCollection<cash_conta_corrente_transferencia> cash_transferencia_origem
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente_transferencia");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_corrente_transferenciacash_conta_corrente", "cash_conta_corrente_transferencia", value);
    				}
    			}
    		}

    		[XmlIgnore]
    		[DataMember]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_banco_caixa", "cash_banco_caixa")]
    		public cash_banco_caixa cash_banco_caixa
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("DalvatecModelo.cash_conta_correntecash_banco_caixa", "cash_banco_caixa").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("DalvatecModelo.cash_conta_correntecash_banco_caixa", "cash_banco_caixa").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<cash_banco_caixa> cash_banco_caixaReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_banco_caixa>("DalvatecModelo.cash_conta_correntecash_banco_caixa", "cash_banco_caixa");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_banco_caixa>("DalvatecModelo.cash_conta_correntecash_banco_caixa", "cash_banco_caixa", value);
    				}
    			}
    		}

    		/// <summary>
    		/// Navigation counterpart of codi_funcionario; the employee row is only present after it is
    		/// loaded or included.
    		/// </summary>
    		[XmlIgnore]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntegeral_funcionario", "geral_funcionario")]
    		[DataMember]
    		public geral_funcionario geral_funcionario
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_conta_correntegeral_funcionario", "geral_funcionario").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_conta_correntegeral_funcionario", "geral_funcionario").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<geral_funcionario> geral_funcionarioReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.cash_conta_correntegeral_funcionario", "geral_funcionario");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("DalvatecModelo.cash_conta_correntegeral_funcionario", "geral_funcionario", value);
    				}
    			}
    		}

    		[SoapIgnore]
    		[XmlIgnore]
    		[DataMember]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento")]
    		public cash_agrupamento_conta_receber_recebimento cash_agrupamento_conta_receber_recebimento
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento").Value = value;
    			}
    		}

    		[Browsable(false)]
    		[DataMember]
    		public EntityReference<cash_agrupamento_conta_receber_recebimento> cash_agrupamento_conta_receber_recebimentoReference
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_agrupamento_conta_receber_recebimento>("DalvatecModelo.cash_conta_correntecash_agrupamento_conta_receber_recebimento", "cash_agrupamento_conta_receber_recebimento", value);
    				}
    			}
    		}

    		/// <summary>
    		/// Payroll entries tied to this cash entry; one cash entry can carry several of them.
    		/// </summary>
    		[XmlIgnore]
    		[DataMember]
    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_folha_pagamento", "cash_folha_pagamento")]
    		public EntityCollection<cash_folha_pagamento> cash_folha_pagamento
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_folha_pagamento");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_conta_correntecash_folha_pagamento", "cash_folha_pagamento", value);
    				}
    			}
    		}

    		[SoapIgnore]
    		[EdmRelationshipNavigationProperty("DalvatecModelo", "cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente_transferencia")]
    		[DataMember]
    		[XmlIgnore]
    		public EntityCollection<cash_conta_corrente_transferencia> cash_transferencia_destino
    		{
    			get
    			{
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente_transferencia");
    			}
    			set
    			{
    				if (value != null)
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_conta_corrente_transferencia>("DalvatecModelo.cash_conta_correntecash_conta_corrente_transferencia", "cash_conta_corrente_transferencia", value);
    				}
    			}
    		}
    	}
}
