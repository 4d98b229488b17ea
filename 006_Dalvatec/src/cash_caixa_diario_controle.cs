using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="cash_caixa_diario_controle")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class cash_caixa_diario_controle : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new cash_caixa_diario_controle object.
        /// </summary>
        /// <param name="codi_caixa_diario_controle">Initial value of codi_caixa_diario_controle.</param>
        /// <param name="nume_caixa_diario_controle">Initial value of nume_caixa_diario_controle.</param>
        /// <param name="stat_conferido">Initial value of stat_conferido.</param>
        public static cash_caixa_diario_controle Createcash_caixa_diario_controle(global::System.Int32 codi_caixa_diario_controle, global::System.Int32 nume_caixa_diario_controle, global::System.Boolean stat_conferido)
        {
            cash_caixa_diario_controle cash_caixa_diario_controle = new cash_caixa_diario_controle();
            cash_caixa_diario_controle.codi_caixa_diario_controle = codi_caixa_diario_controle;
            cash_caixa_diario_controle.nume_caixa_diario_controle = nume_caixa_diario_controle;
            cash_caixa_diario_controle.stat_conferido = stat_conferido;
            return cash_caixa_diario_controle;
        }

        #endregion

        #region Primitive Properties
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 codi_caixa_diario_controle
        {
            get
            {
                return _codi_caixa_diario_controle;
            }
            set
            {
                if (_codi_caixa_diario_controle != value)
                {
                    ReportPropertyChanging("codi_caixa_diario_controle");
                    _codi_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_caixa_diario_controle");
                    ReportPropertyChanged("codi_caixa_diario_controle");
                }
            }
        }
        private global::System.Int32 _codi_caixa_diario_controle;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_empresa
        {
            get
            {
                return _codi_empresa;
            }
            set
            {
                ReportPropertyChanging("codi_empresa");
                _codi_empresa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_empresa");
                ReportPropertyChanged("codi_empresa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_empresa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> codi_banco_caixa
        {
            get
            {
                return _codi_banco_caixa;
            }
            set
            {
                ReportPropertyChanging("codi_banco_caixa");
                _codi_banco_caixa = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_banco_caixa");
                ReportPropertyChanged("codi_banco_caixa");
            }
        }
        private global::System.Nullable<global::System.Int16> _codi_banco_caixa;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_abertura
        {
            get
            {
                return _data_hora_abertura;
            }
            set
            {
                ReportPropertyChanging("data_hora_abertura");
                _data_hora_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_abertura");
                ReportPropertyChanged("data_hora_abertura");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_abertura;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_hora_fechamento
        {
            get
            {
                return _data_hora_fechamento;
            }
            set
            {
                ReportPropertyChanging("data_hora_fechamento");
                _data_hora_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_hora_fechamento");
                ReportPropertyChanged("data_hora_fechamento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_hora_fechamento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_abertura
        {
            get
            {
                return _usua_abertura;
            }
            set
            {
                ReportPropertyChanging("usua_abertura");
                _usua_abertura = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_abertura");
                ReportPropertyChanged("usua_abertura");
            }
        }
        private global::System.String _usua_abertura;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String usua_fechamento
        {
            get
            {
                return _usua_fechamento;
            }
            set
            {
                ReportPropertyChanging("usua_fechamento");
                _usua_fechamento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "usua_fechamento");
                ReportPropertyChanged("usua_fechamento");
            }
        }
        private global::System.String _usua_fechamento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_inicial
        {
            get
            {
                return _saldo_inicial;
            }
            set
            {
                ReportPropertyChanging("saldo_inicial");
                _saldo_inicial = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "saldo_inicial");
                ReportPropertyChanged("saldo_inicial");
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_inicial;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.Decimal> saldo_final
        {
            get
            {
                return _saldo_final;
            }
            set
            {
                ReportPropertyChanging("saldo_final");
                _saldo_final = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "saldo_final");
                ReportPropertyChanged("saldo_final");
            }
        }
        private global::System.Nullable<global::System.Decimal> _saldo_final;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Nullable<global::System.DateTime> data_movimento
        {
            get
            {
                return _data_movimento;
            }
            set
            {
                ReportPropertyChanging("data_movimento");
                _data_movimento = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "data_movimento");
                ReportPropertyChanged("data_movimento");
            }
        }
        private global::System.Nullable<global::System.DateTime> _data_movimento;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 nume_caixa_diario_controle
        {
            get
            {
                return _nume_caixa_diario_controle;
            }
            set
            {
                ReportPropertyChanging("nume_caixa_diario_controle");
                _nume_caixa_diario_controle = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "nume_caixa_diario_controle");
                ReportPropertyChanged("nume_caixa_diario_controle");
            }
        }
        private global::System.Int32 _nume_caixa_diario_controle;
    
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_conferido
        {
            get
            {
                return _stat_conferido;
            }
            set
            {
                ReportPropertyChanging("stat_conferido");
                _stat_conferido = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_conferido");
                ReportPropertyChanged("stat_conferido");
            }
        }
        private global::System.Boolean _stat_conferido;

        #endregion

        #region Navigation Properties
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Dalvatec.cash_banco_caixa cash_banco_caixa
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_banco_caixa>("DalvatecModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_banco_caixa>("DalvatecModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa").Value = value;
            }
        }
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityReference<Dalvatec.cash_banco_caixa> cash_banco_caixaReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<Dalvatec.cash_banco_caixa>("DalvatecModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<Dalvatec.cash_banco_caixa>("DalvatecModelo.cash_banco_caixacash_caixa_diario_controle", "cash_banco_caixa", value);
                }
            }
        }
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("DalvatecModelo", "ralritor_vendacash_caixa_diario_controle", "ralritor_venda")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<Dalvatec.ralritor_venda> ralritor_venda
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<Dalvatec.ralritor_venda>("DalvatecModelo.ralritor_vendacash_caixa_diario_controle", "ralritor_venda");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<Dalvatec.ralritor_venda>("DalvatecModelo.ralritor_vendacash_caixa_diario_controle", "ralritor_venda", value);
                }
            }
        }

        #endregion

    }
}
