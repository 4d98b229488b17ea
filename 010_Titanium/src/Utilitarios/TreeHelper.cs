using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace Titanium.Utilitarios
{
    /// <summary>
    /// Walks the element tree: the screens find their DetalheBase with TryFindParent and their
    /// fields with FindChildren. The logical tree is followed as well as the visual one, so this
    /// also works on a screen that is still being built and not shown yet.
    /// </summary>
    public static class TreeHelper
    {
        public static T TryFindParent<T>(this DependencyObject child) where T : DependencyObject
        {
            var atual = GetParent(child);
            while (atual != null)
            {
                if (atual is T) return (T)atual;
                atual = GetParent(atual);
            }
            return null;
        }

        public static IEnumerable<T> FindChildren<T>(this DependencyObject source) where T : DependencyObject
        {
            var resultado = new List<T>();
            if (source == null) return resultado;
            var visitados = new HashSet<DependencyObject> { source };
            var pendentes = new Queue<DependencyObject>();
            pendentes.Enqueue(source);
            while (pendentes.Count > 0)
            {
                var elemento = pendentes.Dequeue();
                foreach (var filho in Filhos(elemento))
                {
                    if (!visitados.Add(filho)) continue;
                    if (filho is T) resultado.Add((T)filho);
                    pendentes.Enqueue(filho);
                }
            }
            return resultado;
        }

        private static DependencyObject GetParent(DependencyObject child)
        {
            if (child == null) return null;
            DependencyObject pai = null;
            if (child is Visual || child is System.Windows.Media.Media3D.Visual3D)
                pai = VisualTreeHelper.GetParent(child);
            if (pai == null)
                pai = LogicalTreeHelper.GetParent(child);
            if (pai == null && child is FrameworkElement)
                pai = ((FrameworkElement)child).TemplatedParent;
            return pai;
        }

        private static IEnumerable<DependencyObject> Filhos(DependencyObject elemento)
        {
            foreach (var filho in LogicalTreeHelper.GetChildren(elemento))
                if (filho is DependencyObject) yield return (DependencyObject)filho;
            if (elemento is Visual || elemento is System.Windows.Media.Media3D.Visual3D)
            {
                var total = VisualTreeHelper.GetChildrenCount(elemento);
                for (var i = 0; i < total; i++)
                    yield return VisualTreeHelper.GetChild(elemento, i);
            }
        }
    }
}
