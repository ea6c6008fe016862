/*
 * Serializable data holder for a name, a password and a numeric ID, passed as the parameter and
 * result object of the mapped statements; each property reads and writes its own backing field.
 */
using System;
using System.Web;

namespace Model
{
    [Serializable]
    public class Person
    {
        public Person()
        {

        }
        private int _id;
        private string _name;
        private string _password;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
    }
}
