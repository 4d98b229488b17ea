using System;
using Titanium;

namespace Frota
{
    /// <summary>
    /// Frota's step of the movements that the main window runs once after the login
    /// (Principal.ExecutaMovimentosAutomaticos): the consistency fixes of Dados.
    /// </summary>
    public class MovimentoAutomatico : IMovimentoAutomatico
    {
        public string ExecutaMovimento()
        {
            try
            {
                new Frota.Dados();
            }
            catch (Exception e)
            {
                return "Frota: " + e.Message;
            }
            return "Sucesso";
        }
    }
}
