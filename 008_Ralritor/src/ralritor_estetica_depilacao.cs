/*
 * Defines one Entity Framework entity whose properties each wrap a private field and pass every
 * assignment through the change-reporting pair inherited from EntityObject, so an object context
 * sees both the old and the new value. Data comes in through the static factory, which fills the
 * key and the non-nullable columns, or through the individual setters. The properties form a
 * header group (key, company, people codes, date, time, sale, product, quantities), then two
 * parallel groups of six values with the suffixes 1 and 2, then a note and a session number. The
 * only validation is StructuralObject.SetValidValue, which rejects null for strings marked
 * non-nullable.
 */
namespace Ralritor
{
    using System;
    using System.Runtime.Serialization;
    using System.Data.Objects.DataClasses;
    using System.Data.EntityClient;

    /// <summary>
    /// Entity-framework entity for one hair-removal session; it is mapped to the
    /// "ralritor_estetica_depilacao" type in RalritorModelo, so renaming the class or properties
    /// breaks that mapping unless the model changes too.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="ralritor_estetica_depilacao")]
    [DataContractAttribute(IsReference=true)]
    [Serializable()]
    public class ralritor_estetica_depilacao : EntityObject
    {
        /// <summary>
        /// EntityKeyProperty=true makes this the identity the context uses to find and attach the
        /// row. Because it is a plain int, a new instance starts with key 0 until one is assigned.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_estetica_depilacao
        {
            get
            {
                return _codi_estetica_depilacao;
            }
            set
            {
                // The equality guard means assigning the current key again does nothing. Only a
                // real change reaches ReportPropertyChanging, which refuses key changes on an
                // entity already tracked by a context, so a different key must be set before the
                // entity is attached.
                if (_codi_estetica_depilacao != value)
                {
                    // Changing must come before the assignment so the tracker can capture the
                    // original value, and Changed comes after it, once the field holds the new
                    // value.
                    ReportPropertyChanging("codi_estetica_depilacao");
                    _codi_estetica_depilacao = StructuralObject.SetValidValue(value, "codi_estetica_depilacao");
                    ReportPropertyChanged("codi_estetica_depilacao");
                }
            }
        }
        /// <summary>
        /// Backing field for the key. Nothing in the class writes it except the setter above, so
        /// every change passes the equality guard.
        /// </summary>
        private int _codi_estetica_depilacao;
    
        /// <summary>
        /// Nullable short, so it holds -32768 to 32767 or null. The factory does not take it, so it
        /// stays null until set.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                // Unlike the key, this setter reports a change even when the same value is
                // assigned again, so re-setting an unchanged value still goes through the tracker.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private Nullable<short> _codi_empresa;
    
        /// <summary>
        /// Follows the same nullable short pattern as codi_empresa and is likewise left null by the
        /// factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_relacionamento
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
        private Nullable<short> _codi_relacionamento;
    
        /// <summary>
        /// Also a nullable short that the factory leaves null. No code here checks it against
        /// codi_relacionamento or codi_empresa.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_funcionario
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
        private Nullable<short> _codi_funcionario;
    
        /// <summary>
        /// The date and the following time are separate nullable columns, so either can be null
        /// while the other is set. The factory sets neither.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_atendimento
        {
            get
            {
                return _data_atendimento;
            }
            set
            {
                ReportPropertyChanging("data_atendimento");
                _data_atendimento = StructuralObject.SetValidValue(value, "data_atendimento");
                ReportPropertyChanged("data_atendimento");
            }
        }
        private Nullable<global::System.DateTime> _data_atendimento;
    
        /// <summary>
        /// This is a TimeSpan, not a DateTime: a value such as 14:30 is held as 14 hours 30 minutes
        /// with no date part, and the date lives in data_atendimento.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.TimeSpan> hora_atendimento
        {
            get
            {
                return _hora_atendimento;
            }
            set
            {
                ReportPropertyChanging("hora_atendimento");
                _hora_atendimento = StructuralObject.SetValidValue(value, "hora_atendimento");
                ReportPropertyChanged("hora_atendimento");
            }
        }
        private Nullable<global::System.TimeSpan> _hora_atendimento;
    
        /// <summary>
        /// A nullable int, wider than the short codes above. It stays null unless assigned after
        /// construction.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_venda
        {
            get
            {
                return _codi_venda;
            }
            set
            {
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
            }
        }
        private Nullable<int> _codi_venda;
    
        /// <summary>
        /// Nullable int, with the same pattern as codi_venda. The class does not relate it to
        /// either quantity field below.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_produto
        {
            get
            {
                return _codi_produto;
            }
            set
            {
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
            }
        }
        private Nullable<int> _codi_produto;
    
