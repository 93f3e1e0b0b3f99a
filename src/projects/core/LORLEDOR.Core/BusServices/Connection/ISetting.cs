using System;

namespace LORLEDOR.Core
{
	/// <summary>
	/// Interface for describing a setting, used in a Tlv protocol in networking applications which segments data into physical addresses (Physical Address Type) with values of distinct types with then a range of possible value sizes (Setting Value Type) available.
	/// </summary>
	public interface ISetting
	{
        /// <summary>
        /// Data can be in many formats specified by the DataType. The internal data value, and the external string representation are encapsulated needing only to modify the DataType to future proof the design.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        object Data { get; set; }

        /// <summary>
        /// Gets or sets the physical data type of the setting. It is used to distinguish multiple apects of a setting from eachother.
        /// <example>
        /// For Example:
        ///     Setting named NodeA (holds this particular Setting object) 
        ///     has a Data value of 12.5 and 
        ///     a DataType of System.Int32 
        ///     but 
        ///     a Name and an overloaded ToString method that returns "12.5".
        /// </example>
        /// </summary>
        /// <value>
        /// The type of the data.
        /// </value>
        Type DataType { get; set; }

        /// <summary>
        /// Name for the setting. This differentiates this setting object from other objects that are part of the set as it collectively describes this domain of the API.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        string Name { get; set; }

        /// <summary>
        /// Follows the usual TryParse pattern: returns true when str could be accepted for this
        /// setting, false otherwise.
        /// </summary>
        bool TryParse(string str);
	}
}
