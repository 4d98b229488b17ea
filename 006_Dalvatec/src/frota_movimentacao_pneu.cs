/*
 * Maps a frota_movimentacao_pneu entity of DalvatecModelo onto an Entity Framework EntityObject.
 * It has an int key, a nullable date, a cost, an operation string, a reading string, a history
 * string, and short codes for motorista, veiculo_maquina, pneu, posicao_pneu and empresa. Setting
 * any property runs the Changing hook, ReportPropertyChanging, the SetValidValue write,
 * ReportPropertyChanged and the Changed hook, so a tracking ObjectContext sees the original value
 * before it is replaced. Only the key setter returns early when the value is unchanged. No
 * property is checked against another.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_movimentacao_pneu")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_movimentacao_pneu : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_movimentacao_pneu object.
        /// </summary>
        /// <param name="codi_movimentacao_pneu">Initial value of the codi_movimentacao_pneu property.</param>
        public static frota_movimentacao_pneu Createfrota_movimentacao_pneu(int codi_movimentacao_pneu)
        {
            frota_movimentacao_pneu frota_movimentacao_pneu = new frota_movimentacao_pneu();
            // The key is assigned through its setter, so a zero argument on the fresh object
            // raises nothing, and any other value raises both key hooks and notifications.
            frota_movimentacao_pneu.codi_movimentacao_pneu = codi_movimentacao_pneu;
            // The instance is returned detached, with every other property null.
            return frota_movimentacao_pneu;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_movimentacao_pneu
        {
            get
            {
                return _codi_movimentacao_pneu;
            }
            set
            {
                // Only the key skips unchanged assignments, which keeps a tracked entity's
                // re-assigned key away from the tracker's key-change check.
                if (_codi_movimentacao_pneu != value)
                {
                    Oncodi_movimentacao_pneuChanging(value);
                    ReportPropertyChanging("codi_movimentacao_pneu");
                    _codi_movimentacao_pneu = StructuralObject.SetValidValue(value, "codi_movimentacao_pneu");
                    ReportPropertyChanged("codi_movimentacao_pneu");
                    Oncodi_movimentacao_pneuChanged();
                }
            }
        }
        private int _codi_movimentacao_pneu;
        partial void Oncodi_movimentacao_pneuChanging(int value);
        partial void Oncodi_movimentacao_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimentacao_pneu
        {
            get
            {
                return _data_movimentacao_pneu;
            }
            set
            {
                Ondata_movimentacao_pneuChanging(value);
                ReportPropertyChanging("data_movimentacao_pneu");
                // data_movimentacao_pneu is stored as given, with its DateTimeKind unchanged.
                _data_movimentacao_pneu = StructuralObject.SetValidValue(value, "data_movimentacao_pneu");
                ReportPropertyChanged("data_movimentacao_pneu");
                Ondata_movimentacao_pneuChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimentacao_pneu;
        partial void Ondata_movimentacao_pneuChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentacao_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_custo_operacao
        {
            get
            {
                return _valo_custo_operacao;
            }
            set
            {
                Onvalo_custo_operacaoChanging(value);
                ReportPropertyChanging("valo_custo_operacao");
                // valo_custo_operacao is a nullable decimal stored as given, so negative amounts
                // and null are accepted.
                _valo_custo_operacao = StructuralObject.SetValidValue(value, "valo_custo_operacao");
                ReportPropertyChanged("valo_custo_operacao");
                Onvalo_custo_operacaoChanged();
            }
        }
        private Nullable<decimal> _valo_custo_operacao;
        partial void Onvalo_custo_operacaoChanging(Nullable<decimal> value);
        partial void Onvalo_custo_operacaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string oper_pneu
        {
            get
            {
                return _oper_pneu;
            }
            set
            {
                Onoper_pneuChanging(value);
                ReportPropertyChanging("oper_pneu");
                // oper_pneu accepts any string or null, because this setter checks no list of
                // allowed operation values.
                _oper_pneu = StructuralObject.SetValidValue(value, true, "oper_pneu");
                ReportPropertyChanged("oper_pneu");
                Onoper_pneuChanged();
            }
        }
        private string _oper_pneu;
        partial void Onoper_pneuChanging(string value);
        partial void Onoper_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_motorista
        {
            get
            {
                return _codi_motorista;
            }
            set
            {
                Oncodi_motoristaChanging(value);
                ReportPropertyChanging("codi_motorista");
                // codi_motorista is a nullable short, the same type as codi_motorista in
                // frota_manutencao.
                _codi_motorista = StructuralObject.SetValidValue(value, "codi_motorista");
                ReportPropertyChanged("codi_motorista");
                Oncodi_motoristaChanged();
            }
        }
        private Nullable<short> _codi_motorista;
        partial void Oncodi_motoristaChanging(Nullable<short> value);
        partial void Oncodi_motoristaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hora_km_veiculo
        {
            get
            {
                return _hora_km_veiculo;
            }
            set
            {
                Onhora_km_veiculoChanging(value);
                ReportPropertyChanging("hora_km_veiculo");
                // hora_km_veiculo is a string, unlike the decimal hora_km_atual in
                // frota_manutencao, so it takes any text or null and must be parsed before numeric
                // use. Compared as strings, "900" sorts after "1200".
                _hora_km_veiculo = StructuralObject.SetValidValue(value, true, "hora_km_veiculo");
                ReportPropertyChanged("hora_km_veiculo");
                Onhora_km_veiculoChanged();
            }
        }
        private string _hora_km_veiculo;
        partial void Onhora_km_veiculoChanging(string value);
        partial void Onhora_km_veiculoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_veiculo_maquina
        {
            get
            {
                return _codi_veiculo_maquina;
            }
            set
            {
                Oncodi_veiculo_maquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                // Like every non-key setter, this one raises notifications even when the code is
                // unchanged.
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                Oncodi_veiculo_maquinaChanged();
            }
        }
        private Nullable<short> _codi_veiculo_maquina;
        partial void Oncodi_veiculo_maquinaChanging(Nullable<short> value);
        partial void Oncodi_veiculo_maquinaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hist_movimentacao_pneu
        {
            get
            {
                return _hist_movimentacao_pneu;
            }
            set
            {
                Onhist_movimentacao_pneuChanging(value);
                ReportPropertyChanging("hist_movimentacao_pneu");
                // hist_movimentacao_pneu is a nullable string with no length check here.
                _hist_movimentacao_pneu = StructuralObject.SetValidValue(value, true, "hist_movimentacao_pneu");
                ReportPropertyChanged("hist_movimentacao_pneu");
                Onhist_movimentacao_pneuChanged();
            }
        }
        private string _hist_movimentacao_pneu;
        partial void Onhist_movimentacao_pneuChanging(string value);
        partial void Onhist_movimentacao_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_pneu
        {
            get
            {
                return _codi_pneu;
            }
            set
            {
                Oncodi_pneuChanging(value);
                ReportPropertyChanging("codi_pneu");
                // codi_pneu is a nullable short, so codes above 32767 cannot be stored, and an int
                // cast to short wraps around in an unchecked context.
                _codi_pneu = StructuralObject.SetValidValue(value, "codi_pneu");
                ReportPropertyChanged("codi_pneu");
                Oncodi_pneuChanged();
            }
        }
        private Nullable<short> _codi_pneu;
        partial void Oncodi_pneuChanging(Nullable<short> value);
        partial void Oncodi_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_posicao_pneu
        {
            get
            {
                return _codi_posicao_pneu;
            }
            set
            {
                Oncodi_posicao_pneuChanging(value);
                ReportPropertyChanging("codi_posicao_pneu");
                // codi_posicao_pneu is independent of codi_pneu and codi_veiculo_maquina, so any
                // combination, including partly null, is accepted.
                _codi_posicao_pneu = StructuralObject.SetValidValue(value, "codi_posicao_pneu");
                ReportPropertyChanged("codi_posicao_pneu");
                Oncodi_posicao_pneuChanged();
            }
        }
        private Nullable<short> _codi_posicao_pneu;
        partial void Oncodi_posicao_pneuChanging(Nullable<short> value);
        partial void Oncodi_posicao_pneuChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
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
                Oncodi_empresaChanging(value);
                ReportPropertyChanging("codi_empresa");
                // codi_empresa accepts null or any short, and is reported as changed on every
                // assignment, including one of the same value.
                _codi_empresa = StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
                Oncodi_empresaChanged();
            }
        }
        private Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(Nullable<short> value);
        partial void Oncodi_empresaChanged();
        #endregion
    
    }
}
