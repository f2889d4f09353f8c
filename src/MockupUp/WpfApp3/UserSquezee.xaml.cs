/*
 * Hosts a product mockup editor: six buttons swap the product picture for one of six packaged PNG
 * images, and the others hand the background, base, logo or print to FuncoesComum helpers to apply
 * a print, change the logo, save or export. The logo can be dragged around canvas1 with the mouse.
 * That drag runs through the logo's down, move and up handlers in that order, which share the
 * capture flag and position fields.
 */
using Microsoft.Win32;
using System;
using System.Security.Cryptography.X509Certificates;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using System.Windows.Interop;



namespace WpfApp3
{
    /// <summary>
    /// Lógica interna para UserSquezee.xaml
    /// </summary>
    public partial class UserSquezee : UserControl
    {
        /// <summary>
        /// Drag state: captured gates the move handler, x_shape/y_shape hold the dragged element's
        /// current Canvas.Left/Top, and x_canvas/y_canvas hold the last pointer position relative
        /// to canvas1.
        /// </summary>
        bool captured = false;
        double x_shape;
        double x_canvas;
        double y_shape;
        double y_canvas;
        UIElement source = null;

        public UserSquezee()
        {
            InitializeComponent();
        }
       

        private void btn_sombra1_Click(object sender, RoutedEventArgs e)
        {
            // UriSource is set between BeginInit and EndInit so the image loads with it; the pack
            // URI resolves to an image built into the application, not a file on disk.
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/amarelo.png");
            bm.EndInit();
            produto.Source = bm;
        }

        private void btn_sombra2_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/azul.png");
            bm.EndInit();
            produto.Source = bm;
        }

        private void btn_sombra3_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/branco.png");
            bm.EndInit();
            produto.Source = bm;
        }

        private void btn_sombra4_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/prata.png");
            bm.EndInit();
            produto.Source = bm;
        }

        private void btn_sombra5_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/verde.png");
            bm.EndInit();
            produto.Source = bm;
        }
        private void btn_sombra6_Click(object sender, RoutedEventArgs e)
        {
            BitmapImage bm = new BitmapImage();

            bm.BeginInit();
            bm.UriSource = new Uri(@"pack://application:,,,/squeeze/vermelho.png");
            bm.EndInit();
            produto.Source = bm;
        }

        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            // Removes the base image; AlterarBase is what sets it again.
            basep.Source = null;
        }
        private void est_camiseta_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }
        public void AlterarFundo(string nomeImagem)
        {
            // The name is appended straight to the Windows temp folder path, so it must be a bare
            // file name, extension included, of an image already in that folder.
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
            // Copies the brush just applied to estampa, so estampa2 shows the same print.
            estampa2.Fill= estampa.Fill;
        }

       
        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarFotoProduto(fundo, logo, basep, menu_infe2);
        }

        private void menu_infe2_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {

        }

        private void menu_infe2_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void menu_infe2_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {

        }

        private void logo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The element needs Canvas.Left and Canvas.Top set explicitly, because both are read
            // here as the drag's starting offset.
            source = sender as UIElement;
            // Capturing the mouse keeps move and up events coming to this element even when the
            // pointer leaves it during a fast drag.
            Mouse.Capture(source);
            captured = true;
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;

            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // Releases capture and clears the flag, so later moves no longer shift the element.
            Mouse.Capture(null);
            captured = false;
        }

        private void logo_MouseMove(object sender, MouseEventArgs e)
        {
            if (captured)
            {
                double x_after = e.GetPosition(canvas1).X;
                double y_after = e.GetPosition(canvas1).Y;
                // Adds only the pointer's movement since the last event. For example, with the
                // element at 100 and the pointer going from 40 to 55, the left becomes 115, and 55
                // is stored as the base for the next event.
                x_shape = x_shape + (x_after - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = x_after;
                y_shape = y_shape + (y_after - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = y_after;
            }
        }

        private void btn_face_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.salvar_file(fundo, menu_infe2);
        }

        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

       

        private void btn_sombra4_Click_(object sender, RoutedEventArgs e)
        {

        }
    }
}
