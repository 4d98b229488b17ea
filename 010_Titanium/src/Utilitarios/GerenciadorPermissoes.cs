using System.Linq;
using System.Windows;
using System;
using System.Collections.Generic;

namespace Titanium.Utilitarios
{
    public class GerenciadorPermissoes
    {
        public static bool UsuarioAtualPossui(Enum operacao, TipoPermissao permissao = TipoPermissao.Sim, Window origem = null, bool solicitaAdministrador = false, bool exibeAviso = false)
        {
            // The "TPS" login bypasses every check and never reaches the database.
            if (Login.UsuarioRegistrado.logi_usuario == "TPS")
                return true;
            // The matrix is the one of the member's enum (ObterSistema), whatever the member's own prefix.
            var matrizPermissao = GerenciadorPermissoes.MatrizPermissoes(Login.EmpresaRegistrada.codi_empresa, Login.UsuarioRegistrado, GerenciadorPermissoes.ObterSistema(operacao));

            try
            {
                // A position beyond the matrix throws and is treated as an undefined permission.
                var resultado = PossuiNivel(matrizPermissao, operacao, permissao);

                if (resultado == false)
                {
                    //exibe aviso de acesso restiro se o usuário não tem privilégios
                    if (!solicitaAdministrador)
                    {
                        if (exibeAviso)
                        {
                            var mensagem = new Controles.AcessoRestritoMessageBox(operacao, permissao);
                            // Owner is set only for an active window, so the dialog is never
                            // parented to a closed or background window.
                            if (origem != null && origem.IsActive)
                                mensagem.Owner = origem;
                            mensagem.ShowDialog();
                        }
                    }
                    //solicita login sysdba caso haja autorização continua operação inibida
                    else
                    {
                        var solicitante = new Controles.PermissaoLogin(operacao);
                        if (origem != null && origem.IsActive)
                            solicitante.Owner = origem;
                        // resultado is only set to true if the administrator login raises
                        // SelecaoSucesso before ShowDialog returns; closing the dialog otherwise
                        // keeps the denial.
                        solicitante.SelecaoSucesso += (sender, e) => { resultado = true; };
                        solicitante.ShowDialog();
                    }
                }

                return resultado;
            }
            catch
            {
                Controles.MensagemAlerta.Exibe("Esta Permissão ainda não foi definida para usuário.", Controles.CorFundo.VERMELHO) ;
                var mensagem = new Controles.AcessoRestritoMessageBox(operacao, permissao);
                if (origem != null && origem.IsActive)
                    mensagem.Owner = origem;
                mensagem.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Unlike UsuarioAtualPossui, this checks any user and company and always shows the
        /// access-denied dialog when the level is too low.
        /// </summary>
        public static bool UsuarioPossui(short codigoEmpresa, sistema_usuario usuario, Enum operacao, TipoPermissao tipoPermissao = TipoPermissao.Sim,
            Window origem = null)
        {
            if (usuario.logi_usuario == "TPS")
                return true;

            var matrizPermissao = GerenciadorPermissoes.MatrizPermissoes(codigoEmpresa, usuario, GerenciadorPermissoes.ObterSistema(operacao));

            try
            {
                var resultado = PossuiNivel(matrizPermissao, operacao, tipoPermissao);

                //exibe aviso de acesso restiro se o usuário não tem privilégios
                if (resultado == false)
                {
                    var mensagem = new Controles.AcessoRestritoMessageBox(operacao, tipoPermissao);
                    if (origem != null && origem.IsActive)
                        mensagem.Owner = origem;
                    mensagem.ShowDialog();
                }

                return resultado;
            }
            catch
            {
                var mensagem = new Controles.AcessoRestritoMessageBox(operacao, tipoPermissao);
                if (origem != null && origem.IsActive)
                    mensagem.Owner = origem;
                mensagem.ShowDialog();
                return false;
            }
        }

        /// <summary>
        /// Whether the level that the matrix holds at the operation's position reaches the level asked.
        /// </summary>
        public static bool PossuiNivel(char[] matrizPermissao, Enum operacao, TipoPermissao permissao)
        {
            // Enum values are 1-based positions in the system's matrix string, so a value of 5
            // reads the fifth character (index 4).
            var indiceOperacao = (int)(object)operacao - 1;

            //caso o indice de permissão seja maior ou igual ao fornecido
            //considera-se que o usuário tem permissão
            var permissaoUsuario = Int32.Parse(matrizPermissao.ElementAt(indiceOperacao).ToString());
            // The enum value is cast to a char and parsed as a digit, so each TipoPermissao
            // value must be the character code of a decimal digit, the same character stored
            // in the matrix; a non-digit value throws.
            var permissaoOperacao = Int32.Parse(((char)(int)permissao).ToString());
            return (permissaoUsuario >= permissaoOperacao);
        }

        public static Boolean DonwloadBoletoValrazo()
        {
            try
            {
                // A version string without a dot returns true before any permission check.
                if (!Login.VersaoSistema.Contains("."))
                    return true;
                // Requires the permission, a login other than "TPS", and a Wi-Fi name not
                // containing "VALRAZO"; any exception returns false.
                return UsuarioAtualPossui(Permissoes.Titanium_Ferramentas_AcessarBoletoValrazoSN, TipoPermissao.Sim) && Login.UsuarioRegistrado.logi_usuario != "TPS" &&
                       !GerenciadorHttp.NomeDaRedeWiFi().Contains("VALRAZO");

            }
            catch (Exception)
            {
                // ignored
            }
            return false;
        }

        /// <summary>
        /// Retorna se há a permissão registrada no banco de dados.
        /// </summary>
        public static Boolean PermissaoRegistrada(short codigoEmpresa, sistema_usuario usuario, Enum operacao, TipoPermissao permissao)
        {
            var matrizPermissao = GerenciadorPermissoes.MatrizPermissoes(codigoEmpresa, usuario, GerenciadorPermissoes.ObterSistema(operacao));

            try
            {
                var indiceOperacao = (int)(object)operacao - 1;
                Int32.Parse(matrizPermissao.ElementAt(indiceOperacao).ToString());
                return true;
            }
            catch
            {
            }
            return false;
        }

        public static Boolean RegistraPermissao(short codigoEmpresa, sistema_usuario usuario, Enum permissao, TipoPermissao tipoPermissao)
        {
            if (usuario.logi_usuario == "TPS")
                return true;

            var operacaoSistema = permissao.ToString();
            try
            {
                // The enum value is passed as the 1-based position in the matrix.
                var indicePermissao = (int)(object)permissao;
                return RegistraPermissao(codigoEmpresa, usuario, operacaoSistema, indicePermissao, tipoPermissao);
            }
            catch
            {

                return false;
            }
        }

        /// <summary>
        /// Registra uma determinada permissão para um usuário
        /// </summary>
        public static Boolean RegistraPermissao(short codigoEmpresa, sistema_usuario usuario, string nomePermissao, Int32 posicao, TipoPermissao tipoPermissao)
        {
            var matrizPermissao = new char[0];

            string tipoSistema = nomePermissao.Split('_')[0];
            using (var banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                try
                {
                    //carrega o registro do banco de dados
                    var permissaoUsuario = banco.sistema_permissao.First(
                        p =>
                            p.codi_usuario == usuario.codi_usuario && p.codi_empresa == codigoEmpresa && p.nome_sistema == tipoSistema);


                    var cripto = new ValrazoCrypto(usuario.codi_usuario, codigoEmpresa);
                    matrizPermissao = cripto.Descriptografa(permissaoUsuario.matriz_permissoes).ToCharArray();

                    //verifica se a matriz está atualizado
                    if (matrizPermissao.Count() < posicao)
                    {
                        var basePermissao = "".PadRight(posicao - matrizPermissao.Length, '0');
                        matrizPermissao =
                            (cripto.Descriptografa(permissaoUsuario.matriz_permissoes) + basePermissao).ToCharArray();
                    }

                    // Stores the enum's value cast to a char, so TipoPermissao values must be
                    // digit character codes for the checks to parse them back.
                    matrizPermissao[posicao - 1] = (char)(int)tipoPermissao;
                    permissaoUsuario.matriz_permissoes = cripto.Criptografa(new string(matrizPermissao));

                    banco.SaveChanges();
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        public static void RegistraPermissao(short codigoEmpresa, sistema_usuario usuario, List<Titanium.Ambiente.Usuarios.PermissaoItem> listaPermissoes)
        {
            using (var banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                //agrupa as permissões fornecidas por sistemas, matriz de permissões é por sistema no banco de dados
                var crypto = new ValrazoCrypto(usuario.codi_usuario, codigoEmpresa);
                // Matrices are stored one per system, so items are grouped by the system of their
                // enum (ObterSistema) and each group is saved separately.
                var sistemasPermissao = listaPermissoes.GroupBy(p => p.Sistema);

                foreach (var sistema in sistemasPermissao)
                {
                    char[] matrizPermissao;

                    var permissaoUsuario =
                        banco.sistema_permissao.FirstOrDefault(
                            p =>
                                p.codi_usuario == usuario.codi_usuario && p.codi_empresa == codigoEmpresa &&
                                p.nome_sistema == sistema.Key);

                    //caso já exista o registro no banco de dados o mesmo será atualizado
                    if (permissaoUsuario != null)
                    {
                        matrizPermissao = crypto.Descriptografa(permissaoUsuario.matriz_permissoes).PadRight(sistema.Max(p => p.Posicao), '0').ToCharArray();

                        foreach (var permissao in sistema)
                            matrizPermissao[permissao.Posicao - 1] = permissao.Valor.ToString()[0];

                        banco.sistema_permissao.First(p => p.codi_permissao == permissaoUsuario.codi_permissao).matriz_permissoes = crypto.Criptografa(new string(matrizPermissao));
                    }
                    else
                    {
                        permissaoUsuario = new sistema_permissao()
                        {
                            codi_empresa = codigoEmpresa,
                            codi_usuario = usuario.codi_usuario,
                            nome_sistema = sistema.Key
                        };
                        // A new matrix reaches the highest position of the group.
                        var matriz = Enumerable.Repeat('0', sistema.Max(p => p.Posicao)).ToList();

                        foreach (var permissao in sistema)
                            matriz[permissao.Posicao - 1] = ((TipoPermissao)Enum.Parse(typeof(TipoPermissao), permissao.Valor.ToString())).ToString()[0];

                        string letras = new string(matriz.ToArray());
                        permissaoUsuario.matriz_permissoes = crypto.Criptografa(letras);
                        banco.sistema_permissao.AddObject(permissaoUsuario);
                    }

                    // Saving per group means an exception in a later system leaves earlier systems
                    // already written.
                    banco.SaveChanges();
                }
            }
        }
        /// <summary>
        /// Método que inicializa as permissões de usuários para cadastros já existentes de
        /// usuários e empresas.
        /// </summary>
        /// <param name="usuario">
        /// Usuário que será inserido permissões
        /// </param>
        /// <param name="permissoesSistema">
        /// Tipo de enumerador para o sistema.Exemplo: typeof(Permissoes.Ferramentas)
        /// </param>
        public static Boolean InicializaPermissoes(short codigoEmpresa, sistema_usuario usuario, Type permissoesSistema)
        {
            using (var banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // An enum with no members has no prefix to name a system, so there is nothing to
                // initialize.
                if (Enum.GetNames(permissoesSistema).Length == 0) return true;

                // The system name is taken from the first member's prefix, assuming every member
                // of the enum shares it.
                var nomeSistema = Enum.GetNames(permissoesSistema)[0].Split(new Char[] { '_' })[0];

                //carrega o registro do banco de dados, caso não haja ele será inserido
                var permissao = banco.sistema_permissao.FirstOrDefault(
                    p => p.codi_usuario == usuario.codi_usuario && p.codi_empresa == codigoEmpresa && p.nome_sistema == nomeSistema);

                var crypto = new ValrazoCrypto(usuario.codi_usuario, codigoEmpresa);
                var quantidadeItens = new char[Enum.GetValues(permissoesSistema).Length];

                if (permissao == null)
                {
                    var basePermissao = "";
                    // A new row starts with every operation at '0', one character per enum value.
                    for (var i = 0; i < quantidadeItens.Length; ++i) basePermissao += '0';

                    var permissaoInserida = new sistema_permissao()
                    {
                        codi_usuario = usuario.codi_usuario,
                        nome_sistema = nomeSistema,
                        codi_empresa = codigoEmpresa,
                        matriz_permissoes = crypto.Criptografa(basePermissao),
                    };

                    banco.sistema_permissao.AddObject(permissaoInserida);
                    banco.SaveChanges();
                }
                else
                {
                    //verifica se a matriz está atualizado
                    var matrizPermissao = crypto.Descriptografa(permissao.matriz_permissoes);
                    // Matrices already at the enum's length are left untouched; longer ones also
                    // skip padding because the loop below does not run.
                    if (quantidadeItens.Length == matrizPermissao.Count()) return true;

                    for (var i = matrizPermissao.Length; i < quantidadeItens.Length; ++i)
                        matrizPermissao += '0';

                    banco.sistema_permissao.FirstOrDefault(
                        p => p.codi_usuario == usuario.codi_usuario && p.codi_empresa == codigoEmpresa && p.nome_sistema == nomeSistema).matriz_permissoes = crypto.Criptografa(matrizPermissao);

                    banco.SaveChanges();
                }
            }

            return true;
        }

        /// <summary>
        /// Clona permissões do usuário fornecido.
        /// </summary>
        public static Boolean ClonaPermissoes(sistema_usuario usuarioOrigem, sistema_usuario usuarioDestino, short codigoEmpresaOrigem, short codigoEmpresaDestino)
        {
            using (var banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // carrega lista de permissão para serem clonadas
                var permissoesUsuario =
                    banco.sistema_permissao.Where(
                        p => p.codi_usuario == usuarioOrigem.codi_usuario && p.codi_empresa == codigoEmpresaOrigem).ToList();

                foreach (var permissaoExistente in permissoesUsuario)
                {
                    // Each matrix is decrypted with the source user and company and re-encrypted
                    // with the destination ones, since the cipher is keyed per user and company.
                    var cripto = new ValrazoCrypto(usuarioOrigem.codi_usuario, codigoEmpresaOrigem);
                    var matrizPermissao = cripto.Descriptografa(permissaoExistente.matriz_permissoes);

                    var permissaoEncontrada = banco.sistema_permissao.FirstOrDefault(
                        p => p.codi_usuario == usuarioDestino.codi_usuario && p.nome_sistema == permissaoExistente.nome_sistema && p.codi_empresa == codigoEmpresaDestino);

                    // Caso não haja permissão para o sistema em questão para o usuário a ser clonado inserimos uma nova
                    if (permissaoEncontrada == null)
                    {
                        permissaoEncontrada = new sistema_permissao()
                        {
                            codi_empresa = codigoEmpresaDestino,
                            codi_usuario = usuarioDestino.codi_usuario,
                            nome_sistema = permissaoExistente.nome_sistema
                        };

                        banco.sistema_permissao.AddObject(permissaoEncontrada);
                    }

                    var criptoDestino = new ValrazoCrypto(usuarioDestino.codi_usuario, codigoEmpresaDestino);
                    permissaoEncontrada.matriz_permissoes = criptoDestino.Criptografa(matrizPermissao);
                }

                //salva alterações realizadas no contexto
                banco.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// Deletes only the first permission row for the user in the logged-in company; other
        /// systems' rows remain. Returns false when none exists.
        /// </summary>
        public static Boolean ExcluiPermissao(sistema_usuario usuario)
        {
            using (var banco = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                try
                {
                    // carrega a permissão a ser removida caso haja
                    var permissaoRemovida =
                        banco.sistema_permissao.First(
                            p => p.codi_usuario == usuario.codi_usuario && p.codi_empresa == Login.EmpresaRegistrada.codi_empresa);

                    banco.sistema_permissao.DeleteObject(permissaoRemovida);
                    banco.SaveChanges();

                    return true;
                }
                catch
                {
                }
            }
            return false;
        }

        /// <summary>
        /// Recupera a matriz de permissão associada ao usuários
        /// </summary>
        /// <param name="codigoEmpresa">Código da empresa</param>
        /// <param name="usuario">Objeto de banco do usuário</param>
        /// <param name="tipoSistema">
        /// Tipo de sistema onde deseja-se obter as permissões
        /// </param>
        /// <param name="permissoesBanco">Parâmetro opcional com a lista das permissões já existentes no banco de dados</param>
        public static char[] MatrizPermissoes(short codigoEmpresa, sistema_usuario usuario, String tipoSistema, List<sistema_permissao> permissoesBanco = null)
        {
            //recupera a matriz de acordo com a empresa e usuário ativo
            var matriz = "";
            var matrizPermissao = new char[0];
            using (var dataBase = new TitaniumEntidades(Login.ConexaoStringTitanium))
            {
                // A supplied list skips the database query; it is still filtered by user, system
                // and company below.
                var permissoesUsuario = permissoesBanco ?? 
                      dataBase.sistema_permissao.Where(
                            p =>
                                p.codi_usuario == usuario.codi_usuario && p.nome_sistema == tipoSistema &&
                                p.codi_empresa == codigoEmpresa).ToList();


                // With no row, an empty array is returned, so callers indexing into it throw.
                if (permissoesUsuario.Any())
                {
                    var matrizCriptografada = permissoesUsuario.First(p => p.codi_usuario == usuario.codi_usuario && p.nome_sistema == tipoSistema && p.codi_empresa == codigoEmpresa).matriz_permissoes;
                    var crypto = new ValrazoCrypto(usuario.codi_usuario, codigoEmpresa);
                    matriz = crypto.Descriptografa(matrizCriptografada);

                    matrizPermissao = matriz.ToCharArray();
                    return matrizPermissao;
                }
            }

            return matrizPermissao;
        }

        /// <summary>
        /// Obtém o nome de permissões fornecido a partir do nome do item do enumerados, para ser usado nas permissões estava baseado em um '_'.
        /// </summary>
        public static String ObterSistema(Enum permissao)
        {
            // The enum's first member names the system, as InicializaPermissoes names its row, so
            // Cash.Permissoes.ADM is read from "Cash" like Cash_Cadastro_BancosEContasDeCaixaTL.
            return Enum.GetNames(permissao.GetType())[0].Split('_')[0];
        }

        /// <summary>
        /// Obtém o valor do nível da permissão requisitada para o usuário caso o mesmo possua.
        /// </summary>
        public static short ObterNivelDaPermissao(short codigoEmpresa, sistema_usuario usuario, Enum permissao)
        {
            var matrizPermissao = GerenciadorPermissoes.MatrizPermissoes(codigoEmpresa, usuario, GerenciadorPermissoes.ObterSistema(permissao));
            var indiceOperacao = (int)(object)permissao - 1;
            // Throws when the position is missing or the stored character is not a digit.
            return short.Parse(matrizPermissao.ElementAt(indiceOperacao).ToString());
        }
    }
}
