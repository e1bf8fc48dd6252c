using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using Xunit;

namespace Com.Pelrerio.Gist.SnippetCtrl.Tests
{
    /// <summary>
    /// Tests of the snippet control on a page
    /// </summary>
    public class GistSnippetCtrlTests
    {
        /// <summary>
        /// runs a page holding a server head and the control through ASP.NET's page lifecycle
        /// </summary>
        /// <param name="ctrl">the control to put on the page</param>
        /// <returns>the HTML the page wrote</returns>
        private static string RenderPage(GistSnippetCtrl ctrl)
        {
            Page page = new Page();
            HtmlHead head = new HtmlHead();
            head.Controls.Add(new HtmlTitle { Text = "Snippets" });
            page.Controls.Add(head);
            page.Controls.Add(ctrl);
            StringWriter output = new StringWriter();
            HttpContext context = new HttpContext(new HttpRequest("Default.aspx", "http://localhost/Default.aspx", ""), new HttpResponse(output));
            page.ProcessRequest(context);
            context.Response.Flush();
            return output.ToString();
        }

        /// <summary>
        /// opens the control's view state methods to the test, as a page's postback calls them
        /// </summary>
        private class ViewStateCtrl : GistSnippetCtrl
        {
            public void Track() { TrackViewState(); }
            public object Save() { return SaveViewState(); }
            public void Restore(object state) { LoadViewState(state); }
        }

        /// <summary>
        /// the page's head gets jQuery, the snippet script and the ready call; the control's body gets the mode call
        /// </summary>
        [Fact]
        public void PageGetsScriptsInHeadAndModeCallInControl()
        {
            foreach (GistSnippetCtrl.EnableModiSnippetenum mode in new[] { GistSnippetCtrl.EnableModiSnippetenum.TRUE, GistSnippetCtrl.EnableModiSnippetenum.FALSE })
            {
                string html = RenderPage(new GistSnippetCtrl { ID = "snip", EnableModiSnippet = mode });
                int jquery = html.IndexOf("https://scripts-cdn.example/js/jquery.min.js");
                int snippet = html.IndexOf("sellaza-gist-translation-snippet.min.js");
                int title = html.IndexOf("<title>");
                int ready = html.IndexOf("$(document).ready ( function () { showSnippetBar();});");
                int body = html.IndexOf("<span id=\"snip\">");
                Assert.True(jquery >= 0 && jquery < snippet && snippet < title && title < ready && ready < body, html);
                string call = mode == GistSnippetCtrl.EnableModiSnippetenum.TRUE ? "enableModiSnippet(true); showSnippetBar();" : "enableModiSnippet(false); showSnippetBar();";
                Assert.True(html.IndexOf(call) > body, html);
            }
        }

        /// <summary>
        /// a mode set in code comes back from view state on postback, and a control with no mode renders FALSE
        /// </summary>
        [Fact]
        public void ModeComesBackOnPostbackAndUnsetModeRendersFalse()
        {
            ViewStateCtrl first = new ViewStateCtrl();
            first.Track();
            first.EnableModiSnippet = GistSnippetCtrl.EnableModiSnippetenum.TRUE;
            ViewStateCtrl postedBack = new ViewStateCtrl { ID = "snip" };
            postedBack.Restore(first.Save());
            Assert.Contains("enableModiSnippet(true); showSnippetBar();", RenderPage(postedBack));
            Assert.Contains("enableModiSnippet(false); showSnippetBar();", RenderPage(new GistSnippetCtrl { ID = "snip" }));
        }
    }
}