        /// <summary>
        /// A non-nullable short, so it defaults to 0 with new and is required by the factory.
        /// Values above 32767 need an explicit cast, and (short)40000 in an unchecked context wraps
        /// to -25536.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short qtde_credito_produto
        {
            get
            {
                return _qtde_credito_produto;
            }
            set
            {
                ReportPropertyChanging("qtde_credito_produto");
                _qtde_credito_produto = StructuralObject.SetValidValue(value, "qtde_credito_produto");
                ReportPropertyChanged("qtde_credito_produto");
            }
        }
        private short _qtde_credito_produto;
    
        /// <summary>
        /// Same shape as qtde_credito_produto. The class has no check tying the two quantities
        /// together, so either can be set to any short value.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public short qtde_produto_usado
        {
            get
            {
                return _qtde_produto_usado;
            }
            set
            {
                ReportPropertyChanging("qtde_produto_usado");
                _qtde_produto_usado = StructuralObject.SetValidValue(value, "qtde_produto_usado");
                ReportPropertyChanged("qtde_produto_usado");
            }
        }
        private short _qtde_produto_usado;
    
        /// <summary>
        /// Passing true to SetValidValue allows null, which matches IsNullable=true, so an unset
        /// description simply stays null.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_regiao1
        {
            get
            {
                return _desc_regiao1;
            }
            set
            {
                ReportPropertyChanging("desc_regiao1");
                _desc_regiao1 = StructuralObject.SetValidValue(value, true, "desc_regiao1");
                ReportPropertyChanged("desc_regiao1");
            }
        }
        private string _desc_regiao1;
    
        /// <summary>
        /// Passing false makes SetValidValue throw when given null, so a null is rejected at
        /// assignment time rather than later at save time.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string modo_regiao1
        {
            get
            {
                return _modo_regiao1;
            }
            set
            {
                ReportPropertyChanging("modo_regiao1");
                _modo_regiao1 = StructuralObject.SetValidValue(value, false, "modo_regiao1");
                ReportPropertyChanged("modo_regiao1");
            }
        }
        private string _modo_regiao1;
    
        /// <summary>
        /// Same non-null rule as modo_regiao1. An instance built with new instead of the factory
        /// still holds null here until it is assigned, since the field starts unset.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string foto_regiao1
        {
            get
            {
                return _foto_regiao1;
            }
            set
            {
                ReportPropertyChanging("foto_regiao1");
                _foto_regiao1 = StructuralObject.SetValidValue(value, false, "foto_regiao1");
                ReportPropertyChanged("foto_regiao1");
            }
        }
        private string _foto_regiao1;
    
        /// <summary>
        /// An sbyte holds -128 to 127. For example, (sbyte)130 in an unchecked context wraps to
        /// -126, so values must stay within that range.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public sbyte freq_regiao1
        {
            get
            {
                return _freq_regiao1;
            }
            set
            {
                ReportPropertyChanging("freq_regiao1");
                _freq_regiao1 = StructuralObject.SetValidValue(value, "freq_regiao1");
                ReportPropertyChanged("freq_regiao1");
            }
        }
        private sbyte _freq_regiao1;
    
        /// <summary>
        /// A non-nullable decimal that defaults to 0m. The setter does no range or scale check of
        /// its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal velo_regiao1
        {
            get
            {
                return _velo_regiao1;
            }
            set
            {
                ReportPropertyChanging("velo_regiao1");
                _velo_regiao1 = StructuralObject.SetValidValue(value, "velo_regiao1");
                ReportPropertyChanged("velo_regiao1");
            }
        }
        private decimal _velo_regiao1;
    
        /// <summary>
        /// Another sbyte, with the same -128 to 127 limit as freq_regiao1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public sbyte puls_regiao1
        {
            get
            {
                return _puls_regiao1;
            }
            set
            {
                ReportPropertyChanging("puls_regiao1");
                _puls_regiao1 = StructuralObject.SetValidValue(value, "puls_regiao1");
                ReportPropertyChanged("puls_regiao1");
            }
        }
        private sbyte _puls_regiao1;
    
        /// <summary>
        /// This starts the second group, which mirrors the first one field for field: a nullable
        /// description, non-null mode and photo strings, then an sbyte, a decimal and an sbyte.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string desc_regiao2
        {
            get
            {
                return _desc_regiao2;
            }
            set
            {
                ReportPropertyChanging("desc_regiao2");
                _desc_regiao2 = StructuralObject.SetValidValue(value, true, "desc_regiao2");
                ReportPropertyChanged("desc_regiao2");
            }
        }
        private string _desc_regiao2;
    
        /// <summary>
        /// Null is rejected here exactly as in modo_regiao1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string modo_regiao2
        {
            get
            {
                return _modo_regiao2;
            }
            set
            {
                ReportPropertyChanging("modo_regiao2");
                _modo_regiao2 = StructuralObject.SetValidValue(value, false, "modo_regiao2");
                ReportPropertyChanged("modo_regiao2");
            }
        }
        private string _modo_regiao2;
    
