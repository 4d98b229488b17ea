/*
 * Builds the key/text pairs that the program's choice boxes list, one class per list. Each class
 * fills its own ListaItens with ItemCaixaCombinacao entries inside its constructor, so a caller
 * only constructs it and reads ListaItens; no other call order is needed and no state passes
 * between the classes. Keys are numeric (chaveNumerica), text (chaveCaractere) or date (chaveData)
 * depending on the list, and whatever reads a selection must compare against the same kind of key
 * the list fills. CategoriaImobilizadoItem opens a TitaniumEntidades context with
 * Login.ConexaoStringTitanium, MesAnoItem reads the start date in Login.EmpresaRegistrada, and the
 * rest are fixed or computed from the clock.
 */
using Titanium.Controles;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace Titanium.Utilitarios
{
    #region ItemsDataEntity

    /// <summary>
    /// Lists rows of geral_categoria_imobilizado keyed numerically by codi_categoria_imobilizado
    /// with nome_categoria_imobilizado as text. Each constructor opens and disposes its own
    /// context, so the finished list holds plain values that outlive it.
    /// </summary>
    public class CategoriaImobilizadoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        /// <summary>
        /// Every class in this file exposes its items through this same field-backed property; the
        /// setter is public, so a caller may replace or reorder the list after construction, and
        /// the order given is only what the constructor built.
        /// </summary>
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public CategoriaImobilizadoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            using (TitaniumEntidades db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // OrderBy is applied to the entity set, so sorting runs in the database query;
                // AsNoTracking skips change tracking, which nothing needs because the context is
                // disposed when the using block ends. An empty table yields an empty list.
                List<geral_categoria_imobilizado> lista = db.geral_categoria_imobilizado.OrderBy(p => p.nome_categoria_imobilizado).AsNoTracking().ToList();

                foreach (geral_categoria_imobilizado e in lista)
                {
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = e.codi_categoria_imobilizado, texto = e.nome_categoria_imobilizado });
                }
            }
        }

        /// <summary>
        /// Builds the same list restricted by filtro and, when primeiroItem has text, preceded by
        /// one extra entry carrying that text.
        /// </summary>
        public CategoriaImobilizadoItem(Func<geral_categoria_imobilizado, bool> filtro, string primeiroItem)
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // A null or empty primeiroItem adds nothing. Otherwise the entry is built with the
            // three-argument constructor from null, 0 and the text, and inserting at index 0 of
            // the still empty list puts it ahead of every row added below.
            if (!string.IsNullOrEmpty(primeiroItem))
                ListaItens.Insert(0, new ItemCaixaCombinacao(null, 0, primeiroItem));

            using (TitaniumEntidades db = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // Because filtro is a Func and not an expression, Where binds to the in-memory
                // LINQ overload: the whole table is fetched, then filtered and sorted by name in
                // the process, so filtro may use any .NET code. Unlike the other constructor,
                // these rows are fetched with tracking on.
                List<geral_categoria_imobilizado> lista = db.geral_categoria_imobilizado.Where(filtro).OrderBy(p => p.nome_categoria_imobilizado).ToList<geral_categoria_imobilizado>();

                foreach (geral_categoria_imobilizado e in lista)
                {
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = e.codi_categoria_imobilizado, texto = e.nome_categoria_imobilizado });
                }
            }
        }
    }

    public class TipoVendedorRepresentanteItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoVendedorRepresentanteItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Text keys V, R and A; the third entry covers both roles as one code.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "Vendedor" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "R", texto = "Representante" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Ambos" });
        }
    }

    public class NivelPermissaoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public NivelPermissaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Numeric levels run 0, 2, 3, 4, 5 in that order; no entry has key 1, so a stored
            // value of 1 matches no item in this list.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "SEM PERMISSÃO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Apenas Visualizar" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "Incluir" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "Incluir e Alterar" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "Visualizar,Incluir,Alterar,Excluir" });
        }
    }

    public class TipoRelacionamentoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoRelacionamentoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "CLIENTE" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FORNECEDOR" });
            // CF is a two-letter key, so keys in this list are compared as whole strings rather
            // than single characters; CF is its own entry, not C plus F.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "CF", texto = "CLIENTE E FORNECEDOR" });
        }
    }

    public class MesesItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public MesesItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Makes keys 1 to 12 and takes each name from a parsed date formatted with MMMM, so
            // the text comes from the current culture's month names. The string is parsed with the
            // current culture, so that culture must read it as day/month/year: for i = 3 the
            // string is "01/3/2000", read as the first day of month 3.
            for (short i = 1; i <= 12; i++)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = i, texto = DateTime.Parse("01/" + i + "/2000").ToString("MMMM") });
        }
    }

    public class AnosItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public AnosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Produces 61 years in ascending order, from 30 before to 30 after the current year;
            // in year Y the first key is Y - 30 and the last Y + 30. DateTime.Now is read on each
            // pass and the sum is cast to short for chaveNumerica.
            for (short i = -30; i <= 30; i++)
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = (short)(DateTime.Now.Year + i), texto = (DateTime.Now.Year + i).ToString() });
        }
    }
    
    public class EstadoCivilItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public EstadoCivilItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Codes are not always the label's first letter: N is Não Informado, listed first, and
            // E stands for Separado; seven text keys in all.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "N", texto = "Não Informado" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "S", texto = "Solteiro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "Casado" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "U", texto = "União Estável" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "E", texto = "Separado" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "Divorciado" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "Viúvo" });
        }
    }

    public class TiposPessoaJuridicaItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TiposPessoaJuridicaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // The first entry has key 0 and empty text, giving a blank choice ahead of the two
            // kinds keyed 1 and 2.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Sociedade Limitada" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Empresário Individual" });
        }
    }

    public class TipoRelatorioItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoRelatorioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Same two labels as SinteticoAnaliticoItem but with numeric keys, 0 for Analítico and
            // 1 for Sintético; a caller must read chaveNumerica here, not chaveCaractere.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Analítico" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Sintético" });
        }
    }

    public class SinteticoAnaliticoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public SinteticoAnaliticoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Text keys ANALITICO and SINTETICO, without accents, while the shown labels carry
            // them; Analítico again comes first.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "ANALITICO", texto = "Analítico" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "SINTETICO", texto = "Sintético" });
        }
    }

    public class FrequenciaParcelaItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public FrequenciaParcelaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Numeric keys 0, 1 and 2 select the installment pattern; the order here matches key
            // order, so the index of an entry equals its key.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Mensal com DIA FIXO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Anual com DIA e MÊS FIXO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Variável em 'x' DIAS" });
        }
    }

    public class TipoCombustivelItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoCombustivelItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Six one-letter text keys; they do not always follow the label, since V is the key
            // for GNV and N for Nenhum.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "Diesel/Biodiesel" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "G", texto = "Gasolina" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Alcool" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "Flex" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "GNV" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "N", texto = "Nenhum" });
        }
    }

    public class PeriodosItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public PeriodosItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Numeric keys 0, 1 and 2 in list order, so an entry's index equals its key.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 0, texto = "Anual" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Semestral" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Bienal" });
        }
    }

    /// <summary>
    /// Lists the first day of each month from the registered company's start year, never before
    /// 2014, up to the current month, newest first, keyed by chaveData with an upper-cased
    /// month/year text.
    /// </summary>
    public class MesAnoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public MesAnoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Years count down from the current one to 2014 inclusive; if the clock reads a year
            // before 2014 the loop never runs and the list stays empty.
            for (short i = (short)DateTime.Today.Year; i >= 2014; i--)
            {
                // data_inicio must hold a value, since .Value throws InvalidOperationException on
                // an empty nullable. Once the year drops below the start year, no older year is
                // wanted, so the whole loop stops; a start year after the current year leaves the
                // list empty.
                if (i < Login.EmpresaRegistrada.data_inicio.Value.Year)
                    break;

                for (short mes = 1; mes <= 12; mes++)
                {
                    // Within a year the months are added in ascending order, first day of each
                    // month at midnight.
                    DateTime data = new DateTime(i, mes, 1);

                    // Stops the month loop at the first month starting after today, so only the
                    // current year is cut short. With today in month 3 of year Y and a start year
                    // of Y - 1, year Y adds months 1 to 3, month 4 breaks, and year Y - 1 adds all
                    // 12, for 15 entries.
                    if (data > DateTime.Today.Date)
                        break;

                    // Text is the current culture's month name and four-digit year joined by a
                    // slash, then upper-cased.
                    ListaItens.Add(new ItemCaixaCombinacao() { chaveData = data, texto = data.ToString("MMMM/yyyy").ToUpper() });
                }
            }

            // Years were added newest first but months oldest first within each, so this sort by
            // chaveData makes the whole list strictly newest first: in the example, month 3 of Y,
            // then 2, then 1, then month 12 of Y - 1 down to month 1.
            ListaItens = ListaItens.OrderByDescending(p => p.chaveData).ToList();
        }
    }

    public class MesExtensoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public MesExtensoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Month names are fixed Portuguese strings, so unlike MesesItem this list does not
            // change with the current culture; keys 1 to 12 follow calendar order.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 1, texto = "Janeiro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 2, texto = "Fevereiro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 3, texto = "Março" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 4, texto = "Abril" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 5, texto = "Maio" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 6, texto = "Junho" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 7, texto = "Julho" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 8, texto = "Agosto" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 9, texto = "Setembro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 10, texto = "Outubro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 11, texto = "Novembro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = 12, texto = "Dezembro" });
        }
    }

    public class AnoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public AnoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Years count down from the current year to 2014 inclusive, so the newest comes first
            // and the key and text are the same number; a clock year before 2014 leaves the list
            // empty.
            for (short i = (short)DateTime.Today.Year; i >= 2014; i--)
            {
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = i, texto = i.ToString() });
            }
        }
    }

    public class Ano1900Item
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public Ano1900Item()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Same countdown but to 1900 inclusive; in year Y the list holds Y - 1899 entries,
            // newest first.
            for (short i = (short)DateTime.Today.Year; i >= 1900; i--)
            {
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = i, texto = i.ToString() });
            }
        }
    }

    public class StatusFuncionarioItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public StatusFuncionarioItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Six one-letter text keys; S stands for AFASTADO and V for AVISO PRÉVIO, so keys do
            // not always match the label's first letter.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "A", texto = "ATIVO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "E", texto = "EXPERIÊNCIA" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "F", texto = "FÉRIAS" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "S", texto = "AFASTADO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "AVISO PRÉVIO" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "DESLIGADO" });
        }
    }

    public class StatusVeiculoMaquinaItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public StatusVeiculoMaquinaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();

            // Four one-letter text keys, each the first letter of its label.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "D", texto = "Disponível" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "O", texto = "Ocupado" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Manutenção" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "B", texto = "Baixado" });
        }
    }

    public class TipoMarcadorItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoMarcadorItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // K and H name the two meter kinds, N means neither; keys are single-letter text.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "K", texto = "KM (Hodômetro)" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "H", texto = "H (Horímetro)" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "N", texto = "Nenhum" });
        }
    }

    public class TipoVeiculoMaquinaItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoVeiculoMaquinaItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "V", texto = "Veículo" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Máquina" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "I", texto = "Imóvel" });
        }
    }

    public class TipoVeiculoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoVeiculoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "C", texto = "Carro" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "O", texto = "Moto" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "H", texto = "Caminhão" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Máquina" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "I", texto = "Imóvel" });
        }
    }

    public class TipoRodadoCaminhaoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoRodadoCaminhaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // Keys are two-digit zero-padded strings from 01 to 06; since they are compared as
            // text, an unpadded 1 does not match 01.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "01", texto = "Truck" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "02", texto = "Toco" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "03", texto = "Cavalo Mecânico" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "04", texto = "VAN" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "05", texto = "Utilitário" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "06", texto = "Outros" });
        }
    }

    public class TipoCarroceriaCaminhaoItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public TipoCarroceriaCaminhaoItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // 00 comes first as the not-applicable choice, then 01 to 05, again as two-character
            // strings that must keep their leading zero to match.
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "00", texto = "Não Aplicável" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "01", texto = "Aberta" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "02", texto = "Fechada/Baú" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "03", texto = "Graneleira" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "04", texto = "Porta Container" });
            ListaItens.Add(new ItemCaixaCombinacao() { chaveCaractere = "05", texto = "Sider" });
        }
    }
    public class SoftwareItem
    {
        //--------------------------------------------------------------------------- 
        // propriedades
        //--------------------------------------------------------------------------- 
        private List<ItemCaixaCombinacao> _ListaItens;
        public List<ItemCaixaCombinacao> ListaItens { get => _ListaItens; set => _ListaItens = value; }

        public SoftwareItem()
        {
            ListaItens = new List<ItemCaixaCombinacao>();
            // The codes of TipoSistema, each named as ConversorNomeSoftware names it.
            foreach (short codigo in Enum.GetValues(typeof(TipoSistema)))
                ListaItens.Add(new ItemCaixaCombinacao() { chaveNumerica = codigo, texto = new ConversorNomeSoftware().Convert(codigo, null, null, null).ToString() });
        }
    }
    #endregion ItemsDataEntity
}
