/*
 * Handles button clicks on a page that edits Person rows through IBatisNet mapped statements, each
 * named by a string id. Each handler takes its parameter from the name and password text boxes,
 * either through getPerson or directly, and runs one insert, update, delete or list query. Insert
 * and update go through getMapper, which builds a new mapper from SqlMap.config on every call. The
 * other handlers use Mapper.Instance(). Query results are bound to the gvPersonData grid.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Collections.Generic;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using Model;

namespace IBatisNetDemo
{
    public partial class _Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Parses SqlMap.config again on each call, so every click that uses it pays the full
        /// configuration cost and gets its own mapper.
        /// </summary>
        public ISqlMapper getMapper()
        {
            //创建 DomSqlMapBuilder 对象
            DomSqlMapBuilder builder = new DomSqlMapBuilder();
            //读取 XML 配置
            return builder.Configure("SqlMap.config");
        }

        /// <summary>
        /// Returns a new Person on every read, so callers never share one instance; ID stays 0
        /// because only Name and Password are copied.
        /// </summary>
        public Person getPerson
        {
            get
            {
                Person person = new Person();
                person.Name = txtname.Text;
                person.Password = txtpassword.Text;

                return person;
            }
        }

        protected void btnInsert_Click(object sender, EventArgs e)
        {
            getMapper().Insert("InsertPerson", getPerson);
        }
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            getMapper().Update("UpdatePerson", getPerson);
        }
        protected void btnSelect_Click(object sender, EventArgs e)
        {
            IList<Person> list = Mapper.Instance().QueryForList<Person>("SelectAll", null);
            gvPersonData.DataSource = list;
            gvPersonData.DataBind();
        }
        protected void btnSelectByPassword_Click(object sender, EventArgs e)
        {
            IList<Person> list = Mapper.Instance().QueryForList<Person>("SelectByPassword", txtpassword.Text);

            // A null or empty result returns early and leaves the grid showing whatever it was
            // last bound to.
            if ((list == null) || (list.Count <= 0))
            {
                return; 
            }
            gvPersonData.DataSource = list;
            gvPersonData.DataBind();
            return;
        }
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            Mapper.Instance().Delete("DeletePerson",  getPerson);
        }
        protected void btnDeleteByPassword_Click(object sender, EventArgs e)
        {
            Mapper.Instance().Delete("DeletePersonByPassword", txtpassword.Text);
        }

         protected void btnPrcInsert_Click(object sender, EventArgs e)
        {
            Mapper.Instance().Insert("PrcInsertPerson", getPerson);
        }
        protected void btnPrcInsertBack_Click(object sender, EventArgs e)
        {
            Person person = new Person();
            person.Name="sampleuser";
            person.Password = "123456";
    
            // person.ID is read after the insert, so the printed value is whatever the mapped
            // statement wrote back into this object, or 0 if it wrote nothing.
            Mapper.Instance().Insert("PrcInsertPersonBackID", person);
            Response.Write(person.ID.ToString());
        }
        
         protected void btnPrcSelect_Click(object sender, EventArgs e)
        {
            IList<Person> list = Mapper.Instance().QueryForList<Person>("PrcSelectPersonByName", getPerson);
            gvPersonData.DataSource = list;
            gvPersonData.DataBind();
        }
    }
}
