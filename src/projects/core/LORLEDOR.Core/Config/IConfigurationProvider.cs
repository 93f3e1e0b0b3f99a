using System.Collections.Generic;

namespace LORLEDOR.Core
{
	/// <summary>
	/// The interface that describes the configuration provider: a dictionary of configuration keys and values.
	/// </summary>
	public interface IConfigurationProvider : IDictionary<string, string>
	{
	}
}
