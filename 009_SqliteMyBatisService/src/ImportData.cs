/*
 * Inserts province, city and county records through the inherited mapper. ImportBaseData runs all
 * three lists inside one transaction on that mapper, so either every row is committed or, on any
 * exception, all are rolled back and the error goes to the caller.
 */
using System;
using System.Collections.Generic;
using SqliteMyBatis.Domain;
using SqliteMyBatis.Service.Base;

namespace SqliteMyBatis.Service
{
    /// <summary>
    /// 数据导入
    /// </summary>
    public class ImportData : BaseService
    {
        

        /// <summary>
        /// Province
        /// </summary>
        /// <param name="domain">Province</param>
        public void AddProvince(Province domain)
        {
            
            // For a plain Province this is the same statement id that BaseService.Insert would
            // build from the type name.
            SqlMap.Insert("Province.Insert", domain); 
        }

        public IList<Province> GetProvinceList()
        {
            // Runs the mapped "Province.SelectAll" statement and returns its rows as Province
            // objects.
            return SqlMap.QueryForList<Province>("Province.SelectAll", "");
        }

        /// <summary>
        /// City
        /// </summary>
        /// <param name="domain">City</param>
        public void AddCity(City domain)
        {

            SqlMap.Insert("City.Insert", domain); 
        }


        /// <summary>
        /// County
        /// </summary>
        /// <param name="domain">County</param>
        public void AddCounty(County domain)
        {

            SqlMap.Insert("County.Insert", domain); 
        }

        /// <summary>
        /// 导入数据
        /// </summary>
        /// <param name="provinceList">Province List</param>
        /// <param name="cityList">City List</param>
        /// <param name="countyList">County List</param>
        public void ImportBaseData(IList<Province> provinceList, IList<City> cityList, IList<County> countyList)
        {
            
            // 开启事务
            SqlMap.BeginTransaction();

            // A null list or a failed insert throws here, skipping the remaining inserts and the
            // commit.
            try 
            {
                // 执行插入
                foreach (Province domain in provinceList)
                {
                    // Runs on the same SqlMap, so each insert joins the open transaction.
                    AddProvince(domain);
                }

                foreach (City domain in cityList)
                {
                    AddCity(domain);
                }

                foreach (County domain in countyList)
                {
                    AddCounty(domain);
                }

                // 提交事务
                SqlMap.CommitTransaction();
            }
            catch (Exception ex)
            {
                // 回滚事务
                SqlMap.RollBackTransaction();
                // Rethrows only after the rollback, so the caller sees the failure with nothing
                // committed.
                throw ex;
            }
           
        }


    }
}
