using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// O objeto EntityObject 'ralritor_aeronave' está mapeado para a 'ralritor_aeronave' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="ralritor_aeronave")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class ralritor_aeronave : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'ralritor_aeronave'.
        /// </summary>
        public static ralritor_aeronave Createralritor_aeronave(global::System.Int16 codi_aeronave) {
            ralritor_aeronave ralritor_aeronave = new ralritor_aeronave();
            ralritor_aeronave.codi_aeronave = codi_aeronave;
            return ralritor_aeronave;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_aeronave {
            get {
                return _codi_aeronave;
            }
            set {
                if (_codi_aeronave != value) {
                    Oncodi_aeronaveChanging(value);
                    ReportPropertyChanging("codi_aeronave");
                    _codi_aeronave = StructuralObject.SetValidValue(value, "codi_aeronave");
                    ReportPropertyChanged("codi_aeronave");
                    Oncodi_aeronaveChanged();
                }
            }
        }
        private global::System.Int16 _codi_aeronave;
        partial void Oncodi_aeronaveChanging(global::System.Int16 value);
        partial void Oncodi_aeronaveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String pref_aeronave {
            get {
                return _pref_aeronave;
            }
            set {
                Onpref_aeronaveChanging(value);
                ReportPropertyChanging("pref_aeronave");
                _pref_aeronave = StructuralObject.SetValidValue(value, true, "pref_aeronave");
                ReportPropertyChanged("pref_aeronave");
                Onpref_aeronaveChanged();
            }
        }
        private global::System.String _pref_aeronave;
        partial void Onpref_aeronaveChanging(global::System.String value);
        partial void Onpref_aeronaveChanged();
    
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
        public global::System.String mode_aeronave {
            get {
                return _mode_aeronave;
            }
            set {
                Onmode_aeronaveChanging(value);
                ReportPropertyChanging("mode_aeronave");
                _mode_aeronave = StructuralObject.SetValidValue(value, true, "mode_aeronave");
                ReportPropertyChanged("mode_aeronave");
                Onmode_aeronaveChanged();
            }
        }
        private global::System.String _mode_aeronave;
        partial void Onmode_aeronaveChanging(global::System.String value);
        partial void Onmode_aeronaveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fabr_aeronave {
            get {
                return _fabr_aeronave;
            }
            set {
                Onfabr_aeronaveChanging(value);
                ReportPropertyChanging("fabr_aeronave");
                _fabr_aeronave = StructuralObject.SetValidValue(value, true, "fabr_aeronave");
                ReportPropertyChanged("fabr_aeronave");
                Onfabr_aeronaveChanged();
            }
        }
        private global::System.String _fabr_aeronave;
        partial void Onfabr_aeronaveChanging(global::System.String value);
        partial void Onfabr_aeronaveChanged();
    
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
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fabr_helice_1 {
            get {
                return _fabr_helice_1;
            }
            set {
                Onfabr_helice_1Changing(value);
                ReportPropertyChanging("fabr_helice_1");
                _fabr_helice_1 = StructuralObject.SetValidValue(value, true, "fabr_helice_1");
                ReportPropertyChanged("fabr_helice_1");
                Onfabr_helice_1Changed();
            }
        }
        private global::System.String _fabr_helice_1;
        partial void Onfabr_helice_1Changing(global::System.String value);
        partial void Onfabr_helice_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fabr_helice_2 {
            get {
                return _fabr_helice_2;
            }
            set {
                Onfabr_helice_2Changing(value);
                ReportPropertyChanging("fabr_helice_2");
                _fabr_helice_2 = StructuralObject.SetValidValue(value, true, "fabr_helice_2");
                ReportPropertyChanged("fabr_helice_2");
                Onfabr_helice_2Changed();
            }
        }
        private global::System.String _fabr_helice_2;
        partial void Onfabr_helice_2Changing(global::System.String value);
        partial void Onfabr_helice_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fabr_motor_1 {
            get {
                return _fabr_motor_1;
            }
            set {
                Onfabr_motor_1Changing(value);
                ReportPropertyChanging("fabr_motor_1");
                _fabr_motor_1 = StructuralObject.SetValidValue(value, true, "fabr_motor_1");
                ReportPropertyChanged("fabr_motor_1");
                Onfabr_motor_1Changed();
            }
        }
        private global::System.String _fabr_motor_1;
        partial void Onfabr_motor_1Changing(global::System.String value);
        partial void Onfabr_motor_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String fabr_motor_2 {
            get {
                return _fabr_motor_2;
            }
            set {
                Onfabr_motor_2Changing(value);
                ReportPropertyChanging("fabr_motor_2");
                _fabr_motor_2 = StructuralObject.SetValidValue(value, true, "fabr_motor_2");
                ReportPropertyChanged("fabr_motor_2");
                Onfabr_motor_2Changed();
            }
        }
        private global::System.String _fabr_motor_2;
        partial void Onfabr_motor_2Changing(global::System.String value);
        partial void Onfabr_motor_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_helice_1 {
            get {
                return _mode_helice_1;
            }
            set {
                Onmode_helice_1Changing(value);
                ReportPropertyChanging("mode_helice_1");
                _mode_helice_1 = StructuralObject.SetValidValue(value, true, "mode_helice_1");
                ReportPropertyChanged("mode_helice_1");
                Onmode_helice_1Changed();
            }
        }
        private global::System.String _mode_helice_1;
        partial void Onmode_helice_1Changing(global::System.String value);
        partial void Onmode_helice_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_helice_2 {
            get {
                return _mode_helice_2;
            }
            set {
                Onmode_helice_2Changing(value);
                ReportPropertyChanging("mode_helice_2");
                _mode_helice_2 = StructuralObject.SetValidValue(value, true, "mode_helice_2");
                ReportPropertyChanged("mode_helice_2");
                Onmode_helice_2Changed();
            }
        }
        private global::System.String _mode_helice_2;
        partial void Onmode_helice_2Changing(global::System.String value);
        partial void Onmode_helice_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_motor_1 {
            get {
                return _mode_motor_1;
            }
            set {
                Onmode_motor_1Changing(value);
                ReportPropertyChanging("mode_motor_1");
                _mode_motor_1 = StructuralObject.SetValidValue(value, true, "mode_motor_1");
                ReportPropertyChanged("mode_motor_1");
                Onmode_motor_1Changed();
            }
        }
        private global::System.String _mode_motor_1;
        partial void Onmode_motor_1Changing(global::System.String value);
        partial void Onmode_motor_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_motor_2 {
            get {
                return _mode_motor_2;
            }
            set {
                Onmode_motor_2Changing(value);
                ReportPropertyChanging("mode_motor_2");
                _mode_motor_2 = StructuralObject.SetValidValue(value, true, "mode_motor_2");
                ReportPropertyChanged("mode_motor_2");
                Onmode_motor_2Changed();
            }
        }
        private global::System.String _mode_motor_2;
        partial void Onmode_motor_2Changing(global::System.String value);
        partial void Onmode_motor_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_aeronave {
            get {
                return _seri_aeronave;
            }
            set {
                Onseri_aeronaveChanging(value);
                ReportPropertyChanging("seri_aeronave");
                _seri_aeronave = StructuralObject.SetValidValue(value, true, "seri_aeronave");
                ReportPropertyChanged("seri_aeronave");
                Onseri_aeronaveChanged();
            }
        }
        private global::System.String _seri_aeronave;
        partial void Onseri_aeronaveChanging(global::System.String value);
        partial void Onseri_aeronaveChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_helice_1 {
            get {
                return _seri_helice_1;
            }
            set {
                Onseri_helice_1Changing(value);
                ReportPropertyChanging("seri_helice_1");
                _seri_helice_1 = StructuralObject.SetValidValue(value, true, "seri_helice_1");
                ReportPropertyChanged("seri_helice_1");
                Onseri_helice_1Changed();
            }
        }
        private global::System.String _seri_helice_1;
        partial void Onseri_helice_1Changing(global::System.String value);
        partial void Onseri_helice_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_helice_2 {
            get {
                return _seri_helice_2;
            }
            set {
                Onseri_helice_2Changing(value);
                ReportPropertyChanging("seri_helice_2");
                _seri_helice_2 = StructuralObject.SetValidValue(value, true, "seri_helice_2");
                ReportPropertyChanged("seri_helice_2");
                Onseri_helice_2Changed();
            }
        }
        private global::System.String _seri_helice_2;
        partial void Onseri_helice_2Changing(global::System.String value);
        partial void Onseri_helice_2Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_motor_1 {
            get {
                return _seri_motor_1;
            }
            set {
                Onseri_motor_1Changing(value);
                ReportPropertyChanging("seri_motor_1");
                _seri_motor_1 = StructuralObject.SetValidValue(value, true, "seri_motor_1");
                ReportPropertyChanged("seri_motor_1");
                Onseri_motor_1Changed();
            }
        }
        private global::System.String _seri_motor_1;
        partial void Onseri_motor_1Changing(global::System.String value);
        partial void Onseri_motor_1Changed();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String seri_motor_2 {
            get {
                return _seri_motor_2;
            }
            set {
                Onseri_motor_2Changing(value);
                ReportPropertyChanging("seri_motor_2");
                _seri_motor_2 = StructuralObject.SetValidValue(value, true, "seri_motor_2");
                ReportPropertyChanged("seri_motor_2");
                Onseri_motor_2Changed();
            }
        }
        private global::System.String _seri_motor_2;
        partial void Onseri_motor_2Changing(global::System.String value);
        partial void Onseri_motor_2Changed();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "geral_relacionamentosupra_aeronave", "geral_relacionamento")]
        public geral_relacionamento geral_relacionamento {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_aeronave", "geral_relacionamento").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_aeronave", "geral_relacionamento").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<geral_relacionamento> geral_relacionamentoReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_aeronave", "geral_relacionamento");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.geral_relacionamento>("DalvatecModelo.geral_relacionamentosupra_aeronave", "geral_relacionamento", value);
                }
            }
        }
    
        #endregion
    }
}
