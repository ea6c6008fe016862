// Stand-in for iBATIS.NET's DataMapper, which NuGet does not serve: only the members the parts call.
// It reads SqlMap.config and the statement maps it lists from the application's base directory and runs
// the statements through the ADO.NET connection class that the config names.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using IBatisNet.Common;
using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;

namespace IBatisNet.Common.Utilities
{
    /// <summary>
    /// SqlMapper reads the config and every statement map it names once, when it is constructed.
    /// Each call looks up its statement by bare id or by namespace-qualified id. It then turns each
    /// #name# marker into a numbered parameter and runs the command on a new connection, or on the
    /// current thread's transaction connection while a transaction is open. ConfigureAndWatch only
    /// calls the delegate when the file changes; the mapper it returned is never rebuilt.
    /// Mapper.Instance caches one mapper for the process.
    /// </summary>
    public delegate void ConfigureHandler(object obj);
}

namespace IBatisNet.Common
{
    /// <summary>
    /// The config's database: the provider's connection class and the connection string.
    /// </summary>
    public class DataSource
    {
        private readonly Type _connectionClass;
        private readonly string _connectionString;

        public DataSource(XmlNode database)
        {
            _connectionClass = Type.GetType(database.SelectSingleNode("provider/@connectionClass").Value, true);
            _connectionString = database.SelectSingleNode("dataSource/@connectionString").Value;
        }

        public IDbConnection Open()
        {
            IDbConnection connection = (IDbConnection)Activator.CreateInstance(_connectionClass);
            connection.ConnectionString = _connectionString;
            connection.Open();
            return connection;
        }
    }
}

namespace IBatisNet.DataMapper.MappedStatements
{
    /// <summary>
    /// One statement of a map: SQL with #name# parameters, the resultClass and the selectKey.
    /// </summary>
    public class MappedStatement
    {
        private readonly string _sql;
        private readonly string _resultClass;
        private Type _resultType;
        private readonly MappedStatement _selectKey;
        private readonly string _keyProperty;

        public MappedStatement(XmlElement statement)
        {
            XmlElement selectKey = statement["selectKey"];
            if (selectKey != null)
            {
                statement.RemoveChild(selectKey);
                _selectKey = new MappedStatement(selectKey);
                _keyProperty = selectKey.GetAttribute("property");
            }
            // Every statement element, a procedure element included, runs its whole inner text as
            // command text. iBATIS.NET instead calls a procedure element as a stored procedure and
            // evaluates dynamic SQL elements rather than keeping all of their text.
            _sql = statement.InnerText;
            _resultClass = statement.GetAttribute("resultClass");
        }

        public IDbCommand Command(IDbConnection connection, IDbTransaction transaction, object parameterObject)
        {
            IDbCommand command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = Regex.Replace(_sql, "#(\\w+)#", match =>
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + command.Parameters.Count;
                parameter.Value = ValueOf(parameterObject, match.Groups[1].Value) ?? DBNull.Value;
                command.Parameters.Add(parameter);
                return parameter.ParameterName;
            });
            return command;
        }

        /// <summary>
        /// A dictionary's key, else the property of that name, else the parameter object itself.
        /// </summary>
        private static object ValueOf(object parameterObject, string name)
        {
            IDictionary dictionary = parameterObject as IDictionary;
            if (dictionary != null)
                return dictionary[name];
            PropertyInfo property = parameterObject.GetType().GetProperty(name);
            return property == null ? parameterObject : property.GetValue(parameterObject, null);
        }

        /// <summary>
        /// The row as the resultClass, resolved when the first row is read: a simple type from the first column, else an
        /// object filled by column name.
        /// </summary>
        public object Read(IDataRecord record)
        {
            // resultClass is resolved only as a name that Type.GetType accepts. There are no
            // typeAlias entries and none of the built-in aliases such as int that iBATIS.NET
            // resolves.
            Type resultClass = _resultType ?? (_resultType = Type.GetType(_resultClass, true));
            if (Type.GetTypeCode(resultClass) != TypeCode.Object)
                return Convert.ChangeType(record[0], resultClass);
            object result = Activator.CreateInstance(resultClass);
            for (int i = 0; i < record.FieldCount; i++)
            {
                PropertyInfo property = resultClass.GetProperty(record.GetName(i),
                    BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance);
                if (property != null && !record.IsDBNull(i))
                    property.SetValue(result, Convert.ChangeType(record[i], property.PropertyType), null);
            }
            return result;
        }

        /// <summary>
        /// Runs the statement, then its selectKey: the key goes into the parameter's property and is returned.
        /// </summary>
        public object Insert(IDbConnection connection, IDbTransaction transaction, object parameterObject)
        {
            Command(connection, transaction, parameterObject).ExecuteNonQuery();
            if (_selectKey == null)
                return null;
            object key = _selectKey.Read(connection, transaction, parameterObject)[0];
            PropertyInfo property = parameterObject.GetType().GetProperty(_keyProperty);
            if (property != null)
                property.SetValue(parameterObject, key, null);
            return key;
        }

        public IList Read(IDbConnection connection, IDbTransaction transaction, object parameterObject)
        {
            IList list = new ArrayList();
            using (IDataReader reader = Command(connection, transaction, parameterObject).ExecuteReader())
                while (reader.Read())
                    list.Add(Read(reader));
            return list;
        }
    }
}

