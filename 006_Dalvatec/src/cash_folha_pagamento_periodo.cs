using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_folha_pagamento_periodo")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class cash_folha_pagamento_periodo : EntityObject {
        /// <summary>
        /// Create a new cash_folha_pagamento_periodo object.
        /// </summary>
        /// <param name="codi_folha_pagamento_periodo">Initial value of the codi_folha_pagamento_periodo property.</param>
        public static cash_folha_pagamento_periodo Createcash_folha_pagamento_periodo(global::System.Int32 codi_folha_pagamento_periodo) {
            cash_folha_pagamento_periodo cash_folha_pagamento_periodo = new cash_folha_pagamento_periodo();
            cash_folha_pagamento_periodo.codi_folha_pagamento_periodo = codi_folha_pagamento_periodo;
            return cash_folha_pagamento_periodo;
        }
        private Int32 _codi_folha_pagamento_periodo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public Int32 codi_folha_pagamento_periodo {
            get {
                return _codi_folha_pagamento_periodo;
            }
            set {
                if (_codi_folha_pagamento_periodo != value) {
                    ReportPropertyChanging("codi_folha_pagamento_periodo");
                    _codi_folha_pagamento_periodo = StructuralObject.SetValidValue(value, "codi_folha_pagamento_periodo");
                    ReportPropertyChanged("codi_folha_pagamento_periodo");
                }
            }
        }
        private Nullable<Int16> _codi_funcionario;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
            }
        }
        private Nullable<System.DateTime> _data_termino_periodo;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<System.DateTime> data_termino_periodo {
            get {
                return _data_termino_periodo;
            }
            set {
                ReportPropertyChanging("data_termino_periodo");
                _data_termino_periodo = StructuralObject.SetValidValue(value, "data_termino_periodo");
                ReportPropertyChanged("data_termino_periodo");
            }
        }
        private Nullable<decimal> _valo_encerramento;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_encerramento {
            get {
                return _valo_encerramento;
            }
            set {
                ReportPropertyChanging("valo_encerramento");
                _valo_encerramento = StructuralObject.SetValidValue(value, "valo_encerramento");
                ReportPropertyChanged("valo_encerramento");
            }
        }
        private Nullable<Int32> _codi_conta_pagar_destino;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> codi_conta_pagar_destino {
            get {
                return _codi_conta_pagar_destino;
            }
            set {
                ReportPropertyChanging("codi_conta_pagar_destino");
                _codi_conta_pagar_destino = StructuralObject.SetValidValue(value, "codi_conta_pagar_destino");
                ReportPropertyChanged("codi_conta_pagar_destino");
            }
        }
        private Nullable<Int32> _codi_transferencia_saldo_devedor;
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<Int32> codi_transferencia_saldo_devedor {
            get {
                return _codi_transferencia_saldo_devedor;
            }
            set {
                ReportPropertyChanging("codi_transferencia_saldo_devedor");
                _codi_transferencia_saldo_devedor = StructuralObject.SetValidValue(value, "codi_transferencia_saldo_devedor");
                ReportPropertyChanged("codi_transferencia_saldo_devedor");
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar")]
        public cash_conta_pagar cash_conta_pagar {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_conta_pagar> cash_conta_pagarReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<cash_conta_pagar>("DalvatecModelo.cash_conta_pagarcash_folha_pagamento_periodo", "cash_conta_pagar", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario")]
        public geral_funcionario geral_funcionario {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_funcionario> geral_funcionarioReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<geral_funcionario>("DalvatecModelo.geral_funcionariocash_folha_pagamento_periodo", "geral_funcionario", value);
                }
            }
        }
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento")]
        public EntityCollection<cash_folha_pagamento> cash_folha_pagamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<cash_folha_pagamento>("DalvatecModelo.cash_folha_pagamento_periodocash_folha_pagamento", "cash_folha_pagamento", value);
                }
            }
        }
    }
}
