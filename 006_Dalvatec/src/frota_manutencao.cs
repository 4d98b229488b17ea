/*
 * Maps one frota_manutencao entity of the DalvatecModelo model onto an Entity Framework
 * EntityObject, so an ObjectContext can materialize, track and save it, and DataContractSerializer
 * can send it with object references kept. Every property takes the same path: an optional partial
 * Changing hook, then ReportPropertyChanging, then a SetValidValue write to the private backing
 * field, then ReportPropertyChanged, then the Changed hook. Only the int key codi_manutencao is
 * non-nullable, and only its setter skips work when the value is unchanged. Createfrota_manutencao
 * builds an instance with just that key set.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_manutencao")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_manutencao : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_manutencao object.
        /// </summary>
        /// <param name="codi_manutencao">Initial value of the codi_manutencao property.</param>
        public static frota_manutencao Createfrota_manutencao(int codi_manutencao)
        {
            // The parameterless constructor leaves every property at its default: 0 for the key
            // and null for each nullable and string property.
            frota_manutencao frota_manutencao = new frota_manutencao();
            // The key is assigned through the property setter rather than the field, so the key
            // guard applies. With 0, the fresh field already holds 0, the comparison is false, and
            // no hook or notification runs. With 15, the values differ, so both hooks and both
            // notifications fire and the field ends as 15.
            frota_manutencao.codi_manutencao = codi_manutencao;
            // The returned instance is detached and joins change tracking only once a context adds
            // or attaches it.
            return frota_manutencao;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_manutencao
        {
            get
            {
                return _codi_manutencao;
            }
            set
            {
                // Only the key has this equality check. EF rejects key changes on an entity it
                // tracks, so re-assigning the current key must not reach ReportPropertyChanging. A
                // different value still goes through, and is only safe before the entity is
                // tracked.
                if (_codi_manutencao != value)
                {
                    // The Changing hook runs before anything is written, so a body for it sees the
                    // old value in _codi_manutencao and the new one in value.
                    OncodiManutencaoChanging(value);
                    // ReportPropertyChanging has to precede the write so the change tracker can
                    // take the original value while the field still holds it. Writing first would
                    // leave the tracker with the new value as the original.
                    ReportPropertyChanging("codi_manutencao");
                    // For a non-nullable int, SetValidValue returns the value as given, so this is
                    // in effect a plain write.
                    _codi_manutencao = StructuralObject.SetValidValue(value, "codi_manutencao");
                    // ReportPropertyChanged marks the member as modified for the tracker and
                    // raises PropertyChanged. The string has to match the property name exactly
                    // for the tracker to find the member.
                    ReportPropertyChanged("codi_manutencao");
                    // The Changed hook runs last, after the new value is stored and reported.
                    OncodiManutencaoChanged();
                }
            }
        }
        /// <summary>
        /// Backing field of the key, read and written in this class only through codi_manutencao.
        /// </summary>
        private int _codi_manutencao;
        /// <summary>
        /// The key's hooks are named OncodiManutencaoChanging and OncodiManutencaoChanged. A body
        /// in another part of the partial class must use these exact names and signatures, because
        /// an implementing declaration without a matching defining one does not compile. When no
        /// body exists, the compiler removes the calls.
        /// </summary>
        partial void OncodiManutencaoChanging(int value);
        partial void OncodiManutencaoChanged();
        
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
                // Non-key setters have no equality check, so assigning the value already held
                // still runs both hooks and both notifications.
                OncodiVeiculoMaquinaChanging(value);
                ReportPropertyChanging("codi_veiculo_maquina");
                // The Nullable<short> overload of SetValidValue accepts null, which agrees with
                // IsNullable=true on the attribute.
                _codi_veiculo_maquina = StructuralObject.SetValidValue(value, "codi_veiculo_maquina");
                ReportPropertyChanged("codi_veiculo_maquina");
                OncodiVeiculoMaquinaChanged();
            }
        }
        /// <summary>
        /// Holds -32768 to 32767 or null. An int cast to short in an unchecked context wraps
        /// around, so 40000 would be stored as -25536.
        /// </summary>
        private Nullable<short> _codi_veiculo_maquina;
        /// <summary>
        /// These hook names, OncodiVeiculoMaquinaChanging and OncodiVeiculoMaquinaChanged, have no
        /// underscores, unlike most hooks here, so a body must copy them exactly.
        /// </summary>
        partial void OncodiVeiculoMaquinaChanging(Nullable<short> value);
        partial void OncodiVeiculoMaquinaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> hora_km_atual
        {
            get
            {
                return _hora_km_atual;
            }
            set
            {
                // hora_km_atual is a nullable decimal, so a fractional reading such as 1234.5 is
                // stored exactly and null passes straight through.
                Onhora_km_atualChanging(value);
                ReportPropertyChanging("hora_km_atual");
                _hora_km_atual = StructuralObject.SetValidValue(value, "hora_km_atual");
                ReportPropertyChanged("hora_km_atual");
                Onhora_km_atualChanged();
            }
        }
        private Nullable<decimal> _hora_km_atual;
        partial void Onhora_km_atualChanging(Nullable<decimal> value);
        partial void Onhora_km_atualChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_fornecedor
        {
            get
            {
                return _codi_fornecedor;
            }
            set
            {
                // codi_fornecedor accepts null or any short, and this setter looks up nothing.
                Oncodi_fornecedorChanging(value);
                ReportPropertyChanging("codi_fornecedor");
                _codi_fornecedor = StructuralObject.SetValidValue(value, "codi_fornecedor");
                ReportPropertyChanged("codi_fornecedor");
                Oncodi_fornecedorChanged();
            }
        }
        private Nullable<short> _codi_fornecedor;
        partial void Oncodi_fornecedorChanging(Nullable<short> value);
        partial void Oncodi_fornecedorChanged();
        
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
                // Like every non-key setter, this one raises change notifications even when the
                // new code equals the stored one.
                Oncodi_motoristaChanging(value);
                ReportPropertyChanging("codi_motorista");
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
        public string nume_documento
        {
            get
            {
                return _nume_documento;
            }
            set
            {
                // This hook is spelled Onume_documentoChanging, and a body must use that exact
                // spelling to compile against it.
                Onume_documentoChanging(value);
                ReportPropertyChanging("nume_documento");
                // The true argument tells SetValidValue that the string may be null, as
                // IsNullable=true states; with false, a null would raise a ConstraintException. No
                // length check is made here.
                _nume_documento = StructuralObject.SetValidValue(value, true, "nume_documento");
                ReportPropertyChanged("nume_documento");
                Onume_documentoChanged();
            }
        }
        private string _nume_documento;
        partial void Onume_documentoChanging(string value);
        partial void Onume_documentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_responsavel_entrega
        {
            get
            {
                return _codi_usuario_responsavel_entrega;
            }
            set
            {
                Oncodi_usuario_responsavel_entregaChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_entrega");
                // codi_usuario_responsavel_entrega and codi_usuario_responsavel_recebimento are
                // independent shorts, and nothing here requires them to differ or both be set.
                _codi_usuario_responsavel_entrega = StructuralObject.SetValidValue(value, "codi_usuario_responsavel_entrega");
                ReportPropertyChanged("codi_usuario_responsavel_entrega");
                Oncodi_usuario_responsavel_entregaChanged();
            }
        }
        private Nullable<short> _codi_usuario_responsavel_entrega;
        partial void Oncodi_usuario_responsavel_entregaChanging(Nullable<short> value);
        partial void Oncodi_usuario_responsavel_entregaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_usuario_responsavel_recebimento
        {
            get
            {
                return _codi_usuario_responsavel_recebimento;
            }
            set
            {
                Oncodi_usuario_responsavel_recebimentoChanging(value);
                ReportPropertyChanging("codi_usuario_responsavel_recebimento");
                _codi_usuario_responsavel_recebimento = StructuralObject.SetValidValue(value, "codi_usuario_responsavel_recebimento");
                ReportPropertyChanged("codi_usuario_responsavel_recebimento");
                Oncodi_usuario_responsavel_recebimentoChanged();
            }
        }
        private Nullable<short> _codi_usuario_responsavel_recebimento;
        partial void Oncodi_usuario_responsavel_recebimentoChanging(Nullable<short> value);
        partial void Oncodi_usuario_responsavel_recebimentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_manutencao
        {
            get
            {
                return _data_manutencao;
            }
            set
            {
                Ondata_manutencaoChanging(value);
                ReportPropertyChanging("data_manutencao");
                // data_manutencao is stored exactly as given, with its DateTimeKind, and is not
                // converted to or from UTC in this setter.
                _data_manutencao = StructuralObject.SetValidValue(value, "data_manutencao");
                ReportPropertyChanged("data_manutencao");
                Ondata_manutencaoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_manutencao;
        partial void Ondata_manutencaoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_manutencaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_manutencao
        {
            get
            {
                return _valo_manutencao;
            }
            set
            {
                Onvalo_manutencaoChanging(value);
                ReportPropertyChanging("valo_manutencao");
                // The setter stores valo_manutencao as given and does not compute it from
                // frota_manutencao_item values, so negative amounts and null are accepted too.
                _valo_manutencao = StructuralObject.SetValidValue(value, "valo_manutencao");
                ReportPropertyChanged("valo_manutencao");
                Onvalo_manutencaoChanged();
            }
        }
        private Nullable<decimal> _valo_manutencao;
        partial void Onvalo_manutencaoChanging(Nullable<decimal> value);
        partial void Onvalo_manutencaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_interno_externo
        {
            get
            {
                return _tipo_interno_externo;
            }
            set
            {
                Ontipo_interno_externoChanging(value);
                ReportPropertyChanging("tipo_interno_externo");
                // Any string, including empty or null, is accepted for tipo_interno_externo,
                // because this setter checks it against no fixed set of values.
                _tipo_interno_externo = StructuralObject.SetValidValue(value, true, "tipo_interno_externo");
                ReportPropertyChanged("tipo_interno_externo");
                Ontipo_interno_externoChanged();
            }
        }
        private string _tipo_interno_externo;
        partial void Ontipo_interno_externoChanging(string value);
        partial void Ontipo_interno_externoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string obse_manutencao
        {
            get
            {
                return _obse_manutencao;
            }
            set
            {
                Onobse_manutencaoChanging(value);
                ReportPropertyChanging("obse_manutencao");
                // obse_manutencao is a nullable string and takes text of any length here.
                _obse_manutencao = StructuralObject.SetValidValue(value, true, "obse_manutencao");
                ReportPropertyChanged("obse_manutencao");
                Onobse_manutencaoChanged();
            }
        }
        private string _obse_manutencao;
        partial void Onobse_manutencaoChanging(string value);
        partial void Onobse_manutencaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_almoxarifado
        {
            get
            {
                return _codi_almoxarifado;
            }
            set
            {
                Oncodi_almoxarifadoChanging(value);
                ReportPropertyChanging("codi_almoxarifado");
                // codi_almoxarifado accepts null or any short value.
                _codi_almoxarifado = StructuralObject.SetValidValue(value, "codi_almoxarifado");
                ReportPropertyChanged("codi_almoxarifado");
                Oncodi_almoxarifadoChanged();
            }
        }
        private Nullable<short> _codi_almoxarifado;
        partial void Oncodi_almoxarifadoChanging(Nullable<short> value);
        partial void Oncodi_almoxarifadoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_entrada_peca_reposicao
        {
            get
            {
                return _codi_entrada_peca_reposicao;
            }
            set
            {
                Oncodi_entrada_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_entrada_peca_reposicao");
                // codi_entrada_peca_reposicao is a nullable int, wider than the short codes above,
                // so values over 32767 fit.
                _codi_entrada_peca_reposicao = StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao");
                ReportPropertyChanged("codi_entrada_peca_reposicao");
                Oncodi_entrada_peca_reposicaoChanged();
            }
        }
        private Nullable<int> _codi_entrada_peca_reposicao;
        partial void Oncodi_entrada_peca_reposicaoChanging(Nullable<int> value);
        partial void Oncodi_entrada_peca_reposicaoChanged();

        #endregion

    
    }
}
