using RenteDor.CLR.MT_PLC_SEM1;
using System;

namespace RalveRel.Enterprise.Synchronization.Attributes
{
    /// <summary>
    /// Custom type.
    /// <para>Using this attribute user can define node type.</para>
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class NodeAttribute : Attribute
    {
        #region Public properties

        /// <summary>
        /// Gets or sets modem type and role in MeshNetwork.
        /// </summary>
        public DeviceType NodeType { get; set; }

        #endregion

        #region Public constructors

        /// <summary>
        /// Constructor for type decorated with Node attribute type.
        /// </summary>
        public NodeAttribute(DeviceType nodeType)
        {
            // Stores the role given when the attribute is applied; since AttributeUsage does not
            // set AllowMultiple, a class carries at most one node type.
            NodeType = nodeType;
        }

        #endregion
    }
}
