/*
 * Maps one ralritor_atend_medico row to an Entity Framework EntityObject with an int key, a set of
 * nullable codes, a date, a time, four decimal amounts, and two strings. The row also has five
 * relationships: item and parcela collections, plus single references to geral_relacionamento,
 * cash_forma_pagamento and cash_caixa_diario_controle. Scalar setters report each write to the
 * change tracker around the field assignment, and only the key setter skips equal values. Every
 * navigation property reads and writes through the RelationshipManager using one of the
 * relationship-name constants, so related objects are held by the framework and not in fields.
 * IsReference on the data contract lets the parent, item and parcela graph serialize with shared
 * references.
 */
using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor
{
    [Serializable]
    [EdmEntityType(NamespaceName = "RalritorModelo", Name = "ralritor_atend_medico")]
    [DataContract(IsReference = true)]
    public class ralritor_atend_medico : EntityObject {
        /// <summary>
        /// These five names must match the associations in the RalritorModelo model; each pair of
        /// navigation properties below depends on one of them.
        /// </summary>
        private const string ItemRelationship = "RalritorModelo.ralritor_atend_medicosupra_atend_medico_item";
        private const string RelacionamentoRelationship = "RalritorModelo.geral_relacionamentosupra_atend_medico";
        private const string FormaPagamentoRelationship = "RalritorModelo.ralritor_atend_medicocash_forma_pagamento";
        private const string ParcelaRelationship = "RalritorModelo.ralritor_atend_medicosupra_atend_medico_parcela";
        private const string CaixaRelationship = "RalritorModelo.cash_caixa_diario_controlesupra_atend_medico";

        /// <summary>
        /// Entity key; 0 until set, for example through the factory method.
        /// </summary>
        private int _codi_atend_medico;
        private Nullable<short> _codi_empresa;
        private Nullable<short> _codi_ponto_de_acesso;
        /// <summary>
        /// Kept as a plain scalar beside the cash_forma_pagamento navigation; this class does not
        /// copy one into the other.
        /// </summary>
        private Nullable<short> _codi_forma_pagamento;
        /// <summary>
        /// Date and time are stored in two separate nullable fields, and this class never combines
        /// them.
        /// </summary>
        private Nullable<System.DateTime> _data_atend_medico;
        private Nullable<System.TimeSpan> _hora_atend_medico;
        private Nullable<short> _codi_paciente;
        private Nullable<short> _codi_funcionario_vendedor;
        private Nullable<short> _codi_usuario_responsavel;
        /// <summary>
        /// The four amount fields are independent; none of their setters reads or updates another.
        /// </summary>
        private Nullable<decimal> _valo_bruto;
        private Nullable<decimal> _valo_liquido;
        private Nullable<decimal> _perc_desconto;
        private Nullable<decimal> _valo_desconto;
        private string _obse_atend_medico;
        /// <summary>
        /// Free string stored as given; this class applies no check against a fixed set of values.
        /// </summary>
        private string _situ_atend_medico;
        /// <summary>
        /// Scalar counterpart of the cash_caixa_diario_controle navigation, with no syncing between
        /// the two here.
        /// </summary>
        private Nullable<int> _codi_caixa_diario_controle;

        /// <summary>
        /// Creates an instance with only the key set; all other scalars start as null and both
        /// collections start empty.
        /// </summary>
        public static ralritor_atend_medico Createsupra_atend_medico(int codi_atend_medico)
        {
            return new ralritor_atend_medico { codi_atend_medico = codi_atend_medico };
        }

        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        [DataMember]
        public int codi_atend_medico
        {
            get { return _codi_atend_medico; }
            set
            {
                // An equal key value skips the write and both notifications; every other setter in
                // this class reports even an unchanged value.
                if (_codi_atend_medico != value)
                {
                    ReportPropertyChanging("codi_atend_medico");
                    _codi_atend_medico = StructuralObject.SetValidValue(value, "codi_atend_medico");
                    ReportPropertyChanged("codi_atend_medico");
                }
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_empresa
        {
            get { return _codi_empresa; }
            set
            {
                // Accepts any short value or null; SetValidValue only enforces nullability, which
                // is allowed here.
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_ponto_de_acesso
        {
            get { return _codi_ponto_de_acesso; }
            set
            {
                ReportPropertyChanging("codi_ponto_de_acesso");
                _codi_ponto_de_acesso = StructuralObject.SetValidValue(value, "codi_ponto_de_acesso");
                ReportPropertyChanged("codi_ponto_de_acesso");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_forma_pagamento
        {
            get { return _codi_forma_pagamento; }
            set
            {
                ReportPropertyChanging("codi_forma_pagamento");
                // Changing this code leaves the cash_forma_pagamento reference as it was, and
                // setting the reference leaves this code as it was.
                _codi_forma_pagamento = StructuralObject.SetValidValue(value, "codi_forma_pagamento");
                ReportPropertyChanged("codi_forma_pagamento");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<System.DateTime> data_atend_medico
        {
            get { return _data_atend_medico; }
            set
            {
                ReportPropertyChanging("data_atend_medico");
                // The full DateTime is kept, including any time part, separate from
                // hora_atend_medico.
                _data_atend_medico = StructuralObject.SetValidValue(value, "data_atend_medico");
                ReportPropertyChanged("data_atend_medico");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<System.TimeSpan> hora_atend_medico
        {
            get { return _hora_atend_medico; }
            set
            {
                ReportPropertyChanging("hora_atend_medico");
                // A TimeSpan is stored as given; this class does not limit it to under 24 hours.
                _hora_atend_medico = StructuralObject.SetValidValue(value, "hora_atend_medico");
                ReportPropertyChanged("hora_atend_medico");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_paciente
        {
            get { return _codi_paciente; }
            set
            {
                ReportPropertyChanging("codi_paciente");
                _codi_paciente = StructuralObject.SetValidValue(value, "codi_paciente");
                ReportPropertyChanged("codi_paciente");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_funcionario_vendedor
        {
            get { return _codi_funcionario_vendedor; }
            set
            {
                ReportPropertyChanging("codi_funcionario_vendedor");
                _codi_funcionario_vendedor = StructuralObject.SetValidValue(value, "codi_funcionario_vendedor");
                ReportPropertyChanged("codi_funcionario_vendedor");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<short> codi_usuario_responsavel
        {
            get { return _codi_usuario_responsavel; }
            set
            {
                ReportPropertyChanging("codi_usuario_responsavel");
                _codi_usuario_responsavel = StructuralObject.SetValidValue(value, "codi_usuario_responsavel");
                ReportPropertyChanged("codi_usuario_responsavel");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_bruto
        {
            get { return _valo_bruto; }
            set
            {
                ReportPropertyChanging("valo_bruto");
                // Stored without derivation. For example, setting valo_bruto to 200 and
                // perc_desconto to 10 leaves valo_desconto and valo_liquido unchanged, because
                // this class computes neither 20 nor 180.
                _valo_bruto = StructuralObject.SetValidValue(value, "valo_bruto");
                ReportPropertyChanged("valo_bruto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_liquido
        {
            get { return _valo_liquido; }
            set
            {
                ReportPropertyChanging("valo_liquido");
                _valo_liquido = StructuralObject.SetValidValue(value, "valo_liquido");
                ReportPropertyChanged("valo_liquido");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> perc_desconto
        {
            get { return _perc_desconto; }
            set
            {
                ReportPropertyChanging("perc_desconto");
                // Stored as given; it is not checked against valo_desconto or valo_bruto.
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<decimal> valo_desconto
        {
            get { return _valo_desconto; }
            set
            {
                ReportPropertyChanging("valo_desconto");
                _valo_desconto = StructuralObject.SetValidValue(value, "valo_desconto");
                ReportPropertyChanged("valo_desconto");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string obse_atend_medico
        {
            get { return _obse_atend_medico; }
            set
            {
                ReportPropertyChanging("obse_atend_medico");
                // Passing true to SetValidValue accepts null, matching IsNullable = true;
                // situ_atend_medico uses the same overload.
                _obse_atend_medico = StructuralObject.SetValidValue(value, true, "obse_atend_medico");
                ReportPropertyChanged("obse_atend_medico");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public string situ_atend_medico
        {
            get { return _situ_atend_medico; }
            set
            {
                ReportPropertyChanging("situ_atend_medico");
                _situ_atend_medico = StructuralObject.SetValidValue(value, true, "situ_atend_medico");
                ReportPropertyChanged("situ_atend_medico");
            }
        }

        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        [DataMember]
        public Nullable<int> codi_caixa_diario_controle
        {
            get { return _codi_caixa_diario_controle; }
            set
            {
                ReportPropertyChanging("codi_caixa_diario_controle");
                // Setting this code does not touch the cash_caixa_diario_controle reference.
                _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                ReportPropertyChanged("codi_caixa_diario_controle");
            }
        }

        /// <summary>
        /// DataMember keeps the items in data-contract output, while SoapIgnore and XmlIgnore leave
        /// them out of SOAP and XML serialization.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_atend_medicosupra_atend_medico_item", "ralritor_atend_medico_item")]
        public EntityCollection<ralritor_atend_medico_item> ralritor_atend_medico_item
        {
            // Returns the live EntityCollection for this end. Adding an item to it or removing one
            // from it changes the relationship, not a copy.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_atend_medico_item>(ItemRelationship, "ralritor_atend_medico_item"); }
            set
            {
                // A null collection is ignored. A non-null one is handed to
                // InitializeRelatedCollection, which is how a deserialized collection gets tied
                // back to this entity.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_atend_medico_item>(ItemRelationship, "ralritor_atend_medico_item", value);
                }
            }
        }

        /// <summary>
        /// Single-valued link under RelacionamentoRelationship; geral_relacionamentoReference below
        /// reaches the same reference object.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "geral_relacionamentosupra_atend_medico", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento
        {
            // Returns whatever entity the reference currently holds, or null when none is
            // attached.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(RelacionamentoRelationship, "geral_relacionamento").Value; }
            // Assigning through Value adds or removes the link, and null removes it.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(RelacionamentoRelationship, "geral_relacionamento").Value = value; }
        }

        /// <summary>
        /// Hidden from designers, but it exposes the EntityReference so callers can use its
        /// members, such as Load or EntityKey.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_relacionamento>(RelacionamentoRelationship, "geral_relacionamento"); }
            set
            {
                // A null assignment is ignored, so this setter cannot detach the link; to detach
                // it, set geral_relacionamento to null.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_relacionamento>(RelacionamentoRelationship, "geral_relacionamento", value);
                }
            }
        }

        /// <summary>
        /// Single-valued link under FormaPagamentoRelationship. It is independent of the
        /// codi_forma_pagamento scalar in this class.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_atend_medicocash_forma_pagamento", "cash_forma_pagamento")]
        public cash_forma_pagamento cash_forma_pagamento
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>(FormaPagamentoRelationship, "cash_forma_pagamento").Value; }
            // A null assignment removes the link and leaves codi_forma_pagamento unchanged.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>(FormaPagamentoRelationship, "cash_forma_pagamento").Value = value; }
        }

        /// <summary>
        /// Raw reference object, hidden from property grids and kept for serialization and direct
        /// reference calls.
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<cash_forma_pagamento> cash_forma_pagamentoReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_forma_pagamento>(FormaPagamentoRelationship, "cash_forma_pagamento"); }
            set
            {
                // A null assignment is ignored here, as with the other Reference setters in this
                // class.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_forma_pagamento>(FormaPagamentoRelationship, "cash_forma_pagamento", value);
                }
            }
        }

        /// <summary>
        /// Second collection end, under ParcelaRelationship, serialized only through the data
        /// contract.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "ralritor_atend_medicosupra_atend_medico_parcela", "ralritor_atend_medico_parcela")]
        public EntityCollection<ralritor_atend_medico_parcela> ralritor_atend_medico_parcela
        {
            // Returns the live collection, so changes to it become relationship changes in the
            // tracker.
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<ralritor_atend_medico_parcela>(ParcelaRelationship, "ralritor_atend_medico_parcela"); }
            set
            {
                // A null value is ignored, so this setter cannot clear the collection.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<ralritor_atend_medico_parcela>(ParcelaRelationship, "ralritor_atend_medico_parcela", value);
                }
            }
        }

        /// <summary>
        /// Single-valued link under CaixaRelationship, separate from the codi_caixa_diario_controle
        /// scalar.
        /// </summary>
        [SoapIgnore]
        [XmlIgnore]
        [DataMember]
        [EdmRelationshipNavigationProperty("RalritorModelo", "cash_caixa_diario_controlesupra_atend_medico", "cash_caixa_diario_controle")]
        public cash_caixa_diario_controle cash_caixa_diario_controle
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>(CaixaRelationship, "cash_caixa_diario_controle").Value; }
            // A null assignment removes the link without touching codi_caixa_diario_controle.
            set { ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>(CaixaRelationship, "cash_caixa_diario_controle").Value = value; }
        }

        /// <summary>
        /// Exposes the underlying EntityReference for this link; it is hidden from designers by
        /// Browsable(false).
        /// </summary>
        [Browsable(false)]
        [DataMember]
        public EntityReference<cash_caixa_diario_controle> cash_caixa_diario_controleReference
        {
            get { return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_caixa_diario_controle>(CaixaRelationship, "cash_caixa_diario_controle"); }
            set
            {
                // A non-null reference is initialized into the relationship manager, and a null
                // one is dropped without effect.
                if (value != null)
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_caixa_diario_controle>(CaixaRelationship, "cash_caixa_diario_controle", value);
                }
            }
        }
    }
}
