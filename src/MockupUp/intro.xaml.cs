/*
 * Window class whose constructor only loads its XAML-defined components.
 */
using System.Windows;
using System.Windows.Controls;

namespace MockupUp
{
    public partial class Intro : Window
    {
        public Intro()
        {
            InitializeComponent();
        }
    }
}
