/*
 * Maps a frota_manutencao_item entity of DalvatecModelo onto an Entity Framework EntityObject that
 * a context can track and DataContractSerializer can send with references preserved. Its int key
 * codi_manutencao_item is the only non-nullable member. codi_manutencao holds a nullable int, the
 * same type as the key of frota_manutencao. The quantity, unit value and total value are
 * independent nullable decimals. Each setter calls the Changing hook, ReportPropertyChanging, the
 * SetValidValue write, ReportPropertyChanged and the Changed hook, in that order.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_manutencao_item")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_manutencao_item : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_manutencao_item object.
        /// </summary>
        /// <param name="codi_manutencao_item">Initial value of the codi_manutencao_item property.</param>
        public static frota_manutencao_item Createfrota_manutencao_item(int codi_manutencao_item)
        {
            frota_manutencao_item frota_manutencao_item = new frota_manutencao_item();
            // Because the key goes through the setter, a key of 0 against the zeroed field is a
            // no-op. Any other value, say 7, fires Oncodi_manutencao_itemChanging(7), both
            // notifications and Oncodi_manutencao_itemChanged.
            frota_manutencao_item.codi_manutencao_item = codi_manutencao_item;
            // The item comes back detached, with codi_manutencao still null until it is assigned.
            return frota_manutencao_item;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_manutencao_item
        {
            get
            {
                return _codi_manutencao_item;
            }
            set
            {
                // Equal values skip the whole block, so re-assigning a tracked item's own key
                // never reaches the tracker's check against key changes.
                if (_codi_manutencao_item != value)
                {
                    Oncodi_manutencao_itemChanging(value);
                    ReportPropertyChanging("codi_manutencao_item");
                    _codi_manutencao_item = StructuralObject.SetValidValue(value, "codi_manutencao_item");
                    ReportPropertyChanged("codi_manutencao_item");
                    Oncodi_manutencao_itemChanged();
                }
            }
        }
        private int _codi_manutencao_item;
        partial void Oncodi_manutencao_itemChanging(int value);
        partial void Oncodi_manutencao_itemChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_manutencao
        {
            get
            {
                return _codi_manutencao;
            }
            set
            {
                // There is no equality guard here, so codi_manutencao can be changed at any time,
                // and every assignment, even of the same number, raises both notifications. Null
                // leaves it unset.
                Oncodi_manutencaoChanging(value);
                ReportPropertyChanging("codi_manutencao");
                // The nullable-int overload accepts null, and a frota_manutencao key of type int
                // fits without conversion.
                _codi_manutencao = StructuralObject.SetValidValue(value, "codi_manutencao");
                ReportPropertyChanged("codi_manutencao");
                Oncodi_manutencaoChanged();
            }
        }
        private Nullable<int> _codi_manutencao;
        partial void Oncodi_manutencaoChanging(Nullable<int> value);
        partial void Oncodi_manutencaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_peca_reposicao
        {
            get
            {
                return _codi_peca_reposicao;
            }
            set
            {
                Oncodi_peca_reposicaoChanging(value);
                ReportPropertyChanging("codi_peca_reposicao");
                // codi_peca_reposicao is checked in the same way as codi_manutencao: null is
                // allowed, and no lookup of the code is made.
                _codi_peca_reposicao = StructuralObject.SetValidValue(value, "codi_peca_reposicao");
                ReportPropertyChanged("codi_peca_reposicao");
                Oncodi_peca_reposicaoChanged();
            }
        }
        private Nullable<int> _codi_peca_reposicao;
        partial void Oncodi_peca_reposicaoChanging(Nullable<int> value);
        partial void Oncodi_peca_reposicaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string tipo_grupo_peca_servico
        {
            get
            {
                return _tipo_grupo_peca_servico;
            }
            set
            {
                Ontipo_grupo_peca_servicoChanging(value);
                ReportPropertyChanging("tipo_grupo_peca_servico");
                // The string overload with isNullable true lets both null and empty strings
                // through unchanged.
                _tipo_grupo_peca_servico = StructuralObject.SetValidValue(value, true, "tipo_grupo_peca_servico");
                ReportPropertyChanged("tipo_grupo_peca_servico");
                Ontipo_grupo_peca_servicoChanged();
            }
        }
        private string _tipo_grupo_peca_servico;
        partial void Ontipo_grupo_peca_servicoChanging(string value);
        partial void Ontipo_grupo_peca_servicoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_servico_manutencao
        {
            get
            {
                return _codi_servico_manutencao;
            }
            set
            {
                Oncodi_servico_manutencaoChanging(value);
                ReportPropertyChanging("codi_servico_manutencao");
                // codi_servico_manutencao is a short, unlike the int codi_peca_reposicao, so it
                // holds at most 32767.
                _codi_servico_manutencao = StructuralObject.SetValidValue(value, "codi_servico_manutencao");
                ReportPropertyChanged("codi_servico_manutencao");
                Oncodi_servico_manutencaoChanged();
            }
        }
        private Nullable<short> _codi_servico_manutencao;
        partial void Oncodi_servico_manutencaoChanging(Nullable<short> value);
        partial void Oncodi_servico_manutencaoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_peca_servico
        {
            get
            {
                return _nome_peca_servico;
            }
            set
            {
                Onnome_peca_servicoChanging(value);
                ReportPropertyChanging("nome_peca_servico");
                // nome_peca_servico is stored as given, with no trimming and no length limit in
                // this setter.
                _nome_peca_servico = StructuralObject.SetValidValue(value, true, "nome_peca_servico");
                ReportPropertyChanged("nome_peca_servico");
                Onnome_peca_servicoChanged();
            }
        }
        private string _nome_peca_servico;
        partial void Onnome_peca_servicoChanging(string value);
        partial void Onnome_peca_servicoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> qtde_peca_servico
        {
            get
            {
                return _qtde_peca_servico;
            }
            set
            {
                Onqtde_peca_servicoChanging(value);
                ReportPropertyChanging("qtde_peca_servico");
                // qtde_peca_servico is a decimal rather than an integer count, so a fractional
                // quantity such as 2.5 is kept exactly.
                _qtde_peca_servico = StructuralObject.SetValidValue(value, "qtde_peca_servico");
                ReportPropertyChanged("qtde_peca_servico");
                Onqtde_peca_servicoChanged();
            }
        }
        private Nullable<decimal> _qtde_peca_servico;
        partial void Onqtde_peca_servicoChanging(Nullable<decimal> value);
        partial void Onqtde_peca_servicoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_unitario
        {
            get
            {
                return _valo_unitario;
            }
            set
            {
                Onvalo_unitarioChanging(value);
                ReportPropertyChanging("valo_unitario");
                // valo_unitario accepts null, zero or negative values, because no range check is
                // made.
                _valo_unitario = StructuralObject.SetValidValue(value, "valo_unitario");
                ReportPropertyChanged("valo_unitario");
                Onvalo_unitarioChanged();
            }
        }
        private Nullable<decimal> _valo_unitario;
        partial void Onvalo_unitarioChanging(Nullable<decimal> value);
        partial void Onvalo_unitarioChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<decimal> valo_total_manutencao_item
        {
            get
            {
                return _valo_total_manutencao_item;
            }
            set
            {
                // The setter stores the value as given and does not recompute it. With
                // qtde_peca_servico 2.5 and valo_unitario 40.00 it still accepts 90 or null
                // instead of 100.00, so whoever sets it keeps the three values in step.
                Onvalo_total_manutencao_itemChanging(value);
                ReportPropertyChanging("valo_total_manutencao_item");
                _valo_total_manutencao_item = StructuralObject.SetValidValue(value, "valo_total_manutencao_item");
                ReportPropertyChanged("valo_total_manutencao_item");
                Onvalo_total_manutencao_itemChanged();
            }
        }
        private Nullable<decimal> _valo_total_manutencao_item;
        partial void Onvalo_total_manutencao_itemChanging(Nullable<decimal> value);
        partial void Onvalo_total_manutencao_itemChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> codi_entrada_peca_reposicao_item
        {
            get
            {
                return _codi_entrada_peca_reposicao_item;
            }
            set
            {
                // codi_entrada_peca_reposicao_item is a nullable int, so it covers the full int
                // range and may be null.
                Oncodi_entrada_peca_reposicao_itemChanging(value);
                ReportPropertyChanging("codi_entrada_peca_reposicao_item");
                _codi_entrada_peca_reposicao_item = StructuralObject.SetValidValue(value, "codi_entrada_peca_reposicao_item");
                ReportPropertyChanged("codi_entrada_peca_reposicao_item");
                Oncodi_entrada_peca_reposicao_itemChanged();
            }
        }
        private Nullable<int> _codi_entrada_peca_reposicao_item;
        partial void Oncodi_entrada_peca_reposicao_itemChanging(Nullable<int> value);
        partial void Oncodi_entrada_peca_reposicao_itemChanged();
        #endregion
    
    }
}
