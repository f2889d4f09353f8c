// Stand-in for the Microsoft HTML Object Library (COM type library MSHTML), which is only
// installed on Windows. It declares just what MockupUp calls so that the program builds
// where the library isn't there; it does no work. On Windows the project file references
// the real library instead and leaves this file out.
namespace mshtml
{
    public interface IHTMLElement
    {
        string innerText { get; set; }
        void setAttribute(string strAttributeName, object AttributeValue, int lFlags);
        void click();
    }

    public interface IHTMLEventObj
    {
    }

    public interface IHTMLDocument3
    {
        IHTMLElement getElementById(string v);
    }

    public delegate bool HTMLDocumentEvents2_ondblclickEventHandler(IHTMLEventObj pEvtObj);

    public interface HTMLDocumentEvents2_Event
    {
        event HTMLDocumentEvents2_ondblclickEventHandler ondblclick;
    }

    public interface HTMLDocument : IHTMLDocument3, HTMLDocumentEvents2_Event
    {
    }
}
