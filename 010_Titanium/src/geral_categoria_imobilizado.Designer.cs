namespace Titanium
{
    
    #region Entidades
    
    /// <summary>
    /// No Metadoc information is available for this Entity.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="TitaniumModelo", Name="geral_categoria_imobilizado")]
    [global::System.Serializable()]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    public partial class geral_categoria_imobilizado : global::System.Data.Objects.DataClasses.EntityObject
    {
        /// <summary>
        /// Create a new geral_categoria_imobilizado object.
        /// </summary>
        /// <param name="codi_categoria_imobilizado">Initial value of the codi_categoria_imobilizado property.</param>
        /// <param name="stat_utiliza_combustivel">Initial value of the stat_utiliza_combustivel property.</param>
        /// <param name="stat_utiliza_horimetro_hodometro">Initial value of the stat_utiliza_horimetro_hodometro property.</param>
        /// <param name="stat_utiliza_operador">Initial value of the stat_utiliza_operador property.</param>
        /// <param name="stat_utiliza_renavam">Initial value of the stat_utiliza_renavam property.</param>
        public static geral_categoria_imobilizado Creategeral_categoria_imobilizado(global::System.Int16 codi_categoria_imobilizado, global::System.Boolean stat_utiliza_combustivel, global::System.Boolean stat_utiliza_horimetro_hodometro, global::System.Boolean stat_utiliza_operador, global::System.Boolean stat_utiliza_renavam)
        {
            geral_categoria_imobilizado geral_categoria_imobilizado = new geral_categoria_imobilizado();
            geral_categoria_imobilizado.codi_categoria_imobilizado = codi_categoria_imobilizado;
            geral_categoria_imobilizado.stat_utiliza_combustivel = stat_utiliza_combustivel;
            geral_categoria_imobilizado.stat_utiliza_horimetro_hodometro = stat_utiliza_horimetro_hodometro;
            geral_categoria_imobilizado.stat_utiliza_operador = stat_utiliza_operador;
            geral_categoria_imobilizado.stat_utiliza_renavam = stat_utiliza_renavam;
            return geral_categoria_imobilizado;
        }
        /// <summary>
        /// There are no comments for Property codi_categoria_imobilizado in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int16 codi_categoria_imobilizado
        {
            get
            {
                return _codi_categoria_imobilizado;
            }
            set
            {
                if (_codi_categoria_imobilizado != value)
                {
                    OnCodi_categoria_imobilizadoChanging(value);
                    ReportPropertyChanging("codi_categoria_imobilizado");
                    _codi_categoria_imobilizado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "codi_categoria_imobilizado");
                    ReportPropertyChanged("codi_categoria_imobilizado");
                    OnCodi_categoria_imobilizadoChanged();
                }
            }
        }
        private global::System.Int16 _codi_categoria_imobilizado;
        partial void OnCodi_categoria_imobilizadoChanging(global::System.Int16 value);
        partial void OnCodi_categoria_imobilizadoChanged();

        /// <summary>
        /// There are no comments for Property nome_categoria_imobilizado in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nome_categoria_imobilizado
        {
            get
            {
                return _nome_categoria_imobilizado;
            }
            set
            {
                OnNome_categoria_imobilizadoChanging(value);
                ReportPropertyChanging("nome_categoria_imobilizado");
                _nome_categoria_imobilizado = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true, "nome_categoria_imobilizado");
                ReportPropertyChanged("nome_categoria_imobilizado");
                OnNome_categoria_imobilizadoChanged();
            }
        }
        private global::System.String _nome_categoria_imobilizado;
        partial void OnNome_categoria_imobilizadoChanging(global::System.String value);
        partial void OnNome_categoria_imobilizadoChanged();

        /// <summary>
        /// There are no comments for Property stat_utiliza_combustivel in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_utiliza_combustivel
        {
            get
            {
                return _stat_utiliza_combustivel;
            }
            set
            {
                OnStat_utiliza_combustivelChanging(value);
                ReportPropertyChanging("stat_utiliza_combustivel");
                _stat_utiliza_combustivel = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_utiliza_combustivel");
                ReportPropertyChanged("stat_utiliza_combustivel");
                OnStat_utiliza_combustivelChanged();
            }
        }
        private global::System.Boolean _stat_utiliza_combustivel;
        partial void OnStat_utiliza_combustivelChanging(global::System.Boolean value);
        partial void OnStat_utiliza_combustivelChanged();

        /// <summary>
        /// There are no comments for Property stat_utiliza_horimetro_hodometro in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_utiliza_horimetro_hodometro
        {
            get
            {
                return _stat_utiliza_horimetro_hodometro;
            }
            set
            {
                OnStat_utiliza_horimetro_hodometroChanging(value);
                ReportPropertyChanging("stat_utiliza_horimetro_hodometro");
                _stat_utiliza_horimetro_hodometro = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_utiliza_horimetro_hodometro");
                ReportPropertyChanged("stat_utiliza_horimetro_hodometro");
                OnStat_utiliza_horimetro_hodometroChanged();
            }
        }
        private global::System.Boolean _stat_utiliza_horimetro_hodometro;
        partial void OnStat_utiliza_horimetro_hodometroChanging(global::System.Boolean value);
        partial void OnStat_utiliza_horimetro_hodometroChanged();

        /// <summary>
        /// There are no comments for Property stat_utiliza_operador in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_utiliza_operador
        {
            get
            {
                return _stat_utiliza_operador;
            }
            set
            {
                OnStat_utiliza_operadorChanging(value);
                ReportPropertyChanging("stat_utiliza_operador");
                _stat_utiliza_operador = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_utiliza_operador");
                ReportPropertyChanged("stat_utiliza_operador");
                OnStat_utiliza_operadorChanged();
            }
        }
        private global::System.Boolean _stat_utiliza_operador;
        partial void OnStat_utiliza_operadorChanging(global::System.Boolean value);
        partial void OnStat_utiliza_operadorChanged();

        /// <summary>
        /// There are no comments for Property stat_utiliza_renavam in the schema.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Boolean stat_utiliza_renavam
        {
            get
            {
                return _stat_utiliza_renavam;
            }
            set
            {
                OnStat_utiliza_renavamChanging(value);
                ReportPropertyChanging("stat_utiliza_renavam");
                _stat_utiliza_renavam = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, "stat_utiliza_renavam");
                ReportPropertyChanged("stat_utiliza_renavam");
                OnStat_utiliza_renavamChanged();
            }
        }
        private global::System.Boolean _stat_utiliza_renavam;
        partial void OnStat_utiliza_renavamChanging(global::System.Boolean value);
        partial void OnStat_utiliza_renavamChanged();
    }

    #endregion
    
}
