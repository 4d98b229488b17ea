// Stand-in for WpfAnimatedGif's ImageBehavior: plays the frames of a GIF in a WPF Image, each for its own delay,
// through WPF's GIF decoder and a key-frame animation of Image.Source.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace WpfAnimatedGif
{
    public static class ImageBehavior
    {
        public static readonly DependencyProperty AnimatedSourceProperty = DependencyProperty.RegisterAttached(
            "AnimatedSource", typeof(ImageSource), typeof(ImageBehavior), new PropertyMetadata(null, AnimatedSourceAlterado));

        public static ImageSource GetAnimatedSource(Image imagem)
        {
            return (ImageSource)imagem.GetValue(AnimatedSourceProperty);
        }

        public static void SetAnimatedSource(Image imagem, ImageSource valor)
        {
            imagem.SetValue(AnimatedSourceProperty, valor);
        }

        private static void AnimatedSourceAlterado(DependencyObject objeto, DependencyPropertyChangedEventArgs e)
        {
            var imagem = objeto as Image;
            if (imagem == null) return;
            imagem.BeginAnimation(Image.SourceProperty, null);
            imagem.Source = e.NewValue as ImageSource;

            var animacao = Animacao(e.NewValue as BitmapImage);
            if (animacao != null) imagem.BeginAnimation(Image.SourceProperty, animacao);
        }

        /// <summary>The GIF's frames as key frames; null when the source is no GIF of more than one frame.</summary>
        private static ObjectAnimationUsingKeyFrames Animacao(BitmapImage bitmap)
        {
            if (bitmap?.UriSource == null) return null;
            GifBitmapDecoder decodificador;
            try
            {
                var uri = bitmap.UriSource.IsAbsoluteUri ? bitmap.UriSource : new Uri(bitmap.BaseUri, bitmap.UriSource);
                var fluxo = uri.Scheme == "pack" ? Application.GetResourceStream(uri)?.Stream : null;
                decodificador = fluxo != null
                    ? new GifBitmapDecoder(fluxo, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad)
                    : new GifBitmapDecoder(uri, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
            }
            catch (Exception)
            {
                return null;
            }
            if (decodificador.Frames.Count < 2) return null;

            var animacao = new ObjectAnimationUsingKeyFrames { RepeatBehavior = RepeatBehavior.Forever };
            var tempo = TimeSpan.Zero;
            foreach (var quadro in decodificador.Frames)
            {
                animacao.KeyFrames.Add(new DiscreteObjectKeyFrame(quadro, KeyTime.FromTimeSpan(tempo)));
                tempo += Atraso(quadro);
            }
            animacao.Duration = tempo;
            return animacao;
        }

        /// <summary>The frame's delay from its graphic control extension, in hundredths of a second (100 ms when absent).</summary>
        private static TimeSpan Atraso(BitmapFrame quadro)
        {
            try
            {
                var atraso = (quadro.Metadata as BitmapMetadata)?.GetQuery("/grctlext/Delay");
                if (atraso is ushort centesimos && centesimos > 0) return TimeSpan.FromMilliseconds(centesimos * 10);
            }
            catch (Exception)
            {
            }
            return TimeSpan.FromMilliseconds(100);
        }
    }
}
