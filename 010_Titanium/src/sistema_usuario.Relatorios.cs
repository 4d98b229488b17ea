namespace Titanium
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// The user's Crystal report files (not columns of the table): the sales report window looks a report's
    /// .rpt up by the report's name.
    /// </summary>
    public partial class sistema_usuario
    {
        /// <summary>Folder of the .rpt files, beside the program.</summary>
        public const string PASTA_RELATORIOS_CRYSTAL = "Relatorios";

        private Dictionary<string, string> _relatorios_crystal;

        /// <summary>Report name (the .rpt file name without extension) -> the .rpt file, read from the program's Relatorios folder.</summary>
        public Dictionary<string, string> relatorios_crystal
        {
            get
            {
                if (_relatorios_crystal == null)
                {
                    var pasta = CorrigeLocalParaArquivoRpt(PASTA_RELATORIOS_CRYSTAL);
                    _relatorios_crystal = Directory.Exists(pasta)
                        ? Directory.GetFiles(pasta, "*.rpt").ToDictionary(Path.GetFileNameWithoutExtension, p => p, StringComparer.OrdinalIgnoreCase)
                        : new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
                return _relatorios_crystal;
            }
        }

        /// <summary>Client of the service that hands the user's report list on; null while none is set.</summary>
        public object consumirApiRepeticao { get; set; }

        /// <summary>A relative .rpt path is taken from the program's folder.</summary>
        public string CorrigeLocalParaArquivoRpt(string local)
        {
            return Path.IsPathRooted(local) ? local : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, local);
        }
    }
}
