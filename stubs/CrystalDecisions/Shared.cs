// Stand-in for Crystal Reports' CrystalDecisions.Shared: the parameter, export, paper and connection types that the code uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CrystalDecisions.Shared
{
    public enum ExportFormatType
    {
        NoFormat = 0,
        CrystalReport = 1,
        RichText = 2,
        WordForWindows = 3,
        Excel = 4,
        PortableDocFormat = 5,
        HTML32 = 6,
        HTML40 = 7,
        ExcelRecord = 8,
        Text = 9,
        CharacterSeparatedValues = 10,
        TabSeperatedText = 11,
        EditableRTF = 12,
        Xml = 13,
        RPTR = 14,
        ExcelWorkbook = 15
    }

    public enum PaperOrientation
    {
        DefaultPaperOrientation = 0,
        Portrait = 1,
        Landscape = 2
    }

    public enum PaperSize
    {
        DefaultPaperSize = 0,
        PaperLetter = 1,
        PaperLegal = 5,
        PaperA4 = 9,
        PaperA5 = 11
    }

    /// <summary>The export settings of a report (kept for the code that names the type).</summary>
    public class ExportOptions
    {
        public ExportFormatType ExportFormatType { get; set; }
    }

    /// <summary>Request passed to ICachedReport.GetCustomizedCacheKey.</summary>
    public class RequestContext
    {
    }

    public abstract class ParameterValue
    {
    }

    public class ParameterDiscreteValue : ParameterValue
    {
        public object Value { get; set; }
    }

    public class ParameterValues : List<ParameterValue>
    {
    }

    public interface IParameterField
    {
        string Name { get; }
        ParameterValues CurrentValues { get; }
    }

    public class ParameterField : IParameterField
    {
        public string Name { get; set; }
        public string ParameterFieldName { get => Name; set => Name = value; }
        public ParameterValues CurrentValues { get; set; } = new ParameterValues();
    }

    /// <summary>A list of ParameterField (an ArrayList, as the code casts it to one).</summary>
    public class ParameterFields : ArrayList
    {
        public ParameterField this[string nome] => this.OfType<ParameterField>().FirstOrDefault(p => string.Equals(p.Name, nome, StringComparison.OrdinalIgnoreCase));
    }

    /// <summary>A database connection of a report: kept as given, since the stand-in reads no database itself.</summary>
    public interface IConnectionInfo
    {
        string ServerName { get; }
        string DatabaseName { get; }
        string UserID { get; }
        void SetConnection(string servidor, string banco, string usuario, string senha);
    }

    public class ConnectionInfo : IConnectionInfo
    {
        private string senha;

        public string ServerName { get; private set; }
        public string DatabaseName { get; private set; }
        public string UserID { get; private set; }

        public void SetConnection(string servidor, string banco, string usuario, string senha)
        {
            ServerName = servidor;
            DatabaseName = banco;
            UserID = usuario;
            this.senha = senha;
        }
    }

    public class DataSourceConnections : IEnumerable<IConnectionInfo>
    {
        private readonly List<IConnectionInfo> conexoes = new List<IConnectionInfo>();

        /// <summary>A report has at least its main connection; further ones are made on first use.</summary>
        public IConnectionInfo this[int indice]
        {
            get
            {
                while (conexoes.Count <= indice) conexoes.Add(new ConnectionInfo());
                return conexoes[indice];
            }
        }

        public int Count => Math.Max(conexoes.Count, 1);

        public IEnumerator<IConnectionInfo> GetEnumerator() => conexoes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
