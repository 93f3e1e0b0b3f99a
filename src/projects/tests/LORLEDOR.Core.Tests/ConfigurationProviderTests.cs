/*
 * Checks that ConfigurationProvider can be filled from key/value pairs or from a
 * NameValueCollection, and that its indexer reads and writes without throwing.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the ConfigurationProvider.
	/// </summary>
	public class ConfigurationProviderTests
	{
		#region Methods

		[Fact]
		public void ConfigurationProvider_IsBuiltFromPairsAndFromANameValueCollection()
		{
			var fromPairs = new ConfigurationProvider(new[] { new KeyValuePair<string, string>("Node", "North") });
			var fromCollection = new ConfigurationProvider(new NameValueCollection { { "Node", "North" } });
			Assert.Equal("North", fromPairs["Node"]);
			Assert.Equal("North", fromCollection["Node"]);
		}

		[Fact]
		public void Indexer_GivesNullForAMissingKeyAndSettingAddsOrReplaces()
		{
			var config = new ConfigurationProvider();
			// Unlike a plain Dictionary, reading a missing key is expected to give null rather
			// than throw.
			Assert.Null(config["Node"]);
			config["Node"] = "North";
			config["Node"] = "South";
			Assert.Equal("South", config["Node"]);
			// The second assignment replaced the first, so only one entry remains.
			Assert.Single(config);
		}

		#endregion
	}
}
