/*
 * Checks the Utility helpers: parsing quality names with a fallback, building paths under the
 * common application data folder, reading endpoint header metadata, making content-based GUIDs,
 * finding the machine's IPv4 address and reading the configured compatibility level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using Xunit;

namespace LORLEDOR.Core.Tests
{
	/// <summary>
	/// Tests of the Utility functions.
	/// </summary>
	public class UtilityTests
	{
		#region Methods

		[Fact]
		public void ConvertQuality_ParsesTheNameAndFallsBackToUncertain()
		{
			Assert.Equal(DataQuality.Good, Utility.ConvertQuality<DataQuality>("Good"));
			Assert.Equal(DataQuality.Uncertain, Utility.ConvertQuality<DataQuality>("NoSuchQuality"));
			// A type argument that is not an enum is expected to throw a plain Exception.
			// Assert.Throws matches that exact type, not a subclass.
			Assert.Throws<Exception>(() => Utility.ConvertQuality<int>("Good"));
		}

		[Fact]
		public void GetApplicationDataPath_LiesUnderCommonApplicationData()
		{
			var root = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
			Assert.Equal(System.IO.Path.Combine(root, "Collector", "points.log"), Utility.GetApplicationDataPath("Collector", "points.log"));
			// A null application folder falls back to DefaultApplicationFolder.
			Assert.Equal(System.IO.Path.Combine(root, Utility.DefaultApplicationFolder, "points.log"), Utility.GetApplicationDataPath(null, "points.log"));
		}

		[Fact]
		public void GetEndPointMetaData_ReadsTheMetaDataHeader()
		{
			var metaData = new[] { new XElement("Node", "North"), new XElement("Port", "502") };
			// Each child element of the metadata header becomes one entry that maps the element
			// name to its text.
			var header = AddressHeader.CreateAddressHeader("LORLEDOR.Service.MetaData", "", metaData);
			var withHeader = new EndpointAddress(new Uri("http://localhost/collector"), header);
			Assert.Equal(new Dictionary<string, string> { { "Node", "North" }, { "Port", "502" } }, Utility.GetEndPointMetaData(withHeader));
			// An address without the header gives an empty result, not null.
			Assert.Empty(Utility.GetEndPointMetaData(new EndpointAddress("http://localhost/collector")));
		}

		[Fact]
		public void GetGuid_DependsOnlyOnTheContent()
		{
			Assert.Equal(Utility.GetGuid("reading"), Utility.GetGuid("reading"));
			Assert.NotEqual(Utility.GetGuid("reading"), Utility.GetGuid("other"));
			// A list is expected to hash the same as its items written one per line with CRLF
			// endings.
			Assert.Equal(Utility.GetGuid("1\r\n2\r\n"), Utility.GetGuid(new List<int> { 1, 2 }));
		}

		[Fact]
		public void GetIpAddress_IsAnIPv4AddressOfThisMachine()
		{
			var address = Utility.GetIpAddress(new ConfigurationProvider());
			// A machine without a suitable address may give null, so the checks only run when an
			// address is found.
			if (address != null)
			{
				Assert.Equal(AddressFamily.InterNetwork, address.AddressFamily);
				var own = NetworkInterface.GetAllNetworkInterfaces().SelectMany(ni => ni.GetIPProperties().UnicastAddresses).Select(ua => ua.Address);
				Assert.Contains(address, own);
			}
		}

		[Theory]
		[InlineData("Exact", CompatibilityMatch.Exact)]
		[InlineData(null, CompatibilityMatch.Good)]
		[InlineData("", CompatibilityMatch.Good)]
		[InlineData("NoSuchLevel", CompatibilityMatch.Good)]
		public void GetRuntimeCompatibilityLevel_ReadsTheConfiguredLevel(string level, CompatibilityMatch expected)
		{
			var config = new ConfigurationProvider();
			if (level != null)
			{
				config["LORLEDOR.Instrument.Class.PointManager.CompatibilityLevel"] = level;
			}
			// An unset, empty or unknown level all fall back to Good.
			Assert.Equal(expected, Utility.GetRuntimeCompatibilityLevel(config));
		}

		#endregion
	}
}
