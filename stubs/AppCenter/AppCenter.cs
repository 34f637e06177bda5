// Stands in for Microsoft.AppCenter's AppCenter class: starting does nothing here.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}
