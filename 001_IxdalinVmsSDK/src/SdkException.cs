/*
 * Wraps failures of the SDK in one serializable exception type.
 */
using System;
using System.Runtime.Serialization;

namespace Ixdalin.Vms.SDK
{
    [Serializable]
    public class SdkException : Exception
    {
        private SdkException(SerializationInfo information, StreamingContext context) : base(information, context)
        {
        }

        internal SdkException(string msg) : base(msg)
        {   
        }
        /// <summary>
        /// Copies only the message; the original exception and its stack trace are not kept as
        /// InnerException.
        /// </summary>
        internal SdkException(Exception x) : base(x.Message)
        {   
        }
    }

}
