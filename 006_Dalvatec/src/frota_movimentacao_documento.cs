/*
 * Maps a frota_movimentacao_documento entity of DalvatecModelo onto an Entity Framework
 * EntityObject. It holds an int key, two nullable dates, a history string, and short codes for
 * codi_documento_vistoria, codi_veiculo_maquina and codi_empresa. Each setter raises the Changing
 * hook and ReportPropertyChanging before SetValidValue writes the backing field, then
 * ReportPropertyChanged and the Changed hook, which lets an ObjectContext record original values
 * and mark changed members. Only the key setter skips work for an unchanged value. No rule links
 * one property to another, such as the order of the two dates.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_movimentacao_documento")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_movimentacao_documento : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new frota_movimentacao_documento object.
        /// </summary>
        /// <param name="codi_movimentacao_documento">Initial value of the codi_movimentacao_documento property.</param>
        public static frota_movimentacao_documento Createfrota_movimentacao_documento(int codi_movimentacao_documento)
        {
            frota_movimentacao_documento frota_movimentacao_documento = new frota_movimentacao_documento();
            // Setting the key through the property means a zero argument leaves the new object
            // silent, while any other value raises the key's hooks and notifications.
            frota_movimentacao_documento.codi_movimentacao_documento = codi_movimentacao_documento;
            // The object is returned detached, with both dates and every code null.
            return frota_movimentacao_documento;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public int codi_movimentacao_documento
        {
            get
            {
                return _codi_movimentacao_documento;
            }
            set
            {
                // The equality check keeps re-assignment of the same key away from the tracker,
                // which refuses key changes on entities it tracks.
                if (_codi_movimentacao_documento != value)
                {
                    Oncodi_movimentacao_documentoChanging(value);
                    ReportPropertyChanging("codi_movimentacao_documento");
                    _codi_movimentacao_documento = StructuralObject.SetValidValue(value, "codi_movimentacao_documento");
                    ReportPropertyChanged("codi_movimentacao_documento");
                    Oncodi_movimentacao_documentoChanged();
                }
            }
        }
        private int _codi_movimentacao_documento;
        partial void Oncodi_movimentacao_documentoChanging(int value);
        partial void Oncodi_movimentacao_documentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_movimentacao_documento
        {
            get
            {
                return _data_movimentacao_documento;
            }
            set
            {
                Ondata_movimentacao_documentoChanging(value);
                ReportPropertyChanging("data_movimentacao_documento");
                // The write sits between the two notifications so the tracker keeps the old date
                // as the original value.
                _data_movimentacao_documento = StructuralObject.SetValidValue(value, "data_movimentacao_documento");
                ReportPropertyChanged("data_movimentacao_documento");
                Ondata_movimentacao_documentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_movimentacao_documento;
        partial void Ondata_movimentacao_documentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_movimentacao_documentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<short> codi_documento_vistoria
        {
            get
            {
                return _codi_documento_vistoria;
            }
            set
            {
                Oncodi_documento_vistoriaChanging(value);
                ReportPropertyChanging("codi_documento_vistoria");
                // codi_documento_vistoria accepts null or any short.
                _codi_documento_vistoria = StructuralObject.SetValidValue(value, "codi_documento_vistoria");
                ReportPropertyChanged("codi_documento_vistoria");
                Oncodi_documento_vistoriaChanged();
            }
        }
        private Nullable<short> _codi_documento_vistoria;
        partial void Oncodi_documento_vistoriaChanging(Nullable<short> value);
        partial void Oncodi_documento_vistoriaChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string hist_movimentacao_documento
        {
            get
            {
                return _hist_movimentacao_documento;
            }
            set
            {
                Onhist_movimentacao_documentoChanging(value);
                ReportPropertyChanging("hist_movimentacao_documento");
                // The true argument to SetValidValue is what allows hist_movimentacao_documento to
                // be null, and text of any length is accepted.
                _hist_movimentacao_documento = StructuralObject.SetValidValue(value, true, "hist_movimentacao_documento");
                ReportPropertyChanged("hist_movimentacao_documento");
                Onhist_movimentacao_documentoChanged();
            }
        }
        private string _hist_movimentacao_documento;
        partial void Onhist_movimentacao_documentoChanging(string value);
        partial void Onhist_movimentacao_documentoChanged();
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> data_validade_documento
        {
            get
            {
                return _data_validade_documento;
            }
            set
            {
                Ondata_validade_documentoChanging(value);
                ReportPropertyChanging("data_validade_documento");
                // data_validade_documento is not compared with data_movimentacao_documento, so a
                // validity date earlier than the movement date, or null, is accepted.
                _data_validade_documento = StructuralObject.SetValidValue(value, "data_validade_documento");
                ReportPropertyChanged("data_validade_documento");
                Ondata_validade_documentoChanged();
            }
        }
        private Nullable<global::System.DateTime> _data_validade_documento;
        partial void Ondata_validade_documentoChanging(Nullable<global::System.DateTime> value);
        partial void Ondata_validade_documentoChanged();
        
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
                // codi_veiculo_maquina here is a nullable short, the same type as in
                // frota_manutencao and frota_movimentacao_pneu, so codes pass between them without
                // conversion.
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
                // codi_empresa accepts null or any short, and no lookup is made.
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
