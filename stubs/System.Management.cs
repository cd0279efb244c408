// Stand-in for WMI, which only Windows has. It reads folders under $WMI_REPOSITORY: namespace parts
// (root/WMI), class, instance, method result; a file for each property holds its value.
using System.IO;

namespace System.Management
{
    public class ObjectGetOptions { }
    public class InvokeMethodOptions { }

    public class ManagementBaseObject
    {
        internal string folder;

        public object this[string propertyName] => File.ReadAllText(Path.Combine(folder, propertyName));
    }

    public class ManagementObject : ManagementBaseObject
    {
        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
            => new ManagementBaseObject { folder = Path.Combine(folder, methodName) };
    }

    public class ManagementClass : ManagementObject
    {
        public ManagementClass(string scope, string path, ObjectGetOptions options)
        {
            folder = Path.Combine(Environment.GetEnvironmentVariable("WMI_REPOSITORY"), scope.Replace('\\', '/'), path);
        }

        public ManagementObject[] GetInstances()
            => Array.ConvertAll(Directory.GetDirectories(folder), d => new ManagementObject { folder = d });
    }
}
