// Stand-in for the web test framework and its runner, outside code that no registry serves.
// A page is an XHTML file with no layout; the keyboard types into the focused element.
namespace ArtOfTest.WebAii.Core
{
    using System.Xml.Linq;
    using ArtOfTest.WebAii.DomRendering;

    public class Manager
    {
        public Manager()
        {
            Current = this;
        }

        public static Manager Current { get; private set; }

        public Desktop Desktop { get; } = new Desktop();

        public Browser ActiveBrowser { get; private set; }

        public void LaunchNewBrowser()
        {
            ActiveBrowser = new Browser { Window = new Window { Desktop = Desktop } };
        }
    }

    public class Desktop
    {
        internal Window FocusedWindow;

        public KeyBoard KeyBoard
        {
            get { return new KeyBoard { Desktop = this }; }
        }
    }

    public class KeyBoard
    {
        internal Desktop Desktop;

        /// <summary>
        /// This stub ignores keyPressTime, delayBetweenKeys and supportUnicode and appends the
        /// whole text to the focused element's value attribute at once, unlike WebAii, which sends
        /// the text as separate timed key presses.
        /// </summary>
        public void TypeText(string text, int keyPressTime, int delayBetweenKeys, bool supportUnicode)
        {
            var element = Desktop.FocusedWindow?.FocusedElement;
            element?.SetAttributeValue("value", (string)element.Attribute("value") + text);
        }
    }

    public class Browser
    {
        internal XDocument Page;

        public Window Window { get; internal set; }

        public Find Find
        {
            get { return new Find { Browser = this }; }
        }

        public void NavigateTo(string url)
        {
            Page = XDocument.Load(url);
        }
    }

    public class Window
    {
        internal Desktop Desktop;
        internal XElement FocusedElement;

        public void SetFocus()
        {
            Desktop.FocusedWindow = this;
        }
    }
}

namespace ArtOfTest.WebAii.DomRendering
{
    using ArtOfTest.WebAii.Core;

    public class Find
    {
        internal Browser Browser;
    }
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
    using System.Linq;
    using System.Xml.Linq;
    using ArtOfTest.WebAii.Core;

    public class HtmlFindExpression
    {
        private string[] _clauses;

        public HtmlFindExpression(params string[] clauses)
        {
            _clauses = clauses;
        }

        // Each clause is name=value: tagname against the element's name, else against that attribute.
        internal bool Matches(XElement element)
        {
            return _clauses.Select(clause => clause.Split(new[] { '=' }, 2)).All(parts =>
                (parts[0] == "tagname" ? element.Name.LocalName : (string)element.Attribute(parts[0])) == parts[1]);
        }
    }

    public class HtmlControl
    {
        internal XElement Element;
        internal Window Window;

        public void ScrollToVisible()
        {
            // No layout: every element is in view.
        }

        public void Focus()
        {
            Window.FocusedElement = Element;
        }

        public void MouseClick()
        {
            // Under the pointer lies the first input inside the element, else the element.
            Window.FocusedElement = Element.Descendants().FirstOrDefault(e => e.Name.LocalName == "input") ?? Element;
        }
    }

    public class HtmlInputText : HtmlControl
    {
        public string Text
        {
            get { return (string)Element.Attribute("value") ?? ""; }
        }
    }
}

namespace ArtOfTest.WebAii.Design
{
    using System.Linq;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.DomRendering;

    public class HtmlPage
    {
        private Find _find;

        public HtmlPage(string url, Find find)
        {
            _find = find;
        }

        public T Get<T>(params string[] clauses) where T : HtmlControl, new()
        {
            var element = _find.Browser.Page.Descendants().FirstOrDefault(new HtmlFindExpression(clauses).Matches);
            return element == null ? null : new T { Element = element, Window = _find.Browser.Window };
        }
    }
}

namespace ArtOfTest.WebAii.Design.Execution
{
    public class CodedStepAttribute : System.Attribute
    {
        public CodedStepAttribute(string description)
        {
        }
    }
}

namespace ArtOfTest.WebAii.TestTemplates
{
    using ArtOfTest.WebAii.Core;

    public class BaseWebAiiTest
    {
        public Manager Manager
        {
            get { return Manager.Current; }
        }

        public Browser ActiveBrowser
        {
            get { return Manager.ActiveBrowser; }
        }
    }
}

namespace Telerik.WebAii.Controls.Html
{
    public class RadSearchBox : ArtOfTest.WebAii.Controls.HtmlControls.HtmlControl
    {
    }
}
