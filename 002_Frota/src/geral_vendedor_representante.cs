namespace Frota
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="FrotaModelo", Name="geral_vendedor_representante")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class geral_vendedor_representante : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new geral_vendedor_representante object.
        /// </summary>
        /// <param name="codi_vendedor_representante">Initial value of the codi_vendedor_representante property.</param>
        public static geral_vendedor_representante Creategeral_vendedor_representante(global::System.Int16 codi_vendedor_representante)
        {
            geral_vendedor_representante geral_vendedor_representante = new geral_vendedor_representante();
            geral_vendedor_representante.codi_vendedor_representante = codi_vendedor_representante;
            return geral_vendedor_representante;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_vendedor_representante
        {
            get
            {
                return _codi_vendedor_representante;
            }
            set
            {
                if (_codi_vendedor_representante != value)
                {
                    Oncodi_vendedor_representanteChanging(value);
                    ReportPropertyChanging("codi_vendedor_representante");
                    _codi_vendedor_representante = StructuralObject.SetValidValue(value, "codi_vendedor_representante");
                    ReportPropertyChanged("codi_vendedor_representante");
                    Oncodi_vendedor_representanteChanged();
                }
            }
        }
        private global::System.Int16 _codi_vendedor_representante;
        partial void Oncodi_vendedor_representanteChanging(global::System.Int16 value);
        partial void Oncodi_vendedor_representanteChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_razao_social
        {
            get
            {
                return _nome_razao_social;
            }
            set
            {
                Onnome_razao_socialChanging(value);
                ReportPropertyChanging("nome_razao_social");
                _nome_razao_social = StructuralObject.SetValidValue(value, true, "nome_razao_social");
                ReportPropertyChanged("nome_razao_social");
                Onnome_razao_socialChanged();
            }
        }
        private global::System.String _nome_razao_social;
        partial void Onnome_razao_socialChanging(global::System.String value);
        partial void Onnome_razao_socialChanged();

        #endregion

    }
}
