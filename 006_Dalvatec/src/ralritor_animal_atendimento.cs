using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_animal_atendimento' está mapeado para a 'ralritor_animal_atendimento' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal_atendimento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal_atendimento : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_animal_atendimento'.
        /// </summary>
        public static ralritor_animal_atendimento Createralritor_animal_atendimento(global::System.Int32 codi_animal_atendimento) {
            ralritor_animal_atendimento ralritor_animal_atendimento = new ralritor_animal_atendimento();
            ralritor_animal_atendimento.codi_animal_atendimento = codi_animal_atendimento;
            return ralritor_animal_atendimento;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_animal_atendimento {
            get {
                return _codi_animal_atendimento;
            }
            set {
                if (_codi_animal_atendimento != value) {
                    Oncodi_animal_atendimentoChanging(value);
                    ReportPropertyChanging("codi_animal_atendimento");
                    _codi_animal_atendimento = StructuralObject.SetValidValue(value, "codi_animal_atendimento");
                    ReportPropertyChanged("codi_animal_atendimento");
                    Oncodi_animal_atendimentoChanged();
                }
            }
        }
        private global::System.Int32 _codi_animal_atendimento;
        partial void Oncodi_animal_atendimentoChanging(global::System.Int32 value);
        partial void Oncodi_animal_atendimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_atendimento {
            get {
                return _data_atendimento;
            }
            set {
                Ondata_atendimentoChanging(value);
                ReportPropertyChanging("data_atendimento");
                _data_atendimento = StructuralObject.SetValidValue(value, "data_atendimento");
                ReportPropertyChanged("data_atendimento");
                Ondata_atendimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_atendimento;
        partial void Ondata_atendimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_atendimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_produto {
            get {
                return _codi_produto;
            }
            set {
                Oncodi_produtoChanging(value);
                ReportPropertyChanging("codi_produto");
                _codi_produto = StructuralObject.SetValidValue(value, "codi_produto");
                ReportPropertyChanged("codi_produto");
                Oncodi_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_produto;
        partial void Oncodi_produtoChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> codi_venda {
            get {
                return _codi_venda;
            }
            set {
                Oncodi_vendaChanging(value);
                ReportPropertyChanging("codi_venda");
                _codi_venda = StructuralObject.SetValidValue(value, "codi_venda");
                ReportPropertyChanged("codi_venda");
                Oncodi_vendaChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _codi_venda;
        partial void Oncodi_vendaChanging(global::System.Nullable<global::System.Int32> value);
        partial void Oncodi_vendaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_atendimento {
            get {
                return _tipo_atendimento;
            }
            set {
                Ontipo_atendimentoChanging(value);
                ReportPropertyChanging("tipo_atendimento");
                _tipo_atendimento = StructuralObject.SetValidValue(value, true, "tipo_atendimento");
                ReportPropertyChanged("tipo_atendimento");
                Ontipo_atendimentoChanged();
            }
        }
        private global::System.String _tipo_atendimento;
        partial void Ontipo_atendimentoChanging(global::System.String value);
        partial void Ontipo_atendimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal {
            get {
                return _codi_animal;
            }
            set {
                Oncodi_animalChanging(value);
                ReportPropertyChanging("codi_animal");
                _codi_animal = StructuralObject.SetValidValue(value, "codi_animal");
                ReportPropertyChanged("codi_animal");
                Oncodi_animalChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal;
        partial void Oncodi_animalChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_retorno {
            get {
                return _data_retorno;
            }
            set {
                Ondata_retornoChanging(value);
                ReportPropertyChanging("data_retorno");
                _data_retorno = StructuralObject.SetValidValue(value, "data_retorno");
                ReportPropertyChanged("data_retorno");
                Ondata_retornoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_retorno;
        partial void Ondata_retornoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_retornoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> qtde_credito_produto {
            get {
                return _qtde_credito_produto;
            }
            set {
                Onqtde_credito_produtoChanging(value);
                ReportPropertyChanging("qtde_credito_produto");
                _qtde_credito_produto = StructuralObject.SetValidValue(value, "qtde_credito_produto");
                ReportPropertyChanged("qtde_credito_produto");
                Onqtde_credito_produtoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _qtde_credito_produto;
        partial void Onqtde_credito_produtoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onqtde_credito_produtoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.TimeSpan> hora_atendimento {
            get {
                return _hora_atendimento;
            }
            set {
                Onhora_atendimentoChanging(value);
                ReportPropertyChanging("hora_atendimento");
                _hora_atendimento = StructuralObject.SetValidValue(value, "hora_atendimento");
                ReportPropertyChanged("hora_atendimento");
                Onhora_atendimentoChanged();
            }
        }
        private global::System.Nullable<global::System.TimeSpan> _hora_atendimento;
        partial void Onhora_atendimentoChanging(global::System.Nullable<global::System.TimeSpan> value);
        partial void Onhora_atendimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa {
            get {
                return _codi_empresa;
            }
            set {
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_empresaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_funcionario {
            get {
                return _codi_funcionario;
            }
            set {
                Oncodi_funcionarioChanging(value);
                ReportPropertyChanging("codi_funcionario");
                _codi_funcionario = StructuralObject.SetValidValue(value, "codi_funcionario");
                ReportPropertyChanged("codi_funcionario");
                Oncodi_funcionarioChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_funcionario;
        partial void Oncodi_funcionarioChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_funcionarioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> qtde_produto_usado {
            get {
                return _qtde_produto_usado;
            }
            set {
                Onqtde_produto_usadoChanging(value);
                ReportPropertyChanging("qtde_produto_usado");
                _qtde_produto_usado = StructuralObject.SetValidValue(value, "qtde_produto_usado");
                ReportPropertyChanged("qtde_produto_usado");
                Onqtde_produto_usadoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _qtde_produto_usado;
        partial void Onqtde_produto_usadoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onqtde_produto_usadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_atendimento {
            get {
                return _obse_atendimento;
            }
            set {
                Onobse_atendimentoChanging(value);
                ReportPropertyChanging("obse_atendimento");
                _obse_atendimento = StructuralObject.SetValidValue(value, true, "obse_atendimento");
                ReportPropertyChanged("obse_atendimento");
                Onobse_atendimentoChanged();
            }
        }
        private global::System.String _obse_atendimento;
        partial void Onobse_atendimentoChanging(global::System.String value);
        partial void Onobse_atendimentoChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_animalsupra_animal_atendimento", "ralritor_animal")]
        public ralritor_animal ralritor_animal {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal>("DalvatecModelo.ralritor_animalsupra_animal_atendimento", "ralritor_animal").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal>("DalvatecModelo.ralritor_animalsupra_animal_atendimento", "ralritor_animal").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_animal> ralritor_animalReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal>("DalvatecModelo.ralritor_animalsupra_animal_atendimento", "ralritor_animal");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.ralritor_animal>("DalvatecModelo.ralritor_animalsupra_animal_atendimento", "ralritor_animal", value);
                }
            }
        }
    
        #endregion
    }
}
