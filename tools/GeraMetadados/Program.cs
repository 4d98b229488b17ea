// Generator of the Entity Framework 4 metadata of each model (conceptual .csdl, storage .ssdl for
// MySql.Data.MySqlClient, mapping .msl) and of the Estrutura classes (the tables that
// EstruturaBase.VerificaEstrutura creates). It reflects over the built part assemblies (the entity
// classes' EdmEntityType/EdmScalarProperty/EdmRelationship attributes and the contexts' ObjectSets)
// and reads the Estrutura classes not generated whole (Frota, Dalvatec, Gourmet) for the
// column types. Run by tools/gera-metadados.sh (under Mono), after the parts are built.
using System;
using System.Collections.Generic;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace GeraMetadados
{
    class Modelo
    {
        public string Parte, Assembly, Edm, Container, Nome;
        // Estrutura da parte: gerada por inteiro ("gera") ou completada num bloco marcado ("completa").
        public string EstruturaArquivo, EstruturaNamespace;
        public bool EstruturaGerada;
        public List<Entidade> Entidades = new List<Entidade>();
        public List<Associacao> Associacoes = new List<Associacao>();
        public Dictionary<Type, string> Conjuntos = new Dictionary<Type, string>();
    }

    class Propriedade
    {
        public string Nome; public Type Tipo; public bool Nula; public bool Chave;
        // A coluna da tabela (outra que o nome quando a chave tem outro nome nesta cópia da tabela) e a
        // nulidade no modelo conceitual (aceita nulo numa chave estrangeira de principal opcional).
        public string Coluna; public bool NulaNoModelo;
    }

    class Navegacao
    {
        public string Nome, Relacao, PapelDestino;
    }

    class Entidade
    {
        public Type Tipo; public string Nome;
        public List<Propriedade> Propriedades = new List<Propriedade>();
        public List<Navegacao> Navegacoes = new List<Navegacao>();
        public string Conjunto;
    }

    class Associacao
    {
        public string Nome, Papel1, Papel2; public Type Tipo1, Tipo2;
        public string Mult1, Mult2;
        // Preenchidos na análise
        public string Principal, Dependente; public Entidade EntPrincipal, EntDependente;
        public List<string> Colunas = new List<string>();
        public bool ChaveEstrangeira;
    }

    class Coluna
    {
        public string Nome, Atributos; public bool Chave;
        public bool Padrao; // tipo suposto (nenhuma Estrutura tinha a coluna)
    }

    class Tabela
    {
        public string Nome; public List<Coluna> Colunas = new List<Coluna>();
        public string Dono; public bool Existente; public string Variavel;
    }

    static class Program
    {
        static string raiz;
        static readonly List<string> avisos = new List<string>();

        // Associações cuja chave estrangeira o código grava numa propriedade do dependente de outro nome que o
        // da navegação ("Modelo.associação" → propriedade): a associação fica de chave estrangeira nessa propriedade.
        static readonly Dictionary<string, string> colunaGravada = new Dictionary<string, string>
        {
            { "TitaniumModelo.sistema_usuariosistema_usuario_responsavel", "codi_sistema_usuario_responsavel" },
            { "CashModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "codi_transferencia_origem" },
            { "CashModelo.cash_conta_pagar_provisaocash_conta_pagar", "codi_provisao" },
            { "CashModelo.cash_forma_pagamentogeral_relacionamento", "codi_cliente_padrao" },
            { "FrotaModelo.frota_destinacao_outra_saidafrota_saida_defensivo_fertilizante", "codi_destinacao_saida" },
            { "FrotaModelo.frota_entrada_combustivelgeral_relacionamento", "codi_fornecedor" },
            { "FrotaModelo.frota_manutencaogeral_motorista_operador", "codi_motorista" },
            { "FrotaModelo.frota_manutencaogeral_relacionamento", "codi_fornecedor" },
            { "FrotaModelo.frota_movimentacao_pneugeral_motorista_operador", "codi_motorista" },
            { "FrotaModelo.frota_usuario_almoxarifadofrota_manutencao", "codi_usuario_responsavel_entrega" },
            { "FrotaModelo.frota_usuario_almoxarifadofrota_manutencao1", "codi_usuario_responsavel_recebimento" },
            { "DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_rateio", "codi_cheque_recebido" },
            { "DalvatecModelo.cash_cheque_recebidocash_cheque_recebido_status", "codi_cheque_status" },
            { "DalvatecModelo.cash_conta_corrente_transferenciacash_conta_corrente", "codi_conta_corrente_origem" },
            { "DalvatecModelo.cash_conta_correntecash_conta_corrente_transferencia", "codi_conta_corrente_destino" },
            { "DalvatecModelo.cash_conta_corrente_transferenciacash_folha_pagamento", "codi_transferencia_origem" },
            { "DalvatecModelo.cash_conta_pagar_provisaocash_conta_pagar", "codi_provisao" },
            { "DalvatecModelo.cash_forma_pagamentogeral_relacionamento", "codi_cliente_padrao" },
            { "DalvatecModelo.fiscal_st_combinacaosupra_produto", "codi_combinacao_tributaria" },
            { "DalvatecModelo.sistema_usuariosistema_usuario_responsavel", "codi_sistema_usuario_responsavel" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_combinacao", "codi_combinacao_tributaria" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_csosn", "codi_csosn_icms" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_icms_nf", "codi_cst_icms" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_ipi", "codi_cst_ipi" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_origem_mercadoria", "codi_origem_mercadoria" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_pis_cofins_cofins", "codi_cst_cofins" },
            { "RalritorModelo.fiscal_nfe_itemfiscal_st_pis_cofins_pis", "codi_cst_pis" },
            { "RalritorModelo.fiscal_nfesistema_municipio", "transp_codi_municipio" },
            { "RalritorModelo.fiscal_nfesistema_municipio1", "ide_emit_codi_municipio" },
            { "RalritorModelo.sistema_municipiofiscal_nfe", "ide_dest_codi_municipio" },
            { "RalritorModelo.fiscal_st_combinacaosupra_produto", "codi_combinacao_tributaria" },
            { "RalritorModelo.ralritor_devolucao_vendasistema_usuario", "codi_usuario_responsavel" },
            { "RalritorModelo.ralritor_promocao_produtosupra_promocao_produto_associacao", "codi_promocao" },
        };

        static int Main(string[] args)
        {
            raiz = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            var modelos = new List<Modelo>
            {
                new Modelo { Nome = "Titanium", Parte = "010_Titanium", Assembly = "Titanium", Edm = "TitaniumModelo", Container = "TitaniumEntidades", EstruturaArquivo = "010_Titanium/src/Estrutura.cs", EstruturaNamespace = "Titanium", EstruturaGerada = true },
                new Modelo { Nome = "Cash", Parte = "001_Cash", Assembly = "Cash", Edm = "CashModelo", Container = "CashEntidades", EstruturaArquivo = "001_Cash/src/Estrutura.cs", EstruturaNamespace = "Cash", EstruturaGerada = true },
                new Modelo { Nome = "Frota", Parte = "002_Frota", Assembly = "Frota", Edm = "FrotaModelo", Container = "FrotaEntidades", EstruturaArquivo = "002_Frota/src/Estrutura.cs" },
                new Modelo { Nome = "Gourmet", Parte = "004_Gourmet", Assembly = "Gourmet", Edm = "GourmetModelo", Container = "GourmetEntidades", EstruturaArquivo = "004_Gourmet/src/Estrutura.cs" },
                new Modelo { Nome = "Dalvatec", Parte = "006_Dalvatec", Assembly = "Dalvatec", Edm = "DalvatecModelo", Container = "DalvatecEntidades", EstruturaArquivo = "006_Dalvatec/src/Estrutura.cs" },
                new Modelo { Nome = "Ralritor", Parte = "008_Ralritor", Assembly = "Ralritor", Edm = "RalritorModelo", Container = "RalritorEntidades", EstruturaArquivo = "008_Ralritor/src/Estrutura.cs", EstruturaNamespace = "Ralritor", EstruturaGerada = true },
            };

            foreach (var m in modelos)
                LeModelo(m);

            // As tabelas que as Estruturas escritas à mão descrevem (fora do bloco gerado).
            var existentes = new Dictionary<string, Tabela>();
            var ordemExistentes = new Dictionary<string, List<Tabela>>();
            foreach (var m in modelos.Where(x => !x.EstruturaGerada))
            {
                var lista = LeEstrutura(Path.Combine(raiz, m.EstruturaArquivo));
                ordemExistentes[m.Nome] = lista;
                foreach (var t in lista)
                {
                    t.Dono = m.Nome; t.Existente = true;
                    if (!existentes.ContainsKey(t.Nome)) existentes[t.Nome] = t;
                }
            }
            var conhecidos = new Dictionary<string, string>();
            foreach (var t in existentes.Values)
                foreach (var c in t.Colunas)
                {
                    if (!conhecidos.ContainsKey(t.Nome + "." + c.Nome)) conhecidos[t.Nome + "." + c.Nome] = c.Atributos;
                    if (!c.Chave && !conhecidos.ContainsKey(c.Nome)) conhecidos[c.Nome] = c.Atributos;
                }

            foreach (var m in modelos)
                AnalisaAssociacoes(m);

            // A chave de cada tabela: a da Estrutura que a descreve, senão a da primeira cópia da entidade. Uma
            // cópia cuja chave tem outro nome a lê da coluna da chave da tabela.
            var chaveDaTabela = new Dictionary<string, string>();
            foreach (var t in existentes.Values.Where(x => x.Colunas.Any(c => c.Chave)))
                chaveDaTabela[t.Nome] = t.Colunas.First(c => c.Chave).Nome;
            foreach (var m in modelos)
                foreach (var e in m.Entidades.Where(x => x.Conjunto != null))
                {
                    var chaves = e.Propriedades.Where(p => p.Chave).ToList();
                    string k;
                    if (chaves.Count != 1) continue;
                    if (!chaveDaTabela.TryGetValue(e.Nome, out k)) chaveDaTabela[e.Nome] = chaves[0].Nome;
                    else if (!k.Equals(chaves[0].Nome, StringComparison.OrdinalIgnoreCase))
                    {
                        chaves[0].Coluna = k;
                        avisos.Add(m.Nome + ": chave " + e.Nome + "." + chaves[0].Nome + " lida da coluna " + k + ", a chave da tabela");
                    }
                }

            // Uma definição por tabela: a união das colunas de todas as cópias da entidade, nos modelos.
            var tabelas = new Dictionary<string, Tabela>();
            var ordem = new List<string>();
            foreach (var m in modelos)
                foreach (var e in m.Entidades.Where(x => x.Conjunto != null))
                {
                    Tabela t;
                    if (!tabelas.TryGetValue(e.Nome, out t))
                    {
                        t = new Tabela { Nome = e.Nome };
                        tabelas[e.Nome] = t; ordem.Add(e.Nome);
                    }
                    foreach (var p in e.Propriedades.OrderBy(p => p.Chave ? 0 : 1))
                        AdicionaColuna(t, p.Coluna, p.Tipo, p.Nula || p.NulaNoModelo, p.Chave, conhecidos);
                }
            foreach (var m in modelos)
                foreach (var a in m.Associacoes.Where(x => !x.ChaveEstrangeira && x.EntDependente != null))
                {
                    Tabela t = tabelas[a.EntDependente.Nome];
                    foreach (var (col, pk) in a.Colunas.Zip(a.EntPrincipal.Propriedades.Where(p => p.Chave), (c, p) => (c, p)))
                        AdicionaColuna(t, col, pk.Tipo, true, false, conhecidos);
                }

            // Uma tabela nova cujos varchar de tamanho suposto passariam do limite de linha do InnoDB (8126 bytes,
            // a 4 bytes por caractere): esses ficam text.
            foreach (var t in tabelas.Values.Where(x => !existentes.ContainsKey(x.Nome)))
            {
                int bytes = t.Colunas.Sum(c => { string tp; int? n, p1, p2; TipoArmazenamento(c.Atributos, out tp, out n, out p1, out p2); return tp == "varchar" ? 4 * (n ?? 0) : 8; });
                if (bytes > 8000)
                    foreach (var c in t.Colunas.Where(c => c.Padrao && !c.Chave && TipoBase(c.Atributos).StartsWith("varchar")))
                        c.Atributos = "text" + c.Atributos.Substring(TipoBase(c.Atributos).Length);
            }

            // Dono de cada tabela: a Estrutura que já a descreve, senão a do prefixo do nome.
            foreach (var nome in ordem)
            {
                var t = tabelas[nome];
                Tabela ex;
                if (existentes.TryGetValue(nome, out ex)) { t.Dono = ex.Dono; t.Existente = true; }
                else t.Dono = DonoPorPrefixo(nome, modelos.Where(m => m.Entidades.Any(e => e.Nome == nome && e.Conjunto != null)).Select(m => m.Nome).ToList());
            }

            // A definição final de uma tabela que uma Estrutura escrita à mão descreve: a dela, mais as
            // colunas que os modelos usam e ela não tem (acrescentadas ao seu bloco).
            var acrescimos = new Dictionary<string, List<Coluna>>();
            foreach (var nome in ordem)
            {
                var t = tabelas[nome];
                if (!t.Existente) continue;
                var ex = existentes[nome];
                var novas = new List<Coluna>();
                foreach (var c in t.Colunas)
                    if (!ex.Colunas.Any(x => x.Nome.Equals(c.Nome, StringComparison.OrdinalIgnoreCase)))
                        novas.Add(new Coluna { Nome = c.Nome, Atributos = c.Chave ? c.Atributos.Replace(" AUTO_INCREMENT", " not null") : c.Atributos });
                var final = new Tabela { Nome = nome, Dono = ex.Dono, Existente = true, Variavel = ex.Variavel };
                final.Colunas.AddRange(ex.Colunas);
                final.Colunas.AddRange(novas);
                tabelas[nome] = final;
                if (novas.Count > 0) acrescimos[nome] = novas;
                foreach (var c in ex.Colunas)
                {
                    var p = PropriedadesDaColuna(modelos, nome, c.Nome).FirstOrDefault();
                    if (p != null && !Compativel(c.Atributos, p.Tipo))
                        avisos.Add("tipo: " + nome + "." + c.Nome + " é '" + c.Atributos + "' na Estrutura e " + p.Tipo.Name + " na entidade");
                }
            }

            // As Estruturas que o login de cada programa carrega (frota, Dalvatec, PDV). Cada Estrutura traz cópias
            // idênticas das tabelas do seu modelo que, num programa que a carrega, nenhuma outra carregada descreve
            // (o PDV não carrega a de Frota; o programa de frota, a de Ralritor).
            var programas = new[] { new[] { "Titanium", "Cash", "Frota" }, new[] { "Titanium", "Cash", "Frota", "Ralritor", "Dalvatec", "Gourmet" },
                new[] { "Titanium", "Cash", "Ralritor", "Gourmet" } };
            var porEstrutura = new Dictionary<string, List<Tabela>>();
            foreach (var m in modelos) porEstrutura[m.Nome] = new List<Tabela>();
            foreach (var nome in ordem)
            {
                var t = tabelas[nome];
                if (!t.Existente) porEstrutura[t.Dono].Add(t);
            }
            foreach (var m in modelos)
                foreach (var e in m.Entidades.Where(x => x.Conjunto != null))
                {
                    var t = tabelas[e.Nome];
                    if (programas.Any(p => p.Contains(m.Nome) && !p.Contains(t.Dono)) && !porEstrutura[m.Nome].Contains(t))
                        porEstrutura[m.Nome].Add(t);
                }

            foreach (var m in modelos)
            {
                if (m.EstruturaGerada)
                    EscreveEstrutura(m, porEstrutura[m.Nome]);
                else
                    CompletaEstrutura(m, ordemExistentes[m.Nome], porEstrutura[m.Nome], acrescimos);
            }

            foreach (var m in modelos)
            {
                if (!m.Entidades.Any(e => e.Conjunto != null)) { avisos.Add(m.Nome + ": nenhum conjunto de entidades; metadados não gerados"); continue; }
                EscreveMetadados(m, tabelas);
                AtualizaProjeto(m);
                Console.WriteLine(m.Edm + ": " + m.Entidades.Count(e => e.Conjunto != null) + " conjuntos, " + m.Associacoes.Count + " associações");
            }
            foreach (var a in avisos.Distinct()) Console.WriteLine("aviso: " + a);
            return 0;
        }

        static IEnumerable<Propriedade> PropriedadesDaColuna(List<Modelo> modelos, string tabela, string coluna)
        {
            return modelos.SelectMany(m => m.Entidades).Where(e => e.Nome == tabela && e.Conjunto != null)
                .SelectMany(e => e.Propriedades).Where(p => p.Coluna.Equals(coluna, StringComparison.OrdinalIgnoreCase));
        }

        static string DonoPorPrefixo(string nome, List<string> modelos)
        {
            if (nome.StartsWith("sistema_") || nome.StartsWith("geral_")) return "Titanium";
            if (nome.StartsWith("cash_")) return "Cash";
            if (nome.StartsWith("frota_") || nome.StartsWith("farms_")) return "Frota";
            if (nome.StartsWith("dalvatec_")) return "Dalvatec";
            if (nome.StartsWith("gourmet_")) return "Gourmet";
            if (nome.StartsWith("ralritor_") || nome.StartsWith("fiscal_") || modelos.Contains("Ralritor")) return "Ralritor";
            return modelos.First();
        }

        // ------------------------------------------------------------------ leitura dos modelos

        static void LeModelo(Modelo m)
        {
            string dir = Path.Combine(raiz, m.Parte, "bin", "Debug");
            string arquivo = Path.Combine(dir, m.Assembly + ".dll");
            if (!File.Exists(arquivo)) { avisos.Add(m.Nome + ": " + arquivo + " não existe (compile antes)"); return; }
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string f = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(f) ? Assembly.LoadFrom(f) : null;
            };
            var asm = Assembly.LoadFrom(arquivo);
            Type[] tipos;
            try { tipos = asm.GetTypes(); }
            catch (ReflectionTypeLoadException ex) { tipos = ex.Types.Where(t => t != null).ToArray(); }

            foreach (var t in tipos.OrderBy(t => t.Name, StringComparer.Ordinal))
            {
                EdmEntityTypeAttribute at;
                try { at = (EdmEntityTypeAttribute)t.GetCustomAttributes(typeof(EdmEntityTypeAttribute), false).FirstOrDefault(); }
                catch { continue; }
                if (at == null || at.NamespaceName != m.Edm) continue;
                var e = new Entidade { Tipo = t, Nome = at.Name ?? t.Name };
                foreach (var p in t.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    var sp = (EdmScalarPropertyAttribute)p.GetCustomAttributes(typeof(EdmScalarPropertyAttribute), false).FirstOrDefault();
                    if (sp != null)
                    {
                        var tipo = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
                        e.Propriedades.Add(new Propriedade { Nome = p.Name, Coluna = p.Name, Tipo = tipo, Nula = sp.IsNullable, Chave = sp.EntityKeyProperty });
                        continue;
                    }
                    var np = (EdmRelationshipNavigationPropertyAttribute)p.GetCustomAttributes(typeof(EdmRelationshipNavigationPropertyAttribute), false).FirstOrDefault();
                    if (np != null && np.RelationshipNamespaceName == m.Edm)
                        e.Navegacoes.Add(new Navegacao { Nome = p.Name, Relacao = np.RelationshipName, PapelDestino = np.TargetRoleName });
                }
                if (t.BaseType != null && t.BaseType != typeof(EntityObject))
                    avisos.Add(m.Nome + ": " + t.Name + " deriva de " + t.BaseType.Name + " (herança não gerada)");
                if (!e.Propriedades.Any(p => p.Chave))
                    avisos.Add(m.Nome + ": " + t.Name + " sem chave; fora do modelo");
                else
                    m.Entidades.Add(e);
            }

            var contexto = tipos.FirstOrDefault(t => t.Name == m.Container && typeof(ObjectContext).IsAssignableFrom(t));
            if (contexto == null) avisos.Add(m.Nome + ": contexto " + m.Container + " não encontrado");
            else
                foreach (var p in contexto.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    if (!p.PropertyType.IsGenericType || p.PropertyType.GetGenericTypeDefinition() != typeof(ObjectSet<>)) continue;
                    var tipo = p.PropertyType.GetGenericArguments()[0];
                    var e = m.Entidades.FirstOrDefault(x => x.Tipo == tipo);
                    if (e == null) { avisos.Add(m.Nome + ": ObjectSet " + p.Name + " de " + tipo.FullName + ", que não é entidade de " + m.Edm); continue; }
                    if (e.Conjunto != null) { avisos.Add(m.Nome + ": dois ObjectSets de " + e.Nome); continue; }
                    e.Conjunto = p.Name;
                }

            object[] relacoes;
            try { relacoes = asm.GetCustomAttributes(typeof(EdmRelationshipAttribute), false); }
            catch (Exception ex) { avisos.Add(m.Nome + ": relações não lidas: " + ex.Message); relacoes = new object[0]; }
            foreach (EdmRelationshipAttribute r in relacoes.OrderBy(r => ((EdmRelationshipAttribute)r).RelationshipName, StringComparer.Ordinal))
            {
                if (r.RelationshipNamespaceName != m.Edm) continue;
                m.Associacoes.Add(new Associacao
                {
                    Nome = r.RelationshipName, Papel1 = r.Role1Name, Papel2 = r.Role2Name, Tipo1 = r.Role1Type, Tipo2 = r.Role2Type,
                    Mult1 = Multiplicidade(r.Role1Multiplicity), Mult2 = Multiplicidade(r.Role2Multiplicity),
                    ChaveEstrangeira = r.IsForeignKey
                });
            }
        }

        static string Multiplicidade(System.Data.Metadata.Edm.RelationshipMultiplicity m)
        {
            return m == System.Data.Metadata.Edm.RelationshipMultiplicity.Many ? "*" : m == System.Data.Metadata.Edm.RelationshipMultiplicity.One ? "1" : "0..1";
        }

        // Principal e dependente de cada associação, e a(s) coluna(s) da chave estrangeira na tabela do
        // dependente: o nome da chave do principal. Se a entidade dependente tem essa propriedade (do mesmo
        // tipo), a associação é de chave estrangeira (restrição referencial, sem mapeamento próprio).
        static void AnalisaAssociacoes(Modelo m)
        {
            foreach (var a in m.Associacoes.ToList())
            {
                var e1 = m.Entidades.FirstOrDefault(e => e.Tipo == a.Tipo1);
                var e2 = m.Entidades.FirstOrDefault(e => e.Tipo == a.Tipo2);
                if (e1 == null || e2 == null || e1.Conjunto == null || e2.Conjunto == null)
                {
                    avisos.Add(m.Nome + ": associação " + a.Nome + " liga um tipo sem conjunto no contexto; fora do modelo");
                    m.Associacoes.Remove(a);
                    continue;
                }
                bool umPrincipal = a.Mult1 != "*";
                if (a.Mult1 == "*" && a.Mult2 == "*")
                {
                    avisos.Add(m.Nome + ": associação " + a.Nome + " muitos-para-muitos; fora do modelo");
                    m.Associacoes.Remove(a);
                    continue;
                }
                if (a.Mult1 != "*" && a.Mult2 != "*" && a.Mult2 == "1" && a.Mult1 != "1") umPrincipal = false;
                a.Principal = umPrincipal ? a.Papel1 : a.Papel2;
                a.Dependente = umPrincipal ? a.Papel2 : a.Papel1;
                a.EntPrincipal = umPrincipal ? e1 : e2;
                a.EntDependente = umPrincipal ? e2 : e1;
                var chaves = a.EntPrincipal.Propriedades.Where(p => p.Chave).ToList();
                a.Colunas = chaves.Select(p => p.Nome).ToList();
                if (a.EntPrincipal == a.EntDependente)
                    a.Colunas = chaves.Select(p => p.Nome + "_" + a.Principal).ToList();
                string multPrincipal = umPrincipal ? a.Mult1 : a.Mult2;
                // Sem propriedade de mesmo nome: a do nome da navegação do dependente com "codi" no lugar do prefixo
                // (fiscal_st_pis_entrada: codi_st_pis_entrada), senão a única cujo nome começa pelo nome da chave
                // (codi_relacionamento_cliente para codi_relacionamento); do tipo da chave, nenhuma outra associação nela.
                var usadas = new HashSet<string>(m.Associacoes.TakeWhile(x => x != a).Where(x => x.EntDependente == a.EntDependente).SelectMany(x => x.Colunas));
                var navegacao = a.EntDependente.Navegacoes.FirstOrDefault(n => n.Relacao == a.Nome && n.PapelDestino == a.Principal);
                string pelaNavegacao = navegacao != null && navegacao.Nome.Contains("_") ? "codi" + navegacao.Nome.Substring(navegacao.Nome.IndexOf('_')) : null;
                string gravada;
                if (colunaGravada.TryGetValue(m.Edm + "." + a.Nome, out gravada))
                    a.Colunas = new List<string> { gravada };
                else if (chaves.Count == 1 && a.EntPrincipal != a.EntDependente && !a.EntDependente.Propriedades.Any(p => p.Nome == a.Colunas[0]))
                {
                    Func<Propriedade, bool> serve = p => !p.Chave && p.Tipo == chaves[0].Tipo && !usadas.Contains(p.Nome);
                    var candidatas = a.EntDependente.Propriedades.Where(p => serve(p) && p.Nome == pelaNavegacao).ToList();
                    if (candidatas.Count == 0)
                        candidatas = a.EntDependente.Propriedades.Where(p => serve(p) && p.Nome.StartsWith(chaves[0].Nome + "_")).ToList();
                    if (candidatas.Count == 1) a.Colunas = new List<string> { candidatas[0].Nome };
                }
                var props = a.Colunas.Select(c => a.EntDependente.Propriedades.FirstOrDefault(p => p.Nome == c)).ToList();
                bool temTodas = props.All(p => p != null);
                bool tiposIguais = temTodas && props.Zip(chaves, (p, k) => p.Tipo == k.Tipo).All(x => x);
                bool dependenteChave = temTodas && props.Any(p => p.Chave);
                if (temTodas && tiposIguais && !dependenteChave)
                {
                    a.ChaveEstrangeira = true;
                    // Chave estrangeira que não aceita nulo, de principal opcional: o EF só a admite se aceita nulo
                    // no modelo conceitual (o mapeamento para a classe não confere a nulidade).
                    if (multPrincipal != "1" && props.All(p => !p.Nula))
                        foreach (var p in props) p.NulaNoModelo = true;
                }
                else if (temTodas)
                {
                    // A coluna já é uma propriedade da entidade mas não serve de chave estrangeira
                    // (tipo ou nulidade): a associação fica sem coluna própria, numa coluna ao lado.
                    avisos.Add(m.Nome + ": associação " + a.Nome + ": " + string.Join(",", a.Colunas) + " de " + a.EntDependente.Nome + " não serve de chave estrangeira (tipo/nulidade); mapeada em " + string.Join(",", a.Colunas.Select(c => c + "_" + a.Principal)));
                    a.Colunas = a.Colunas.Select(c => c + "_" + a.Principal).ToList();
                    a.ChaveEstrangeira = false;
                }
                else
                {
                    a.ChaveEstrangeira = false;
                }
                // Duas associações independentes na mesma coluna do mesmo dependente: a outra fica na coluna do
                // nome da sua navegação, ou numerada.
                if (!a.ChaveEstrangeira && a.Colunas.Count == 1 && usadas.Contains(a.Colunas[0]))
                {
                    string coluna = pelaNavegacao != null && !usadas.Contains(pelaNavegacao) && !a.EntDependente.Propriedades.Any(p => p.Nome == pelaNavegacao) ? pelaNavegacao : null;
                    for (int n = 2; coluna == null; n++)
                        if (!usadas.Contains(a.Colunas[0] + "_" + n)) coluna = a.Colunas[0] + "_" + n;
                    a.Colunas = new List<string> { coluna };
                }
                if (!a.ChaveEstrangeira)
                    avisos.Add(m.Nome + ": associação " + a.Nome + " sem propriedade de chave estrangeira em " + a.EntDependente.Nome + "; mapeada na coluna " + string.Join(",", a.Colunas));
            }
        }

        // ------------------------------------------------------------------ colunas e tipos MySQL

        static void AdicionaColuna(Tabela t, string nome, Type tipo, bool nula, bool chave, Dictionary<string, string> conhecidos)
        {
            var existente = t.Colunas.FirstOrDefault(c => c.Nome.Equals(nome, StringComparison.OrdinalIgnoreCase));
            if (existente != null)
            {
                // Uma cópia da entidade que aceita nulo: a coluna aceita nulo.
                if (nula && !existente.Chave) existente.Atributos = Regex.Replace(existente.Atributos, @"\s+not\s+null.*$", "", RegexOptions.IgnoreCase);
                // Cópias de inteiros de larguras diferentes: a coluna fica com a mais larga.
                string atual; int? x, y, z;
                TipoArmazenamento(existente.Atributos, out atual, out x, out y, out z);
                var larguras = new List<string> { "tinyint", "utinyint", "smallint", "int", "bigint" };
                string novo = TipoBase(TipoPadrao(nome, tipo));
                if (EhInteiro(tipo) && larguras.Contains(atual) && larguras.IndexOf(novo.Split(' ')[0]) > larguras.IndexOf(atual))
                    existente.Atributos = novo + existente.Atributos.Substring(TipoBase(existente.Atributos).Length);
                return;
            }
            string atr;
            string k;
            if (!(conhecidos.TryGetValue(t.Nome + "." + nome, out k) && Compativel(k, tipo)) && !(!chave && conhecidos.TryGetValue(nome, out k) && Compativel(k, tipo)))
                k = null;
            string baseTipo = k != null ? TipoBase(k) : TipoPadrao(nome, tipo);
            if (chave)
                atr = baseTipo + (EhInteiro(tipo) ? " AUTO_INCREMENT" : " not null");
            else
            {
                atr = baseTipo;
                var def = k != null ? Regex.Match(k, @"\bdefault\s+\S+", RegexOptions.IgnoreCase).Value : "";
                if (!nula) atr += " not null" + (def.Length > 0 ? " " + def : "");
            }
            var col = new Coluna { Nome = nome, Atributos = atr, Chave = chave, Padrao = k == null };
            if (chave) t.Colunas.Insert(t.Colunas.Count(c => c.Chave), col); else t.Colunas.Add(col);
        }

        static bool EhInteiro(Type t) { return t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(byte) || t == typeof(sbyte); }

        static string TipoBase(string atributos)
        {
            var s = Regex.Replace(atributos, @"\s+(not\s+null|null|auto_increment|default\s+\S+|unsigned(?=$| )).*$", "", RegexOptions.IgnoreCase).Trim();
            s = Regex.Replace(s, @"\s*\(\s*", "(");
            if (Regex.IsMatch(atributos, @"\bunsigned\b", RegexOptions.IgnoreCase)) s += " unsigned";
            return s;
        }

        static string TipoPadrao(string nome, Type t)
        {
            if (t == typeof(short)) return "smallint";
            if (t == typeof(int)) return "int";
            if (t == typeof(long)) return "bigint";
            if (t == typeof(byte)) return "tinyint unsigned";
            if (t == typeof(sbyte)) return "tinyint";
            if (t == typeof(decimal))
            {
                if (nome.StartsWith("perc_") || nome.StartsWith("aliq_") || nome.StartsWith("taxa_")) return "decimal(6,2)";
                if (nome.StartsWith("qtde_") || nome.StartsWith("peso_")) return "decimal(10,3)";
                if (nome.StartsWith("prec_") || nome.StartsWith("cust_")) return "decimal(10,4)";
                return "decimal(10,2)";
            }
            if (t == typeof(double)) return "double";
            if (t == typeof(float)) return "float";
            if (t == typeof(bool)) return "tinyint(1)";
            if (t == typeof(DateTime)) return nome.StartsWith("data_") ? "date" : "datetime";
            if (t == typeof(TimeSpan)) return "time";
            if (t == typeof(byte[])) return "longblob";
            if (t == typeof(Guid)) return "char(36)";
            if (t == typeof(string))
            {
                if (nome.StartsWith("obse_") || nome.StartsWith("desc_")) return "varchar(500)";
                if (nome.StartsWith("stat_") || nome.StartsWith("tipo_") || nome.StartsWith("sigl_")) return "varchar(2)";
                if (nome.StartsWith("xml_") || nome.StartsWith("arqu_")) return "longtext";
                return "varchar(100)";
            }
            avisos.Add("sem tipo MySQL para " + t.FullName + " (" + nome + ")");
            return "varchar(100)";
        }

        // O tipo de armazenamento (nome do tipo no manifesto do provedor MySQL) de uma definição MySQL.
        public static void TipoArmazenamento(string atributos, out string tipo, out int? tamanho, out int? precisao, out int? escala)
        {
            tamanho = precisao = escala = null;
            string b = TipoBase(atributos).ToLowerInvariant();
            var m = Regex.Match(b, @"^(\w+)(?:\((\d+)(?:,(\d+))?\))?(\s+unsigned)?");
            string n = m.Groups[1].Value;
            int? a1 = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : (int?)null;
            int? a2 = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : (int?)null;
            bool semSinal = m.Groups[4].Success;
            switch (n)
            {
                case "integer": case "mediumint": n = "int"; break;
                case "boolean": n = "bool"; break;
                case "numeric": n = "decimal"; break;
                case "real": n = "double"; break;
            }
            if (n == "tinyint" && a1 == 1) n = "bool";
            else if (n == "tinyint" && semSinal) n = "utinyint";
            if (n == "decimal") { precisao = a1 ?? 10; escala = a2 ?? 0; }
            if ((n == "varchar" || n == "char") ) tamanho = a1 ?? 1;
            tipo = n;
        }

        static Type TipoClr(string tipoArmazenamento)
        {
            switch (tipoArmazenamento)
            {
                case "smallint": return typeof(short);
                case "int": return typeof(int);
                case "bigint": return typeof(long);
                case "tinyint": return typeof(sbyte);
                case "utinyint": return typeof(byte);
                case "bool": case "bit": return typeof(bool);
                case "decimal": return typeof(decimal);
                case "double": return typeof(double);
                case "float": return typeof(float);
                case "char": case "varchar": case "text": case "tinytext": case "mediumtext": case "longtext": case "enum": case "set": return typeof(string);
                case "date": case "datetime": case "timestamp": return typeof(DateTime);
                case "time": return typeof(TimeSpan);
                case "blob": case "tinyblob": case "mediumblob": case "longblob": case "binary": case "varbinary": return typeof(byte[]);
            }
            return null;
        }

        static bool Compativel(string atributos, Type t)
        {
            string tipo; int? a, b, c;
            TipoArmazenamento(atributos, out tipo, out a, out b, out c);
            return TipoClr(tipo) == t;
        }

        // ------------------------------------------------------------------ Estruturas

        static readonly Regex reTabela = new Regex(@"(?:var|Tabela|Titanium\.Tabela)\s+(\w+)\s*=\s*new\s+(?:Titanium\.)?Tabela\(\s*""([^""]+)""");
        static readonly Regex reCampo = new Regex(@"(\w+)\.Campos\.Add\(\s*new\s+(?:Titanium\.)?Campo\(\s*""([^""]+)""\s*,\s*""([^""]*)""\s*(?:,\s*(true|false))?\s*\)\s*\)");
        const string InicioGerado = "// <gerado por tools/gera-metadados.sh: tabelas dos modelos que esta Estrutura não descrevia>";
        const string FimGerado = "// </gerado>";
        const string MarcaColuna = " // coluna gerada por tools/gera-metadados.sh";

        static List<Tabela> LeEstrutura(string arquivo)
        {
            var lista = new List<Tabela>();
            var porVariavel = new Dictionary<string, Tabela>();
            bool gerado = false;
            foreach (var linha in File.ReadAllLines(arquivo))
            {
                if (linha.Contains(InicioGerado)) { gerado = true; continue; }
                if (linha.Contains(FimGerado)) { gerado = false; continue; }
                if (gerado || linha.EndsWith(MarcaColuna)) continue;
                var mt = reTabela.Match(linha);
                if (mt.Success)
                {
                    var t = new Tabela { Nome = mt.Groups[2].Value, Variavel = mt.Groups[1].Value };
                    lista.Add(t); porVariavel[t.Variavel] = t;
                    continue;
                }
                var mc = reCampo.Match(linha);
                if (mc.Success && porVariavel.ContainsKey(mc.Groups[1].Value))
                    porVariavel[mc.Groups[1].Value].Colunas.Add(new Coluna { Nome = mc.Groups[2].Value, Atributos = mc.Groups[3].Value, Chave = mc.Groups[4].Value == "true" });
            }
            return lista;
        }

        static string Bloco(Tabela t, string recuo)
        {
            var sb = new StringBuilder();
            sb.Append(recuo).Append("Titanium.Tabela ").Append(t.Nome).Append(" = new Titanium.Tabela(\"").Append(t.Nome).Append("\", \"\", false);\n");
            bool primeira = true;
            foreach (var c in t.Colunas)
            {
                sb.Append(recuo).Append(t.Nome).Append(".Campos.Add(new Titanium.Campo(\"").Append(c.Nome).Append("\", \"").Append(c.Atributos).Append("\", ").Append(primeira ? "true" : "false").Append("));\n");
                primeira = false;
            }
            sb.Append(recuo).Append("this.Tabelas.Add(").Append(t.Nome).Append(");\n");
            return sb.ToString();
        }

        static void EscreveEstrutura(Modelo m, List<Tabela> tabelas)
        {
            var sb = new StringBuilder();
            sb.Append("using Titanium;\n\n");
            sb.Append("namespace ").Append(m.EstruturaNamespace).Append("\n{\n\n");
            sb.Append("    /// <summary>\n");
            sb.Append("    /// The tables of the ").Append(m.Edm).Append(" model, as Titanium.Tabela definitions that EstruturaBase.VerificaEstrutura\n");
            sb.Append("    /// creates and brings up to date: the first column of each is its AUTO_INCREMENT key. Written by\n");
            sb.Append("    /// tools/gera-metadados.sh from the entity classes and the column types of the other parts' Estrutura.\n");
            sb.Append("    /// </summary>\n");
            sb.Append("    public class Estrutura\n    {\n");
            sb.Append("        public System.Collections.Generic.List<Titanium.Tabela> Tabelas = new System.Collections.Generic.List<Titanium.Tabela>();\n\n");
            sb.Append("        public Estrutura()\n        {\n");
            foreach (var t in tabelas)
                sb.Append("\n\n\n").Append(Bloco(t, "            "));
            sb.Append("        }\n\n    }\n}\n");
            Escreve(Path.Combine(raiz, m.EstruturaArquivo), sb.ToString());
        }

        static void CompletaEstrutura(Modelo m, List<Tabela> originais, List<Tabela> novas, Dictionary<string, List<Coluna>> acrescimos)
        {
            string arquivo = Path.Combine(raiz, m.EstruturaArquivo);
            var texto = File.ReadAllText(arquivo);
            string nl = texto.Contains("\r\n") ? "\r\n" : "\n";
            var linhas = texto.Split(new[] { nl }, StringSplitOptions.None).ToList();
            // Tira o que uma geração anterior acrescentou.
            int i0 = linhas.FindIndex(l => l.Contains(InicioGerado));
            if (i0 >= 0)
            {
                int i1 = linhas.FindIndex(i0, l => l.Contains(FimGerado));
                linhas.RemoveRange(i0, i1 - i0 + 1);
            }
            linhas.RemoveAll(l => l.EndsWith(MarcaColuna));
            // Colunas que os modelos usam e o bloco da tabela não tem: antes do seu Tabelas.Add.
            foreach (var t in originais)
            {
                List<Coluna> cols;
                if (!acrescimos.TryGetValue(t.Nome, out cols) || t.Dono != m.Nome) continue;
                int ia = linhas.FindIndex(l => Regex.IsMatch(l, @"Tabelas\.Add\(\s*" + Regex.Escape(t.Variavel) + @"\s*\)"));
                if (ia < 0) { avisos.Add(m.Nome + ": Tabelas.Add de " + t.Variavel + " não achado"); continue; }
                string recuo = Regex.Match(linhas[ia], @"^\s*").Value;
                string prefixo = Regex.IsMatch(texto, @"new\s+Titanium\.Campo") ? "Titanium." : "";
                linhas.InsertRange(ia, cols.Select(c => recuo + t.Variavel + ".Campos.Add(new " + prefixo + "Campo(\"" + c.Nome + "\", \"" + c.Atributos + "\", false));" + MarcaColuna));
            }
            if (novas.Count > 0)
            {
                int ult = linhas.FindLastIndex(l => Regex.IsMatch(l, @"Tabelas\.Add\("));
                string recuo = Regex.Match(linhas[ult], @"^\s*").Value;
                var bloco = new List<string> { recuo + InicioGerado };
                foreach (var t in novas)
                    bloco.AddRange(Bloco(t, recuo).TrimEnd('\n').Split('\n'));
                bloco.Add(recuo + FimGerado);
                linhas.InsertRange(ult + 1, bloco);
            }
            Escreve(arquivo, string.Join(nl, linhas));
        }

        // ------------------------------------------------------------------ metadados EF4

        static readonly XNamespace csdl = "http://schemas.microsoft.com/ado/2008/09/edm";
        static readonly XNamespace ssdl = "http://schemas.microsoft.com/ado/2009/02/edm/ssdl";
        static readonly XNamespace msl = "http://schemas.microsoft.com/ado/2008/09/mapping/cs";
        static readonly XNamespace anot = "http://schemas.microsoft.com/ado/2009/02/edm/annotation";
        static readonly XNamespace store = "http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator";

        static string TipoEdm(Type t)
        {
            if (t == typeof(byte[])) return "Binary";
            if (t == typeof(TimeSpan)) return "Time";
            return t.Name;
        }

        static void EscreveMetadados(Modelo m, Dictionary<string, Tabela> tabelas)
        {
            var entidades = m.Entidades.Where(e => e.Conjunto != null).ToList();
            string loja = m.Edm + ".Store", containerLoja = m.Edm + "StoreContainer";

            // Conceitual
            var cont = new XElement(csdl + "EntityContainer", new XAttribute("Name", m.Container), new XAttribute(anot + "LazyLoadingEnabled", "true"));
            foreach (var e in entidades)
                cont.Add(new XElement(csdl + "EntitySet", new XAttribute("Name", e.Conjunto), new XAttribute("EntityType", m.Edm + "." + e.Nome)));
            foreach (var a in m.Associacoes)
                cont.Add(new XElement(csdl + "AssociationSet", new XAttribute("Name", a.Nome), new XAttribute("Association", m.Edm + "." + a.Nome),
                    new XElement(csdl + "End", new XAttribute("Role", a.Papel1), new XAttribute("EntitySet", Conjunto(m, a.Tipo1))),
                    new XElement(csdl + "End", new XAttribute("Role", a.Papel2), new XAttribute("EntitySet", Conjunto(m, a.Tipo2)))));
            var esquema = new XElement(csdl + "Schema", new XAttribute("Namespace", m.Edm), new XAttribute("Alias", "Self"),
                new XAttribute(XNamespace.Xmlns + "annotation", anot.NamespaceName), cont);
            foreach (var e in entidades)
            {
                var et = new XElement(csdl + "EntityType", new XAttribute("Name", e.Nome),
                    new XElement(csdl + "Key", e.Propriedades.Where(p => p.Chave).Select(p => new XElement(csdl + "PropertyRef", new XAttribute("Name", p.Nome)))));
                foreach (var p in e.Propriedades)
                    et.Add(new XElement(csdl + "Property", new XAttribute("Name", p.Nome), new XAttribute("Type", TipoEdm(p.Tipo)), new XAttribute("Nullable", p.Nula || p.NulaNoModelo ? "true" : "false")));
                foreach (var n in e.Navegacoes)
                {
                    var a = m.Associacoes.FirstOrDefault(x => x.Nome == n.Relacao);
                    if (a == null) { avisos.Add(m.Nome + ": navegação " + e.Nome + "." + n.Nome + " de associação fora do modelo"); continue; }
                    string origem = n.PapelDestino == a.Papel1 ? a.Papel2 : a.Papel1;
                    et.Add(new XElement(csdl + "NavigationProperty", new XAttribute("Name", n.Nome), new XAttribute("Relationship", m.Edm + "." + a.Nome),
                        new XAttribute("FromRole", origem), new XAttribute("ToRole", n.PapelDestino)));
                }
                esquema.Add(et);
            }
            foreach (var a in m.Associacoes)
            {
                var asc = new XElement(csdl + "Association", new XAttribute("Name", a.Nome),
                    new XElement(csdl + "End", new XAttribute("Role", a.Papel1), new XAttribute("Type", m.Edm + "." + Entidade(m, a.Tipo1).Nome), new XAttribute("Multiplicity", a.Mult1)),
                    new XElement(csdl + "End", new XAttribute("Role", a.Papel2), new XAttribute("Type", m.Edm + "." + Entidade(m, a.Tipo2).Nome), new XAttribute("Multiplicity", a.Mult2)));
                if (a.ChaveEstrangeira)
                    asc.Add(new XElement(csdl + "ReferentialConstraint",
                        new XElement(csdl + "Principal", new XAttribute("Role", a.Principal), a.EntPrincipal.Propriedades.Where(p => p.Chave).Select(p => new XElement(csdl + "PropertyRef", new XAttribute("Name", p.Nome)))),
                        new XElement(csdl + "Dependent", new XAttribute("Role", a.Dependente), a.Colunas.Select(c => new XElement(csdl + "PropertyRef", new XAttribute("Name", c))))));
                esquema.Add(asc);
            }

            // Armazenamento
            var contLoja = new XElement(ssdl + "EntityContainer", new XAttribute("Name", containerLoja));
            var esquemaLoja = new XElement(ssdl + "Schema", new XAttribute("Namespace", loja), new XAttribute("Alias", "Self"),
                new XAttribute("Provider", "MySql.Data.MySqlClient"), new XAttribute("ProviderManifestToken", "5.5"),
                new XAttribute(XNamespace.Xmlns + "store", store.NamespaceName), contLoja);
            var colunasUsadas = new Dictionary<string, HashSet<string>>();
            foreach (var e in entidades)
            {
                var u = new HashSet<string>(e.Propriedades.Select(p => p.Coluna), StringComparer.OrdinalIgnoreCase);
                foreach (var a in m.Associacoes.Where(x => !x.ChaveEstrangeira && x.EntDependente == e)) u.UnionWith(a.Colunas);
                colunasUsadas[e.Nome] = u;
            }
            foreach (var e in entidades)
            {
                var t = tabelas[e.Nome];
                contLoja.Add(new XElement(ssdl + "EntitySet", new XAttribute("Name", e.Nome), new XAttribute("EntityType", loja + "." + e.Nome), new XAttribute(store + "Type", "Tables")));
                var et = new XElement(ssdl + "EntityType", new XAttribute("Name", e.Nome),
                    new XElement(ssdl + "Key", e.Propriedades.Where(p => p.Chave).Select(p => new XElement(ssdl + "PropertyRef", new XAttribute("Name", Coluna(t, p.Coluna))))));
                foreach (var c in t.Colunas.Where(c => colunasUsadas[e.Nome].Contains(c.Nome)).GroupBy(c => c.Nome.ToLowerInvariant()).Select(g => g.First()))
                {
                    string tipo; int? tam, pre, esc;
                    TipoArmazenamento(c.Atributos, out tipo, out tam, out pre, out esc);
                    var p = e.Propriedades.FirstOrDefault(x => x.Coluna.Equals(c.Nome, StringComparison.OrdinalIgnoreCase));
                    if (p != null && TipoClr(tipo) != p.Tipo)
                    {
                        // A entidade não lê o tipo da tabela: o modelo declara o tipo que ela lê (o MySQL converte números).
                        avisos.Add(m.Nome + ": " + e.Nome + "." + p.Nome + " é " + p.Tipo.Name + " na entidade e '" + c.Atributos + "' na tabela");
                        TipoArmazenamento(TipoPadrao(p.Nome, p.Tipo), out tipo, out tam, out pre, out esc);
                    }
                    bool chave = p != null && p.Chave;
                    bool nula = !chave && (!Regex.IsMatch(c.Atributos, @"not\s+null", RegexOptions.IgnoreCase) || p == null || p.Nula || p.NulaNoModelo);
                    var pe = new XElement(ssdl + "Property", new XAttribute("Name", c.Nome), new XAttribute("Type", tipo), new XAttribute("Nullable", nula ? "true" : "false"));
                    if (tam.HasValue) pe.Add(new XAttribute("MaxLength", tam.Value));
                    if (pre.HasValue) { pe.Add(new XAttribute("Precision", pre.Value)); pe.Add(new XAttribute("Scale", esc.Value)); }
                    if (Regex.IsMatch(c.Atributos, "AUTO_INCREMENT", RegexOptions.IgnoreCase)) pe.Add(new XAttribute("StoreGeneratedPattern", "Identity"));
                    et.Add(pe);
                }
                foreach (var nome in colunasUsadas[e.Nome].Where(n => !t.Colunas.Any(c => c.Nome.Equals(n, StringComparison.OrdinalIgnoreCase))))
                    avisos.Add(m.Nome + ": coluna " + e.Nome + "." + nome + " não está na tabela");
                esquemaLoja.Add(et);
            }

            // Mapeamento
            var mapCont = new XElement(msl + "EntityContainerMapping", new XAttribute("StorageEntityContainer", containerLoja), new XAttribute("CdmEntityContainer", m.Container));
            foreach (var e in entidades)
                mapCont.Add(new XElement(msl + "EntitySetMapping", new XAttribute("Name", e.Conjunto),
                    new XElement(msl + "EntityTypeMapping", new XAttribute("TypeName", m.Edm + "." + e.Nome),
                        new XElement(msl + "MappingFragment", new XAttribute("StoreEntitySet", e.Nome),
                            e.Propriedades.Select(p => new XElement(msl + "ScalarProperty", new XAttribute("Name", p.Nome), new XAttribute("ColumnName", Coluna(tabelas[e.Nome], p.Coluna))))))));
            foreach (var a in m.Associacoes.Where(x => !x.ChaveEstrangeira))
            {
                var chavesP = a.EntPrincipal.Propriedades.Where(p => p.Chave).ToList();
                var asm = new XElement(msl + "AssociationSetMapping", new XAttribute("Name", a.Nome), new XAttribute("TypeName", m.Edm + "." + a.Nome), new XAttribute("StoreEntitySet", a.EntDependente.Nome),
                    new XElement(msl + "EndProperty", new XAttribute("Name", a.Principal),
                        chavesP.Zip(a.Colunas, (p, c) => new XElement(msl + "ScalarProperty", new XAttribute("Name", p.Nome), new XAttribute("ColumnName", Coluna(tabelas[a.EntDependente.Nome], c))))),
                    new XElement(msl + "EndProperty", new XAttribute("Name", a.Dependente),
                        a.EntDependente.Propriedades.Where(p => p.Chave).Select(p => new XElement(msl + "ScalarProperty", new XAttribute("Name", p.Nome), new XAttribute("ColumnName", Coluna(tabelas[a.EntDependente.Nome], p.Coluna))))));
                foreach (var c in a.Colunas)
                    asm.Add(new XElement(msl + "Condition", new XAttribute("ColumnName", Coluna(tabelas[a.EntDependente.Nome], c)), new XAttribute("IsNull", "false")));
                mapCont.Add(asm);
            }
            var mapa = new XElement(msl + "Mapping", new XAttribute("Space", "C-S"), mapCont);

            string src = Path.Combine(raiz, m.Parte, "src");
            Escreve(Path.Combine(src, m.Edm + ".csdl"), Xml(esquema));
            Escreve(Path.Combine(src, m.Edm + ".ssdl"), Xml(esquemaLoja));
            Escreve(Path.Combine(src, m.Edm + ".msl"), Xml(mapa));
        }

        // O nome da coluna como a tabela o escreve.
        static string Coluna(Tabela t, string nome)
        {
            var c = t.Colunas.FirstOrDefault(x => x.Nome.Equals(nome, StringComparison.OrdinalIgnoreCase));
            return c != null ? c.Nome : nome;
        }

        static Entidade Entidade(Modelo m, Type t) { return m.Entidades.First(e => e.Tipo == t); }
        static string Conjunto(Modelo m, Type t) { return Entidade(m, t).Conjunto; }

        static string Xml(XElement e)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + e.ToString().Replace("\r\n", "\n") + "\n";
        }

        static void AtualizaProjeto(Modelo m)
        {
            string arquivo = Directory.GetFiles(Path.Combine(raiz, m.Parte), "*.csproj").First();
            var texto = File.ReadAllText(arquivo);
            if (texto.Contains("Label=\"ModeloEF\"")) return;
            string grupo = "  <ItemGroup Label=\"ModeloEF\">\n" +
                string.Concat(new[] { "csdl", "ssdl", "msl" }.Select(x => "    <EmbeddedResource Include=\"src/" + m.Edm + "." + x + "\" LogicalName=\"" + m.Edm + "." + x + "\" />\n")) +
                "  </ItemGroup>\n";
            int fim = texto.LastIndexOf("</Project>");
            Escreve(arquivo, texto.Substring(0, fim) + grupo + texto.Substring(fim));
        }

        static void Escreve(string arquivo, string conteudo)
        {
            if (File.Exists(arquivo) && File.ReadAllText(arquivo) == conteudo) return;
            File.WriteAllText(arquivo, conteudo, new UTF8Encoding(false));
        }
    }
}
