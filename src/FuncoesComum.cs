/*
 * Lets the user pick an image and apply it to WPF elements, either whole or split into equal
 * vertical strips across the ImageBrush fills of two or three Path shapes. It also renders a Grid
 * to an image file, and the file's extension decides the encoder. All members are static and act
 * on controls the caller passes in. salvar_file also stores the saved path and file name in the
 * two static fields, uploads that file over FTP, and then opens a share page built from the stored
 * name.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Media.Imaging;
using System.Windows;
using Microsoft.Win32;
using System.IO;
using System.Windows.Media.Effects;
using System.Threading;
using System.Net;
using System.Diagnostics;
using Path = System.Windows.Shapes.Path;

namespace WpfApp3
{
    public class FuncoesComum
    {
        /// <summary>
        /// salvar_file writes these after a successful save, and its upload and share steps read
        /// them back later in the same call.
        /// </summary>
        static string caminho_salvar, nome_arquivo;
        /// <summary>
        /// Splits the chosen image down its middle: the left half goes to estampale's brush and the
        /// right half to estampald's. Each Path's Fill must already be an ImageBrush, otherwise the
        /// cast yields null and the assignment throws.
        /// </summary>
        public static void CanecaDupla(Path estampale, Path estampald)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Select a picture";
            op.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";
            // ShowDialog returns a nullable bool, and only an explicit true continues, so
            // cancelling or closing the dialog leaves the brushes untouched.
            if (op.ShowDialog() == true)
            {
                Image image1 = new Image();
                image1.Source = new BitmapImage(new Uri(op.FileName));
                double h1 = ((BitmapSource)image1.Source).PixelHeight;
                // PixelWidth / 2 is integer division done before the value becomes a double. A
                // width of 1001 gives 500, so the left crop covers x 0–499, the right crop covers
                // x 500–999, and the last column is dropped.
                double cortar1 = ((BitmapSource)image1.Source).PixelWidth / 2;
                System.Windows.Int32Rect rect1 = new System.Windows.Int32Rect(0, 0, Convert.ToInt32(cortar1), Convert.ToInt32(h1));
                BitmapSource imagecut1 = new CroppedBitmap(image1.Source as BitmapSource, rect1);
                ImageBrush img1 = estampale.Fill as ImageBrush;
                img1.ImageSource = imagecut1;
                // The right crop starts where the left one ends and has the same width, so the
                // pair stays inside the bitmap bounds that CroppedBitmap requires.
                System.Windows.Int32Rect rect2 = new System.Windows.Int32Rect(Convert.ToInt32(cortar1), 0, Convert.ToInt32(cortar1), Convert.ToInt32(h1));
                BitmapSource imagecut2 = new CroppedBitmap(image1.Source as BitmapSource, rect2);
                ImageBrush img2 = estampald.Fill as ImageBrush;
                img2.ImageSource = imagecut2;
            }
        }
        /// <summary>
        /// Renders menu_infe2 into a bitmap sized to fundo's on-screen size and writes it to the
        /// chosen file.
        /// </summary>
        public static void SalvarProduto(Image fundo, Grid menu_infe2)
        {
            SaveFileDialog fichero = new SaveFileDialog();
            fichero.Filter = "JPeg Image|*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif";
            fichero.Title = "Save an Image File";
            fichero.ShowDialog();
            // The result of ShowDialog is not checked, but a cancelled dialog leaves FileName
            // empty, which this test catches.
            if (fichero.FileName != "")
            {
                // At 96 DPI one device-independent unit is one pixel, so the output is fundo's
                // ActualWidth by ActualHeight in pixels, truncated by the int casts.
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)fundo.ActualWidth, (int)fundo.ActualHeight, 96d, 96d, System.Windows.Media.PixelFormats.Default);
                rtb.Render(menu_infe2);

                // The encoder follows the typed extension rather than the selected filter, so a
                // name ending in .png still produces PNG output.
                BitmapEncoder pngEncoder = EncoderDoTipo(fichero.FileName);
                pngEncoder.Frames.Add(BitmapFrame.Create(rtb));

                using (var fs = System.IO.File.Create(fichero.FileName))
                {
                    pngEncoder.Save(fs);
                }
            }
        }
        /// <summary>
        /// Clears the three Image sources, renders the Grid without them and saves the result. It
        /// then reloads only fundo's packaged background, so base_ and logo stay empty afterwards.
        /// </summary>
        public static void SalvarFotoProduto(Image fundo, Image base_, Image logo, Grid menu_infe2)
        {
            // The size is captured before the sources are cleared, because an Image with a null
            // Source measures to zero on the next layout pass.
            double w1 = fundo.ActualWidth;
            double h1 = fundo.ActualHeight;
            fundo.Source = null;
            base_.Source = null;
            logo.Source = null;

            SaveFileDialog fichero = new SaveFileDialog();
            fichero.Filter = "Png Image| *.png|JPeg Image |*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif";
            fichero.Title = "Save an Image File";
            fichero.ShowDialog();
            if (fichero.FileName != "")
            {
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)w1, (int)h1, 96d, 96d, System.Windows.Media.PixelFormats.Default);
                rtb.Render(menu_infe2);

                BitmapEncoder pngEncoder = EncoderDoTipo(fichero.FileName);
                pngEncoder.Frames.Add(BitmapFrame.Create(rtb));

                using (var fs = System.IO.File.Create(fichero.FileName))
                {
                    pngEncoder.Save(fs);
                }

            }
            // This runs whether or not a file was saved, so cancelling the dialog still restores
            // fundo's background.
            BitmapImage bguri = new BitmapImage();
            bguri.BeginInit();
            bguri.UriSource = new Uri("pack://application:,,,/Fundo/fundo_cm03.png");
            bguri.EndInit();
            fundo.Source = bguri;
        }
        /// <summary>
        /// Maps the lower-cased extension to an encoder: ".JPG" gives JPEG, while ".jpeg", ".png"
        /// or no extension at all fall through to PNG.
        /// </summary>
        static BitmapEncoder EncoderDoTipo(string arquivo)
        {
            switch (System.IO.Path.GetExtension(arquivo).ToLower())
            {
                case ".jpg": return new JpegBitmapEncoder();
                case ".bmp": return new BmpBitmapEncoder();
                case ".gif": return new GifBitmapEncoder();
                default: return new PngBitmapEncoder();
            }
        }
        /// <summary>
        /// caminho must be absolute, because Uri(string) throws UriFormatException on a relative
        /// string. Setting UriSource between BeginInit and EndInit is how BitmapImage takes
        /// property-based initialization.
        /// </summary>
        public static void MudaCorObjetoUmElemento(string caminho, Image pro_camiseta)
        {
            BitmapImage bguri = new BitmapImage();
            bguri.BeginInit();
            bguri.UriSource = new Uri(caminho);
            bguri.EndInit();
            pro_camiseta.Source = bguri;
        }
        /// <summary>
        /// Opens the picker only when the status text is one of the two accepted values. Any other
        /// value, including an empty one, shows a message and returns before the dialog appears.
        /// </summary>
        public static void ColocarEstampaProduto(Path estampa)
        {
            licenca lice = new licenca();
            // The status is read from a new licenca instance created here, not from one passed in
            // by the caller.
            string status_lice = lice.tb_status.Text;
            switch (status_lice)
            {
                case "Paga":
                    break;
                case "Teste":
                    break;
                default:
                    System.Windows.Forms.MessageBox.Show("Você precisa de uma Licença de Teste, entre em contato com pelo whats(00)90000-0001", "MockupUp");
                    return;
            }
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Select a picture";
            op.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";

            if (op.ShowDialog() == true)
            {
                // The Path's Fill must already be an ImageBrush. Only its ImageSource is replaced,
                // so the brush's other settings stay as they were.
                ImageBrush img_estampa = estampa.Fill as ImageBrush;
                img_estampa.ImageSource = new BitmapImage(new Uri(op.FileName));
            }
        }
        /// <summary>
        /// Cuts the chosen image into three equal vertical strips and assigns them, in order, to
        /// the left, middle and right Paths.
        /// </summary>
        public static void CanecaTripla(Path estampale, Path estampa_mei, Path estampald)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Select a picture";
            op.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";
            if (op.ShowDialog() == true)
            {
                Image image1 = new Image();
                image1.Source = new BitmapImage(new Uri(op.FileName));
                // With a width of 900, cortar1 is 300, so the left crop starts at x 0, the middle
                // at x 300 and the right at x 600, each 300 wide. A width of 901 leaves the last
                // column unused because of integer division.
                double h1 = ((BitmapSource)image1.Source).PixelHeight;
                //estamp esq
                double cortar1 = ((BitmapSource)image1.Source).PixelWidth / 3;

                System.Windows.Int32Rect rect1 = new System.Windows.Int32Rect(0, 0, Convert.ToInt32(cortar1), Convert.ToInt32(h1));
                BitmapSource imagecut1 = new CroppedBitmap(image1.Source as BitmapSource, rect1);
                ImageBrush img1 = estampale.Fill as ImageBrush;
                img1.ImageSource = imagecut1;
                //estamp dir
                System.Windows.Int32Rect rect2 = new System.Windows.Int32Rect(Convert.ToInt32(cortar1) + Convert.ToInt32(cortar1), 0, Convert.ToInt32(cortar1), Convert.ToInt32(h1));
                // The right strip is built before the middle one, but each crop reads the same
                // source, so the order does not change the result.
                BitmapSource imagecut2 = new CroppedBitmap(image1.Source as BitmapSource, rect2);
                ImageBrush img2 = estampald.Fill as ImageBrush;
                img2.ImageSource = imagecut2;
                System.Windows.Int32Rect rect3 = new System.Windows.Int32Rect(Convert.ToInt32(cortar1), 0, Convert.ToInt32(cortar1), Convert.ToInt32(h1));
                BitmapSource imagecut3 = new CroppedBitmap(image1.Source as BitmapSource, rect3);
                ImageBrush img3 = estampa_mei.Fill as ImageBrush;
                img3.ImageSource = imagecut3;
            }
        }
        //salvar e abrir face
        public static void salvar_file(Image fundo, Grid menu_infe2)
        {
            // Saves the Grid render, records its path and name, uploads the file over FTP and
            // opens a share page. Cancelling the dialog returns before any upload.
            SaveFileDialog fichero = new SaveFileDialog();
            fichero.Filter = "JPeg Image|*.jpg|Bitmap Image|*.bmp|Gif Image|*.gif";
            fichero.Title = "Save an Image File";
            fichero.ShowDialog();
            if (fichero.FileName != "")
            {
                // The pixel size still comes from fundo's Actual size; the 300 DPI value only
                // changes the scale at which the visual is drawn into those pixels.
                RenderTargetBitmap rtb = new RenderTargetBitmap((int)fundo.ActualWidth, (int)fundo.ActualHeight, 300d, 300d, System.Windows.Media.PixelFormats.Default);
                rtb.Render(menu_infe2);

                BitmapEncoder pngEncoder = EncoderDoTipo(fichero.FileName);
                pngEncoder.Frames.Add(BitmapFrame.Create(rtb));

                // Stored just before the file is written, so the upload below opens the file
                // created at this same path.
                caminho_salvar = fichero.FileName;
                nome_arquivo = fichero.SafeFileName;

                using (var fs = System.IO.File.Create(fichero.FileName))
                {
                    pngEncoder.Save(fs);
                }
            }
            else
            {
                return;
            }
            //face
            try
            {
                string ftpServerIP = "ftp.share.example/public_html/share";
                string ftpUserName = "<ftp-user>";
                string ftpPassword = "<ftp-password>";

                //cria um obj do tipo FileInfo
                FileInfo objFile = new FileInfo(caminho_salvar);

                //cria um obj do tipo FTPWebRequest
                FtpWebRequest objFTPRequest;

                // The remote file takes the local file's name, and the share address later appends
                // nome_arquivo, which is that same name.
                objFTPRequest = (FtpWebRequest)FtpWebRequest.Create(new Uri("ftp://" + ftpServerIP + "/" + objFile.Name));
                //aborda as credenciais
                objFTPRequest.Credentials = new NetworkCredential(ftpUserName, ftpPassword);
                //nao mantem a conexão aberta
                objFTPRequest.KeepAlive = false;
                //diz que ano deseja o que quer fazer no caso "STOR" para colocar um arquivo no local especificado
                objFTPRequest.Method = "STOR";
                //Diz sobre qual o tipo de arquivo
                objFTPRequest.UseBinary = true;
                //Pega a lendgth do arquivo
                objFTPRequest.ContentLength = objFile.Length;
                //cria o buffer e o streamente para a nossa transmissão
                int intBufferLength = 2048;
                // Copies the file in 2048-byte chunks. Read returns 0 only at end of file, which
                // ends the loop, and each Write sends only the count actually read.
                byte[] objBuffer = new byte[intBufferLength];
                int intContentLength;
                using (FileStream objFileStream = objFile.OpenRead())
                using (Stream objStream = objFTPRequest.GetRequestStream())
                {
                    intContentLength = objFileStream.Read(objBuffer, 0, intBufferLength);

                    while (intContentLength != 0)
                    {
                        objStream.Write(objBuffer, 0, intContentLength);
                        intContentLength = objFileStream.Read(objBuffer, 0, intBufferLength);
                    }
                    objStream.Close();
                    objFileStream.Close();
                }

                // Blocks the calling thread for four seconds after the upload, and on the UI
                // thread the window stops responding for that time.
                Thread.Sleep(4000);



            }
            catch (Exception ex)
            {
                // A failure in connecting, authenticating or transferring shows its message and
                // returns, so the share page opens only after an upload that raised no exception.
                System.Windows.Forms.MessageBox.Show(ex.Message, "Erro de Upload");
                return;

            }
            // Hands the share address, built from the nome_arquivo stored earlier in this call, to
            // Process.Start.
            Process.Start("https://www.facebook.com/sharer.php?u=http://www.share.example/share/" + nome_arquivo );
        }
        /// <summary>
        /// Replaces the Image's whole source with the chosen file, and cancelling leaves it
        /// unchanged.
        /// </summary>
        public static void MudarImagem(Image estampa)
        {
            OpenFileDialog op = new OpenFileDialog();
            op.Title = "Select a picture";
            op.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";

            if (op.ShowDialog() == true)
            {
                estampa.Source = new BitmapImage(new Uri(op.FileName));
            }
        }
    }
}
