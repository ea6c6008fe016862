// Stand-in for Spring.NET, which NuGet does not serve: only the members the parts call. GetContext() reads
// the object definitions (id and type) of the application's configuration file, section spring/objects;
// GetObject(id) creates that type once and returns it.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Xml;
using Spring.Objects.Factory;

namespace Spring.Objects.Factory
{
    public interface IObjectFactory
    {
        object GetObject(string name);
    }
}

namespace Spring.Context
{
    public interface IApplicationContext : IObjectFactory
    {
    }
}

namespace Spring.Context.Support
{
    /// <summary>
    /// Hands the configuration's spring/objects section over as it is.
    /// </summary>
    public class DefaultSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            return section;
        }
    }

    public class XmlApplicationContext : IApplicationContext
    {
        private readonly XmlNode _objects;
        private readonly Dictionary<string, object> _singletons = new Dictionary<string, object>();

        public XmlApplicationContext(XmlNode objects)
        {
            _objects = objects;
        }

        public object GetObject(string name)
        {
            lock (_singletons)
            {
                object instance;
                if (!_singletons.TryGetValue(name, out instance))
                {
                    XmlElement definition = (XmlElement)_objects.SelectSingleNode("object[@id='" + name + "']");
                    instance = _singletons[name] = Activator.CreateInstance(Type.GetType(definition.GetAttribute("type"), true));
                }
                return instance;
            }
        }
    }

    public class ContextRegistry
    {
        private static IApplicationContext _context;

        public static IApplicationContext GetContext()
        {
            lock (typeof(ContextRegistry))
                return _context ?? (_context = new XmlApplicationContext((XmlNode)ConfigurationManager.GetSection("spring/objects")));
        }
    }
}
