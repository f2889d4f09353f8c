/*
 * License window that derives a key from the C: volume serial number and checks it against a
 * remote XML list. The key is built by senha into x4. libera then looks x4 up in the list and
 * fills the status text boxes. Both run on initialization and on the verify button. The save
 * button pushes the user's details and x4 into a web form loaded in the embedded browser. The
 * recover button emails them over SMTP. Both rely on senha having set x4 first.
 */
using System;
using System.Net;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Security;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using winf = System.Windows.Forms;

namespace WpfApp3
{
    public partial class licenca : Window
    {

        /// <summary>
        /// Product of the serial number and 5.254; it keeps its value across calls, so once it
        /// reaches 5 the loop in senha no longer recomputes it.
        /// </summary>
        double x2;
        string x4;
        // x4 é a licença
        string senha3; //status da licença   
        #region Codigo

        public licenca()
        {
            InitializeComponent();
            // Loads the order page whose DOM btn_salvar_Click later fills; that page must have
            // finished loading before saving.
            WebBrowser1.Navigate(new Uri("http://orders.example/pedido.aspx", UriKind.RelativeOrAbsolute));

        }
        /// <summary>
        /// Recomputes the key, then refreshes the status boxes from the remote list.
        /// </summary>
        private void bv_verifica_Click(object sender, RoutedEventArgs e)
        {
            senha();
            libera();
        }
        /// <summary>
        /// Runs senha first so x4 is set for the message body; the body uses HTML line breaks
        /// because IsBodyHtml is set below.
        /// </summary>
        private void btn_recuperar_Click(object sender, RoutedEventArgs e)
        {
            senha();
            SmtpClient cliente = new SmtpClient();
            cliente.Host = "smtp.gmail.com";
            cliente.EnableSsl = true;
            cliente.Port = 587;
            cliente.Credentials = new NetworkCredential("<smtp-user>", "<smtp-password>");
            MailMessage email = new MailMessage();
            email.Sender = new MailAddress("sender@mail.example", "ENVIADOR");
            email.From = new MailAddress("sender@mail.example", "Simulador de Muckup");
            email.To.Add(new MailAddress("license.desk@mail.example", "Trocar Serial"));
            email.Subject = "Contato";
            email.Body = " Mensagem do site:<br/>" +
                        " Nome:  " + tb_nome3.Text + "<br/>" +
                        " Email : " + tb_email3.Text + " <br/>" +
                        " Mensagem : " + tb_whats3.Text + " <br/>" +
                        " licença : " + x4;

            email.IsBodyHtml = true;
            email.Priority = MailPriority.High;
            // Any send failure, such as a network or authentication error, goes to the catch and
            // shows the error text; nothing is retried.
            try
            {
                cliente.Send(email);
                MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whats app(00) 9-0000 - 0002 informe o seu nome para liberar a licença", "Mockup UP");
            }
            catch (Exception)
            {
                MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whats app (00) 9-0000 - 0002 informe o seu nome para liberar a licença", "Mockup UP");
            }
            finally
            {
                email = null;
            }
        }
        /// <summary>
        /// Same key check as the verify button, so the status boxes are filled as soon as the
        /// window is initialized.
        /// </summary>
        private void licenca1_Initialized(object sender, EventArgs e)
        {
            senha();
            libera();
        }
        private void WebBrowser1_LoadCompleted(object sender, NavigationEventArgs e)
        {
        }
        /// <summary>
        /// Requires name, WhatsApp and email to be non-empty, checked in that order; only the first
        /// missing one is reported.
        /// </summary>
        private void btn_salvar_Click(object sender, RoutedEventArgs e)
        {
            mshtml.IHTMLDocument3 document;
            document = (mshtml.IHTMLDocument3)this.WebBrowser1.Document;
            if (tb_nome2.Text != "")
            {
                if (tb_whats2.Text != "")
                {
                    if (tb_email2.Text != "")
                    {
                        try
                        {

                            // If any element id is absent from the page, the null result throws
                            // inside the try and the error message is shown instead.
                            document.getElementById("ctl00_MainContent_TextBox_nome").setAttribute("value", tb_nome2.Text, 1);
                            document.getElementById("ctl00_MainContent_TextBox_email").setAttribute("value", tb_email2.Text, 1);
                            document.getElementById("ctl00_MainContent_TextBox_telefone_fixo").setAttribute("value", tb_whats2.Text, 1);
                            // x4 was set by senha during initialization.
                            document.getElementById("ctl00_MainContent_TextBox_licenca").setAttribute("value", x4, 1);

                            // Submits the form by clicking its save button; the success message
                            // follows without checking the server's reply.
                            document.getElementById("ctl00_MainContent_ImageButton_salvar").click();
                            MessageBox.Show("Seus dados foram salvos com sucesso, entre em contato pelo whats app(00) 9-0000 - 0002 informe o seu nome para liberar a licença", "Mockup UP");
                        }
                        catch
                        {
                            MessageBox.Show("Erro ao salvar seus dados entre em contato pelo whats app (00) 9-0000 - 0002 informe o seu nome para liberar a licença", "Mockup UP");
                        }
                    }
                    else
                    {
                        MessageBox.Show("Digite o seu e-mail.", "Mockup UP");
                    }
                }
                else
                {
                    MessageBox.Show("Digite o seu WhatsApp.", "Mockup UP");
                }
            }
            else
            {
                MessageBox.Show("Digite o seu Nome.", "Mockup UP");
            }
        }
        /// <summary>
        /// Win32 call that writes the volume serial number for a root path and returns zero on
        /// failure.
        /// </summary>
        [DllImport("kernel32.dll")]
        private static extern long GetVolumeInformation(string PathName, StringBuilder VolumeNameBuffer, uint VolumeNameSize, ref uint VolumeSerialNumber, ref uint MaximumComponentLength, ref uint FileSystemFlags, StringBuilder FileSystemNameBuffer, uint FileSystemNameSize);
        private void senha()
        {
            string DriveLetter = "C:\\";
            // Keeps only the first character and re-adds ":\", so the path stays "C:\".
            DriveLetter = DriveLetter.Substring(0, 1) + @":\";
            uint serialNumber = 0;
            uint maxComponentLength = 0;
            StringBuilder VolumeLabel = new StringBuilder(256);
            uint fileSystemFeatures = 0;
            StringBuilder fileSystemName = new StringBuilder(256);
            // On failure serialNumber stays 0; the code waits three seconds and carries on.
            if (GetVolumeInformation(DriveLetter, VolumeLabel, (uint)VolumeLabel.Capacity, ref serialNumber, ref maxComponentLength,
                                    ref fileSystemFeatures, fileSystemName, (uint)fileSystemName.Capacity) == 0)
                System.Threading.Thread.Sleep(3000);



            // Runs only while x2 is below 5; any serial of 1 or more gives at least 5.254, so one
            // pass ends it.
            while (x2 < 5)
            {

                x2 = (5.254 * serialNumber);
            }
            // The key is the number's text plus "SMP", with commas, dots and minus signs removed.
            // This makes it independent of the decimal separator: if x2 prints as 5259,254, the
            // key is 5259254SMP.
            x4 = x2 + "SMP";
            x4 = x4.Replace(",", "");
            x4 = x4.Replace(".", "");
            x4 = x4.Replace("-", "");

        }
        private void libera()
        {
            try
            {
                // Any download, parse or missing-attribute failure ends in the empty catch below,
                // leaving the boxes as they were last set.
                XElement licenca = XElement.Load(@"http://orders.example/licenca.xml");
                // Scans top-level elements in order until one's Licenca attribute equals x4.
                foreach (XElement cL in licenca.Elements())
                {
                    string cNome = cL.Attribute("Nome").Value;
                    string cCelular = cL.Attribute("Celular").Value;
                    string cEmail = cL.Attribute("Email").Value;
                    string cData_Atual = cL.Attribute("Data_Atual").Value;
                    string cStatus = cL.Attribute("Status").Value;
                    string cLicenca = cL.Attribute("Licenca").Value;
                    // On a match, fills the boxes, stores the status in senha3 and stops scanning.
                    if (cLicenca == x4)
                    {
                        tb_nome.Text = cNome;
                        tb_email.Text = cEmail;
                        tb_whats.Text = cCelular;
                        tb_data.Text = cData_Atual;
                        tb_status.Text = cStatus;
                        senha3 = cStatus;
                        break;

                    }
                    else
                    {
                        // Each non-matching element clears the boxes, so if nothing matches they
                        // end empty; an empty list leaves them untouched.
                        tb_nome.Text = "";
                        tb_email.Text = "";
                        tb_whats.Text = "";
                        tb_data.Text = "";
                        tb_status.Text = "";
                    }

                }
            }
            catch
            {
            }

        }

        #endregion
    }
}
