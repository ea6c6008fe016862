/*
 * Static business layer that turns plain arguments into User objects and hands them to one shared
 * UserDal. Each method returns the data layer's success flag.
 */
using System;
using MyBatis.Data.Model;
using MyBatis.Data.DAL;
namespace MyBatis.Data.BLL
{
    // 静态类
    public static class UserBll
    {

        private static UserDal dal = new UserDal();

        public static bool InserUser(String name, String pwd)
        {
            User u = new User();
            // The time is stored as text in the current culture's format. Status 1 is what every
            // new user starts with.
            u.AddTime = DateTime.Now.ToString();
            u.Name    = name;
            u.Password = pwd;
            u.Status = 1;
            return dal.InsertUser(u);
        }

        public static bool DeleteUserByID(int ID)
        {
            User u = new User();
            u.Id = ID;
            return dal.DeleteUserByID(u);
        }
    }
}
