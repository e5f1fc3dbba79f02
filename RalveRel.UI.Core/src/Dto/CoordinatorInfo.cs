/*
 * Holds a coordinator's address, key, state and serial-port settings in a form ready for display,
 * filled from an ICoordinator by the AutoMapper profile below; every value is text except State,
 * which keeps its NodeState enum type.
 */
using RalveRel.Enterprise.Common.Enums;

#nullable enable

namespace RalveRel.UI.Core.Dto
{
    public sealed record CoordinatorInfo
    {
        public string       Address         {       get; set;   }
        public string       BaudRate        {       get; set;   }
        public string       CheckTime       {       get; set;   }
        public string       DataBits        {       get; set;   }
        public string       FlowControl     {       get; set;   }
        /// <summary>
        /// Name can be set only while the object is being initialized, while every other property
        /// stays writable afterwards.
        /// </summary>
        public string       Name            {       get; init;  }
        public string       Parity          {       get; set;   }
        public string       PreSharedKey    {       get; set;   }
        public NodeState    State           {       get; set;   }
        public string       SerialNumber    {       get; set;   }
        public string       StopBits        {       get; set;   }
        
    }
}
