// Stand-in for the host application's CSharpUtilities.DelegateCaller: only the calls this library makes.
using System;
using System.ComponentModel;

namespace CSharpUtilities
{
    public static class DelegateCaller
    {
        /// <summary>
        /// Invokes the handler when anyone is subscribed.
        /// </summary>
        public static void Call(PropertyChangedEventHandler handler, object sender, PropertyChangedEventArgs args)
        {
            handler?.Invoke(sender, args);
        }

        public static void Call(EventHandler handler, object sender, EventArgs args)
        {
            handler?.Invoke(sender, args);
        }
    }
}
