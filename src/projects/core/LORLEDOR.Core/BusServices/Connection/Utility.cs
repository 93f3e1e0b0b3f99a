/*
 * Static helpers shared across the library: parsing quality names into enums, building paths under
 * the machine-wide application data folder, reading metadata from a WCF endpoint header, deriving
 * repeatable Guids from MD5 hashes, choosing a local IPv4 address and reading the compatibility
 * level from configuration. The helpers stand apart from each other, except that the list form of
 * GetGuid feeds the string form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Text;
using IO = System.IO;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Class used to hold utility functions.
	/// </summary>
	public class Utility
	{
		/// <summary>
		/// The default application folder
		/// </summary>
		public static string DefaultApplicationFolder = "ExampleVendor\\Data Collector";

		static object objectLock = new object();

        /// <summary>
        /// Parses quality by member name; any parse failure falls back to the Uncertain member, so
        /// T must define one or the fallback itself throws.
        /// </summary>
        public static T ConvertQuality<T> (string quality) where T: struct, IConvertible
        {
            if (!typeof(T).IsEnum)
            {
                throw new Exception("ConvertQuality only accepts Enums");
            }
            try
            {
                return (T)Enum.Parse(typeof(T), quality);
            }
            catch (Exception)
            {
                return (T)Enum.Parse(typeof(T), "Uncertain");
            }
        }

    /// <summary>
    /// Gets the application data path.
    /// </summary>
    /// <param name="folder">The folder</param>
    /// <param name="file">The file</param>
    public static string GetApplicationDataPath(string folder = null, string file = null)
        {
            // With no arguments the result is CommonApplicationData joined with ExampleVendor\Data
            // Collector; a file of "Logs" adds one more level, ending in Data Collector\Logs.
            string pathname = IO.Path.Combine(folder == null ? DefaultApplicationFolder : folder, file == null ? "" : file);
            return IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), pathname);
        }

        public static IDictionary<string, string> GetEndPointMetaData( EndpointAddress endPoint )
        {
            // Looks for the metadata header with an empty namespace and returns an empty
            // dictionary without it. Element local names become keys, so two elements with the
            // same name make ToDictionary throw.
            var metaDataHeader = endPoint.Headers.FindHeader("LORLEDOR.Service.MetaData", "");
            if (metaDataHeader != null)
            {
                var metaData = metaDataHeader.GetValue<XElement[]>();
                return metaData.ToDictionary(e => e.Name.LocalName, e => e.Value);
            }
            return new Dictionary<string, string>();
        }

        public static Guid GetGuid<T>(IList<T> data)
        {
            var sb = new StringBuilder(1024);
            // Each item's string form is followed by CRLF, so equal lists in equal order give the
            // same Guid, and reordering changes it.
            foreach (T d in data)
            {
                sb.Append(d);
                sb.Append("\r\n");
            }

            return GetGuid(sb.ToString());
        }

        public static Guid GetGuid(string data)
        {
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            Exception ex = null;
            byte[] byte_array = null;
            try
            {
                // Hashes the UTF-16 bytes; MD5 yields exactly 16 bytes, the length the Guid
                // constructor requires. Any failure is held until the hasher is cleared, then
                // rethrown.
                byte[] message_bytes = Encoding.Unicode.GetBytes(data);
                byte_array = md5.ComputeHash(message_bytes);
            }
            catch (Exception e)
            {
                ex = e;
            }
            finally
            {
                md5.Clear();
                if (ex != null)
                {
                    throw ex;
                }
            }
            return new Guid(byte_array);
        }

        /// <summary>
        /// Gets the ip address of this machine.
        /// </summary>
        /// <param name="configurationProvider">The configuration provider.</param>
        public static IPAddress GetIpAddress(IConfigurationProvider configurationProvider)
        {
            lock(objectLock) 
            {
                var networkInterface = NetworkInterface.GetAllNetworkInterfaces().Where(ni => ni.OperationalStatus == OperationalStatus.Up)
                .Where(ni => ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && !(ni.NetworkInterfaceType == NetworkInterfaceType.Tunnel))
                .Where(ni => ni.GetIPProperties().GatewayAddresses.Any(ga => {
                    return ga.Address.AddressFamily == AddressFamily.InterNetwork && ga.Address.ToString() != "0.0.0.0";
                })).Where(ni => ni.GetIPProperties().UnicastAddresses.Any(ua => ua.Address.AddressFamily == AddressFamily.InterNetwork))
                .FirstOrDefault();
                if (networkInterface == null)
                {
                    return null;
                }
                return networkInterface.GetIPProperties().UnicastAddresses.FirstOrDefault(ua => ua.Address.AddressFamily == AddressFamily.InterNetwork)?.Address ??
                IPAddress.Loopback;
            }
        }

        /// <summary>
        /// Gets the runtime compatibility level from the "LORLEDOR.Instrument.Class.PointManager.CompatibilityLevel" configuration.
        /// </summary>
        /// <param name="configProvider">The configuration provider to retrieve the level from.</param>
        public static CompatibilityMatch GetRuntimeCompatibilityLevel(IConfigurationProvider configProvider)
        {
            // A missing key gives the default pair whose Value is null, so absent, empty and
            // unparseable settings all fall back to Good; numeric text such as "4" also parses,
            // giving Exact.
            var levelConfig = configProvider.FirstOrDefault(s => s.Key == "LORLEDOR.Instrument.Class.PointManager.CompatibilityLevel").Value;
            if (string.IsNullOrEmpty(levelConfig))
            {
                return CompatibilityMatch.Good;
            }
            CompatibilityMatch matchConfig;
            try {
                matchConfig = (CompatibilityMatch)Enum.Parse(typeof(CompatibilityMatch), levelConfig);
            }
            catch (Exception)
            {
                return CompatibilityMatch.Good;
            }
            return matchConfig;
        }
    }
}
