/*
 * A user control for a triple mug mockup. Its buttons swap the image of caneca1, clear
 * base_caneca, or pass its image elements to FuncoesComum helpers for saving, exporting and
 * loading the logo and print images. AlterarFundo and AlterarBase let callers set the background
 * and base images by file name. The logo is dragged on canvas1 by three mouse handlers that share
 * the captured flag, the source element and the last known coordinates. A press sets that state,
 * moves shift the element, and a release ends the drag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for userCanecaTripla.xaml
    /// </summary>
    public partial class UserCanecaTripla : UserControl
    {
        /// <summary>
        /// Set by a left press and cleared on release, so moves are ignored while it is false.
        /// </summary>
        bool captured = false;
        /// <summary>
        /// x_shape is the element's current Canvas.Left and x_canvas is the pointer X at the last
        /// press or move, so each move applies only the change since then.
        /// </summary>
        double x_shape, x_canvas;
        double y_shape, y_canvas;
        UIElement source = null;
        public UserCanecaTripla()
        {
            InitializeComponent();
        }

        private void btn_cor1_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudaCorObjetoUmElemento("pack://application:,,,/Caneca/cane_bra_le.png", caneca1);
        }

        private void btn_cor2_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudaCorObjetoUmElemento("pack://application:,,,/Caneca/cane_ama_le.png", caneca1);
        }

        private void btn_cor3_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudaCorObjetoUmElemento("pack://application:,,,/Caneca/cane_azu_le.png", caneca1);
        }

        private void btn_cor4_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudaCorObjetoUmElemento("pack://application:,,,/Caneca/cane_ver_le.png", caneca1);
        }

        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            base_caneca.Source = null;
        }

        public void AlterarFundo(string nomeImagem)
        {
            // The name is appended to a fixed folder path, so the image is loaded from disk rather
            // than from the application's resources.
            fundo.Source = new BitmapImage(new System.Uri("C:\\Windows\\Temp\\" + nomeImagem));
        }

        public void AlterarBase(string nomeImagem)
        {
            base_caneca.Source = new BitmapImage(new System.Uri("C:\\Windows\\Temp\\" + nomeImagem));
        }

        private void bnc_sav_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarProduto(fundo, menu_infe2);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.CanecaTripla(estampale, estampa_mei, estampald);
        }

        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarFotoProduto(fundo, base_caneca, logo, menu_infe2);
        }

        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

        private void logo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            source = sender as UIElement;
            // Capturing keeps MouseMove and MouseLeftButtonUp coming to this element even when a
            // fast drag takes the pointer outside it.
            Mouse.Capture(source);
            captured = true;

            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;

            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            Mouse.Capture(null);
            captured = false;
        }

        private void logo_MouseMove(object sender, MouseEventArgs e)
        {
            if (captured)
            {
                double mouse = e.GetPosition(canvas1).X;
                double mouse2 = e.GetPosition(canvas1).Y;

                // For example, Left 50 with a last pointer X of 100 and the pointer now at 130
                // gives Left 80, and 130 becomes the new reference.
                x_shape = x_shape + (mouse - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = mouse;

                y_shape = y_shape + (mouse2 - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = mouse2;
            }
        }
    }
}
