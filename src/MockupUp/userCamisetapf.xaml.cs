/*
 * A WPF user control for a shirt mockup. Seven shading buttons each pass a fixed embedded shirt
 * image to FuncoesComum.MudaCorObjetoUmElemento, together with either produto or produtof
 * depending on RadioPai. Other buttons resize the estampa print, clear the base image, place a
 * print, or hand fundo, basep, logo and tela to FuncoesComum for saving and exporting.
 * AlterarFundo and AlterarBase load images by file name from the Windows temp folder. The logo is
 * dragged across canvas1 by three mouse handlers that share the capture fields: mouse-down starts
 * a drag, each move shifts the logo by the pointer's change, and mouse-up ends the drag.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for UserCamisetapf.xaml
    /// </summary>
    public partial class UserCamisetapf : UserControl
    {
        /// <summary>
        /// True only between a left-button down and up on the logo, so MouseMove ignores pointer
        /// motion outside a drag.
        /// </summary>
        bool captured = false;
        /// <summary>
        /// The shape values track the dragged element's Canvas.Left/Top, and the canvas values hold
        /// the last pointer position in canvas1, so each move applies only the change since the
        /// previous event.
        /// </summary>
        double x_shape, x_canvas;
        double y_shape, y_canvas;
        UIElement source = null;
        public UserCamisetapf()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The shading handlers differ only in the image number; this x variant uses image 07.
        /// </summary>
        private void btn_sombra1x_Click(object sender, RoutedEventArgs e)
        {
            // IsChecked is bool?, so both false and null (indeterminate) take the else branch and
            // target produtof.
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta07.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta07.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra1_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta01.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta01.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra2_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta02.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta02.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra3_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta03.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta03.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra4_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta04.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta04.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra5_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta05.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta05.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        private void btn_sombra6_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta06.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produto);
            }
            else
            {
                string caminho = "pack://application:,,,/Camiseta/camiseta06.png";
                FuncoesComum.MudaCorObjetoUmElemento(caminho, produtof);
            }
        }

        /// <summary>
        /// Only basep is cleared; fundo, logo and the prints keep their images.
        /// </summary>
        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            basep.Source = null;
        }

        /// <summary>
        /// Unlike btn_image_Click, this ignores RadioPai and always resizes estampa, never
        /// estampaf.
        /// </summary>
        private void btn_a4_Click(object sender, RoutedEventArgs e)
        {
            estampa.Height = 180;
            estampa.Width = 120;

        }

        private void btn_a3_Click(object sender, RoutedEventArgs e)
        {
            // Overwrites whatever size was set before, including the A4 values.
            estampa.Height = 221.766;
            estampa.Width = 155.191;
        }

        /// <summary>
        /// Clicking the print area triggers the same placement as btn_image_Click, but only for
        /// estampa.
        /// </summary>
        private void est_camiseta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        public void AlterarFundo(string nomeImagem)
        {
            // The name is appended unchanged to the temp folder path, so "a.png" loads
            // C:\Windows\Temp\a.png; the name must be a bare file name.
            fundo.Source = new BitmapImage(new System.Uri("C:\\Windows\\Temp\\" + nomeImagem));

        }

        public void AlterarBase(string nomeImagem)
        {
            basep.Source = new BitmapImage(new System.Uri("C:\\Windows\\Temp\\" + nomeImagem));
        }

        private void bnc_sav_Click(object sender, RoutedEventArgs e)
        {

            // Saving passes only fundo and tela, while exporting also passes basep and logo.
            FuncoesComum.SalvarProduto(fundo, tela);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            if (RadioPai.IsChecked == true)
            {
                FuncoesComum.ColocarEstampaProduto(estampa);
            }
            else
            {
                FuncoesComum.ColocarEstampaProduto(estampaf);
            }
        }

        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarFotoProduto(fundo, basep, logo, tela);
        }

        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

        private void logo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The handler moves sender rather than e.Source, so it must be attached to the element
            // that should move.
            source = sender as UIElement;
            // Capture keeps MouseMove and MouseLeftButtonUp going to this element even when a fast
            // drag leaves its bounds.
            Mouse.Capture(source);
            captured = true;

            // Canvas.GetLeft and GetTop return NaN when the value was never set, and NaN would
            // carry into every later position, so the logo needs explicit Canvas.Left and
            // Canvas.Top.
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;

            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // This is the only place a drag ends; the release also lets other elements receive
            // mouse input again.
            Mouse.Capture(null);
            captured = false;
        }

        private void logo_MouseMove(object sender, MouseEventArgs e)
        {
            if (captured)
            {
                double mouse = e.GetPosition(canvas1).X;
                double mouse2 = e.GetPosition(canvas1).Y;

                // Example: Left 50, last pointer X 100, now 130, so Left becomes 80 and x_canvas
                // becomes 130, ready for the next delta.
                x_shape = x_shape + (mouse - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = mouse;

                // The Y axis follows the same delta step, independent of X.
                y_shape = y_shape + (mouse2 - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = mouse2;
            }
        }
    }
}
