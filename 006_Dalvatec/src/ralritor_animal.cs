using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_animal' está mapeado para a 'ralritor_animal' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_animal")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_animal : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_animal'.
        /// </summary>
        public static ralritor_animal Createralritor_animal(global::System.Int16 codi_animal) {
            ralritor_animal ralritor_animal = new ralritor_animal();
            ralritor_animal.codi_animal = codi_animal;
            return ralritor_animal;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_animal {
            get {
                return _codi_animal;
            }
            set {
                if (_codi_animal != value) {
                    Oncodi_animalChanging(value);
                    ReportPropertyChanging("codi_animal");
                    _codi_animal = StructuralObject.SetValidValue(value, "codi_animal");
                    ReportPropertyChanged("codi_animal");
                    Oncodi_animalChanged();
                }
            }
        }
        private global::System.Int16 _codi_animal;
        partial void Oncodi_animalChanging(global::System.Int16 value);
        partial void Oncodi_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_animal {
            get {
                return _nome_animal;
            }
            set {
                Onnome_animalChanging(value);
                ReportPropertyChanging("nome_animal");
                _nome_animal = StructuralObject.SetValidValue(value, true, "nome_animal");
                ReportPropertyChanged("nome_animal");
                Onnome_animalChanged();
            }
        }
        private global::System.String _nome_animal;
        partial void Onnome_animalChanging(global::System.String value);
        partial void Onnome_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String sexo_animal {
            get {
                return _sexo_animal;
            }
            set {
                Onsexo_animalChanging(value);
                ReportPropertyChanging("sexo_animal");
                _sexo_animal = StructuralObject.SetValidValue(value, true, "sexo_animal");
                ReportPropertyChanged("sexo_animal");
                Onsexo_animalChanged();
            }
        }
        private global::System.String _sexo_animal;
        partial void Onsexo_animalChanging(global::System.String value);
        partial void Onsexo_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_esterilizacao {
            get {
                return _stat_esterilizacao;
            }
            set {
                Onstat_esterilizacaoChanging(value);
                ReportPropertyChanging("stat_esterilizacao");
                _stat_esterilizacao = StructuralObject.SetValidValue(value, true, "stat_esterilizacao");
                ReportPropertyChanged("stat_esterilizacao");
                Onstat_esterilizacaoChanged();
            }
        }
        private global::System.String _stat_esterilizacao;
        partial void Onstat_esterilizacaoChanging(global::System.String value);
        partial void Onstat_esterilizacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_vivo_obito {
            get {
                return _stat_vivo_obito;
            }
            set {
                Onstat_vivo_obitoChanging(value);
                ReportPropertyChanging("stat_vivo_obito");
                _stat_vivo_obito = StructuralObject.SetValidValue(value, true, "stat_vivo_obito");
                ReportPropertyChanged("stat_vivo_obito");
                Onstat_vivo_obitoChanged();
            }
        }
        private global::System.String _stat_vivo_obito;
        partial void Onstat_vivo_obitoChanging(global::System.String value);
        partial void Onstat_vivo_obitoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_relacionamento {
            get {
                return _codi_relacionamento;
            }
            set {
                Oncodi_relacionamentoChanging(value);
                ReportPropertyChanging("codi_relacionamento");
                _codi_relacionamento = StructuralObject.SetValidValue(value, "codi_relacionamento");
                ReportPropertyChanged("codi_relacionamento");
                Oncodi_relacionamentoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_relacionamento;
        partial void Oncodi_relacionamentoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_relacionamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_nascimento {
            get {
                return _data_nascimento;
            }
            set {
                Ondata_nascimentoChanging(value);
                ReportPropertyChanging("data_nascimento");
                _data_nascimento = StructuralObject.SetValidValue(value, "data_nascimento");
                ReportPropertyChanged("data_nascimento");
                Ondata_nascimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_nascimento;
        partial void Ondata_nascimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_nascimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ficha_clinica {
            get {
                return _ficha_clinica;
            }
            set {
                Onficha_clinicaChanging(value);
                ReportPropertyChanging("ficha_clinica");
                _ficha_clinica = StructuralObject.SetValidValue(value, true, "ficha_clinica");
                ReportPropertyChanged("ficha_clinica");
                Onficha_clinicaChanged();
            }
        }
        private global::System.String _ficha_clinica;
        partial void Onficha_clinicaChanging(global::System.String value);
        partial void Onficha_clinicaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal_cor {
            get {
                return _codi_animal_cor;
            }
            set {
                Oncodi_animal_corChanging(value);
                ReportPropertyChanging("codi_animal_cor");
                _codi_animal_cor = StructuralObject.SetValidValue(value, "codi_animal_cor");
                ReportPropertyChanged("codi_animal_cor");
                Oncodi_animal_corChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal_cor;
        partial void Oncodi_animal_corChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animal_corChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal_pelagem {
            get {
                return _codi_animal_pelagem;
            }
            set {
                Oncodi_animal_pelagemChanging(value);
                ReportPropertyChanging("codi_animal_pelagem");
                _codi_animal_pelagem = StructuralObject.SetValidValue(value, "codi_animal_pelagem");
                ReportPropertyChanged("codi_animal_pelagem");
                Oncodi_animal_pelagemChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal_pelagem;
        partial void Oncodi_animal_pelagemChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animal_pelagemChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_animal {
            get {
                return _obse_animal;
            }
            set {
                Onobse_animalChanging(value);
                ReportPropertyChanging("obse_animal");
                _obse_animal = StructuralObject.SetValidValue(value, true, "obse_animal");
                ReportPropertyChanged("obse_animal");
                Onobse_animalChanged();
            }
        }
        private global::System.String _obse_animal;
        partial void Onobse_animalChanging(global::System.String value);
        partial void Onobse_animalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal_especie {
            get {
                return _codi_animal_especie;
            }
            set {
                Oncodi_animal_especieChanging(value);
                ReportPropertyChanging("codi_animal_especie");
                _codi_animal_especie = StructuralObject.SetValidValue(value, "codi_animal_especie");
                ReportPropertyChanged("codi_animal_especie");
                Oncodi_animal_especieChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal_especie;
        partial void Oncodi_animal_especieChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animal_especieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_animal_raca {
            get {
                return _codi_animal_raca;
            }
            set {
                Oncodi_animal_racaChanging(value);
                ReportPropertyChanging("codi_animal_raca");
                _codi_animal_raca = StructuralObject.SetValidValue(value, "codi_animal_raca");
                ReportPropertyChanged("codi_animal_raca");
                Oncodi_animal_racaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_animal_raca;
        partial void Oncodi_animal_racaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_animal_racaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_cadastro {
            get {
                return _data_cadastro;
            }
            set {
                Ondata_cadastroChanging(value);
                ReportPropertyChanging("data_cadastro");
                _data_cadastro = StructuralObject.SetValidValue(value, "data_cadastro");
                ReportPropertyChanged("data_cadastro");
                Ondata_cadastroChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_cadastro;
        partial void Ondata_cadastroChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_cadastroChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentosupra_animal", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_animal", "geral_relacionamento").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_animal", "geral_relacionamento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_animal", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_animal", "geral_relacionamento", value);
                }
            }
        }
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_animal_racasupra_animal", "ralritor_animal_raca")]
        public ralritor_animal_raca ralritor_animal_raca {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal_raca>("DalvatecModelo.ralritor_animal_racasupra_animal", "ralritor_animal_raca").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal_raca>("DalvatecModelo.ralritor_animal_racasupra_animal", "ralritor_animal_raca").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<ralritor_animal_raca> ralritor_animal_racaReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.ralritor_animal_raca>("DalvatecModelo.ralritor_animal_racasupra_animal", "ralritor_animal_raca");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.ralritor_animal_raca>("DalvatecModelo.ralritor_animal_racasupra_animal", "ralritor_animal_raca", value);
                }
            }
        }
    
        #endregion
    }
}