        /// <summary>
        /// Non-null like foto_regiao1. The factory sets both photo strings, so a null argument for
        /// either one fails inside the factory.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public string foto_regiao2
        {
            get
            {
                return _foto_regiao2;
            }
            set
            {
                ReportPropertyChanging("foto_regiao2");
                _foto_regiao2 = StructuralObject.SetValidValue(value, false, "foto_regiao2");
                ReportPropertyChanged("foto_regiao2");
            }
        }
        private string _foto_regiao2;
    
        /// <summary>
        /// An sbyte limited to -128 to 127, like freq_regiao1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public sbyte freq_regiao2
        {
            get
            {
                return _freq_regiao2;
            }
            set
            {
                ReportPropertyChanging("freq_regiao2");
                _freq_regiao2 = StructuralObject.SetValidValue(value, "freq_regiao2");
                ReportPropertyChanged("freq_regiao2");
            }
        }
        private sbyte _freq_regiao2;
    
        /// <summary>
        /// A decimal defaulting to 0m, like velo_regiao1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public decimal velo_regiao2
        {
            get
            {
                return _velo_regiao2;
            }
            set
            {
                ReportPropertyChanging("velo_regiao2");
                _velo_regiao2 = StructuralObject.SetValidValue(value, "velo_regiao2");
                ReportPropertyChanged("velo_regiao2");
            }
        }
        private decimal _velo_regiao2;
    
        /// <summary>
        /// An sbyte limited to -128 to 127, like puls_regiao1.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public sbyte puls_regiao2
        {
            get
            {
                return _puls_regiao2;
            }
            set
            {
                ReportPropertyChanging("puls_regiao2");
                _puls_regiao2 = StructuralObject.SetValidValue(value, "puls_regiao2");
                ReportPropertyChanged("puls_regiao2");
            }
        }
        private sbyte _puls_regiao2;
    
        /// <summary>
        /// A nullable string; the true flag lets null through and the setter applies no length
        /// check.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_atendimento
        {
            get
            {
                return _obse_atendimento;
            }
            set
            {
                ReportPropertyChanging("obse_atendimento");
                _obse_atendimento = StructuralObject.SetValidValue(value, true, "obse_atendimento");
                ReportPropertyChanged("obse_atendimento");
            }
        }
        private string _obse_atendimento;
    
        /// <summary>
        /// A non-nullable sbyte, so values stop at 127. The factory requires it, and nothing in
        /// this class changes it on its own.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public sbyte nume_sessao
        {
            get
            {
                return _nume_sessao;
            }
            set
            {
                ReportPropertyChanging("nume_sessao");
                _nume_sessao = StructuralObject.SetValidValue(value, "nume_sessao");
                ReportPropertyChanged("nume_sessao");
            }
        }
        private sbyte _nume_sessao;

        /// <summary>
        /// Factory that sets the key and every non-nullable property; the mode and photo strings
        /// must not be null or the setters throw. The name says ralritor while the class says
        /// ralritor, so search for it under that name.
        /// </summary>
        public static ralritor_estetica_depilacao Createsupra_estetica_depilacao(int codi_estetica_depilacao, short qtde_credito_produto, short qtde_produto_usado, string modo_regiao1, string foto_regiao1, sbyte freq_regiao1, decimal velo_regiao1, sbyte puls_regiao1, string modo_regiao2, string foto_regiao2, sbyte freq_regiao2, decimal velo_regiao2, sbyte puls_regiao2, sbyte nume_sessao)
        {
            // Assignments run through the setters in parameter order. If foto_regiao2 is null, the
            // exception comes after all earlier fields are set, and the half-built instance is
            // never returned to the caller.
            ralritor_estetica_depilacao ralritor_estetica_depilacao = new ralritor_estetica_depilacao();
            // The key is set first. On this fresh instance the guard skips notification when the
            // argument is 0, because that is already the field's value.
            ralritor_estetica_depilacao.codi_estetica_depilacao = codi_estetica_depilacao;
            ralritor_estetica_depilacao.qtde_credito_produto = qtde_credito_produto;
            ralritor_estetica_depilacao.qtde_produto_usado = qtde_produto_usado;
            ralritor_estetica_depilacao.modo_regiao1 = modo_regiao1;
            ralritor_estetica_depilacao.foto_regiao1 = foto_regiao1;
            ralritor_estetica_depilacao.freq_regiao1 = freq_regiao1;
            ralritor_estetica_depilacao.velo_regiao1 = velo_regiao1;
            ralritor_estetica_depilacao.puls_regiao1 = puls_regiao1;
            ralritor_estetica_depilacao.modo_regiao2 = modo_regiao2;
            ralritor_estetica_depilacao.foto_regiao2 = foto_regiao2;
            ralritor_estetica_depilacao.freq_regiao2 = freq_regiao2;
            ralritor_estetica_depilacao.velo_regiao2 = velo_regiao2;
            ralritor_estetica_depilacao.puls_regiao2 = puls_regiao2;
            ralritor_estetica_depilacao.nume_sessao = nume_sessao;
            // The nullable properties, both desc strings and obse_atendimento are left null here;
            // callers set them afterwards if needed.
            return ralritor_estetica_depilacao;
        }
    }
}
