/*
 * Runs the same editor pattern for another product view. The color buttons choose a pack URI and
 * pass it with the produto element to FuncoesComum.MudaCorObjetoUmElemento. The background and
 * base layers are loaded from files by name, and saving and export go through FuncoesComum with
 * the tela element. The logo drag shares its capture fields across the press, move and release
 * handlers, and each move shifts the logo by the mouse change since the last event.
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
    /// Interaction logic for UserBody.xaml
    /// </summary>
    public partial class UserBody : UserControl
    {
        /// <summary>
        /// Set on left press and cleared on release; while it is false, mouse moves leave the logo
        /// where it is.
        /// </summary>
        bool captured = false;
        /// <summary>
        /// These hold the logo position and the last mouse position on canvas1; both advance on
        /// each move, so the same change is never applied twice.
        /// </summary>
        double x_shape;
        double x_canvas;
        double y_shape;
        double y_canvas;
        UIElement source = null;
        public UserBody()
        {
            InitializeComponent();
        }

        private void btn_sombra1_Click(object sender, RoutedEventArgs e)
        {
            // usar em caminho relativo
            string nomeCor = @"pack://application:,,,/body/branco.png";
            // The color buttons differ only in this URI string; loading it and applying it to
            // produto is left to the shared helper.
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_sombra2_Click(object sender, RoutedEventArgs e)
        {
            string nomeCor = @"pack://application:,,,/body/cinza.png";
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_sombra3_Click(object sender, RoutedEventArgs e)
        {
            string nomeCor = @"pack://application:,,,/body/azul.png";
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_sombra4_Click(object sender, RoutedEventArgs e)
        {
            // image url configuration
            string nomeCor = @"pack://application:,,,/body/amarelo.png";
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_sombra5_Click(object sender, RoutedEventArgs e)
        {
            string nomeCor = @"pack://application:,,,/body/rosa.png";
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_sombra6_Click(object sender, RoutedEventArgs e)
        {
            string nomeCor = @"pack://application:,,,/body/verde.png";
            FuncoesComum.MudaCorObjetoUmElemento(nomeCor, produto);
        }

        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            // Clears the base layer only; the produto image chosen by the color buttons is kept.
            basep.Source = null;
        }

        private void est_camiseta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        public void AlterarFundo(string nomeImagem)
        {
            // Builds an absolute path from the fixed Temp directory plus the given file name:
            // logo2.png becomes C:\Windows\Temp\logo2.png.
            fundo.Source = new BitmapImage(new Uri(@"C:\Windows\Temp\" + nomeImagem));

        }
        public void AlterarBase(string nomeImagem)
        {
            basep.Source = new BitmapImage(new Uri(@"C:\Windows\Temp\" + nomeImagem));
        }

        private void bnc_sav_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarProduto(fundo, tela);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            // Here base comes before logo in the arguments, with tela last.
            FuncoesComum.SalvarFotoProduto(fundo, basep, logo, tela);
        }

        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

        private void logo_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            source = (UIElement)sender;
            // Capture routes later move and release events to the logo even outside its bounds, so
            // a quick drag keeps following the pointer.
            Mouse.Capture(source);
            captured = true;
            // These are the starting values for the drag; Left and Top must be set on the logo, or
            // they read as NaN and every computed position becomes NaN.
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;
            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Ends the drag and returns mouse input to normal hit testing.
            Mouse.Capture(null);
            captured = false;
        }

        private void logo_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (captured)
            {
                double x_mouse = e.GetPosition(canvas1).X;
                double y_mouse = e.GetPosition(canvas1).Y;
                // Example: with x_shape 10, x_canvas 40 and the mouse at 25, Left becomes -5 and
                // x_canvas becomes 25; y follows the same rule.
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
