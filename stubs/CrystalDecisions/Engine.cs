// Stand-in for Crystal Reports' CrystalDecisions.CrystalReports.Engine: the report document that the generated report
// classes derive from. The .rpt layouts are missing, so the document keeps the data and parameters the code hands it
// and writes them out plainly (see SaidaSimples) when the code exports, prints or shows the report.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using CrystalDecisions.Shared;

namespace CrystalDecisions.CrystalReports.Engine
{
    public class ReportDocument : Component
    {
        private readonly Database database = new Database();
        private readonly DataDefinition dataDefinition = new DataDefinition();
        private readonly ReportDefinition reportDefinition = new ReportDefinition();
        private readonly PrintOptions printOptions = new PrintOptions();
        private readonly DataSourceConnections conexoes = new DataSourceConnections();

        public virtual string ResourceName { get; set; }
        public virtual bool NewGenerator { get; set; }
        public virtual string FullResourceName { get; set; }

        public Database Database => database;
        public DataDefinition DataDefinition => dataDefinition;
        public ReportDefinition ReportDefinition => reportDefinition;
        public PrintOptions PrintOptions => printOptions;
        public DataSourceConnections DataSourceConnections => conexoes;

        /// <summary>A DataSet fills one table per DataTable; anything else (DataTable, list, query) is the first table.</summary>
        public void SetDataSource(object dataSource)
        {
            if (dataSource is System.Data.DataSet dataSet)
            {
                for (var i = 0; i < dataSet.Tables.Count; i++)
                    Database.Tables[i].SetDataSource(dataSet.Tables[i]);
                return;
            }
            Database.Tables[0].SetDataSource(dataSource);
        }

        public void SetParameterValue(string nome, object valor)
        {
            var campo = DataDefinition.ParameterFields[nome];
            campo.CurrentValues.Clear();
            if (valor is Array valores && !(valor is byte[]))
                foreach (var item in valores) campo.CurrentValues.Add(new ParameterDiscreteValue { Value = item });
            else
                campo.CurrentValues.Add(new ParameterDiscreteValue { Value = valor });
        }

        public void ExportToDisk(ExportFormatType formato, string arquivo)
        {
            File.WriteAllBytes(arquivo, SaidaSimples.Exporta(this, formato));
        }

        public Stream ExportToStream(ExportFormatType formato)
        {
            return new MemoryStream(SaidaSimples.Exporta(this, formato));
        }

        public void PrintToPrinter(int numeroCopias, bool agrupar, int paginaInicial, int paginaFinal)
        {
            SaidaSimples.Imprime(this, numeroCopias, agrupar, paginaInicial, paginaFinal);
        }

        public void Refresh()
        {
        }

        public void Close()
        {
        }
    }

    public class ReportClass : ReportDocument
    {
    }

    public class Database
    {
        public Tables Tables { get; } = new Tables();
    }

    /// <summary>The report's tables. Without a layout the tables are those the code fills, made on first use.</summary>
    public class Tables : IEnumerable<Table>
    {
        private readonly List<Table> tabelas = new List<Table>();

        public Table this[int indice]
        {
            get
            {
                while (tabelas.Count <= indice) tabelas.Add(new Table { Name = "Tabela" + (tabelas.Count + 1) });
                return tabelas[indice];
            }
        }

        public Table this[string nome]
        {
            get
            {
                var tabela = tabelas.FirstOrDefault(t => string.Equals(t.Name, nome, StringComparison.OrdinalIgnoreCase));
                if (tabela == null) tabelas.Add(tabela = new Table { Name = nome });
                return tabela;
            }
        }

        public int Count => tabelas.Count;

        public IEnumerator<Table> GetEnumerator() => tabelas.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Table
    {
        public string Name { get; set; }

        /// <summary>What the code handed in: a DataTable, a list or a query, read when the report is written out.</summary>
        public object FonteDados { get; private set; }

        public void SetDataSource(object dataSource)
        {
            if (dataSource is System.Data.DataSet dataSet && dataSet.Tables.Count > 0)
                dataSource = dataSet.Tables[0];
            FonteDados = dataSource;
        }
    }

    public class DataDefinition
    {
        public ParameterFieldDefinitions ParameterFields { get; } = new ParameterFieldDefinitions();
    }

    public class ParameterFieldDefinition : IParameterField
    {
        public string Name { get; internal set; }
        public string ParameterFieldName => Name;
        public ParameterValues CurrentValues { get; } = new ParameterValues();
    }

    /// <summary>The report's parameters: those the code sets, in the order it sets them.</summary>
    public class ParameterFieldDefinitions : IEnumerable<ParameterFieldDefinition>
    {
        private readonly List<ParameterFieldDefinition> campos = new List<ParameterFieldDefinition>();

        public ParameterFieldDefinition this[int indice]
        {
            get
            {
                while (campos.Count <= indice) campos.Add(new ParameterFieldDefinition { Name = "Parametro" + (campos.Count + 1) });
                return campos[indice];
            }
        }

        public ParameterFieldDefinition this[string nome]
        {
            get
            {
                var campo = campos.FirstOrDefault(c => string.Equals(c.Name, nome, StringComparison.OrdinalIgnoreCase));
                if (campo == null) campos.Add(campo = new ParameterFieldDefinition { Name = nome });
                return campo;
            }
        }

        public int Count => campos.Count;

        public IEnumerator<ParameterFieldDefinition> GetEnumerator() => campos.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class ReportDefinition
    {
        public Sections Sections { get; } = new Sections();
    }

    public class Sections : IEnumerable<Section>
    {
        private readonly List<Section> secoes = new List<Section>();

        public Section this[int indice]
        {
            get
            {
                while (secoes.Count <= indice) secoes.Add(new Section { Name = "Section" + (secoes.Count + 1) });
                return secoes[indice];
            }
        }

        public int Count => secoes.Count;

        public IEnumerator<Section> GetEnumerator() => secoes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Section
    {
        public string Name { get; internal set; }
    }

    public class PrintOptions
    {
        public PaperOrientation PaperOrientation { get; set; } = PaperOrientation.Portrait;
        public PaperSize PaperSize { get; set; } = PaperSize.PaperA4;
        public string PrinterName { get; set; } = "";
        public bool DissociatePageSizeAndPrinterPaperSize { get; set; }

        /// <summary>Printable width and height in twips (A4 less 0.25 inch margins).</summary>
        public int PageContentWidth => PaperOrientation == PaperOrientation.Landscape ? 16117 : 11185;
        public int PageContentHeight => PaperOrientation == PaperOrientation.Landscape ? 11185 : 16117;
    }
}
