using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common;
using IBatisNet.Common.Utilities;
using System;
namespace IBatisNetDemo.Dao
{
	/// <summary>
	/// Summary description for Mapper.
	/// </summary>
	public class Mapper
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public Mapper()
		{
		}

		/// <summary>
		/// volatile so that a mapper written inside the lock is seen by threads that check the
		/// field without locking.
		/// </summary>
		private static volatile ISqlMapper _mapper = null;

		/// <summary>
		/// 该方法为镜像配置函数，当配置文件发生改变时自动触发
		/// </summary>
		/// <param name="obj">NullObject</param>
		protected static void Configure(Object obj)
		{
			// The file watcher calls this when the configuration changes. Clearing the field makes
			// the next Instance or GetMaper call build a new mapper.
			_mapper = null;
		}

		/// <summary>
		/// 初始化Mapper
		/// </summary>
		protected static void InitMapper()
		{
			ConfigureHandler opt = new ConfigureHandler(Configure);
			DomSqlMapBuilder builder = new DomSqlMapBuilder();
			// This overload uses the builder's default configuration file and calls opt whenever
			// that file changes.
			_mapper =  builder.ConfigureAndWatch(opt);
		}

		/// <summary>
		/// 通过使用去单模式创建Mapper对象
		/// </summary>
		public static ISqlMapper Instance()
		{
			// Important : need to double check _mapper is null or not
			// Single-Checked Locking is fundamentally broken 

			if (null == _mapper)
			{
				lock(typeof(SqlMapper))
				{
					// Check again, because another thread may have built the mapper while this one
					// waited for the lock.
					if (null == _mapper)
					{
						InitMapper();
					}
				}
			}
			return _mapper;
			
		}
		
		/// <summary>
		/// 获取Mapper对象的简化方法
		/// </summary>
		public static ISqlMapper Get() 
		{
			return Instance();
		}

		/// <summary>
		/// 获取DAO所需的ibatis DataMapper
		/// </summary>
		public static ISqlMapper GetMaper
		{
			get
			{
				// 加锁 保证线程安全
				if(null==_mapper)
				{
					lock(typeof(SqlMapper))
					{
						if(null==_mapper)
						{
							// 创建该Mapper的委托 
							//委托指向Configure方法
							ConfigureHandler configurehandler 
								= new ConfigureHandler(Mapper.Configure);
			
							//创建Mapper构造器对象
							DomSqlMapBuilder builder = new DomSqlMapBuilder();

							// 通过sqlmap.config文件配置Mapper
							// 重载ConfigureAndWatch方法 传入Configure的委托和文件名
							_mapper = builder.ConfigureAndWatch("sqlmap.config",configurehandler);
						}
					}
				}
                
				return _mapper;
			}
		}
	}
}
