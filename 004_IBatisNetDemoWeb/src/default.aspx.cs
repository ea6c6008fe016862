/*
 * Code-behind for the default page: every load, postbacks included, takes the Spring.NET
 * application context, looks up "myAccountDao" and asks it for account 1; the three button click
 * handlers do nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Spring.Context;
using Spring.Objects.Factory;
using Spring.Context.Support;
using SpringNet.IBLL;


namespace IBatisNetDemo.Web
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            // The as cast gives null for an object that is not an IAccount, so the call is skipped
            // instead of throwing.
            IAccount account = context.GetObject("myAccountDao") as IAccount;
            if (account != null)
            {
                account.GetAccount(1);
            
            }

            
        }


        protected void Textbox1_Click(object sender, EventArgs e)
        {
        
        }

        protected void Textbox2_Click(object sender, EventArgs e)
        {

        }

        protected void Textbox3_Click(object sender, EventArgs e)
        {

        }
    }
}
