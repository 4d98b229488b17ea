namespace Ralritor
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// The object representation of the geral_marca_fabricante EDM entity.
    /// </summary>
    [EdmEntityType(NamespaceName="RalritorModelo", Name="geral_marca_fabricante")]
    [Serializable()]
    [DataContract(IsReference=true)]
    public class geral_marca_fabricante : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new geral_marca_fabricante object.
        /// </summary>
        /// <param name="codi_marca_fabricante">Initial value of the codi_marca_fabricante property.</param>
        public static geral_marca_fabricante Creategeral_marca_fabricante(global::System.Int16 codi_marca_fabricante)
        {
            geral_marca_fabricante geral_marca_fabricante = new geral_marca_fabricante();
            geral_marca_fabricante.codi_marca_fabricante = codi_marca_fabricante;
            return geral_marca_fabricante;
        }

        #endregion

        #region Primitive Properties
    
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int16 codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                if (_codi_marca_fabricante != value)
                {
                    ReportPropertyChanging("codi_marca_fabricante");
                    _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                    ReportPropertyChanged("codi_marca_fabricante");
                }
            }
        }
        private global::System.Int16 _codi_marca_fabricante;
    
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String nome_marca_fabricante
        {
            get
            {
                return _nome_marca_fabricante;
            }
            set
            {
                ReportPropertyChanging("nome_marca_fabricante");
                _nome_marca_fabricante = StructuralObject.SetValidValue(value, true, "nome_marca_fabricante");
                ReportPropertyChanged("nome_marca_fabricante");
            }
        }
        private global::System.String _nome_marca_fabricante;

        #endregion

    }
}
