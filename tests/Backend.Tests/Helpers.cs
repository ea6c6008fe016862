using System.Collections.Specialized;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using MySqlConnector;
using Xunit;

// The tests share one database and the pages' host, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Backend.Tests
{
    static class Db
    {
        public static object Scalar(string sql)
        {
            using (MySqlConnection connection = new MySqlConnection("Server=localhost;Database=backend;User ID=backend;Password=backend"))
            {
                connection.Open();
                return new MySqlCommand(sql, connection).ExecuteScalar();
            }
        }
    }

    /// <summary>
    /// A Web Forms page on the host that run.sh starts, posted as a browser does: view state and event validation go back with each post.
    /// </summary>
    class Page
    {
        private readonly string _url;

        public Page(string path)
        {
            _url = "http://localhost:8080/" + path;
            Html = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(_url);
        }

        public string Html { get; private set; }

        public string Post(string button, string name = "", string password = "")
        {
            NameValueCollection form = new NameValueCollection
            {
                { "__VIEWSTATE", Hidden("__VIEWSTATE") },
                { "__EVENTVALIDATION", Hidden("__EVENTVALIDATION") },
                { "txtname", name },
                { "txtpassword", password },
                { button, button },
            };
            Html = Encoding.UTF8.GetString(new WebClient().UploadValues(_url, form));
            return Html;
        }

        private string Hidden(string field)
        {
            return Regex.Match(Html, "id=\"" + field + "\" value=\"([^\"]*)\"").Groups[1].Value;
        }
    }
}
