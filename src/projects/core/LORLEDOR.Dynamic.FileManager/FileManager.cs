/*
 * Loads each assembly matching a file pattern in a folder, by default the application base
 * directory, and returns each concrete type assignable to T other than T itself, paired with its
 * assembly. ToArray runs the scan inside the call, so loading and type enumeration errors surface
 * there.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using LORLEDOR.Dynamic.FileManager;

namespace LORLEDOR.Dynamic.FileManager
{
    /// <summary>
    /// Class used to find implementations of a type in assembly files.
    /// </summary>
    public class FileManager : IFileManager
    {
        public IEnumerable<Tuple<Type, Assembly>> GetAssemblyTypes<T>(string filePattern, string executingPath = null) where T: class
        {
            executingPath = string.IsNullOrEmpty(executingPath) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Empty) : executingPath;
            // Skips files ending in test.dll; the comparison is case-sensitive, so Test.dll is
            // still loaded.
            var assemblyFiles = Directory.GetFiles(executingPath, filePattern)
                .Where(f => f.EndsWith("test.dll", false, CultureInfo.CurrentCulture) == false);
            var assemblies = new List<Assembly>();
            foreach (string filePath in assemblyFiles)
            {
                assemblies.Add(Assembly.LoadFrom(filePath));
            }
            var baseType = typeof(T);
            var classTypes = assemblies.SelectMany(a => a.GetTypes()).Where(t => t != baseType && baseType.IsAssignableFrom(t) && !t.IsAbstract).Select(t => new Tuple<Type, Assembly>(t, Assembly.GetAssembly(t)));
            return classTypes.ToArray();
        }
    }
}
