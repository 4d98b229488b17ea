using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Frota {

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_especie")]
    public class farms_especie : EntityObject {
        private short _codi_especie;
        private string _nome_especie;
        private string _nome_cientifico;
        private decimal? _peso_padrao_sc_grao_comercial;
        private decimal? _peso_padrao_sc_semente;

        public static farms_especie Createfarms_especie(short codi_especie) {
            return new farms_especie { codi_especie = codi_especie };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_especie {
            get { return _codi_especie; }
            set {
                if (_codi_especie != value) {
                    ReportPropertyChanging("codi_especie");
                    _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                    ReportPropertyChanged("codi_especie");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string nome_especie {
            get { return _nome_especie; }
            set {
                ReportPropertyChanging("nome_especie");
                _nome_especie = StructuralObject.SetValidValue(value, true, "nome_especie");
                ReportPropertyChanged("nome_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string nome_cientifico {
            get { return _nome_cientifico; }
            set {
                ReportPropertyChanging("nome_cientifico");
                _nome_cientifico = StructuralObject.SetValidValue(value, true, "nome_cientifico");
                ReportPropertyChanged("nome_cientifico");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? peso_padrao_sc_grao_comercial {
            get { return _peso_padrao_sc_grao_comercial; }
            set {
                ReportPropertyChanging("peso_padrao_sc_grao_comercial");
                _peso_padrao_sc_grao_comercial = StructuralObject.SetValidValue(value, "peso_padrao_sc_grao_comercial");
                ReportPropertyChanged("peso_padrao_sc_grao_comercial");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? peso_padrao_sc_semente {
            get { return _peso_padrao_sc_semente; }
            set {
                ReportPropertyChanging("peso_padrao_sc_semente");
                _peso_padrao_sc_semente = StructuralObject.SetValidValue(value, "peso_padrao_sc_semente");
                ReportPropertyChanged("peso_padrao_sc_semente");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_safra")]
    public class farms_safra : EntityObject {
        private short _codi_safra;
        private string _nome_safra;
        private short? _codi_especie;
        private string _nome_registro_mapa;
        private decimal? _area_total_plantada;
        private int? _saco_total_colhido;
        private int? _saco_total_semente_produzida;

        public static farms_safra Createfarms_safra(short codi_safra) {
            return new farms_safra { codi_safra = codi_safra };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_safra {
            get { return _codi_safra; }
            set {
                if (_codi_safra != value) {
                    ReportPropertyChanging("codi_safra");
                    _codi_safra = StructuralObject.SetValidValue(value, "codi_safra");
                    ReportPropertyChanged("codi_safra");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string nome_safra {
            get { return _nome_safra; }
            set {
                ReportPropertyChanging("nome_safra");
                _nome_safra = StructuralObject.SetValidValue(value, true, "nome_safra");
                ReportPropertyChanged("nome_safra");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public string nome_registro_mapa {
            get { return _nome_registro_mapa; }
            set {
                ReportPropertyChanging("nome_registro_mapa");
                _nome_registro_mapa = StructuralObject.SetValidValue(value, true, "nome_registro_mapa");
                ReportPropertyChanged("nome_registro_mapa");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? area_total_plantada {
            get { return _area_total_plantada; }
            set {
                ReportPropertyChanging("area_total_plantada");
                _area_total_plantada = StructuralObject.SetValidValue(value, "area_total_plantada");
                ReportPropertyChanged("area_total_plantada");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? saco_total_colhido {
            get { return _saco_total_colhido; }
            set {
                ReportPropertyChanging("saco_total_colhido");
                _saco_total_colhido = StructuralObject.SetValidValue(value, "saco_total_colhido");
                ReportPropertyChanged("saco_total_colhido");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public int? saco_total_semente_produzida {
            get { return _saco_total_semente_produzida; }
            set {
                ReportPropertyChanging("saco_total_semente_produzida");
                _saco_total_semente_produzida = StructuralObject.SetValidValue(value, "saco_total_semente_produzida");
                ReportPropertyChanged("saco_total_semente_produzida");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_ardido")]
    public class farms_tabela_ardido : EntityObject {
        private short _codi_tabela_ardido;
        private short? _codi_especie;
        private decimal? _perc_ardido;
        private decimal? _perc_desconto;

        public static farms_tabela_ardido Createfarms_tabela_ardido(short codi_tabela_ardido) {
            return new farms_tabela_ardido { codi_tabela_ardido = codi_tabela_ardido };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_ardido {
            get { return _codi_tabela_ardido; }
            set {
                if (_codi_tabela_ardido != value) {
                    ReportPropertyChanging("codi_tabela_ardido");
                    _codi_tabela_ardido = StructuralObject.SetValidValue(value, "codi_tabela_ardido");
                    ReportPropertyChanged("codi_tabela_ardido");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_ardido {
            get { return _perc_ardido; }
            set {
                ReportPropertyChanging("perc_ardido");
                _perc_ardido = StructuralObject.SetValidValue(value, "perc_ardido");
                ReportPropertyChanged("perc_ardido");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_avariado")]
    public class farms_tabela_avariado : EntityObject {
        private short _codi_tabela_avariado;
        private short? _codi_especie;
        private decimal? _perc_avariado;
        private decimal? _perc_desconto;

        public static farms_tabela_avariado Createfarms_tabela_avariado(short codi_tabela_avariado) {
            return new farms_tabela_avariado { codi_tabela_avariado = codi_tabela_avariado };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_avariado {
            get { return _codi_tabela_avariado; }
            set {
                if (_codi_tabela_avariado != value) {
                    ReportPropertyChanging("codi_tabela_avariado");
                    _codi_tabela_avariado = StructuralObject.SetValidValue(value, "codi_tabela_avariado");
                    ReportPropertyChanged("codi_tabela_avariado");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_avariado {
            get { return _perc_avariado; }
            set {
                ReportPropertyChanging("perc_avariado");
                _perc_avariado = StructuralObject.SetValidValue(value, "perc_avariado");
                ReportPropertyChanged("perc_avariado");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_grao_quebrado")]
    public class farms_tabela_grao_quebrado : EntityObject {
        private short _codi_tabela_grao_quebrado;
        private short? _codi_especie;
        private decimal? _perc_grao_quebrado;
        private decimal? _perc_desconto;

        public static farms_tabela_grao_quebrado Createfarms_tabela_grao_quebrado(short codi_tabela_grao_quebrado) {
            return new farms_tabela_grao_quebrado { codi_tabela_grao_quebrado = codi_tabela_grao_quebrado };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_grao_quebrado {
            get { return _codi_tabela_grao_quebrado; }
            set {
                if (_codi_tabela_grao_quebrado != value) {
                    ReportPropertyChanging("codi_tabela_grao_quebrado");
                    _codi_tabela_grao_quebrado = StructuralObject.SetValidValue(value, "codi_tabela_grao_quebrado");
                    ReportPropertyChanged("codi_tabela_grao_quebrado");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_grao_quebrado {
            get { return _perc_grao_quebrado; }
            set {
                ReportPropertyChanging("perc_grao_quebrado");
                _perc_grao_quebrado = StructuralObject.SetValidValue(value, "perc_grao_quebrado");
                ReportPropertyChanged("perc_grao_quebrado");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_grao_verde")]
    public class farms_tabela_grao_verde : EntityObject {
        private short _codi_tabela_grao_verde;
        private short? _codi_especie;
        private decimal? _perc_grao_verde;
        private decimal? _perc_desconto;

        public static farms_tabela_grao_verde Createfarms_tabela_grao_verde(short codi_tabela_grao_verde) {
            return new farms_tabela_grao_verde { codi_tabela_grao_verde = codi_tabela_grao_verde };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_grao_verde {
            get { return _codi_tabela_grao_verde; }
            set {
                if (_codi_tabela_grao_verde != value) {
                    ReportPropertyChanging("codi_tabela_grao_verde");
                    _codi_tabela_grao_verde = StructuralObject.SetValidValue(value, "codi_tabela_grao_verde");
                    ReportPropertyChanged("codi_tabela_grao_verde");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_grao_verde {
            get { return _perc_grao_verde; }
            set {
                ReportPropertyChanging("perc_grao_verde");
                _perc_grao_verde = StructuralObject.SetValidValue(value, "perc_grao_verde");
                ReportPropertyChanged("perc_grao_verde");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_impureza")]
    public class farms_tabela_impureza : EntityObject {
        private short _codi_tabela_impureza;
        private short? _codi_especie;
        private decimal? _perc_impureza;
        private decimal? _perc_desconto;

        public static farms_tabela_impureza Createfarms_tabela_impureza(short codi_tabela_impureza) {
            return new farms_tabela_impureza { codi_tabela_impureza = codi_tabela_impureza };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_impureza {
            get { return _codi_tabela_impureza; }
            set {
                if (_codi_tabela_impureza != value) {
                    ReportPropertyChanging("codi_tabela_impureza");
                    _codi_tabela_impureza = StructuralObject.SetValidValue(value, "codi_tabela_impureza");
                    ReportPropertyChanged("codi_tabela_impureza");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_impureza {
            get { return _perc_impureza; }
            set {
                ReportPropertyChanging("perc_impureza");
                _perc_impureza = StructuralObject.SetValidValue(value, "perc_impureza");
                ReportPropertyChanged("perc_impureza");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_percevejo")]
    public class farms_tabela_percevejo : EntityObject {
        private short _codi_tabela_percevejo;
        private short? _codi_especie;
        private decimal? _perc_percevejo;
        private decimal? _perc_desconto;

        public static farms_tabela_percevejo Createfarms_tabela_percevejo(short codi_tabela_percevejo) {
            return new farms_tabela_percevejo { codi_tabela_percevejo = codi_tabela_percevejo };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_percevejo {
            get { return _codi_tabela_percevejo; }
            set {
                if (_codi_tabela_percevejo != value) {
                    ReportPropertyChanging("codi_tabela_percevejo");
                    _codi_tabela_percevejo = StructuralObject.SetValidValue(value, "codi_tabela_percevejo");
                    ReportPropertyChanged("codi_tabela_percevejo");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_percevejo {
            get { return _perc_percevejo; }
            set {
                ReportPropertyChanging("perc_percevejo");
                _perc_percevejo = StructuralObject.SetValidValue(value, "perc_percevejo");
                ReportPropertyChanged("perc_percevejo");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }

    [Serializable]
    [DataContract(IsReference = true)]
    [EdmEntityType(NamespaceName = "FrotaModelo", Name = "farms_tabela_umidade")]
    public class farms_tabela_umidade : EntityObject {
        private short _codi_tabela_umidade;
        private short? _codi_especie;
        private decimal? _perc_umidade;
        private decimal? _perc_desconto;

        public static farms_tabela_umidade Createfarms_tabela_umidade(short codi_tabela_umidade) {
            return new farms_tabela_umidade { codi_tabela_umidade = codi_tabela_umidade };
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = true, IsNullable = false)]
        public short codi_tabela_umidade {
            get { return _codi_tabela_umidade; }
            set {
                if (_codi_tabela_umidade != value) {
                    ReportPropertyChanging("codi_tabela_umidade");
                    _codi_tabela_umidade = StructuralObject.SetValidValue(value, "codi_tabela_umidade");
                    ReportPropertyChanged("codi_tabela_umidade");
                }
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public short? codi_especie {
            get { return _codi_especie; }
            set {
                ReportPropertyChanging("codi_especie");
                _codi_especie = StructuralObject.SetValidValue(value, "codi_especie");
                ReportPropertyChanged("codi_especie");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_umidade {
            get { return _perc_umidade; }
            set {
                ReportPropertyChanging("perc_umidade");
                _perc_umidade = StructuralObject.SetValidValue(value, "perc_umidade");
                ReportPropertyChanged("perc_umidade");
            }
        }

        [DataMember]
        [EdmScalarProperty(EntityKeyProperty = false, IsNullable = true)]
        public decimal? perc_desconto {
            get { return _perc_desconto; }
            set {
                ReportPropertyChanging("perc_desconto");
                _perc_desconto = StructuralObject.SetValidValue(value, "perc_desconto");
                ReportPropertyChanged("perc_desconto");
            }
        }
    }
}
