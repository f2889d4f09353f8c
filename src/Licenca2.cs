/*
 * Holds a public string field and a static method that constructs a MainWindow and discards it.
 */
using System.Windows;
using System.Windows.Controls;
using winf = System.Windows.Forms;

namespace WpfApp3
{
    public class Licenca2
    {
        public string senhax;

        public static void pega_senha()
        {

            MainWindow tm = new MainWindow();
        }
    }
}
