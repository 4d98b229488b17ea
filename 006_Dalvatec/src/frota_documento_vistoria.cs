using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="frota_documento_vistoria")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class frota_documento_vistoria : EntityObject
    {
        #region Factory Method

        /// <summary>
        /// Create a new frota_documento_vistoria object.
        /// </summary>
        /// <param name="codi_documento_vistoria">Initial value of the codi_documento_vistoria property.</param>
        public static frota_documento_vistoria Createfrota_documento_vistoria(global::System.Int16 codi_documento_vistoria)
        {
            frota_documento_vistoria frota_documento_vistoria = new frota_documento_vistoria();
            frota_documento_vistoria.codi_documento_vistoria = codi_documento_vistoria;
            return frota_documento_vistoria;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int16 codi_documento_vistoria
        {
            get
            {
                return _codi_documento_vistoria;
            }
            set
            {
                if (_codi_documento_vistoria != value)
                {
                    Oncodi_documento_vistoriaChanging(value);
                    ReportPropertyChanging("codi_documento_vistoria");
                    _codi_documento_vistoria = StructuralObject.SetValidValue(value, "codi_documento_vistoria");
                    ReportPropertyChanged("codi_documento_vistoria");
                    Oncodi_documento_vistoriaChanged();
                }
            }
        }
        private global::System.Int16 _codi_documento_vistoria;
        partial void Oncodi_documento_vistoriaChanging(global::System.Int16 value);
        partial void Oncodi_documento_vistoriaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String desc_documento_vistoria
        {
            get
            {
                return _desc_documento_vistoria;
            }
            set
            {
                Ondesc_documento_vistoriaChanging(value);
                ReportPropertyChanging("desc_documento_vistoria");
                _desc_documento_vistoria = StructuralObject.SetValidValue(value, true, "desc_documento_vistoria");
                ReportPropertyChanged("desc_documento_vistoria");
                Ondesc_documento_vistoriaChanged();
            }
        }
        private global::System.String _desc_documento_vistoria;
        partial void Ondesc_documento_vistoriaChanging(global::System.String value);
        partial void Ondesc_documento_vistoriaChanged();

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String peri_vencimento
        {
            get
            {
                return _peri_vencimento;
            }
            set
            {
                Onperi_vencimentoChanging(value);
                ReportPropertyChanging("peri_vencimento");
                _peri_vencimento = StructuralObject.SetValidValue(value, true, "peri_vencimento");
                ReportPropertyChanged("peri_vencimento");
                Onperi_vencimentoChanged();
            }
        }
        private global::System.String _peri_vencimento;
        partial void Onperi_vencimentoChanging(global::System.String value);
        partial void Onperi_vencimentoChanged();

        #endregion

    }
}
