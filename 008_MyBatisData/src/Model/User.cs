/*
 * Plain data holder for a user row, with five private fields. Each field is exposed through a
 * get/set property that does no checking. UserBll fills it and UserDal passes it to the mapped
 * statements.
 */
using System;

namespace MyBatis.Data.Model
{
    public class User
    {
        private int id;
        private String name;
        private String password;
        /// <summary>
        /// The add time is kept as a string, not a DateTime, so its format depends on whoever sets
        /// it.
        /// </summary>
        private String addtime;
        /// <summary>
        /// Status is a bare int. UserBll sets 1 for new users, and no other values are defined
        /// here.
        /// </summary>
        private int status;
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        public String Name
        {
            get { return name; }
            set { name = value; }
        }
        public String Password
        {
            get { return password; }
            set { password = value; }
        }
        public String AddTime
        {
            get { return addtime; }
            set { addtime = value; }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }
    }
}
