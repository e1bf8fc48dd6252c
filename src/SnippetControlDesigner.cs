using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
namespace Com.Pelrerio.Gist.SnippetCtrl
{
    #region DESIGN TIME Control
    /// <summary>
    /// A class which represents snippet control designer class. 
    /// </summary>
    internal class SnippetControlDesigner : ControlDesigner
    {
        /// <summary>
        /// Represents a GistSnippetCtrl object. 
        /// </summary>
        private GistSnippetCtrl _SnippetCtrl;

        /// <summary>
        /// overriding the allow design time resize
        /// </summary>
        public override bool AllowResize
        {
            // Override the base class implementation which, by default,
            // returns true.
            get
            {
                return false;
            }
        }

        // Override the GetErrorDesignTimeHtml method to create custom error 
        // text.

        /// <summary>
        /// overriding GetErrorDesignTimeHtml
        /// </summary>
        /// <param name="e">exception occured</param>
        /// <returns>return the html presenting the error information at design time</returns>
        protected override string GetErrorDesignTimeHtml(Exception e)
        {
            // Any rendering exception ends up as this fixed message, so the exception details are
            // never shown in the designer.
            return CreatePlaceHolderDesignTimeHtml("<Font size=4 color='red'>Snippnet Control Error :  Problem in rendering the control at design time</Font>" + "<br> Make sure all properties are valid");
        }
        /// <summary>
        /// overriding GetDesignTimeHtml
        /// </summary>
        /// <returns>return the control id, or an error text when more than one instance is on the page</returns>
        public override string GetDesignTimeHtml()
        {
            // Component is cast here rather than relying on the field set in Initialize, so the
            // check always uses the control currently being drawn.
            _SnippetCtrl = (GistSnippetCtrl)Component;

            // Create content for the design-time region.
            ISite site = Component.Site;
            // Outside design mode nothing is shown, so the instance check only runs inside the
            // designer.
            if (site.DesignMode)
            {
                int NoOfInstance = 0;
                // Every component in the page container is counted, this one included, so a single
                // control gives a count of one.
                foreach (IComponent component in site.Container.Components)
                {
                    // Only the exact type is matched, so a subclass of the control is not counted
                    // as another instance.
                    if (component.GetType() == _SnippetCtrl.GetType())
                    {
                        NoOfInstance++;
                    }
                }
                // With two controls on a page, both report this error, because each designer
                // counts the same container.
                if (NoOfInstance > 1)
                {
                    return "<Font color='red' size=4>" + "ERROR : An instance of transliteration Control is already present on the Page "
                        + "<BR> You can not create two instance of transliteration Control on the same Page "
                        + "<BR></Font>";
                }
                else
                {
                    // With a single instance the designer shows only the control ID, which is null
                    // when no ID is set.
                    return _SnippetCtrl.ID;
                } 
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// overriding initilize
        /// </summary>
        /// <param name="component">component to initilize</param>
        public override void Initialize(IComponent component)
        {
            _SnippetCtrl = (GistSnippetCtrl)component;
            base.Initialize(component);
        }
    }
    #endregion
}
