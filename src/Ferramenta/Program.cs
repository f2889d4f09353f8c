/*
 * Downloads a web page, pulls the href of each anchor tag with a regular expression and keeps
 * image links that pass a set of substring filters. For each kept link it fills an HTML template
 * taken from the main window's text boxes and appends the result to a small HTML page. The
 * finished page goes into the shared static Htmli property, and the list of kept links is
 * returned. The two nested classes follow the same steps and differ only in the path segment
 * placed before each image name.
 */
using System;
using System.Net;
using System.Collections.Generic;

using System.Text.RegularExpressions;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Win32;
using mshtml;
using WpfApp3;

namespace links
{
    public class buscar_links
    {
        private static string html2;

        private static string _html3 = "";
        public static string Html3
        {
            get
            {
                return _html3;
            }

            set
            {
                _html3 = value;
            }
        }

        /// <summary>
        /// Both Extract methods overwrite this, so it holds only the page from the most recent
        /// call.
        /// </summary>
        private static string _htmli = "";
        public static string Htmli
        {
            get
            {
                return _htmli;
            }

            set
            {
                _htmli = value;
            }
        }
        private static string _htmli1 = "";
        public static string Htmli1
        {
            get
            {
                return _htmli1;
            }

            set
            {
                _htmli1 = value;
            }
        }
        /// <summary>
        /// Builds image URLs under the "fn" path segment.
        /// </summary>
        public class buscar_fundo
        {
            public static List<string> Extract(string html)
            {
               
                List<string> Urllist = new List<string>();
                WebClient client = new WebClient();
                string htmlCode = client.DownloadString(html);
                // The lazy capture takes the first quoted href in a tag. Because '.' does not
                // match newlines, an anchor tag split across lines is not matched.
                MatchCollection matchList = Regex.Matches(htmlCode, "<a.+?href=[\"'](.+?)[\"'].+?>");
                // Falls back to a new, unshown window when the running application's main window
                // is not a MainWindow, so the text box reads below still have an instance to use.
                MainWindow up = System.Windows.Application.Current?.MainWindow as MainWindow ?? new MainWindow();
                string miniatura = up.TextBox1.Text + "imaggem1" + up.textbox1.Text;
                // The order of these two replacements matters. For example, "width=300 height=150"
                // becomes "width=151 height=100"; the "151" it inserts does not contain "150", so
                // the second replacement leaves it alone.
                miniatura = miniatura.Replace("300", "151");
                miniatura = miniatura.Replace("150", "100");
                string html2 = "<html><head><title></title></head><body><font color=\"white\"></body></html>";

                foreach (Match match in matchList)
                {  
                    string matchstr = match.Groups[1].Value;
                    
                    if ((matchstr.Contains(".gif") || matchstr.Contains(".GIF") || matchstr.Contains(".JPG") || matchstr.Contains(".jpg")) || matchstr.Contains(".png"))
                    {
                       
                        
                        // A link must contain "by" and none of the listed numeric substrings. Only
                        // links that pass are returned and rendered.
                        if (matchstr.Contains("by") && !matchstr.Contains("300") && !matchstr.Contains("642") && !matchstr.Contains("512") && !matchstr.Contains("330"))
                        {
                            Urllist.Add(matchstr);
                            
                            // Decoding before encoding keeps entities that are already escaped
                            // from being escaped twice: "a&amp;b" decodes to "a&b" and encodes
                            // back to "a&amp;b".
                            string imagem = miniatura.Replace("imaggem1", "http://imagens.example/up/fn/" + WebUtility.HtmlEncode(WebUtility.HtmlDecode(matchstr)));
                           
                            // Inserting before the closing tags appends each image after the
                            // previous ones, in the order the links appear in the page.
                            html2 = html2.Replace("</body></html>", imagem + " </body></html>");
                            
                        }

                    }

                }
                // The second text box's content is added once, after all images.
                html2 = html2.Replace("</body></html>", up.textbox2.Text + " </body></html>");
                buscar_links.Htmli = html2;
               


                return Urllist;
            }
        }
        /// <summary>
        /// Same steps as buscar_fundo, but builds image URLs under the "bs" path segment.
        /// </summary>
        public class buscar_base
        {
            public static List<string> Extract(string html)
            {
                
                List<string> Urllist = new List<string>();
                WebClient client = new WebClient();
                string htmlCode = client.DownloadString(html);
                MatchCollection matchList = Regex.Matches(htmlCode, "<a.+?href=[\"'](.+?)[\"'].+?>");
                MainWindow up = System.Windows.Application.Current?.MainWindow as MainWindow ?? new MainWindow();
                string miniatura = up.TextBox1.Text + "imaggem1" + up.textbox1.Text;
                miniatura = miniatura.Replace("300", "151");
                miniatura = miniatura.Replace("150", "100");
                string html2 = "<html><head><title></title></head><body><font color=\"white\"></body></html>";

                foreach (Match match in matchList)
                {
                    string matchstr = match.Groups[1].Value;
                    
                    if ((matchstr.Contains(".gif") || matchstr.Contains(".GIF") || matchstr.Contains(".JPG") || matchstr.Contains(".jpg")) || matchstr.Contains(".png"))
                    {
                        
                        if (matchstr.Contains("by") && !matchstr.Contains("300") && !matchstr.Contains("642") && !matchstr.Contains("512") && !matchstr.Contains("330"))
                        {
                            Urllist.Add(matchstr);
                           
                            string imagem = miniatura.Replace("imaggem1", "http://imagens.example/up/bs/" + WebUtility.HtmlEncode(WebUtility.HtmlDecode(matchstr)));
                            html2 = html2.Replace("</body></html>", imagem + " </body></html>");
                            
                        }

                    }

                }
                html2 = html2.Replace("</body></html>", up.textbox2.Text + " </body></html>");
                buscar_links.Htmli = html2;

                return Urllist;
            }
        }
    }
}
