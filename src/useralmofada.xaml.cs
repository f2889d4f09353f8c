/*
 * Drives an editor view where image layers are changed by buttons and a logo can be dragged with
 * the mouse. The shadow buttons replace the bitmap in almo_sombra. The background and base layers
 * are loaded from files by name. Placing a print, swapping the logo, saving and exporting are
 * passed to FuncoesComum along with the elements each one needs. The three logo mouse handlers
 * share the capture fields, so a drag always runs as a press, any number of moves, then a release.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for UserAlmofada.xaml
    /// </summary>
    public partial class UserAlmofada : UserControl
    {
        /// <summary>
        /// True only between a left press and the release on the logo; while it is false, MouseMove
        /// ignores the pointer.
        /// </summary>
        bool captured = false;
        /// <summary>
        /// These hold the logo's last Left and Top and the last mouse position in canvas1
        /// coordinates; each move adds the mouse change to the first pair and then replaces the
        /// second.
        /// </summary>
        double x_shape;
        double x_canvas;
        double y_shape;
        double y_canvas;
        /// <summary>
        /// The element being dragged, taken from the event sender on press so the move handler
        /// positions that same element.
        /// </summary>
        UIElement source = null;
        public UserAlmofada()
        {
            InitializeComponent();
        }

        private void btn_sombra1_Click(object sender, RoutedEventArgs e)
        {
            // usar em caminho relativo
            BitmapImage bi3 = new BitmapImage();
            // BeginInit and EndInit wrap the UriSource assignment so the image loads once, after
            // the URI is set; the application pack URI resolves the path against the application's
            // own files rather than the disk.
            bi3.BeginInit();
            bi3.UriSource = new Uri("pack://application:,,,/almofadas/sombra01.png");
            bi3.EndInit();

            almo_sombra.Source = bi3;
        }

        private void btn_sombra2_Click(object sender, RoutedEventArgs e)
        {
            // image url configuration
            BitmapImage bi3 = new BitmapImage();
            bi3.BeginInit();
            bi3.UriSource = new Uri("pack://application:,,,/almofadas/sombra02.png");
            bi3.EndInit();

            almo_sombra.Source = bi3;

        }

        private void btn_sombra3_Click(object sender, RoutedEventArgs e)
        {
            // image url configuration
            BitmapImage bi3 = new BitmapImage();
            bi3.BeginInit();
            bi3.UriSource = new Uri("pack://application:,,,/almofadas/sombra03.png");
            bi3.EndInit();

            almo_sombra.Source = bi3;

        }

        private void btn_sombra4_Click(object sender, RoutedEventArgs e)
        {
            // image url configuration
            BitmapImage bi3 = new BitmapImage();
            bi3.BeginInit();
            bi3.UriSource = new Uri("pack://application:,,,/almofadas/sombra04.png");
            bi3.EndInit();

            almo_sombra.Source = bi3;

        }

        private void btn_sombra5_Click(object sender, RoutedEventArgs e)
        {
            // image url configuration
            BitmapImage bi3 = new BitmapImage();
            bi3.BeginInit();
            // Unlike the other shadow buttons, this one loads almofada_bra.png into the same
            // shadow layer.
            bi3.UriSource = new Uri("pack://application:,,,/almofadas/almofada_bra.png");
            bi3.EndInit();

            almo_sombra.Source = bi3;
        }

        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            // Clears only the base layer; the shadow image chosen by the buttons above stays.
            basep.Source = null;
        }

        private void est_camiseta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        public void AlterarFundo(string nomeImagem)
        {
            // The name is appended to a fixed Temp directory to form an absolute file URI, so it
            // must be a bare file name: fundo.png gives C:\Windows\Temp\fundo.png.
            fundo.Source = new BitmapImage(new Uri(@"C:\Windows\Temp\" + nomeImagem));

        }
        public void AlterarBase(string nomeImagem)
        {
            basep.Source = new BitmapImage(new Uri(@"C:\Windows\Temp\" + nomeImagem));
        }

        private void bnc_sav_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarProduto(fundo, menu_infe2);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            // Passes background, logo and base in that order, together with menu_infe2, to the
            // shared export routine.
            FuncoesComum.SalvarFotoProduto(fundo, logo, basep, menu_infe2);
        }

        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

        private void logo_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            source = (UIElement)sender;
            // Capturing the mouse keeps move and release events coming to the logo even when a
            // fast drag leaves its bounds, so the drag does not stall and the release still clears
            // captured.
            Mouse.Capture(source);
            captured = true;
            // Canvas.GetLeft and GetTop return NaN when the attached values were never set, and
            // NaN would spread through every later sum, so the logo needs explicit Canvas.Left and
            // Canvas.Top.
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;
            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Releasing capture returns mouse input to other elements; resetting captured stops
            // later moves over the logo from dragging it.
            Mouse.Capture(null);
            captured = false;
        }

        private void logo_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (captured)
            {
                double x_mouse = e.GetPosition(canvas1).X;
                double y_mouse = e.GetPosition(canvas1).Y;
                // The logo moves by the change since the previous event, not since the press: with
                // x_shape 50, x_canvas 100 and the mouse now at 130, Left becomes 80 and x_canvas
                // becomes 130, so the next move is measured from 130.
                x_shape = x_shape + (x_mouse - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = x_mouse;
                y_shape = y_shape + (y_mouse - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = y_mouse;
            }
        }
    }
}
