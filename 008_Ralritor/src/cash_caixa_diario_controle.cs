using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'cash_caixa_diario_controle' está mapeado para a 'cash_caixa_diario_controle' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="cash_caixa_diario_controle")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class cash_caixa_diario_controle : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'cash_caixa_diario_controle'.
        /// </summary>
        public static cash_caixa_diario_controle Createcash_caixa_diario_controle(global::System.Int32 codi_caixa_diario_controle, global::System.Int32 nume_caixa_diario_controle, global::System.Boolean stat_conferido) {
            cash_caixa_diario_controle cash_caixa_diario_controle = new cash_caixa_diario_controle();
            cash_caixa_diario_controle.codi_caixa_diario_controle = codi_caixa_diario_controle;
            cash_caixa_diario_controle.nume_caixa_diario_controle = nume_caixa_diario_controle;
            cash_caixa_diario_controle.stat_conferido = stat_conferido;
            return cash_caixa_diario_controle;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle {
            get {
                return _codi_caixa_diario_controle;
            }
            set {
                if (_codi_caixa_diario_controle != value) {
                    Oncodi_caixa_diario_controleChanging(value);
                    ReportPropertyChanging("codi_caixa_diario_controle");
                    _codi_caixa_diario_controle = StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                    ReportPropertyChanged("codi_caixa_diario_controle");
                    Oncodi_caixa_diario_controleChanged();
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
        partial void Oncodi_caixa_diario_controleChanging(global::System.Int32 value);
        partial void Oncodi_caixa_diario_controleChanged();
    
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
        public global::System.Nullable<global::System.Int16> codi_banco_caixa {
            get {
                return _codi_banco_caixa;
            }
            set {
                Oncodi_banco_caixaChanging(value);
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
                Oncodi_banco_caixaChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
        partial void Oncodi_banco_caixaChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_banco_caixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_abertura {
            get {
                return _data_hora_abertura;
            }
            set {
                Ondata_hora_aberturaChanging(value);
                ReportPropertyChanging("data_hora_abertura");
                _data_hora_abertura = StructuralObject.SetValidValue(value, "data_hora_abertura");
                ReportPropertyChanged("data_hora_abertura");
                Ondata_hora_aberturaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_abertura;
        partial void Ondata_hora_aberturaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_aberturaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_fechamento {
            get {
                return _data_hora_fechamento;
            }
            set {
                Ondata_hora_fechamentoChanging(value);
                ReportPropertyChanging("data_hora_fechamento");
                _data_hora_fechamento = StructuralObject.SetValidValue(value, "data_hora_fechamento");
                ReportPropertyChanged("data_hora_fechamento");
                Ondata_hora_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_fechamento;
        partial void Ondata_hora_fechamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_fechamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_abertura {
            get {
                return _usua_abertura;
            }
            set {
                Onusua_aberturaChanging(value);
                ReportPropertyChanging("usua_abertura");
                _usua_abertura = StructuralObject.SetValidValue(value, true, "usua_abertura");
                ReportPropertyChanged("usua_abertura");
                Onusua_aberturaChanged();
            }
        }
        private global::System.String _usua_abertura;
        partial void Onusua_aberturaChanging(global::System.String value);
        partial void Onusua_aberturaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String usua_fechamento {
            get {
                return _usua_fechamento;
            }
            set {
                Onusua_fechamentoChanging(value);
                ReportPropertyChanging("usua_fechamento");
                _usua_fechamento = StructuralObject.SetValidValue(value, true, "usua_fechamento");
                ReportPropertyChanged("usua_fechamento");
                Onusua_fechamentoChanged();
            }
        }
        private global::System.String _usua_fechamento;
        partial void Onusua_fechamentoChanging(global::System.String value);
        partial void Onusua_fechamentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_inicial {
            get {
                return _saldo_inicial;
            }
            set {
                Onsaldo_inicialChanging(value);
                ReportPropertyChanging("saldo_inicial");
                _saldo_inicial = StructuralObject.SetValidValue(value, "saldo_inicial");
                ReportPropertyChanged("saldo_inicial");
                Onsaldo_inicialChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_inicial;
        partial void Onsaldo_inicialChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onsaldo_inicialChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_final {
            get {
                return _saldo_final;
            }
            set {
                Onsaldo_finalChanging(value);
                ReportPropertyChanging("saldo_final");
                _saldo_final = StructuralObject.SetValidValue(value, "saldo_final");
                ReportPropertyChanged("saldo_final");
                Onsaldo_finalChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_final;
        partial void Onsaldo_finalChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onsaldo_finalChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento {
            get {
                return _data_movimento;
            }
            set {
                Ondata_movimentoChanging(value);
                ReportPropertyChanging("data_movimento");
                _data_movimento = StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
                Ondata_movimentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
        partial void Ondata_movimentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_movimentoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 nume_caixa_diario_controle {
            get {
                return _nume_caixa_diario_controle;
            }
            set {
                Onnume_caixa_diario_controleChanging(value);
                ReportPropertyChanging("nume_caixa_diario_controle");
                _nume_caixa_diario_controle = StructuralObject.SetValidValue(value, "nume_caixa_diario_controle");
                ReportPropertyChanged("nume_caixa_diario_controle");
                Onnume_caixa_diario_controleChanged();
            }
        }
        private global::System.Int32 _nume_caixa_diario_controle;
        partial void Onnume_caixa_diario_controleChanging(global::System.Int32 value);
        partial void Onnume_caixa_diario_controleChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean stat_conferido {
            get {
                return _stat_conferido;
            }
            set {
                Onstat_conferidoChanging(value);
                ReportPropertyChanging("stat_conferido");
                _stat_conferido = StructuralObject.SetValidValue(value, "stat_conferido");
                ReportPropertyChanged("stat_conferido");
                Onstat_conferidoChanged();
            }
        }
        private global::System.Boolean _stat_conferido;
        partial void Onstat_conferidoChanging(global::System.Boolean value);
        partial void Onstat_conferidoChanged();
    
        #endregion
        #region Navigation Properties
    
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("RalritorModelo", "cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa")]
        public cash_banco_caixa cash_banco_caixa {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_banco_caixa>("RalritorModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value;
            }
            set {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_banco_caixa>("RalritorModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value = value;
            }
        }
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<cash_banco_caixa> cash_banco_caixaReference {
            get {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Ralritor.cash_banco_caixa>("RalritorModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa");
            }
            set {
                if ((value != null)) {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Ralritor.cash_banco_caixa>("RalritorModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa", value);
                }
            }
        }
    
        #endregion
    }
}
