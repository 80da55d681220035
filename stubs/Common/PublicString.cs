// Stand-in for Romens.Common.PublicString: the session's sign-in data that the host program fills.
namespace Romens.Common
{
    public static class PublicString
    {
        public static string UserGuid = string.Empty;
        public static OperatorInfo OperatorInfo = new OperatorInfo();
    }

    public class OperatorInfo
    {
        /// <summary>The database's dialect: "sqlserver" or "oracle".</summary>
        public string DBType = string.Empty;
    }
}
