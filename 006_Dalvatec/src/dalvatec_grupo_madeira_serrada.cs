/*
 * Defines the dalvatec_grupo_madeira_serrada entity: a short key and a nullable name, each set
 * through a Changing hook, change reporting, SetValidValue and a Changed hook, in that order. Its
 * key type matches the nullable short foreign key that dalvatec_madeira_serrada uses to point at a
 * group.
 */
namespace Dalvatec
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="DalvatecModelo", Name="dalvatec_grupo_madeira_serrada")]
    public partial class dalvatec_grupo_madeira_serrada : EntityObject
    {
        /// <summary>
        /// Sets only the key; the name stays null until assigned.
        /// </summary>
        public static dalvatec_grupo_madeira_serrada Createsawer_grupo_madeira_serrada(short codi_grupo_madeira_serrada)
        {
            dalvatec_grupo_madeira_serrada dalvatec_grupo_madeira_serrada = new dalvatec_grupo_madeira_serrada();
            dalvatec_grupo_madeira_serrada.codi_grupo_madeira_serrada = codi_grupo_madeira_serrada;
            return dalvatec_grupo_madeira_serrada;
        }
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public short codi_grupo_madeira_serrada
        {
            get
            {
                return _codi_grupo_madeira_serrada;
            }
            set
            {
                // Reassigning the same key skips the hooks and all change reporting. A real change
                // to the key of an attached entity is refused by Entity Framework.
                if (_codi_grupo_madeira_serrada != value)
                {
                    Oncodi_grupo_madeira_serradaChanging(value);
                    ReportPropertyChanging("codi_grupo_madeira_serrada");
                    _codi_grupo_madeira_serrada = StructuralObject.SetValidValue(value, "codi_grupo_madeira_serrada");
                    ReportPropertyChanged("codi_grupo_madeira_serrada");
                    Oncodi_grupo_madeira_serradaChanged();
                }
            }
        }
        private short _codi_grupo_madeira_serrada;
        partial void Oncodi_grupo_madeira_serradaChanging(short value);
        partial void Oncodi_grupo_madeira_serradaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public string nome_grupo_madeira_serrada
        {
            get
            {
                return _nome_grupo_madeira_serrada;
            }
            set
            {
                Onnome_grupo_madeira_serradaChanging(value);
                ReportPropertyChanging("nome_grupo_madeira_serrada");
                // The true argument lets null through; with false, SetValidValue would throw a
                // ConstraintException on null. No length or content check is made here.
                _nome_grupo_madeira_serrada = StructuralObject.SetValidValue(value, true, "nome_grupo_madeira_serrada");
                ReportPropertyChanged("nome_grupo_madeira_serrada");
                Onnome_grupo_madeira_serradaChanged();
            }
        }
        private string _nome_grupo_madeira_serrada;
        partial void Onnome_grupo_madeira_serradaChanging(string value);
        partial void Onnome_grupo_madeira_serradaChanged();
    }
}
