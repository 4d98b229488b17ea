/*
 * Holds one on-screen message's image, title, text, integer key and buttons as plain properties
 * with no logic of their own.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows.Media;
using System.Windows;

using System.Windows.Controls;
using Titanium.Controles;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Setters raise no change notification, so a bound view will not see later edits to these
    /// properties.
    /// </summary>
    public class MensagemTela
    {
        private ImageSource _imagem;
        private string _titulo;
        private string _texto;
        private Int32 _chave;
        /// <summary>
        /// Starts as null until a caller assigns a collection, so buttons cannot be added before
        /// that.
        /// </summary>
        private ObservableCollection<TitaniumButton> _botoes;

        public ImageSource Imagem
        {
            get { return _imagem; }
            set { _imagem = value; }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }

        public string Texto
        {
            get { return _texto; }
            set { _texto = value; }
        }

        public Int32 Chave
        {
            get { return _chave; }
            set { _chave = value; }
        }

        public ObservableCollection<TitaniumButton> Botoes
        {
            get { return _botoes; }
            set { _botoes = value; }
        }
    }
}
