using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc Comments for cash_balanco_financeiro_controle, using default
    /// structure.
    /// </summary>
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_balanco_financeiro_controle")]
    public partial class cash_balanco_financeiro_controle : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new cash_balanco_financeiro_controle object.
        /// </summary>
        /// <param name="codi_balanco_financeiro_controle">Initial value of the codi_balanco_financeiro_controle property.</param>
        public static cash_balanco_financeiro_controle Createcash_balanco_financeiro_controle(int codi_balanco_financeiro_controle)
        {
            cash_balanco_financeiro_controle cash_balanco_financeiro_controle = new cash_balanco_financeiro_controle();
            cash_balanco_financeiro_controle.codi_balanco_financeiro_controle = codi_balanco_financeiro_controle;
            return cash_balanco_financeiro_controle;
        }
        /// <summary>
        /// No Metadoc Comments for Property codi_balanco_financeiro_controle, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public int codi_balanco_financeiro_controle
        {
            get
            {
                return this._codi_balanco_financeiro_controle;
            }
            set
            {
                if (this._codi_balanco_financeiro_controle != value)
                {
                    this.Oncodi_balanco_financeiro_controleChanging(value);
                    this.ReportPropertyChanging("codi_balanco_financeiro_controle");
                    this._codi_balanco_financeiro_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_balanco_financeiro_controle");
                    this.ReportPropertyChanged("codi_balanco_financeiro_controle");
                    this.Oncodi_balanco_financeiro_controleChanged();
                }
            }
        }
        private int _codi_balanco_financeiro_controle;
        partial void Oncodi_balanco_financeiro_controleChanging(int value);
        partial void Oncodi_balanco_financeiro_controleChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property codi_empresa, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<short> codi_empresa
        {
            get
            {
                return this._codi_empresa;
            }
            set
            {
                this.Oncodi_empresaChanging(value);
                this.ReportPropertyChanging("codi_empresa");
                this._codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                this.ReportPropertyChanged("codi_empresa");
                this.Oncodi_empresaChanged();
            }
        }
        private global::System.Nullable<short> _codi_empresa;
        partial void Oncodi_empresaChanging(global::System.Nullable<short> value);
        partial void Oncodi_empresaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property data_hora_abertura, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_abertura
        {
            get
            {
                return this._data_hora_abertura;
            }
            set
            {
                this.Ondata_hora_aberturaChanging(value);
                this.ReportPropertyChanging("data_hora_abertura");
                this._data_hora_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_abertura");
                this.ReportPropertyChanged("data_hora_abertura");
                this.Ondata_hora_aberturaChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_abertura;
        partial void Ondata_hora_aberturaChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_aberturaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property data_hora_fechamento, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_fechamento
        {
            get
            {
                return this._data_hora_fechamento;
            }
            set
            {
                this.Ondata_hora_fechamentoChanging(value);
                this.ReportPropertyChanging("data_hora_fechamento");
                this._data_hora_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_fechamento");
                this.ReportPropertyChanged("data_hora_fechamento");
                this.Ondata_hora_fechamentoChanged();
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_fechamento;
        partial void Ondata_hora_fechamentoChanging(global::System.Nullable<global::System.DateTime> value);
        partial void Ondata_hora_fechamentoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property usua_abertura, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string usua_abertura
        {
            get
            {
                return this._usua_abertura;
            }
            set
            {
                this.Onusua_aberturaChanging(value);
                this.ReportPropertyChanging("usua_abertura");
                this._usua_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_abertura");
                this.ReportPropertyChanged("usua_abertura");
                this.Onusua_aberturaChanged();
            }
        }
        private string _usua_abertura;
        partial void Onusua_aberturaChanging(string value);
        partial void Onusua_aberturaChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property usua_fechamento, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public string usua_fechamento
        {
            get
            {
                return this._usua_fechamento;
            }
            set
            {
                this.Onusua_fechamentoChanging(value);
                this.ReportPropertyChanging("usua_fechamento");
                this._usua_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_fechamento");
                this.ReportPropertyChanged("usua_fechamento");
                this.Onusua_fechamentoChanged();
            }
        }
        private string _usua_fechamento;
        partial void Onusua_fechamentoChanging(string value);
        partial void Onusua_fechamentoChanged();
    
        /// <summary>
        /// No Metadoc Comments for Property cash_balanco_financeiro, using the
        /// default structure.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<cash_balanco_financeiro> cash_balanco_financeiro
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.GetRelatedCollection<cash_balanco_financeiro>("DalvatecModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)(this)).RelationshipManager.InitializeRelatedCollection<cash_balanco_financeiro>("DalvatecModelo.cash_balanco_financeiro_controlecash_balanco_financeiro", "cash_balanco_financeiro", value);
                }
            }
        }
    }
}
