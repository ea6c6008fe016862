namespace IBatisNetDemo {
    public partial class _Default {
        
        /// <summary>
        /// form1 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        
        /// <summary>
        /// txtname 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtname;
        
        /// <summary>
        /// txtpassword 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.TextBox txtpassword;
        
        /// <summary>
        /// btnInsert 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnInsert;
        
        /// <summary>
        /// btnUpdate 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        
        /// <summary>
        /// btnSelect 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSelect;
        
        /// <summary>
        /// btnSelectByPassword 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnSelectByPassword;
        
        /// <summary>
        /// btnDelete 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnDelete;
        
        /// <summary>
        /// btnDeleteByPassword 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnDeleteByPassword;
        
        /// <summary>
        /// btnPrcInsert 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnPrcInsert;
        
        /// <summary>
        /// btnPrcInsertBack 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnPrcInsertBack;
        
        /// <summary>
        /// btnPrcSelect 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.Button btnPrcSelect;
        
        /// <summary>
        /// gvPersonData 控件。
        /// </summary>
        /// <remarks>
        /// 自动生成的字段定义。若要进行修改，请将该
        /// 声明从设计器文件移到代码隐藏文件。
        /// </remarks>
        protected global::System.Web.UI.WebControls.GridView gvPersonData;
    }
}
