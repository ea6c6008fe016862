namespace IBatisNetDemo.Web
{

    public partial class _Default
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected System.Web.UI.WebControls.Button Textbox1;

        protected System.Web.UI.WebControls.Button Textbox2;

        protected System.Web.UI.WebControls.Button Textbox3;
    }
}
