using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Ralritor {
    /// <summary>
    /// O objeto EntityObject 'geral_veiculo_maquina' está mapeado para a 'geral_veiculo_maquina' EntitySet.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="RalritorModelo", Name="geral_veiculo_maquina")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_veiculo_maquina : EntityObject {
        /// <summary>
        /// Crie um novo objeto de 'geral_veiculo_maquina'.
        /// </summary>
        public static geral_veiculo_maquina Creategeral_veiculo_maquina(global::System.Int16 codi_veiculo_maquina, global::System.Int16 codi_centro_custo_padrao) {
            geral_veiculo_maquina geral_veiculo_maquina = new geral_veiculo_maquina();
            geral_veiculo_maquina.codi_veiculo_maquina = codi_veiculo_maquina;
            geral_veiculo_maquina.codi_centro_custo_padrao = codi_centro_custo_padrao;
            return geral_veiculo_maquina;
        }
        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_veiculo_maquina {
            get {
                return _codi_veiculo_maquina;
            }
            set {
                if (_codi_veiculo_maquina != value) {
                    Oncodi_veiculo_maquinaChanging(value);
                    ReportPropertyChanging("codi_veiculo_maquina");
                    _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                    ReportPropertyChanged("codi_veiculo_maquina");
                    Oncodi_veiculo_maquinaChanged();
                }
            }
        }
        private global::System.Int16 _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(global::System.Int16 value);
        partial void Oncodi_veiculo_maquinaChanged();
    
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
        public global::System.String desc_veiculo_maquina {
            get {
                return _desc_veiculo_maquina;
            }
            set {
                Ondesc_veiculo_maquinaChanging(value);
                ReportPropertyChanging("desc_veiculo_maquina");
                _desc_veiculo_maquina = StructuralObject.SetValidValue(value, true, "desc_veiculo_maquina");
                ReportPropertyChanged("desc_veiculo_maquina");
                Ondesc_veiculo_maquinaChanged();
            }
        }
        private global::System.String _desc_veiculo_maquina;
        partial void Ondesc_veiculo_maquinaChanging(global::System.String value);
        partial void Ondesc_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String afab_veiculo_maquina {
            get {
                return _afab_veiculo_maquina;
            }
            set {
                Onafab_veiculo_maquinaChanging(value);
                ReportPropertyChanging("afab_veiculo_maquina");
                _afab_veiculo_maquina = StructuralObject.SetValidValue(value, true, "afab_veiculo_maquina");
                ReportPropertyChanged("afab_veiculo_maquina");
                Onafab_veiculo_maquinaChanged();
            }
        }
        private global::System.String _afab_veiculo_maquina;
        partial void Onafab_veiculo_maquinaChanging(global::System.String value);
        partial void Onafab_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String mode_veiculo_maquina {
            get {
                return _mode_veiculo_maquina;
            }
            set {
                Onmode_veiculo_maquinaChanging(value);
                ReportPropertyChanging("mode_veiculo_maquina");
                _mode_veiculo_maquina = StructuralObject.SetValidValue(value, true, "mode_veiculo_maquina");
                ReportPropertyChanged("mode_veiculo_maquina");
                Onmode_veiculo_maquinaChanged();
            }
        }
        private global::System.String _mode_veiculo_maquina;
        partial void Onmode_veiculo_maquinaChanging(global::System.String value);
        partial void Onmode_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_serie {
            get {
                return _nume_serie;
            }
            set {
                Onnume_serieChanging(value);
                ReportPropertyChanging("nume_serie");
                _nume_serie = StructuralObject.SetValidValue(value, true, "nume_serie");
                ReportPropertyChanged("nume_serie");
                Onnume_serieChanged();
            }
        }
        private global::System.String _nume_serie;
        partial void Onnume_serieChanging(global::System.String value);
        partial void Onnume_serieChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_veiculo_maquina {
            get {
                return _tipo_veiculo_maquina;
            }
            set {
                Ontipo_veiculo_maquinaChanging(value);
                ReportPropertyChanging("tipo_veiculo_maquina");
                _tipo_veiculo_maquina = StructuralObject.SetValidValue(value, true, "tipo_veiculo_maquina");
                ReportPropertyChanged("tipo_veiculo_maquina");
                Ontipo_veiculo_maquinaChanged();
            }
        }
        private global::System.String _tipo_veiculo_maquina;
        partial void Ontipo_veiculo_maquinaChanging(global::System.String value);
        partial void Ontipo_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_combustivel {
            get {
                return _tipo_combustivel;
            }
            set {
                Ontipo_combustivelChanging(value);
                ReportPropertyChanging("tipo_combustivel");
                _tipo_combustivel = StructuralObject.SetValidValue(value, true, "tipo_combustivel");
                ReportPropertyChanged("tipo_combustivel");
                Ontipo_combustivelChanged();
            }
        }
        private global::System.String _tipo_combustivel;
        partial void Ontipo_combustivelChanging(global::System.String value);
        partial void Ontipo_combustivelChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String tipo_marcador {
            get {
                return _tipo_marcador;
            }
            set {
                Ontipo_marcadorChanging(value);
                ReportPropertyChanging("tipo_marcador");
                _tipo_marcador = StructuralObject.SetValidValue(value, true, "tipo_marcador");
                ReportPropertyChanged("tipo_marcador");
                Ontipo_marcadorChanged();
            }
        }
        private global::System.String _tipo_marcador;
        partial void Ontipo_marcadorChanging(global::System.String value);
        partial void Ontipo_marcadorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String obse_veiculo_maquina {
            get {
                return _obse_veiculo_maquina;
            }
            set {
                Onobse_veiculo_maquinaChanging(value);
                ReportPropertyChanging("obse_veiculo_maquina");
                _obse_veiculo_maquina = StructuralObject.SetValidValue(value, true, "obse_veiculo_maquina");
                ReportPropertyChanged("obse_veiculo_maquina");
                Onobse_veiculo_maquinaChanged();
            }
        }
        private global::System.String _obse_veiculo_maquina;
        partial void Onobse_veiculo_maquinaChanging(global::System.String value);
        partial void Onobse_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String plac_veiculo {
            get {
                return _plac_veiculo;
            }
            set {
                Onplac_veiculoChanging(value);
                ReportPropertyChanging("plac_veiculo");
                _plac_veiculo = StructuralObject.SetValidValue(value, true, "plac_veiculo");
                ReportPropertyChanged("plac_veiculo");
                Onplac_veiculoChanged();
            }
        }
        private global::System.String _plac_veiculo;
        partial void Onplac_veiculoChanging(global::System.String value);
        partial void Onplac_veiculoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String stat_veiculo_maquina {
            get {
                return _stat_veiculo_maquina;
            }
            set {
                Onstat_veiculo_maquinaChanging(value);
                ReportPropertyChanging("stat_veiculo_maquina");
                _stat_veiculo_maquina = StructuralObject.SetValidValue(value, true, "stat_veiculo_maquina");
                ReportPropertyChanged("stat_veiculo_maquina");
                Onstat_veiculo_maquinaChanged();
            }
        }
        private global::System.String _stat_veiculo_maquina;
        partial void Onstat_veiculo_maquinaChanging(global::System.String value);
        partial void Onstat_veiculo_maquinaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> hora_km_atual {
            get {
                return _hora_km_atual;
            }
            set {
                Onhora_km_atualChanging(value);
                ReportPropertyChanging("hora_km_atual");
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
                Onhora_km_atualChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _hora_km_atual;
        partial void Onhora_km_atualChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onhora_km_atualChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_centro_custo_padrao {
            get {
                return _codi_centro_custo_padrao;
            }
            set {
                Oncodi_centro_custo_padraoChanging(value);
                ReportPropertyChanging("codi_centro_custo_padrao");
                _codi_centro_custo_padrao = StructuralObject.SetValidValue(value, "codi_centro_custo_padrao");
                ReportPropertyChanged("codi_centro_custo_padrao");
                Oncodi_centro_custo_padraoChanged();
            }
        }
        private global::System.Int16 _codi_centro_custo_padrao;
        partial void Oncodi_centro_custo_padraoChanging(global::System.Int16 value);
        partial void Oncodi_centro_custo_padraoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_aquisicao {
            get {
                return _data_aquisicao;
            }
            set {
                Ondata_aquisicaoChanging(value);
                ReportPropertyChanging("data_aquisicao");
                _data_aquisicao = StructuralObject.SetValidValue(value, "data_aquisicao");
                ReportPropertyChanged("data_aquisicao");
                Ondata_aquisicaoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_aquisicao;
        partial void Ondata_aquisicaoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_aquisicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> valo_aquisicao {
            get {
                return _valo_aquisicao;
            }
            set {
                Onvalo_aquisicaoChanging(value);
                ReportPropertyChanging("valo_aquisicao");
                _valo_aquisicao = StructuralObject.SetValidValue(value, "valo_aquisicao");
                ReportPropertyChanged("valo_aquisicao");
                Onvalo_aquisicaoChanged();
            }
        }
        private global::System.Nullable<global::System.Decimal> _valo_aquisicao;
        partial void Onvalo_aquisicaoChanging(global::System.Nullable<global::System.Decimal> value);
        partial void Onvalo_aquisicaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> vida_util_meses {
            get {
                return _vida_util_meses;
            }
            set {
                Onvida_util_mesesChanging(value);
                ReportPropertyChanging("vida_util_meses");
                _vida_util_meses = StructuralObject.SetValidValue(value, "vida_util_meses");
                ReportPropertyChanged("vida_util_meses");
                Onvida_util_mesesChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _vida_util_meses;
        partial void Onvida_util_mesesChanging(global::System.Nullable<global::System.Int16> value);
        partial void Onvida_util_mesesChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_baixa {
            get {
                return _data_baixa;
            }
            set {
                Ondata_baixaChanging(value);
                ReportPropertyChanging("data_baixa");
                _data_baixa = StructuralObject.SetValidValue(value, "data_baixa");
                ReportPropertyChanged("data_baixa");
                Ondata_baixaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_baixa;
        partial void Ondata_baixaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_baixaChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_motorista_operador {
            get {
                return _codi_motorista_operador;
            }
            set {
                Oncodi_motorista_operadorChanging(value);
                ReportPropertyChanging("codi_motorista_operador");
                _codi_motorista_operador = StructuralObject.SetValidValue(value, "codi_motorista_operador");
                ReportPropertyChanged("codi_motorista_operador");
                Oncodi_motorista_operadorChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_motorista_operador;
        partial void Oncodi_motorista_operadorChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_motorista_operadorChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_renavam {
            get {
                return _nume_renavam;
            }
            set {
                Onnume_renavamChanging(value);
                ReportPropertyChanging("nume_renavam");
                _nume_renavam = StructuralObject.SetValidValue(value, true, "nume_renavam");
                ReportPropertyChanged("nume_renavam");
                Onnume_renavamChanged();
            }
        }
        private global::System.String _nume_renavam;
        partial void Onnume_renavamChanging(global::System.String value);
        partial void Onnume_renavamChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_maquina_colheitadeira {
            get {
                return _stat_maquina_colheitadeira;
            }
            set {
                Onstat_maquina_colheitadeiraChanging(value);
                ReportPropertyChanging("stat_maquina_colheitadeira");
                _stat_maquina_colheitadeira = StructuralObject.SetValidValue(value, "stat_maquina_colheitadeira");
                ReportPropertyChanged("stat_maquina_colheitadeira");
                Onstat_maquina_colheitadeiraChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_maquina_colheitadeira;
        partial void Onstat_maquina_colheitadeiraChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_maquina_colheitadeiraChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String codi_patrimonio {
            get {
                return _codi_patrimonio;
            }
            set {
                Oncodi_patrimonioChanging(value);
                ReportPropertyChanging("codi_patrimonio");
                _codi_patrimonio = StructuralObject.SetValidValue(value, true, "codi_patrimonio");
                ReportPropertyChanged("codi_patrimonio");
                Oncodi_patrimonioChanged();
            }
        }
        private global::System.String _codi_patrimonio;
        partial void Oncodi_patrimonioChanging(global::System.String value);
        partial void Oncodi_patrimonioChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_categoria_imobilizado {
            get {
                return _codi_categoria_imobilizado;
            }
            set {
                Oncodi_categoria_imobilizadoChanging(value);
                ReportPropertyChanging("codi_categoria_imobilizado");
                _codi_categoria_imobilizado = StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                ReportPropertyChanged("codi_categoria_imobilizado");
                Oncodi_categoria_imobilizadoChanged();
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_categoria_imobilizado;
        partial void Oncodi_categoria_imobilizadoChanging(global::System.Nullable<global::System.Int16> value);
        partial void Oncodi_categoria_imobilizadoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Boolean> stat_aeronave {
            get {
                return _stat_aeronave;
            }
            set {
                Onstat_aeronaveChanging(value);
                ReportPropertyChanging("stat_aeronave");
                _stat_aeronave = StructuralObject.SetValidValue(value, "stat_aeronave");
                ReportPropertyChanged("stat_aeronave");
                Onstat_aeronaveChanged();
            }
        }
        private global::System.Nullable<global::System.Boolean> _stat_aeronave;
        partial void Onstat_aeronaveChanging(global::System.Nullable<global::System.Boolean> value);
        partial void Onstat_aeronaveChanged();
    
        #endregion
    }
}
