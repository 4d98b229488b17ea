namespace Titanium
{
    using System;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The record a lock holds (Utilitarios.Trava): the entity set's name and the record's key.
    /// </summary>
    public partial class sistema_trava
    {
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nome_tabela
        {
            get
            {
                return _nome_tabela;
            }
            set
            {
                Onnome_tabelaChanging(value);
                ReportPropertyChanging("nome_tabela");
                _nome_tabela = StructuralObject.SetValidValue(value, true, "nome_tabela");
                ReportPropertyChanged("nome_tabela");
                Onnome_tabelaChanged();
            }
        }
        private global::System.String _nome_tabela;
        partial void Onnome_tabelaChanging(global::System.String value);
        partial void Onnome_tabelaChanged();

        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> codi_registro
        {
            get
            {
                return _codi_registro;
            }
            set
            {
                Oncodi_registroChanging(value);
                ReportPropertyChanging("codi_registro");
                _codi_registro = StructuralObject.SetValidValue(value, "codi_registro");
                ReportPropertyChanged("codi_registro");
                Oncodi_registroChanged();
            }
        }
        private Nullable<global::System.Int32> _codi_registro;
        partial void Oncodi_registroChanging(Nullable<global::System.Int32> value);
        partial void Oncodi_registroChanged();
    }
}
