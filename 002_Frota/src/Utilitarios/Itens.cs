/*
 * Fills a public ListaItens of Titanium ItemCaixaCombinacao entries once, inside each class's
 * constructor. The database-backed classes open a FrotaEntidades context on
 * Ti.Login.ConexaoStringFrota and read one table, optionally through a caller's filter. They sort
 * the rows, copy each row's key and text into an item and dispose the context before returning.
 * The other classes hold fixed key/text pairs. Several constructors can also put caller-supplied
 * text at index 0, but each class applies its own rule for when that happens.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Ti = Titanium;
namespace Frota.Utilitarios
{
    public class DestinacaoOutrasSaidasItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public DestinacaoOutrasSaidasItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                // Sorting by name runs in the database. AsNoTracking leaves the loaded rows
                // unattached to the context, since they are only copied into items.
                var lR = c.frota_destinacao_outra_saida.OrderBy(p => p.nome_destinacao_outra_saida).AsNoTracking().ToList();
                foreach (frota_destinacao_outra_saida p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_destinacao_outra_saida, texto = p.nome_destinacao_outra_saida, });
            }
        }
        public DestinacaoOutrasSaidasItem(Func<frota_destinacao_outra_saida, bool> filtro)
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                // Because filtro is a Func rather than an expression, Where binds to
                // Enumerable.Where. The table's rows are read from the database, and both the
                // filter and the name ordering run in memory.
                var lR = c.frota_destinacao_outra_saida.Where(filtro).OrderBy(p => p.nome_destinacao_outra_saida).ToList();
                foreach (frota_destinacao_outra_saida p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_destinacao_outra_saida, texto = p.nome_destinacao_outra_saida, });
            }
        }
        public DestinacaoOutrasSaidasItem(Func<frota_destinacao_outra_saida, bool> filtro, String primeiroItem)
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                var lR = c.frota_destinacao_outra_saida.Where(filtro).OrderBy(p => p.nome_destinacao_outra_saida).ToList();
                foreach (frota_destinacao_outra_saida p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_destinacao_outra_saida, texto = p.nome_destinacao_outra_saida, });
            }
            // The leading text is added only when at least two rows passed the filter. For
            // example, one matching row gives a one-item list, while three rows give four items
            // with primeiroItem first.
            if (!String.IsNullOrEmpty(primeiroItem) && this.ListaItens.Count > 1)
                this.ListaItens.Insert(0, new Ti.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
    public class UsuarioAlmoxarifadoItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public UsuarioAlmoxarifadoItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                var lR = c.frota_usuario_almoxarifado.OrderBy(p => p.nome_usuario_almoxarifado).AsNoTracking().ToList();
                foreach (frota_usuario_almoxarifado p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_usuario_almoxarifado, texto = p.nome_usuario_almoxarifado, });
            }
        }
        /// <summary>
        /// primeiroItem defaults to null, so omitting it yields only the filtered rows.
        /// </summary>
        public UsuarioAlmoxarifadoItem(Func<frota_usuario_almoxarifado, bool> filtro, String primeiroItem = null)
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                var lR = c.frota_usuario_almoxarifado.Where(filtro).OrderBy(p => p.nome_usuario_almoxarifado).ToList();
                foreach (frota_usuario_almoxarifado p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_usuario_almoxarifado, texto = p.nome_usuario_almoxarifado, });
            }
            // Same rule as the destination list: zero or one matching row never gets the leading
            // text.
            if (!String.IsNullOrEmpty(primeiroItem) && this.ListaItens.Count > 1)
                this.ListaItens.Insert(0, new Ti.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
    public class EntradaAlmoxarifadoItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public EntradaAlmoxarifadoItem(Func<frota_entrada_peca_reposicao, bool> filtro, String primeiroItem)
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                // Include attaches geral_relacionamento to the query that Enumerable.Where then
                // enumerates, because filtro is a Func. The filter, the ordering by nume_documento
                // and the projection to an anonymous type all run in memory.
                var lR = c.frota_entrada_peca_reposicao.Include("geral_relacionamento").Where(filtro).OrderBy(p => p.nume_documento).Select(p => new { p.codi_entrada_peca_reposicao, p.nume_documento, p.data_entrada, p.geral_relacionamento }).ToList();
                foreach (var p in lR)
                {
                    var s = new System.Text.StringBuilder();
                    // The text is assembled piece by piece. It holds the trimmed document number,
                    // then the relationship names, then the entry date, each piece skipped when
                    // missing.
                    if (!String.IsNullOrEmpty(p.nume_documento))
                        s.Append(p.nume_documento.Trim()).Append(' ');
                    if (p.geral_relacionamento != null) {
                        // Null names become empty strings, so Append and Contains below never
                        // receive null.
                        var nRaz = p.geral_relacionamento.nome_razao_social ?? "";
                        var nFan = p.geral_relacionamento.nome_fantasia ?? "";
                        s.Append(nRaz);
                        // The fantasy name is appended only when it is non-blank and not already
                        // part of the corporate name, compared case-sensitively. Example: "ABC"
                        // with "B" stays "ABC", while "ABC" with "XYZ" becomes "ABC / XYZ".
                        if (!String.IsNullOrWhiteSpace(nFan) && !nRaz.Contains(nFan))
                            s.Append(" / ").Append(nFan);
                        s.Append(' ');
                    }
                    // Without a date, the text keeps the trailing space left by the previous
                    // piece.
                    if (p.data_entrada.HasValue)
                        s.Append(p.data_entrada.Value.ToString("dd/MM/yyyy"));
                    // The key goes into chaveInteira here, whereas the other database lists use
                    // chaveNumerica.
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveInteira = p.codi_entrada_peca_reposicao, texto = s.ToString(), });
                }
            }
            // Unlike the destination and user lists, any non-empty primeiroItem is inserted
            // whatever the row count, including when no rows matched.
            if (!String.IsNullOrEmpty(primeiroItem))
                this.ListaItens.Insert(0, new Ti.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
        }
    }
    public class TipoServicoItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public TipoServicoItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            // Keys are single characters, and the list order is the order the entries are added.
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "I", texto = "INTERNO", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "E", texto = "EXTERNO", });
        }
    }
    public class TipoCargaAplicacaoAereaItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public TipoCargaAplicacaoAereaItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            // Each key equals its display text.
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "KG", texto = "KG", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "L", texto = "L", });
        }
    }
    public class PeriodicidadeItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public PeriodicidadeItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            // The five entries appear in the order added here: A, S, B, T, M.
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "A", texto = "Anual", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "S", texto = "Semestral", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "B", texto = "Bimestral", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "T", texto = "Trimestral", });
            this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveCaractere = "M", texto = "Mensal", });
        }
    }
    public class DocumentoVistoriaItem
    {
        public List<Ti.Controles.ItemCaixaCombinacao> ListaItens
        { get; set; }
        public DocumentoVistoriaItem()
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                // This overload orders by code, while the filtered overload orders by description.
                var lR = c.frota_documento_vistoria.OrderBy(p => p.codi_documento_vistoria).AsNoTracking().ToList();
                foreach (frota_documento_vistoria p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_documento_vistoria, texto = p.desc_documento_vistoria, });
            }
        }
        public DocumentoVistoriaItem(Func<frota_documento_vistoria, bool> filtro, String primeiroItem = null)
        {
            this.ListaItens = new List<Ti.Controles.ItemCaixaCombinacao>();
            // The leading text is inserted into the still-empty list before any rows load. The
            // rows are appended after it, so it appears whenever primeiroItem is non-empty, even
            // with no matching rows.
            if (!String.IsNullOrEmpty(primeiroItem))
                this.ListaItens.Insert(0, new Ti.Controles.ItemCaixaCombinacao(null, 0, primeiroItem));
            using (var c = new FrotaEntidades(Ti.Login.ConexaoStringFrota))
            {
                // As in the other classes, the Func filter and the ordering run in memory after
                // the table is read.
                var lR = c.frota_documento_vistoria.Where(filtro).OrderBy(p => p.desc_documento_vistoria).ToList();
                foreach (frota_documento_vistoria p in lR)
                    this.ListaItens.Add(new Ti.Controles.ItemCaixaCombinacao() { chaveNumerica = p.codi_documento_vistoria, texto = p.desc_documento_vistoria, });
            }
        }
    }
}
