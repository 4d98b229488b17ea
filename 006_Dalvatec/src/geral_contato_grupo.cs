using System;
using System.ComponentModel;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Dalvatec
{
    /// <summary>
    /// No Metadoc information is available for this Entity.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_contato_grupo")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class geral_contato_grupo : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_contato_grupo object.
        /// </summary>
        /// <param name="codi_contato_grupo">Initial value of the codi_contato_grupo property.</param>
        public static geral_contato_grupo Creategeral_contato_grupo(global::System.Int16 codi_contato_grupo)
        {
            geral_contato_grupo geral_contato_grupo = new geral_contato_grupo();
            geral_contato_grupo.codi_contato_grupo = codi_contato_grupo;
            return geral_contato_grupo;
        }

        /// <summary>
        /// There are no comments for Property codi_contato_grupo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_contato_grupo
        {
            get
            {
                return _codi_contato_grupo;
            }
            set
            {
                if (_codi_contato_grupo != value)
                {
                    OnCodi_contato_grupoChanging(value);
                    ReportPropertyChanging("codi_contato_grupo");
                    _codi_contato_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_contato_grupo");
                    ReportPropertyChanged("codi_contato_grupo");
                    OnCodi_contato_grupoChanged();
                }
            }
        }
        private global::System.Int16 _codi_contato_grupo;
        partial void OnCodi_contato_grupoChanging(global::System.Int16 value);
        partial void OnCodi_contato_grupoChanged();

        /// <summary>
        /// There are no comments for Property nome_contato_grupo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_contato_grupo
        {
            get
            {
                return _nome_contato_grupo;
            }
            set
            {
                OnNome_contato_grupoChanging(value);
                ReportPropertyChanging("nome_contato_grupo");
                _nome_contato_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_contato_grupo");
                ReportPropertyChanged("nome_contato_grupo");
                OnNome_contato_grupoChanged();
            }
        }
        private global::System.String _nome_contato_grupo;
        partial void OnNome_contato_grupoChanging(global::System.String value);
        partial void OnNome_contato_grupoChanged();

        /// <summary>
        /// There are no comments for Property hexa_cor_grupo in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String hexa_cor_grupo
        {
            get
            {
                return _hexa_cor_grupo;
            }
            set
            {
                OnHexa_cor_grupoChanging(value);
                ReportPropertyChanging("hexa_cor_grupo");
                _hexa_cor_grupo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "hexa_cor_grupo");
                ReportPropertyChanged("hexa_cor_grupo");
                OnHexa_cor_grupoChanged();
            }
        }
        private global::System.String _hexa_cor_grupo;
        partial void OnHexa_cor_grupoChanging(global::System.String value);
        partial void OnHexa_cor_grupoChanged();
    }
}
