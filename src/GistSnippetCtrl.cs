using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace Com.Pelrerio.Gist.SnippetCtrl
{
    /// <summary>
    /// A class represent the snippet control
    /// </summary>
    [DefaultProperty("Text"),
      ToolboxData("<{0}:GistSnippetCtrl runat= \"server\" EnableModiSnippet = 'FALSE'></{0}:GistSnippetCtrl>"),
      Designer(typeof(SnippetControlDesigner))]
    public class GistSnippetCtrl : WebControl
    {
        /// <summary>
        /// enum for enable modi snippet
        /// </summary>
        public enum EnableModiSnippetenum { TRUE, FALSE }

        /// <summary>
        /// constructor
        /// </summary>
        public GistSnippetCtrl()
        {
            // ViewState is seeded with FALSE, the property's default.
            this.ViewState["EnableModiSnippet"] = EnableModiSnippetenum.FALSE;
        }

        /// <summary>
        /// define the Text
        /// </summary>
        [Bindable(true),
        DefaultValue("Design Time snippet control"), 
        Category("SnippetControl")]
        public string Text
        {
            get
            {
                return (string)ViewState["SnippetControl"];
            }
            set
            {
                ViewState["SnippetControl"] = value;
            }
        }

        /// <summary>
        /// define the enum for enable modified snippet
        /// </summary>
        [Bindable(true), DefaultValue(EnableModiSnippetenum.FALSE), Category("SnippetControl")]
        public EnableModiSnippetenum EnableModiSnippet
        {
            get
            {
                // The value is read from ViewState, so a value restored on postback is read back here.
                if (ViewState["EnableModiSnippet"] == null)
                    return EnableModiSnippetenum.FALSE;
                else
                    return (EnableModiSnippetenum)ViewState["EnableModiSnippet"];
            }
            set
            {
                ViewState["EnableModiSnippet"] = value;

            }


        }

        /// <summary>
        /// overriding onprerender method
        /// </summary>
        /// <param name="e">args</param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            HtmlGenericControl jqueryScript = new HtmlGenericControl("script");
            jqueryScript.Attributes["type"] = "text/javascript";
            jqueryScript.Attributes["src"] = "https://scripts-cdn.example/js/jquery.min.js";
            // jQuery goes at index 0 and the snippet script at index 1, so both load before any
            // header script that uses $ or showSnippetBar.
            Page.Header.Controls.AddAt(0, jqueryScript);

            //share the link to common js file from cdn
            HtmlGenericControl snippetScript = new HtmlGenericControl("script");
            snippetScript.Attributes["type"] = "text/javascript";
            snippetScript.Attributes["src"] = "https://snippet-cdn.example/Content/WSLToolbar/Scripts/Snippets/js/sellaza-gist-translation-snippet.min.js";
            //link the js common file    
            Page.Header.Controls.AddAt(1, snippetScript);      

            HtmlGenericControl readyScript = new HtmlGenericControl("script");
            readyScript.Attributes["type"] = "text/javascript";
            readyScript.InnerText = "$(document).ready ( function () { showSnippetBar();});";
            // This call is appended after the header's existing controls, so it comes after the
            // two scripts added above.
            Page.Header.Controls.Add(readyScript);
        }

        /// <summary>
        /// overriding rendercontents
        /// </summary>
        /// <param name="output">object for htmltextwriter</param>
        protected override void RenderContents(HtmlTextWriter output)
        {
            if (EnableModiSnippet == EnableModiSnippetenum.TRUE)
            {
                output.AddAttribute("type", "text/javascript");
                output.RenderBeginTag("SCRIPT"); 
                // The mode is set before showSnippetBar runs, and the header script also calls
                // showSnippetBar on ready, so the bar is shown twice.
                output.WriteLine("$(document).ready ( function () { enableModiSnippet(true); showSnippetBar();}); ");
                output.RenderEndTag();
            }
            if (EnableModiSnippet == EnableModiSnippetenum.FALSE)
            {
                output.AddAttribute("type", "text/javascript");
                output.RenderBeginTag("SCRIPT"); 
                output.WriteLine("$(document).ready ( function () { enableModiSnippet(false); showSnippetBar();}); ");
                output.RenderEndTag(); 
            }
        }
    }
}
