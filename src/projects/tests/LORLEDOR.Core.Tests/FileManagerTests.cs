/*
 * Checks that scanning LORLEDOR*.dll for ILogger implementations finds Logger paired with its own
 * assembly and returns only concrete types.
 */
using System;
using System.Reflection;
using LORLEDOR.Dynamic.FileManager;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the plug-in discovery of the FileManager.
	/// </summary>
	public class FileManagerTests
	{
		#region Methods

		[Fact]
		public void GetAssemblyTypes_FindsTheImplementationsInTheOutputFolder()
		{
			var types = new FileManager().GetAssemblyTypes<ILogger>("LORLEDOR*.dll");
			Assert.Contains(new Tuple<Type, Assembly>(typeof(Logger), typeof(Logger).Assembly), types);
			Assert.All(types, t => Assert.False(t.Item1.IsInterface || t.Item1.IsAbstract));
		}

		#endregion
	}
}
