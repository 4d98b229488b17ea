namespace Titanium
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    [EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="sistema_banco")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class sistema_banco : EntityObject
    {
        public static sistema_banco Createsistema_banco(global::System.Int16 codi_banco)
        {
            sistema_banco sistema_banco = new sistema_banco();
            sistema_banco.codi_banco = codi_banco;
            return sistema_banco;
        }

        #region Primitive Properties
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_banco
        {
            get
            {
                return _codi_banco;
            }
            set
            {
                if (_codi_banco != value)
                {
                    Oncodi_bancoChanging(value);
                    ReportPropertyChanging("codi_banco");
                    _codi_banco = StructuralObject.SetValidValue(value, "codi_banco");
                    ReportPropertyChanged("codi_banco");
                    Oncodi_bancoChanged();
                }
            }
        }
        private global::System.Int16 _codi_banco;
        partial void Oncodi_bancoChanging(global::System.Int16 value);
        partial void Oncodi_bancoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nume_codigo_compensacao
        {
            get
            {
                return _nume_codigo_compensacao;
            }
            set
            {
                Onnume_codigo_compensacaoChanging(value);
                ReportPropertyChanging("nume_codigo_compensacao");
                _nume_codigo_compensacao = StructuralObject.SetValidValue(value, true, "nume_codigo_compensacao");
                ReportPropertyChanged("nume_codigo_compensacao");
                Onnume_codigo_compensacaoChanged();
            }
        }
        private global::System.String _nume_codigo_compensacao;
        partial void Onnume_codigo_compensacaoChanging(global::System.String value);
        partial void Onnume_codigo_compensacaoChanged();
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_banco
        {
            get
            {
                return _nome_banco;
            }
            set
            {
                Onnome_bancoChanging(value);
                ReportPropertyChanging("nome_banco");
                _nome_banco = StructuralObject.SetValidValue(value, true, "nome_banco");
                ReportPropertyChanged("nome_banco");
                Onnome_bancoChanged();
            }
        }
        private global::System.String _nome_banco;
        partial void Onnome_bancoChanging(global::System.String value);
        partial void Onnome_bancoChanged();

        #endregion
    }
}
