using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    	/// <summary>
    	/// Class that represents the EntityType 'cash_boleto_cobranca'.
    	/// <summary>
    	[global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    	[global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_boleto_cobranca")]
    	[global::System.Serializable]
        public partial class cash_boleto_cobranca : EntityObject
    	{
		
    		#region Factory Method
		
    		/// <summary>
    		/// Create a new cash_boleto_cobranca entity instance.
    		/// </summary>
    		/// <param name="codi_boleto_cobranca">Keymember codi_boleto_cobranca of type Int32.</param>
    		/// <param name="codi_conta_receber">codi_conta_receber of type Int32.</param>
    		/// <param name="codi_agrupamento_conta_receber">codi_agrupamento_conta_receber of type Int32.</param>
    		/// <param name="valo_boleto">valo_boleto of type Decimal.</param>
    		/// <param name="valo_desconto">valo_desconto of type Decimal.</param>
    		/// <param name="valo_abatimento">valo_abatimento of type Decimal.</param>
    		/// <param name="valo_juros">valo_juros of type Decimal.</param>
    		/// <param name="valo_multa">valo_multa of type Decimal.</param>
    		/// <param name="valo_recebido">valo_recebido of type Decimal.</param>
    		/// <param name="valo_despesa_cobranca">valo_despesa_cobranca of type Decimal.</param>
    		public static cash_boleto_cobranca Createcash_boleto_cobranca(global::System.Int32 codi_boleto_cobranca, global::System.Int32 codi_conta_receber, global::System.Int32 codi_agrupamento_conta_receber, global::System.Decimal valo_boleto, global::System.Decimal valo_desconto, global::System.Decimal valo_abatimento, global::System.Decimal valo_juros, global::System.Decimal valo_multa, global::System.Decimal valo_recebido, global::System.Decimal valo_despesa_cobranca)
            {
                // The factory sets only the columns the model marks as non-nullable. Every nullable
                // column starts as null. The key is set here, before the instance is attached to any
                // context, because changing it afterwards is rejected.
                cash_boleto_cobranca cash_boleto_cobranca = new cash_boleto_cobranca();
                // Passing 0 is allowed. Whether 0 means a new row or an existing one depends on how
                // the key is generated in the store, which this class does not decide.
                cash_boleto_cobranca.codi_boleto_cobranca = codi_boleto_cobranca;
                cash_boleto_cobranca.codi_conta_receber = codi_conta_receber;
                cash_boleto_cobranca.codi_agrupamento_conta_receber = codi_agrupamento_conta_receber;
                // The decimal amounts have no range or sign check here. A negative discount or payment
                // is stored as given.
                cash_boleto_cobranca.valo_boleto = valo_boleto;
                cash_boleto_cobranca.valo_desconto = valo_desconto;
                cash_boleto_cobranca.valo_abatimento = valo_abatimento;
                cash_boleto_cobranca.valo_juros = valo_juros;
                cash_boleto_cobranca.valo_multa = valo_multa;
                cash_boleto_cobranca.valo_recebido = valo_recebido;
                // Unlike the setter, the factory never checks for an unchanged key value, because a
                // new instance cannot be tracked yet.
                cash_boleto_cobranca.valo_despesa_cobranca = valo_despesa_cobranca;
                return cash_boleto_cobranca;
            }
            #endregion

    		#region Primitive Properties
	
    		/// <summary>
    		/// There are no comments for codi_boleto_cobranca in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Int32 codi_boleto_cobranca
    		{
    			get
    			{
    				return _codi_boleto_cobranca;
    			}
    			set
    			{
    				// This is the only setter that compares before writing. Entity Framework rejects a
    				// change to a key property once the entity is tracked, so an equal value must not
    				// reach ReportPropertyChanging. Without this check, re-assigning the same id to an
    				// attached row would throw.
    				if (_codi_boleto_cobranca != value)
    				{
    					// This hook is called before the tracker is told of the change. An exception
    					// thrown from it leaves the old key in place.
    					Oncodi_boleto_cobrancaChanging(value);
            			// ReportPropertyChanging must run before the field is written so the change
            			// tracker can record the old key value. ReportPropertyChanged must run after
            			// it.
            			ReportPropertyChanging("codi_boleto_cobranca");
    					_codi_boleto_cobranca = StructuralObject.SetValidValue(value, "codi_boleto_cobranca");
    					ReportPropertyChanged("codi_boleto_cobranca");
    					Oncodi_boleto_cobrancaChanged();
    				}
    			}
    		}

    		private global::System.Int32 _codi_boleto_cobranca;
    		/// <summary>
    		/// Partial methods with no implementation are removed by the compiler, together with their
    		/// call sites. An implementation in another part of this class runs before the change is
    		/// reported.
    		/// </summary>
    		partial void Oncodi_boleto_cobrancaChanging(global::System.Int32 value);
    		/// <summary>
    		/// This hook runs after the new value is stored and the change has been reported.
    		/// </summary>
    		partial void Oncodi_boleto_cobrancaChanged();
	
    		/// <summary>
    		/// There are no comments for codi_banco_caixa in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Nullable<global::System.Int16> codi_banco_caixa
    		{
    			get
    			{
    				return _codi_banco_caixa;
    			}
    			set
    			{
    				// Nullable columns have no equal-value check, unlike the key. Assigning the
    				// current value still raises both change notifications and marks the property as
    				// modified.
    				Oncodi_banco_caixaChanging(value);
                    ReportPropertyChanging("codi_banco_caixa");
    				// For value types, SetValidValue has no null rule to enforce. Null is stored as
    				// null and written back to the column as NULL.
    				_codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
    				ReportPropertyChanged("codi_banco_caixa");
    				Oncodi_banco_caixaChanged();
    			}
    		}

    		private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
    		partial void Oncodi_banco_caixaChanging(global::System.Nullable<global::System.Int16> value);
    		partial void Oncodi_banco_caixaChanged();
	
    		/// <summary>
    		/// There are no comments for nume_boleto in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String nume_boleto
    		{
    			get
    			{
    				return _nume_boleto;
    			}
    			set
    			{
    				Onume_boletoChanging(value);
                    ReportPropertyChanging("nume_boleto");
    				// The true argument allows null. Clearing the slip number is valid, and there is
    				// no length check at this point.
    				_nume_boleto = StructuralObject.SetValidValue(value, true, "nume_boleto");
    				ReportPropertyChanged("nume_boleto");
    				Onume_boletoChanged();
    			}
    		}

    		private global::System.String _nume_boleto;
    		partial void Onume_boletoChanging(global::System.String value);
    		partial void Onume_boletoChanged();
	
    		/// <summary>
    		/// There are no comments for nosso_numero in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String nosso_numero
    		{
    			get
    			{
    				return _nosso_numero;
    			}
    			set
    			{
    				Onosso_numeroChanging(value);
                    ReportPropertyChanging("nosso_numero");
    				// Null is accepted here as well. Any length limit on the column is only enforced
    				// by the database when changes are saved.
    				_nosso_numero = StructuralObject.SetValidValue(value, true, "nosso_numero");
    				ReportPropertyChanged("nosso_numero");
    				Onosso_numeroChanged();
    			}
    		}

    		private global::System.String _nosso_numero;
    		partial void Onosso_numeroChanging(global::System.String value);
    		partial void Onosso_numeroChanged();

    		/// <summary>
    		/// There are no comments for data_emissao in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> data_emissao
    		{
    			get
    			{
    				return _data_emissao;
    			}
    			set
    			{
    				Ondata_emissaoChanging(value);
                    ReportPropertyChanging("data_emissao");
    				// A DateTime keeps whatever Kind it carries. This class does not convert between
    				// local time and UTC before the value is persisted.
    				_data_emissao = StructuralObject.SetValidValue(value, "data_emissao");
    				ReportPropertyChanged("data_emissao");
    				Ondata_emissaoChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _data_emissao;
    		partial void Ondata_emissaoChanging(Nullable<global::System.DateTime> value);
    		partial void Ondata_emissaoChanged();

    		/// <summary>
    		/// There are no comments for data_remessa in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> data_remessa
    		{
    			get
    			{
    				return _data_remessa;
    			}
    			set
    			{
    				Ondata_remessaChanging(value);
                    ReportPropertyChanging("data_remessa");
    				// The remittance date and nome_arquivo_remessa are independent properties. Nothing
    				// here keeps them set or cleared together.
    				_data_remessa = StructuralObject.SetValidValue(value, "data_remessa");
    				ReportPropertyChanged("data_remessa");
    				Ondata_remessaChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _data_remessa;
    		partial void Ondata_remessaChanging(Nullable<global::System.DateTime> value);
    		partial void Ondata_remessaChanged();
	
    		/// <summary>
    		/// There are no comments for nome_arquivo_remessa in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String nome_arquivo_remessa
    		{
    			get
    			{
    				return _nome_arquivo_remessa;
    			}
    			set
    			{
    				Onnome_arquivo_remessaChanging(value);
                    ReportPropertyChanging("nome_arquivo_remessa");
    				// Only the file name is stored, as a nullable string. No check is made that the
    				// file exists.
    				_nome_arquivo_remessa = StructuralObject.SetValidValue(value, true, "nome_arquivo_remessa");
    				ReportPropertyChanged("nome_arquivo_remessa");
    				Onnome_arquivo_remessaChanged();
    			}
    		}

    		private global::System.String _nome_arquivo_remessa;
    		partial void Onnome_arquivo_remessaChanging(global::System.String value);
    		partial void Onnome_arquivo_remessaChanged();
	
    		/// <summary>
    		/// There are no comments for codi_conta_receber in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Int32 codi_conta_receber
    		{
    			get
    			{
    				return _codi_conta_receber;
    			}
    			set
    			{
    				Oncodi_conta_receberChanging(value);
                    ReportPropertyChanging("codi_conta_receber");
    				// This column is non-nullable, so an unset row holds 0. Nothing here checks that
    				// the value refers to an existing receivable.
    				_codi_conta_receber = StructuralObject.SetValidValue(value, "codi_conta_receber");
    				ReportPropertyChanged("codi_conta_receber");
    				Oncodi_conta_receberChanged();
    			}
    		}

    		private global::System.Int32 _codi_conta_receber;
    		partial void Oncodi_conta_receberChanging(global::System.Int32 value);
    		partial void Oncodi_conta_receberChanged();
	
    		/// <summary>
    		/// There are no comments for codi_agrupamento_conta_receber in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Int32 codi_agrupamento_conta_receber
    		{
    			get
    			{
    				return _codi_agrupamento_conta_receber;
    			}
    			set
    			{
    				Oncodi_agrupamento_conta_receberChanging(value);
                    ReportPropertyChanging("codi_agrupamento_conta_receber");
    				// This column is also non-nullable and defaults to 0 when it is not set.
    				_codi_agrupamento_conta_receber = StructuralObject.SetValidValue(value, "codi_agrupamento_conta_receber");
    				ReportPropertyChanged("codi_agrupamento_conta_receber");
    				Oncodi_agrupamento_conta_receberChanged();
    			}
    		}

    		private global::System.Int32 _codi_agrupamento_conta_receber;
    		partial void Oncodi_agrupamento_conta_receberChanging(global::System.Int32 value);
    		partial void Oncodi_agrupamento_conta_receberChanged();
	
    		/// <summary>
    		/// There are no comments for codi_relacionamento in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Nullable<global::System.Int16> codi_relacionamento
    		{
    			get
    			{
    				return _codi_relacionamento;
    			}
    			set
    			{
    				Oncodi_relacionamentoChanging(value);
                    ReportPropertyChanging("codi_relacionamento");
    				// Int16 limits this code to -32768 through 32767. A larger value cannot be
    				// assigned without an explicit cast, and such a cast would wrap.
    				_codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
    				ReportPropertyChanged("codi_relacionamento");
    				Oncodi_relacionamentoChanged();
    			}
    		}

    		private global::System.Nullable<global::System.Int16> _codi_relacionamento;
    		partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
    		partial void Oncodi_relacionamentoChanged();
	
    		/// <summary>
    		/// There are no comments for valo_boleto in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_boleto
    		{
    			get
    			{
    				return _valo_boleto;
    			}
    			set
    			{
    				Onvalo_boletoChanging(value);
                    ReportPropertyChanging("valo_boleto");
    				// The slip amount is non-nullable, so a new instance holds 0 until it is set.
    				// Every assignment marks the column modified, even when the value is unchanged.
    				_valo_boleto = StructuralObject.SetValidValue(value, "valo_boleto");
    				ReportPropertyChanged("valo_boleto");
    				Onvalo_boletoChanged();
    			}
    		}

    		private global::System.Decimal _valo_boleto;
    		partial void Onvalo_boletoChanging(global::System.Decimal value);
    		partial void Onvalo_boletoChanged();
	
    		/// <summary>
    		/// There are no comments for situ_boleto in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String situ_boleto
    		{
    			get
    			{
    				return _situ_boleto;
    			}
    			set
    			{
    				Onsitu_boletoChanging(value);
                    ReportPropertyChanging("situ_boleto");
    				// Null is allowed. The status is free text, with no fixed set of values enforced
    				// by this class.
    				_situ_boleto = StructuralObject.SetValidValue(value, true, "situ_boleto");
    				ReportPropertyChanged("situ_boleto");
    				Onsitu_boletoChanged();
    			}
    		}

    		private global::System.String _situ_boleto;
    		partial void Onsitu_boletoChanging(global::System.String value);
    		partial void Onsitu_boletoChanged();
	
    		/// <summary>
    		/// There are no comments for info_adicional in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String info_adicional
    		{
    			get
    			{
    				return _info_adicional;
    			}
    			set
    			{
    				Oninfo_adicionalChanging(value);
                    ReportPropertyChanging("info_adicional");
    				_info_adicional = StructuralObject.SetValidValue(value, true, "info_adicional");
    				ReportPropertyChanged("info_adicional");
    				Oninfo_adicionalChanged();
    			}
    		}

    		private global::System.String _info_adicional;
    		partial void Oninfo_adicionalChanging(global::System.String value);
    		partial void Oninfo_adicionalChanged();
	
    		/// <summary>
    		/// There are no comments for stat_retorno in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String stat_retorno
    		{
    			get
    			{
    				return _stat_retorno;
    			}
    			set
    			{
    				Onstat_retornoChanging(value);
                    ReportPropertyChanging("stat_retorno");
    				// The return status is stored as given, and null clears it.
    				_stat_retorno = StructuralObject.SetValidValue(value, true, "stat_retorno");
    				ReportPropertyChanged("stat_retorno");
    				Onstat_retornoChanged();
    			}
    		}

    		private global::System.String _stat_retorno;
    		partial void Onstat_retornoChanging(global::System.String value);
    		partial void Onstat_retornoChanged();

    		/// <summary>
    		/// There are no comments for data_retorno in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> data_retorno
    		{
    			get
    			{
    				return _data_retorno;
    			}
    			set
    			{
    				Ondata_retornoChanging(value);
                    ReportPropertyChanging("data_retorno");
    				// The return date is independent of stat_retorno. Either one can be set without
    				// the other.
    				_data_retorno = StructuralObject.SetValidValue(value, "data_retorno");
    				ReportPropertyChanged("data_retorno");
    				Ondata_retornoChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _data_retorno;
    		partial void Ondata_retornoChanging(Nullable<global::System.DateTime> value);
    		partial void Ondata_retornoChanged();
	
    		/// <summary>
    		/// There are no comments for nome_arquivo_retorno in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String nome_arquivo_retorno
    		{
    			get
    			{
    				return _nome_arquivo_retorno;
    			}
    			set
    			{
    				Onnome_arquivo_retornoChanging(value);
                    ReportPropertyChanging("nome_arquivo_retorno");
    				// Null clears the return file name, and the value is not validated.
    				_nome_arquivo_retorno = StructuralObject.SetValidValue(value, true, "nome_arquivo_retorno");
    				ReportPropertyChanged("nome_arquivo_retorno");
    				Onnome_arquivo_retornoChanged();
    			}
    		}

    		private global::System.String _nome_arquivo_retorno;
    		partial void Onnome_arquivo_retornoChanging(global::System.String value);
    		partial void Onnome_arquivo_retornoChanged();
	
    		/// <summary>
    		/// There are no comments for valo_desconto in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_desconto
    		{
    			get
    			{
    				return _valo_desconto;
    			}
    			set
    			{
    				Onvalo_descontoChanging(value);
                    ReportPropertyChanging("valo_desconto");
    				// The discount has no relation enforced to valo_boleto. It can exceed the slip
    				// amount.
    				_valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
    				ReportPropertyChanged("valo_desconto");
    				Onvalo_descontoChanged();
    			}
    		}

    		private global::System.Decimal _valo_desconto;
    		partial void Onvalo_descontoChanging(global::System.Decimal value);
    		partial void Onvalo_descontoChanged();
	
    		/// <summary>
    		/// There are no comments for valo_abatimento in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_abatimento
    		{
    			get
    			{
    				return _valo_abatimento;
    			}
    			set
    			{
    				Onvalo_abatimentoChanging(value);
                    ReportPropertyChanging("valo_abatimento");
    				// valo_abatimento is stored independently of the other amounts. Nothing here
    				// recomputes a total.
    				_valo_abatimento = StructuralObject.SetValidValue(value, "valo_abatimento");
    				ReportPropertyChanged("valo_abatimento");
    				Onvalo_abatimentoChanged();
    			}
    		}

    		private global::System.Decimal _valo_abatimento;
    		partial void Onvalo_abatimentoChanging(global::System.Decimal value);
    		partial void Onvalo_abatimentoChanged();
	
    		/// <summary>
    		/// There are no comments for valo_juros in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_juros
    		{
    			get
    			{
    				return _valo_juros;
    			}
    			set
    			{
    				Onvalo_jurosChanging(value);
                    ReportPropertyChanging("valo_juros");
    				// The interest amount is non-nullable and defaults to 0.
    				_valo_juros = StructuralObject.SetValidValue(value, "valo_juros");
    				ReportPropertyChanged("valo_juros");
    				Onvalo_jurosChanged();
    			}
    		}

    		private global::System.Decimal _valo_juros;
    		partial void Onvalo_jurosChanging(global::System.Decimal value);
    		partial void Onvalo_jurosChanged();
	
    		/// <summary>
    		/// There are no comments for valo_multa in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_multa
    		{
    			get
    			{
    				return _valo_multa;
    			}
    			set
    			{
    				Onvalo_multaChanging(value);
                    ReportPropertyChanging("valo_multa");
    				// The fine amount is non-nullable and defaults to 0.
    				_valo_multa = StructuralObject.SetValidValue(value, "valo_multa");
    				ReportPropertyChanged("valo_multa");
    				Onvalo_multaChanged();
    			}
    		}

    		private global::System.Decimal _valo_multa;
    		partial void Onvalo_multaChanging(global::System.Decimal value);
    		partial void Onvalo_multaChanged();
	
    		/// <summary>
    		/// There are no comments for valo_recebido in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_recebido
    		{
    			get
    			{
    				return _valo_recebido;
    			}
    			set
    			{
    				Onvalo_recebidoChanging(value);
                    ReportPropertyChanging("valo_recebido");
    				// The received amount is not derived from the other amounts. For example, a slip
    				// of 100 with 10 discount can still hold any received value.
    				_valo_recebido = StructuralObject.SetValidValue(value, "valo_recebido");
    				ReportPropertyChanged("valo_recebido");
    				Onvalo_recebidoChanged();
    			}
    		}

    		private global::System.Decimal _valo_recebido;
    		partial void Onvalo_recebidoChanging(global::System.Decimal value);
    		partial void Onvalo_recebidoChanged();
	
    		/// <summary>
    		/// There are no comments for valo_despesa_cobranca in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Decimal valo_despesa_cobranca
    		{
    			get
    			{
    				return _valo_despesa_cobranca;
    			}
    			set
    			{
    				Onvalo_despesa_cobrancaChanging(value);
                    ReportPropertyChanging("valo_despesa_cobranca");
    				// The collection expense is non-nullable and defaults to 0.
    				_valo_despesa_cobranca = StructuralObject.SetValidValue(value, "valo_despesa_cobranca");
    				ReportPropertyChanged("valo_despesa_cobranca");
    				Onvalo_despesa_cobrancaChanged();
    			}
    		}

    		private global::System.Decimal _valo_despesa_cobranca;
    		partial void Onvalo_despesa_cobrancaChanging(global::System.Decimal value);
    		partial void Onvalo_despesa_cobrancaChanged();
	
    		/// <summary>
    		/// There are no comments for stat_motivo in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String stat_motivo
    		{
    			get
    			{
    				return _stat_motivo;
    			}
    			set
    			{
    				Onstat_motivoChanging(value);
                    ReportPropertyChanging("stat_motivo");
    				// The reason text accepts null, and no length is enforced here.
    				_stat_motivo = StructuralObject.SetValidValue(value, true, "stat_motivo");
    				ReportPropertyChanged("stat_motivo");
    				Onstat_motivoChanged();
    			}
    		}

    		private global::System.String _stat_motivo;
    		partial void Onstat_motivoChanging(global::System.String value);
    		partial void Onstat_motivoChanged();
	
    		/// <summary>
    		/// There are no comments for obse_retorno in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.String obse_retorno
    		{
    			get
    			{
    				return _obse_retorno;
    			}
    			set
    			{
    				Onobse_retornoChanging(value);
                    ReportPropertyChanging("obse_retorno");
    				// The observation accepts null and is stored verbatim.
    				_obse_retorno = StructuralObject.SetValidValue(value, true, "obse_retorno");
    				ReportPropertyChanged("obse_retorno");
    				Onobse_retornoChanged();
    			}
    		}

    		private global::System.String _obse_retorno;
    		partial void Onobse_retornoChanging(global::System.String value);
    		partial void Onobse_retornoChanged();

    		/// <summary>
    		/// There are no comments for hora_area_do_cliente in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_area_do_cliente
    		{
    			get
    			{
    				return _hora_area_do_cliente;
    			}
    			set
    			{
    				Onhora_area_do_clienteChanging(value);
                    ReportPropertyChanging("hora_area_do_cliente");
    				// Each delivery channel has its own timestamp. Null means no send has been
    				// recorded for that channel.
    				_hora_area_do_cliente = StructuralObject.SetValidValue(value, "hora_area_do_cliente");
    				ReportPropertyChanged("hora_area_do_cliente");
    				Onhora_area_do_clienteChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_area_do_cliente;
    		partial void Onhora_area_do_clienteChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_area_do_clienteChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_whats in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_whats
    		{
    			get
    			{
    				return _hora_enviado_whats;
    			}
    			set
    			{
    				Onhora_enviado_whatsChanging(value);
                    ReportPropertyChanging("hora_enviado_whats");
    				// Setting this timestamp does not affect the other send timestamps.
    				_hora_enviado_whats = StructuralObject.SetValidValue(value, "hora_enviado_whats");
    				ReportPropertyChanged("hora_enviado_whats");
    				Onhora_enviado_whatsChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_whats;
    		partial void Onhora_enviado_whatsChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_whatsChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_api_meta in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_api_meta
    		{
    			get
    			{
    				return _hora_enviado_api_meta;
    			}
    			set
    			{
    				Onhora_enviado_api_metaChanging(value);
                    ReportPropertyChanging("hora_enviado_api_meta");
    				// This is independent of hora_enviado_whats. Both can be set for the same slip.
    				_hora_enviado_api_meta = StructuralObject.SetValidValue(value, "hora_enviado_api_meta");
    				ReportPropertyChanged("hora_enviado_api_meta");
    				Onhora_enviado_api_metaChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_api_meta;
    		partial void Onhora_enviado_api_metaChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_api_metaChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_email in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_email
    		{
    			get
    			{
    				return _hora_enviado_email;
    			}
    			set
    			{
    				Onhora_enviado_emailChanging(value);
                    ReportPropertyChanging("hora_enviado_email");
    				// Null clears the recorded e-mail send time.
    				_hora_enviado_email = StructuralObject.SetValidValue(value, "hora_enviado_email");
    				ReportPropertyChanged("hora_enviado_email");
    				Onhora_enviado_emailChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_email;
    		partial void Onhora_enviado_emailChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_emailChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_nfse_whats in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_nfse_whats
    		{
    			get
    			{
    				return _hora_enviado_nfse_whats;
    			}
    			set
    			{
    				Onhora_enviado_nfse_whatsChanging(value);
                    ReportPropertyChanging("hora_enviado_nfse_whats");
    				// The nfse timestamps are separate from the slip send timestamps of the same
    				// channel.
    				_hora_enviado_nfse_whats = StructuralObject.SetValidValue(value, "hora_enviado_nfse_whats");
    				ReportPropertyChanged("hora_enviado_nfse_whats");
    				Onhora_enviado_nfse_whatsChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_nfse_whats;
    		partial void Onhora_enviado_nfse_whatsChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_nfse_whatsChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_nfse_api_meta in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_nfse_api_meta
    		{
    			get
    			{
    				return _hora_enviado_nfse_api_meta;
    			}
    			set
    			{
    				Onhora_enviado_nfse_api_metaChanging(value);
                    ReportPropertyChanging("hora_enviado_nfse_api_meta");
    				// This is independent of hora_enviado_nfse_whats.
    				_hora_enviado_nfse_api_meta = StructuralObject.SetValidValue(value, "hora_enviado_nfse_api_meta");
    				ReportPropertyChanged("hora_enviado_nfse_api_meta");
    				Onhora_enviado_nfse_api_metaChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_nfse_api_meta;
    		partial void Onhora_enviado_nfse_api_metaChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_nfse_api_metaChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_nfse_email in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_nfse_email
    		{
    			get
    			{
    				return _hora_enviado_nfse_email;
    			}
    			set
    			{
    				Onhora_enviado_nfse_emailChanging(value);
                    ReportPropertyChanging("hora_enviado_nfse_email");
    				// Null clears the recorded nfse e-mail send time.
    				_hora_enviado_nfse_email = StructuralObject.SetValidValue(value, "hora_enviado_nfse_email");
    				ReportPropertyChanged("hora_enviado_nfse_email");
    				Onhora_enviado_nfse_emailChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_nfse_email;
    		partial void Onhora_enviado_nfse_emailChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_nfse_emailChanged();

    		/// <summary>
    		/// There are no comments for hora_enviado_nfse_area_do_cliente in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public Nullable<global::System.DateTime> hora_enviado_nfse_area_do_cliente
    		{
    			get
    			{
    				return _hora_enviado_nfse_area_do_cliente;
    			}
    			set
    			{
    				Onhora_enviado_nfse_area_do_clienteChanging(value);
                    ReportPropertyChanging("hora_enviado_nfse_area_do_cliente");
    				// Null means no nfse delivery to the customer area has been recorded.
    				_hora_enviado_nfse_area_do_cliente = StructuralObject.SetValidValue(value, "hora_enviado_nfse_area_do_cliente");
    				ReportPropertyChanged("hora_enviado_nfse_area_do_cliente");
    				Onhora_enviado_nfse_area_do_clienteChanged();
    			}
    		}

    		private Nullable<global::System.DateTime> _hora_enviado_nfse_area_do_cliente;
    		partial void Onhora_enviado_nfse_area_do_clienteChanging(Nullable<global::System.DateTime> value);
    		partial void Onhora_enviado_nfse_area_do_clienteChanged();
	
    		/// <summary>
    		/// There are no comments for nume_nfse in the schema.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public global::System.Nullable<global::System.Int16> nume_nfse
    		{
    			get
    			{
    				return _nume_nfse;
    			}
    			set
    			{
    				Onnume_nfseChanging(value);
                    ReportPropertyChanging("nume_nfse");
    				// Int16 caps the invoice number at 32767. Larger numbers cannot be held in this
    				// property.
    				_nume_nfse = StructuralObject.SetValidValue(value, "nume_nfse");
    				ReportPropertyChanged("nume_nfse");
    				Onnume_nfseChanged();
    			}
    		}

    		private global::System.Nullable<global::System.Int16> _nume_nfse;
    		partial void Onnume_nfseChanging(global::System.Nullable<global::System.Int16> value);
    		partial void Onnume_nfseChanged();

    		#endregion

		
    		#region Navigation Properties
		
    		/// <summary>
    		/// No Metadata Documentation available.
    		/// <summary>
    		[global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_boleto_cobrancageral_relacionamento", "geral_relacionamento")]
    		[global::System.Xml.Serialization.XmlIgnore()]
    		[SoapIgnore()]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public geral_relacionamento geral_relacionamento
    		{
    			get
    			{
    				// Value is null both when no related row exists and when the reference has not
    				// been loaded. A caller that needs to tell these apart must check IsLoaded on
    				// geral_relacionamentoReference or call Load first.
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_boleto_cobrancageral_relacionamento", "geral_relacionamento").Value;
    			}
    			set
    			{
    				((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_boleto_cobrancageral_relacionamento", "geral_relacionamento").Value = value;
    			}
    		}
    		/// <summary>
    		/// No Metadata Documentation available.
    		/// <summary>
    		[global::System.ComponentModel.BrowsableAttribute(false)]
    		[global::System.Runtime.Serialization.DataMemberAttribute()]
    		public EntityReference<geral_relacionamento> geral_relacionamentoReference
    		{
    			get
    			{
    				// The relationship name and role here must match the names in the DalvatecModelo model
    				// exactly. A mismatch only fails at run time, when the property is first used.
    				return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>("DalvatecModelo.cash_boleto_cobrancageral_relacionamento", "geral_relacionamento");
    			}
    			set
    			{
    				// A null assignment is ignored and the existing reference stays in place. To
    				// detach the related row, set the geral_relacionamento property to null instead of
    				// this reference.
    				if ((value != null))
    				{
    					((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>("DalvatecModelo.cash_boleto_cobrancageral_relacionamento", "geral_relacionamento", value);
    				}
    			}
    		}

    		#endregion
    	}
}
