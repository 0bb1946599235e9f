/*
 * Types text into a web search box as a coded test step, working through the real desktop input
 * path rather than setting the value directly. The step scrolls the box into view, focuses the
 * browser window and the box, clicks it, then sends keystrokes. Pages is built lazily from the
 * current manager, and hands out a new page object on each access. That page object finds the
 * search box and its inner input by id and tag name each time one of its properties is read.
 */
namespace Progress_RadSearchBoxTyping
{
    using System.Windows.Forms;
    using ArtOfTest.WebAii.Core;
    using ArtOfTest.WebAii.Controls;
    using ArtOfTest.WebAii.Controls.HtmlControls;
    using ArtOfTest.WebAii.Design;
    using ArtOfTest.WebAii.Design.Execution;
    using ArtOfTest.WebAii.DomRendering; 
    using ArtOfTest.WebAii.TestTemplates;


    public class CodedMethod : BaseWebAiiTest
    {
        /// <summary>
        /// Created on the first read of Pages and reused after that, so every step in this test
        /// shares one instance.
        /// </summary>
        private Pages _pages;
        public Pages Pages 
        { get 
            {
                if (_pages == null)
                {
                    _pages = new Pages(Manager.Current);
                }
                return _pages;
            } 
        }

        /// <summary>
        /// RadSearchBox('ctl00_ContentPlaceholder1_RadSearchBox1'): text 'test' entered in Searchbox input 
        /// </summary>
        [CodedStep(@"RadSearchBox('ctl00_ContentPlaceholder1_RadSearchBox1'): text 'test' entered in Searchbox input")]
        public void CodedMethod_CodedStep()
        {            
            Pages.ASPNETSearchBoxExample.ContentPlaceholder1RadSearchBox1Div.ScrollToVisible();
            // Window focus comes before the element focus and click, so the desktop-level
            // keystrokes below reach this page and not another window.
            ActiveBrowser.Window.SetFocus();
            Pages.ASPNETSearchBoxExample.ContentPlaceholder1RadSearchBox1Div.Focus();
            Pages.ASPNETSearchBoxExample.ContentPlaceholder1RadSearchBox1Div.MouseClick();
            // Sends real keystrokes to whatever holds keyboard focus, so it depends on the click
            // above.
            Manager.Desktop.KeyBoard.TypeText("Coded step text", 50, 100, true);
        }
    }
    
    public class Pages
    {
        private Manager _manager;

        public Pages(Manager manager)
        {
            _manager = manager;
        }

        public ASPNETSearchBoxExamplePage ASPNETSearchBoxExample
        {
            get
            {
                // Binds to the Find of whichever browser is active at the moment of each read.
                return new ASPNETSearchBoxExamplePage(@"https://demos.telerik.com/aspnet-ajax/searchbox/examples/overview/defaultcs.aspx", _manager.ActiveBrowser.Find);
            }
        }

        public class ASPNETSearchBoxExamplePage : HtmlPage
        {
            public ASPNETSearchBoxExamplePage(string url, Find find) : base(url, find) { }


            public ExpressionDefinitions Expressions
            {
                get
                {
                    return new ExpressionDefinitions();
                }
            }

            // Html Control definitions 
            public Telerik.WebAii.Controls.Html.RadSearchBox ContentPlaceholder1RadSearchBox1Div
            {
                get
                {
                    // Resolved anew on each read by matching both id and tag name.
                    return Get<Telerik.WebAii.Controls.Html.RadSearchBox>("id=ctl00_ContentPlaceholder1_RadSearchBox1", "tagname=div");
                }
            }

            public HtmlInputText ContentPlaceholder1RadSearchBox1InputText
            {
                get
                {
                    return Get<HtmlInputText>("id=ctl00_ContentPlaceholder1_RadSearchBox1_Input", "tagname=input");
                }
            }

            public class ExpressionDefinitions
            {
                /// <summary>
                /// Same locators as the properties above, kept as reusable find expressions.
                /// </summary>
                public HtmlFindExpression ContentPlaceholder1RadSearchBox1Div = new HtmlFindExpression("id=ctl00_ContentPlaceholder1_RadSearchBox1", "tagname=div");
                public HtmlFindExpression ContentPlaceholder1RadSearchBox1InputText = new HtmlFindExpression("id=ctl00_ContentPlaceholder1_RadSearchBox1_Input", "tagname=input");
            }
        }
    }

    /// <summary>
    /// Stores only the manager passed in and exposes nothing yet.
    /// </summary>
    public class Applications
    {
        private Manager _manager;

        public Applications(Manager manager)
        {
            _manager = manager;
        }
    }
}
