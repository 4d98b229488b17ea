/*
 * Lays out the visible PrincipalButton entries of Principal in five columns of at most three
 * buttons each, and puts each button's SubMenu entries into the sub panel of the column it landed
 * in. The layout is rebuilt on every Loaded event. Each button also gets a click handler that
 * collapses the sub buttons of all the other buttons.
 */
using Xceed.Wpf.Toolkit;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace Titanium.Controles
{
    /// <summary>
    /// Interaction logic for Panorama.xaml
    /// </summary>
    public partial class Panorama : System.Windows.Controls.StackPanel
    {
        private List<PrincipalButton> _principal;
        public List<PrincipalButton> Principal
        {
            get => _principal;
            set => _principal = value;
        }

        public Panorama()
        {
            Principal = new List<PrincipalButton>();
            InitializeComponent();
        }

        private void StackPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Principal can be set to null through its setter; in that case the panels keep
            // whatever they already hold.
            if (Principal == null) return;
            // A WPF element can have only one parent panel, so every column is emptied first;
            // otherwise re-adding the same buttons on a later Loaded would fail.
            col1SubStackPanel.Children.Clear();
            col2SubStackPanel.Children.Clear();
            col3SubStackPanel.Children.Clear();
            col4SubStackPanel.Children.Clear();
            col5SubStackPanel.Children.Clear();

            col1StackPanel.Children.Clear();
            col2StackPanel.Children.Clear();
            col3StackPanel.Children.Clear();
            col4StackPanel.Children.Clear();
            col5StackPanel.Children.Clear();

            foreach (PrincipalButton p in Principal)
            {
                // Hidden buttons take no slot, so the visible ones pack together. With A visible,
                // B collapsed and C, D, E visible, column 1 gets A, C and D, and column 2 gets E.
                // A sixteenth visible button fits no column and is not shown.
                if (p.Visibility != Visibility.Visible) continue;
                if (col1StackPanel.Children.Count < 3) col1StackPanel.Children.Add(p);
                else if (col2StackPanel.Children.Count < 3) col2StackPanel.Children.Add(p);
                else if (col3StackPanel.Children.Count < 3) col3StackPanel.Children.Add(p);
                else if (col4StackPanel.Children.Count < 3) col4StackPanel.Children.Add(p);
                else if (col5StackPanel.Children.Count < 3) col5StackPanel.Children.Add(p);

                // Whichever column now contains p decides which sub panel receives its sub
                // buttons.
                if (col1StackPanel.Children.Contains(p))
                {
                    foreach (PrincipalSubButton sub in p.SubMenu)
                    {
                        PrincipalSubButton butao = sub;
                        col1SubStackPanel.Children.Add(butao);
                    }
                }
                else if (col2StackPanel.Children.Contains(p))
                {
                    foreach (PrincipalSubButton sub in p.SubMenu)
                    {
                        PrincipalSubButton butao = sub;
                        col2SubStackPanel.Children.Add(butao);
                    }
                }
                else if (col3StackPanel.Children.Contains(p))
                {
                    foreach (PrincipalSubButton sub in p.SubMenu)
                    {
                        PrincipalSubButton butao = sub;
                        col3SubStackPanel.Children.Add(butao);
                    }
                }
                else if (col4StackPanel.Children.Contains(p))
                {
                    foreach (PrincipalSubButton sub in p.SubMenu)
                    {
                        PrincipalSubButton butao = sub;
                        col4SubStackPanel.Children.Add(butao);
                    }
                }
                else if (col5StackPanel.Children.Contains(p))
                {
                    foreach (PrincipalSubButton sub in p.SubMenu)
                    {
                        PrincipalSubButton butao = sub;
                        col5SubStackPanel.Children.Add(butao);
                    }
                }

                // The sender o is the clicked button. Every other button's sub buttons are
                // collapsed, and the clicked button's own sub buttons are left as they are.
                p.Click += (o, args) =>
                {
                    foreach (PrincipalButton outro in Principal.Where(b => b != o as PrincipalButton))
                    {
                        foreach (PrincipalSubButton sub in outro.SubMenu)
                        {
                            sub.Visibility = System.Windows.Visibility.Collapsed;
                        }
                    }
                };
            }
        }
    }
}
