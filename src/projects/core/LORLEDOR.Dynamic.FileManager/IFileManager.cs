using System;
using System.Collections.Generic;
using System.Reflection;

namespace LORLEDOR.Dynamic.FileManager
{
    /// <summary>
    /// The interface that describes the FileManager
    /// </summary>
    public interface IFileManager
    {
        IEnumerable<Tuple<Type, Assembly>> GetAssemblyTypes<T>(string filePattern, string executingPath = null) where T: class;
    }
}