namespace IBatisNet.DataMapper.Configuration
{
    public class DomSqlMapBuilder
    {
        private const string DefaultConfig = "SqlMap.config";

        public ISqlMapper Configure()
        {
            return Configure(DefaultConfig);
        }

        public ISqlMapper Configure(string resource)
        {
            return new SqlMapper(resource);
        }

        public ISqlMapper ConfigureAndWatch(ConfigureHandler configureDelegate)
        {
            return ConfigureAndWatch(DefaultConfig, configureDelegate);
        }

        /// <summary>
        /// Calls configureDelegate whenever the config file changes. The parts name one file in several
        /// cases, as on the Windows host they were written for, so the name matches in any case.
        /// </summary>
        public ISqlMapper ConfigureAndWatch(string resource, ConfigureHandler configureDelegate)
        {
            FileSystemWatcher watcher = new FileSystemWatcher(AppDomain.CurrentDomain.BaseDirectory);
            watcher.Changed += (sender, e) =>
            {
                if (string.Equals(e.Name, resource, StringComparison.OrdinalIgnoreCase))
                    configureDelegate(null);
            };
            watcher.EnableRaisingEvents = true;
            return Configure(resource);
        }
    }
}

namespace IBatisNet.DataMapper
{
    public interface ISqlMapper
    {
        object QueryForObject(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        IList QueryForList(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
    }

    /// <summary>
    /// The statements of one config. Each call opens and closes its connection, but between
    /// BeginTransaction and its end the calls of that thread share the transaction's connection.
    /// </summary>
    public class SqlMapper : ISqlMapper
    {
        private readonly DataSource _dataSource;
        private readonly Dictionary<string, MappedStatement> _statements = new Dictionary<string, MappedStatement>();
        private readonly ThreadLocal<IDbTransaction> _transaction = new ThreadLocal<IDbTransaction>();

        public SqlMapper(string resource)
        {
            XmlDocument config = Load(resource);
            _dataSource = new DataSource(config.SelectSingleNode("//database"));
            foreach (XmlAttribute map in config.SelectNodes("//sqlMap/@resource"))
            {
                XmlElement sqlMap = Load(map.Value).DocumentElement;
                foreach (XmlElement statement in sqlMap.SelectNodes("statements/*"))
                {
                    string id = statement.GetAttribute("id");
                    _statements[id] = _statements[sqlMap.GetAttribute("namespace") + "." + id] = new MappedStatement(statement);
                }
            }
        }

        private static XmlDocument Load(string resource)
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, resource));
            return document;
        }

        public object QueryForObject(string statementName, object parameterObject)
        {
            return QueryForList(statementName, parameterObject).Cast<object>().FirstOrDefault();
        }

        public T QueryForObject<T>(string statementName, object parameterObject)
        {
            object result = QueryForObject(statementName, parameterObject);
            return result == null ? default(T) : (T)result;
        }

        public IList QueryForList(string statementName, object parameterObject)
        {
            return Run((connection, transaction) => _statements[statementName].Read(connection, transaction, parameterObject));
        }

        public IList<T> QueryForList<T>(string statementName, object parameterObject)
        {
            return QueryForList(statementName, parameterObject).Cast<T>().ToList();
        }

        public object Insert(string statementName, object parameterObject)
        {
            return Run((connection, transaction) => _statements[statementName].Insert(connection, transaction, parameterObject));
        }

        public int Update(string statementName, object parameterObject)
        {
            return Run((connection, transaction) => _statements[statementName].Command(connection, transaction, parameterObject).ExecuteNonQuery());
        }

        public int Delete(string statementName, object parameterObject)
        {
            return Update(statementName, parameterObject);
        }

        public void BeginTransaction()
        {
            _transaction.Value = _dataSource.Open().BeginTransaction();
        }

        public void CommitTransaction()
        {
            EndTransaction(true);
        }

        public void RollBackTransaction()
        {
            EndTransaction(false);
        }

        private void EndTransaction(bool commit)
        {
            IDbTransaction transaction = _transaction.Value;
            IDbConnection connection = transaction.Connection;
            _transaction.Value = null;
            if (commit)
                transaction.Commit();
            else
                transaction.Rollback();
            connection.Close();
        }

        private T Run<T>(Func<IDbConnection, IDbTransaction, T> work)
        {
            IDbTransaction transaction = _transaction.Value;
            IDbConnection connection = transaction == null ? _dataSource.Open() : transaction.Connection;
            try
            {
                return work(connection, transaction);
            }
            finally
            {
                if (transaction == null)
                    connection.Close();
            }
        }
    }

    /// <summary>
    /// One mapper for the application, built from the default config.
    /// </summary>
    public class Mapper
    {
        private static ISqlMapper _mapper;

        /// <summary>
        /// Builds the mapper with Configure, so a change to SqlMap.config never resets it.
        /// iBATIS.NET's Mapper builds through ConfigureAndWatch and drops its instance when the
        /// file changes.
        /// </summary>
        public static ISqlMapper Instance()
        {
            lock (typeof(Mapper))
                return _mapper ?? (_mapper = new DomSqlMapBuilder().Configure());
        }
    }
}
