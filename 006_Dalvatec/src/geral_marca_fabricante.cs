/*
 * Defines an Entity Framework entity mapped to the model type geral_marca_fabricante, with a short
 * key and an optional name. The factory sets only the key. Each setter wraps its field write
 * between ReportPropertyChanging and ReportPropertyChanged, so the object context captures the old
 * value before it changes.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="geral_marca_fabricante")]
    public class geral_marca_fabricante : EntityObject
    {
        /// <summary>
        /// Builds an instance with only the key assigned; the name stays null, which the model
        /// accepts because that column is nullable.
        /// </summary>
        public static geral_marca_fabricante Creategeral_marca_fabricante(short codi_marca_fabricante)
        {
            geral_marca_fabricante geral_marca_fabricante = new geral_marca_fabricante();
            geral_marca_fabricante.codi_marca_fabricante = codi_marca_fabricante;
            return geral_marca_fabricante;
        }
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_marca_fabricante
        {
            get
            {
                return _codi_marca_fabricante;
            }
            set
            {
                // Assigning the current key again skips both notifications, so change tracking is
                // left alone; any other short from -32768 to 32767 is stored.
                if (_codi_marca_fabricante != value)
                {
                    ReportPropertyChanging("codi_marca_fabricante");
                    _codi_marca_fabricante = StructuralObject.SetValidValue(value, "codi_marca_fabricante");
                    ReportPropertyChanged("codi_marca_fabricante");
                }
            }
        }
        private short _codi_marca_fabricante;
    
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_marca_fabricante
        {
            get
            {
                return _nome_marca_fabricante;
            }
            set
            {
                ReportPropertyChanging("nome_marca_fabricante");
                // The true argument permits null, so clearing the name is accepted; with no
                // equality guard, reassigning the same text still raises both notifications.
                _nome_marca_fabricante = StructuralObject.SetValidValue(value, true, "nome_marca_fabricante");
                ReportPropertyChanged("nome_marca_fabricante");
            }
        }
        private string _nome_marca_fabricante;

    }
}
