/*
 * Drives a product-mockup window in which buttons choose which of eight product panels is visible,
 * and "fundo" (background) and base images are handed by file name to the user controls inside
 * those panels. Images come from two embedded gallery browsers, picked by button or double-click,
 * or from local files. Gallery picks read a URL from the page element with id "src" and download
 * it with the shared WebClient into the Windows Temp folder unless it is already there. The
 * completion handler then applies the image, using the fields nome, caminho2 and baixando_base to
 * carry state across the asynchronous download. A separate pair of methods derives a key from the
 * volume serial number and looks it up in a remote XML list.
 */
using Microsoft.Win32;
using mshtml;
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Net;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media.Animation;
using System.Windows.Navigation;
using System.Xml.Linq;

namespace WpfApp3
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Win32 volume query; senha uses only the serial number output, and a return value of zero
        /// means the call failed.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);
        /// <summary>
        /// One WebClient serves both base and background downloads, so only one download can run at
        /// a time; its completion handler is attached once in the constructor.
        /// </summary>
        WebClient wc = new WebClient();

        mshtml.HTMLDocument doc;
        mshtml.HTMLDocumentEvents2_Event iEvent;

        /// <summary>
        /// Set by webbronser_fundos_LoadCompleted_1; holds the background gallery document and its
        /// event interface, through which double-clicks reach pegar_fundo.
        /// </summary>
        mshtml.HTMLDocument doc1;
        mshtml.HTMLDocumentEvents2_Event iEvent1;


        /// <summary>
        /// Set by webbronser_base_LoadCompleted; holds the base gallery document and its event
        /// interface, through which double-clicks reach pegar_base.
        /// </summary>
        mshtml.HTMLDocument doc2;
        mshtml.HTMLDocumentEvents2_Event iEvent2;
        /// <summary>
        /// Receives the Status attribute of the license entry that libera matched.
        /// </summary>
        public string senhaX;


        /// <summary>
        /// Volume serial multiplied by 5.254, computed in senha.
        /// </summary>
        double x2;
     

        /// <summary>
        /// Key built by senha and compared by libera with each entry's Licenca attribute, so senha
        /// must run before libera.
        /// </summary>
        string x4;
        
        /// <summary>
        /// Hides the helper text boxes whose text btn_artes_Click uses as HTML fragments, and
        /// starts with the Caneca panel shown.
        /// </summary>
        public MainWindow()
        {

            InitializeComponent();
            wc.DownloadFileCompleted += wc_DownloadFileCompleted;
            TextBox1.Visibility = Visibility.Hidden;
            TextBox1_Copy.Visibility = Visibility.Hidden;
            textbox1.Visibility = Visibility.Hidden;
            textbox2.Visibility = Visibility.Hidden;
            text_html.Visibility = Visibility.Hidden;

            Caneca.Visibility = Visibility.Visible;
        Camiseta.Visibility = Visibility.Hidden;
        Body.Visibility = Visibility.Hidden;
        CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
        }
    
        /// <summary>
        /// Attached to the base gallery document on each load, so double-clicking an image there
        /// does the same as the base button.
        /// </summary>
        private bool OnBrowserEvent2_ondblclick(IHTMLEventObj pEvtObj)
        {
            pegar_base();
            return false;
        }

       
        /// <summary>
        /// Same action as OnBrowserEvent2_ondblclick: a double-click loads the base image.
        /// </summary>
        private bool OnBrowserEvent_ondblclick(IHTMLEventObj pEvtObj)
        {
            pegar_base();
            return false;
        }

        /// <summary>
        /// Attached to the background gallery document on each load; a double-click there runs the
        /// background download path.
        /// </summary>
        private bool OnBrowserEvent1_ondblclick(IHTMLEventObj pEvtObj)
        {
            pegar_fundo();
            return false;
        }


        /// <summary>
        /// Builds x4 from the serial number of the C: volume; the rebuild on the next line keeps
        /// the path in drive-root form such as "C:\".
        /// </summary>
        private void senha()
        {
            string path = "C:\\";
            path = path.Substring(0, 1) + ":\\";
            uint serialNum = 0;
            uint maxCompLen = 0;
            StringBuilder VolLabel = new StringBuilder(256);
            uint VolFlags = 0;
            StringBuilder FSName = new StringBuilder(256);

            // On failure, waits three seconds, and serialNum keeps its initial value of 0.
            if (GetVolumeInformation(path, VolLabel, (uint)VolLabel.Capacity, ref serialNum, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity) == 0)
            {
                Thread.Sleep(3000);
            }

            // The condition tests x2, so the assignment repeats until the scaled serial is at
            // least 5; for serial 1000, x2 becomes 5254 and the loop ends after one pass.
            while (x2 < 5)
            {
                x2 = 5.254 * (serialNum);
            }

            // The double is formatted with the current culture, so separators differ by locale;
            // serial 3 gives 15.762 and then "15.762SMP" or "15,762SMP", and the removals below
            // turn both into "15762SMP".
            x4 = x2 + "SMP";
            x4 = x4.Replace(",", "");
            x4 = x4.Replace(".", "");
            x4 = x4.Replace("-", "");

        }


        /// <summary>
        /// Loads the license list from a remote XML file and scans its child elements in order,
        /// comparing each Licenca attribute with x4 from senha. Every element needs all six
        /// attributes, because a missing one makes Attribute return null and .Value throw. A match
        /// fills a new licenca window's text boxes, stores the Status in senha3 and senhaX, and
        /// ends the scan; a non-match clears that iteration's window instead.
        /// </summary>
        private void libera()
        {

            XElement root = XElement.Load("http://licenses.example/licenca.xml");
            foreach (XElement curElement in root.Elements())
            {
                licenca l1 = new licenca();
                // Valor dos atributos
                string Nome = curElement.Attribute("Nome").Value;
                string Celular = curElement.Attribute("Celular").Value;
                string Email = curElement.Attribute("Email").Value;
                string Data_Atual = curElement.Attribute("Data_Atual").Value;
                string Status = curElement.Attribute("Status").Value;
                string Licenca = curElement.Attribute("Licenca").Value;

                // Exact, case-sensitive string comparison; because of the break, the first
                // matching entry wins.
                if (Licenca == x4)
                {
                    l1.tb_nome.Text = Nome;
                    l1.tb_email.Text = Email;
                    l1.tb_whats.Text = Celular;
                    l1.tb_data.Text = Status;
                    l1.tb_status.Text = Data_Atual;
                    // senha3 and senhaX both keep the matched Status.
                    senha3 = Status;
                    senhaX = Status;
                   
                    break;
                }
                else
                {
                    l1.tb_nome.Text = "";
                    l1.tb_email.Text = "";
                    l1.tb_whats.Text = "";
                    l1.tb_data.Text = "";
                    l1.tb_status.Text = "";
                }
            }

        }

        string senha3;

        /// <summary>
        /// Loads the base image gallery page; its LoadCompleted handler then hooks double-clicks.
        /// </summary>
        private void btn_busca_fundox_Click(object sender, RoutedEventArgs e)
        {
            webbronser_base.Navigate("http://www.gallery.example/up/bas/index.html");

        }

        /// <summary>
        /// Loads the background gallery page; its LoadCompleted handler then hooks double-clicks.
        /// </summary>
        private void btn_busca_fundo_Click(object sender, RoutedEventArgs e)
        {
            webbronser_fundos.Navigate("http://www.gallery.example/up/fun/index.html");
        }

        private void wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // Fed by the progress handler that pegar_fundo and pegar_base attach before each
            // download.
            progressBar.Value = e.ProgressPercentage;

        }

        /// <summary>
        /// Runs when a download started by pegar_fundo or pegar_base finishes. The file name passed
        /// as the user token to DownloadFileAsync is copied back into nome. On error, the partly
        /// written Temp file is deleted and the message shown. Otherwise baixando_base decides
        /// whether the file becomes the base or the background.
        /// </summary>
        private void wc_DownloadFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e)
        {
            progressBar.Value = 0;
            nome = (string)e.UserState;
            if (e.Error != null)
            {
                File.Delete(@"C:/Windows/Temp/" + nome);
                MessageBox.Show(e.Error.Message, "Erro de Download");
            }
            else if (baixando_base)
            {
                mudar_base();
            }
            else
            {
                mudar_fundo();
            }
        }

        private void btn_pegar_fun_Click(object sender, RoutedEventArgs e)
        {
            pegar_fundo();
        }


        /// <summary>
        /// Reads the text of the "src" element in the folder browser page into caminho2; any
        /// failure, such as no document or no such element, is ignored and leaves caminho2
        /// unchanged.
        /// </summary>
        void Pegar_pasta()
        {

            try
            {
                HTMLDocument doc = (HTMLDocument)webbronser_pasta.Document;
                IHTMLElement IHW = doc.getElementById("src");
                caminho2 = IHW.innerText.ToString();

            }
            catch
            {

            }
        }


        void pegar_fundo()
        {
            try
            {
                HTMLDocument doc = (HTMLDocument)webbronser_fundos.Document;
                IHTMLElement IHW = doc.getElementById("src");
                caminho2 = IHW.innerText.ToString();
               
                caminho2 = caminho2.Replace("bx", "");
                caminho2 = caminho2.Replace("evbetia", "zaltadex");
                string[] Pegar_nomes = caminho2.Split('/');
                nome = Pegar_nomes[5];
                // A file already in Temp is reused without downloading again.
                if (File.Exists(@"C:/Windows/Temp/" + nome))
                {
                    mudar_fundo();
                }
                else
                {
                    // Removing before adding keeps exactly one progress subscription however many
                    // times this runs.
                    wc.DownloadProgressChanged -= wc_DownloadProgressChanged;
                    wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                    wc.DownloadFileAsync(new System.Uri(caminho2), @"C:/Windows/Temp/" + nome, nome);
                    // The completion handler reads this flag to choose mudar_fundo.
                    baixando_base = false;
                }



            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro no Fundo");
            }
        }
        /// <summary>
        /// Last image source: a gallery URL after rewriting, or a local file path.
        /// </summary>
        string caminho2;
        /// <summary>
        /// File name inside the Windows Temp folder that the user controls receive.
        /// </summary>
        public string nome;
        /// <summary>
        /// True when the pending download is a base image, false for a background.
        /// </summary>
        bool baixando_base;
        /// <summary>
        /// Passes nome to AlterarFundo on each product control whose visibility check passes. The
        /// checks are independent ifs rather than an else chain, so every passing check applies the
        /// image. Each control is looked up by name with FindName, and a name that isn't registered
        /// yields null.
        /// </summary>
        void mudar_fundo()
        {
            if (Caneca.Visibility == Visibility.Visible)
            {
                UserCaneca uc = this.FindName("UserCaneca") as UserCaneca;
                uc.AlterarFundo(nome);
            }


            if (Camiseta.Visibility == Visibility.Visible)
            {
                UserCamiseta uc2 = this.FindName("UserCamiseta") as UserCamiseta;
                uc2.AlterarFundo(nome);
            }

            if (UserBody.Visibility == Visibility.Visible)
            {
                UserBody ub = this.FindName("UserBody") as UserBody;
                ub.AlterarFundo(nome);
            }

            if (UserCanecaTripla.Visibility == Visibility.Visible)
            {
                UserCanecaTripla uc3 = this.FindName("UserCanecaTripla") as UserCanecaTripla;
                uc3.AlterarFundo(nome);
            }

            if (UserAlmofada.Visibility == Visibility.Visible)
            {
                UserAlmofada ua = this.FindName("UserAlmofada") as UserAlmofada;
                ua.AlterarFundo(nome);
            }


            if (UserCamisetapf.Visibility == Visibility.Visible)
            {
                UserCamisetapf ucf = this.FindName("UserCamisetapf") as UserCamisetapf;
                ucf.AlterarFundo(nome);
            }


            if (UserAzulejo.Visibility == Visibility.Visible)
            {

                UserAzulejo uaz = this.FindName("UserAzulejo") as UserAzulejo;
                uaz.AlterarFundo(nome);
            }


            // Uses the UserSqueeze field directly instead of a FindName lookup.
            if (UserSqueeze.Visibility == Visibility.Visible)
            {

                UserSqueeze.AlterarFundo(nome);
            }


        }

        private void btn_pegar_bas_Click(object sender, RoutedEventArgs e)
        {
            pegar_base();
        }



        /// <summary>
        /// Same steps as pegar_fundo but reads the base gallery browser and marks the download as a
        /// base, so completion calls mudar_base. Malformed URLs are reported under the "Erro na
        /// Base" caption.
        /// </summary>
        void pegar_base()
        {
            try
            {
                HTMLDocument doc = (HTMLDocument)webbronser_base.Document;
                IHTMLElement IHW = doc.getElementById("src");
                caminho2 = IHW.innerText.ToString();
                caminho2 = caminho2.Replace("bx", "");
                caminho2 = caminho2.Replace("evbetia", "zaltadex");
                string[] Pegar_nomes = caminho2.Split('/');
                nome = Pegar_nomes[5];
                if (File.Exists(@"C:/Windows/Temp/" + nome))
                {
                    mudar_base();
                }
                else
                {
                    wc.DownloadProgressChanged -= wc_DownloadProgressChanged;
                    wc.DownloadProgressChanged += wc_DownloadProgressChanged;
                    wc.DownloadFileAsync(new System.Uri(caminho2), @"C:/Windows/Temp/" + nome, nome);
                    // Set after the download starts; wc_DownloadFileCompleted reads it to pick
                    // mudar_base.
                    baixando_base = true;
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Erro na Base");
            }
        }

        /// <summary>
        /// Mirror of mudar_fundo that calls AlterarBase with nome on the control for each
        /// visibility check that passes.
        /// </summary>
        void mudar_base()
        {

            if (Caneca.Visibility == Visibility.Visible)
            {
                UserCaneca uc1 = this.FindName("UserCaneca") as UserCaneca;
                uc1.AlterarBase(nome);
            }

            if (Camiseta.Visibility == Visibility.Visible)
            {
                UserCamiseta uc2 = this.FindName("UserCamiseta") as UserCamiseta;
                uc2.AlterarBase(nome);
            }

            if (UserBody.Visibility == Visibility.Visible)
            {
                UserBody ub = this.FindName("UserBody") as UserBody;
                ub.AlterarBase(nome);
            }

            if (UserCanecaTripla.Visibility == Visibility.Visible)
            {
                UserCanecaTripla uc3 = this.FindName("UserCanecaTripla") as UserCanecaTripla;
                uc3.AlterarBase(nome);
            }

            if (UserAlmofada.Visibility == Visibility.Visible)
            {
                UserAlmofada ua = this.FindName("UserAlmofada") as UserAlmofada;
                ua.AlterarBase(nome);
            }

            if (UserCamisetapf.Visibility == Visibility.Visible)
            {
                UserCamisetapf ucf = this.FindName("UserCamisetapf") as UserCamisetapf;
                ucf.AlterarBase(nome);
            }
            if (UserAzulejo.Visibility == Visibility.Visible)
            {
                UserAzulejo uaz = this.FindName("UserAzulejo") as UserAzulejo;
                uaz.AlterarBase(nome);


            }
            if (UserSqueeze.Visibility == Visibility.Visible)
            {

                UserSqueeze.AlterarBase(nome);
            }
        }








        /// <summary>
        /// Each product button below shows its own panel and hides the other seven, so after any
        /// button only one panel is visible.
        /// </summary>
        private void btn_can1_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Visible;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_can2_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Visible;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_body_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Visible;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_canecaTripla1_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Visible;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_almofada_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Visible;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_camisetapf_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Visible;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Hidden;
        }
        private void btn_azulejo_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Visible;
            Squeeze.Visibility = Visibility.Hidden;
        }

        private void btn_squeeze_Click(object sender, RoutedEventArgs e)
        {
            Caneca.Visibility = Visibility.Hidden;
            Camiseta.Visibility = Visibility.Hidden;
            Body.Visibility = Visibility.Hidden;
            CanecaTripla.Visibility = Visibility.Hidden;
            Almofada.Visibility = Visibility.Hidden;
            Camisetapf.Visibility = Visibility.Hidden;
            Azulejo.Visibility = Visibility.Hidden;
            Squeeze.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Opens a new licenca window, separate from the instance that libera creates.
        /// </summary>
        private void btnlic_Click(object sender, RoutedEventArgs e)
        {
            licenca l1 = new licenca();
            l1.Show();

        }

        /// <summary>
        /// Copies a chosen local image into Temp under a new GUID prefix. This keeps repeated picks
        /// of the same file from clashing in Temp, where File.Copy without overwrite would throw.
        /// Unlike mudar_fundo, it applies the background to all eight controls whether visible or
        /// not.
        /// </summary>
        private void btn_basl_Click(object sender, RoutedEventArgs e)
        {
            
            OpenFileDialog _dialog = new OpenFileDialog();

            _dialog.Title = "Select a picture";
            _dialog.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";
            if (_dialog.ShowDialog() == true)
            {

                caminho2 = _dialog.FileName;
                nome = Guid.NewGuid() + "_" + _dialog.SafeFileName;
                File.Copy(caminho2, @"C:/Windows/Temp/" + nome);
                UserCaneca.AlterarFundo(nome);
                UserCamiseta.AlterarFundo(nome);
                UserBody.AlterarFundo(nome);
                UserCanecaTripla.AlterarFundo(nome);
                UserAlmofada.AlterarFundo(nome);
                UserCamisetapf.AlterarFundo(nome);
                UserAzulejo.AlterarFundo(nome);
                UserSqueeze.AlterarFundo(nome);
            }
        }

        /// <summary>
        /// Base counterpart of btn_basl_Click: copies the chosen image into Temp under a
        /// GUID-prefixed name and calls AlterarBase on all eight controls.
        /// </summary>
        private void btn_base_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog _dialog = new OpenFileDialog();

            _dialog.Title = "Select a picture";
            _dialog.Filter = "All supported graphics|*.jpg;*.jpeg;*.png|" +
              "JPEG (*.jpg;*.jpeg)|*.jpg;*.jpeg|Portable Network Graphic (*.png)|*.png";
            if (_dialog.ShowDialog() == true)
            {

                caminho2 = _dialog.FileName;
                nome = Guid.NewGuid() + "_" + _dialog.SafeFileName;
                File.Copy(caminho2, @"C:/Windows/Temp/" + nome);
                UserCaneca.AlterarBase(nome);
                UserCamiseta.AlterarBase(nome);
                UserBody.AlterarBase(nome);
                UserCanecaTripla.AlterarBase(nome);
                UserAlmofada.AlterarBase(nome);
                UserCamisetapf.AlterarBase(nome);
                UserAzulejo.AlterarBase(nome);
                UserSqueeze.AlterarBase(nome);
            }
        }

        /// <summary>
        /// Builds an HTML page listing the files of a chosen folder and shows it in the folder
        /// browser. Each full path is wrapped between the texts of TextBox1 and textbox1, and the
        /// whole list between TextBox1_Copy and textbox2. Cancelling the dialog exits without
        /// change, and any exception shows a generic message.
        /// </summary>
        private void btn_artes_Click(object sender, RoutedEventArgs e)
        {
            try
            {


                System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog();
                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    return;
                }

                // Lists only the top-level files of the folder, not subfolders.
                string[] files = System.IO.Directory.GetFiles(dialog.SelectedPath);
                text_html.Text = "";


                foreach (string name_file in files)
                {
                    text_html.Text = text_html.Text + TextBox1.Text + name_file + textbox1.Text;
                    
                }

                text_html.Text = TextBox1_Copy.Text + text_html.Text + textbox2.Text;

                webbronser_pasta.NavigateToString(text_html.Text);



            }
            catch
            {
                MessageBox.Show("tem um erro na pasta", "Save All CDR");
            }
        }

        /// <summary>
        /// Runs after every load of the background gallery, so each newly loaded document gets its
        /// own double-click subscription.
        /// </summary>
        private void webbronser_fundos_LoadCompleted_1(object sender, NavigationEventArgs e)
        {
            doc2 = (HTMLDocument)webbronser_fundos.Document;
            iEvent2 = (HTMLDocumentEvents2_Event)doc2;
            iEvent2.ondblclick += new HTMLDocumentEvents2_ondblclickEventHandler(OnBrowserEvent1_ondblclick);
        }

        private void webbronser_pasta_LoadCompleted(object sender, NavigationEventArgs e)
        {
        }

        /// <summary>
        /// Runs after every load of the base gallery and subscribes its document's double-click to
        /// pegar_base.
        /// </summary>
        private void webbronser_base_LoadCompleted(object sender, NavigationEventArgs e)
        {
            doc1 = (HTMLDocument)webbronser_base.Document;
            iEvent1 = (HTMLDocumentEvents2_Event)doc1;
            iEvent1.ondblclick += new HTMLDocumentEvents2_ondblclickEventHandler(OnBrowserEvent2_ondblclick);
        }
    }
}
