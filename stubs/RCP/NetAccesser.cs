// Stand-in for Romens.RCP.NET.NetAccesser, the client of the application server: instead of
// posting over HTTP it calls the named facade of the stand-in server (namespace StandInServer)
// in process, and reports the server's errors through HasError and Error.
using System;
using System.Collections;
using System.Reflection;

namespace Romens.RCP.NET
{
    public enum emLinkType
    {
        HttpLink
    }

    public class NetAccesser
    {
        private bool hasError;
        private Exception error;

        public NetAccesser(string facadeURL, emLinkType linkType)
        {
        }

        public bool HasError
        {
            get { return hasError; }
        }

        public Exception Error
        {
            get { return error; }
        }

        public object DoPostBack(string facade, string userGuid, string method, Hashtable paras)
        {
            hasError = false;
            error = null;
            try
            {
                Type type = typeof(NetAccesser).Assembly.GetType("StandInServer." + facade, true);
                MethodInfo info = type.GetMethod(method);
                if (info == null)
                {
                    throw new MissingMethodException(facade, method);
                }
                return info.Invoke(Activator.CreateInstance(type), new object[] { paras });
            }
            catch (Exception ex)
            {
                error = ex is TargetInvocationException ? ex.InnerException : ex;
                hasError = true;
                return null;
            }
        }
    }
}
