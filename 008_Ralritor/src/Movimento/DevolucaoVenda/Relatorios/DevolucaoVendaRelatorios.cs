/*
 * Flattens a ralritor_devolucao_venda entity and its item rows into plain properties for a printed
 * report. The constructor reads the entity, its users, the linked sale and the current login and
 * access point. It turns missing values into placeholder text and stamps the current date and time
 * as the print time. Each item entry becomes one DevolucaoVendaItemRelatorio in
 * DevolucaoVendaItems, in the entity's enumeration order.
 */
using System;
using System.Collections.Generic;

namespace Ralritor.Movimento.DevolucaoVenda.Relatorios
{
    public class DevolucaoVendaRelatorio
    {
        public string codiDevolucaoVenda { get; set; }
        public int codiUsuarioReponsavel { get; set; }
        public string nomeUsuarioResponsavel { get; set; }
        public int codiConsumidor { get; set; }
        public string nomeConsumidorDevolucao { get; set; } 
        public string cnpjCpfConsumidor { get; set; }
        public string dataDevolucao { get; set; }
        public TimeSpan horaDevolucao { get; set; }
        public int codiVenda { get; set; }
        public string dataVenda { get; set; } 
        public TimeSpan horaVenda { get; set; }
        public string nomeVendedora { get; set; }
        public string dataImprissao { get; set; }
        public string horaImpressao { get; set; } 
        public string impressoPor { get; set; }
        public int codiUsuarioImprissao { get; set; } 
        public string pontoAcesso { get; set; }

        /// <summary>
        /// Filled only by the constructor, with one row per entry of ralritor_devolucao_venda_item.
        /// </summary>
        public List<DevolucaoVendaItemRelatorio> DevolucaoVendaItems;


        public DevolucaoVendaRelatorio(ralritor_devolucao_venda devolucaoVenda) {

            codiDevolucaoVenda = devolucaoVenda.codi_devolucao_venda.ToString();
            // Gives the user's name, a hyphen and the current access point name, e.g. user "U1" at
            // point "P1" gives "U1-P1". A missing user or a login of "TPS" yields a single space
            // instead.
            string usuario = (devolucaoVenda.sistema_usuario != null) && (devolucaoVenda.sistema_usuario.logi_usuario != "TPS") ? (devolucaoVenda.sistema_usuario.nome_usuario + "-" + Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso) : " ";
            nomeUsuarioResponsavel = usuario;
            // A null name or CPF/CNPJ becomes the placeholder text, while an empty string is kept
            // as it is.
            nomeConsumidorDevolucao = devolucaoVenda.nome_consumidor_devolucao == null ? "NÃO INFORMADO" : devolucaoVenda.nome_consumidor_devolucao;
            cnpjCpfConsumidor = devolucaoVenda.nume_cpf_cnpj_consumidor_devolucao == null ? "NÃO INFORMADO" : @devolucaoVenda.nume_cpf_cnpj_consumidor_devolucao;
            // Both data_devolucao and hora_devolucao are read with .Value, so the entity must
            // carry both. The date uses the current culture's short date pattern.
            dataDevolucao = devolucaoVenda.data_devolucao.Value.ToShortDateString();
            horaDevolucao = devolucaoVenda.hora_devolucao.Value;
            // A null sale reference becomes 0.
            codiVenda = devolucaoVenda.codi_venda == null? 0 : devolucaoVenda.codi_venda.GetValueOrDefault() ;
            // Shows the shorter placeholder when the helper check on data_venda returns true, and
            // otherwise formats the date as a short date.
            dataVenda = Titanium.Utilitarios.GerenciadorObjetos.EstaNullOuMinValue(devolucaoVenda.data_venda) ? "NÃO INFORM." : devolucaoVenda.data_venda.Value.ToShortDateString();

            // The print date is set only when a linked sale entity is present and otherwise stays
            // null. Print time and access point are always set.
            if (devolucaoVenda.ralritor_venda != null) 
               dataImprissao = DateTime.Now.ToShortDateString();

            horaImpressao = DateTime.Now.ToShortTimeString();
            // When the logged-in login is "TPS" this is empty. Otherwise it reads the entity's
            // print user, which must then be loaded.
            impressoPor = Titanium.Login.UsuarioRegistrado.logi_usuario == "TPS" ? "" : devolucaoVenda.sistema_usuario_impressao.nome_usuario;
            pontoAcesso = Titanium.Login.PontoDeAcesso.nome_ponto_de_acesso;
            // Reaches the employee through the linked sale; with no linked sale it is an empty
            // string.
            nomeVendedora = devolucaoVenda.ralritor_venda == null ? "" : devolucaoVenda.ralritor_venda.geral_funcionario.nome_funcionario;

            DevolucaoVendaItems = new List<DevolucaoVendaItemRelatorio>();
            foreach (var i in devolucaoVenda.ralritor_devolucao_venda_item)
            {                
                DevolucaoVendaItems.Add(new DevolucaoVendaItemRelatorio {
                    codiProduto = i.ralritor_produto.codi_produto.ToString(),
                    nomeProduto = i.ralritor_produto.nome_produto,
                    qtdadeProduto = Convert.ToDecimal(i.qtde_devolucao_produto.ToString()),
                    nomeUnidadeMedida = i.geral_unidade_medida.unid_medida,
                    valorUnitario = i.valo_unitario,
                    valorTotal = i.valo_total
                });

            }
        }
    }

    public class DevolucaoVendaItemRelatorio
    {
        public int codiDevolucaoVendaItem { get; set; }
        public string codiProduto { get; set; }
        public string nomeProduto { get; set; }
        public decimal qtdadeProduto { get; set; }
        public decimal valorUnitario { get; set; }
        public int codiUnidadeMedida { get; set; }
        public string nomeUnidadeMedida { get; set; }
        public decimal valorTotal { get; set; }
    }
}
