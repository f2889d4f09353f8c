/*
 * Builds a product mockup on a canvas. Shade buttons swap the product image and show it, size
 * buttons resize the print, and other buttons pass the canvas images to FuncoesComum to load,
 * place or save pictures. AlterarFundo and AlterarBase load the background and shadow images from
 * a fixed folder by file name. The logo and the print can both be dragged with the left mouse
 * button. Their handlers share one set of position fields and one source element, so a press must
 * set them before a move can use them.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;

namespace WpfApp3
{
    /// <summary>
    /// Lógica interna para UserCamiseta.xaml
    /// </summary>
    public partial class UserCamiseta : UserControl
    {
        public UserCamiseta()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Every shade button does the same two steps with a different pack URI: make produto
        /// visible again (btn_logo1 hides it), then pass the URI and the element to
        /// FuncoesComum.MudaCorObjetoUmElemento. This button uses camiseta07.
        /// </summary>
        private void btn_sombra1x_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta07.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra1_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta01.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra2_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta02.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra3_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta03.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra4_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta04.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra5_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta05.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        private void btn_sombra6_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Visible;

            string nomeProduto =
                "pack://application:,,,/Camiseta/camiseta06.png";

            FuncoesComum.MudaCorObjetoUmElemento(nomeProduto, produto);
        }

        /// <summary>
        /// Only the shadow image set by AlterarBase is cleared; produto, fundo and the print keep
        /// their content.
        /// </summary>
        private void btn_limp_Click(object sender, RoutedEventArgs e)
        {
            basep.Source = null;
        }

        /// <summary>
        /// Fixed print size preset: 120 wide by 180 high.
        /// </summary>
        private void btn_a4_Click(object sender, RoutedEventArgs e)
        {
            estampa.Height = 180;
            estampa.Width = 120;
        }

        /// <summary>
        /// Larger fixed preset: 155.191 wide by 221.766 high.
        /// </summary>
        private void btn_a3_Click(object sender, RoutedEventArgs e)
        {
            estampa.Height = 221.766;
            estampa.Width = 155.191;
        }

        #region variaveis da imagem de fundo(Tela)

        /// <summary>
        /// Processo para alteração do Fundo
        /// </summary>
        public void AlterarFundo(string nomeImagem)
        {
            // Alterar a source da minha imagem

            fundo.Source = new BitmapImage(new Uri("C:\\Windows\\Temp\\" + nomeImagem));
        }

        #endregion

        #region variaveis da imagem sombra(Base)
        /// <summary>
        /// The name is appended to the fixed folder path to form an absolute file URI, so "a.png"
        /// becomes C:\Windows\Temp\a.png.
        /// </summary>
        public void AlterarBase(string nomeImagem)
        {
            // Alterar a source da minha imagem
            basep.Source = new BitmapImage(new Uri("C:\\Windows\\Temp\\" + nomeImagem));
        }

        #endregion


        /// <summary>
        /// Hands the background image and the canvas to the shared helper.
        /// </summary>
        private void bnc_sav_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarProduto(fundo, tela);
        }

        private void btn_image_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.ColocarEstampaProduto(estampa);
        }

        /// <summary>
        /// Passes the background, shadow, logo and canvas together, so the helper can use every
        /// layer.
        /// </summary>
        private void exp_camiseta_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.SalvarFotoProduto(fundo, basep, logo, tela);
        }
        private void btn_logo_Click(object sender, RoutedEventArgs e)
        {
            FuncoesComum.MudarImagem(logo);
        }

        #region Movimentos da logo

        /// <summary>
        /// Shared drag state. captured marks an active drag, source is the element being moved,
        /// x_shape/y_shape are its Canvas position, and x_canvas/y_canvas are the last pointer
        /// position in canvas1.
        /// </summary>
        bool captured = false;
        double x_shape;
        double x_canvas;
        double y_shape;
        double y_canvas;
        private System.Windows.UIElement source = null;

        private void logo_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            source = ((UIElement)sender);
            // Capturing the mouse keeps move and up events going to this element even when the
            // pointer outruns it.
            source.CaptureMouse();
            captured = true;
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;
            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void logo_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Releases capture globally rather than through source, then stops further moves.
            System.Windows.Input.Mouse.Capture(null);
            captured = false;
        }


        private void logo_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (captured)
            {
                double mouse_x = e.GetPosition(canvas1).X;
                double mouse_y = e.GetPosition(canvas1).Y;

                // The element moves by the pointer's change since the last event, and that pointer
                // position is stored for the next one. For example, with the element at 50, a
                // pointer move from 100 to 110 puts it at 60 and sets x_canvas to 110, so the grab
                // offset stays constant.
                x_shape += (mouse_x - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = mouse_x;


                y_shape += (mouse_y - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = mouse_y;
            }
        }
        #endregion
        #region Opções de Remoção de logo
        /// <summary>
        /// Hidden keeps the product's layout space. Any shade button makes it visible again.
        /// </summary>
        private void btn_logo1_Click(object sender, RoutedEventArgs e)
        {
            produto.Visibility = Visibility.Hidden;
        }
        #endregion

        #region Movimentos da estampa

        /// <summary>
        /// Same steps as the logo press. Because source and captured are shared, the element
        /// pressed last is the one that moves.
        /// </summary>
        private void estampa_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            source = ((UIElement)sender);
            source.CaptureMouse();
            captured = true;
            x_shape = Canvas.GetLeft(source);
            x_canvas = e.GetPosition(canvas1).X;
            y_shape = Canvas.GetTop(source);
            y_canvas = e.GetPosition(canvas1).Y;
        }

        private void estampa_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.Input.Mouse.Capture(null);
            captured = false;
        }


        /// <summary>
        /// Same delta arithmetic as logo_MouseMove, applied to whatever element source currently
        /// holds.
        /// </summary>
        private void estampa_MouseMove(object sender, System.Windows.Input.MouseEventArgs e)
        {
            if (captured)
            {
                double mouse_x = e.GetPosition(canvas1).X;
                double mouse_y = e.GetPosition(canvas1).Y;

                x_shape += (mouse_x - x_canvas);
                Canvas.SetLeft(source, x_shape);
                x_canvas = mouse_x;


                y_shape += (mouse_y - y_canvas);
                Canvas.SetTop(source, y_shape);
                y_canvas = mouse_y;
            }
        }
        #endregion
    }
}
