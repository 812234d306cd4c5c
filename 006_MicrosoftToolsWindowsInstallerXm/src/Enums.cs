using System;

namespace Microsoft.Tools.WindowsInstallerXml.Extensions.Serialize.Msmq
{
    /// <summary>
    /// Parses the enums that the Msmq elements share; reads them the way MessageQueue.ParsePrivLevelType does.
    /// </summary>
    public class Enums
    {
        public static YesNoType ParseYesNoType(string value)
        {
            if (String.IsNullOrEmpty(value))
            {
                return YesNoType.NotSet;
            }

            if ("no" == value)
            {
                return YesNoType.no;
            }
            else if ("yes" == value)
            {
                return YesNoType.yes;
            }

            return YesNoType.IllegalValue;
        }
    }
}
